/*
 * Reads a block of instrument registers on each scan and turns each raw 16-bit word into a scaled
 * reading. Each reading goes either into per-channel DataSets, as one row of time and value per
 * scan, or onto a set of vertical bars. LerBlocoDeRegistros drives a scan: it reads through the
 * Reader, or takes values from GeradorDeOndas in demonstration mode, retries up to three times on
 * a null result, and on failure lets MostrarErro apply the configured fill policy. The static
 * SplashForm.controleDaThread flag and the AutoResetEvent keep scans from overlapping, and each
 * constructor sets the event so the first scan does not block. Channel scale factors are fixed at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;
using ConfiguradorLinha2000.Classes_Auxiliares;

namespace ConfiguradorLinha2000
{
    public class Aquisitor
    {
        /// <summary>
        /// One DataSet per channel, indexed like the registers read; each scan appends a row of
        /// time and value to Tables[0], so the list must hold at least canais entries.
        /// </summary>
        List<DataSet> bindingsSources;
        /// <summary>
        /// Set only by the bar-graph constructor; when it is set, scans move these bars instead of
        /// adding rows, and bar ch shows register ch.
        /// </summary>
        List<VerticalProgressBar> barGraph;
        List<object> _isUpdated = new List<object>();
        AutoResetEvent events;
        bool debugMode = false;

        public int qtdAquisicoes { get; set; }
        /// <summary>
        /// Number of registers read from address 0 on each scan and number of channels updated; it
        /// comes from the count of penas or the count of bars.
        /// </summary>
        int canais;
        bool demonstracao = false;
        
        public int GetQuantidadeDeAquisicoes(object stateInfo) { return qtdAquisicoes; }

        ~Aquisitor()
        {
            rd.FecharConexao();
            rd = null;
            GC.Collect();
        }

        /// <summary>
        /// Last raw words read; each read replaces it, and a failed read leaves it null, which is
        /// what LerBlocoDeRegistros tests.
        /// </summary>
        ushort[] valoresLidos = new ushort[12];
        Reader rd = new Reader(true);
        /// <summary>
        /// Divisor per channel, 10 raised to the channel's decimals: 2 decimals give 100, so raw
        /// 1234 reads 12.34. Room for 12 channels.
        /// </summary>
        double[] FATOR = new double[12];
        bool sinalizado = true; // variável responsável por identificar se a leitura atual é um número com sinal (true) ou sem sinal (false)

        #region Construtores + Destrutores

        /// <summary>
        /// Every factor is 10 with this constructor, so raw 1234 reads 123.4.
        /// </summary>
        public Aquisitor(List<DataSet> ds, AutoResetEvent ev)
        {
            if (SplashForm.dbg != null)
            {
                debugMode = true;
                SplashForm.dbg.Show();
            }

            for (int a = 0; a < 12; a++)
            {
                FATOR[a] = 10d;
            }
            bindingsSources = ds;
            events = ev;
            events.Set();
            // A tipo_dado of "1" selects unsigned readings, and any other text selects signed
            // ones.
            sinalizado = Properties.Settings.Default.tipo_dado == "1" ? false : true;
        }

        /// <summary>
        /// Same as the first constructor, but the isUpdated list is shared with the caller, who
        /// sees it grow on the first scan.
        /// </summary>
        public Aquisitor(List<DataSet> ds, AutoResetEvent ev, List<object> isUpdated)
        {
            if (SplashForm.dbg != null)
            {
                debugMode = true;
                SplashForm.dbg.Show();
            }

            for (int a = 0; a < 12; a++)
            {
                FATOR[a] = 10d;
            }
            _isUpdated = isUpdated;
            bindingsSources = ds;
            events = ev;
            events.Set();
            sinalizado = Properties.Settings.Default.tipo_dado == "1" ? false : true;
        }

        /// <summary>
        /// With demo true, each scan takes its values from GeradorDeOndas instead of the
        /// instrument.
        /// </summary>
        public Aquisitor(List<DataSet> ds, AutoResetEvent ev, List<object> isUpdated, List<Pena> penas, bool demo)
        {
            if (SplashForm.dbg != null)
            {
                debugMode = true;
                SplashForm.dbg.Show();
            }

            canais = penas.Count;
            for (int a = 0;a < penas.Count;a++)
            {
                FATOR[a] = Math.Pow(10, penas[a].NumeroDeCasasDecimais);
            }
            _isUpdated = isUpdated;
            bindingsSources = ds;
            events = ev;
            events.Set();
            sinalizado = Properties.Settings.Default.tipo_dado == "1" ? false : true;

            demonstracao = demo;
        }

        public Aquisitor(List<DataSet> ds, AutoResetEvent ev, List<Pena> penas)
        {
            if (SplashForm.dbg != null)
            {
                debugMode = true;
                SplashForm.dbg.Show();
            }

            canais = penas.Count;
            for (int a = 0; a < canais; a++)
            {
                FATOR[a] = Math.Pow(10, penas[a].NumeroDeCasasDecimais);
            }
            bindingsSources = ds;
            events = ev;
            events.Set();
            sinalizado = Properties.Settings.Default.tipo_dado == "1" ? false : true;
        }

        /// <summary>
        /// Bar-graph mode: the channel count is the number of bars, and the decimal-point registers
        /// are read once here, so factors only apply if the Reader answers during construction.
        /// </summary>
        public Aquisitor(List<VerticalProgressBar> bg, AutoResetEvent ev)
        {
            barGraph = bg;
            canais = bg.Count;
            _isUpdated = new List<object>();
            // As the chart does: each channel is scaled by the decimals its DP- register holds on
            // the instrument (registers at consecutive addresses); none when it does not answer.
            int[] casas = new RegistroDal().ObterRegistrosPontoDecimalPorModelo(new ModeloDal().ObterModelosPorNome(Properties.Settings.Default.modelo_atual));
            ushort[] lidas = casas.Length > 0 ? rd.LerMultiplosRegistros(casas[0], casas.Length, true) : null;
            for (int a = 0; a < 12; a++)
            {
                // A stored value of 2 gives a factor of 100, and channels past the registers
                // answered get 1, that is, raw values unscaled.
                FATOR[a] = lidas != null && a < lidas.Length ? Math.Pow(10, lidas[a]) : 1d;
            }
            events = ev;
            events.Set();
            sinalizado = Properties.Settings.Default.tipo_dado == "1" ? false : true;
        }

        #endregion

        #region Métodos de Aquisição

        /// <summary>
        /// Converts valoresLidos into one row per channel stamped with the same time, or delegates
        /// to AtualizarBarras in bar mode. Errors are logged and the status is left unchanged.
        /// </summary>
        private void AtualizarValores()
        {
            if (barGraph != null)
            {
                AtualizarBarras();
                return;
            }
            int ch = 0;
            // A single array serves every channel because each Rows.Add builds a new row from the
            // array's current values.
            object[] row = new object[2];
            row[0] = DateTime.Now;
            row[1] = 0;
            try
            {
                for (ch = 0; ch < canais; ch++)
                {
                    if (sinalizado)
                    {
                        // Two's complement: raw 65535 becomes -1, which with factor 10 gives -0.1,
                        // and raw 40000 becomes -25536.
                        row[1] = valoresLidos[ch] > 32767 ? Convert.ToDouble(valoresLidos[ch] - 65536) / FATOR[ch] : Convert.ToDouble(valoresLidos[ch]) / FATOR[ch];
                    }
                    else
                    {
                        // The ushort is promoted to double before dividing, so there is no integer
                        // truncation: 1234 / 100 gives 12.34.
                        row[1] = valoresLidos[ch] / FATOR[ch];
                    }
                    bindingsSources[ch].Tables[0].Rows.Add(row);
                }
                if (debugMode)
                {
                    SplashForm.EscreverNoModoDebug("\r\n Registro[" + ch + "] = " + row[1].ToString());
                }
                // Reached only when every channel was added; an exception skips this and is only
                // logged.
                SplashForm.AlterarStatusDaLeitura(Status.Normal);
            }
            catch (Exception e)
            {
                ConfiguradorLinha2000.Logging.Log.EscreverErro("Erro 0001: Falha na aquisição\n" + e.ToString());
            }
        }

        /// <summary>
        /// Handles a scan whose read and retries all failed. It sets the status from the Reader's
        /// last error code, then fills the chart or bars according to the comm_error_type setting.
        /// </summary>
        private void MostrarErro()
        {
            int lastError = rd.getLastError;
            // comm_error_type must hold integer text; its value is compared with
            // Reader.ErroImpressoNoGrafico to pick the policy.
            int id_lost_comm = Convert.ToInt32(Properties.Settings.Default.comm_error_type);
            switch (lastError)
            {
                // Code 1 shows TimedOut and code 2 shows FalhaNoEnvio; any other code leaves the
                // status as it was.
                case 1:
                    SplashForm.AlterarStatusDaLeitura(Status.TimedOut);
                    break;
                case 2:
                    SplashForm.AlterarStatusDaLeitura(Status.FalhaNoEnvio);
                    break;
            }
            if (barGraph != null)
            {
                MostrarErroNasBarras(id_lost_comm);
                return;
            }
            switch (id_lost_comm)
            {
                // Policy 0 repeats the last value of each channel; a channel with no rows yet
                // is skipped.
                case (int)Reader.ErroImpressoNoGrafico.Ultimo:
                    object[] new_value = new object[2];
                    new_value[0] = DateTime.Now;
                    for (int d = 0; d < canais; d++)
                    {
                        if (bindingsSources[d].Tables[0].Rows.Count < 1)
                            continue;
                        DataRow dr = bindingsSources[d].Tables[0].Rows[bindingsSources[d].Tables[0].Rows.Count - 1];
                        new_value[1] = dr[1];
                        bindingsSources[d].Tables[0].Rows.Add(new_value);
                    }
                    break;
                // Unlike the last-value policy, this adds a zero row even to channels that have no
                // rows yet.
                case (int)Reader.ErroImpressoNoGrafico.Zerado:
                    object[] new_null_value = new object[2];
                    new_null_value[0] = DateTime.Now;
                    for (int d = 0; d < canais; d++)
                    {
                        new_null_value[1] = 0;
                        bindingsSources[d].Tables[0].Rows.Add(new_null_value);
                    }
                    break;
                case (int)Reader.ErroImpressoNoGrafico.Personalizado:
                    object[] new_custom_value = new object[2];
                    new_custom_value[0] = DateTime.Now;
                    for (int d = 0; d < canais; d++)
                    {
                        // The custom value is used as shown, without dividing by FATOR. Text that
                        // is not an integer throws, and the throw is logged by
                        // LerBlocoDeRegistros.
                        new_custom_value[1] = Convert.ToInt32(Properties.Settings.Default.comm_error_value);
                        bindingsSources[d].Tables[0].Rows.Add(new_custom_value);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bar-graph path of AtualizarValores: the values read, signed or not as the chart takes
        /// them, scaled by each channel's factor.
        /// </summary>
        private void AtualizarBarras()
        {
            double[] valores = new double[canais];
            for (int ch = 0; ch < canais; ch++)
            {
                // Integer subtraction first, then the division by the double factor: signed raw
                // 65526 becomes -10, which with factor 10 gives -1.0.
                valores[ch] = (sinalizado && valoresLidos[ch] > 32767 ? valoresLidos[ch] - 65536 : valoresLidos[ch]) / FATOR[ch];
            }
            MoverBarras(valores);
            SplashForm.AlterarStatusDaLeitura(Status.Normal);
        }

        /// <summary>
        /// Bar-graph path of MostrarErro: policy 0 leaves the bars at the last values, 1 shows
        /// zero and 2 the configured comm_error_value.
        /// </summary>
        private void MostrarErroNasBarras(int id_lost_comm)
        {
            if (id_lost_comm != (int)Reader.ErroImpressoNoGrafico.Zerado && id_lost_comm != (int)Reader.ErroImpressoNoGrafico.Personalizado)
                return;
            double[] valores = new double[canais];
            for (int d = 0; d < canais; d++)
            {
                valores[d] = id_lost_comm == (int)Reader.ErroImpressoNoGrafico.Zerado ? 0 : Convert.ToInt32(Properties.Settings.Default.comm_error_value);
            }
            MoverBarras(valores);
        }

        /// <summary>
        /// Moves the bars on their UI thread. All bars share one scale, grown to the largest value
        /// shown so far, so they compare; a negative value leaves its bar empty. Each bar's Text
        /// carries the value for the window to show.
        /// </summary>
        private void MoverBarras(double[] valores)
        {
            try
            {
                // BeginInvoke only posts the work to the bars' UI thread; exceptions inside the
                // lambda surface on that thread, not in this catch.
                barGraph[0].BeginInvoke(new Action(() =>
                {
                    int maximo = barGraph[0].Maximum;
                    foreach (double v in valores)
                    {
                        // The scale starts from the current Maximum, so it only grows: a Maximum
                        // of 100 and a value of 150.2 give 151.
                        maximo = Math.Max(maximo, (int)Math.Ceiling(v));
                    }
                    for (int ch = 0; ch < canais; ch++)
                    {
                        barGraph[ch].Maximum = maximo;
                        // The cast truncates, so 12.7 shows as 12, while Text keeps the full 12.7.
                        barGraph[ch].Value = Math.Max(0, (int)valores[ch]);
                        barGraph[ch].Text = valores[ch].ToString();
                    }
                }));
            }
            catch (Exception e)
            {
                // The window was closed while this scan ran.
                ConfiguradorLinha2000.Logging.Log.EscreverErro("Erro 0001: Falha na aquisição\n" + e.ToString());
            }
        }

        /// <summary>
        /// Makes up to three further reads of canais registers from address 0 and returns true on
        /// the first that answers, leaving valoresLidos filled; otherwise it returns false with
        /// valoresLidos null.
        /// </summary>
        private bool Retries()
        {
            SplashForm.AlterarStatusDaLeitura(Status.TimedOut);
            for (int i = 0; i < 3; i++)
            {
                SplashForm.AlterarStatusDaLeitura(Status.TimedOut);
                valoresLidos = rd.LerMultiplosRegistros(0, canais, true);
                if (valoresLidos != null)
                {
                    SplashForm.AlterarStatusDaLeitura(Status.Normal);
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Runs one scan: read, update or fill after an error, then release. The stateInfo argument
        /// is not read.
        /// </summary>
        public void LerBlocoDeRegistros(object stateInfo)
        {
            // A call that arrives while another scan holds the static flag returns at once and
            // does nothing.
            if (!SplashForm.controleDaThread)
            {
                // Adds one object the first time, so a caller holding the same list finds it
                // non-empty once a scan has begun.
                if (_isUpdated.Count < 1)
                {
                    _isUpdated.Add(new object());
                }
                SplashForm.controleDaThread = true;
                // Waits for the event, which serialises access to the reader and the data sets; it
                // is set again when the read ends, even when it fails.
                events.WaitOne();
                try
                {
                if (!demonstracao)
                {
                    // Reads canais consecutive registers starting at address 0.
                    valoresLidos = rd.LerMultiplosRegistros(0, canais, true);
                }
                else
                {
                    GeradorDeOndas();
                }
                // In demo mode valoresLidos is never null here, so neither the retries nor the
                // error fill run.
                if (valoresLidos != null)
                {
                    AtualizarValores();
                }
                else
                {
                    if (Retries())
                    {
                        AtualizarValores();
                    }
                    else
                    {
                        MostrarErro();
                    }
                }
                }
                catch (Exception e)
                {
                    ConfiguradorLinha2000.Logging.Log.EscreverErro("Erro 0001: Falha na aquisição\n" + e.ToString());
                }
                events.Set();
                SplashForm.controleDaThread = false;
            }
        }

        /// <summary>
        /// Fills twelve demo values, each offset by roughly 200 per channel so the curves do not
        /// overlap; channel 0 is noise below 100.
        /// </summary>
        public void GeradorDeOndas()
        {
            Random rnd = new Random();
            valoresLidos = new ushort[12];
            // Channels 6 to 11 get 200·i plus up to about 84, since sin of a value in [0,1) stays
            // under 0.85; channel 6 therefore reads 1200 to 1284 before it is overwritten below.
            for (int i = 6; i < valoresLidos.Length; i++)
            {
                valoresLidos[i] = Convert.ToUInt16(100 * Math.Sin(rnd.NextDouble()) + 200 * i);
            }
            try
            {
                // Seconds within the current hour, from 0 to 3599; the sines below use it as their
                // time base.
                int segundos = DateTime.Now.Minute * 60 + DateTime.Now.Second;
                valoresLidos[0] = Convert.ToUInt16(100 * rnd.NextDouble());
                // Sines centred on 200, 400, 600 and 800 with amplitude 100 and periods of 64,
                // 128, 256 and 512 seconds.
                valoresLidos[1] = Convert.ToUInt16(100 * Math.Sin(Math.PI * segundos / 32d) + 200d);
                valoresLidos[2] = Convert.ToUInt16(100 * Math.Sin(Math.PI * segundos / 64d) + 400d);
                valoresLidos[3] = Convert.ToUInt16(100 * Math.Sin(Math.PI * segundos / 128d) + 600d);
                valoresLidos[4] = Convert.ToUInt16(100 * Math.Sin(Math.PI * segundos / 256d) + 800d);
                // Rises each minute from 1003 at second 0 to about 1153 at second 59.
                valoresLidos[5] = Convert.ToUInt16(Math.Exp(Convert.ToDouble(DateTime.Now.Second) / 15d) * 3d + 1000d);
                // At second 0 the logarithm is negative infinity and the conversion throws; the
                // empty catch then leaves channel 6 at the value the first loop gave it.
                valoresLidos[6] = Convert.ToUInt16(Math.Log(Convert.ToDouble(DateTime.Now.Second), Math.E) * 50d + 1200d);
            }
            catch (Exception)
            { }
        }        
        #endregion
    }
}
