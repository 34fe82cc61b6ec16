namespace ConfiguradorLinha2000
{
    partial class ModelosForm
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
            this.modelosList = new System.Windows.Forms.ListBox();
            this.modeloLbl = new System.Windows.Forms.Label();
            this.descricaoLbl = new System.Windows.Forms.Label();
            this.registrosLbl = new System.Windows.Forms.Label();
            this.coilsLbl = new System.Windows.Forms.Label();
            this.canaisLbl = new System.Windows.Forms.Label();
            this.ignorarLbl = new System.Windows.Forms.Label();
            this.modeloTxt = new System.Windows.Forms.TextBox();
            this.descricaoTxt = new System.Windows.Forms.TextBox();
            this.ignorarTxt = new System.Windows.Forms.TextBox();
            this.copiaTxt = new System.Windows.Forms.TextBox();
            this.registrosNum = new System.Windows.Forms.NumericUpDown();
            this.coilsNum = new System.Windows.Forms.NumericUpDown();
            this.canaisNum = new System.Windows.Forms.NumericUpDown();
            this.novoBtn = new System.Windows.Forms.Button();
            this.salvarBtn = new System.Windows.Forms.Button();
            this.excluirBtn = new System.Windows.Forms.Button();
            this.copiarBtn = new System.Windows.Forms.Button();
            this.exportarBtn = new System.Windows.Forms.Button();
            this.importarBtn = new System.Windows.Forms.Button();
            this.itensTab = new System.Windows.Forms.TabControl();
            this.registrosPage = new System.Windows.Forms.TabPage();
            this.coilsPage = new System.Windows.Forms.TabPage();
            this.registrosGrid = new System.Windows.Forms.DataGridView();
            this.coilsGrid = new System.Windows.Forms.DataGridView();
            this.regNomeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regDescricaoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regEnderecoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regValorCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regAllowCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.regCatCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.regValoresCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coilNomeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coilDescricaoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coilEnderecoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coilValorCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coilAllowCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.coilCatCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.registrosNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coilsNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.canaisNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registrosGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coilsGrid)).BeginInit();
            this.itensTab.SuspendLayout();
            this.registrosPage.SuspendLayout();
            this.coilsPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelosList
            // 
            this.modelosList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.modelosList.FormattingEnabled = true;
            this.modelosList.Location = new System.Drawing.Point(12, 12);
            this.modelosList.Name = "modelosList";
            this.modelosList.Size = new System.Drawing.Size(160, 446);
            this.modelosList.TabIndex = 0;
            this.modelosList.SelectedIndexChanged += new System.EventHandler(this.modelosList_SelectedIndexChanged);
            // 
            // modeloLbl
            // 
            this.modeloLbl.AutoSize = true;
            this.modeloLbl.Location = new System.Drawing.Point(185, 15);
            this.modeloLbl.Name = "modeloLbl";
            this.modeloLbl.Size = new System.Drawing.Size(80, 13);
            this.modeloLbl.TabIndex = 1;
            this.modeloLbl.Text = "Modelo";
            // 
            // descricaoLbl
            // 
            this.descricaoLbl.AutoSize = true;
            this.descricaoLbl.Location = new System.Drawing.Point(185, 41);
            this.descricaoLbl.Name = "descricaoLbl";
            this.descricaoLbl.Size = new System.Drawing.Size(80, 13);
            this.descricaoLbl.TabIndex = 2;
            this.descricaoLbl.Text = "Descrição";
            // 
            // registrosLbl
            // 
            this.registrosLbl.AutoSize = true;
            this.registrosLbl.Location = new System.Drawing.Point(185, 67);
            this.registrosLbl.Name = "registrosLbl";
            this.registrosLbl.Size = new System.Drawing.Size(80, 13);
            this.registrosLbl.TabIndex = 3;
            this.registrosLbl.Text = "Registros";
            // 
            // coilsLbl
            // 
            this.coilsLbl.AutoSize = true;
            this.coilsLbl.Location = new System.Drawing.Point(360, 67);
            this.coilsLbl.Name = "coilsLbl";
            this.coilsLbl.Size = new System.Drawing.Size(80, 13);
            this.coilsLbl.TabIndex = 4;
            this.coilsLbl.Text = "Coils";
            // 
            // canaisLbl
            // 
            this.canaisLbl.AutoSize = true;
            this.canaisLbl.Location = new System.Drawing.Point(510, 67);
            this.canaisLbl.Name = "canaisLbl";
            this.canaisLbl.Size = new System.Drawing.Size(80, 13);
            this.canaisLbl.TabIndex = 5;
            this.canaisLbl.Text = "Canais";
            // 
            // ignorarLbl
            // 
            this.ignorarLbl.AutoSize = true;
            this.ignorarLbl.Location = new System.Drawing.Point(185, 93);
            this.ignorarLbl.Name = "ignorarLbl";
            this.ignorarLbl.Size = new System.Drawing.Size(90, 13);
            this.ignorarLbl.TabIndex = 6;
            this.ignorarLbl.Text = "Ignorar registros";
            // 
            // modeloTxt
            // 
            this.modeloTxt.Location = new System.Drawing.Point(280, 12);
            this.modeloTxt.Name = "modeloTxt";
            this.modeloTxt.Size = new System.Drawing.Size(200, 20);
            this.modeloTxt.TabIndex = 7;
            // 
            // descricaoTxt
            // 
            this.descricaoTxt.Location = new System.Drawing.Point(280, 38);
            this.descricaoTxt.Name = "descricaoTxt";
            this.descricaoTxt.Size = new System.Drawing.Size(526, 20);
            this.descricaoTxt.TabIndex = 8;
            // 
            // registrosNum
            // 
            this.registrosNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.registrosNum.Location = new System.Drawing.Point(280, 64);
            this.registrosNum.Name = "registrosNum";
            this.registrosNum.Size = new System.Drawing.Size(70, 20);
            this.registrosNum.TabIndex = 9;
            // 
            // coilsNum
            // 
            this.coilsNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.coilsNum.Location = new System.Drawing.Point(400, 64);
            this.coilsNum.Name = "coilsNum";
            this.coilsNum.Size = new System.Drawing.Size(70, 20);
            this.coilsNum.TabIndex = 10;
            // 
            // canaisNum
            // 
            this.canaisNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.canaisNum.Location = new System.Drawing.Point(560, 64);
            this.canaisNum.Name = "canaisNum";
            this.canaisNum.Size = new System.Drawing.Size(70, 20);
            this.canaisNum.TabIndex = 11;
            // 
            // ignorarTxt
            // 
            this.ignorarTxt.Location = new System.Drawing.Point(280, 90);
            this.ignorarTxt.Name = "ignorarTxt";
            this.ignorarTxt.Size = new System.Drawing.Size(526, 20);
            this.ignorarTxt.TabIndex = 12;
            // 
            // novoBtn
            // 
            this.novoBtn.UseVisualStyleBackColor = true;
            this.novoBtn.Location = new System.Drawing.Point(185, 116);
            this.novoBtn.Name = "novoBtn";
            this.novoBtn.Size = new System.Drawing.Size(75, 23);
            this.novoBtn.TabIndex = 13;
            this.novoBtn.Text = "Novo";
            this.novoBtn.Click += new System.EventHandler(this.novoBtn_Click);
            // 
            // salvarBtn
            // 
            this.salvarBtn.UseVisualStyleBackColor = true;
            this.salvarBtn.Location = new System.Drawing.Point(266, 116);
            this.salvarBtn.Name = "salvarBtn";
            this.salvarBtn.Size = new System.Drawing.Size(75, 23);
            this.salvarBtn.TabIndex = 14;
            this.salvarBtn.Text = "Salvar";
            this.salvarBtn.Click += new System.EventHandler(this.salvarBtn_Click);
            // 
            // excluirBtn
            // 
            this.excluirBtn.UseVisualStyleBackColor = true;
            this.excluirBtn.Location = new System.Drawing.Point(347, 116);
            this.excluirBtn.Name = "excluirBtn";
            this.excluirBtn.Size = new System.Drawing.Size(75, 23);
            this.excluirBtn.TabIndex = 15;
            this.excluirBtn.Text = "Excluir";
            this.excluirBtn.Click += new System.EventHandler(this.excluirBtn_Click);
            // 
            // copiarBtn
            // 
            this.copiarBtn.UseVisualStyleBackColor = true;
            this.copiarBtn.Location = new System.Drawing.Point(440, 116);
            this.copiarBtn.Name = "copiarBtn";
            this.copiarBtn.Size = new System.Drawing.Size(80, 23);
            this.copiarBtn.TabIndex = 16;
            this.copiarBtn.Text = "Copiar para";
            this.copiarBtn.Click += new System.EventHandler(this.copiarBtn_Click);
            // 
            // copiaTxt
            // 
            this.copiaTxt.Location = new System.Drawing.Point(525, 118);
            this.copiaTxt.Name = "copiaTxt";
            this.copiaTxt.Size = new System.Drawing.Size(110, 20);
            this.copiaTxt.TabIndex = 17;
            // 
            // exportarBtn
            // 
            this.exportarBtn.UseVisualStyleBackColor = true;
            this.exportarBtn.Location = new System.Drawing.Point(650, 116);
            this.exportarBtn.Name = "exportarBtn";
            this.exportarBtn.Size = new System.Drawing.Size(75, 23);
            this.exportarBtn.TabIndex = 18;
            this.exportarBtn.Text = "Exportar";
            this.exportarBtn.Click += new System.EventHandler(this.exportarBtn_Click);
            // 
            // importarBtn
            // 
            this.importarBtn.UseVisualStyleBackColor = true;
            this.importarBtn.Location = new System.Drawing.Point(731, 116);
            this.importarBtn.Name = "importarBtn";
            this.importarBtn.Size = new System.Drawing.Size(75, 23);
            this.importarBtn.TabIndex = 19;
            this.importarBtn.Text = "Importar";
            this.importarBtn.Click += new System.EventHandler(this.importarBtn_Click);
            // 
            // itensTab
            // 
            this.itensTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.itensTab.Controls.Add(this.registrosPage);
            this.itensTab.Controls.Add(this.coilsPage);
            this.itensTab.Location = new System.Drawing.Point(185, 150);
            this.itensTab.Name = "itensTab";
            this.itensTab.SelectedIndex = 0;
            this.itensTab.Size = new System.Drawing.Size(660, 308);
            this.itensTab.TabIndex = 20;
            // 
            // registrosPage
            // 
            this.registrosPage.Controls.Add(this.registrosGrid);
            this.registrosPage.Location = new System.Drawing.Point(4, 22);
            this.registrosPage.Name = "registrosPage";
            this.registrosPage.Size = new System.Drawing.Size(652, 282);
            this.registrosPage.TabIndex = 0;
            this.registrosPage.Text = "Registros";
            this.registrosPage.UseVisualStyleBackColor = true;
            // 
            // coilsPage
            // 
            this.coilsPage.Controls.Add(this.coilsGrid);
            this.coilsPage.Location = new System.Drawing.Point(4, 22);
            this.coilsPage.Name = "coilsPage";
            this.coilsPage.Size = new System.Drawing.Size(652, 282);
            this.coilsPage.TabIndex = 0;
            this.coilsPage.Text = "Coils";
            this.coilsPage.UseVisualStyleBackColor = true;
            // 
            // registrosGrid
            // 
            this.registrosGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.registrosGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.regNomeCol,
            this.regDescricaoCol,
            this.regEnderecoCol,
            this.regValorCol,
            this.regAllowCol,
            this.regCatCol,
            this.regValoresCol});
            this.registrosGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.registrosGrid.Location = new System.Drawing.Point(0, 0);
            this.registrosGrid.Name = "registrosGrid";
            this.registrosGrid.Size = new System.Drawing.Size(652, 282);
            this.registrosGrid.TabIndex = 0;
            // 
            // regNomeCol
            // 
            this.regNomeCol.HeaderText = "Nome";
            this.regNomeCol.Name = "regNomeCol";
            this.regNomeCol.Width = 120;
            // 
            // regDescricaoCol
            // 
            this.regDescricaoCol.HeaderText = "Descrição";
            this.regDescricaoCol.Name = "regDescricaoCol";
            this.regDescricaoCol.Width = 160;
            // 
            // regEnderecoCol
            // 
            this.regEnderecoCol.HeaderText = "Endereço";
            this.regEnderecoCol.Name = "regEnderecoCol";
            this.regEnderecoCol.ValueType = typeof(int);
            this.regEnderecoCol.Width = 65;
            // 
            // regValorCol
            // 
            this.regValorCol.HeaderText = "Valor";
            this.regValorCol.Name = "regValorCol";
            this.regValorCol.ValueType = typeof(int);
            this.regValorCol.Width = 55;
            // 
            // regAllowCol
            // 
            this.regAllowCol.HeaderText = "Permitidos";
            this.regAllowCol.Name = "regAllowCol";
            this.regAllowCol.Width = 65;
            // 
            // regCatCol
            // 
            this.regCatCol.HeaderText = "Categoria";
            this.regCatCol.Items.AddRange(new object[] {
            "GERAL",
            "ENTRADAS",
            "SAIDAS",
            "ALARME",
            "CTRL",
            "TUNE",
            "SET.P",
            "RS"});
            this.regCatCol.Name = "regCatCol";
            this.regCatCol.Width = 85;
            // 
            // regValoresCol
            // 
            this.regValoresCol.HeaderText = "Valores pré-definidos";
            this.regValoresCol.Name = "regValoresCol";
            this.regValoresCol.Width = 160;
            // 
            // coilsGrid
            // 
            this.coilsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.coilsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.coilNomeCol,
            this.coilDescricaoCol,
            this.coilEnderecoCol,
            this.coilValorCol,
            this.coilAllowCol,
            this.coilCatCol});
            this.coilsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coilsGrid.Location = new System.Drawing.Point(0, 0);
            this.coilsGrid.Name = "coilsGrid";
            this.coilsGrid.Size = new System.Drawing.Size(652, 282);
            this.coilsGrid.TabIndex = 0;
            // 
            // coilNomeCol
            // 
            this.coilNomeCol.HeaderText = "Nome";
            this.coilNomeCol.Name = "coilNomeCol";
            this.coilNomeCol.Width = 120;
            // 
            // coilDescricaoCol
            // 
            this.coilDescricaoCol.HeaderText = "Descrição";
            this.coilDescricaoCol.Name = "coilDescricaoCol";
            this.coilDescricaoCol.Width = 160;
            // 
            // coilEnderecoCol
            // 
            this.coilEnderecoCol.HeaderText = "Endereço";
            this.coilEnderecoCol.Name = "coilEnderecoCol";
            this.coilEnderecoCol.ValueType = typeof(int);
            this.coilEnderecoCol.Width = 65;
            // 
            // coilValorCol
            // 
            this.coilValorCol.HeaderText = "Valor";
            this.coilValorCol.Name = "coilValorCol";
            this.coilValorCol.ValueType = typeof(int);
            this.coilValorCol.Width = 55;
            // 
            // coilAllowCol
            // 
            this.coilAllowCol.HeaderText = "Permitidos";
            this.coilAllowCol.Name = "coilAllowCol";
            this.coilAllowCol.Width = 65;
            // 
            // coilCatCol
            // 
            this.coilCatCol.HeaderText = "Categoria";
            this.coilCatCol.Items.AddRange(new object[] {
            "GERAL",
            "ENTRADAS",
            "SAIDAS",
            "ALARME",
            "CTRL",
            "TUNE",
            "SET.P",
            "RS"});
            this.coilCatCol.Name = "coilCatCol";
            this.coilCatCol.Width = 85;
            // 
            // ModelosForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 470);
            this.Controls.Add(this.itensTab);
            this.Controls.Add(this.importarBtn);
            this.Controls.Add(this.exportarBtn);
            this.Controls.Add(this.copiarBtn);
            this.Controls.Add(this.excluirBtn);
            this.Controls.Add(this.salvarBtn);
            this.Controls.Add(this.novoBtn);
            this.Controls.Add(this.canaisNum);
            this.Controls.Add(this.coilsNum);
            this.Controls.Add(this.registrosNum);
            this.Controls.Add(this.copiaTxt);
            this.Controls.Add(this.ignorarTxt);
            this.Controls.Add(this.descricaoTxt);
            this.Controls.Add(this.modeloTxt);
            this.Controls.Add(this.ignorarLbl);
            this.Controls.Add(this.canaisLbl);
            this.Controls.Add(this.coilsLbl);
            this.Controls.Add(this.registrosLbl);
            this.Controls.Add(this.descricaoLbl);
            this.Controls.Add(this.modeloLbl);
            this.Controls.Add(this.modelosList);
            this.Name = "ModelosForm";
            this.Text = "Cadastro de Modelos";
            ((System.ComponentModel.ISupportInitialize)(this.registrosNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coilsNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.canaisNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registrosGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coilsGrid)).EndInit();
            this.itensTab.ResumeLayout(false);
            this.registrosPage.ResumeLayout(false);
            this.coilsPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox modelosList;
        private System.Windows.Forms.Label modeloLbl;
        private System.Windows.Forms.Label descricaoLbl;
        private System.Windows.Forms.Label registrosLbl;
        private System.Windows.Forms.Label coilsLbl;
        private System.Windows.Forms.Label canaisLbl;
        private System.Windows.Forms.Label ignorarLbl;
        private System.Windows.Forms.TextBox modeloTxt;
        private System.Windows.Forms.TextBox descricaoTxt;
        private System.Windows.Forms.TextBox ignorarTxt;
        private System.Windows.Forms.TextBox copiaTxt;
        private System.Windows.Forms.NumericUpDown registrosNum;
        private System.Windows.Forms.NumericUpDown coilsNum;
        private System.Windows.Forms.NumericUpDown canaisNum;
        private System.Windows.Forms.Button novoBtn;
        private System.Windows.Forms.Button salvarBtn;
        private System.Windows.Forms.Button excluirBtn;
        private System.Windows.Forms.Button copiarBtn;
        private System.Windows.Forms.Button exportarBtn;
        private System.Windows.Forms.Button importarBtn;
        private System.Windows.Forms.TabControl itensTab;
        private System.Windows.Forms.TabPage registrosPage;
        private System.Windows.Forms.TabPage coilsPage;
        private System.Windows.Forms.DataGridView registrosGrid;
        private System.Windows.Forms.DataGridView coilsGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn regNomeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn regDescricaoCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn regEnderecoCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn regValorCol;
        private System.Windows.Forms.DataGridViewCheckBoxColumn regAllowCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn regCatCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn regValoresCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn coilNomeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn coilDescricaoCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn coilEnderecoCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn coilValorCol;
        private System.Windows.Forms.DataGridViewCheckBoxColumn coilAllowCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn coilCatCol;
    }
}
