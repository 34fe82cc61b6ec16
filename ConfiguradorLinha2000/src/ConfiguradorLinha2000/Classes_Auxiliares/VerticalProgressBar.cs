/*
 * Adds the 0x04 style bit to the creation parameters so the native progress bar is drawn
 * vertically.
 */
using System.Windows.Forms;

namespace ConfiguradorLinha2000.Classes_Auxiliares
{
    public class VerticalProgressBar : ProgressBar
    {
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.Style |= 0x04;
                return cp;
            }
        }
    }
}
