namespace ConfiguradorLinha2000
{
    partial class CadUsuarioForm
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
            this.nomeLabel = new System.Windows.Forms.Label();
            this.nomeTxt = new System.Windows.Forms.TextBox();
            this.loginLabel = new System.Windows.Forms.Label();
            this.loginTxt = new System.Windows.Forms.TextBox();
            this.senhaLabel = new System.Windows.Forms.Label();
            this.senhaTxt = new System.Windows.Forms.TextBox();
            this.nivelLabel = new System.Windows.Forms.Label();
            this.nivelCbo = new System.Windows.Forms.ComboBox();
            this.salvarBtn = new System.Windows.Forms.Button();
            this.cancelarBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nomeLabel
            // 
            this.nomeLabel.AutoSize = true;
            this.nomeLabel.Location = new System.Drawing.Point(12, 15);
            this.nomeLabel.Name = "nomeLabel";
            this.nomeLabel.Size = new System.Drawing.Size(38, 13);
            this.nomeLabel.TabIndex = 0;
            this.nomeLabel.Text = "Nome:";
            // 
            // nomeTxt
            // 
            this.nomeTxt.Location = new System.Drawing.Point(70, 12);
            this.nomeTxt.Name = "nomeTxt";
            this.nomeTxt.Size = new System.Drawing.Size(200, 20);
            this.nomeTxt.TabIndex = 1;
            // 
            // loginLabel
            // 
            this.loginLabel.AutoSize = true;
            this.loginLabel.Location = new System.Drawing.Point(12, 41);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Size = new System.Drawing.Size(36, 13);
            this.loginLabel.TabIndex = 2;
            this.loginLabel.Text = "Login:";
            // 
            // loginTxt
            // 
            this.loginTxt.Location = new System.Drawing.Point(70, 38);
            this.loginTxt.Name = "loginTxt";
            this.loginTxt.Size = new System.Drawing.Size(200, 20);
            this.loginTxt.TabIndex = 3;
            // 
            // senhaLabel
            // 
            this.senhaLabel.AutoSize = true;
            this.senhaLabel.Location = new System.Drawing.Point(12, 67);
            this.senhaLabel.Name = "senhaLabel";
            this.senhaLabel.Size = new System.Drawing.Size(41, 13);
            this.senhaLabel.TabIndex = 4;
            this.senhaLabel.Text = "Senha:";
            // 
            // senhaTxt
            // 
            this.senhaTxt.Location = new System.Drawing.Point(70, 64);
            this.senhaTxt.Name = "senhaTxt";
            this.senhaTxt.PasswordChar = '*';
            this.senhaTxt.Size = new System.Drawing.Size(200, 20);
            this.senhaTxt.TabIndex = 5;
            // 
            // nivelLabel
            // 
            this.nivelLabel.AutoSize = true;
            this.nivelLabel.Location = new System.Drawing.Point(12, 93);
            this.nivelLabel.Name = "nivelLabel";
            this.nivelLabel.Size = new System.Drawing.Size(34, 13);
            this.nivelLabel.TabIndex = 6;
            this.nivelLabel.Text = "Nível:";
            // 
            // nivelCbo
            // 
            this.nivelCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nivelCbo.Items.AddRange(new object[] {
            "Administrador",
            "Operador"});
            this.nivelCbo.Location = new System.Drawing.Point(70, 90);
            this.nivelCbo.Name = "nivelCbo";
            this.nivelCbo.Size = new System.Drawing.Size(200, 21);
            this.nivelCbo.TabIndex = 7;
            // 
            // salvarBtn
            // 
            this.salvarBtn.Location = new System.Drawing.Point(114, 124);
            this.salvarBtn.Name = "salvarBtn";
            this.salvarBtn.Size = new System.Drawing.Size(75, 23);
            this.salvarBtn.TabIndex = 8;
            this.salvarBtn.Text = "Cadastrar";
            this.salvarBtn.UseVisualStyleBackColor = true;
            this.salvarBtn.Click += new System.EventHandler(this.salvarBtn_Click);
            // 
            // cancelarBtn
            // 
            this.cancelarBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelarBtn.Location = new System.Drawing.Point(195, 124);
            this.cancelarBtn.Name = "cancelarBtn";
            this.cancelarBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelarBtn.TabIndex = 9;
            this.cancelarBtn.Text = "Cancelar";
            this.cancelarBtn.UseVisualStyleBackColor = true;
            // 
            // CadUsuarioForm
            // 
            this.AcceptButton = this.salvarBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelarBtn;
            this.ClientSize = new System.Drawing.Size(284, 159);
            this.Controls.Add(this.cancelarBtn);
            this.Controls.Add(this.salvarBtn);
            this.Controls.Add(this.nivelCbo);
            this.Controls.Add(this.nivelLabel);
            this.Controls.Add(this.senhaTxt);
            this.Controls.Add(this.senhaLabel);
            this.Controls.Add(this.loginTxt);
            this.Controls.Add(this.loginLabel);
            this.Controls.Add(this.nomeTxt);
            this.Controls.Add(this.nomeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CadUsuarioForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cadastro de Usuário";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label nomeLabel;
        private System.Windows.Forms.TextBox nomeTxt;
        private System.Windows.Forms.Label loginLabel;
        private System.Windows.Forms.TextBox loginTxt;
        private System.Windows.Forms.Label senhaLabel;
        private System.Windows.Forms.TextBox senhaTxt;
        private System.Windows.Forms.Label nivelLabel;
        private System.Windows.Forms.ComboBox nivelCbo;
        private System.Windows.Forms.Button salvarBtn;
        private System.Windows.Forms.Button cancelarBtn;
    }
}
