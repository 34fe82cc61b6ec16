using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfiguradorLinha2000.Forms
{
    /// <summary>
    /// Calendário aberto por DateSelect no ponto da tela dado. O dia clicado fica em dataSelecionada
    /// (à meia-noite; quem chama acrescenta a hora) e a janela fecha; fechada sem escolha, fica
    /// DateTime.MinValue.
    /// </summary>
    public class CalendarioForm : Form
    {
        public DateTime dataSelecionada;
        public MonthCalendar calendario = new MonthCalendar { MaxSelectionCount = 1 };

        public CalendarioForm(Point local)
        {
            Text = "Data";
            StartPosition = FormStartPosition.Manual;
            Location = local;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Controls.Add(calendario);
            ClientSize = calendario.Size;
            calendario.DateSelected += (s, e) =>
            {
                dataSelecionada = e.Start.Date;
                Close();
            };
        }
    }
}
