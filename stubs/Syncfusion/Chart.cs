// Stand-in for the Syncfusion library (Essential Chart, Syncfusion.Windows.Forms.Chart): the chart
// control. It keeps its series, titles, axes and cursors and paints each visible series as lines over
// the range of the X axis; SaveImage writes the same picture to a .png file. The other chart types
// are in ChartItems.cs. Only the members the program calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartControl : Control
    {
        // Plot area and X range of the last paint, used to turn a mouse position into a cursor position.
        Rectangle ultimaArea;
        DateTime ultimoInicio, ultimoFim;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Series = new ChartSeriesCollection(this);
            Titles = new ChartTitleCollection(this);
            ChartArea = new ChartArea(this);
            PrimaryXAxis = new ChartAxis(this);
            PrimaryYAxis = new ChartAxis(this);
            Title = new ChartTitle();
            Legend = new ChartLegend();
            Controls.Add(Legend);
            ToolBar = new ChartToolBar();
            BorderAppearance = new ChartBorderAppearance();
            ChartAreaMargins = new ChartMargins(10, 10, 10, 10);
        }

        public ChartSeriesCollection Series { get; private set; }
        public ChartTitleCollection Titles { get; private set; }
        public ChartArea ChartArea { get; private set; }
        public ChartAxis PrimaryXAxis { get; private set; }
        public ChartAxis PrimaryYAxis { get; private set; }
        /// <summary>
        /// The stub never adds this title to the control and never paints it, so only the titles in
        /// Titles appear; in Syncfusion, this is the chart's main title and is shown.
        /// </summary>
        public ChartTitle Title { get; private set; }
        public ChartLegend Legend { get; private set; }
        /// <summary>
        /// The stub only keeps the items in a list and shows no toolbar, while Syncfusion's chart
        /// can show a toolbar with these items.
        /// </summary>
        public ChartToolBar ToolBar { get; private set; }
        /// <summary>
        /// The stub only stores these settings and paints no border skin, unlike Syncfusion, which
        /// draws the chart border in the chosen skin style and base colour.
        /// </summary>
        public ChartBorderAppearance BorderAppearance { get; private set; }
        public ChartMargins ChartAreaMargins { get; set; }
        public BrushInfo ChartInterior { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        /// <summary>
        /// The stub stores this and the zoom, scroll-bar and 3D settings down to Tilt, but its
        /// paint and mouse handling read none of them; Syncfusion's chart uses them for mouse
        /// rotation, X zooming, scroll bars and the 3D view.
        /// </summary>
        public bool EnableMouseRotation { get; set; }
        public bool EnableXZooming { get; set; }
        public bool ShowScrollBars { get; set; }
        public double MinZoomFactorX { get; set; }
        public double ZoomOutIncrement { get; set; }
        public double ZoomPositionX { get; set; }
        public float Depth { get; set; }
        public float Rotation { get; set; }
        public float Tilt { get; set; }

        public event EventHandler VisibleRangeChanged;

        /// <summary>Raised after the series and cursors are painted, to paint over the plot area (the clip rectangle).</summary>
        public event PaintEventHandler ChartAreaPaint;

        internal void FaixaMudou()
        {
            Invalidate();
            if (VisibleRangeChanged != null)
                VisibleRangeChanged(this, EventArgs.Empty);
        }

        public void Redraw(bool forceUpdate)
        {
            Invalidate();
            if (forceUpdate)
                Update();
        }

        /// <summary>Writes what the control paints, at its size, to a .png file.</summary>
        public void SaveImage(string path)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    Pintar(g);
                using (FileStream fs = File.Create(path))
                    bmp.Save(fs, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Pintar(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                MoverCursor(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                MoverCursor(e.X);
        }

        /// <summary>Puts the cursor nearest to x on the point of its series nearest to x.</summary>
        void MoverCursor(int x)
        {
            if (ChartArea.InteractiveCursors.Count == 0 || ultimaArea.Width <= 0 || x < ultimaArea.Left || x > ultimaArea.Right)
                return;
            ChartInteractiveCursor cursor = null;
            float menor = float.MaxValue;
            foreach (ChartInteractiveCursor c in ChartArea.InteractiveCursors)
            {
                float d = c.Point == null ? float.MaxValue - 1 : Math.Abs(X(c.Point.DateX, ultimaArea, ultimoInicio, ultimoFim) - x);
                if (d < menor)
                {
                    menor = d;
                    cursor = c;
                }
            }
            if (cursor == null || cursor.Series == null)
                return;
            DateTime alvo = ultimoInicio + TimeSpan.FromTicks((long)(((PrimaryXAxis.Inversed ? ultimaArea.Right - x : x - ultimaArea.Left)) / (double)ultimaArea.Width * (ultimoFim - ultimoInicio).Ticks));
            ChartPointIndexer pontos = cursor.Series.Points;
            int melhor = -1;
            long distancia = long.MaxValue;
            for (int i = 0; i < pontos.Count; i++)
            {
                long d = Math.Abs((pontos[i].DateX - alvo).Ticks);
                if (d < distancia)
                {
                    distancia = d;
                    melhor = i;
                }
            }
            if (melhor >= 0)
                cursor.XPosition = melhor;
        }

        float X(DateTime d, Rectangle area, DateTime inicio, DateTime fim)
        {
            double x = (d - inicio).Ticks / (double)(fim - inicio).Ticks * area.Width;
            x = PrimaryXAxis.Inversed ? area.Right - x : area.Left + x;
            return (float)Math.Max(-1e6, Math.Min(1e6, x));
        }

        static float Y(double v, Rectangle area, double min, double max)
        {
            double y = area.Bottom - (v - min) / (max - min) * area.Height;
            return (float)Math.Max(-1e6, Math.Min(1e6, y));
        }

        /// <summary>
        /// Paints background, plot area with grid and labels, the visible series as lines, the
        /// cursors and the titles. Used both on screen and by SaveImage.
        /// </summary>
        void Pintar(Graphics g)
        {
            g.SmoothingMode = SmoothingMode;
            using (Brush fundo = new SolidBrush(BackColor))
                g.FillRectangle(fundo, ClientRectangle);
            if (BackgroundImage != null)
                g.DrawImage(BackgroundImage, ClientRectangle);

            int topo = 0;
            foreach (ChartTitle t in Titles)
                if (t.Visible)
                    topo = Math.Max(topo, t.Bottom);
            ChartMargins m = ChartAreaMargins ?? new ChartMargins(0, 0, 0, 0);
            bool tituloX = !string.IsNullOrEmpty(PrimaryXAxis.Title), tituloY = !string.IsNullOrEmpty(PrimaryYAxis.Title);
            Rectangle area = Rectangle.FromLTRB(m.esquerda + 60, topo + m.topo + Font.Height / 2 + (tituloY ? Font.Height : 0), Width - m.direita - 10, Height - m.baixo - Font.Height - 6 - (tituloX ? Font.Height : 0));
            ultimaArea = Rectangle.Empty;

            if (area.Width > 10 && area.Height > 10)
            {
                if (ChartInterior != null)
                    ChartInterior.Pintar(g, area);
                PintarSeries(g, area);
                if (ChartAreaPaint != null)
                    ChartAreaPaint(this, new PaintEventArgs(g, area));
                using (Pen px = new Pen(PrimaryXAxis.LineType.ForeColor), py = new Pen(PrimaryYAxis.LineType.ForeColor))
                {
                    g.DrawLine(px, area.Left, area.Bottom, area.Right, area.Bottom);
                    g.DrawLine(py, area.Left, area.Top, area.Left, area.Bottom);
                }
                if (tituloX)
                    using (Brush b = new SolidBrush(PrimaryXAxis.TitleColor))
                        g.DrawString(PrimaryXAxis.Title, Font, b, area.Left + (area.Width - g.MeasureString(PrimaryXAxis.Title, Font).Width) / 2, area.Bottom + Font.Height + 6);
                if (tituloY)
                    using (Brush b = new SolidBrush(PrimaryYAxis.TitleColor))
                        g.DrawString(PrimaryYAxis.Title, Font, b, m.esquerda, area.Top - Font.Height - Font.Height / 2);
            }

            foreach (ChartTitle t in Titles)
                if (t.Visible)
                    t.Desenhar(g, t.Bounds);
            if (Legend.Visible)
                Legend.Desenhar(g, Legend.Bounds);
        }

        void PintarSeries(Graphics g, Rectangle area)
        {
            // X range: the axis DateTimeRange, or else the dates of the visible points.
            DateTime inicio = DateTime.MaxValue, fim = DateTime.MinValue;
            ChartDateTimeRange faixa = PrimaryXAxis.DateTimeRange;
            if (faixa != null)
            {
                inicio = faixa.inicio;
                fim = faixa.fim;
            }
            else
            {
                foreach (ChartSeries s in Series)
                    if (s.Visible)
                        for (int i = 0; i < s.Points.Count; i++)
                        {
                            if (s.Points[i].DateX < inicio) inicio = s.Points[i].DateX;
                            if (s.Points[i].DateX > fim) fim = s.Points[i].DateX;
                        }
            }
            if (inicio >= fim)
                return;

            // Y range: the values of the visible points inside the X range.
            double min = double.MaxValue, max = double.MinValue;
            foreach (ChartSeries s in Series)
                if (s.Visible)
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        ChartPoint p = s.Points[i];
                        if (p.DateX < inicio || p.DateX > fim || p.YValues == null || p.YValues.Length == 0 || double.IsNaN(p.YValues[0]))
                            continue;
                        min = Math.Min(min, p.YValues[0]);
                        max = Math.Max(max, p.YValues[0]);
                    }
            if (min > max)
            {
                min = 0;
                max = 1;
            }
            else if (min == max)
            {
                min -= 1;
                max += 1;
            }
            MinMaxInfo faixaY = PrimaryYAxis.Range;
            int passosY = 5;
            if (faixaY != null && faixaY.Max > faixaY.Min)
            {
                min = faixaY.Min;
                max = faixaY.Max;
                if (faixaY.Interval > 0)
                    passosY = (int)Math.Max(1, Math.Min(50, Math.Round((max - min) / faixaY.Interval)));
            }

            // Grid and labels: X every interval of the range (or five steps), Y in five steps.
            TimeSpan passo = TimeSpan.Zero;
            if (faixa != null && faixa.intervalo > 0)
                passo = faixa.tipo == ChartDateTimeIntervalType.Hours ? TimeSpan.FromHours(faixa.intervalo) : TimeSpan.FromMinutes(faixa.intervalo);
            if (passo <= TimeSpan.Zero || (fim - inicio).Ticks / passo.Ticks > 50)
                passo = TimeSpan.FromTicks(Math.Max(1, (fim - inicio).Ticks / 5));
            string formato = !string.IsNullOrEmpty(PrimaryXAxis.DateTimeFormat) ? PrimaryXAxis.DateTimeFormat : (fim - inicio).TotalDays >= 1 ? "dd/MM HH:mm" : "HH:mm:ss";
            using (Pen gx = new Pen(PrimaryXAxis.GridLineType.ForeColor), gy = new Pen(PrimaryYAxis.GridLineType.ForeColor))
            using (Pen mx = new Pen(PrimaryXAxis.GridLineType.ForeColor) { DashStyle = DashStyle.Dot }, my = new Pen(PrimaryYAxis.GridLineType.ForeColor) { DashStyle = DashStyle.Dot })
            using (Brush tx = new SolidBrush(PrimaryXAxis.ForeColor), ty = new SolidBrush(PrimaryYAxis.ForeColor), faixa2 = new SolidBrush(Color.FromArgb(40, PrimaryYAxis.GridLineType.ForeColor)))
            {
                for (DateTime d = inicio; d <= fim; d += passo)
                {
                    float x = X(d, area, inicio, fim);
                    if (PrimaryXAxis.DrawGrid)
                        g.DrawLine(gx, x, area.Top, x, area.Bottom);
                    if (PrimaryXAxis.DrawMinorGrid && d + passo <= fim)
                        g.DrawLine(mx, X(d + TimeSpan.FromTicks(passo.Ticks / 2), area, inicio, fim), area.Top, X(d + TimeSpan.FromTicks(passo.Ticks / 2), area, inicio, fim), area.Bottom);
                    string texto = d.ToString(formato);
                    SizeF tam = g.MeasureString(texto, Font);
                    if (PrimaryXAxis.LabelRotate)
                    {
                        GraphicsState girado = g.Save();
                        g.TranslateTransform(x, area.Bottom + 3);
                        g.RotateTransform(PrimaryXAxis.LabelRotateAngle);
                        g.DrawString(texto, Font, tx, 0, 0);
                        g.Restore(girado);
                    }
                    else
                        g.DrawString(texto, Font, tx, x - tam.Width / 2, area.Bottom + 3);
                }
                for (int i = 0; i <= passosY; i++)
                {
                    double v = min + (max - min) * i / passosY;
                    float y = Y(v, area, min, max);
                    if (PrimaryYAxis.InterlacedGrid && i % 2 == 1)
                        g.FillRectangle(faixa2, area.Left, y, area.Width, Y(min + (max - min) * (i - 1) / passosY, area, min, max) - y);
                    if (PrimaryYAxis.DrawMinorGrid && i > 0)
                        g.DrawLine(my, area.Left, Y(v - (max - min) / passosY / 2, area, min, max), area.Right, Y(v - (max - min) / passosY / 2, area, min, max));
                    if (PrimaryYAxis.DrawGrid)
                        g.DrawLine(gy, area.Left, y, area.Right, y);
                    string texto = v.ToString("0.##");
                    SizeF tam = g.MeasureString(texto, Font);
                    g.DrawString(texto, Font, ty, area.Left - tam.Width - 3, y - tam.Height / 2);
                }
            }

            GraphicsState estado = g.Save();
            g.SetClip(area);
            // Every visible series is drawn as straight lines between its points, with a gap at
            // any point that has no Y value; this stub has no series types, while Syncfusion draws
            // each series according to its chart type, such as line, bar or area.
            foreach (ChartSeries s in Series)
            {
                if (!s.Visible)
                    continue;
                using (Pen caneta = new Pen(s.Cor, s.Style.Border.Width) { DashStyle = s.Style.Border.DashStyle })
                {
                    PointF anterior = PointF.Empty;
                    bool temAnterior = false;
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        ChartPoint p = s.Points[i];
                        if (p.YValues == null || p.YValues.Length == 0 || double.IsNaN(p.YValues[0]))
                        {
                            temAnterior = false;
                            continue;
                        }
                        PointF atual = new PointF(X(p.DateX, area, inicio, fim), Y(p.YValues[0], area, min, max));
                        if (temAnterior)
                            g.DrawLine(caneta, anterior, atual);
                        anterior = atual;
                        temAnterior = true;
                    }
                }
            }
            foreach (ChartInteractiveCursor c in ChartArea.InteractiveCursors)
            {
                ChartPoint p = c.Point;
                if (p == null)
                    continue;
                float x = X(p.DateX, area, inicio, fim);
                using (Pen caneta = new Pen(c.Color))
                    g.DrawLine(caneta, x, area.Top, x, area.Bottom);
            }
            g.Restore(estado);

            ultimaArea = area;
            ultimoInicio = inicio;
            ultimoFim = fim;
        }
    }
}
