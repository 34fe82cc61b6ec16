/*
 * Starts the Windows Forms app. While the first_run setting is empty it shows the EULA dialog
 * first, and it runs the splash form only when that setting reads "no".
 */
using System;
using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para a aplicação.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if(Properties.Settings.Default.first_run=="")
            {
                EULA.EulaForm eula = new  EULA.EulaForm();
                eula.ShowDialog();
            }
            // This is checked after the dialog closes, so a setting changed during the dialog
            // counts in the same run; any other value lets Main end without opening a window.
            if (Properties.Settings.Default.first_run == "no")
            {
                Application.Run(new SplashForm());
            }


        }
        static void Application_ApplicationExit(object sender, EventArgs e)
        {
            WindowsUtils.Show();
        }

    }
}
