using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using ConfiguradorLinha2000;
using Syncfusion.Windows.Forms.Grid;

namespace Grafico
{
    public partial class GraficoOnLine : Office2007Form
    {
        public delegate void Atualizar();
    }
}
