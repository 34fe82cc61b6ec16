using System;
using System.Threading;
using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Janela de espera mostrada com ShowDialog na sua própria thread enquanto outra thread trabalha;
    /// quem a abre encerra a thread (Thread.Abort) ao terminar.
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
        /// Roda a janela no laço de mensagens da sua thread e a fecha quando a thread é abortada. Não é
        /// modal: no Mono o ShowDialog desabilitaria as janelas das outras threads, e o Abort, saltando o
        /// fim do laço, as deixaria desabilitadas e esta janela aberta.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try
            {
                Application.Run(this);
            }
            catch (ThreadAbortException)
            {
                Dispose();
            }
            return DialogResult;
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
