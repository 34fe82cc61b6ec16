/*
 * Edits seven application settings in a dialog built entirely in code. The constructor lays out
 * label and field pairs in a two-column table, then fills each field from Settings.Default. Salvar
 * writes the fields back and persists them. Every setting is stored as a string, so the combo
 * index and the checkbox are converted to and from text. Cancel closes the dialog without writing
 * anything.
 */
using System;
using System.Windows.Forms;
using ConfiguradorLinha2000.Properties;

namespace ConfiguradorLinha2000.Forms
{
    /// <summary>
    /// Configurações avançadas: as que nenhuma outra tela edita (erro de comunicação, tempos, pontos do histórico).
    /// </summary>
    public class OptionsForm : Syncfusion.Windows.Forms.Office2007Form
    {
        public ComboBox commErrorTypeCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
        public TextBox commErrorValueTxt = new TextBox();
        public CheckBox commErrorDbSaveChk = new CheckBox { Text = "Gravar no banco durante erro de comunicação", AutoSize = true };
        public TextBox scanMinTimeTxt = new TextBox();
        public TextBox dbSaveTimeTxt = new TextBox();
        public TextBox flushTimeTxt = new TextBox();
        public TextBox recoverMaxPointsTxt = new TextBox();
        public Button salvarBtn = new Button { Text = "Salvar" };

        public OptionsForm()
        {
            Text = "Configurações Avançadas";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The order of these items matters because comm_error_type stores the selected index:
            // 0, 1 and 2 map to these three choices in this order.
            commErrorTypeCombo.Items.AddRange(new object[] { "Repetir o último valor", "Zero", "Valor personalizado" });
            Button cancelarBtn = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
            // Cells fill in the order controls are added, so each Linha call puts its label in the
            // left cell and its field in the right cell of a new row.
            TableLayoutPanel t = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            Linha(t, "Em erro de comunicação:", commErrorTypeCombo);
            Linha(t, "Valor personalizado:", commErrorValueTxt);
            // The empty label keeps the checkbox in the right column.
            Linha(t, "", commErrorDbSaveChk);
            Linha(t, "Tempo mínimo de leitura (ms):", scanMinTimeTxt);
            Linha(t, "Gravação no banco (s):", dbSaveTimeTxt);
            Linha(t, "Gravação do flush (ms):", flushTimeTxt);
            Linha(t, "Máximo de pontos do histórico:", recoverMaxPointsTxt);
            // A Control passed as the label is placed as is, so Salvar goes left and Cancelar
            // right.
            Linha(t, salvarBtn, cancelarBtn);
            Controls.Add(t);
            AcceptButton = salvarBtn;
            CancelButton = cancelarBtn;
            salvarBtn.Click += Salvar;

            // A null setting converts to 0. Non-numeric text makes Convert throw, and an index
            // outside 0..2 makes SelectedIndex throw.
            commErrorTypeCombo.SelectedIndex = Convert.ToInt32(Settings.Default.comm_error_type);
            commErrorValueTxt.Text = Settings.Default.comm_error_value;
            // Only the exact text "1" checks the box.
            commErrorDbSaveChk.Checked = Settings.Default.comm_error_dbsave == "1";
            scanMinTimeTxt.Text = Settings.Default.scan_min_time;
            dbSaveTimeTxt.Text = Settings.Default.db_save_time;
            flushTimeTxt.Text = Settings.Default.flush_time;
            recoverMaxPointsTxt.Text = Settings.Default.recover_max_points;
        }

        static void Linha(TableLayoutPanel t, object rotulo, Control campo)
        {
            // Any label that is neither a Control nor a string fails the cast with
            // InvalidCastException.
            Control r = rotulo as Control ?? new Label { Text = (string)rotulo, AutoSize = true, Anchor = AnchorStyles.Left };
            t.Controls.Add(r);
            t.Controls.Add(campo);
        }

        void Salvar(object sender, EventArgs e)
        {
            Settings.Default.comm_error_type = commErrorTypeCombo.SelectedIndex.ToString();
            Settings.Default.comm_error_value = commErrorValueTxt.Text;
            Settings.Default.comm_error_dbsave = commErrorDbSaveChk.Checked ? "1" : "0";
            Settings.Default.scan_min_time = scanMinTimeTxt.Text;
            Settings.Default.db_save_time = dbSaveTimeTxt.Text;
            Settings.Default.flush_time = flushTimeTxt.Text;
            Settings.Default.recover_max_points = recoverMaxPointsTxt.Text;
            // Without Save, the changes last only until the application exits.
            Settings.Default.Save();
            // On a modal dialog, setting DialogResult closes the form and returns OK to
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
