using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// The colour dialog ColorPickerEx opens (not the Color_Selector resource class): a palette of
    /// the named colours, where a click chooses one and closes it. getColor gives Transparent when
    /// it was closed without a choice, which the callers take as "keep the colour".
    /// </summary>
    public class ColorSelector : Form
    {
        Color corEscolhida = Color.Transparent;
        public FlowLayoutPanel paleta = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(2) };

        public ColorSelector(Color cor)
        {
            Text = "Cores";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            foreach (KnownColor k in Enum.GetValues(typeof(KnownColor)))
            {
                Color c = Color.FromKnownColor(k);
                // The colours of the Windows theme and Transparent are left out: 140 colours.
                if (c.IsSystemColor || c.A < 255)
                {
                    continue;
                }
                Button b = new Button { BackColor = c, FlatStyle = FlatStyle.Flat, Size = new Size(16, 16), Margin = new Padding(1) };
                b.Click += (s, e) =>
                {
                    corEscolhida = ((Button)s).BackColor;
                    DialogResult = DialogResult.OK;
                };
                paleta.Controls.Add(b);
            }
            Controls.Add(paleta);
            ClientSize = new Size(14 * 18 + 4, 10 * 18 + 4);
        }

        public ColorSelector(Color cor, Point local) : this(cor)
        {
            StartPosition = FormStartPosition.Manual;
            Location = local;
        }

        public Color getColor()
        {
            return corEscolhida;
        }
    }
}
