namespace ConfiguradorLinha2000.Forms
{
    partial class BarGraphForm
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
            this.barrasPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // barrasPanel
            // 
            this.barrasPanel.AutoScroll = true;
            this.barrasPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barrasPanel.Location = new System.Drawing.Point(0, 0);
            this.barrasPanel.Name = "barrasPanel";
            this.barrasPanel.Size = new System.Drawing.Size(792, 272);
            this.barrasPanel.TabIndex = 0;
            // 
            // BarGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 272);
            this.Controls.Add(this.barrasPanel);
            this.Name = "BarGraphForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "BarGraphs";
            this.UseOffice2007SchemeBackColor = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BarGraphForm_FormClosed);
            this.Load += new System.EventHandler(this.BarGraphForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel barrasPanel;
    }
}
