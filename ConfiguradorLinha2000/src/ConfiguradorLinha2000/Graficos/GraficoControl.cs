using System;
using System.Windows.Forms;
using Grafico;

namespace ConfiguradorLinha2000.Graficos
{
    /// <summary>
    /// The small control window a chart gets while it floats outside the main window (the T key
    /// shows and hides it): start, pause, auto scroll, grid and legend of that chart.
    /// </summary>
    public class GraficoControl : Form
    {
        readonly FlowLayoutPanel botoes = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };

        public GraficoControl(GraficoOnLine grafico)
        {
            Text = "Controle do Gráfico";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Botao("Iniciar (S)", () => grafico.startBtn_Click(null, null));
            Botao("Pausar (P)", () => grafico.pauseBtn_Click(null, null));
            Botao("Auto Scroll (A)", () => grafico.SetarAutoScroll());
            Botao("Grade", () => grafico.SetarGrade());
            Botao("Legenda (L)", () => grafico.SetarLegenda());
            Controls.Add(botoes);
        }

        void Botao(string texto, Action acao)
        {
            Button b = new Button { Text = texto, AutoSize = true };
            b.Click += (s, e) => acao();
            botoes.Controls.Add(b);
        }
    }
}
