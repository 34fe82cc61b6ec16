using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;

namespace ConfiguradorLinha2000.Graficos
{
    /// <summary>
    /// Paints the chart as a round chart paper over its plot area, hooked to ChartAreaPaint while the
    /// circular view is on. The X range (the paper's period) goes once round from the top,
    /// anticlockwise, or clockwise when the X axis is inversed; a value is its distance from the
    /// centre within the Y range (the axis range when set, else that of the values on the paper).
    /// Each visible series is drawn in its colour.
    /// </summary>
    public class CircularGraphRenderer
    {
        readonly ChartControl grafico;

        public CircularGraphRenderer(ChartControl grafico)
        {
            this.grafico = grafico;
        }

        public void Desenhar(object sender, PaintEventArgs e)
        {
            ChartDateTimeRange faixa = grafico.PrimaryXAxis.DateTimeRange;
            Rectangle area = e.ClipRectangle;
            float raio = Math.Min(area.Width, area.Height) / 2f - grafico.Font.Height * 2;
            if (faixa == null || faixa.End <= faixa.Start || raio < 10)
            {
                return;
            }
            PointF centro = new PointF(area.Left + area.Width / 2f, area.Top + area.Height / 2f);
            MinMaxInfo faixaY = grafico.PrimaryYAxis.Range;
            double[] valores = grafico.Series.Cast<ChartSeries>().SelectMany(s => NoPapel(s, faixa)).Select(p => p.YValues[0]).DefaultIfEmpty(0).ToArray();
            double min = faixaY != null ? faixaY.Min : valores.Min(), max = faixaY != null ? faixaY.Max : valores.Max();
            if (max <= min)
            {
                max = min + 1;
            }

            Graphics g = e.Graphics;
            // The paper covers the lines the chart drew in the area.
            using (Brush papel = new SolidBrush(grafico.BackColor))
            {
                g.FillRectangle(papel, area);
            }
            using (Pen grade = new Pen(grafico.PrimaryYAxis.GridLineType.ForeColor))
            using (Brush texto = new SolidBrush(grafico.PrimaryXAxis.ForeColor))
            {
                for (int i = 1; i <= 5; i++)
                {
                    float r = raio * i / 5;
                    g.DrawEllipse(grade, centro.X - r, centro.Y - r, 2 * r, 2 * r);
                }
                // Twelve radii, each with its time outside the paper.
                for (int i = 0; i < 12; i++)
                {
                    g.DrawLine(grade, centro, Ponto(centro, raio, i / 12.0));
                    string hora = (faixa.Start + TimeSpan.FromTicks((faixa.End - faixa.Start).Ticks / 12 * i)).ToString("HH:mm");
                    SizeF tam = g.MeasureString(hora, grafico.Font);
                    PointF fora = Ponto(centro, raio + tam.Height, i / 12.0);
                    g.DrawString(hora, grafico.Font, texto, fora.X - tam.Width / 2, fora.Y - tam.Height / 2);
                }
            }
            foreach (ChartSeries s in grafico.Series)
            {
                List<PointF> linha = new List<PointF>();
                foreach (ChartPoint p in NoPapel(s, faixa))
                {
                    double v = Math.Max(min, Math.Min(max, p.YValues[0]));
                    linha.Add(Ponto(centro, raio * (v - min) / (max - min), (p.DateX - faixa.Start).Ticks / (double)(faixa.End - faixa.Start).Ticks));
                }
                if (linha.Count > 1)
                {
                    using (Pen caneta = new Pen(s.BackColor, s.Style.Border.Width))
                    {
                        g.DrawLines(caneta, linha.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// The points of a visible series that have a value and fall in the paper's period.
        /// </summary>
        static IEnumerable<ChartPoint> NoPapel(ChartSeries s, ChartDateTimeRange faixa)
        {
            if (!s.Visible)
            {
                yield break;
            }
            foreach (ChartPoint p in s.Points)
            {
                if (p.DateX >= faixa.Start && p.DateX <= faixa.End && p.YValues != null && p.YValues.Length > 0 && !double.IsNaN(p.YValues[0]))
                {
                    yield return p;
                }
            }
        }

        /// <summary>
        /// The point at distance raio from the centre, fracao of the way round from the top.
        /// </summary>
        PointF Ponto(PointF centro, double raio, double fracao)
        {
            double angulo = 2 * Math.PI * fracao * (grafico.PrimaryXAxis.Inversed ? 1 : -1);
            return new PointF((float)(centro.X + raio * Math.Sin(angulo)), (float)(centro.Y - raio * Math.Cos(angulo)));
        }
    }
}
