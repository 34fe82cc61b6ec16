/*
 * Shows a borderless splash screen, then, once it is on screen, checks the licence file, asks for
 * the login and opens the Principal window. It also holds static state that the rest of the
 * program reads and sets: the main window, user, debug window, alarms fired and licence data. The
 * static helpers that use frm need Iniciar to have got past the login first, because frm is
 * assigned only then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ConfiguradorLinha2000.Debug;
using ConfiguradorLinha2000.Forms;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Tela de abertura: confere a licença, pede o login e abre o Principal.
    /// Guarda também o estado comum do programa (usuário, janela principal, alarmes, debug).
    /// </summary>
    public class SplashForm : Syncfusion.Windows.Forms.Office2007Form
    {
        public static Principal frm;
        public static User _usr;
        public static DebugForm dbg;
        /// <summary>
        /// The moment the splash was constructed.
        /// </summary>
        public static DateTime eta;
        public static bool nivelUsuario = true;
        public static bool controleDaThread;
        /// <summary>
        /// True after a TimedOut or FalhaNoEnvio status and false after Normal. Any other status
        /// leaves it unchanged.
        /// </summary>
        public static bool acqOnError;
        /// <summary>
        /// Starts empty, and one list is shared by the whole program.
        /// </summary>
        public static List<Alarme> alarmesDisparados = new List<Alarme>();
        public static int tipoDaLicenca;
        public static string registeredOwner;
        public static string serialNumber;

        public SplashForm()
        {
            eta = DateTime.Now;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 160);
            Controls.Add(new Label
            {
                Text = "Comfys - Configurador Velsarix\r\nVersão " + Auxiliar.VERSAO,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Font.FontFamily, 14)
            });
            // Waiting for Shown lets the splash paint before the licence check and the modal login
            // block the thread.
            Shown += Iniciar;
        }

        /// <summary>
        /// Sem um lic.pil válido o programa termina; com ele vem o login e depois a janela principal.
        /// </summary>
        void Iniciar(object sender, EventArgs e)
        {
            if (!Licenca.GetKey.ChecarArquivoLicenca())
            {
                Mensageiro.ShowError("Licença não encontrada ou inválida (lic.pil). O programa será encerrado.");
                Close();
                return;
            }
            // Hidden rather than closed, so the splash does not stay on screen behind the login.
            Hide();
            LoginForm login = new LoginForm(false);
            if (login.ShowDialog() != DialogResult.OK)
            {
                Close();
                return;
            }
            // frm is set only here, after a successful login.
            frm = new Principal();
            frm.Show();
            frm.BloquearTabItensParaOperador();
        }

        /// <summary>
        /// Mostra no status do Principal o resultado da última leitura (valores de Status; 3 = parada).
        /// </summary>
        public static void AlterarStatusDaLeitura(int status)
        {
            // For example, status 3 falls to default: MostrarStop is called and acqOnError keeps
            // its previous value.
            switch (status)
            {
                case Status.Normal:
                    acqOnError = false;
                    frm.MostrarOK();
                    break;
                case Status.TimedOut:
                    acqOnError = true;
                    frm.MostrarErroTimeout();
                    break;
                case Status.FalhaNoEnvio:
                    acqOnError = true;
                    frm.MostrarErroFatal();
                    break;
                default:
                    frm.MostrarStop();
                    break;
            }
        }

        public static void EscreverNoModoDebug(string texto)
        {
            // With no debug window open, the text is dropped.
            if (dbg != null)
                dbg.Escrever(texto);
        }

        public static void MostrarAlarme(string texto)
        {
            frm.MostrarUltimoAlarme(texto);
        }

        public static void MostrarEscritaDB()
        {
            frm.MostrarEscritaDB();
        }
    }
}
