using System.Drawing;
using System.Windows.Forms;
using Grafico;

namespace ConfiguradorLinha2000.Graficos
{
    /// <summary>
    /// The chart's pens panel ("Configurar Penas"): one entry per series, checked while it is shown;
    /// the selected entry is the chart's current pen, which the cursor and colour buttons act on.
    /// </summary>
    public class GraficoPenasForm : Form
    {
        /// <summary>
        /// The pen names, separated by ':'.
        /// </summary>
        public static string nomesDasPenas;
        public CheckedListBox penasCheckedListBox = new CheckedListBox();
        public ToolStripButton addCursorBtn = new ToolStripButton("Cursor");
        ToolStripButton cursorLimiteBtn = new ToolStripButton("Limite");
        ToolStripButton corBtn = new ToolStripButton("Cor");
        /// <summary>
        /// Set while an entry is added, so its check does not count as showing the pen.
        /// </summary>
        bool adicionando;

        public GraficoPenasForm(GraficoOnLine grafico)
        {
            Text = "Penas";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            // It is shown and hidden by the chart's "Configurar Penas" button.
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(180, 240);
            penasCheckedListBox.Dock = DockStyle.Fill;
            penasCheckedListBox.CheckOnClick = true;
            penasCheckedListBox.ItemCheck += (s, e) =>
            {
                if (!adicionando)
                    grafico.Mostrar_OcultarPena(e.Index, e.NewValue == CheckState.Checked);
            };
            penasCheckedListBox.SelectedIndexChanged += (s, e) =>
            {
                grafico.idDaPenaAtual = penasCheckedListBox.SelectedIndex;
                addCursorBtn.Enabled = cursorLimiteBtn.Enabled = corBtn.Enabled = true;
            };
            addCursorBtn.Click += (s, e) => grafico.Adicionar_RemoverCursor(grafico.idDaPenaAtual);
            cursorLimiteBtn.Click += (s, e) => grafico.Adicionar_RemoverCursorMarcacao(grafico.idDaPenaAtual);
            corBtn.Click += (s, e) => grafico.AlterarCorDaPena(new ColorPickerEx().ShowColorPicker(MousePosition), grafico.idDaPenaAtual);
            Controls.Add(penasCheckedListBox);
            Controls.Add(new ToolStrip(addCursorBtn, cursorLimiteBtn, corBtn) { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden });
        }

        /// <summary>
        /// Lists a new series, checked (shown).
        /// </summary>
        public void AdicionarPena(string nome)
        {
            adicionando = true;
            penasCheckedListBox.Items.Add(nome, true);
            adicionando = false;
        }

        public void CheckPenasListBox(int idDaPena, bool marcada)
        {
            penasCheckedListBox.SetItemChecked(idDaPena, marcada);
        }

        /// <summary>
        /// Before the pens are reloaded: no pen selected, and the buttons that act on the selected
        /// pen wait for a new selection.
        /// </summary>
        public void DesabilitarComponentes()
        {
            penasCheckedListBox.ClearSelected();
            addCursorBtn.Enabled = cursorLimiteBtn.Enabled = corBtn.Enabled = false;
        }
    }
}
