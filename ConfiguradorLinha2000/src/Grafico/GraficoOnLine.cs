/*
 * Runs the live acquisition on thread-pool timers and the logger download on a BackgroundWorker,
 * and reacts to the end of a chart. IniciarThread and IniciarThreadDeVerificacaoAlarme give the
 * reader (Aquisitor), the flusher (SaveFlush) and the alarm checker (ChecaAlarme) the same
 * bindingsSources tables and the same autoEvent, which AtualizarPenas also waits on before it
 * touches the tables. The DB saver shares the tables but is paced by its own state object. Each
 * Iniciar method has a Finalizar counterpart that disposes the timers it created. SaveFlush raises
 * ChartEnding and ChartEnded on its timer thread, and the handlers marshal the image save and the
 * X range reset onto the UI thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Threading;
using ConfiguradorLinha2000;
using System.Collections.Generic;
using System.IO;
using Syncfusion.Windows.Forms.Chart;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Graficos;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization.Formatters.Binary;
using Syncfusion.Windows.Forms;


namespace Grafico
{
    public partial class GraficoOnLine : Office2007Form
    {        
        /// <summary>
        /// Reads a block of registers through Aquisitor: first after 10 ms, then every scan_time
        /// ms, on a thread-pool thread.
        /// </summary>
        System.Threading.Timer stateTimer;
        /// <summary>
        /// Flushes the pen tables through SaveFlush, every flush_time ms, or every
        /// circularChartFlushTime ms for a circular chart.
        /// </summary>
        System.Threading.Timer flushTimer;
        System.Threading.Timer alarmTimer;
        System.Threading.Timer dbSaveTimer;
        
        
        
        /// <summary>
        /// All three are in milliseconds once read; db_save_time is converted from seconds by
        /// IniciarThreadSalvamentoDB.
        /// </summary>
        int scan_time, db_save_time, flush_time;
        Aquisitor aq;
        DBSave dal;
        SaveFlush flush;
        ChecaAlarme alarmCheck;
        ChartInteractiveCursor cursorDoGrafico;
        ChartInteractiveCursor cursorDoGraficoLimite;
        /// <summary>
        /// Moved to the current time by Tick on each auto scroll second.
        /// </summary>
        public DateTime dataNow;
        public DateTime dataInicio;
        OpenFileDialog op;
        public GraficoPenasForm graficoConf;
        bool movimentoDoGrafico = false;
        public bool modoOffline { get; set; }
        /// <summary>
        /// Set by AquisicaoLogger and cleared only when the download completes without error.
        /// </summary>
        public bool logger;
        public bool isCircularChart;
        public bool isFirstTime;
        public ConfiguradorLinha2000.Logger.Logger lg
        {
            get;
            set;
        }
        /// <summary>
        /// Set by the worker thread on failure and read by FinalizacaoDaLeituraDoLogger;
        /// AquisicaoLogger clears it before each download.
        /// </summary>
        bool errorOnLoggerLoad;
        int lastMousePosition;
        /// <summary>
        /// Index into penas of the pen the engineering unit box edits; an index out of range is
        /// ignored by that handler.
        /// </summary>
        public int idDaPenaAtual;
        int angulo;
        int circularChartFlushTime;
        /// <summary>
        /// Decimal places per input, by pen index; InicializarGraficoDefault gives 0 to pens past
        /// its end.
        /// </summary>
        int[] CASAS_DECIMAIS;
        int indexFormatoLinear = 0;
        Color lastColor;
        /// <summary>
        /// UI-thread timer for auto scroll, started and stopped by the auto scroll check box.
        /// </summary>
        System.Windows.Forms.Timer tmr;
        System.Windows.Forms.Timer suicide;
        ConfiguracaoGrafico _conf;
        List<Alarme> al;
        ChartTitle legendaEmEdicao;
        ConfiguradorLinha2000.Objetos.CartaCircular cartaAtual;
        GraficoControl ctr;
        Point localLegenda;

        public MyChart grafico;
        
        private void IniciarThread()
        {
            // pega o tempo de scan do XML para realizar o agendamento do scan
            try
            {
                // Any failure to read or convert the setting falls back to 300 ms.
                scan_time = Convert.ToInt32(ConfiguradorLinha2000.Properties.Settings.Default.scan_min_time);
            }
            catch
            {
                scan_time = 300;
            }

            // pega o tempo de flush do XML para realizar o agendamento do mesmo
            try
            {
                flush_time = Convert.ToInt32(ConfiguradorLinha2000.Properties.Settings.Default.flush_time);
            }
            catch
            {
                flush_time = 600000;
            }
            aq = new Aquisitor(bindingsSources, autoEvent, isUpdated, penas, noConn);
            // Counts running acquisitions; FinalizarThread takes it back only when stateTimer
            // exists, so one start pairs with one stop.
            Reader.IS_ACQ++;

            flush = new SaveFlush(bindingsSources, autoEvent);

            TimerCallback timerDelegate = new TimerCallback(aq.LerBlocoDeRegistros);
            TimerCallback flushDelegate = new TimerCallback(flush.FlushDataSets);
            stateTimer = new System.Threading.Timer(timerDelegate, autoEvent, 10, scan_time);
            // The first flush is due one period after the first row of the first table, so that
            // table must hold at least one row (AdicionarPenas starts each with one).
            DateTime d = Convert.ToDateTime(bindingsSources[0].Tables[0].Rows[0][0]);
            int timeToAdd = (int)(DateTime.Now - d).TotalMilliseconds;
            if (!isCircularChart)
            {
                // Example: flush_time 600000 and a first row 240000 ms old give a first flush
                // after 360000 ms; a row older than the period gives 1 ms, an immediate flush.
                int flushDelay = flush_time - timeToAdd > 0 ? flush_time - timeToAdd : 1;
                flushTimer = new System.Threading.Timer(flushDelegate, autoEvent, flushDelay, flush_time);
            }
            else
            {
                int flushDelay = (circularChartFlushTime) - timeToAdd > 0 ? (circularChartFlushTime) - timeToAdd : 1;
                flushTimer = new System.Threading.Timer(flushDelegate, autoEvent, flushDelay, circularChartFlushTime);
            }
            // Each handler ends up subscribed once to this SaveFlush.
            flush.ChartEnding -= new SaveFlush.ChartEndHandler(flush_ChartEnding);
            flush.ChartEnding += new SaveFlush.ChartEndHandler(flush_ChartEnding);

            flush.ChartEnded -= new SaveFlush.ChartEndHandler(flush_ChartEnded);
            flush.ChartEnded += new SaveFlush.ChartEndHandler(flush_ChartEnded);
        }

        private void FinalizarThread()
        {
            // finaliza a thread
            if (stateTimer != null)
            {
                Reader.IS_ACQ--;
                stateTimer.Dispose();
                // flushTimer is created together with stateTimer in IniciarThread, so it is not
                // null here.
                flushTimer.Dispose();
                flushTimer = null;
                stateTimer = null;
                aq = null;
            }
            GC.Collect();
        }

        public void IniciarThreadSalvamentoDB()
        {
            // pega o tempo de salvamento no banco do XML para realizar o agendamento do mesmo
            try
            {
                // The setting is in seconds: "5" gives 5000 ms; a failed read gives 1000 ms.
                db_save_time = Convert.ToInt32(ConfiguradorLinha2000.Properties.Settings.Default.db_save_time)*1000;
            }
            catch
            {
                db_save_time = 1000;
            }
            dal = new DBSave(bindingsSources);

            TimerCallback timerDelegate = new TimerCallback(dal.SalvarDados);

            dbSaveTimer = new System.Threading.Timer(timerDelegate, autoResetDBSave, 10, db_save_time);
        }

        public void FinalizarThreadSalvamentoDB()
        {
            // finaliza a thread
            if (dbSaveTimer != null)
            {
                dbSaveTimer.Dispose();
                dbSaveTimer = null;
                dal = null;
            }
            GC.Collect();
        }

        private void IniciarThreadDeVerificacaoAlarme()
        {
            if (al == null)
            {
                // The alarm list is kept across restarts and created only once.
                al = new List<Alarme>();
            }
            alarmCheck = new ChecaAlarme(al, bindingsSources, autoEvent);
            TimerCallback timerDelegate = new TimerCallback(alarmCheck.VerificarAlarmes);
            // Checks the alarms every second, starting one second from now.
            alarmTimer = new System.Threading.Timer(timerDelegate, autoEvent, 1000, 1000);

        }

        private void FinalizarThreadDeVerificacaoAlarme()
        {
            if (alarmCheck != null)
            {
                alarmCheckTimer.Dispose();
                alarmTimer.Dispose();
                alarmCheckTimer = null;
                alarmTimer = null;
                GC.Collect();
            }
        }      
       
        private void ThreadDeLeituraDoLogger(object sender, DoWorkEventArgs e)
        {
            loggerLoad.WorkerSupportsCancellation = true;
            try
            {
                // The value column is typed double before the Logger fills the tables.
                foreach(DataSet ds in bindingsSources)
                    ds.Tables[0].Columns[1].DataType = typeof(double);

                lg = new ConfiguradorLinha2000.Logger.Logger(bindingsSources);
            }
            catch(Exception error)
            {
                // The prefix is added only once, so an error already wrapped by the Logger keeps
                // its message, and "timeout" becomes "Erro na leitura do logger causada por
                // timeout".
                if (!error.Message.Contains("Erro na leitura do logger causada por"))
                {
                    error = new Exception(string.Format("Erro na leitura do logger causada por {0}", error.Message));
                }
                loggerLoad.CancelAsync();
                // The completion handler reads this flag to show the error instead of building
                // pens.
                errorOnLoggerLoad = true;
                erroNaLeitura = error.Message;
            }
        }

        private void FinalizacaoDaLeituraDoLogger(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread; on error no pen is added and logger stays true.
            if (errorOnLoggerLoad)
            {
                ConfiguradorLinha2000.Mensageiro.ShowError(String.Format("Não foi possível completar a operação.\r\nPossíveis causas: Instrumento não conectado ou não Data-Logger!\r\nCertifique-se de conectar um Data-Logger e tente novamente!\nDetalhes do erro: {0}",erroNaLeitura));
                return;
            }
            int i;
            string[] nomes;
            try
            {
                nomes = GraficoPenasForm.nomesDasPenas.Split(':');
            }
            catch
            {
                nomes = new string[12];
                for (i = 0; i < 12; i++)
                    nomes[i] = "TAG" + i;
            }
            for (i = 0; i < bindingsSources.Count; i++)
            {
                Pena p = new Pena();
                p.numPena = bindingRegisters.Count;
                // Each pen is named after its DataSet, which the Logger created, and is drawn from
                // that DataSet's rows.
                p.nomeDaPena = "Canal " + bindingsSources[i].DataSetName; 
                penas.Add(p);
                InserirDadosNoGrafico(true, bindingsSources[i], i);
                
            }
            // Fits the X range to all downloaded points, as the download has no live window to
            // follow.
            AutoRedimensionarGrafico();

            // Reads the first and last rows of the first table, so the download must have produced
            // at least one row.
            TrayNotification.MensagemTray("Novos dados foram carregados. O total foi de " + bindingsSources.Count + " dados de penas e " + bindingsSources[0].Tables[0].Rows.Count + " pontos.\nO período vai de " + bindingsSources[0].Tables[0].Rows[0][0].ToString() + " até "+bindingsSources[0].Tables[0].Rows[bindingsSources[0].Tables[0].Rows.Count - 1][0].ToString());
            logger = false;
        }

        void flush_ChartEnding(object sender, EventArgs e)
        {
            // Only a circular chart is saved, and only when raised off the UI thread; Invoke
            // blocks the flush thread until the image is written.
            if (isCircularChart && base.InvokeRequired)
            {
                base.Invoke(new ChartImageSave(SalvarImagem));
            }
        }

        private void SalvarImagem ()
        {
            // Images go to Saved\Imagens\<year>\<month> under the application folder.
            if(!Directory.Exists(Application.StartupPath + @"\Saved\Imagens"))
                Directory.CreateDirectory(Application.StartupPath + @"\Saved\Imagens");
            if (!Directory.Exists(Application.StartupPath + @"\Saved\Imagens\" + DateTime.Now.Year))
                Directory.CreateDirectory(Application.StartupPath + @"\Saved\Imagens\" + DateTime.Now.Year);
            if (!Directory.Exists(Application.StartupPath + @"\Saved\Imagens\" + DateTime.Now.Year + @"\" + DateTime.Now.Month))
                Directory.CreateDirectory(Application.StartupPath + @"\Saved\Imagens\" + DateTime.Now.Year + @"\" + DateTime.Now.Month);
            try
            {
                // The previous backup is deleted if it was created after the first row of the
                // current data; the name is cleared either way.
                if (ultimoBackup != string.Empty)
                {
                    DateTime createdTime = File.GetCreationTime(ultimoBackup);
                    if (createdTime.CompareTo(Convert.ToDateTime(bindingsSources[0].Tables[0].Rows[0][0])) > 0)
                        File.Delete(ultimoBackup);
                    ultimoBackup = string.Empty;
                }
                // The file is named by day, month, year, hour and minute, so two saves in the same
                // minute write the same path.
                string path = Application.StartupPath + @"\Saved\Imagens\" + DateTime.Now.Year + @"\" + DateTime.Now.Month + @"\" + DateTime.Now.ToString("dd-MM-yyyy HH.mm") + ".png";
                grafico.SaveImage(path);
                // Clearing the titles also drops the chart title, which the title box handler adds
                // back.
                grafico.Titles.Clear();
                nomeGraficoTxt_TextChanged(null, null);
            }
            catch
            {
            }
        }

        void flush_ChartEnded(object sender, EventArgs e)
        {
            // Re-enters itself on the UI thread, since the chart and the boxes belong to it.
            if (this.InvokeRequired)
            {
                this.Invoke(new SaveFlush.ChartEndHandler(flush_ChartEnded), sender, e);
                return;
            }
            dataInicio = DateTime.Now; 
            if (isCircularChart)
            {
                // A circular chart restarts at now with 8 intervals; the end is Tempo hours ahead,
                // and only the interval type follows UnidadeDeTempo.
                grafico.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(DateTime.Now, DateTime.Now.AddHours(cartaAtual.Tempo), 8, cartaAtual.UnidadeDeTempo == "Horas" ? ChartDateTimeIntervalType.Hours : ChartDateTimeIntervalType.Minutes);
            }
            else
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ChartImageSave(AlterarDateTimeRange));
                }
                else
                {
                    AlterarDateTimeRange();
                }
            }
            // Runs the minimum box's handler again after the range is set.
            minTxt_TextChanged(null, null);
        }

        void AlterarDateTimeRange()
        {
            // The range comes from the unit, period and divisions boxes; ChartAppearance applies
            // it to this form.
            ChartAppearance.ModificarTempoDoGrafico(unidadeTempoCombo.Text, modoOffline, periodoXTextBox.Text, gradeXTextBox.Text,this);
        } 

        public GraficoOnLine()
        {
            InitializeComponent();
            alarmCheckTimer = new System.Windows.Forms.Timer();
            tmr = new System.Windows.Forms.Timer();
            // Every second, while auto scroll has started the timer, Tick moves the X range up to
            // now.
            tmr.Tick += new EventHandler(Tick);
            tmr.Interval = 1000; // 1 segundo
            modoOffline = false;
            // Runs before InicializacaoGrafico, since the default pens are counted by
            // maxPenasPorModelo and take CASAS_DECIMAIS, which SetarMaxPenas gives.
            SetarMaxPenas();
            InicializacaoGrafico();
        }

        public GraficoOnLine(string fileToLoad)
        {
            InitializeComponent();
            alarmCheckTimer = new System.Windows.Forms.Timer();
            tmr = new System.Windows.Forms.Timer();
            tmr.Tick += new EventHandler(Tick);
            tmr.Interval = 1000; // 1 segundo
            modoOffline = false;
            SetarMaxPenas();
            // The file path is kept before InicializacaoGrafico runs.
            loadFile = fileToLoad;
            InicializacaoGrafico();
            Serializador ser = new Serializador();
            // The saved configuration is only read here, after the chart is set up; it is held in
            // _conf and not applied.
            _conf = (ConfiguracaoGrafico)ser.DeserializarObjeto(fileToLoad);
            ser = null;
        }
    }
}
