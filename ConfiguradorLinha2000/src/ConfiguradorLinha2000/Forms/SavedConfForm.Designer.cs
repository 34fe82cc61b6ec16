namespace ConfiguradorLinha2000.Forms
{
    partial class SavedConfForm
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
            this.configuracoesList = new System.Windows.Forms.ListView();
            this.nomeColumn = new System.Windows.Forms.ColumnHeader();
            this.modeloColumn = new System.Windows.Forms.ColumnHeader();
            this.dataColumn = new System.Windows.Forms.ColumnHeader();
            this.responsavelColumn = new System.Windows.Forms.ColumnHeader();
            this.comentarioColumn = new System.Windows.Forms.ColumnHeader();
            this.visualizarBtn = new System.Windows.Forms.Button();
            this.editarBtn = new System.Windows.Forms.Button();
            this.excluirBtn = new System.Windows.Forms.Button();
            this.enviarBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // configuracoesList
            // 
            this.configuracoesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nomeColumn,
            this.modeloColumn,
            this.dataColumn,
            this.responsavelColumn,
            this.comentarioColumn});
            this.configuracoesList.FullRowSelect = true;
            this.configuracoesList.HideSelection = false;
            this.configuracoesList.Location = new System.Drawing.Point(12, 12);
            this.configuracoesList.MultiSelect = false;
            this.configuracoesList.Name = "configuracoesList";
            this.configuracoesList.Size = new System.Drawing.Size(640, 300);
            this.configuracoesList.TabIndex = 0;
            this.configuracoesList.UseCompatibleStateImageBehavior = false;
            this.configuracoesList.View = System.Windows.Forms.View.Details;
            // 
            // nomeColumn
            // 
            this.nomeColumn.Text = "Nome";
            this.nomeColumn.Width = 140;
            // 
            // modeloColumn
            // 
            this.modeloColumn.Text = "Modelo";
            this.modeloColumn.Width = 80;
            // 
            // dataColumn
            // 
            this.dataColumn.Text = "Data";
            this.dataColumn.Width = 130;
            // 
            // responsavelColumn
            // 
            this.responsavelColumn.Text = "Responsável";
            this.responsavelColumn.Width = 100;
            // 
            // comentarioColumn
            // 
            this.comentarioColumn.Text = "Comentário";
            this.comentarioColumn.Width = 180;
            // 
            // visualizarBtn
            // 
            this.visualizarBtn.Location = new System.Drawing.Point(12, 322);
            this.visualizarBtn.Name = "visualizarBtn";
            this.visualizarBtn.Size = new System.Drawing.Size(90, 23);
            this.visualizarBtn.TabIndex = 1;
            this.visualizarBtn.Text = "Visualizar";
            this.visualizarBtn.UseVisualStyleBackColor = true;
            this.visualizarBtn.Click += new System.EventHandler(this.visualizarBtn_Click);
            // 
            // editarBtn
            // 
            this.editarBtn.Location = new System.Drawing.Point(108, 322);
            this.editarBtn.Name = "editarBtn";
            this.editarBtn.Size = new System.Drawing.Size(90, 23);
            this.editarBtn.TabIndex = 2;
            this.editarBtn.Text = "Editar";
            this.editarBtn.UseVisualStyleBackColor = true;
            this.editarBtn.Click += new System.EventHandler(this.editarBtn_Click);
            // 
            // excluirBtn
            // 
            this.excluirBtn.Location = new System.Drawing.Point(204, 322);
            this.excluirBtn.Name = "excluirBtn";
            this.excluirBtn.Size = new System.Drawing.Size(90, 23);
            this.excluirBtn.TabIndex = 3;
            this.excluirBtn.Text = "Excluir";
            this.excluirBtn.UseVisualStyleBackColor = true;
            this.excluirBtn.Click += new System.EventHandler(this.excluirBtn_Click);
            // 
            // enviarBtn
            // 
            this.enviarBtn.Location = new System.Drawing.Point(502, 322);
            this.enviarBtn.Name = "enviarBtn";
            this.enviarBtn.Size = new System.Drawing.Size(150, 23);
            this.enviarBtn.TabIndex = 4;
            this.enviarBtn.Text = "Enviar ao Instrumento";
            this.enviarBtn.UseVisualStyleBackColor = true;
            this.enviarBtn.Click += new System.EventHandler(this.enviarBtn_Click);
            // 
            // SavedConfForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 357);
            this.Controls.Add(this.enviarBtn);
            this.Controls.Add(this.excluirBtn);
            this.Controls.Add(this.editarBtn);
            this.Controls.Add(this.visualizarBtn);
            this.Controls.Add(this.configuracoesList);
            this.Name = "SavedConfForm";
            this.Text = "Configurações Salvas";
            this.Load += new System.EventHandler(this.SavedConfForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView configuracoesList;
        private System.Windows.Forms.ColumnHeader nomeColumn;
        private System.Windows.Forms.ColumnHeader modeloColumn;
        private System.Windows.Forms.ColumnHeader dataColumn;
        private System.Windows.Forms.ColumnHeader responsavelColumn;
        private System.Windows.Forms.ColumnHeader comentarioColumn;
        private System.Windows.Forms.Button visualizarBtn;
        private System.Windows.Forms.Button editarBtn;
        private System.Windows.Forms.Button excluirBtn;
        private System.Windows.Forms.Button enviarBtn;
    }
}
