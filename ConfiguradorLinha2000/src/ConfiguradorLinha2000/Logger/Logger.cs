/*
 * Reads a logged acquisition history from a device through Reader and Writer register calls and
 * turns it into one DataSet per enabled channel, each with Date and Load columns. A constructor
 * starts a thread that shows a modal LoadingForm and then runs Iniciar. Iniciar reads the header
 * registers, derives the start and end times, base interval, start address and sample count,
 * builds the DataSets from a channel bitmask, and then reads the paged samples and spreads them
 * across the channels. The steps pass their results through private fields, so each one relies on
 * the earlier ones having run.
 */
using ConfiguradorLinha2000.DAL.SQLCE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using ConfiguradorLinha2000.Objetos;
namespace ConfiguradorLinha2000.Logger
{
    public class Logger
    {
        /// <summary>
        /// First register of the 47-word header that LerRegistros reads.
        /// </summary>
        const int OFFSET = 32720;
        const int PAGE_SIZE = 2048;
        /// <summary>
        /// Samples are read in blocks of 32 words, 2048 blocks per page, over 4 pages, which gives
        /// 2048 * 32 * 4 = 262144 buffer slots.
        /// </summary>
        const int BLOCK_SIZE = 32;
        const int TOTAL_PAGES = 4;
        private Thread t;
        private ushort[] leituras = new ushort[BLOCK_SIZE];
        private int qtdAquisicoes { get; set; }
        private int intervaloBase { get; set; }
        private int numeroDeIntervalosBase { get; set; }
        private DateTime dataInicial { get; set; }
        private DateTime proxData { get; set; }
        private DateTime dataFinal { get; set; }
        /// <summary>
        /// Set to 1 when the real-time timestamp is later than the final one. It makes
        /// ObterNumeroDeAquisicoes take words 26–28 instead of 10–12.
        /// </summary>
        private int blocoE2prom15 { get; set; }
        private int e2promInicial { get; set; }
        private int enderecoInicial { get; set; }
        private ushort[] decimalPoints = new ushort[12];
        /// <summary>
        /// Holds 10 raised to each channel's decimal-point count. For example, 2 gives 100, so a
        /// raw 1234 becomes 12.34.
        /// </summary>
        private int[] FATOR_DECIMAL = new int[12];
        private ushort[] valoresLidos { get; set; }
        private int totalDeRegistrosLidos { get; set; }
        private List<DataSet> ds = new List<DataSet>();
        private List<Pena> _penas;
        private LoadingForm waitForm = new LoadingForm();
        public Logger(List<DataSet> dataSetList, List<Pena> penas)
        {
            // The dialog runs on its own thread so that it stays responsive while Iniciar blocks
            // this one. waitForm is made before, so PopulateDataSets always finds it.
            t = new Thread(new ThreadStart(Loading));
            t.Start();
            // The list is kept by reference, so when CriarDataSets clears and refills it, the
            // caller's own list receives the results.
            ds = dataSetList;
            _penas = penas;
            Iniciar();
        }
        /// <summary>
        /// Without penas, _penas stays null, and CriarDataSets does not rename any pens.
        /// </summary>
        public Logger(List<DataSet> dataSetList)
        {
            t = new Thread(new ThreadStart(Loading));
            t.Start();
            ds = dataSetList;
            Iniciar();
        }
        public Logger(List<DataSet> dataSetList, bool enableDebug)
        {
            t = new Thread(new ThreadStart(Loading));
            t.Start();
            ds = dataSetList;
            Iniciar();
        }
        /// <summary>
        /// This constructor only starts the dialog. Iniciar must be called separately to read the
        /// log and to end the dialog thread.
        /// </summary>
        public Logger()
        {
            t = new Thread(new ThreadStart(Loading));
            t.Start();
        }


