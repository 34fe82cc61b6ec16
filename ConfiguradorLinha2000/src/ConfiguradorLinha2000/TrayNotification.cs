/*
 * Sends a tray message through the splash form's static instance.
 */
namespace ConfiguradorLinha2000
{
    public static class TrayNotification
    {

        public static void MensagemTray(string msg)
        {
            SplashForm.frm.MostrarMensagemTray(msg);
        }

    }
}
