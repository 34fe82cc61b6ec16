using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Chart;
using Grafico;

namespace ConfiguradorLinha2000.Graficos
{
    public static class ChartAppearance
    {
        /// <summary>
        /// The chart's look before any configuration: a white background.
        /// </summary>
        public static void ApplyChartStyles(ChartControl grafico)
        {
            grafico.BackColor = Color.White;
        }

        /// <summary>
        /// Sets the X range to periodo whole hours ("Horas") or minutes (any other unit), split into grade
        /// divisions. On-line the range starts at dataInicio and, once now is past its end, ends at
        /// now; off-line it starts at the first point of the first pen. A period or division count
        /// that is not a number leaves the range as it is.
        /// </summary>
        public static void ModificarTempoDoGrafico(string unidade, bool modoOffline, string periodo, string grade, GraficoOnLine g)
        {
            int tempo, divisoes;
            if (!int.TryParse(periodo, out tempo) || !int.TryParse(grade, out divisoes))
            {
                return;
            }
            bool horas = unidade == "Horas";
            TimeSpan janela = horas ? TimeSpan.FromHours(tempo) : TimeSpan.FromMinutes(tempo);
            DateTime inicio = g.dataInicio;
            if (modoOffline)
            {
                if (g.grafico.Series.Count > 0 && g.grafico.Series[0].Points.Count > 0)
                {
                    inicio = g.grafico.Series[0].Points[0].DateX;
                }
            }
            else if (DateTime.Now > inicio + janela)
            {
                inicio = DateTime.Now - janela;
            }
            g.grafico.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(inicio, inicio + janela, (double)tempo / Math.Max(1, divisoes), horas ? ChartDateTimeIntervalType.Hours : ChartDateTimeIntervalType.Minutes);
        }
    }
}
