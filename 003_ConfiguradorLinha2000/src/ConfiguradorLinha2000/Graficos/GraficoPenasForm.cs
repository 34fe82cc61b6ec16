using System.Windows.Forms;
using Grafico;

namespace ConfiguradorLinha2000.Graficos
{
    /// <summary>
    /// The chart's pens panel: the pens with their check (shown or hidden) and the cursor button.
    /// </summary>
    public class GraficoPenasForm : Form
    {
        /// <summary>
        /// The pen names, separated by ':'.
        /// </summary>
        public static string nomesDasPenas;
        public CheckedListBox penasCheckedListBox = new CheckedListBox();
        public Button addCursorBtn = new Button();

        public GraficoPenasForm(GraficoOnLine grafico)
        {
            penasCheckedListBox.Dock = DockStyle.Fill;
            addCursorBtn.Dock = DockStyle.Bottom;
            addCursorBtn.Text = "Cursor";
            Controls.Add(penasCheckedListBox);
            Controls.Add(addCursorBtn);
        }

        public void CheckPenasListBox(int idDaPena, bool marcada)
        {
            penasCheckedListBox.SetItemChecked(idDaPena, marcada);
        }

        public void DesabilitarComponentes()
        {
        }
    }
}
