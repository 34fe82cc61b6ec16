/*
 * Loads a data logger's acquisition settings into a ribbon of tool strips, lets the user edit
 * them, and sends them back over Modbus registers and coils through Reader, Writer and
 * Comunicacao2015Logger. Load checks the connection while a loading dialog runs on a second
 * thread. When connected, Load fills the clock, dates, channels, intervals and mode from the
 * device and starts a five-second timer that polls the acquisition state. The mode combo decides
 * which tool strips are shown. The start button then writes the checked channels and the
 * mode-specific settings. Closing the form stops the timer and shows the general tab of the splash
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ConfiguradorLinha2000.Classes_Auxiliares;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000.Forms
{
    public partial class AquisicaoConfForm : Syncfusion.Windows.Forms.Office2007Form
    {
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so TimerTick can set labels without
        /// Invoke. It is wired and enabled only when Load finds an instrument.
        /// </summary>
        System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();

       
        public AquisicaoConfForm()
        {
            
            // The loading dialog runs modally on its own thread so it stays on screen while the
            // connection check in Load runs on the UI thread; Load starts and aborts it.
            loadingThread = new Thread(Loading);
            InitializeComponent();
        }

        /// <summary>
        /// Runs on loadingThread. ShowDialog blocks this thread until the dialog closes or Load
        /// aborts the thread.
        /// </summary>
        private void Loading()
        {
       
            LoadingForm ld = new LoadingForm("Tentando comunicação...");
            ld.ShowDialog();
        }

        private void TimerTick(object sender, EventArgs e)
        {
            LerEstadoAtual();
            
        }

        /// <summary>
        /// Called once from Load and then every 5000 ms by the timer. Register 501 holds the state
        /// code: 0, 1 and 2 get their own text, and any other value falls to the default branch.
        /// </summary>
        private void LerEstadoAtual()
        {
            Reader r = new Reader();
            Writer wr = new Writer();

            //Verificação da comunicação com o equipamento, caso a porta esperada esteja aberta!
            wr.EscreverRegistro(530, 5);

            int val = r.LerRegistro(501);

            //Limpar objetos do modbus
            r = null; wr = null;
            // In state 2 the REC label flips on each call, so with the 5 s timer it blinks,
            // visible for 5 s and hidden for 5 s. Every other state hides it along with the status
            // picture.
            switch (val)
            {
                case 0:
                    estadoLabel.Text = "Estado atual: Sem aquisição";
                    recLabel.Visible = false;
                    statusPicture.Visible = false;
                    break;
                case 1:
                    estadoLabel.Text = "Estado atual: Aguardando inicio";
                    recLabel.Visible = false;
                    statusPicture.Visible = false;
                    break;
                case 2:
                    estadoLabel.Text = "Estado atual: Em andamento";
                    statusPicture.Visible = true;
                    recLabel.Visible = !recLabel.Visible;
                    break;
                default:
                    estadoLabel.Text = "Impossível determinar o estado atual";
                    recLabel.Visible = false;
                    statusPicture.Visible = false;
                    break;

            }
        }

        /// <summary>
        /// Removes the check boxes the current model lacks, by Name, from CA(Entradas+1) up to
        /// CA12. For example, Entradas = 8 removes CA9 to CA12. Load calls it after
        /// RecuperarCanaisSetados, so device values reach all twelve boxes first. From then on
        /// every loop over canaisPanel.Items sees only the remaining boxes.
        /// </summary>
        private void SelecionarCanaisPorModelo()
        {
            Modelo mod;
            ModeloDal _modeloDal = new ModeloDal();
            mod = _modeloDal.ObterModelosPorNome(Properties.Settings.Default.modelo_atual);
            // The compound assignment raises mod.Entradas by one and starts i at that new value.
            for (int i = mod.Entradas += 1; i <= 12; i++)
            {
                String nomeCA = "CA" + i.ToString();
                canaisPanel.Items.RemoveByKey(nomeCA);
            }
        }

        /// <summary>
        /// Order matters here: the dialog thread must be started before the blocking connection
        /// check and ended right after it. The channel removal at the end runs whether or not an
        /// instrument answered.
        /// </summary>
        private void AquisicaoConfForm_Load(object sender, EventArgs e)
        {
           Reader r = new Reader();
             loadingThread.Start();
             bool conectado = r.ChecarConexao();
             // The dialog's thread is ended before the fields are filled: under Mono a second
             // thread pumping X events takes the events this one waits for, and the form hangs.
             loadingThread.Abort();
             loadingThread.Join();
             loadingThread = null;

             if (conectado)
             {
                 LerEstadoAtual();
                 LerConfiguracaoDeData();
                 RecuperarCanaisSetados();
                 // Filling the interval boxes raises their TextChanged handlers, so the duration
                 // label and the 1 to 30000 clamp both run here.
                 PreencherDadosDeIntervalo();
                 // This placeholder is not a time. Pressing save before editing it makes
                 // Convert.ToInt16 throw in SalvarHora, which shows the error message.
                 horaTxt.Text = "hh:mm:ss";
                 // When the returned text matches one of the six items, the combo selects it and
                 // modoAquisicaoCombo_SelectedIndexChanged shows the tool strips for that mode.
                 modoAquisicaoCombo.Text = Comunicacao2015Logger.RecuperarModoDeAquisicao();
                 tmr.Tick += new EventHandler(TimerTick);
                 tmr.Interval = 5000;
                 tmr.Enabled = true;
             }
             else
             {
                 estadoLabel.Text = "Nenhum instrumento encontrado";
                 Mensageiro.ShowError("Não foi detectado instrumento. Certifique-se\nde conectar o instrumento para salvar sua configuração");
             }

            SelecionarCanaisPorModelo();
        }

        /// <summary>
        /// Applies the device's channel flags in panel order, CA1 first. Each Checked change also
        /// reruns CalcularNumeroMaximoDeAquisicoes. The array must have at least as many entries as
        /// the panel has items, or indexing throws.
        /// </summary>
        private void RecuperarCanaisSetados()
        {
            int i = 0;
            bool[] bits= Comunicacao2015Logger.RecuperarCanaisSetadosParaAquisicao();

            foreach (Syncfusion.Windows.Forms.Tools.ToolStripCheckBox item in canaisPanel.Items)
            {
                item.Checked = bits[i++];
            }
        }

        /// <summary>
        /// Expects "hh:mm:ss" in horaTxt and "dd/MM/yy" in dataTxt. For example, "14:05:30" gives
        /// vals[0..2] = 14, 5, 30, and the three date parts follow in vals[3..5]. Only the time's
        /// part count is checked. A date with fewer than three parts throws IndexOutOfRange and
        /// lands in the catch. Values outside the ranges write nothing and show no message.
        /// </summary>
        private void SalvarHora()
        {
            try
            {
                String[] tempo = horaTxt.Text.Split(':');
                String[] data = dataTxt.Text.Split('/');

                if (tempo.Length == 3)
                {
                    short[] vals = new short[6];

                    for (int i = 0; i < 3; i++)
                    {
                        vals[i] = Convert.ToInt16(tempo[i]);
                    }
                    for (int i = 3; i < 6; i++)
                    {
                        vals[i] = Convert.ToInt16(data[i - 3]);
                    }

                    //hora, min, seg, dia, mes, ano
                    if (
                        vals[0] >= 0 && vals[0] < 24 &&
                        vals[1] >= 0 && vals[1] < 60 &&
                        vals[2] >= 0 && vals[2] < 60 &&
                        vals[3] > 0 && vals[3] < 32 &&
                        vals[4] > 0 && vals[4] < 13 &&
                        vals[5] >= 0 && vals[5] <= 99
                        )
                    {
                        // An impossible date such as 31/02 throws here and ends in the catch below.
                        dayOfTheWeek = (short)new DateTime(2000 + vals[5], vals[4], vals[3]).DayOfWeek;
                        // Writes the time to registers 519 to 521 and the date to 516 to 518, year
                        // first. The weekday goes to 522, and coil 213 is set last, after every
                        // field is in place.
                        Writer wr = new Writer();

                        wr.EscreverRegistro(519, vals[0]);
                        wr.EscreverRegistro(520, vals[1]);
                        wr.EscreverRegistro(521, vals[2]);

                        wr.EscreverRegistro(516, vals[5]);
                        wr.EscreverRegistro(517, vals[4]);
                        wr.EscreverRegistro(518, vals[3]);
                        //Dia da semana
                        wr.EscreverRegistro(522, dayOfTheWeek);

                        //Solicitação para setar a data e hora
                        wr.EscreverCoil(213, '1');

                        wr = null;
                    }

                }
            }
            catch
            {
                Mensageiro.ShowError("Atenção!\r\nAlgum parâmetro não foi digitado certo,\r\nou o instrumento conectado não é um Data-Logger.");
            }

        }

        /// <summary>
        /// Each value read from the device has the form "date!time", so after the split index 0 is
        /// the date and index 1 the time. A value without '!' makes data[1] throw.
        /// </summary>
        private void LerConfiguracaoDeData()
        {
            String[] data;

            data = Comunicacao2015Logger.ObterDataProgramadaParaInicio().Split('!');


            dataInicioTxt.Text = data[0];
            horaInicioTxt.Text = data[1];

            data = Comunicacao2015Logger.ObterDataProgramadaParaFim().Split('!');

            dataFimTxt.Text = data[0];
            horaFimTxt.Text = data[1];

        }

        /// <summary>
        /// Wired to the interval box's TextChanged and to every channel's CheckedChanged. The
        /// division is done on long integers before the double conversion, so Truncate changes
        /// nothing. For example, interval 10 with 4 channels gives 2620970 / 4 = 655242, then / 60
        /// = 10920 minutes.
        /// </summary>
        private void CalcularNumeroMaximoDeAquisicoes(object sender, EventArgs e)
        {
            int N = 262097;
            int numeroDeCanais = 0;
            int tempoBase;
            double duracaoMaxima = 0;

            try
            {
                foreach (Syncfusion.Windows.Forms.Tools.ToolStripCheckBox item in canaisPanel.Items)
                {
                    if (item.Checked)
                    {
                        numeroDeCanais++;
                    }
                }

                // Non-numeric text here, or zero checked channels in the long division below,
                // throws. The empty catch then leaves the label showing its last value.
                tempoBase = Convert.ToInt32(intervaloBaseTxt.Text);

                duracaoMaxima = Math.Truncate(Convert.ToDouble(((long)N * tempoBase) / numeroDeCanais / 60));

                maxAquisicoesLabel.Text = "Aquisição em minutos possível (por canal selecionado): " + duracaoMaxima.ToString();
            }
            catch
            {

            }






        }

        private void horaTxt_KeyUp(object sender, KeyEventArgs e)
        {
            

            
        }

        /// <summary>
        /// DateTime.MinValue is taken to mean no date was chosen, and the box keeps its text. The
        /// '/' in the format is the current culture's date separator, while SalvarHora splits on a
        /// literal '/'.
        /// </summary>
        private void dataTxt_DoubleClick(object sender, EventArgs e)
        {
            DateTime dt = DateSelect.ObterData(Control.MousePosition);

            if (dt != DateTime.MinValue)
            {
                dataTxt.Text = dt.ToString("dd/MM/yy");
            }
        }

        private void horaTxt_DoubleClick(object sender, EventArgs e)
        {
            // The long time string follows the current culture. Only a three-part colon form
            // passes SalvarHora's split check.
            horaTxt.Text = DateTime.Now.ToLongTimeString();
        }

        private void saveHourBtn_Click(object sender, EventArgs e)
        {

            SalvarHora();
        }

        /// <summary>
        /// The mode sets the visible strips. Data shows start and end, Data-Intervalo shows start
        /// plus the interval count, and Serial-Data shows end only. Serial-Serial, Serial-Intervalo
        /// and Entrada Digital hide both date strips, and only Serial-Intervalo shows the interval
        /// count. Every mode keeps the base interval visible.
        /// </summary>
        private void modoAquisicaoCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (modoAquisicaoCombo.Text == "Serial-Serial")
            {

                inicioAquisicaoToolstrip.Visible = false;
                fimAquisicaoToolstrip.Visible = false;
                intervaloBaseToolstrip.Visible = true;

                numIntervaloBaseLabel.Visible = false;
                numIntervaloBaseTxt.Visible = false;

                // A failed register read or a missing icon file is swallowed, and the button keeps
                // its previous image and caption.
                try
                {
                    Reader r = new Reader();

                    // Reads registers 500 and 501 together. The second is the state register
                    // LerEstadoAtual checks, where 2 means an acquisition is running. Stop is
                    // offered only when the first reads 1 and the second 2.
                    ushort[] bits = r.LerMultiplosRegistros(500, 2);

                    if (bits[0] == 1 & bits[1] == 2)
                    {
                        startAquisicaoBtn.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "ICO", "stop.png"));
                        startAquisicaoToolstrip.Text = "Stop";
                    }
                    else
                    {
                        startAquisicaoBtn.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "ICO", "play.png"));
                        startAquisicaoToolstrip.Text = "Start";

                    }
                }
                catch { };
            }

            if (modoAquisicaoCombo.Text == "Serial-Data")
            {
                inicioAquisicaoToolstrip.Visible = false;
                fimAquisicaoToolstrip.Visible = true;
                intervaloBaseToolstrip.Visible = true;
                numIntervaloBaseLabel.Visible = false;
                numIntervaloBaseTxt.Visible = false;

                try
                {
                    startAquisicaoBtn.Image = Image.FromFile(Application.StartupPath + @"\ICO\up.png");
                    startAquisicaoToolstrip.Text = "Upload";
                }
                catch { };



            }

            if (modoAquisicaoCombo.Text == "Serial-Intervalo")
            {
                inicioAquisicaoToolstrip.Visible = false;
                fimAquisicaoToolstrip.Visible = false;
                intervaloBaseToolstrip.Visible = true;

                numIntervaloBaseLabel.Visible = true;
                numIntervaloBaseTxt.Visible = true;

                try
                {
                    startAquisicaoBtn.Image = Image.FromFile(Application.StartupPath + @"\ICO\up.png");
                    startAquisicaoToolstrip.Text = "Upload";
                }
                catch { };

            }

            if (modoAquisicaoCombo.Text == "Data")
            {
                inicioAquisicaoToolstrip.Visible = true;
                fimAquisicaoToolstrip.Visible = true;
                intervaloBaseToolstrip.Visible = true;

                numIntervaloBaseLabel.Visible = false;
                numIntervaloBaseTxt.Visible = false;

                try
                {
                    startAquisicaoBtn.Image = Image.FromFile(Application.StartupPath + @"\ICO\up.png");
                    startAquisicaoToolstrip.Text = "Upload";
                }
                catch { };

            }

            if (modoAquisicaoCombo.Text == "Data-Intervalo")
            {
                inicioAquisicaoToolstrip.Visible = true;
                fimAquisicaoToolstrip.Visible = false;
                intervaloBaseToolstrip.Visible = true;

                numIntervaloBaseLabel.Visible = true;
                numIntervaloBaseTxt.Visible = true;

                try
                {
                    startAquisicaoBtn.Image = Image.FromFile(Application.StartupPath + @"\ICO\up.png");
                    startAquisicaoToolstrip.Text = "Upload";
                }
                catch { };

            }

            if (modoAquisicaoCombo.Text == "Entrada Digital")
            {
                inicioAquisicaoToolstrip.Visible = false;
                fimAquisicaoToolstrip.Visible = false;
                intervaloBaseToolstrip.Visible = true;

                numIntervaloBaseLabel.Visible = false;
                numIntervaloBaseTxt.Visible = false;

                try
                {
                    startAquisicaoBtn.Image = Image.FromFile(Application.StartupPath + @"\ICO\up.png");
                    startAquisicaoToolstrip.Text = "Upload";
                }
                catch { };

            }


        }


        /// <summary>
        /// Builds a '1'/'0' string in panel order and writes one coil per remaining check box,
        /// starting at coil 200. With eight boxes left after the model filter, coils 200 to 207 are
        /// written.
        /// </summary>
        private void MarcarCanaisParaAdquirir()
        {
            string values = "";
            foreach (Syncfusion.Windows.Forms.Tools.ToolStripCheckBox item in canaisPanel.Items)
            {
                if (item.Checked)
                    values += "1";
                else
                    values += "0";
            }

            int len = values.Length;
            int addr = 200;
            Writer wr = new Writer();

            for (int i = 0; i < len; i++)
            {
                int bit = values[i] == '1' ? 1 : 0;
                wr.EscreverCoil(addr++, (byte)bit);
            }

            
        }


        /// <summary>
        /// Index 0 holds the start and index 1 the end, each in "date!time" form, joined into two
        /// lines for the mini toolbar label.
        /// </summary>
        private void LerDataDaUltimaAquisicao()
        {
            string text;

            String[] val = Comunicacao2015Logger.ObterDadosDaUltimaAquisicao();


            text = "Inicio: " + val[0].Split('!')[0] + ' ' + val[0].Split('!')[1];
            text += "\nFim: " + val[1].Split('!')[0] + ' ' + val[1].Split('!')[1];

            this.ultimaAquisicaoLabel.Text = text;
        }

        /// <summary>
        /// Every mode writes the channel coils first and then its own settings. Conversion errors
        /// from the text boxes, including from the Prepare methods, end in the shared catch with
        /// one message. A Prepare method whose ranges fail writes nothing, but the mode call after
        /// it still runs.
        /// </summary>
        private void startAquisicaoBtn_Click(object sender, EventArgs e)
        {
            try
            {
            if (modoAquisicaoCombo.Text == "Entrada Digital")
            {
                this.MarcarCanaisParaAdquirir();
                Comunicacao2015Logger.IniciarAquisicaoEntradaDigital(Convert.ToInt32(this.intervaloBaseTxt.Text));

            }

            if (modoAquisicaoCombo.Text == "Data")
            {
                this.MarcarCanaisParaAdquirir();
                this.PrepararAquisicaoPorDataInicio();
                this.PrepararAquisicaoPorDataFim();
                Comunicacao2015Logger.SetarModoDataData(Convert.ToInt32(this.intervaloBaseTxt.Text));

            }

            if (modoAquisicaoCombo.Text == "Serial-Serial")
            {
                this.MarcarCanaisParaAdquirir();
                Comunicacao2015Logger.IniciarAquisicaoViaSerial(Convert.ToInt32(this.intervaloBaseTxt.Text));

                try
                {
                    // Serial-Serial has no separate stop action. The caption is flipped from its
                    // current text after the start call, so it tracks the clicks and not the
                    // device. The mode handler resyncs it from registers 500 and 501.
                    if (startAquisicaoToolstrip.Text == "Start")
                    {
                        startAquisicaoBtn.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "ICO", "stop.png"));
                        startAquisicaoToolstrip.Text = "Stop";
                    }
                    else
                    {
                        startAquisicaoBtn.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "ICO", "play.png"));
                        startAquisicaoToolstrip.Text = "Start";
                    }
                }
                catch { };

            }

            if (modoAquisicaoCombo.Text == "Serial-Intervalo")
            {
                this.MarcarCanaisParaAdquirir();
                Comunicacao2015Logger.IniciarAquisicaoSerialIntervalo(numIntervaloBaseTxt.Text, intervaloBaseTxt.Text);

            }


            if (modoAquisicaoCombo.Text == "Serial-Data")
            {
                this.MarcarCanaisParaAdquirir();
                this.PrepararAquisicaoPorDataFim();
                Comunicacao2015Logger.IniciarAquisicaoSerialData();
            }


            if (modoAquisicaoCombo.Text == "Data-Intervalo")
            {
                this.MarcarCanaisParaAdquirir();
                this.PrepararAquisicaoPorDataInicio();
                Comunicacao2015Logger.IniciarAquisicaoDataIntervalo(numIntervaloBaseTxt.Text, intervaloBaseTxt.Text);

            }
            }
            catch
            {
                Mensageiro.ShowError("Atenção!\r\nAlgum parâmetro não foi digitado certo,\r\nou o instrumento conectado não é um Data-Logger.");
            }
        }

        /// <summary>
        /// Reads the last acquisition's dates from the device each time the launcher is clicked,
        /// before the mini toolbar is shown at the mouse position.
        /// </summary>
        private void horaAquisicaoToolstrip_LauncherClick(object sender, EventArgs e)
        {
            LerDataDaUltimaAquisicao();

            ultimaAquisicaoMiniToolbar.Show(
            horaAquisicaoToolstrip,
            horaAquisicaoToolstrip.PointToClient(Control.MousePosition)
            );

        }

      

        /// <summary>
        /// Index 0 is the base interval and index 1 the number of intervals.
        /// </summary>
        private void PreencherDadosDeIntervalo()
        {
            ushort[] vals = Comunicacao2015Logger.ObterIntervaloBase();

            intervaloBaseTxt.Text = vals[0].ToString();
            numIntervaloBaseTxt.Text = vals[1].ToString();
        }

        /// <summary>
        /// Set by SalvarHora from DateTime.DayOfWeek, where Sunday is 0 and Saturday is 6, and
        /// written to register 522.
        /// </summary>
        private short dayOfTheWeek;
        /// <summary>
        /// Created in the constructor, started and aborted once in Load, then set to null, so Load
        /// can use it only once.
        /// </summary>
        private Thread loadingThread;

        /// <summary>
        /// Unlike SalvarHora, the array is filled date first: vals = day, month, year, hour,
        /// minute, second. For example, "08:30:00" fills vals[3..5] with 8, 30, 0. Convert.ToUInt16
        /// throws on negative or non-numeric parts, and the caller's catch reports it. The "&gt;=
        /// 0" tests on ushort values always hold.
        /// </summary>
        private void PrepararAquisicaoPorDataInicio()
        {
            String[] tempo = horaInicioTxt.Text.Split(':');
            String[] data = dataInicioTxt.Text.Split('/');

            if (tempo.Length == 3)
            {
                ushort[] vals = new ushort[6];

                for (int i = 0; i < 3; i++)
                {
                    vals[i] = Convert.ToUInt16(data[i]);
                }
                for (int i = 3; i < 6; i++)
                {
                    vals[i] = Convert.ToUInt16(tempo[i - 3]);
                }

                if (
                    (vals[3] >= 0) && (vals[3] < 24) &&
                    (vals[4] >= 0) && (vals[4] < 60) &&
                    (vals[5] >= 0) && (vals[5] < 60) &&
                    (vals[0] > 0) && (vals[0] < 32) &&
                    (vals[1] > 0) && (vals[1] < 13) &&
                    (vals[2] >= 0) && (vals[2] <= 99)
                    )
                {
                    Comunicacao2015Logger.EscreverDataInicioAquisicao(vals);
                }
            }
        }



        /// <summary>
        /// Same layout and checks as PrepararAquisicaoPorDataInicio, applied to the end-time boxes
        /// and sent with EscreverDataFimAquisicao.
        /// </summary>
        private void PrepararAquisicaoPorDataFim()
        {
            String[] tempo = horaFimTxt.Text.Split(':');
            String[] data = dataFimTxt.Text.Split('/');

            if (tempo.Length == 3)
            {
                ushort[] vals = new ushort[6];

                for (int i = 0; i < 3; i++)
                {
                    vals[i] = Convert.ToUInt16(data[i]);
                }
                for (int i = 3; i < 6; i++)
                {
                    vals[i] = Convert.ToUInt16(tempo[i - 3]);

                }

                if (
                    (vals[3] >= 0) && (vals[3] < 24) &&
                    (vals[4] >= 0) && (vals[4] < 60) &&
                    (vals[5] >= 0) && (vals[5] < 60) &&
                    (vals[0] > 0) && (vals[0] < 32) &&
                    (vals[1] > 0) && (vals[1] < 13) &&
                    (vals[2] >= 0) && (vals[2] <= 99)
                    )
                {

                    Comunicacao2015Logger.EscreverDataFimAquisicao(vals);
                }
            }
        }

        /// <summary>
        /// When the text reaches six characters it is replaced by the formatter's result. Setting
        /// Text raises this handler again, which stops only when the new text is not six characters
        /// long.
        /// </summary>
        private void horaInicioTxt_TextChanged(object sender, EventArgs e)
        {
            if (this.horaInicioTxt.Text.Length == 6)
            {
                this.horaInicioTxt.Text = TextFormater.FormatarComoHora(this.horaInicioTxt.Text);
            }

        }

        private void dataInicioTxt_TextChanged(object sender, EventArgs e)
        {
            if (dataInicioTxt.Text.Length == 6)
            {
                dataInicioTxt.Text = TextFormater.FormatarComoData(dataInicioTxt.Text);
            }
        }

        private void horaFimTxt_TextChanged(object sender, EventArgs e)
        {
            if (horaFimTxt.Text.Length==6)
            {
                horaFimTxt.Text = TextFormater.FormatarComoHora(horaFimTxt.Text);
            }
        }

        private void dataFimTxt_TextChanged(object sender, EventArgs e)
        {
            if (dataFimTxt.Text.Length == 6)
            {
                dataFimTxt.Text = TextFormater.FormatarComoData(dataFimTxt.Text);
            }
        }

        private void loadingForm_DoWork(object sender, DoWorkEventArgs e)
        {


        }

        /// <summary>
        /// The timer is stopped here so no tick reaches the Modbus reader after the form closes.
        /// </summary>
        private void AquisicaoConfForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            base.Dispose();
            tmr.Stop();
            tmr.Enabled = false;
            tmr = null;

            SplashForm.frm.MostrarTabGeral();
            GC.Collect();
        }

        private void canaisToolStrip_LauncherClick(object sender, EventArgs e)
        {
            configCanaisMiniToolbar.Show(
            canaisPanel.Control,
            canaisPanel.Control.PointToClient(Control.MousePosition)
            );
        }
 
        /// <summary>
        /// Each Checked change raises CheckedChanged, so the duration is recalculated once per box.
        /// </summary>
        private void chkAllBtn_Click(object sender, EventArgs e)
        {
            foreach (Syncfusion.Windows.Forms.Tools.ToolStripCheckBox item in canaisPanel.Items)
            {
                item.Checked = true;
            }
        }

        private void unChkAllBtn_Click(object sender, EventArgs e)
        {

            foreach (Syncfusion.Windows.Forms.Tools.ToolStripCheckBox item in canaisPanel.Items)
            {
                item.Checked = false;
            }
        }

        private void dataInicioTxt_DoubleClick(object sender, EventArgs e)
        {
            DateTime dt = DateSelect.ObterData(Control.MousePosition);

            if (dt != DateTime.MinValue)
            {
                dataInicioTxt.Text = dt.ToString("dd/MM/yy");
            }
        }

        private void dataFimTxt_DoubleClick(object sender, EventArgs e)
        {
            DateTime dt = DateSelect.ObterData(Control.MousePosition);

            if (dt != DateTime.MinValue)
            {
                dataFimTxt.Text = dt.ToString("dd/MM/yy");
            }
        }

        /// <summary>
        /// Accepted range is 1 to 30000. For example, "40000" or "0" becomes "1".
        /// </summary>
        private void numIntervaloBaseTxt_TextChanged(object sender, EventArgs e)
        {

            int val = 0;
            if (Int32.TryParse(numIntervaloBaseTxt.Text, out val))
            {
                // Out-of-range values, zero included, become "1", which raises this handler again
                // with a valid value. Non-numeric text shows the error on every change.
                if (val > 30000 || val <= 0)
                {
                    numIntervaloBaseTxt.Text = "1";
                }
            }
            // Mono empties the box before each new text it is given, so an empty box is let pass.
            else if (numIntervaloBaseTxt.Text != "")
            {
                Mensageiro.ShowError("Apenas números são aceitos. Intervalo de 0 a 30000");
            }

        }
    }
}
