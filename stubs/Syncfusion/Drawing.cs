// Stand-in for the Syncfusion library (Syncfusion.Drawing, the brushes of Essential Chart and the
// gradient panels). Only the members the program calls.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Drawing
{
    public enum GradientStyle
    {
        ForwardDiagonal
    }

    /// <summary>
    /// A fill: one colour, or a gradient of several colours (the first is used where one is needed).
    /// </summary>
    public class BrushInfo
    {
        internal readonly GradientStyle? estilo;
        internal readonly Color[] cores;

        public BrushInfo(Color cor)
        {
            cores = new[] { cor };
        }

        public BrushInfo(GradientStyle estilo, Color[] cores)
        {
            this.estilo = estilo;
            this.cores = cores;
        }

        internal Color Cor
        {
            get { return cores.Length > 0 ? cores[0] : Color.Empty; }
        }

        public Color BackColor
        {
            get { return Cor; }
        }

        /// <summary>Fills the rectangle: a diagonal gradient between the first and last colour, or the one colour.</summary>
        internal void Pintar(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0)
                return;
            if (estilo == GradientStyle.ForwardDiagonal && cores.Length > 1)
            {
                using (Brush b = new LinearGradientBrush(r, cores[0], cores[cores.Length - 1], LinearGradientMode.ForwardDiagonal))
                    g.FillRectangle(b, r);
            }
            else
            {
                using (Brush b = new SolidBrush(Cor))
                    g.FillRectangle(b, r);
            }
        }
    }
}
