/*
 * Runs the trend chart window in one of two modes fixed when it is built. Online mode runs the
 * acquisition, database-saving and alarm-checking threads from the start and pause buttons.
 * Offline mode uses the same buttons to load history by date range from the database or from
 * .vrd/.vrz files, and hands logger loading to AquisicaoLogger. The constructors set modoOffline
 * and the button look, and may fill _conf; GraficoLoad then applies _conf or the defaults, wires
 * zoom and alarm handling, and plots any datasets passed in. The file and date-range loads each
 * replace bindingsSources, then call Cleaner, AdicionarPenas, AutoRedimensionarGrafico and
 * ConfigurarEspessuraDaLinha in that order. Closing depends on the user level and on
 * unacknowledged alarms, and stops threads before the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Chart;
using System.Data;
using ConfiguradorLinha2000;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Logging;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Lixeiro;
using ConfiguradorLinha2000.Graficos;
using ConfiguradorLinha2000.Properties;
using ConfiguradorLinha2000.FlushLoader;
using System.Xml.Serialization;

namespace Grafico
{
    public partial class GraficoOnLine : Syncfusion.Windows.Forms.Office2007Form
    {
        /// <summary>
        /// Created in the signaled state, so the first wait on it passes at once, without needing a
        /// prior Set.
        /// </summary>
        private System.Threading.AutoResetEvent autoEvent = new AutoResetEvent(true);
        /// <summary>
        /// Also starts signaled, like autoEvent.
        /// </summary>
        private System.Threading.AutoResetEvent autoResetDBSave = new AutoResetEvent(true);

        private string erroNaLeitura = string.Empty;
        private System.Drawing.Color padrao;
        public List<Object> isUpdated = new List<object>();
        private bool goToCircle = false;
        private CircularGraphRenderer renderer;
        private bool offline = false;
        private List<Pena> penas = new List<Pena>();
        String loadFile = "";
        private bool secionarCirc = false;
        private bool f1isdown = false;
        private bool f2isdown = false;
        /// <summary>
        /// Filled by SetarMaxPenas from the Entradas count of the model named in
        /// Settings.Default.modelo_atual.
        /// </summary>
        private int maxPenasPorModelo;
        private bool[] correto = new bool[4];
        private System.Windows.Forms.Timer alarmCheckTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Set by SetarMaxPenas when the instrument does not answer. GraficoLoad then asks the user
        /// about a demonstration, and FormClosing skips the teardown unless the demo label is
        /// showing.
        /// </summary>
        private bool noConn = false;

        public string nomeDoGraficoLogger = "";
        /// <summary>
        /// One legend number format per pen index, built by GerarStringsDeFormatacao; it has room
        /// for 12 pens.
        /// </summary>
        string[] formatacaoDaLegenda = new string[12];
        /// <summary>
        /// Date and time patterns, ordered from the full date down to the hour alone.
        /// </summary>
        string[] formatos = { "dd/MM/yyyy - HH:mm tt", "dd/MM - HH:mm tt", "dd - HH:mm tt", "HH:mm:ss tt", "HH:mm tt", "HH tt" };

        public string ultimoBackup = string.Empty;

        private DateTime ultimaOcorrencia = default(DateTime);

        private Comentario listaComentarios = new Comentario();
        bool flagComentar = false;
        ChartTitle legendaComentarios = new ChartTitle();

        /// <summary>
        /// Online or offline as the caller chooses. The alarm ribbon is first removed from the
        /// form's control collection by its key.
        /// </summary>
        public GraficoOnLine(bool offline)
        {
            InitializeComponent();
            this.Controls.RemoveByKey("alarmControlRibbon");
            modoOffline = offline;
            InicializacaoGrafico();
        }
        /// <summary>
        /// Forces offline mode whatever offline says. The datasets wait in tempBindingSources until
        /// GraficoLoad plots them.
        /// </summary>
        public GraficoOnLine(bool offline, List<DataSet> ds)
        {
            InitializeComponent();
            modoOffline = true;
            tempBindingSources = ds;
            InicializacaoGrafico();
        }
        /// <summary>
        /// Same as the previous overload, and also sets the title that GraficoLoad writes into
        /// nomeGraficoTxt when it is not empty.
        /// </summary>
        public GraficoOnLine(bool offline, List<DataSet> ds, String tituloDoGrafico)
        {
            InitializeComponent();
            modoOffline = true;
            tempBindingSources = ds;
            InicializacaoGrafico();
            this.nomeDoGraficoLogger = tituloDoGrafico;
        }

        /// <summary>
        /// Reads the per-channel decimal places from the instrument. The model lookup returns the
        /// register addresses, and a single block read then overwrites each address with the value
        /// read.
        /// </summary>
        private void SetarMaxPenas()
        {
            ModeloDal modelos = new ModeloDal();
            Modelo modelo = modelos.ObterModelosPorNome(Settings.Default.modelo_atual);
            maxPenasPorModelo = modelo.Entradas;
            RegistroDal regDal = new RegistroDal();
            CASAS_DECIMAIS = regDal.ObterRegistrosPontoDecimalPorModelo(modelo);
            Reader tempReader = new Reader(true);
            // Reader.IS_ACQ is raised before the connection check and read, and lowered again at
            // the end.
            Reader.IS_ACQ++;
            ushort[] nCasas = new ushort[CASAS_DECIMAIS.Length];
            if (tempReader.ChecarConexao())
            {
                // Reads CASAS_DECIMAIS.Length consecutive registers starting at the first address,
                // so the addresses must be contiguous. For example, addresses 100..103 give four
                // values, which replace 100..103 in the array.
                nCasas = tempReader.LerMultiplosRegistros(CASAS_DECIMAIS[0], nCasas.Length);
                for (int i = 0; i < CASAS_DECIMAIS.Length; i++)
                {
                    CASAS_DECIMAIS[i] = nCasas[i];
                }
            }
            else
            {
                // With no connection every channel gets zero decimal places, and the window later
                // offers demo mode.
                noConn = true;
                for (int i = 0; i < CASAS_DECIMAIS.Length; i++)
                {
                    CASAS_DECIMAIS[i] = 0;
                }
            }
            Reader.IS_ACQ--;
            CatadorDeLixo.Lixo(regDal);
            CatadorDeLixo.Lixo(tempReader);
            CatadorDeLixo.Lixo(nCasas);
            CatadorDeLixo.Lixo(modelos);
        }

        /// <summary>
        /// Only sets button images, captions and tooltips for the chosen mode. A missing icon file
        /// is ignored, so the button simply keeps no image.
        /// </summary>
        private void InicializacaoGrafico()
        {
            if (modoOffline)
            {
                try
                {
                    this.startBtn.Image = Image.FromFile(Application.StartupPath + "\\ICO\\database.png");
                }
                catch
                { }
                try
                {

                    this.pauseBtn.Image = Image.FromFile(Application.StartupPath + "\\ICO\\abrir.png");
                }
                catch
                { }
                try
                {
                    this.enableDbBtn.Image = Image.FromFile(Application.StartupPath + "\\ICO\\receive.png");
                }
                catch
                { }

                enableDbBtn.Text = "Aquisição Logger";
                enableDbBtn.ToolTipText = "Carregar dados armazenados na memória de um Data-Logger";
                controleGraficoToolStrip.Text = "Carregar Aquisições";
                startBtn.ToolTipText = "Carregar dados do banco de dados";
                pauseBtn.ToolTipText = "Carregar dados salvos em disco";
                periodoXTextBox.ToolTipText = "Período total do gráfico\n(PageUP; PageDown)";
                autoScrollCheckBox.Visible = false;
                mostraMinorGradeChk.Visible = true;
            }
            else
            {
                try
                {
                    this.startBtn.Image = Image.FromFile(Application.StartupPath + "\\ICO\\play.png");
                }
                catch
                { }
                try
                {
                    this.pauseBtn.Image = Image.FromFile(Application.StartupPath + "\\ICO\\pause.png");
                }
                catch
                { }
                try
                {
                    this.enableDbBtn.Image = Image.FromFile(Application.StartupPath + "\\ICO\\Save.bmp");
                }
                catch
                { }

                enableDbBtn.Text = "Salvar em Banco de Dados";
                enableDbBtn.ToolTipText = "Manter dados do gráfico sendo salvos em banco de dados durante aquisição";
                controleGraficoToolStrip.Text = "Controle do Gráfico";
                periodoXTextBox.ToolTipText = "Período de visualização do gráfico\n(PageUP; PageDown)";
                autoScrollCheckBox.Visible = true;
            }
            VisualizarBotoesExpandirEsconder(true);
            // A new chart starts from the default saved with Shift, when there is one.
            if (File.Exists(Application.StartupPath + "\\conf\\default.vr3"))
            {
                // _conf is read in GraficoLoad: when it is set, ReconfigurarGrafico replaces
                // InicializarGraficoDefault.
                _conf = (ConfiguracaoGrafico)new Serializador().DeserializarObjeto(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form stays minimized while the chart is styled and the pens are added, and is
        /// maximized only at the end.
        /// </summary>
        private void GraficoLoad(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            InicializarExpandirEsconder();
            ReordenarTools();
            ChartAppearance.ApplyChartStyles(grafico);
            grafico.ShowScrollBars = false;
            grafico.EnableMouseRotation = true;
            grafico.EnableXZooming = false;
            grafico.ZoomOutIncrement = 10;
            grafico.Redraw(true);
            grafico.SmoothingMode = SmoothingMode.AntiAlias;
            // dataNow and dataInicio both start at the moment the window loads.
            dataNow = new DateTime();
            dataNow = DateTime.Now;
            dataInicio = new DateTime();
            dataInicio = DateTime.Now;
            grafico.VisibleRangeChanged += new EventHandler(AlterarZoom);
            grafico.MouseWheel += new MouseEventHandler(MouseWheelZoom);
            grafico.MinZoomFactorX = .0001;
            
            // Fills the line-style and border-style combo boxes from enum names, so each item's
            // text can map back to the enum value by name.
            foreach (string t in System.Enum.GetNames(typeof(DashStyle)))
            {
                estiloPenasComboBox.Items.Add(t);
            }
            foreach (string t in System.Enum.GetNames(typeof(ChartBorderSkinStyle)))
            {
                estiloGraficoComboBox.Items.Add(t);
            }

            if (_conf == null)
            {
                InicializarGraficoDefault();
            }
            else
            {
                ReconfigurarGrafico(_conf);
            }

            if (!modoOffline)
            {
                AjusteZoomFactorX();
                AjusteZoomPositionX();
                Text = "Velsarix VR2000 - Tendência On-line.";
                alarmCheckTimer = new System.Windows.Forms.Timer();
                alarmCheckTimer.Tick += ChecarAlarmes;
                // In online mode, ChecarAlarmes runs every 5000 ms on the UI thread for the life
                // of the form. This replaces the timer created in the field initializer.
                alarmCheckTimer.Interval = 5000;
                alarmCheckTimer.Enabled = true;
                alarmCheckTimer.Start();
                galeriaDeAlarmes.GalleryItemClicked += TratarCliqueNaGaleria;
                
            }
            else
            {
                addAlarmToolstrip.Visible = false;
                // In offline mode the alarm ribbon is disposed, which is why
                // GraficoOnLine_Activated only touches it when the mode is online.
                alarmControlRibbon.Dispose();
                Text = "Velsarix VR2000 - Tendência Histórica.";
            }
            graficoConf = new GraficoPenasForm(this);
            // Subscribed here, removed at the start of FormClosing, and added back on every path
            // where the close is cancelled.
            SplashForm.frm.UserChanged += new Principal.UserChangesHandler(frm_UserChanged);
            // Plots datasets passed to a constructor. Each dataset becomes one Pena named "Canal"
            // plus the DataSetName; for example, a DataSetName of 2 gives "Canal2".
            if (modoOffline && tempBindingSources != null)
            {
                bindingsSources = tempBindingSources;
                penas.Clear();
                for (int i = 0; i < bindingsSources.Count; i++)
                {
                    Pena pen = new Pena();
                    pen.numPena = bindingRegisters.Count;
                    pen.nomeDaPena = "Canal" + bindingsSources[i].DataSetName;
                    penas.Add(pen);
                    InserirDadosNoGrafico(true, bindingsSources[i], i);
                }
                AutoRedimensionarGrafico();

            }
            // The chart's starting background color is kept in padrao before any later change.
            padrao = grafico.BackColor;
            // Makes the first startBtn click in online mode add the pen series through
            // startThreads.
            this.isFirstTime = true;
            if (nomeDoGraficoLogger != "")
            {
                this.nomeGraficoTxt.Text = nomeDoGraficoLogger;
            }
            this.WindowState = FormWindowState.Maximized;
            if (goToCircle && !modoOffline)
            {
                circularChartBtn.PerformClick();
            }
            // The 500 ms one-shot timer lets the maximized form appear before the demo question is
            // asked.
            if (noConn)
            {
                suicide = new System.Windows.Forms.Timer();
                suicide.Tick += Suicide_me;
                suicide.Interval = 500;
                suicide.Start();
            }
        }

        private void Suicide_me(object sender, EventArgs e)
        {
            // Stopped first so the question is asked only once, even though the dialog blocks.
            suicide.Stop();
            if (Mensageiro.Question("Não foi detectado instrumento. Deseja executar uma demonstração?") == DialogResult.No)
            {
                this.Close();
            }
            else
                demoLabel.Visible = true;
            CatadorDeLixo.Lixo(suicide);
        }

        private void GraficoOnLine_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate instance works for removal because delegates compare equal by target
            // and method.
            SplashForm.frm.UserChanged -= new Principal.UserChangesHandler(frm_UserChanged);
            Settings.Default.Save();
            //verifica se usuario pode finalizar leitura
            if (SplashForm.nivelUsuario)
            {
                // When there is no instrument and the demo was refused, the alarm check and thread
                // teardown are skipped, but the form is still disposed.
                if (!noConn || demoLabel.Visible)
                {
                    if (!modoOffline && SplashForm.alarmesDisparados != null)
                    {
                        //verifica se existe alarmes pendente
                        if (SplashForm.alarmesDisparados.Any(a => a.Reconhecido == false))
                        {
                            Mensageiro.Show("Existem alarmes não reconhecidos.\nReconheça-os antes de finalizar o gráfico!");
                            e.Cancel = true;
                            SplashForm.frm.UserChanged += new Principal.UserChangesHandler(frm_UserChanged);
                            return;
                        }
                        SplashForm.AlterarStatusDaLeitura(3);
                    }
                    graficoConf.Visible = false;
                    CatadorDeLixo.Lixo(graficoConf);
                    graficoConf = null;
                    if (ctr != null)
                    {
                        ctr.Visible = false;
                        ctr = null;
                    }
                    setPenasBtnCheck(false);
                    if (!modoOffline)
                    {
                        FinalizarThread();
                        FinalizarThreadSalvamentoDB();
                        FinalizarThreadDeVerificacaoAlarme();
                    }
                }
                // Reached only by users who may close: the main window switches back to its
                // general tab, then this form is disposed and a collection is forced.
                SplashForm.frm.MostrarTabGeral();
                this.Dispose();
                
                GC.Collect();
            }
            else
            {
                e.Cancel = true;
                SplashForm.frm.UserChanged += new Principal.UserChangesHandler(frm_UserChanged);
            }
        }

        /// <summary>
        /// Users without the level keep alarm browsing, but cannot add alarms or use the chart
        /// ribbon. The alarm parts are skipped offline because GraficoLoad disposes them there.
        /// </summary>
        private void GraficoOnLine_Activated(object sender, EventArgs e)
        {
            if (!SplashForm.nivelUsuario)
            {
                if (!modoOffline)
                {
                    alarmControlRibbon.Enabled = true;
                    addAlarmBtn.Enabled = false;
                    galeriaDeAlarmes.Enabled = true;
                }
                graficoRibbon.Enabled = false;
            }
            else
            {
                if (!modoOffline)
                {
                    alarmControlRibbon.Enabled = true;
                    addAlarmBtn.Enabled = true;
                }
                graficoRibbon.Enabled = true;
            }
        }

        private void GraficoOnLine_Deactivate(object sender, EventArgs e)
        {
            // graficoConf is set to null during closing, so a later deactivate would throw; the
            // empty catch absorbs that.
            try
            {
                setPenasBtnCheck(false);
                graficoConf.Visible = false;
            }
            catch { }
        }

        public void startBtn_Click(object sender, EventArgs e)
        {
            // Online, a click on an unchecked start starts acquisition and swaps the check state
            // with pause. Offline, the same button toggles the date-range panel: the first click
            // shows it and hides pause, and a second click reverses both.
            if (startBtn.Checked == false)
            {
                if (!modoOffline)
                {
                    SplashForm.frm.setReadLabelVisibility(true);
                    startThreads(false);
                    ConfigurarEspessuraDaLinha();
                    ConfigurarEstiloDaLinha();
                    this.startBtn.Checked = true;
                    this.pauseBtn.Checked = false;
                }
                else
                {
                    startBtn.Checked = true;
                    pauseBtn.Visible = false;
                    EsconderExpandir1.Visible = false;
                    aquisicaoInicialPanelItem.Visible = true;
                    aquisicaoFinalPanelItem.Visible = true;
                    aquisitarButton.Visible = true;
                    getByTimePanel.Visible = true;
                }
            }
            else
            {
                if (modoOffline)
                {
                    startBtn.Checked = false;
                    pauseBtn.Visible = true;
                    EsconderExpandir1.Visible = true;
                    aquisicaoInicialPanelItem.Visible = false;
                    aquisicaoFinalPanelItem.Visible = false;
                    aquisitarButton.Visible = false;
                    getByTimePanel.Visible = false;
                }
                //A função para "Pausar" o gráfico se dá através do botão pause. Portanto, nada acontece se o botão startBtn for clicado novamente, enquanto estiver checked. XD
            }
        }

        /// <summary>
        /// ignorePens true restarts threads without adding pens again. Pens are added only while
        /// isFirstTime is set, so later restarts keep the existing series.
        /// </summary>
        public void startThreads(bool ignorePens)
        {
            if (!modoOffline)
            {
                //carrega as configuracoes de pena que está no grafico
                //se nao for repintar de novo as series de pena
                if (!ignorePens && isFirstTime)
                {
                    AdicionarPenas();
                    isFirstTime = false;
                }
                IniciarThread();
                GerarStringsDeFormatacao();
                // The saved salvar_em_BD flag, set by enableDbBtn, decides whether database saving
                // restarts with acquisition.
                if (Settings.Default.salvar_em_BD)
                {
                    IniciarThreadSalvamentoDB();
                    enableDbBtn.Checked = true;
                }
                IniciarThreadDeVerificacaoAlarme();

                // show_penas holds flags separated by semicolons, where "1" means the series is
                // visible and any other text means hidden. Empty entries are skipped without
                // moving to the next series, so "1;0;1;" shows series 0 and 2 and hides series 1.
                string[] visiveis = Settings.Default.show_penas.Split(';');
                int cont = 0;
                foreach (string s in visiveis)
                {
                    if (!String.IsNullOrEmpty(s))
                    {
                        try
                        {
                            // cont is passed before the index increments it. A flag with no
                            // matching series throws, and the catch drops that flag.
                            graficoConf.CheckPenasListBox(cont, grafico.Series[cont++].Visible = ((s.Equals("1")) ? true : false));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

            }
        }

        private void GerarStringsDeFormatacao()
        {
            for (int i = 0; i < penas.Count; i++)
            {
                formatacaoDaLegenda[i] = GerarStringDeZeros(penas[i].NumeroDeCasasDecimais);
            }
        }

        /// <summary>
        /// Builds "0." followed by numCasas zeros, so 2 decimal places gives "0.00".
        /// </summary>
        private String GerarStringDeZeros(int numCasas)
        {
            String x = "0.";
            for (int i = 0; i < numCasas; i++)
            {
                x += "0";
            }
            return x;
        }

        public void pauseBtn_Click(object sender, EventArgs e)
        {
            // Clicking an already checked pause does nothing. Pausing online stops acquisition,
            // the timer and database saving, and turns auto-scroll off; the alarm-check thread
            // keeps running until the form closes. Offline, the click opens the load-source
            // toolbar at the mouse position.
            if (pauseBtn.Checked == false)
            {
                if (!modoOffline)
                {
                    FinalizarThread();
                    this.pauseBtn.Checked = true;
                    this.startBtn.Checked = false;
                    SplashForm.frm.MostrarStop();
                    this.autoScrollCheckBoxChecked = false;
                    desabilitaTimer();
                    FinalizarThreadSalvamentoDB();
                    TrayNotification.MensagemTray("Aquisições foram pausadas!");
                }
                else
                {
                    loadTypeMiniToolbar.Show(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Stops only the acquisition thread; database saving and alarm checking continue.
        /// </summary>
        public void pauseThreads()
        {
            if (!modoOffline)
            {
                FinalizarThread();
            }
        }

        private void controleGraficoToolStrip_LauncherClick(object sender, EventArgs e)
        {
            Point pos = controleGraficoToolStrip.PointToClient(Control.MousePosition);
            advMiniToolbar.Show(controleGraficoToolStrip, pos);
        }

        private void enableDbBtn_Click(object sender, EventArgs e)
        {
            if (!modoOffline)
            {
                // The flag is saved at once, so startThreads restores the same choice after a
                // pause.
                if (enableDbBtn.Checked == false)
                {
                    Settings.Default.salvar_em_BD = true;
                    Settings.Default.Save();
                    enableDbBtn.Checked = true;
                    IniciarThreadSalvamentoDB();
                } else
                {
                    SplashForm.frm.OcultarEscritaDB();
                    Settings.Default.salvar_em_BD = false;
                    Settings.Default.Save();
                    enableDbBtn.Checked = false;
                    FinalizarThreadSalvamentoDB();
                }
            }
            else
            {
                AquisicaoLogger();
            }
        }

        private void loadFromFileBtn_Click(object sender, EventArgs e)
        {
            CarregarArquivoUsuario();
        }

        /// <summary>
        /// The file is read before the chart is cleared, so a read error leaves the current chart
        /// as it was. The tray message takes its row count and first and last timestamps from
        /// column 0 of the first dataset's first table.
        /// </summary>
        private void CarregarArquivoUsuario()
        {
            op = new OpenFileDialog();
            op.Filter = "VR-Data (*.vrd)|*.VRD|VR-Data Compact (*.vrz)|*.vrz";
            if (op.ShowDialog() == DialogResult.OK)
            {
                // Leaves circular view before the series are rebuilt.
                if (isCircularChart) { circularChartBtn.PerformClick(); }
                try
                {
                    LerDatasetArquivo(op.FileName);
                    Cleaner();
                    AdicionarPenas();
                    AutoRedimensionarGrafico();
                    ConfigurarEspessuraDaLinha();
                    TrayNotification.MensagemTray("Novos dados foram carregados. O total foi de " + bindingsSources.Count + " dados de penas e " + bindingsSources[0].Tables[0].Rows.Count.ToString() + " pontos.\nO período vai de " + bindingsSources[0].Tables[0].Rows[0][0].ToString() + " até " + bindingsSources[0].Tables[0].Rows[(bindingsSources[0].Tables[0].Rows.Count) - 1][0].ToString());
                }
                catch (InvalidOperationException ex)
                {
                    Mensageiro.ShowError("Arquivo inválido ou corrompido.\r\n\r\nDetalhes: " + ex.Message);
                }
                catch (Exception ex)
                {
                    Mensageiro.ShowError("Ocorreu um erro durante a operação.\r\n\r\nDetalhes: " + ex.Message);
                }
            }
        }

        private void autoSaveLoadBtn_Click(object sender, EventArgs e)
        {
            String fileName = "";
            FlushLoaderForm ffl = new FlushLoaderForm();
            ffl.ShowDialog();
            fileName = ffl.selectedFile;
            CatadorDeLixo.Lixo(ffl);
            // An empty selectedFile means the loader dialog closed without a choice.
            if (fileName != "")
            {
                CarregarArquivoAutoSave(fileName);
            }
        }

        /// <summary>
        /// Same load sequence and error messages as CarregarArquivoUsuario, for a file picked in
        /// the auto-save loader.
        /// </summary>
        private void CarregarArquivoAutoSave(String FileName)
        {
            if (isCircularChart) { circularChartBtn.PerformClick(); }
            try
            {
                LerDatasetArquivo(FileName);
                Cleaner();
                AdicionarPenas();
                AutoRedimensionarGrafico();
                ConfigurarEspessuraDaLinha();
                TrayNotification.MensagemTray("Novos dados foram carregados. O total foi de " + bindingsSources.Count + " dados de penas e " + bindingsSources[0].Tables[0].Rows.Count.ToString() + " pontos.\nO período vai de " + bindingsSources[0].Tables[0].Rows[0][0].ToString() + " até " + bindingsSources[0].Tables[0].Rows[(bindingsSources[0].Tables[0].Rows.Count) - 1][0].ToString());
            }
            catch (InvalidOperationException ex)
            {
                Mensageiro.ShowError("Arquivo inválido ou corrompido.\r\n\r\nDetalhes: " + ex.Message);
            }
            catch (Exception ex)
            {
                Mensageiro.ShowError("Ocorreu um erro durante a operação.\r\n\r\nDetalhes: " + ex.Message);
            }
        }

        /// <summary>
        /// Replaces bindingsSources with the List&lt;DataSet&gt; read from the file. Its current
        /// runtime type is used for deserialization, so bindingsSources must not be null on entry.
        /// A name with neither extension, or an empty name, changes nothing.
        /// </summary>
        private void LerDatasetArquivo(String nomeArquivo)
        {
            if (nomeArquivo != "")
            {
                // Contains, not EndsWith, so any name holding ".vrz" takes the compressed branch,
                // which is tested first.
                if (nomeArquivo.Contains(".vrz"))
                {
                    StreamReader file = null;
                    try
                    {
                        // Compressed files are unpacked to a fixed temp path, and the finally
                        // block deletes it whether or not deserialization succeeds.
                        Velsarix.ZIP.Compactador.UnCompressToFile(nomeArquivo, Application.StartupPath + "\\temp\\compactFileTemp.vrd");
                        Type myType = bindingsSources.GetType();
                        file = new StreamReader(Application.StartupPath + "\\temp\\compactFileTemp.vrd");
                        string contents = file.ReadToEnd();
                        bindingsSources = (List<DataSet>)GravadorXML.Deserializar(contents, myType);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        if (file != null)
                        {
                            file.Close();
                        }
                        File.Delete(Application.StartupPath + "\\temp\\compactFileTemp.vrd");
                    }
                }
                else if (nomeArquivo.Contains(".vrd"))
                {
                    StreamReader file = null;
                    try
                    {
                        Type myType = bindingsSources.GetType();
                        file = new StreamReader(nomeArquivo);
                        string contents = file.ReadToEnd();
                        file.Close();
                        bindingsSources = (List<DataSet>)GravadorXML.Deserializar(contents, myType);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        if (file != null)
                        {
                            file.Close();
                        }
                    }
                }
            }
        }

        private void dataInicialTextBox_TextChanged(object sender, EventArgs e)
        {
            // Each date and time box passes its own fixed code to the shared AjusteData,
            // AjusteData_DoubleClick or AjusteHora handler.
            AjusteData(3, dataInicialTextBox);
        }

        private void dataFinalTextBox_TextChanged(object sender, EventArgs e)
        {
            AjusteData(2, dataFinalTextBox);
        }

        private void dataInicialTextBox_DoubleClick(object sender, EventArgs e)
        {
            AjusteData_DoubleClick(3, dataInicialTextBox);
        }

        private void dataFinalTextBox_DoubleClick(object sender, EventArgs e)
        {
            AjusteData_DoubleClick(2, dataFinalTextBox);
        }

        private void horaFinalTextBox_TextChanged(object sender, EventArgs e)
        {
            AjusteHora(0, horaFinalTextBox);
        }

        private void horaInicialTextBox_TextChanged(object sender, EventArgs e)
        {
            AjusteHora(1, horaInicialTextBox);
        }

        private void aquisitarButton_Click(object sender, EventArgs e)
        {
            string sData, fData;
            DateTime dData = new DateTime();
            DateTime dfData = new DateTime();
            sData = this.dataInicialTextBox.Text + " " + this.horaInicialTextBox.Text;
            fData = this.dataFinalTextBox.Text + " " + this.horaFinalTextBox.Text;
            // Both texts must parse before anything is queried. The strings, not the parsed
            // values, are passed on and converted again in aquisitarDados.
            if (DateTime.TryParse(sData, out dData))
            {
                if (DateTime.TryParse(fData, out dfData))
                {
                    aquisitarDados(sData, fData);
                    aquisicaoInicialPanelItem.Visible = false;
                    aquisicaoFinalPanelItem.Visible = false;
                    aquisitarButton.Visible = false;
                    getByTimePanel.Visible = false;
                    // After a successful query the panel closes and pause returns. In offline
                    // mode, pause opens the load-source toolbar again.
                    pauseBtn.Visible = true;
                    this.startBtn.Checked = false;
                }
                else Mensageiro.ShowError("Verifique o intervalo de tempo digitado");
            }
            else Mensageiro.ShowError("Verifique o intervalo de tempo digitado");
        }

        /// <summary>
        /// The pen configuration form is disabled before the query and is not enabled again in this
        /// method.
        /// </summary>
        public void aquisitarDados(string dataInicial, string dataFinal)
        {
            graficoConf.DesabilitarComponentes();
            try
            {
                if (isCircularChart) { circularChartBtn.PerformClick(); }
                HistorianDAL dal = new HistorianDAL();

                // Left empty, not null, if the query below throws, so a later file load still works.
                bindingsSources = new List<DataSet>();
                bindingsSources = dal.ObterDadosDeAquisicaoOnLinePorData(Convert.ToDateTime(dataInicial), Convert.ToDateTime(dataFinal));

                // The chart is cleared before the count check, so an empty result leaves the chart
                // blank and the error message shown.
                Cleaner();
                if (bindingsSources.Count < 1)
                {
                    throw new Exception("NO RECORDS");
                }
                AdicionarPenas();
                AutoRedimensionarGrafico();
                ConfigurarEspessuraDaLinha();
                // ultimaLinha becomes the index of the last row, used for the end of the period.
                int ultimaLinha = bindingsSources[0].Tables[0].Rows.Count;
                ultimaLinha--;
                // The sample count printed is ultimaLinha, so a table with 500 rows reports 499
                // samples.
                TrayNotification.MensagemTray("Foram carregados dados para o seguinte período: \n" + bindingsSources[0].Tables[0].Rows[0][0].ToString() + " até " + bindingsSources[0].Tables[0].Rows[ultimaLinha][0].ToString() + "\nTotal de " + ultimaLinha.ToString() + " amostras.");
            }
            catch (System.Exception ex)
            {
                // A missing database file is shown as "no records" too. The match depends on the
                // provider's message text; any other failure is shown with its details, and every
                // failure is still logged below.
                if (ex.Message == "NO RECORDS" || ex.Message.Contains("The database file cannot be found."))
                {
                    Mensageiro.ShowError("Não foram encontrados registros para o período informado.");
                }
                else Mensageiro.ShowError("Ocorreu um erro durante a operação.\r\n\r\nDetalhes: " + ex.Message);
                Log.EscreverErro("Erro 0010: Falha ao aquisitar dados do banco.");
            }

        }
    }
}
