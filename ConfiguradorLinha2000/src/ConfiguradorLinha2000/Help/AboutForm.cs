/*
 * Builds a small fixed-size About dialog showing the program version and the licence owner and
 * serial number. The text is taken once, from Auxiliar.VERSAO and SplashForm's static fields, when
 * the form is built, so it shows the values those fields held at that moment.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ConfiguradorLinha2000.Help
{
    /// <summary>
    /// Sobre: versão e a licença lida do lic.pil (dono e número de série).
    /// </summary>
    public class AboutForm : Syncfusion.Windows.Forms.Office2007Form
    {
        public Label infoLabel = new Label { Location = new Point(10, 10), Size = new Size(330, 90) };

        public AboutForm()
        {
            Text = "Sobre";
            ClientSize = new Size(350, 140);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            infoLabel.Text = "Comfys - Configurador Velsarix\r\nVersão " + Auxiliar.VERSAO +
                "\r\n\r\nLicenciado para: " + SplashForm.registeredOwner +
                "\r\nNúmero de série: " + SplashForm.serialNumber;
            // DialogResult.OK makes the button close the dialog when it is shown with ShowDialog,
            // and AcceptButton lets Enter press it.
            Button okBtn = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(260, 105) };
            Controls.AddRange(new Control[] { infoLabel, okBtn });
            AcceptButton = okBtn;
        }
    }
}
