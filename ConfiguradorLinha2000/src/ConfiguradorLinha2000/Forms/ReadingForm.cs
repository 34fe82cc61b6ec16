using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    /// <summary>
    /// Read counterpart of WriteWaitForm: shown as a dialog, it fills the caller's array in place
    /// with the instrument's registers (or coils) 0..n-1, where n is the array length.
    /// </summary>
    public partial class ReadingForm : Form
    {
        /// <summary>
        /// Registers read per request. The device refuses more than 125.
        /// </summary>
        private const int TAMANHO_BLOCO = 125;

        private int[] _registros;
        private bool[] _coils;
        /// <summary>
        /// Set when the instrument does not answer. The array then holds only the blocks read
        /// before the failure.
        /// </summary>
        public bool FATAL_ERROR = false;

        public ReadingForm(ref int[] registros)
        {
            this.InitializeComponent();
            this._registros = registros;
        }

        public ReadingForm(ref bool[] coils)
        {
            this.InitializeComponent();
            this._coils = coils;
        }

        private void ReadingForm_Load(object sender, EventArgs e)
        {
            threadLeitura.RunWorkerAsync();
        }

        void ThreadDeLeitura(object sender, DoWorkEventArgs e)
        {
            Reader reader = new Reader(true);
            Reader.IS_ACQ++;
            try
            {
                if (!reader.ChecarConexao())
                {
                    FATAL_ERROR = true;
                    return;
                }
                int total = _registros != null ? _registros.Length : _coils.Length;
                string nome = _registros != null ? "registro" : "coil";
                Invoke(new Action(() => { progressBar.Maximum = total; }));
                for (int inicio = 0; inicio < total; inicio += TAMANHO_BLOCO)
                {
                    int qtd = Math.Min(TAMANHO_BLOCO, total - inicio);
                    if (_registros != null)
                    {
                        int[] bloco = reader.LerMultiplosRegistros(inicio, qtd, true, true);
                        if (bloco == null)
                        {
                            FATAL_ERROR = true;
                            return;
                        }
                        Array.Copy(bloco, 0, _registros, inicio, qtd);
                    }
                    else
                    {
                        bool[] bloco = new bool[qtd];
                        reader.LerMultiplosCoils(inicio, qtd, ref bloco, true);
                        Array.Copy(bloco, 0, _coils, inicio, qtd);
                    }
                    Invoke(new Action(() =>
                    {
                        progressBar.Value = inicio + qtd;
                        regLbl.Text = String.Format("Lendo {0} {1} de {2}", nome, inicio + qtd, total);
                    }));
                }
            }
            finally
            {
                Reader.IS_ACQ--;
                // The connection opened here is closed now, so the finalizer does not close a
                // connection opened later by someone else.
                reader.FecharConexao();
                GC.SuppressFinalize(reader);
            }
        }

        void FinalizacaoDaThread(object sender, RunWorkerCompletedEventArgs e)
        {
            if (FATAL_ERROR)
                Mensageiro.ShowError("Instrumento não detectado!");
            Close();
        }
    }
}
