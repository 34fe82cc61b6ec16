namespace ConfiguradorLinha2000
{
    partial class LoadingForm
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
            this.textoLbl = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // textoLbl
            // 
            this.textoLbl.AutoSize = true;
            this.textoLbl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textoLbl.Location = new System.Drawing.Point(9, 20);
            this.textoLbl.Name = "textoLbl";
            this.textoLbl.Size = new System.Drawing.Size(230, 14);
            this.textoLbl.TabIndex = 0;
            this.textoLbl.Text = "Carregando. Aguarde alguns instantes...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(9, 45);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(360, 23);
            this.progressBar.TabIndex = 1;
            this.progressBar.Visible = false;
            // 
            // LoadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 80);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.textoLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LoadingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LoadingForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label textoLbl;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
