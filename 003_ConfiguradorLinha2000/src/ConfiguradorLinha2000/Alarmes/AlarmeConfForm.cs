using System.Collections.Generic;
using System.Windows.Forms;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000.Alarmes
{
    /// <summary>
    /// The alarm set-point dialog the chart opens on its alarms and pens (only its constructor so far).
    /// </summary>
    public class AlarmeConfForm : Form
    {
        public AlarmeConfForm(List<Alarme> alarmes, List<Pena> penas)
        {
        }
    }
}
