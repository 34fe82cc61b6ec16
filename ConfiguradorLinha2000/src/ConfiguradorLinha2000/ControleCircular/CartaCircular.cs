using System.Windows.Forms;

namespace ConfiguradorLinha2000.ControleCircular
{
    /// <summary>
    /// The chart card the user drags onto the chart: it shows its time span over its picture and
    /// holds it in c, the Objetos.CartaCircular that is dragged. A new Tempo makes a new c, so the
    /// card dropped before (the chart's current one) keeps its own.
    /// </summary>
    public class CartaCircular : UserControl
    {
        public ConfiguradorLinha2000.Objetos.CartaCircular c = new ConfiguradorLinha2000.Objetos.CartaCircular();

        public int Tempo
        {
            get { return c.Tempo; }
            set { c = new ConfiguradorLinha2000.Objetos.CartaCircular { Tempo = value, UnidadeDeTempo = c.UnidadeDeTempo }; Invalidate(); }
        }

        public string UnidadeDeTempo
        {
            get { return c.UnidadeDeTempo; }
            set { c.UnidadeDeTempo = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Tempo + " " + UnidadeDeTempo, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
