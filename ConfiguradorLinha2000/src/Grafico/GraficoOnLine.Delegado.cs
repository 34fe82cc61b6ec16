using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using ConfiguradorLinha2000;

namespace Grafico
{
    public partial class GraficoOnLine : Office2007Form
    {
        public delegate void Atualizar();
    }
}
