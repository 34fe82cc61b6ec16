using System;
using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Janela de espera mostrada com ShowDialog na sua própria thread enquanto outra thread trabalha;
    /// quem a abre encerra a thread ao terminar.
    /// </summary>
    public partial class LoadingForm : Form
    {
        public LoadingForm()
        {
            InitializeComponent();
        }

        public LoadingForm(string texto)
        {
            InitializeComponent();
            textoLbl.Text = texto;
        }

        /// <summary>
        /// Mostra a barra de progresso de 0 a maximo, avançando passo a cada PerformStep.
        /// Os métodos públicos são chamados da thread de trabalho, por isso passam pelo Invoke.
        /// </summary>
        public void EnableProgressBar(int maximo, int passo)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => EnableProgressBar(maximo, passo)));
                return;
            }
            progressBar.Maximum = maximo;
            progressBar.Step = passo;
            progressBar.Value = 0;
            progressBar.Visible = true;
        }

        public void ChangeText(string texto)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => ChangeText(texto)));
                return;
            }
            textoLbl.Text = texto;
        }

        public void PerformStep()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(PerformStep));
                return;
            }
            progressBar.PerformStep();
        }
    }
}
