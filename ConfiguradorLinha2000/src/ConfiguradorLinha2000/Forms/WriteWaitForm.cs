/*
 * Writes a configuration to an instrument from a borderless wait dialog, once for each node
 * address from _start to _stop, on one of two background workers chosen at load. Constructors
 * taking string and char lists set _tipo to 0, which runs ThreadDeEscrita: it checks the
 * connection and a version register, then writes registers from the last index down and coils from
 * the first up, updating regLbl and the progress bar through Invoke. The ValWrite constructor sets
 * _tipo to 1, which runs backgroundWorker2_DoWork over a serial port it opens itself. Either
 * worker's completion closes the form, and the public fail and FATAL_ERROR fields hold the
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000.Forms
{
    public partial class WriteWaitForm : Form
    {
        /// <summary>
        /// Register indices that the _tipo 0 loop skips. They are filled from the model's
        /// IgnorarRegistros text, split on ';', and only parts that parse as integers are kept, so
        /// "3;x;7" gives 3 and 7.
        /// </summary>
        private List<Int32> registrosIgnorar = new List<Int32>();

        /// <summary>
        /// Leaves _val and _coils unset and _tipo at its default of 0.
        /// </summary>
        public WriteWaitForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// _start and _stop stay at 0, so one pass runs for address 0, and registroVersao stays 0,
        /// so the version check uses index 0.
        /// </summary>
        public WriteWaitForm(List<String> val, List<Char> coils)
        {
            this.InitializeComponent();
            this._val = val;
            this._coils = coils;
            this._tipo = 0;
        }
        /// <summary>
        /// Same as above, with an address range; no registers are ignored, and the version register
        /// index stays 0.
        /// </summary>
        public WriteWaitForm(List<String> val, List<Char> coils, int start, int stop)
        {
            this.InitializeComponent();
            this._val = val;
            this._coils = coils;
            this._tipo = 0;

            this._start = start;
            this._stop = stop;
        }
        /// <summary>
        /// Also loads the model by name, keeps it in md, and fills registrosIgnorar from its
        /// IgnorarRegistros.
        /// </summary>
        public WriteWaitForm(List<String> val, List<Char> coils, int start, int stop, String modelo)
        {
            this.InitializeComponent();
            this._val = val;
            this._coils = coils;
            this._tipo = 0;

            this._start = start;
            this._stop = stop;

            md = new DAL.SQLCE.ModeloDal().ObterModelosPorNome(modelo);
            var registros = md.IgnorarRegistros.Split(';');
            Int32 indice;
            foreach (var item in registros)
                if (Int32.TryParse(item, out indice))
                    registrosIgnorar.Add(indice);
        }

        /// <summary>
        /// The first entry that ObterRegistrosVersaoPorModelo returns for the model becomes
        /// registroVersao, the index that ThreadDeEscrita reads from the instrument and compares
        /// with _val before writing.
        /// </summary>
        public WriteWaitForm(List<String> val, List<Char> coils, int start, int stop, String modelo, Boolean versaoSoftware)
        {
            this.InitializeComponent();
            this._val = val;
            this._coils = coils;
            this._tipo = 0;
            this._start = start;
            this._stop = stop;
            DAL.SQLCE.ModeloDal modelosdal = new DAL.SQLCE.ModeloDal();
            DAL.SQLCE.RegistroDal registrosdal = new DAL.SQLCE.RegistroDal();
            md = modelosdal.ObterModelosPorNome(modelo);
            registroVersao = registrosdal.ObterRegistrosVersaoPorModelo(md)[0];
            var registros = md.IgnorarRegistros.Split(';');
            Int32 indice;
            foreach (var item in registros)
                if (Int32.TryParse(item, out indice))
                    registrosIgnorar.Add(indice);
        }
        /// <summary>
        /// Sets _tipo to 1, so loading starts backgroundWorker2 with the ValWrite lists instead of
        /// the string and char lists.
        /// </summary>
        public WriteWaitForm(Int32 start, Int32 stop, List<ValWrite> registros, List<ValWrite> coils)
        {
            this.InitializeComponent();
            this._start = start;
            this._stop = stop;
            this._regWrite = registros;
            this._coilsWrite = coils;
            this._tipo = 1;
        }
        private List<String> _val;
        private List<Char> _coils;
        private Int32 _start;
        private Int32 _stop;
        private List<ValWrite> _regWrite;
        private List<ValWrite> _coilsWrite;
        private Int32 _tipo;
        /// <summary>
        /// Set when the user answers No to the version warning or clicks Cancelar.
        /// </summary>
        public bool fail;
        private Modelo md;
        /// <summary>
        /// Set when the instrument is not detected, or when a _tipo 1 write throws.
        /// </summary>
        public bool FATAL_ERROR = false;
        /// <summary>
        /// Used as an index both into the instrument's registers and into _val; defaults to 0.
        /// </summary>
        private Int32 registroVersao = 0;


        /// <summary>
        /// Called from worker threads, so the change is marshalled to the UI thread with Invoke.
        /// The bound check keeps Value at or below Maximum, because setting it past Maximum throws.
        /// </summary>
        void IncrementProgress()
        {
            Invoke(new Action(() =>
                { 
                    if (this.progressBar.Value < this.progressBar.Maximum)
                        this.progressBar.Value += 1; 
                }));
        }

        void ThreadDeEscrita(object sender, DoWorkEventArgs e)
        {
            // Reader.IS_ACQ is a static counter that is raised here and lowered on each way out
            // below: the No answer, the finally block, and the not-detected branch.
            Reader reader = new Reader(true);
            Reader.IS_ACQ++;
            if (reader.ChecarConexao() == true)
            {
                var registro = reader.LerRegistroUsandoConexaoExistente(registroVersao);
                // The register read from the instrument at registroVersao is compared with the
                // 16 bits of the value at the same index in _val. Answering No returns before any
                // register is written.
                if ((ushort)Convert.ToInt32(_val[registroVersao]) != registro)
                    if (Mensageiro.Question("Versão do software incompatível!\r\nContinuar?") == DialogResult.No)
                    {
                        Reader.IS_ACQ--;
                        fail = true;
                        return;
                    }

                var total = this._val.Count();
                // The delay settings come from app.config. enable_write_delay must be exactly
                // "yes". delay_time defaults to 1000 and is passed to Thread.Sleep as
                // milliseconds. range_delay is "low:high" in register indices, and its default
                // "0:0" covers only index 0.
                String modoEscrita = (ConfigurationManager.AppSettings["enable_write_delay"] ?? "no");
                bool habilitarEscritaAtrasada = modoEscrita.Equals("yes");
                int[] delayInterval = null;

                var delay = Convert.ToInt32(ConfigurationManager.AppSettings["delay_time"] ?? "1000");
                if (habilitarEscritaAtrasada)
                {
                    String intervalo = ConfigurationManager.AppSettings["range_delay"] ?? "0:0";
                    var limites = intervalo.Split(':');
                    delayInterval = new int[] { Convert.ToInt32(limites[0]), Convert.ToInt32(limites[1]) };
                }
                

                Writer wr = new Writer(true);

                try
                {
                    // The full register and coil pass goes to each node address from _start to
                    // _stop. When _stop is below _start, nothing is written.
                    for (int i = _start; i <= _stop; i++)
                    {
                        // The bar is reset at the start of each address pass.
                        Invoke(new Action(() =>
                        {
                            progressBar.Maximum = total - 1;
                            progressBar.Value = 0;
                        }));

                        // Registers run from the highest index down to 0. The label number is
                        // Math.Abs(ii - total): with total 50, ii 49 shows 1 and ii 0 shows 50.
                        for (int ii = total - 1; ii >= 0; ii--)
                        {
                            if (threadLeitura.CancellationPending)
                                return;
                            if (!registrosIgnorar.Contains(ii))
                            {
                                // Inside range_delay, the thread sleeps and reads the same
                                // register before writing. With range 10:20 and delay 1000,
                                // register 15 waits one second first.
                                if (habilitarEscritaAtrasada)
                                    if (ii >= delayInterval[0] && ii <= delayInterval[1])
                                    {
                                        System.Threading.Thread.Sleep(delay);
                                        reader.LerRegistro(ii);
                                    }

                                Invoke(new Action(() => { this.regLbl.Text = String.Format("Escrevendo registro {0} de {1}", Math.Abs(ii - total), total); }));

                                // The text is parsed as Int32 and cast to short, which keeps its
                                // low 16 bits, so 65535 is passed as -1. The last argument i is
                                // the node address.
                                var write = wr.EscreverRegistroEX(ii, (short)Convert.ToInt32(_val[ii]), i);

                                IncrementProgress();

                                // A return of 0 counts as a failure. The write is tried once more,
                                // after the same delay step, and only a second 0 shows an error
                                // chosen by reader.getStatus(). Other status codes show nothing,
                                // and the loop goes on in every case.
                                if (write == 0)
                                {
                                    if (habilitarEscritaAtrasada)
                                        if (ii >= delayInterval[0] && ii <= delayInterval[1])
                                        {
                                            System.Threading.Thread.Sleep(delay);
                                            reader.LerRegistro(ii);
                                        }
                                    write = wr.EscreverRegistroEX(ii, (short)Convert.ToInt32(_val[ii]), i);
                                    if (write == 0)
                                    {
                                        switch (reader.getStatus())
                                        {
                                            case 1:
                                                Mensageiro.ShowError("Não é possível realizar a função pedida pelo Mestre!");
                                                break;
                                            case 2:
                                                Mensageiro.ShowError("Endereço do coil ou resgistro fora da faixa permitida!");
                                                break;
                                            case -4:
                                                Mensageiro.ShowError("Valor do campo de dados fora da faixa permitida!");
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                        }

                        total = this._coils.Count();
                        Invoke(new Action(() =>
                        {
                            progressBar.Maximum = total - 1;
                            progressBar.Value = 0;
                        }));
                        // Coils are written from index 0 upward, and the label shows ii, so its
                        // count starts at 0.
                        for (int ii = 0; ii < total; ii++)
                        {
                            if (threadLeitura.CancellationPending)
                                return;
                            Invoke(new Action(() => { this.regLbl.Text = String.Format("Escrevendo coil {0} de {1}", ii, total); }));
                            wr.EscreverCoilEX(ii, Convert.ToChar(_coils[ii]), i);

                            IncrementProgress();
                        }
                    }
                }
                catch (Exception)
                {

                    throw;
                }
                finally
                {
                    // Runs after normal completion, after a cancel return and after an exception,
                    // so IS_ACQ stays balanced.
                    Reader.IS_ACQ--;
                    wr = null;
                    reader = null;
                }
            }
            else
            {
                // Nothing is written on this path. FATAL_ERROR is set, and the completion handler
                // still closes the form.
                Reader.IS_ACQ--;
                FATAL_ERROR = true;
                Mensageiro.ShowError("Instrumento não detectado!");
            }
        }
        /// <summary>
        /// Runs on the UI thread once DoWork ends by any path, including an exception, and closes
        /// the form.
        /// </summary>
        void FinalizacaoDaThred(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// _tipo picks the worker. Writing begins only when the form loads, so the form has to be
        /// shown to start it.
        /// </summary>
        private void WriteWaitForm_Load(object sender, EventArgs e)
        {
            if (this._tipo == 0)
                threadLeitura.RunWorkerAsync();
            else
                backgroundWorker2.RunWorkerAsync();
        }

        /// <summary>
        /// Opens the serial port and closes it after both loops. Each ValWrite item is passed to
        /// EscreverConfiguracaoEX together with the current address.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            var logger = "Log file created on " + DateTime.Now + "\r\n";
            var wr = new Writer();
            wr.OpenSerial();
            // Every register and coil item is written once per count, until the user cancels. A
            // failing item is logged, sets FATAL_ERROR, and the next one is still tried.
            for (int count = _start; count <= this._stop; count++)
            {

                foreach (var item in _regWrite)
                {
                    if (backgroundWorker2.CancellationPending)
                        break;
                    try
                    {
                        wr.EscreverConfiguracaoEX(item, count);
                        logger += "Register Write " + item.NomeDoRegistro + " value " + item.valor + "\r\n";
                    }
                    catch 
                    {
                        FATAL_ERROR = true;
                        logger += "Register error: " + item.NomeDoRegistro + " value " + item.valor + "\r\n";
                    }
                }
                foreach (var item in _coilsWrite)
                {
                    if (backgroundWorker2.CancellationPending)
                        break;
                    try
                    {
                        wr.EscreverConfiguracaoEX(item, count);
                        logger += "Coil Write " + item.NomeDoRegistro + " value " + item.valor + "\r\n";
                    }
                    catch
                    {
                        FATAL_ERROR = true;
                        logger += "Coil error: " + item.NomeDoRegistro + " value " + item.valor + "\r\n";
                    }
                }
            }
            wr.CloseSerial();
        }

        /// <summary>
        /// Closes the form when the _tipo 1 write ends.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // CancelAsync only raises CancellationPending, and the writing stops at the next register
            // or coil. The form closes at once, and fail lets the caller tell a cancel from a
            // finished write.
            this.threadLeitura.CancelAsync();
            this.backgroundWorker2.CancelAsync();
            this.fail = true;
            Close();
        }
    }
}
