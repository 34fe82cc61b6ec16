namespace ConfiguradorLinha2000.Forms
{
    partial class ValuesTreeViewForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValuesTreeViewForm));
            this.registrosTreeView = new System.Windows.Forms.TreeView();
            this.toolStrip1 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.goBtn2 = new System.Windows.Forms.ToolStripButton();
            this.saveBtn2 = new System.Windows.Forms.ToolStripButton();
            this.confNameLbl2 = new System.Windows.Forms.ToolStripLabel();
            this.nameConfTxt32 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitBtn = new System.Windows.Forms.ToolStripButton();
            this.configName = new System.Windows.Forms.GroupBox();
            this.confCbo = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.confCbo_ = new System.Windows.Forms.ComboBox();
            this.expandirRegistrosBtn = new System.Windows.Forms.Button();
            this.registrosGroupBox = new System.Windows.Forms.GroupBox();
            this.recolherRegistrosBtn = new System.Windows.Forms.Button();
            this.coilsGroupBox = new System.Windows.Forms.GroupBox();
            this.recolherCoilsBtn = new System.Windows.Forms.Button();
            this.expandirCoilsBtn = new System.Windows.Forms.Button();
            this.coilsTreeView = new System.Windows.Forms.TreeView();
            this.instrucaoLabel = new System.Windows.Forms.Label();
            this.configuradorOnlineRibbonPanel = new Syncfusion.Windows.Forms.Tools.RibbonPanelMergeContainer();
            this.configuradorOnlineToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.goBtn = new System.Windows.Forms.ToolStripButton();
            this.saveBtn = new System.Windows.Forms.ToolStripButton();
            this.salvarConfPanelItem = new Syncfusion.Windows.Forms.Tools.ToolStripPanelItem();
            this.confNameLbl = new System.Windows.Forms.ToolStripLabel();
            this.nameConfTxt = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.localTxt = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.comentTxt = new System.Windows.Forms.ToolStripTextBox();
            this.cancelarButton = new System.Windows.Forms.ToolStripButton();
            this.modoVisualizacaoToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.modoArvoreBtn = new System.Windows.Forms.ToolStripButton();
            this.modoListaBtn = new System.Windows.Forms.ToolStripButton();
            this.advConfToolStrip = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.advConfBtn = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.configuracaoSplitContainer = new System.Windows.Forms.SplitContainer();
            this.toolStrip1.SuspendLayout();
            this.configName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confCbo)).BeginInit();
            this.registrosGroupBox.SuspendLayout();
            this.coilsGroupBox.SuspendLayout();
            this.configuradorOnlineRibbonPanel.SuspendLayout();
            this.configuradorOnlineToolStrip.SuspendLayout();
            this.modoVisualizacaoToolStrip.SuspendLayout();
            this.advConfToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.configuracaoSplitContainer)).BeginInit();
            this.configuracaoSplitContainer.Panel1.SuspendLayout();
            this.configuracaoSplitContainer.Panel2.SuspendLayout();
            this.configuracaoSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // registrosTreeView
            // 
            this.registrosTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.registrosTreeView.Location = new System.Drawing.Point(6, 46);
            this.registrosTreeView.Name = "registrosTreeView";
            this.registrosTreeView.ShowNodeToolTips = true;
            this.registrosTreeView.Size = new System.Drawing.Size(313, 361);
            this.registrosTreeView.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Image = null;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goBtn2,
            this.saveBtn2,
            this.confNameLbl2,
            this.nameConfTxt32,
            this.toolStripSeparator1,
            this.exitBtn});
            this.toolStrip1.LauncherStyle = Syncfusion.Windows.Forms.Tools.LauncherStyle.Metro;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.ShowCaption = false;
            this.toolStrip1.ShowLauncher = false;
            this.toolStrip1.Size = new System.Drawing.Size(654, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // goBtn2
            // 
            this.goBtn2.Image = ((System.Drawing.Image)(resources.GetObject("goBtn2.Image")));
            this.goBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.goBtn2.Name = "goBtn2";
            this.goBtn2.Size = new System.Drawing.Size(71, 22);
            this.goBtn2.Text = "Executar";
            this.goBtn2.Click += new System.EventHandler(this.goBtn_Click);
            // 
            // saveBtn2
            // 
            this.saveBtn2.Enabled = false;
            this.saveBtn2.Image = ((System.Drawing.Image)(resources.GetObject("saveBtn2.Image")));
            this.saveBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveBtn2.Name = "saveBtn2";
            this.saveBtn2.Size = new System.Drawing.Size(125, 22);
            this.saveBtn2.Text = "Criar configuração";
            this.saveBtn2.ToolTipText = "Criar configuração";
            this.saveBtn2.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // confNameLbl2
            // 
            this.confNameLbl2.Name = "confNameLbl2";
            this.confNameLbl2.Size = new System.Drawing.Size(134, 22);
            this.confNameLbl2.Text = "Nome da Configuração:";
            this.confNameLbl2.Visible = false;
            // 
            // nameConfTxt32
            // 
            this.nameConfTxt32.Name = "nameConfTxt32";
            this.nameConfTxt32.Size = new System.Drawing.Size(100, 25);
            this.nameConfTxt32.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // exitBtn
            // 
            this.exitBtn.Image = ((System.Drawing.Image)(resources.GetObject("exitBtn.Image")));
            this.exitBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.Size = new System.Drawing.Size(46, 22);
            this.exitBtn.Text = "Sair";
            this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click);
            // 
            // configName
            // 
            this.configName.BackColor = System.Drawing.Color.Transparent;
            this.configName.Controls.Add(this.confCbo);
            this.configName.Controls.Add(this.confCbo_);
            this.configName.Location = new System.Drawing.Point(17, 24);
            this.configName.Name = "configName";
            this.configName.Size = new System.Drawing.Size(160, 44);
            this.configName.TabIndex = 9;
            this.configName.TabStop = false;
            this.configName.Text = "Modelo Conectado";
            // 
            // confCbo
            // 
            this.confCbo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(242)))), ((int)(((byte)(251)))));
            this.confCbo.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.confCbo.Location = new System.Drawing.Point(8, 17);
            this.confCbo.Name = "confCbo";
            this.confCbo.Size = new System.Drawing.Size(146, 19);
            this.confCbo.Style = Syncfusion.Windows.Forms.VisualStyle.Office2007;
            this.confCbo.TabIndex = 15;
            this.confCbo.Text = "confCbo";
            // 
            // confCbo_
            // 
            this.confCbo_.FormattingEnabled = true;
            this.confCbo_.Location = new System.Drawing.Point(8, 17);
            this.confCbo_.Name = "confCbo_";
            this.confCbo_.Size = new System.Drawing.Size(132, 21);
            this.confCbo_.TabIndex = 11;
            this.confCbo_.Visible = false;
            // 
            // expandirRegistrosBtn
            // 
            this.expandirRegistrosBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.expandirRegistrosBtn.Location = new System.Drawing.Point(6, 14);
            this.expandirRegistrosBtn.Name = "expandirRegistrosBtn";
            this.expandirRegistrosBtn.Size = new System.Drawing.Size(24, 24);
            this.expandirRegistrosBtn.TabIndex = 10;
            this.expandirRegistrosBtn.Text = "+";
            this.expandirRegistrosBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.expandirRegistrosBtn, "Expandir tudo");
            this.expandirRegistrosBtn.UseVisualStyleBackColor = true;
            this.expandirRegistrosBtn.Click += new System.EventHandler(this.expandirRegistrosBtn_Click);
            // 
            // registrosGroupBox
            // 
            this.registrosGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.registrosGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.registrosGroupBox.Controls.Add(this.recolherRegistrosBtn);
            this.registrosGroupBox.Controls.Add(this.expandirRegistrosBtn);
            this.registrosGroupBox.Controls.Add(this.registrosTreeView);
            this.registrosGroupBox.Location = new System.Drawing.Point(0, 0);
            this.registrosGroupBox.Name = "registrosGroupBox";
            this.registrosGroupBox.Size = new System.Drawing.Size(325, 413);
            this.registrosGroupBox.TabIndex = 11;
            this.registrosGroupBox.TabStop = false;
            this.registrosGroupBox.Text = "Registros";
            // 
            // recolherRegistrosBtn
            // 
            this.recolherRegistrosBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.recolherRegistrosBtn.Location = new System.Drawing.Point(36, 14);
            this.recolherRegistrosBtn.Name = "recolherRegistrosBtn";
            this.recolherRegistrosBtn.Size = new System.Drawing.Size(24, 24);
            this.recolherRegistrosBtn.TabIndex = 11;
            this.recolherRegistrosBtn.Text = "-";
            this.recolherRegistrosBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.recolherRegistrosBtn, "Recolher tudo");
            this.recolherRegistrosBtn.UseVisualStyleBackColor = true;
            this.recolherRegistrosBtn.Click += new System.EventHandler(this.recolherRegistrosBtn_Click);
            // 
            // coilsGroupBox
            // 
            this.coilsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.coilsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.coilsGroupBox.Controls.Add(this.recolherCoilsBtn);
            this.coilsGroupBox.Controls.Add(this.expandirCoilsBtn);
            this.coilsGroupBox.Controls.Add(this.coilsTreeView);
            this.coilsGroupBox.Location = new System.Drawing.Point(2, 0);
            this.coilsGroupBox.Name = "coilsGroupBox";
            this.coilsGroupBox.Size = new System.Drawing.Size(319, 413);
            this.coilsGroupBox.TabIndex = 13;
            this.coilsGroupBox.TabStop = false;
            this.coilsGroupBox.Text = "Coils";
            // 
            // recolherCoilsBtn
            // 
            this.recolherCoilsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.recolherCoilsBtn.Location = new System.Drawing.Point(36, 14);
            this.recolherCoilsBtn.Name = "recolherCoilsBtn";
            this.recolherCoilsBtn.Size = new System.Drawing.Size(24, 24);
            this.recolherCoilsBtn.TabIndex = 13;
            this.recolherCoilsBtn.Text = "-";
            this.recolherCoilsBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.recolherCoilsBtn, "Recolher tudo");
            this.recolherCoilsBtn.UseVisualStyleBackColor = true;
            this.recolherCoilsBtn.Click += new System.EventHandler(this.recolherCoilsBtn_Click);
            // 
            // expandirCoilsBtn
            // 
            this.expandirCoilsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.expandirCoilsBtn.Location = new System.Drawing.Point(6, 14);
            this.expandirCoilsBtn.Name = "expandirCoilsBtn";
            this.expandirCoilsBtn.Size = new System.Drawing.Size(24, 24);
            this.expandirCoilsBtn.TabIndex = 12;
            this.expandirCoilsBtn.Text = "+";
            this.expandirCoilsBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.expandirCoilsBtn, "Expandir tudo");
            this.expandirCoilsBtn.UseVisualStyleBackColor = true;
            this.expandirCoilsBtn.Click += new System.EventHandler(this.expandirCoilsBtn_Click);
            // 
            // coilsTreeView
            // 
            this.coilsTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.coilsTreeView.Location = new System.Drawing.Point(6, 46);
            this.coilsTreeView.Name = "coilsTreeView";
            this.coilsTreeView.ShowNodeToolTips = true;
            this.coilsTreeView.Size = new System.Drawing.Size(307, 361);
            this.coilsTreeView.TabIndex = 0;
            // 
            // instrucaoLabel
            // 
            this.instrucaoLabel.AutoSize = true;
            this.instrucaoLabel.BackColor = System.Drawing.Color.Transparent;
            this.instrucaoLabel.Location = new System.Drawing.Point(202, 12);
            this.instrucaoLabel.Name = "instrucaoLabel";
            this.instrucaoLabel.Size = new System.Drawing.Size(0, 13);
            this.instrucaoLabel.TabIndex = 14;
            // 
            // configuradorOnlineRibbonPanel
            // 
            this.configuradorOnlineRibbonPanel.CaptionAlignment = Syncfusion.Windows.Forms.Tools.CaptionAlignment.Bottom;
            this.configuradorOnlineRibbonPanel.Controls.Add(this.configuradorOnlineToolStrip);
            this.configuradorOnlineRibbonPanel.Controls.Add(this.modoVisualizacaoToolStrip);
            this.configuradorOnlineRibbonPanel.Controls.Add(this.advConfToolStrip);
            this.configuradorOnlineRibbonPanel.Location = new System.Drawing.Point(26, 9);
            this.configuradorOnlineRibbonPanel.Name = "configuradorOnlineRibbonPanel";
            this.configuradorOnlineRibbonPanel.ScrollPosition = 0;
            this.configuradorOnlineRibbonPanel.Size = new System.Drawing.Size(627, 106);
            this.configuradorOnlineRibbonPanel.TabIndex = 12;
            this.configuradorOnlineRibbonPanel.Text = "Configurador On-line";
            // 
            // configuradorOnlineToolStrip
            // 
            this.configuradorOnlineToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.configuradorOnlineToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.configuradorOnlineToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.configuradorOnlineToolStrip.Image = null;
            this.configuradorOnlineToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goBtn,
            this.saveBtn,
            this.salvarConfPanelItem});
            this.configuradorOnlineToolStrip.Location = new System.Drawing.Point(0, 1);
            this.configuradorOnlineToolStrip.Name = "configuradorOnlineToolStrip";
            this.configuradorOnlineToolStrip.ShowItemToolTips = true;
            this.configuradorOnlineToolStrip.ShowLauncher = false;
            this.configuradorOnlineToolStrip.Size = new System.Drawing.Size(212, 101);
            this.configuradorOnlineToolStrip.TabIndex = 0;
            this.configuradorOnlineToolStrip.Text = "Configurador On-line";
            // 
            // goBtn
            // 
            this.goBtn.AutoToolTip = false;
            this.goBtn.Image = ((System.Drawing.Image)(resources.GetObject("goBtn.Image")));
            this.goBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.goBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.goBtn.Name = "goBtn";
            this.goBtn.Size = new System.Drawing.Size(94, 81);
            this.goBtn.Text = "Executar Leitura";
            this.goBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.goBtn.ToolTipText = "Ler configuração atual do \r\ninstrumento a ser configurado";
            this.goBtn.Click += new System.EventHandler(this.goBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.AutoToolTip = false;
            this.saveBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveBtn.Image")));
            this.saveBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(111, 81);
            this.saveBtn.Text = "Criar Configuração";
            this.saveBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.saveBtn.ToolTipText = "Criar configuração";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // salvarConfPanelItem
            // 
            this.salvarConfPanelItem.CausesValidation = false;
            this.salvarConfPanelItem.ForeColor = System.Drawing.Color.MidnightBlue;
            this.salvarConfPanelItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.confNameLbl,
            this.nameConfTxt,
            this.toolStripLabel1,
            this.localTxt,
            this.toolStripLabel2,
            this.comentTxt,
            this.cancelarButton});
            this.salvarConfPanelItem.Name = "salvarConfPanelItem";
            this.salvarConfPanelItem.RowCount = 4;
            this.salvarConfPanelItem.ShowItemToolTips = true;
            this.salvarConfPanelItem.Size = new System.Drawing.Size(285, 84);
            this.salvarConfPanelItem.Transparent = true;
            this.salvarConfPanelItem.Visible = false;
            // 
            // confNameLbl
            // 
            this.confNameLbl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.confNameLbl.Margin = new System.Windows.Forms.Padding(0);
            this.confNameLbl.Name = "confNameLbl";
            this.confNameLbl.Size = new System.Drawing.Size(129, 13);
            this.confNameLbl.Text = "Nome da Configuração:";
            // 
            // nameConfTxt
            // 
            this.nameConfTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nameConfTxt.Margin = new System.Windows.Forms.Padding(0);
            this.nameConfTxt.MaxLength = 30;
            this.nameConfTxt.Name = "nameConfTxt";
            this.nameConfTxt.Size = new System.Drawing.Size(120, 16);
            this.nameConfTxt.ToolTipText = "Nome da configuração a ser salva";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(33, 13);
            this.toolStripLabel1.Text = "Local";
            // 
            // localTxt
            // 
            this.localTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.localTxt.Margin = new System.Windows.Forms.Padding(0);
            this.localTxt.MaxLength = 30;
            this.localTxt.Name = "localTxt";
            this.localTxt.Size = new System.Drawing.Size(120, 16);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(67, 13);
            this.toolStripLabel2.Text = "Comentário";
            // 
            // comentTxt
            // 
            this.comentTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.comentTxt.MaxLength = 50;
            this.comentTxt.Name = "comentTxt";
            this.comentTxt.Size = new System.Drawing.Size(150, 16);
            // 
            // cancelarButton
            // 
            this.cancelarButton.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.cancelarButton.Image = ((System.Drawing.Image)(resources.GetObject("cancelarButton.Image")));
            this.cancelarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cancelarButton.Margin = new System.Windows.Forms.Padding(0);
            this.cancelarButton.Name = "cancelarButton";
            this.cancelarButton.Size = new System.Drawing.Size(62, 20);
            this.cancelarButton.Text = "Cancelar";
            this.cancelarButton.ToolTipText = "Cancelar salvamento";
            this.cancelarButton.Click += new System.EventHandler(this.cancelarButton_Click);
            // 
            // modoVisualizacaoToolStrip
            // 
            this.modoVisualizacaoToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.modoVisualizacaoToolStrip.Enabled = false;
            this.modoVisualizacaoToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.modoVisualizacaoToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.modoVisualizacaoToolStrip.Image = null;
            this.modoVisualizacaoToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modoArvoreBtn,
            this.modoListaBtn});
            this.modoVisualizacaoToolStrip.Location = new System.Drawing.Point(214, 1);
            this.modoVisualizacaoToolStrip.Name = "modoVisualizacaoToolStrip";
            this.modoVisualizacaoToolStrip.ShowItemToolTips = true;
            this.modoVisualizacaoToolStrip.ShowLauncher = false;
            this.modoVisualizacaoToolStrip.Size = new System.Drawing.Size(158, 101);
            this.modoVisualizacaoToolStrip.TabIndex = 1;
            this.modoVisualizacaoToolStrip.Text = "Modo de Visualização";
            // 
            // modoArvoreBtn
            // 
            this.modoArvoreBtn.Checked = true;
            this.modoArvoreBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.modoArvoreBtn.Image = ((System.Drawing.Image)(resources.GetObject("modoArvoreBtn.Image")));
            this.modoArvoreBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.modoArvoreBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.modoArvoreBtn.Name = "modoArvoreBtn";
            this.modoArvoreBtn.Size = new System.Drawing.Size(81, 81);
            this.modoArvoreBtn.Text = "Modo Árvore";
            this.modoArvoreBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.modoArvoreBtn.ToolTipText = "Visualizar configuração \r\nem forma de árvore";
            this.modoArvoreBtn.Click += new System.EventHandler(this.modoArvoreBtn_Click);
            // 
            // modoListaBtn
            // 
            this.modoListaBtn.Image = ((System.Drawing.Image)(resources.GetObject("modoListaBtn.Image")));
            this.modoListaBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.modoListaBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.modoListaBtn.Name = "modoListaBtn";
            this.modoListaBtn.Size = new System.Drawing.Size(70, 81);
            this.modoListaBtn.Text = "Modo Lista";
            this.modoListaBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.modoListaBtn.ToolTipText = "Visualizar configuração \r\nem forma de lista";
            this.modoListaBtn.Click += new System.EventHandler(this.modoListaBtn_Click);
            // 
            // advConfToolStrip
            // 
            this.advConfToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.advConfToolStrip.ForeColor = System.Drawing.Color.MidnightBlue;
            this.advConfToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.advConfToolStrip.Image = null;
            this.advConfToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advConfBtn});
            this.advConfToolStrip.Location = new System.Drawing.Point(374, 1);
            this.advConfToolStrip.Name = "advConfToolStrip";
            this.advConfToolStrip.ShowItemToolTips = true;
            this.advConfToolStrip.ShowLauncher = false;
            this.advConfToolStrip.Size = new System.Drawing.Size(109, 101);
            this.advConfToolStrip.TabIndex = 2;
            this.advConfToolStrip.Text = "Avançado";
            // 
            // advConfBtn
            // 
            this.advConfBtn.Image = ((System.Drawing.Image)(resources.GetObject("advConfBtn.Image")));
            this.advConfBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.advConfBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.advConfBtn.Name = "advConfBtn";
            this.advConfBtn.Size = new System.Drawing.Size(102, 81);
            this.advConfBtn.Text = "Leitura Avançada";
            this.advConfBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.advConfBtn.ToolTipText = "Apresenta o configurador em planilha";
            this.advConfBtn.Click += new System.EventHandler(this.advConfBtn_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipTitle = "Info";
            // 
            // configuracaoSplitContainer
            // 
            this.configuracaoSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.configuracaoSplitContainer.BackColor = System.Drawing.Color.Transparent;
            this.configuracaoSplitContainer.Location = new System.Drawing.Point(0, 78);
            this.configuracaoSplitContainer.Name = "configuracaoSplitContainer";
            // 
            // configuracaoSplitContainer.Panel1
            // 
            this.configuracaoSplitContainer.Panel1.Controls.Add(this.registrosGroupBox);
            // 
            // configuracaoSplitContainer.Panel2
            // 
            this.configuracaoSplitContainer.Panel2.Controls.Add(this.coilsGroupBox);
            this.configuracaoSplitContainer.Size = new System.Drawing.Size(653, 413);
            this.configuracaoSplitContainer.SplitterDistance = 325;
            this.configuracaoSplitContainer.TabIndex = 15;
            // 
            // ValuesTreeViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 492);
            this.Controls.Add(this.configuradorOnlineRibbonPanel);
            this.Controls.Add(this.instrucaoLabel);
            this.Controls.Add(this.configName);
            this.Controls.Add(this.configuracaoSplitContainer);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ValuesTreeViewForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Configurador On-line";
            this.UseOffice2007SchemeBackColor = true;
            this.Load += new System.EventHandler(this.ValuesTreeViewForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.configName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.confCbo)).EndInit();
            this.registrosGroupBox.ResumeLayout(false);
            this.coilsGroupBox.ResumeLayout(false);
            this.configuradorOnlineRibbonPanel.ResumeLayout(false);
            this.configuradorOnlineRibbonPanel.PerformLayout();
            this.configuradorOnlineToolStrip.ResumeLayout(false);
            this.configuradorOnlineToolStrip.PerformLayout();
            this.modoVisualizacaoToolStrip.ResumeLayout(false);
            this.modoVisualizacaoToolStrip.PerformLayout();
            this.advConfToolStrip.ResumeLayout(false);
            this.advConfToolStrip.PerformLayout();
            this.configuracaoSplitContainer.Panel1.ResumeLayout(false);
            this.configuracaoSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.configuracaoSplitContainer)).EndInit();
            this.configuracaoSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStrip1;
        private System.Windows.Forms.ToolStripButton saveBtn2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton exitBtn;
        private System.Windows.Forms.GroupBox configName;
        private System.Windows.Forms.ComboBox confCbo_;
        private System.Windows.Forms.ToolStripButton goBtn2;
        private System.Windows.Forms.Button expandirRegistrosBtn;
        private System.Windows.Forms.GroupBox registrosGroupBox;
        private System.Windows.Forms.GroupBox coilsGroupBox;
        private System.Windows.Forms.Label instrucaoLabel;
        private System.Windows.Forms.ToolStripTextBox nameConfTxt32;
        private System.Windows.Forms.ToolStripLabel confNameLbl2;
        private System.Windows.Forms.Button recolherRegistrosBtn;
        private System.Windows.Forms.Button recolherCoilsBtn;
        private System.Windows.Forms.Button expandirCoilsBtn;
        private Syncfusion.Windows.Forms.Tools.RibbonPanelMergeContainer configuradorOnlineRibbonPanel;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx configuradorOnlineToolStrip;
        private System.Windows.Forms.ToolStripButton goBtn;
        private System.Windows.Forms.ToolStripButton saveBtn;
        private Syncfusion.Windows.Forms.Tools.ToolStripPanelItem salvarConfPanelItem;
        private System.Windows.Forms.ToolStripLabel confNameLbl;
        private System.Windows.Forms.ToolStripTextBox nameConfTxt;
        private System.Windows.Forms.ToolStripButton cancelarButton;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox localTxt;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox comentTxt;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.TreeView registrosTreeView;
        public System.Windows.Forms.TreeView coilsTreeView;
        public Syncfusion.Windows.Forms.Tools.ComboBoxAdv confCbo;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx modoVisualizacaoToolStrip;
        private System.Windows.Forms.ToolStripButton modoArvoreBtn;
        private System.Windows.Forms.ToolStripButton modoListaBtn;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx advConfToolStrip;
        private System.Windows.Forms.ToolStripButton advConfBtn;
        private System.Windows.Forms.SplitContainer configuracaoSplitContainer;
    }
}
