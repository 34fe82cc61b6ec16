using System.Windows.Forms;

namespace ConfiguradorLinha2000.FlushLoader
{
    /// <summary>
    /// The dialog that picks an auto-flush file for the chart; selectedFile stays empty when none
    /// was chosen (no chooser in it yet).
    /// </summary>
    public class FlushLoaderForm : Form
    {
        public string selectedFile = "";
    }
}
