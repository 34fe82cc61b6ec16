// Stand-in for the Syncfusion Windows Forms library (Syncfusion.Windows.Forms: the Office 2007 form).
// Only the members the program calls.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public enum VisualStyle
    {
        Office2007
    }

    /// <summary>A plain form; the Office 2007 caption colours are kept only as settings.</summary>
    public class Office2007Form : Form
    {
        public Color CaptionForeColor { get; set; }
        public bool UseOffice2007SchemeBackColor { get; set; }
    }
}
