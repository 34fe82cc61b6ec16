/*
 * Declares a parameterless void delegate type nested in the GraficoOnLine form.
 */
using Syncfusion.Windows.Forms;

namespace Grafico
{
    public partial class GraficoOnLine : Office2007Form
    {
        public delegate void Atualizar();
    }
}
