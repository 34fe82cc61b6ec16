/*
 * Builds a fixed-size dialog in code to add and remove alarms on the list the caller passes in.
 * The form keeps that list itself, not a copy, so each Adicionar or Remover changes the caller's
 * alarms at once, and closing the dialog undoes nothing. After every change Listar rebuilds the
 * list box from the list, which keeps each row at the same index as its alarm; Remover relies on
 * that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000.Alarmes
{
    /// <summary>
    /// Alarmes do gráfico: acrescenta e remove set-points nas penas. Edita a própria lista do gráfico,
    /// que o ChecaAlarme percorre; Pena é o índice da pena (o mesmo das fontes de dados do gráfico).
    /// </summary>
    public class AlarmeConfForm : Syncfusion.Windows.Forms.Office2007Form
    {
        public ListBox alarmesList = new ListBox { Location = new Point(10, 10), Size = new Size(300, 120) };
        public TextBox nomeTxt = new TextBox { Location = new Point(75, 140), Size = new Size(150, 20) };
        public ComboBox penaCombo = new ComboBox { Location = new Point(75, 168), Size = new Size(150, 20), DropDownStyle = ComboBoxStyle.DropDownList };
        public ComboBox tipoCombo = new ComboBox { Location = new Point(75, 196), Size = new Size(150, 20), DropDownStyle = ComboBoxStyle.DropDownList };
        public TextBox setPointTxt = new TextBox { Location = new Point(75, 224), Size = new Size(150, 20) };
        public Button adicionarBtn = new Button { Text = "Adicionar", Location = new Point(235, 138) };
        public Button removerBtn = new Button { Text = "Remover", Location = new Point(235, 168) };
        List<Alarme> alarmes;

        public AlarmeConfForm(List<Alarme> alarmes, List<Pena> penas)
        {
            this.alarmes = alarmes;
            Text = "Alarmes do Gráfico";
            ClientSize = new Size(320, 290);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // Esc triggers this button too, since it is the CancelButton, so both close the dialog
            // with OK; the edits are already in the list either way.
            Button fecharBtn = new Button { Text = "Fechar", Location = new Point(235, 255), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { alarmesList,
                new Label { Text = "Nome:", Location = new Point(10, 143), AutoSize = true }, nomeTxt,
                new Label { Text = "Pena:", Location = new Point(10, 171), AutoSize = true }, penaCombo,
                new Label { Text = "Tipo:", Location = new Point(10, 199), AutoSize = true }, tipoCombo,
                new Label { Text = "Set-point:", Location = new Point(10, 227), AutoSize = true }, setPointTxt,
                adicionarBtn, removerBtn, fecharBtn });
            // Combo items follow the order of penas, so the selected index stored as Pena is the
            // pena's position in that list.
            penaCombo.Items.AddRange(penas.Select(p => (object)p.nomeDaPena).ToArray());
            tipoCombo.Items.AddRange(Enum.GetNames(typeof(Alarme.TIPOALARME)));
            // With no penas the combo stays unselected, and Adicionar refuses every alarm.
            if (penaCombo.Items.Count > 0)
                penaCombo.SelectedIndex = 0;
            tipoCombo.SelectedIndex = 0;
            adicionarBtn.Click += Adicionar;
            removerBtn.Click += Remover;
            CancelButton = fecharBtn;
            Listar();
        }

        void Listar()
        {
            alarmesList.Items.Clear();
            foreach (Alarme a in alarmes)
                alarmesList.Items.Add(a.NomeDoAlarme + " - " + a.TagPena + " - " + a.TipoDoAlarme + " " + a.SetPoint);
        }

        void Adicionar(object sender, EventArgs e)
        {
            // TryParse reads the set-point in the current culture, so the decimal separator typed
            // must match it. The name check is an exact, case-sensitive match.
            double setPoint;
            // ChecaAlarme reconhece um alarme disparado pelo nome, então o nome não se repete.
            if (nomeTxt.Text == "" || penaCombo.SelectedIndex < 0 || !double.TryParse(setPointTxt.Text, out setPoint)
                || alarmes.Any(a => a.NomeDoAlarme == nomeTxt.Text))
            {
                Mensageiro.ShowError("Informe um nome novo, a pena e um set-point numérico.");
                return;
            }
            Alarme al = new Alarme();
            al.NomeDoAlarme = nomeTxt.Text;
            al.Pena = penaCombo.SelectedIndex;
            al.TagPena = penaCombo.Text;
            // The type is the combo index cast to the enum, which matches when TIPOALARME's values
            // run 0, 1, 2… in the order Enum.GetNames lists them.
            al.TipoDoAlarme = (Alarme.TIPOALARME)tipoCombo.SelectedIndex;
            al.SetPoint = setPoint;
            alarmes.Add(al);
            Listar();
        }

        void Remover(object sender, EventArgs e)
        {
            if (alarmesList.SelectedIndex < 0)
                return;
            alarmes.RemoveAt(alarmesList.SelectedIndex);
            Listar();
        }
    }
}
