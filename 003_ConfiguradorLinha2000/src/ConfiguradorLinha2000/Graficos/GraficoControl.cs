using System.Windows.Forms;
using Grafico;

namespace ConfiguradorLinha2000.Graficos
{
    /// <summary>
    /// The control window a chart gets while it floats outside the main window (only its
    /// constructor so far).
    /// </summary>
    public class GraficoControl : Form
    {
        public GraficoControl(GraficoOnLine grafico)
        {
        }
    }
}
