namespace ConfiguradorLinha2000
{
    partial class ShowUsersForm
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
            this.usuariosList = new System.Windows.Forms.ListView();
            this.nomeColumn = new System.Windows.Forms.ColumnHeader();
            this.loginColumn = new System.Windows.Forms.ColumnHeader();
            this.nivelColumn = new System.Windows.Forms.ColumnHeader();
            this.nomeLabel = new System.Windows.Forms.Label();
            this.nomeTxt = new System.Windows.Forms.TextBox();
            this.senhaLabel = new System.Windows.Forms.Label();
            this.senhaTxt = new System.Windows.Forms.TextBox();
            this.nivelLabel = new System.Windows.Forms.Label();
            this.nivelCbo = new System.Windows.Forms.ComboBox();
            this.salvarBtn = new System.Windows.Forms.Button();
            this.excluirBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // usuariosList
            // 
            this.usuariosList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nomeColumn,
            this.loginColumn,
            this.nivelColumn});
            this.usuariosList.FullRowSelect = true;
            this.usuariosList.HideSelection = false;
            this.usuariosList.Location = new System.Drawing.Point(12, 12);
            this.usuariosList.MultiSelect = false;
            this.usuariosList.Name = "usuariosList";
            this.usuariosList.Size = new System.Drawing.Size(400, 200);
            this.usuariosList.TabIndex = 0;
            this.usuariosList.UseCompatibleStateImageBehavior = false;
            this.usuariosList.View = System.Windows.Forms.View.Details;
            this.usuariosList.SelectedIndexChanged += new System.EventHandler(this.usuariosList_SelectedIndexChanged);
            // 
            // nomeColumn
            // 
            this.nomeColumn.Text = "Nome";
            this.nomeColumn.Width = 180;
            // 
            // loginColumn
            // 
            this.loginColumn.Text = "Login";
            this.loginColumn.Width = 100;
            // 
            // nivelColumn
            // 
            this.nivelColumn.Text = "Nível";
            this.nivelColumn.Width = 100;
            // 
            // nomeLabel
            // 
            this.nomeLabel.AutoSize = true;
            this.nomeLabel.Location = new System.Drawing.Point(12, 225);
            this.nomeLabel.Name = "nomeLabel";
            this.nomeLabel.Size = new System.Drawing.Size(38, 13);
            this.nomeLabel.TabIndex = 1;
            this.nomeLabel.Text = "Nome:";
            // 
            // nomeTxt
            // 
            this.nomeTxt.Location = new System.Drawing.Point(85, 222);
            this.nomeTxt.Name = "nomeTxt";
            this.nomeTxt.Size = new System.Drawing.Size(200, 20);
            this.nomeTxt.TabIndex = 2;
            // 
            // senhaLabel
            // 
            this.senhaLabel.AutoSize = true;
            this.senhaLabel.Location = new System.Drawing.Point(12, 251);
            this.senhaLabel.Name = "senhaLabel";
            this.senhaLabel.Size = new System.Drawing.Size(67, 13);
            this.senhaLabel.TabIndex = 3;
            this.senhaLabel.Text = "Nova senha:";
            // 
            // senhaTxt
            // 
            this.senhaTxt.Location = new System.Drawing.Point(85, 248);
            this.senhaTxt.Name = "senhaTxt";
            this.senhaTxt.PasswordChar = '*';
            this.senhaTxt.Size = new System.Drawing.Size(200, 20);
            this.senhaTxt.TabIndex = 4;
            // 
            // nivelLabel
            // 
            this.nivelLabel.AutoSize = true;
            this.nivelLabel.Location = new System.Drawing.Point(12, 277);
            this.nivelLabel.Name = "nivelLabel";
            this.nivelLabel.Size = new System.Drawing.Size(34, 13);
            this.nivelLabel.TabIndex = 5;
            this.nivelLabel.Text = "Nível:";
            // 
            // nivelCbo
            // 
            this.nivelCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nivelCbo.Items.AddRange(new object[] {
            "Administrador",
            "Operador"});
            this.nivelCbo.Location = new System.Drawing.Point(85, 274);
            this.nivelCbo.Name = "nivelCbo";
            this.nivelCbo.Size = new System.Drawing.Size(200, 21);
            this.nivelCbo.TabIndex = 6;
            // 
            // salvarBtn
            // 
            this.salvarBtn.Location = new System.Drawing.Point(256, 306);
            this.salvarBtn.Name = "salvarBtn";
            this.salvarBtn.Size = new System.Drawing.Size(75, 23);
            this.salvarBtn.TabIndex = 7;
            this.salvarBtn.Text = "Salvar";
            this.salvarBtn.UseVisualStyleBackColor = true;
            this.salvarBtn.Click += new System.EventHandler(this.salvarBtn_Click);
            // 
            // excluirBtn
            // 
            this.excluirBtn.Location = new System.Drawing.Point(337, 306);
            this.excluirBtn.Name = "excluirBtn";
            this.excluirBtn.Size = new System.Drawing.Size(75, 23);
            this.excluirBtn.TabIndex = 8;
            this.excluirBtn.Text = "Excluir";
            this.excluirBtn.UseVisualStyleBackColor = true;
            this.excluirBtn.Click += new System.EventHandler(this.excluirBtn_Click);
            // 
            // ShowUsersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 341);
            this.Controls.Add(this.excluirBtn);
            this.Controls.Add(this.salvarBtn);
            this.Controls.Add(this.nivelCbo);
            this.Controls.Add(this.nivelLabel);
            this.Controls.Add(this.senhaTxt);
            this.Controls.Add(this.senhaLabel);
            this.Controls.Add(this.nomeTxt);
            this.Controls.Add(this.nomeLabel);
            this.Controls.Add(this.usuariosList);
            this.Name = "ShowUsersForm";
            this.Text = "Usuários";
            this.Load += new System.EventHandler(this.ShowUsersForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView usuariosList;
        private System.Windows.Forms.ColumnHeader nomeColumn;
        private System.Windows.Forms.ColumnHeader loginColumn;
        private System.Windows.Forms.ColumnHeader nivelColumn;
        private System.Windows.Forms.Label nomeLabel;
        private System.Windows.Forms.TextBox nomeTxt;
        private System.Windows.Forms.Label senhaLabel;
        private System.Windows.Forms.TextBox senhaTxt;
        private System.Windows.Forms.Label nivelLabel;
        private System.Windows.Forms.ComboBox nivelCbo;
        private System.Windows.Forms.Button salvarBtn;
        private System.Windows.Forms.Button excluirBtn;
    }
}
