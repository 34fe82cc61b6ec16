namespace ConfiguradorLinha2000
{
    partial class ReadingForm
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
            this.threadLeitura = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.regLbl = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // threadLeitura
            // 
            this.threadLeitura.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ThreadDeLeitura);
            this.threadLeitura.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.FinalizacaoDaThread);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(380, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Lendo os dados do instrumento. Aguarde alguns instantes...";
            // 
            // regLbl
            // 
            this.regLbl.AutoSize = true;
            this.regLbl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.regLbl.Location = new System.Drawing.Point(6, 34);
            this.regLbl.Name = "regLbl";
            this.regLbl.Size = new System.Drawing.Size(65, 14);
            this.regLbl.TabIndex = 1;
            this.regLbl.Text = "Iniciando...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(9, 52);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(415, 23);
            this.progressBar.TabIndex = 2;
            // 
            // ReadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 89);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.regLbl);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.Name = "ReadingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Leitura do instrumento";
            this.Load += new System.EventHandler(this.ReadingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.BackgroundWorker threadLeitura;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label regLbl;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