        private void Loading()
        {

            // ShowDialog blocks the background thread until the form closes or the thread is
            // aborted.
            waitForm.ShowDialog();
        }
        private void CalcularFatorConversao()
        {

            for (int i = 0; i < decimalPoints.Length; i++)
            {
                FATOR_DECIMAL[i] = Convert.ToInt32(Math.Pow(10, decimalPoints[i]));
            }
        }
        private int[] bufferDeLeitura = new int[PAGE_SIZE * BLOCK_SIZE * TOTAL_PAGES];
        /// <summary>
        /// Writes 5 to register 530 before reading the decimal-point registers of the model named
        /// in settings, then writes 4 before reading the header. The decimal points are read as one
        /// run from the first listed address, so the model's addresses must be consecutive, and an
        /// empty list throws.
        /// </summary>
        private void LerRegistros()
        {
            Reader leitor = new Reader();
            Writer escritor = new Writer();
            escritor.EscreverRegistro(530, 5);
            int[] registrosPontoDecimal;
            RegistroDal registroRep = new RegistroDal();
            ModeloDal modeloRep = new ModeloDal();
            var modelo = modeloRep.ObterModelosPorNome(Properties.Settings.Default.modelo_atual);
            registrosPontoDecimal = registroRep.ObterRegistrosPontoDecimalPorModelo(modelo);
            decimalPoints = leitor.LerMultiplosRegistros(registrosPontoDecimal[0], registrosPontoDecimal.Length);
            CalcularFatorConversao();
            valoresLidos = new ushort[47];
            escritor.EscreverRegistro(530, 4);
            valoresLidos = leitor.LerMultiplosRegistros(OFFSET, 47);
                Lixeiro.CatadorDeLixo.Lixo(leitor);
            Lixeiro.CatadorDeLixo.Lixo(escritor);
        }
        /// <summary>
        /// Joins words 40 and 41 as the high and low byte. For example, 0x12 and 0x34 give "1234",
        /// which is 4660.
        /// </summary>
        private void ObterEnderecoInicial()
        {
            byte[] bytes = new byte[2];
            for (int k = 0; k < 2; k++)
            {
                bytes[k] = Convert.ToByte(valoresLidos[40 + k]);
            }
            string textoHex = string.Empty;
            for (int k = 0; k < 2; k++)
            {
                // This uses the same two-digit hex concatenation as ObterNumeroDeAquisicoes. Each
                // word must be no larger than 255, or Convert.ToByte throws an OverflowException.
                textoHex += bytes[k].ToString("X2");
            }
            enderecoInicial = Int32.Parse(textoHex, System.Globalization.NumberStyles.HexNumber);
            e2promInicial = valoresLidos[39];
        }
        #region Methods
        /// <summary>
        /// Leitura dos logs
        /// </summary>
        public void Iniciar()
        {
            try
            {
                // The order matters. The later steps read valoresLidos, ObterNumeroDeAquisicoes
                // needs blocoE2prom15 from ObterDataFinal, and PopulateDataSets needs ds,
                // FATOR_DECIMAL, dataInicial and intervaloBase.
                LerRegistros();
                ObterDataInicial();
                ObterDataFinal();
                ObterIntervaloBase();
                ObterEnderecoInicial();
                ObterNumeroDeAquisicoes();
                CriarDataSets();
                PopulateDataSets();
                Writer escritor = new Writer();
                // Leaves register 530 at 5, the same value written before the decimal-point read.
                escritor.EscreverRegistro(530, 5);

            }
            catch (Exception ex)
            {
                if (t != null)
                {
                    // Joining after the abort makes sure the dialog thread has ended before the
                    // wrapped exception propagates.
                    t.Abort();
                    t.Join();
                    Lixeiro.CatadorDeLixo.Lixo(t);
                }
                throw new Exception(string.Format("Erro na leitura do logger causada por {0}", ex.Message));
            }

        }
        private void ObterDataInicial()
        {
            // The first returned string holds a date before '!' and a time after it. They are
            // joined with a space and parsed with the current culture.
            string[] data = ConfiguradorLinha2000.Comunicacao2015Logger.ObterDadosDaUltimaAquisicao();
            var dia = data[0].Split('!')[0];
            dataInicial = Convert.ToDateTime(dia + " " + data[0].Split('!')[1]);
        }
        private void ObterDataFinal()
        {
            string horaFinal, horaTempoReal;
            DateTime dateTimeFinal, dateTimeTempoReal;
            
            // Words 3, 2 and 1 form the date of the final record and words 4, 5 and 6 its time.
            // The real-time timestamp uses words 19, 18 and 16 with 20, 21 and 22. Parsing follows
            // the current culture's field order.
            horaFinal = valoresLidos[3].ToString("00") + "/" + valoresLidos[2].ToString("00") + "/" + valoresLidos[1].ToString("00") + " " + valoresLidos[4].ToString("00") + ":" + valoresLidos[5].ToString("00") + ":" + valoresLidos[6].ToString("00");
                dateTimeFinal = Convert.ToDateTime(horaFinal);
                horaTempoReal = valoresLidos[19].ToString("00") + "/" + valoresLidos[18].ToString("00") + "/" + valoresLidos[16].ToString("00") + " " + valoresLidos[20].ToString("00") + ":" + valoresLidos[21].ToString("00") + ":" + valoresLidos[22].ToString("00");
                dateTimeTempoReal = Convert.ToDateTime(horaTempoReal);
            // On a tie, dateTimeFinal is kept and blocoE2prom15 stays 0.
            dataFinal = dateTimeTempoReal > dateTimeFinal ? dateTimeTempoReal : dateTimeFinal; blocoE2prom15 = dateTimeTempoReal > dateTimeFinal ? 1 : 0; 
        }
        private void ObterNumeroDeAquisicoes()
        {
            byte[] bytes = new byte[3];
            // For example, bytes 0x00, 0x01 and 0x02 give "000102", which is a count of 258.
            if (blocoE2prom15 == 0)
            {
                for (int k = 0; k < 3; k++)
                {
                    bytes[k] = Convert.ToByte(valoresLidos[10 + k]);
                }
            }
            else
            {
                for (int k = 0; k < 3; k++)
                {
                    bytes[k] = Convert.ToByte(valoresLidos[26 + k]);
                }
            }
            string textoHex = "";
            for (int k = 0; k < 3; k++)
            {
                // Each byte is formatted as two hex digits, so a byte of 0x05 contributes "05"
                // rather than "5". The parsed number is therefore a fixed 24-bit big-endian
                // value.
                textoHex += bytes[k].ToString("X2");
            }
            qtdAquisicoes = Int32.Parse(textoHex, System.Globalization.NumberStyles.HexNumber);
        }
        private void ObterIntervaloBase()
        {
            Reader leitor = new Reader();
            Writer escritor = new Writer();
            escritor.EscreverRegistro(530, 5);
            ushort[] valores = new ushort[2];
            // Register 502 supplies the base interval, which PopulateDataSets uses as the number
            // of seconds between timestamps. Register 503 goes into numeroDeIntervalosBase.
            valores = leitor.LerMultiplosRegistros(502, 2);
            intervaloBase = valores[0];
            numeroDeIntervalosBase = valores[1];
            Lixeiro.CatadorDeLixo.Lixo(leitor);
            Lixeiro.CatadorDeLixo.Lixo(escritor);
        }
        private void PopulateDataSets()
        {
            int numeroDeDataSets = ds.Count;
            int numeroAquisicoes = qtdAquisicoes;
            int k;
            int ePontoAtual = e2promInicial;
            Reader leitor1 = new Reader(true);
            // IS_ACQ is raised for the duration of the paged read and lowered once it ends.
            Reader.IS_ACQ++;
            for (ePontoAtual =0; ePontoAtual < TOTAL_PAGES; ePontoAtual++)
            {
                if (totalDeRegistrosLidos >= numeroAquisicoes)
                    break;
                Writer escritor = new Writer(true);
                // Each page is selected by writing its index to register 530 before its blocks are
                // read.
                escritor.EscreverRegistro(530, (short)ePontoAtual);
                escritor = null;
                // The progress maximum uses the same cap as the conversion below, and each step
                // covers one 32-word block.
                waitForm.EnableProgressBar(numeroAquisicoes <= (bufferDeLeitura.Length-1) ? numeroAquisicoes : (bufferDeLeitura.Length - 1), BLOCK_SIZE);
                    for (k = 0; k < PAGE_SIZE; k++)
                    {
                        // Block k starts at address k * 32, so one page spans 65536 words.
                        leituras = leitor1.LerMultiplosRegistros(k * BLOCK_SIZE, BLOCK_SIZE, true);
                        waitForm.ChangeText(string.Format("Lendo registro {0} de  {1}", totalDeRegistrosLidos, numeroAquisicoes));
                        waitForm.PerformStep();
                        for (int j = 0; j < BLOCK_SIZE; j++)
                        {
                            // Reinterprets each word as a signed 16-bit value, so 65535 becomes -1
                            // and 32768 becomes -32768.
                            bufferDeLeitura[totalDeRegistrosLidos + j] = (leituras[j] > 32767 ? leituras[j] - 65536 : leituras[j]);
                        }
                        // The counter advances by whole blocks, so it can pass numeroAquisicoes by
                        // up to 31. The cap below ignores those extra slots. The break only leaves
                        // the block loop, and the check at the top of the page loop then stops the
                        // next page.
                        totalDeRegistrosLidos += BLOCK_SIZE;
                        if (totalDeRegistrosLidos >= numeroAquisicoes)
                            break;

                    }
            }
            Reader.IS_ACQ--;
            leitor1.FecharConexao();
            leitor1 = null;
            // Reading is done, so the dialog thread is ended here. Setting t to null keeps
            // Iniciar's catch from aborting it again.
            t.Abort();
            t.Join();
            t = null;
            object[] valores = new object[2];
            DateTime valoresData = dataInicial;

            int conversion = numeroAquisicoes <= (bufferDeLeitura.Length-1) ? numeroAquisicoes : (bufferDeLeitura.Length-1);
            try
            {
                // Samples are interleaved by channel. Buffer index k + j goes to ds[j], and each
                // group shares one timestamp. For example, with 3 channels and a 10-second
                // interval, indices 0–2 get dataInicial and indices 3–5 get dataInicial plus 10
                // seconds.
                for (k = 0; k < (conversion); k += numeroDeDataSets)
                {
                    for (int j = 0; j < numeroDeDataSets; j++)
                    {
                        valores[0] = valoresData;
                        // Guards the last group when the sample count is not a multiple of the
                        // channel count.
                        if (k + j < (conversion))
                        {
                            // DataSetName holds the 1-based channel number, so subtracting 1
                            // selects its factor. For example, a raw -250 with factor 100 is
                            // stored as -2.5.
                            valores[1] = Convert.ToDouble(bufferDeLeitura[k + j]) / Convert.ToDouble(FATOR_DECIMAL[Convert.ToInt32(ds[j].DataSetName) - 1]);
                            ds[j].Tables[0].Rows.Add(valores);
                        }
                    }

                    valoresData = valoresData.AddSeconds(intervaloBase);
                }
            }catch(Exception e)
            {
                Mensageiro.ShowError(e.Message);
                // Rethrowing after the message lets Iniciar wrap the error as well.
                throw;
            }
        }
        /// <summary>
        /// Word 43 is padded to 8 bits and word 42 to 4 bits. They are concatenated high part first
        /// and then reversed, so character i is bit i and a set bit creates channel i + 1. For
        /// example, 0b0001 and 0b00000101 give "101000001000", which is channels 1, 3 and 9.
        /// </summary>
        private void CriarDataSets()
        {
            string[] inicioFinal = new string[2];
            ds.Clear();
            inicioFinal[0] = Convert.ToString(valoresLidos[43], 2);
            while (inicioFinal[0].Length < 8)
            {
                inicioFinal[0] = '0' + inicioFinal[0];
            }
            inicioFinal[1] = Convert.ToString(valoresLidos[42], 2);
            while (inicioFinal[1].Length < 4)
            {
                inicioFinal[1] = '0' + inicioFinal[1];
            }
            string final = inicioFinal[1] + inicioFinal[0];
            string invertido = string.Empty;
            for (int i = final.Length - 1; i >= 0; i--)
            {
                invertido += final[i];
            }
            for (int i = 0; i < invertido.Length; i++)
            {
                if (invertido[i] == '1')
                {
                    DataSet s = new DataSet(Convert.ToString(i + 1));
                    if (_penas != null)
                        _penas[i].nomeDaPena = "Canal" + Convert.ToString(i + 1);
                    s.DataSetName = Convert.ToString(i + 1);
                    s.Tables.Add((i + 1).ToString());
                    s.Tables[(i + 1).ToString()].Columns.Add("Date", typeof(DateTime));
                    s.Tables[(i + 1).ToString()].Columns.Add("Load", typeof(double));
                    ds.Add(s);
                }
            }
        }

        #endregion
    }
}
