namespace ConfiguradorLinha2000.Debug
{
    partial class ConsoleForm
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.consoleTxt = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // consoleTxt
            // 
            this.consoleTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.consoleTxt.BackColor = System.Drawing.Color.Black;
            this.consoleTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.consoleTxt.ForeColor = System.Drawing.Color.Lime;
            this.consoleTxt.Location = new System.Drawing.Point(12, 12);
            this.consoleTxt.Multiline = true;
            this.consoleTxt.Name = "consoleTxt";
            this.consoleTxt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.consoleTxt.Size = new System.Drawing.Size(671, 238);
            this.consoleTxt.TabIndex = 0;
            this.consoleTxt.Text = "VR2000>";
            this.consoleTxt.TextChanged += new System.EventHandler(this.consoleTxt_TextChanged);
            this.consoleTxt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.consoleTxt_KeyUp);
            // 
            // ConsoleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(695, 262);
            this.Controls.Add(this.consoleTxt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConsoleForm";
            this.Text = "ConsoleForm";
            this.Deactivate += new System.EventHandler(this.ConsoleForm_Deactivate);
            this.Activated += new System.EventHandler(this.ConsoleForm_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox consoleTxt;
    }
}
