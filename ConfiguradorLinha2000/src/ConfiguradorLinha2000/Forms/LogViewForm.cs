using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// MDI child that shows a read log as read-only text. The caller sets the title.
    /// </summary>
    public partial class LogViewForm : Form
    {
        public LogViewForm(string texto)
        {
            this.InitializeComponent();
            this.logTxt.Text = texto;
        }
    }
}
