using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using ConfiguradorLinha2000;

namespace Grafico
{
    public partial class GraficoOnLine : Office2007Form
    {
        /// <summary>
        /// Downloads the logger memory in loggerLoad (ThreadDeLeituraDoLogger, then
        /// FinalizacaoDaLeituraDoLogger adds one pen per channel) in place of the chart's pens.
        /// The console's "cancel aqq" reaches this chart through Principal._gr.
        /// </summary>
        private void AquisicaoLogger()
        {
            Cleaner();
            penas.Clear();
            errorOnLoggerLoad = false;
            logger = true;
            Principal._gr = this;
            loggerLoad.RunWorkerAsync();
        }
    }
}
