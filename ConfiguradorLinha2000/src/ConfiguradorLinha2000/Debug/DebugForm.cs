using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfiguradorLinha2000.Debug
{
    /// <summary>
    /// Janela do modo debug (console: enable debug); mostra o que SplashForm.EscreverNoModoDebug recebe.
    /// </summary>
    public class DebugForm : Form
    {
        TextBox debugTxt = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        public DebugForm()
        {
            Text = "Debug";
            ClientSize = new Size(400, 300);
            Controls.Add(debugTxt);
        }

        /// <summary>
        /// Pode ser chamado pela thread de aquisição.
        /// </summary>
        public void Escrever(string texto)
        {
            if (InvokeRequired)
                BeginInvoke(new Action<string>(Escrever), texto);
            else
                debugTxt.AppendText(texto);
        }
    }
}
