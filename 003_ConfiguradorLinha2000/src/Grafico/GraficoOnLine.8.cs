using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using ConfiguradorLinha2000;
using ConfiguradorLinha2000.Objetos;

namespace Grafico
{
    public partial class GraficoOnLine : Office2007Form
    {
        private void AquisicaoLogger()
        {
        }
    }
}
