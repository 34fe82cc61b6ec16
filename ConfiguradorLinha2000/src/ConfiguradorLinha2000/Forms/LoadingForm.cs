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
        /// fim do laço, as deixaria desabilitadas e esta janela aberta. O laço roda num bloco finally, onde o
        /// Abort espera: caindo dentro de um tratamento de mensagem, o Mono o tomaria por erro e fecharia todas
        /// as janelas (Application.Exit). O laço vê o pedido de Abort e sai.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            try { }
            finally
            {
                Show();
                while ((Thread.CurrentThread.ThreadState & ThreadState.AbortRequested) == 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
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
