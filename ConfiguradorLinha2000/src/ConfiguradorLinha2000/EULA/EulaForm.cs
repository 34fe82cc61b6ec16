/*
 * Builds the license dialog in code: the fixed text in a read-only box above two buttons. Aceito
 * records acceptance in the settings before the dialog closes with OK. Não aceito, Esc or the
 * close box leave the setting unchanged and return Cancel, and the caller decides what follows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ConfiguradorLinha2000.Properties;

namespace ConfiguradorLinha2000.EULA
{
    /// <summary>
    /// Contrato de licença mostrado na primeira execução; aceitar grava first_run = "no".
    /// </summary>
    public class EulaForm : Syncfusion.Windows.Forms.Office2007Form
    {
        public const string CONTRATO =
            "CONTRATO DE LICENÇA DE USO DE SOFTWARE\r\n\r\n" +
            "1. Este programa é licenciado, não vendido. A licença permite o uso em um computador, " +
            "conforme o arquivo de licença fornecido.\r\n\r\n" +
            "2. É proibido copiar, distribuir, descompilar ou modificar o programa sem autorização por escrito.\r\n\r\n" +
            "3. O programa é fornecido no estado em que se encontra. O fabricante não se responsabiliza por " +
            "perdas ou danos decorrentes do seu uso, inclusive na configuração dos instrumentos.\r\n\r\n" +
            "4. Ao clicar em \"Aceito\" você concorda com estes termos. Se não concordar, clique em \"Não aceito\" " +
            "e o programa será encerrado.";

        /// <summary>
        /// When shown modally, its DialogResult closes the dialog with OK on the same click that
        /// runs Aceitar.
        /// </summary>
        public Button aceitoBtn = new Button { Text = "Aceito", DialogResult = DialogResult.OK };
        public Button naoAceitoBtn = new Button { Text = "Não aceito", DialogResult = DialogResult.Cancel };

        public EulaForm()
        {
            Text = "Contrato de licença";
            ClientSize = new Size(500, 380);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // With TabStop off, keyboard focus goes to the buttons and not to the text.
            TextBox contratoTxt = new TextBox
            {
                Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, TabStop = false,
                Location = new Point(10, 10), Size = new Size(480, 320), Text = CONTRATO
            };
            // The buttons end at x 390 and 490 and at y 368, inside the 500 by 380 client area.
            aceitoBtn.SetBounds(300, 342, 90, 26);
            naoAceitoBtn.SetBounds(400, 342, 90, 26);
            aceitoBtn.Click += Aceitar;
            Controls.AddRange(new Control[] { contratoTxt, aceitoBtn, naoAceitoBtn });
            CancelButton = naoAceitoBtn;
        }

        void Aceitar(object sender, EventArgs e)
        {
            // Save writes the value at once, so acceptance is kept even if the program later ends
            // abnormally.
            Settings.Default.first_run = "no";
            Settings.Default.Save();
        }
    }
}
