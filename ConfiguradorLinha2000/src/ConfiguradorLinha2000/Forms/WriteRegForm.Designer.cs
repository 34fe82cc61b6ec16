namespace ConfiguradorLinha2000
{
    partial class WriteRegForm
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
            this.descLbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.enderecoTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.atualTxt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.novoTxt = new System.Windows.Forms.TextBox();
            this.valoresCbo = new System.Windows.Forms.ComboBox();
            this.lerBtn = new System.Windows.Forms.Button();
            this.escreverBtn = new System.Windows.Forms.Button();
            this.fecharBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // descLbl
            // 
            this.descLbl.AutoSize = true;
            this.descLbl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descLbl.Location = new System.Drawing.Point(12, 9);
            this.descLbl.Name = "descLbl";
            this.descLbl.Size = new System.Drawing.Size(0, 14);
            this.descLbl.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Endereço:";
            // 
            // enderecoTxt
            // 
            this.enderecoTxt.Location = new System.Drawing.Point(100, 33);
            this.enderecoTxt.MaxLength = 5;
            this.enderecoTxt.Name = "enderecoTxt";
            this.enderecoTxt.ReadOnly = true;
            this.enderecoTxt.Size = new System.Drawing.Size(150, 20);
            this.enderecoTxt.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Valor atual:";
            // 
            // atualTxt
            // 
            this.atualTxt.Location = new System.Drawing.Point(100, 59);
            this.atualTxt.Name = "atualTxt";
            this.atualTxt.ReadOnly = true;
            this.atualTxt.Size = new System.Drawing.Size(150, 20);
            this.atualTxt.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Novo valor:";
            // 
            // novoTxt
            // 
            this.novoTxt.Location = new System.Drawing.Point(100, 85);
            this.novoTxt.Name = "novoTxt";
            this.novoTxt.Size = new System.Drawing.Size(150, 20);
            this.novoTxt.TabIndex = 6;
            // 
            // valoresCbo
            // 
            this.valoresCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.valoresCbo.Location = new System.Drawing.Point(100, 85);
            this.valoresCbo.Name = "valoresCbo";
            this.valoresCbo.Size = new System.Drawing.Size(150, 21);
            this.valoresCbo.TabIndex = 7;
            this.valoresCbo.Visible = false;
            // 
            // lerBtn
            // 
            this.lerBtn.Location = new System.Drawing.Point(15, 118);
            this.lerBtn.Name = "lerBtn";
            this.lerBtn.Size = new System.Drawing.Size(75, 23);
            this.lerBtn.TabIndex = 8;
            this.lerBtn.Text = "Ler";
            this.lerBtn.Click += new System.EventHandler(this.lerBtn_Click);
            // 
            // escreverBtn
            // 
            this.escreverBtn.Location = new System.Drawing.Point(96, 118);
            this.escreverBtn.Name = "escreverBtn";
            this.escreverBtn.Size = new System.Drawing.Size(75, 23);
            this.escreverBtn.TabIndex = 9;
            this.escreverBtn.Text = "Escrever";
            this.escreverBtn.Click += new System.EventHandler(this.escreverBtn_Click);
            // 
            // fecharBtn
            // 
            this.fecharBtn.Location = new System.Drawing.Point(177, 118);
            this.fecharBtn.Name = "fecharBtn";
            this.fecharBtn.Size = new System.Drawing.Size(75, 23);
            this.fecharBtn.TabIndex = 10;
            this.fecharBtn.Text = "Fechar";
            this.fecharBtn.Click += new System.EventHandler(this.fecharBtn_Click);
            // 
            // WriteRegForm
            // 
            this.AcceptButton = this.escreverBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 153);
            this.Controls.Add(this.fecharBtn);
            this.Controls.Add(this.escreverBtn);
            this.Controls.Add(this.lerBtn);
            this.Controls.Add(this.valoresCbo);
            this.Controls.Add(this.novoTxt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.atualTxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.enderecoTxt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.descLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WriteRegForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registro";
            this.Load += new System.EventHandler(this.WriteRegForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label descLbl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox enderecoTxt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox atualTxt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox novoTxt;
        private System.Windows.Forms.ComboBox valoresCbo;
        private System.Windows.Forms.Button lerBtn;
        private System.Windows.Forms.Button escreverBtn;
        private System.Windows.Forms.Button fecharBtn;
    }
}
