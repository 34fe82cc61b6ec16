// Stand-in for the Syncfusion library (Essential Chart, Syncfusion.Windows.Forms.Chart): the series,
// points, titles, axes, cursors and the layout-only parts of the chart (ChartControl is in Chart.cs).
// Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartAxesLayoutMode { Default }
    public enum ChartBorderSkinStyle { RaisedDevice }
    /// <summary>
    /// Only hours and minutes exist here; Syncfusion's enum also has other units, such as seconds,
    /// days, months and years.
    /// </summary>
    public enum ChartDateTimeIntervalType { Hours, Minutes }
    public enum ChartDock { Bottom }
    public enum ChartOrientation { Horizontal }

    public class ChartPoint
    {
        public DateTime DateX { get; set; }
        public double[] YValues { get; set; }
    }

    /// <summary>The points of a series; a change repaints the chart.</summary>
    public class ChartPointIndexer : Collection<ChartPoint>
    {
        readonly ChartSeries serie;

        internal ChartPointIndexer(ChartSeries serie)
        {
            this.serie = serie;
        }

        protected override void InsertItem(int index, ChartPoint item) { base.InsertItem(index, item); serie.Atualizar(); }
        protected override void SetItem(int index, ChartPoint item) { base.SetItem(index, item); serie.Atualizar(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); serie.Atualizar(); }
        protected override void ClearItems() { base.ClearItems(); serie.Atualizar(); }
    }

    public class ChartLineInfo
    {
        readonly ChartSeries serie;
        Color cor = Color.Black;
        internal bool corDada;
        float largura = 1;
        DashStyle estilo = DashStyle.Solid;

        internal ChartLineInfo(ChartSeries serie)
        {
            this.serie = serie;
        }

        public Color Color
        {
            get { return cor; }
            set { cor = value; corDada = true; serie.Atualizar(); }
        }

        /// <summary>The width of the line painted.</summary>
        public float Width
        {
            get { return largura; }
            set { largura = value; serie.Atualizar(); }
        }

        /// <summary>The dash pattern of the line painted.</summary>
        public DashStyle DashStyle
        {
            get { return estilo; }
            set { estilo = value; serie.Atualizar(); }
        }
    }

    public class ChartStyleInfo
    {
        readonly ChartSeries serie;
        BrushInfo interior;

        internal ChartStyleInfo(ChartSeries serie)
        {
            this.serie = serie;
            Border = new ChartLineInfo(serie);
        }

        public ChartLineInfo Border { get; private set; }

        public BrushInfo Interior
        {
            get { return interior; }
            set { interior = value; serie.Atualizar(); }
        }
    }

    public class ChartLegendItem
    {
        internal ChartLegendItem()
        {
            Visible = true;
        }

        public bool Visible { get; set; }
    }

    /// <summary>A line of the chart: its points and colour (the Interior, or the Border when the Interior is transparent).</summary>
    public class ChartSeries
    {
        internal ChartControl dono;
        bool visivel = true;

        public ChartSeries()
        {
            Points = new ChartPointIndexer(this);
            Style = new ChartStyleInfo(this);
            LegendItem = new ChartLegendItem();
        }

        public string Name { get; set; }
        public ChartPointIndexer Points { get; private set; }
        public ChartStyleInfo Style { get; private set; }
        public ChartLegendItem LegendItem { get; private set; }

        public bool Visible
        {
            get { return visivel; }
            set { visivel = value; Atualizar(); }
        }

        public Color BackColor
        {
            get { return Cor; }
            set { Style.Interior = new BrushInfo(value); }
        }

        /// <summary>The colours given in turn to the series that were given none.</summary>
        static readonly Color[] Paleta = { Color.RoyalBlue, Color.OrangeRed, Color.LimeGreen, Color.Gold, Color.MediumOrchid,
            Color.DarkTurquoise, Color.Chocolate, Color.HotPink, Color.YellowGreen, Color.SlateGray, Color.Tomato, Color.SkyBlue };

        internal Color Cor
        {
            get
            {
                if (Style.Interior != null && Style.Interior.Cor.A != 0)
                    return Style.Interior.Cor;
                if (Style.Border.corDada || dono == null)
                    return Style.Border.Color;
                return Paleta[Math.Max(0, dono.Series.IndexOf(this)) % Paleta.Length];
            }
        }

        internal void Atualizar()
        {
            if (dono != null)
                dono.Invalidate();
        }
    }

    public class ChartSeriesCollection : Collection<ChartSeries>
    {
        readonly ChartControl dono;

        internal ChartSeriesCollection(ChartControl dono)
        {
            this.dono = dono;
        }

        public ChartSeries this[string name]
        {
            get
            {
                foreach (ChartSeries s in this)
                    if (s.Name == name)
                        return s;
                return null;
            }
        }

        protected override void InsertItem(int index, ChartSeries item) { base.InsertItem(index, item); item.dono = dono; dono.Invalidate(); }
        protected override void SetItem(int index, ChartSeries item) { base.SetItem(index, item); item.dono = dono; dono.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); dono.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); dono.Invalidate(); }
    }

    /// <summary>A vertical line on a point of a series; XPosition is the point's index.</summary>
    public class ChartInteractiveCursor
    {
        internal ChartControl dono;
        int posicao;
        Color cor;

        public ChartInteractiveCursor(ChartSeries series, Color color)
        {
            Series = series;
            cor = color;
        }

        public event EventHandler Changed;

        public ChartSeries Series { get; private set; }

        public Color Color
        {
            get { return cor; }
            set { cor = value; if (dono != null) dono.Invalidate(); }
        }

        public int XPosition
        {
            get { return posicao; }
            set
            {
                if (value == posicao)
                    return;
                posicao = value;
                if (dono != null)
                    dono.Invalidate();
                if (Changed != null)
                    Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>The point at XPosition, kept inside the series (null while it has no points).</summary>
        public ChartPoint Point
        {
            get
            {
                int n = Series.Points.Count;
                return n == 0 ? null : Series.Points[Math.Max(0, Math.Min(posicao, n - 1))];
            }
        }
    }

    public class ChartInteractiveCursorCollection : Collection<ChartInteractiveCursor>
    {
        readonly ChartControl dono;

        internal ChartInteractiveCursorCollection(ChartControl dono)
        {
            this.dono = dono;
        }

        protected override void InsertItem(int index, ChartInteractiveCursor item) { base.InsertItem(index, item); item.dono = dono; dono.Invalidate(); }
        protected override void SetItem(int index, ChartInteractiveCursor item) { base.SetItem(index, item); item.dono = dono; dono.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); dono.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); dono.Invalidate(); }
    }

    public class ChartArea
    {
        internal ChartArea(ChartControl dono)
        {
            InteractiveCursors = new ChartInteractiveCursorCollection(dono);
        }

        public ChartInteractiveCursorCollection InteractiveCursors { get; private set; }
        public ChartAxesLayoutMode XAxesLayoutMode { get; set; }
        public ChartAxesLayoutMode YAxesLayoutMode { get; set; }
    }

    public class ChartDateTimeRange
    {
        internal readonly DateTime inicio, fim;
        internal readonly double intervalo;
        internal readonly ChartDateTimeIntervalType tipo;

        public ChartDateTimeRange(DateTime start, DateTime end, double interval, ChartDateTimeIntervalType type)
        {
            inicio = start;
            fim = end;
            intervalo = interval;
            tipo = type;
        }

        public DateTime Start { get { return inicio; } }
        public DateTime End { get { return fim; } }
        public double Interval { get { return intervalo; } }
        public ChartDateTimeIntervalType Type { get { return tipo; } }
    }

    public class LineInfo
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class ChartAxis
    {
        readonly ChartControl dono;
        ChartDateTimeRange faixa;
        string titulo;

        internal ChartAxis(ChartControl dono)
        {
            this.dono = dono;
            ForeColor = Color.Black;
            TitleColor = Color.Black;
            GridLineType = new LineInfo { ForeColor = Color.LightGray };
            LineType = new LineInfo { ForeColor = Color.Black };
        }

        /// <summary>The X range painted; setting it repaints and raises VisibleRangeChanged.</summary>
        public ChartDateTimeRange DateTimeRange
        {
            get { return faixa; }
            set { faixa = value; dono.FaixaMudou(); }
        }

        /// <summary>Text painted beside the axis in TitleColor (under the X axis, above the Y axis).</summary>
        public string Title
        {
            get { return titulo; }
            set { titulo = value; dono.Invalidate(); }
        }

        public Color ForeColor { get; set; }
        public LineInfo GridLineType { get; private set; }
        public LineInfo LineType { get; private set; }
        public bool Margin { get; set; }
        public Color TitleColor { get; set; }

        // What the paint reads; a change repaints.
        bool grade = true, subdivisao, alternada, girar, invertido;
        float angulo;
        string formato;
        MinMaxInfo faixaY;

        /// <summary>Grid lines at each interval.</summary>
        public bool DrawGrid { get { return grade; } set { grade = value; dono.Invalidate(); } }
        /// <summary>A fainter grid line halfway between those of DrawGrid.</summary>
        public bool DrawMinorGrid { get { return subdivisao; } set { subdivisao = value; dono.Invalidate(); } }
        /// <summary>Every other band between the grid lines of the Y axis shaded in its grid colour.</summary>
        public bool InterlacedGrid { get { return alternada; } set { alternada = value; dono.Invalidate(); } }
        /// <summary>The X labels turned by LabelRotateAngle degrees.</summary>
        public bool LabelRotate { get { return girar; } set { girar = value; dono.Invalidate(); } }
        public float LabelRotateAngle { get { return angulo; } set { angulo = value; dono.Invalidate(); } }
        /// <summary>The X axis runs from right to left.</summary>
        public bool Inversed { get { return invertido; } set { invertido = value; dono.Invalidate(); } }
        /// <summary>The .NET format of the X labels; empty, one chosen by the span shown.</summary>
        public string DateTimeFormat { get { return formato; } set { formato = value; dono.Invalidate(); } }
        /// <summary>The Y range painted in place of the range of the values shown; null, the latter.</summary>
        public MinMaxInfo Range { get { return faixaY; } set { faixaY = value; dono.Invalidate(); } }
    }

    /// <summary>A set range of an axis: from Min to Max, a grid line every Interval.</summary>
    public class MinMaxInfo
    {
        public MinMaxInfo(double min, double max, double interval)
        {
            Min = min;
            Max = max;
            Interval = interval;
        }

        public double Min { get; private set; }
        public double Max { get; private set; }
        public double Interval { get; private set; }
    }

    public class ChartDockControl : Control
    {
    }

    /// <summary>A line of text docked at the top of the chart, centred.</summary>
    public class ChartTitle : ChartDockControl
    {
        public ChartTitle()
        {
            AjustarAltura();
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); AjustarAltura(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); AjustarAltura(); Invalidate(); }

        void AjustarAltura()
        {
            Height = (string.IsNullOrEmpty(Text) ? Font.Height : TextRenderer.MeasureText(Text, Font).Height) + 4;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Desenhar(e.Graphics, ClientRectangle);
        }

        internal void Desenhar(Graphics g, Rectangle r)
        {
            using (Brush b = new SolidBrush(ForeColor))
            using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(Text, Font, b, r, f);
        }
    }

    /// <summary>The titles, shown as child controls of the chart docked at its top in the order added.</summary>
    public class ChartTitleCollection : Collection<ChartTitle>
    {
        readonly ChartControl dono;

        internal ChartTitleCollection(ChartControl dono)
        {
            this.dono = dono;
        }

        public ChartTitle this[string name]
        {
            get
            {
                foreach (ChartTitle t in this)
                    if (t.Name == name)
                        return t;
                return null;
            }
        }

        protected override void InsertItem(int index, ChartTitle item)
        {
            base.InsertItem(index, item);
            item.Dock = DockStyle.Top;
            dono.Controls.Add(item);
            // Docking stacks the last child first, so the newest title goes to index 0 to sit lowest.
            dono.Controls.SetChildIndex(item, 0);
            dono.Invalidate();
        }

        protected override void SetItem(int index, ChartTitle item)
        {
            dono.Controls.Remove(this[index]);
            base.SetItem(index, item);
            item.Dock = DockStyle.Top;
            dono.Controls.Add(item);
            dono.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            dono.Controls.Remove(this[index]);
            base.RemoveItem(index);
            dono.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (ChartTitle t in this)
                dono.Controls.Remove(t);
            base.ClearItems();
            dono.Invalidate();
        }
    }

    public enum ChartDockingFlags { None, Movable }

    /// <summary>
    /// The names of the series whose legend item is visible, each after a square of its colour, in
    /// a row at Location; while Behavior is Movable it is dragged with the left button.
    /// </summary>
    public class ChartLegend : ChartDockControl
    {
        Point pega;
        bool arrastando;

        public ChartLegend()
        {
            Behavior = ChartDockingFlags.Movable;
        }

        /// <summary>
        /// The stub only stores Orientation and Position and lays the legend out as one row at its
        /// Location, while Syncfusion's legend takes its direction and docked place from them.
        /// </summary>
        public ChartOrientation Orientation { get; set; }
        public ChartDock Position { get; set; }
        public ChartDockingFlags Behavior { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            arrastando = e.Button == MouseButtons.Left && Behavior == ChartDockingFlags.Movable;
            pega = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (arrastando)
                Location = new Point(Left + e.X - pega.X, Top + e.Y - pega.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            arrastando = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Desenhar(e.Graphics, ClientRectangle);
        }

        /// <summary>Paints the legend in r, after sizing the control to what it lists.</summary>
        internal void Desenhar(Graphics g, Rectangle r)
        {
            ChartControl grafico = Parent as ChartControl;
            if (grafico == null)
                return;
            float x = r.Left + 4;
            using (Brush texto = new SolidBrush(ForeColor))
            using (Pen borda = new Pen(ForeColor))
            {
                foreach (ChartSeries s in grafico.Series)
                {
                    if (!s.LegendItem.Visible)
                        continue;
                    using (Brush cor = new SolidBrush(s.Cor))
                        g.FillRectangle(cor, x, r.Top + (Height - 10) / 2, 10, 10);
                    g.DrawString(s.Name, Font, texto, x + 12, r.Top + 2);
                    x += 20 + g.MeasureString(s.Name, Font).Width;
                }
                Size = new Size((int)x - r.Left, Font.Height + 4);
                g.DrawRectangle(borda, r.Left, r.Top, Width - 1, Height - 1);
            }
        }
    }

    public class ChartMargins
    {
        internal readonly int esquerda, topo, direita, baixo;

        public ChartMargins(int left, int top, int right, int bottom)
        {
            esquerda = left;
            topo = top;
            direita = right;
            baixo = bottom;
        }
    }

    public class ChartBorderAppearance
    {
        public Color BaseColor { get; set; }
        public ChartBorderSkinStyle SkinStyle { get; set; }
    }

    public class ChartToolBar
    {
        internal ChartToolBar()
        {
            Items = new List<ChartToolBarItem>();
        }

        public List<ChartToolBarItem> Items { get; private set; }
    }

    public class ChartToolBarItem { }
    public class ChartToolBarCopyItem : ChartToolBarItem { }
    public class ChartToolBarPaletteItem : ChartToolBarItem { }
    public class ChartToolBarPrintItem : ChartToolBarItem { }
    public class ChartToolBarPrintPreviewItem : ChartToolBarItem { }
    public class ChartToolBarSaveItem : ChartToolBarItem { }
    public class ChartToolBarSeries3DItem : ChartToolBarItem { }
    public class ChartToolBarShowLegendItem : ChartToolBarItem { }
    public class ChartToolBarSplitter : ChartToolBarItem { }
    public class ChartToolBarStyleItem : ChartToolBarItem { }
    public class ChartToolBarTypeItem : ChartToolBarItem { }
}
