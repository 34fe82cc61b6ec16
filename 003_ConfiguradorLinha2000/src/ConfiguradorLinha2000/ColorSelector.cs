using System.Drawing;
using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// The colour dialog ColorPickerEx opens (not the Color_Selector resource class); getColor
    /// gives Transparent when no colour was chosen (no palette in it yet).
    /// </summary>
    public class ColorSelector : Form
    {
        Color corEscolhida = Color.Transparent;

        public ColorSelector(Color cor)
        {
        }

        public ColorSelector(Color cor, Point local)
        {
        }

        public Color getColor()
        {
            return corEscolhida;
        }
    }
}
