/*
 * Chart control whose repaint catches any exception from the base painting and logs it as a
 * warning instead of letting it leave OnPaint.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;

namespace ConfiguradorLinha2000.Graficos
{
    public class MyChart : ChartControl
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch (Exception ex)
            {
                ConfiguradorLinha2000.Logging.Log.EscreverAviso("Warning 0001: Ocorreu um erro ao tentar repintar a área :(\n" + ex.Message);
            }
        }
    }
}
