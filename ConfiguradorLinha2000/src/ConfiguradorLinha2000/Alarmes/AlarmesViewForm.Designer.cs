namespace ConfiguradorLinha2000.Alarmes
{
    partial class AlarmesViewForm
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.alarmesViewGrid = new System.Windows.Forms.DataGridView();
            this.reconheceBtn = new System.Windows.Forms.Button();
            this.reconheceTodosButton = new System.Windows.Forms.Button();
            this.listaLabel = new System.Windows.Forms.Label();
            this.tarefaGroupBox = new System.Windows.Forms.GroupBox();
            this.startDateTxt = new System.Windows.Forms.MaskedTextBox();
            this.endDateTxt = new System.Windows.Forms.MaskedTextBox();
            this.buscarButton = new System.Windows.Forms.Button();
            this.dataInicioLabel = new System.Windows.Forms.Label();
            this.dataFimLabel = new System.Windows.Forms.Label();
            this.exportarDadosButton = new System.Windows.Forms.Button();
            this.alarmeCheck = new System.Windows.Forms.CheckBox();
            this.sistemaCheck = new System.Windows.Forms.CheckBox();
            this.comunicCheck = new System.Windows.Forms.CheckBox();
            this.filtroGroupBox = new System.Windows.Forms.GroupBox();
            this.infoLabel = new System.Windows.Forms.Label();
            this.apagarLoginButton = new System.Windows.Forms.Button();
            this.apagarFalhasButton = new System.Windows.Forms.Button();
            this.apagarAlarmesButton = new System.Windows.Forms.Button();
            this.apagarTudoButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.alarmesViewGrid)).BeginInit();
            this.tarefaGroupBox.SuspendLayout();
            this.filtroGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // alarmesViewGrid
            // 
            this.alarmesViewGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.alarmesViewGrid.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.alarmesViewGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.alarmesViewGrid.Location = new System.Drawing.Point(12, 150);
            this.alarmesViewGrid.Name = "alarmesViewGrid";
            this.alarmesViewGrid.Size = new System.Drawing.Size(723, 234);
            this.alarmesViewGrid.TabIndex = 0;
            this.alarmesViewGrid.Visible = false;
            // 
            // reconheceBtn
            // 
            this.reconheceBtn.Location = new System.Drawing.Point(198, 24);
            this.reconheceBtn.Name = "reconheceBtn";
            this.reconheceBtn.Size = new System.Drawing.Size(160, 23);
            this.reconheceBtn.TabIndex = 1;
            this.reconheceBtn.Text = "Reconhecer Selecionado";
            this.reconheceBtn.UseVisualStyleBackColor = true;
            this.reconheceBtn.Click += new System.EventHandler(this.reconheceBtn_Click);
            // 
            // reconheceTodosButton
            // 
            this.reconheceTodosButton.Location = new System.Drawing.Point(32, 24);
            this.reconheceTodosButton.Name = "reconheceTodosButton";
            this.reconheceTodosButton.Size = new System.Drawing.Size(160, 23);
            this.reconheceTodosButton.TabIndex = 2;
            this.reconheceTodosButton.Text = "Reconhecer Todos";
            this.reconheceTodosButton.UseVisualStyleBackColor = true;
            this.reconheceTodosButton.Click += new System.EventHandler(this.reconheceTodosButton_Click);
            // 
            // listaLabel
            // 
            this.listaLabel.AutoSize = true;
            this.listaLabel.BackColor = System.Drawing.Color.Transparent;
            this.listaLabel.Location = new System.Drawing.Point(9, 134);
            this.listaLabel.Name = "listaLabel";
            this.listaLabel.Size = new System.Drawing.Size(89, 13);
            this.listaLabel.TabIndex = 3;
            this.listaLabel.Text = "Lista de Eventos:";
            // 
            // tarefaGroupBox
            // 
            this.tarefaGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.tarefaGroupBox.Controls.Add(this.reconheceTodosButton);
            this.tarefaGroupBox.Controls.Add(this.reconheceBtn);
            this.tarefaGroupBox.Location = new System.Drawing.Point(371, 12);
            this.tarefaGroupBox.Name = "tarefaGroupBox";
            this.tarefaGroupBox.Size = new System.Drawing.Size(364, 56);
            this.tarefaGroupBox.TabIndex = 4;
            this.tarefaGroupBox.TabStop = false;
            this.tarefaGroupBox.Text = "Tarefas de Alarme";
            // 
            // startDateTxt
            // 
            this.startDateTxt.Location = new System.Drawing.Point(433, 74);
            this.startDateTxt.Mask = "##/##/#### ##:##:##";
            this.startDateTxt.Name = "startDateTxt";
            this.startDateTxt.Size = new System.Drawing.Size(132, 20);
            this.startDateTxt.TabIndex = 6;
            this.startDateTxt.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.startDateTxt_MouseDoubleClick);
            // 
            // endDateTxt
            // 
            this.endDateTxt.Location = new System.Drawing.Point(603, 74);
            this.endDateTxt.Mask = "##/##/#### ##:##:##";
            this.endDateTxt.Name = "endDateTxt";
            this.endDateTxt.Size = new System.Drawing.Size(132, 20);
            this.endDateTxt.TabIndex = 7;
            this.endDateTxt.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.endDateTxt_MouseDoubleClick);
            // 
            // buscarButton
            // 
            this.buscarButton.Location = new System.Drawing.Point(660, 111);
            this.buscarButton.Name = "buscarButton";
            this.buscarButton.Size = new System.Drawing.Size(75, 23);
            this.buscarButton.TabIndex = 8;
            this.buscarButton.Text = "Buscar";
            this.buscarButton.UseVisualStyleBackColor = true;
            this.buscarButton.Click += new System.EventHandler(this.AtualizarDados);
            // 
            // dataInicioLabel
            // 
            this.dataInicioLabel.AutoSize = true;
            this.dataInicioLabel.BackColor = System.Drawing.Color.Transparent;
            this.dataInicioLabel.Location = new System.Drawing.Point(392, 77);
            this.dataInicioLabel.Name = "dataInicioLabel";
            this.dataInicioLabel.Size = new System.Drawing.Size(35, 13);
            this.dataInicioLabel.TabIndex = 9;
            this.dataInicioLabel.Text = "Inicio:";
            // 
            // dataFimLabel
            // 
            this.dataFimLabel.AutoSize = true;
            this.dataFimLabel.BackColor = System.Drawing.Color.Transparent;
            this.dataFimLabel.Location = new System.Drawing.Point(571, 77);
            this.dataFimLabel.Name = "dataFimLabel";
            this.dataFimLabel.Size = new System.Drawing.Size(26, 13);
            this.dataFimLabel.TabIndex = 10;
            this.dataFimLabel.Text = "Fim:";
            // 
            // exportarDadosButton
            // 
            this.exportarDadosButton.Location = new System.Drawing.Point(519, 111);
            this.exportarDadosButton.Name = "exportarDadosButton";
            this.exportarDadosButton.Size = new System.Drawing.Size(135, 23);
            this.exportarDadosButton.TabIndex = 11;
            this.exportarDadosButton.Text = "Exportar Dados";
            this.exportarDadosButton.UseVisualStyleBackColor = true;
            this.exportarDadosButton.Click += new System.EventHandler(this.ExportarDadosParaPlanilha);
            // 
            // alarmeCheck
            // 
            this.alarmeCheck.AutoSize = true;
            this.alarmeCheck.BackColor = System.Drawing.Color.Transparent;
            this.alarmeCheck.Location = new System.Drawing.Point(19, 19);
            this.alarmeCheck.Name = "alarmeCheck";
            this.alarmeCheck.Size = new System.Drawing.Size(63, 17);
            this.alarmeCheck.TabIndex = 12;
            this.alarmeCheck.Text = "Alarmes";
            this.alarmeCheck.UseVisualStyleBackColor = false;
            // 
            // sistemaCheck
            // 
            this.sistemaCheck.AutoSize = true;
            this.sistemaCheck.BackColor = System.Drawing.Color.Transparent;
            this.sistemaCheck.Location = new System.Drawing.Point(19, 39);
            this.sistemaCheck.Name = "sistemaCheck";
            this.sistemaCheck.Size = new System.Drawing.Size(63, 17);
            this.sistemaCheck.TabIndex = 13;
            this.sistemaCheck.Text = "Sistema";
            this.sistemaCheck.UseVisualStyleBackColor = false;
            // 
            // comunicCheck
            // 
            this.comunicCheck.AutoSize = true;
            this.comunicCheck.BackColor = System.Drawing.Color.Transparent;
            this.comunicCheck.Location = new System.Drawing.Point(19, 59);
            this.comunicCheck.Name = "comunicCheck";
            this.comunicCheck.Size = new System.Drawing.Size(91, 17);
            this.comunicCheck.TabIndex = 14;
            this.comunicCheck.Text = "Comunicação";
            this.comunicCheck.UseVisualStyleBackColor = false;
            // 
            // filtroGroupBox
            // 
            this.filtroGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.filtroGroupBox.Controls.Add(this.comunicCheck);
            this.filtroGroupBox.Controls.Add(this.sistemaCheck);
            this.filtroGroupBox.Controls.Add(this.alarmeCheck);
            this.filtroGroupBox.Location = new System.Drawing.Point(243, 12);
            this.filtroGroupBox.Name = "filtroGroupBox";
            this.filtroGroupBox.Size = new System.Drawing.Size(122, 82);
            this.filtroGroupBox.TabIndex = 15;
            this.filtroGroupBox.TabStop = false;
            this.filtroGroupBox.Text = "Filtro";
            // 
            // infoLabel
            // 
            this.infoLabel.BackColor = System.Drawing.Color.Transparent;
            this.infoLabel.Location = new System.Drawing.Point(9, 12);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(228, 109);
            this.infoLabel.TabIndex = 16;
            this.infoLabel.Text = "Visualizando eventos:\r\nSelecione os filtros desejados\r\n(se não marcar nenhum, os resultados não serão filtrados).\r\nMarque a data de inicio e de fim e clique em Buscar\r\n";
            // 
            // apagarLoginButton
            // 
            this.apagarLoginButton.Location = new System.Drawing.Point(135, 100);
            this.apagarLoginButton.Name = "apagarLoginButton";
            this.apagarLoginButton.Size = new System.Drawing.Size(173, 23);
            this.apagarLoginButton.TabIndex = 17;
            this.apagarLoginButton.Text = "Apagar eventos Login";
            this.apagarLoginButton.UseVisualStyleBackColor = true;
            this.apagarLoginButton.Visible = false;
            this.apagarLoginButton.Click += new System.EventHandler(this.apagarLoginButton_Click);
            // 
            // apagarFalhasButton
            // 
            this.apagarFalhasButton.Location = new System.Drawing.Point(135, 124);
            this.apagarFalhasButton.Name = "apagarFalhasButton";
            this.apagarFalhasButton.Size = new System.Drawing.Size(173, 23);
            this.apagarFalhasButton.TabIndex = 18;
            this.apagarFalhasButton.Text = "Apagar falhas comunicação";
            this.apagarFalhasButton.UseVisualStyleBackColor = true;
            this.apagarFalhasButton.Visible = false;
            this.apagarFalhasButton.Click += new System.EventHandler(this.apagarFalhasButton_Click);
            // 
            // apagarAlarmesButton
            // 
            this.apagarAlarmesButton.Location = new System.Drawing.Point(314, 100);
            this.apagarAlarmesButton.Name = "apagarAlarmesButton";
            this.apagarAlarmesButton.Size = new System.Drawing.Size(173, 23);
            this.apagarAlarmesButton.TabIndex = 19;
            this.apagarAlarmesButton.Text = "Apagar alarmes";
            this.apagarAlarmesButton.UseVisualStyleBackColor = true;
            this.apagarAlarmesButton.Visible = false;
            this.apagarAlarmesButton.Click += new System.EventHandler(this.apagarAlarmesButton_Click);
            // 
            // apagarTudoButton
            // 
            this.apagarTudoButton.Location = new System.Drawing.Point(314, 124);
            this.apagarTudoButton.Name = "apagarTudoButton";
            this.apagarTudoButton.Size = new System.Drawing.Size(173, 23);
            this.apagarTudoButton.TabIndex = 20;
            this.apagarTudoButton.Text = "Apagar tudo";
            this.apagarTudoButton.UseVisualStyleBackColor = true;
            this.apagarTudoButton.Visible = false;
            this.apagarTudoButton.Click += new System.EventHandler(this.apagarTudoButton_Click);
            // 
            // AlarmesViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 383);
            this.Controls.Add(this.apagarTudoButton);
            this.Controls.Add(this.apagarAlarmesButton);
            this.Controls.Add(this.apagarFalhasButton);
            this.Controls.Add(this.apagarLoginButton);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.filtroGroupBox);
            this.Controls.Add(this.exportarDadosButton);
            this.Controls.Add(this.dataFimLabel);
            this.Controls.Add(this.dataInicioLabel);
            this.Controls.Add(this.buscarButton);
            this.Controls.Add(this.endDateTxt);
            this.Controls.Add(this.startDateTxt);
            this.Controls.Add(this.tarefaGroupBox);
            this.Controls.Add(this.listaLabel);
            this.Controls.Add(this.alarmesViewGrid);
            this.Name = "AlarmesViewForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Anunciador de Eventos";
            this.UseOffice2007SchemeBackColor = true;
            this.Load += new System.EventHandler(this.AlarmesViewForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.alarmesViewGrid)).EndInit();
            this.tarefaGroupBox.ResumeLayout(false);
            this.filtroGroupBox.ResumeLayout(false);
            this.filtroGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView alarmesViewGrid;
        private System.Windows.Forms.Button reconheceBtn;
        private System.Windows.Forms.Button reconheceTodosButton;
        private System.Windows.Forms.Label listaLabel;
        private System.Windows.Forms.GroupBox tarefaGroupBox;
        private System.Windows.Forms.MaskedTextBox startDateTxt;
        private System.Windows.Forms.MaskedTextBox endDateTxt;
        private System.Windows.Forms.Button buscarButton;
        private System.Windows.Forms.Label dataInicioLabel;
        private System.Windows.Forms.Label dataFimLabel;
        private System.Windows.Forms.Button exportarDadosButton;
        private System.Windows.Forms.CheckBox alarmeCheck;
        private System.Windows.Forms.CheckBox sistemaCheck;
        private System.Windows.Forms.CheckBox comunicCheck;
        private System.Windows.Forms.GroupBox filtroGroupBox;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Button apagarLoginButton;
        private System.Windows.Forms.Button apagarFalhasButton;
        private System.Windows.Forms.Button apagarAlarmesButton;
        private System.Windows.Forms.Button apagarTudoButton;
    }
}
