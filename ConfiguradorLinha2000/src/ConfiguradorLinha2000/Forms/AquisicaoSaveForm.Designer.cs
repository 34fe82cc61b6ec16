namespace ConfiguradorLinha2000.Forms
{
    partial class AquisicaoSaveForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AquisicaoSaveForm));
            this.label1 = new System.Windows.Forms.Label();
            this.loggerLoadThread = new System.ComponentModel.BackgroundWorker();
            this.aquisicoesGrid = new System.Windows.Forms.DataGridView();
            this.ribbonPanelMergeContainer1 = new Syncfusion.Windows.Forms.Tools.RibbonPanelMergeContainer();
            this.toolBarDoForm = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.viewGraphBtn = new System.Windows.Forms.ToolStripButton();
            this.panelGerencia = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.delButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripEx1 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.aquisicaoInicialPanelItem = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.dataInicialLabel = new System.Windows.Forms.ToolStripLabel();
            this.nomeAqTxt = new System.Windows.Forms.ToolStripTextBox();
            this.horaInicialLabel = new System.Windows.Forms.ToolStripLabel();
            this.respTxt = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripPanelItem1 = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.idTxt = new System.Windows.Forms.ToolStripTextBox();
            this.saveBtn = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.aquisicoesGrid)).BeginInit();
            this.ribbonPanelMergeContainer1.SuspendLayout();
            this.toolBarDoForm.SuspendLayout();
            this.toolStripEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Aquisições Salvas:";
            // 
            // loggerLoadThread
            // 
            this.loggerLoadThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loggerLoadThread_DoWork);
            this.loggerLoadThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loggerLoadThread_RunWorkerCompleted);
            // 
            // aquisicoesGrid
            // 
            this.aquisicoesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.aquisicoesGrid.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.aquisicoesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.aquisicoesGrid.Location = new System.Drawing.Point(9, 26);
            this.aquisicoesGrid.Name = "aquisicoesGrid";
            this.aquisicoesGrid.Size = new System.Drawing.Size(601, 277);
            this.aquisicoesGrid.TabIndex = 5;
            // 
            // ribbonPanelMergeContainer1
            // 
            this.ribbonPanelMergeContainer1.Controls.Add(this.toolBarDoForm);
            this.ribbonPanelMergeContainer1.Controls.Add(this.toolStripEx1);
            this.ribbonPanelMergeContainer1.Location = new System.Drawing.Point(2, 142);
            this.ribbonPanelMergeContainer1.Name = "ribbonPanelMergeContainer1";
            this.ribbonPanelMergeContainer1.ScrollPosition = 0;
            this.ribbonPanelMergeContainer1.Size = new System.Drawing.Size(607, 105);
            this.ribbonPanelMergeContainer1.TabIndex = 6;
            this.ribbonPanelMergeContainer1.Text = "Gerenciar Aquisições";
            // 
            // toolBarDoForm
            // 
            this.toolBarDoForm.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Right;
            this.toolBarDoForm.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBarDoForm.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolBarDoForm.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBarDoForm.Image = null;
            this.toolBarDoForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewGraphBtn,
            this.panelGerencia});
            this.toolBarDoForm.Location = new System.Drawing.Point(0, 1);
            this.toolBarDoForm.Name = "toolBarDoForm";
            this.toolBarDoForm.ShowItemToolTips = true;
            this.toolBarDoForm.ShowLauncher = false;
            this.toolBarDoForm.Size = new System.Drawing.Size(235, 100);
            this.toolBarDoForm.TabIndex = 0;
            this.toolBarDoForm.Text = "Aquisições Salvas";
            // 
            // viewGraphBtn
            // 
            this.viewGraphBtn.Image = ((System.Drawing.Image)(resources.GetObject("viewGraphBtn.Image")));
            this.viewGraphBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.viewGraphBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewGraphBtn.Name = "viewGraphBtn";
            this.viewGraphBtn.Size = new System.Drawing.Size(86, 80);
            this.viewGraphBtn.Text = "Ver no Gráfico";
            this.viewGraphBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.viewGraphBtn.ToolTipText = "Visualizar dados no Gráfico";
            this.viewGraphBtn.Click += new System.EventHandler(this.MostrarAquisicaoNoGrafico);
            // 
            // panelGerencia
            // 
            this.panelGerencia.CausesValidation = false;
            this.panelGerencia.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelGerencia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delButton});
            this.panelGerencia.Name = "panelGerencia";
            this.panelGerencia.Size = new System.Drawing.Size(140, 83);
            this.panelGerencia.Text = "toolStripPanelItem1";
            this.panelGerencia.Transparent = true;
            // 
            // delButton
            // 
            this.delButton.Image = ((System.Drawing.Image)(resources.GetObject("delButton.Image")));
            this.delButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.delButton.Name = "delButton";
            this.delButton.Size = new System.Drawing.Size(136, 20);
            this.delButton.Text = "Excluir Configuração";
            this.delButton.Click += new System.EventHandler(this.delBtn_Click);
            // 
            // toolStripEx1
            // 
            this.toolStripEx1.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Right;
            this.toolStripEx1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripEx1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripEx1.Image = null;
            this.toolStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aquisicaoInicialPanelItem,
            this.toolStripPanelItem1});
            this.toolStripEx1.Location = new System.Drawing.Point(237, 1);
            this.toolStripEx1.Name = "toolStripEx1";
            this.toolStripEx1.ShowLauncher = false;
            this.toolStripEx1.Size = new System.Drawing.Size(234, 100);
            this.toolStripEx1.TabIndex = 1;
            this.toolStripEx1.Text = "Salvar Aquisição";
            // 
            // aquisicaoInicialPanelItem
            // 
            this.aquisicaoInicialPanelItem.CausesValidation = false;
            this.aquisicaoInicialPanelItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.aquisicaoInicialPanelItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataInicialLabel,
            this.nomeAqTxt,
            this.horaInicialLabel,
            this.respTxt});
            this.aquisicaoInicialPanelItem.Name = "aquisicaoInicialPanelItem";
            this.aquisicaoInicialPanelItem.RowCount = 4;
            this.aquisicaoInicialPanelItem.Size = new System.Drawing.Size(106, 83);
            this.aquisicaoInicialPanelItem.Text = "toolStripPanelItem2";
            this.aquisicaoInicialPanelItem.Transparent = true;
            // 
            // dataInicialLabel
            // 
            this.dataInicialLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.dataInicialLabel.Name = "dataInicialLabel";
            this.dataInicialLabel.Size = new System.Drawing.Size(66, 13);
            this.dataInicialLabel.Text = "Identificação";
            // 
            // nomeAqTxt
            // 
            this.nomeAqTxt.AutoSize = false;
            this.nomeAqTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nomeAqTxt.MaxLength = 20;
            this.nomeAqTxt.Name = "nomeAqTxt";
            this.nomeAqTxt.Size = new System.Drawing.Size(100, 16);
            this.nomeAqTxt.DoubleClick += new System.EventHandler(this.nomeAqTxt_DoubleClick);
            this.nomeAqTxt.TextChanged += new System.EventHandler(this.nomeAqTxt_TextChanged);
            // 
            // horaInicialLabel
            // 
            this.horaInicialLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.horaInicialLabel.Name = "horaInicialLabel";
            this.horaInicialLabel.Size = new System.Drawing.Size(68, 13);
            this.horaInicialLabel.Text = "Responsável";
            // 
            // respTxt
            // 
            this.respTxt.AutoSize = false;
            this.respTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.respTxt.MaxLength = 20;
            this.respTxt.Name = "respTxt";
            this.respTxt.Size = new System.Drawing.Size(100, 16);
            this.respTxt.TextChanged += new System.EventHandler(this.respTxt_TextChanged);
            // 
            // toolStripPanelItem1
            // 
            this.toolStripPanelItem1.CausesValidation = false;
            this.toolStripPanelItem1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripPanelItem1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.idTxt,
            this.saveBtn});
            this.toolStripPanelItem1.Name = "toolStripPanelItem1";
            this.toolStripPanelItem1.RowCount = 4;
            this.toolStripPanelItem1.Size = new System.Drawing.Size(117, 83);
            this.toolStripPanelItem1.Text = "toolStripPanelItem2";
            this.toolStripPanelItem1.Transparent = true;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(27, 13);
            this.toolStripLabel1.Text = "TAG";
            // 
            // idTxt
            // 
            this.idTxt.AutoSize = false;
            this.idTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.idTxt.MaxLength = 20;
            this.idTxt.Name = "idTxt";
            this.idTxt.Size = new System.Drawing.Size(100, 16);
            this.idTxt.DoubleClick += new System.EventHandler(this.nomeAqTxt_DoubleClick);
            this.idTxt.TextChanged += new System.EventHandler(this.nomeAqTxt_TextChanged);
            // 
            // saveBtn
            // 
            this.saveBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveBtn.Image")));
            this.saveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveBtn.Margin = new System.Windows.Forms.Padding(0, 12, 0, 2);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(113, 20);
            this.saveBtn.Text = "Salvar Aquisição";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // AquisicaoSaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(622, 311);
            this.Controls.Add(this.ribbonPanelMergeContainer1);
            this.Controls.Add(this.aquisicoesGrid);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AquisicaoSaveForm";
            this.Text = "Gerenciamento de Aquisições";
            this.UseOffice2007SchemeBackColor = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AquisicaoSaveForm_FormClosed);
            this.Load += new System.EventHandler(this.AquisicaoSaveForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.aquisicoesGrid)).EndInit();
            this.ribbonPanelMergeContainer1.ResumeLayout(false);
            this.ribbonPanelMergeContainer1.PerformLayout();
            this.toolBarDoForm.ResumeLayout(false);
            this.toolBarDoForm.PerformLayout();
            this.toolStripEx1.ResumeLayout(false);
            this.toolStripEx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.ComponentModel.BackgroundWorker loggerLoadThread;
        private System.Windows.Forms.DataGridView aquisicoesGrid;
        private int idAquisicao;
        private Syncfusion.Windows.Forms.Tools.RibbonPanelMergeContainer ribbonPanelMergeContainer1;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolBarDoForm;
        private System.Windows.Forms.ToolStripButton viewGraphBtn;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem panelGerencia;
        private System.Windows.Forms.ToolStripButton delButton;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx1;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem aquisicaoInicialPanelItem;
        private System.Windows.Forms.ToolStripLabel dataInicialLabel;
        private System.Windows.Forms.ToolStripTextBox nomeAqTxt;
        private System.Windows.Forms.ToolStripLabel horaInicialLabel;
        private System.Windows.Forms.ToolStripTextBox respTxt;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem toolStripPanelItem1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox idTxt;
        private System.Windows.Forms.ToolStripButton saveBtn;
    }
}
