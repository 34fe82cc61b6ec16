namespace ConfiguradorLinha2000.Configurador
{
    partial class AdvEditForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvEditForm));
            this.registrosDataGrid = new System.Windows.Forms.DataGridView();
            this.coilsDataGrid = new System.Windows.Forms.DataGridView();
            this.regLabel = new System.Windows.Forms.Label();
            this.coilLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.infoPictureBox = new System.Windows.Forms.PictureBox();
            this.refreshRegisterBtn = new System.Windows.Forms.PictureBox();
            this.salvarConfGroupBox = new System.Windows.Forms.GroupBox();
            this.modeloLabel = new System.Windows.Forms.Label();
            this.modeloTextBox = new System.Windows.Forms.TextBox();
            this.comentLabel = new System.Windows.Forms.Label();
            this.localLabel = new System.Windows.Forms.Label();
            this.nomeLabel = new System.Windows.Forms.Label();
            this.saveBtn = new System.Windows.Forms.Button();
            this.comentarioTxt = new System.Windows.Forms.TextBox();
            this.localTxt = new System.Windows.Forms.TextBox();
            this.nomeTxt = new System.Windows.Forms.TextBox();
            this.advEditToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridsSplitContainer = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.registrosDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coilsDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshRegisterBtn)).BeginInit();
            this.salvarConfGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridsSplitContainer)).BeginInit();
            this.dataGridsSplitContainer.Panel1.SuspendLayout();
            this.dataGridsSplitContainer.Panel2.SuspendLayout();
            this.dataGridsSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // registrosDataGrid
            // 
            this.registrosDataGrid.AllowUserToOrderColumns = true;
            this.registrosDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.registrosDataGrid.BackgroundColor = System.Drawing.Color.FromArgb(187, 212, 246);
            this.registrosDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.registrosDataGrid.Location = new System.Drawing.Point(3, 15);
            this.registrosDataGrid.Name = "registrosDataGrid";
            this.registrosDataGrid.Size = new System.Drawing.Size(502, 467);
            this.registrosDataGrid.TabIndex = 0;
            // 
            // coilsDataGrid
            // 
            this.coilsDataGrid.AllowUserToOrderColumns = true;
            this.coilsDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.coilsDataGrid.BackgroundColor = System.Drawing.Color.FromArgb(187, 212, 246);
            this.coilsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.coilsDataGrid.Location = new System.Drawing.Point(3, 15);
            this.coilsDataGrid.Name = "coilsDataGrid";
            this.coilsDataGrid.Size = new System.Drawing.Size(506, 467);
            this.coilsDataGrid.TabIndex = 1;
            // 
            // regLabel
            // 
            this.regLabel.AutoSize = true;
            this.regLabel.BackColor = System.Drawing.Color.Transparent;
            this.regLabel.Location = new System.Drawing.Point(0, 0);
            this.regLabel.Name = "regLabel";
            this.regLabel.Size = new System.Drawing.Size(54, 13);
            this.regLabel.TabIndex = 2;
            this.regLabel.Text = "Registros:";
            // 
            // coilLabel
            // 
            this.coilLabel.AutoSize = true;
            this.coilLabel.BackColor = System.Drawing.Color.Transparent;
            this.coilLabel.Location = new System.Drawing.Point(0, 0);
            this.coilLabel.Name = "coilLabel";
            this.coilLabel.Size = new System.Drawing.Size(32, 13);
            this.coilLabel.TabIndex = 2;
            this.coilLabel.Text = "Coils:";
            // 
            // infoLabel
            // 
            this.infoLabel.BackColor = System.Drawing.Color.FromArgb(187, 212, 246);
            this.infoLabel.Location = new System.Drawing.Point(77, 9);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(813, 45);
            this.infoLabel.TabIndex = 3;
            this.infoLabel.Text = resources.GetString("infoLabel.Text");
            // 
            // infoPictureBox
            // 
            this.infoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.infoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("infoPictureBox.Image")));
            this.infoPictureBox.Location = new System.Drawing.Point(21, 9);
            this.infoPictureBox.Name = "infoPictureBox";
            this.infoPictureBox.Size = new System.Drawing.Size(50, 50);
            this.infoPictureBox.TabIndex = 4;
            this.infoPictureBox.TabStop = false;
            // 
            // refreshRegisterBtn
            // 
            this.refreshRegisterBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshRegisterBtn.BackColor = System.Drawing.Color.FromArgb(187, 212, 246);
            this.refreshRegisterBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.refreshRegisterBtn.Image = ((System.Drawing.Image)(resources.GetObject("refreshRegisterBtn.Image")));
            this.refreshRegisterBtn.Location = new System.Drawing.Point(1001, 40);
            this.refreshRegisterBtn.Name = "refreshRegisterBtn";
            this.refreshRegisterBtn.Size = new System.Drawing.Size(32, 32);
            this.refreshRegisterBtn.TabIndex = 5;
            this.refreshRegisterBtn.TabStop = false;
            this.advEditToolTip.SetToolTip(this.refreshRegisterBtn, "Reler configuração do instrumento");
            this.refreshRegisterBtn.Click += new System.EventHandler(this.refreshRegisterBtn_Click);
            // 
            // salvarConfGroupBox
            // 
            this.salvarConfGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.salvarConfGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.salvarConfGroupBox.Controls.Add(this.modeloLabel);
            this.salvarConfGroupBox.Controls.Add(this.modeloTextBox);
            this.salvarConfGroupBox.Controls.Add(this.comentLabel);
            this.salvarConfGroupBox.Controls.Add(this.localLabel);
            this.salvarConfGroupBox.Controls.Add(this.nomeLabel);
            this.salvarConfGroupBox.Controls.Add(this.saveBtn);
            this.salvarConfGroupBox.Controls.Add(this.comentarioTxt);
            this.salvarConfGroupBox.Controls.Add(this.localTxt);
            this.salvarConfGroupBox.Controls.Add(this.nomeTxt);
            this.salvarConfGroupBox.Location = new System.Drawing.Point(12, 551);
            this.salvarConfGroupBox.Name = "salvarConfGroupBox";
            this.salvarConfGroupBox.Size = new System.Drawing.Size(1024, 62);
            this.salvarConfGroupBox.TabIndex = 6;
            this.salvarConfGroupBox.TabStop = false;
            this.salvarConfGroupBox.Text = "Dados da Configuração";
            // 
            // modeloLabel
            // 
            this.modeloLabel.AutoSize = true;
            this.modeloLabel.Location = new System.Drawing.Point(707, 18);
            this.modeloLabel.Name = "modeloLabel";
            this.modeloLabel.Size = new System.Drawing.Size(72, 13);
            this.modeloLabel.TabIndex = 6;
            this.modeloLabel.Text = "Modelo Atual:";
            // 
            // modeloTextBox
            // 
            this.modeloTextBox.Location = new System.Drawing.Point(710, 34);
            this.modeloTextBox.MaxLength = 30;
            this.modeloTextBox.Name = "modeloTextBox";
            this.modeloTextBox.ReadOnly = true;
            this.modeloTextBox.Size = new System.Drawing.Size(200, 20);
            this.modeloTextBox.TabIndex = 5;
            this.advEditToolTip.SetToolTip(this.modeloTextBox, "A configuração acima\r\npertence a este modelo");
            // 
            // comentLabel
            // 
            this.comentLabel.AutoSize = true;
            this.comentLabel.Location = new System.Drawing.Point(442, 18);
            this.comentLabel.Name = "comentLabel";
            this.comentLabel.Size = new System.Drawing.Size(63, 13);
            this.comentLabel.TabIndex = 4;
            this.comentLabel.Text = "Comentário:";
            // 
            // localLabel
            // 
            this.localLabel.AutoSize = true;
            this.localLabel.Location = new System.Drawing.Point(227, 18);
            this.localLabel.Name = "localLabel";
            this.localLabel.Size = new System.Drawing.Size(36, 13);
            this.localLabel.TabIndex = 4;
            this.localLabel.Text = "Local:";
            // 
            // nomeLabel
            // 
            this.nomeLabel.AutoSize = true;
            this.nomeLabel.Location = new System.Drawing.Point(12, 18);
            this.nomeLabel.Name = "nomeLabel";
            this.nomeLabel.Size = new System.Drawing.Size(119, 13);
            this.nomeLabel.TabIndex = 4;
            this.nomeLabel.Text = "Nome da Configuração:";
            // 
            // saveBtn
            // 
            this.saveBtn.Location = new System.Drawing.Point(930, 31);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(75, 23);
            this.saveBtn.TabIndex = 3;
            this.saveBtn.Text = "Salvar";
            this.advEditToolTip.SetToolTip(this.saveBtn, "Salvar a configuração");
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // comentarioTxt
            // 
            this.comentarioTxt.Location = new System.Drawing.Point(445, 34);
            this.comentarioTxt.MaxLength = 50;
            this.comentarioTxt.Name = "comentarioTxt";
            this.comentarioTxt.Size = new System.Drawing.Size(250, 20);
            this.comentarioTxt.TabIndex = 2;
            this.advEditToolTip.SetToolTip(this.comentarioTxt, "Digite um comentário para a configuração");
            // 
            // localTxt
            // 
            this.localTxt.Location = new System.Drawing.Point(230, 34);
            this.localTxt.MaxLength = 30;
            this.localTxt.Name = "localTxt";
            this.localTxt.Size = new System.Drawing.Size(200, 20);
            this.localTxt.TabIndex = 1;
            this.advEditToolTip.SetToolTip(this.localTxt, "Digite um local para a configuração");
            // 
            // nomeTxt
            // 
            this.nomeTxt.Location = new System.Drawing.Point(15, 34);
            this.nomeTxt.MaxLength = 30;
            this.nomeTxt.Name = "nomeTxt";
            this.nomeTxt.Size = new System.Drawing.Size(200, 20);
            this.nomeTxt.TabIndex = 0;
            this.advEditToolTip.SetToolTip(this.nomeTxt, "Digite um nome para a configuração");
            // 
            // dataGridsSplitContainer
            // 
            this.dataGridsSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridsSplitContainer.BackColor = System.Drawing.Color.Transparent;
            this.dataGridsSplitContainer.Location = new System.Drawing.Point(12, 60);
            this.dataGridsSplitContainer.Name = "dataGridsSplitContainer";
            // 
            // dataGridsSplitContainer.Panel1
            // 
            this.dataGridsSplitContainer.Panel1.Controls.Add(this.registrosDataGrid);
            this.dataGridsSplitContainer.Panel1.Controls.Add(this.regLabel);
            // 
            // dataGridsSplitContainer.Panel2
            // 
            this.dataGridsSplitContainer.Panel2.Controls.Add(this.coilsDataGrid);
            this.dataGridsSplitContainer.Panel2.Controls.Add(this.coilLabel);
            this.dataGridsSplitContainer.Size = new System.Drawing.Size(1024, 485);
            this.dataGridsSplitContainer.SplitterDistance = 508;
            this.dataGridsSplitContainer.TabIndex = 7;
            // 
            // AdvEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.CaptionForeColor = System.Drawing.Color.FromArgb(187, 212, 246);
            this.ClientSize = new System.Drawing.Size(1048, 614);
            this.Controls.Add(this.refreshRegisterBtn);
            this.Controls.Add(this.infoPictureBox);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.dataGridsSplitContainer);
            this.Controls.Add(this.salvarConfGroupBox);
            this.Name = "AdvEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Configurador Avançado On-Line";
            this.UseOffice2007SchemeBackColor = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvEditForm_FormClosing);
            this.Load += new System.EventHandler(this.AdvEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.registrosDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coilsDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshRegisterBtn)).EndInit();
            this.salvarConfGroupBox.ResumeLayout(false);
            this.salvarConfGroupBox.PerformLayout();
            this.dataGridsSplitContainer.Panel1.ResumeLayout(false);
            this.dataGridsSplitContainer.Panel1.PerformLayout();
            this.dataGridsSplitContainer.Panel2.ResumeLayout(false);
            this.dataGridsSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridsSplitContainer)).EndInit();
            this.dataGridsSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView registrosDataGrid;
        private System.Windows.Forms.DataGridView coilsDataGrid;
        private System.Windows.Forms.Label regLabel;
        private System.Windows.Forms.Label coilLabel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.PictureBox infoPictureBox;
        private System.Windows.Forms.PictureBox refreshRegisterBtn;
        private System.Windows.Forms.GroupBox salvarConfGroupBox;
        private System.Windows.Forms.TextBox comentarioTxt;
        private System.Windows.Forms.TextBox localTxt;
        private System.Windows.Forms.TextBox nomeTxt;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.Label comentLabel;
        private System.Windows.Forms.Label localLabel;
        private System.Windows.Forms.Label nomeLabel;
        private System.Windows.Forms.ToolTip advEditToolTip;
        private System.Windows.Forms.SplitContainer dataGridsSplitContainer;
        private System.Windows.Forms.Label modeloLabel;
        private System.Windows.Forms.TextBox modeloTextBox;
    }
}
