using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Registered as an application message filter, it drops right-button releases before they
    /// reach any control.
    /// </summary>
    class MessageFilter:IMessageFilter
    {
        public bool PreFilterMessage(ref Message m)
        {

            // Returning true consumes the message. All other messages continue to their normal
            // handling.
            if (m.Msg == 0x205)
            {
                //Descarta a mensagem de botão direito do mouse solto (WM_RBUTTONUP)
                return true;    
            }
            return false;
        }

        private void Tick(object sender, System.EventArgs e)
        {
        }
    }
}
