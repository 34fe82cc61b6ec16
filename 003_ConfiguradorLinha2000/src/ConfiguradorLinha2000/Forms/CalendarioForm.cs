using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfiguradorLinha2000.Forms
{
    /// <summary>
    /// The date picker DateSelect opens at a point of the screen and reads dataSelecionada from
    /// (only those members so far).
    /// </summary>
    public class CalendarioForm : Form
    {
        public DateTime dataSelecionada;

        public CalendarioForm(Point local)
        {
        }
    }
}
