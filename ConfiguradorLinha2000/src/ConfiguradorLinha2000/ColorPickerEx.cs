/*
 * Shows the ColorSelector dialog modally and returns the color it reports. Each overload seeds the
 * dialog with an empty Color and reads getColor before disposing the form.
 */
using System.Drawing;

namespace ConfiguradorLinha2000
{
    public class ColorPickerEx
    {
        public Color ShowColorPicker()
        {
            // The default struct value, equal to Color.Empty, is the dialog's starting color.
            Color cl = new Color();
            ColorSelector form = new ColorSelector(cl);

            form.ShowDialog();
            cl = form.getColor();
            form.Dispose();
            return cl;
        }
        public Color ShowColorPicker(Point location)
        {
            Color cl = new Color();
            ColorSelector form = new ColorSelector(cl, location);

            form.ShowDialog();
            cl = form.getColor();
            form.Dispose();
            return cl;
        }
    }
}
