/*
 * Polls a device through a Reader, turns each register block it reads into scaled readings, and
 * appends them with a timestamp as rows to the first tables of a list of DataSets.
 * LerBlocoDeRegistros is the periodic entry point. It skips the call while
 * SplashForm.controleDaThread is set and waits on the shared AutoResetEvent. It then reads, falls
 * back to Retries on a null result, and either stores values through AtualizarValores or reports
 * status and writes fill rows through MostrarErro. Constructors signal the event so the first poll
 * can proceed, and derive per-channel divisors from each Pena's decimal places.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using ConfiguradorLinha2000.Classes_Auxiliares;
using ConfiguradorLinha2000.Objetos;
using System.Runtime.Serialization.Formatters.Soap;
using ConfiguradorLinha2000.Properties;

namespace ConfiguradorLinha2000
{
    public class AquisitorBanho
    {
        //------------------------------------- Campo para debug----------------------
        private bool debugMode = false;
        /// <summary>
        /// Number of channels, taken from the Pena list; constructors without one leave it 0, so
        /// the fill loops in MostrarErro then add no rows.
        /// </summary>
        private int canais;
        //------------------------------------------------------------


        public Int32 qtdAquisicoes { get; set; }

        /// <summary>
        /// Has the shape of a timer or thread-pool callback; stateInfo is ignored and the current
        /// qtdAquisicoes is returned.
        /// </summary>
        public Int32 GetQuantidadeDeAquisicoes(Object stateInfo)
        {
            return qtdAquisicoes;
        }
        Reader rd = new Reader(true);

        /// <summary>
        /// Replaced by each read result; only indices 0 to 3 are combined into the entry value.
        /// </summary>
        ushort[] valoresLidos = new ushort[12];
        ushort[] valoresLidosProbe = new ushort[12];

        /// <summary>
        /// Divisor per channel, 10 raised to that channel's decimal places, e.g. 2 decimals gives
        /// 100; index 0 scales the entry value and index 1 the probe value.
        /// </summary>
        Int32[] FATOR = new int[12];

        private List<DataSet> bindingsSources;
        private List<VerticalProgressBar> barGraph;

        /// <summary>
        /// LerBlocoDeRegistros makes sure this holds at least one entry; constructors taking
        /// isUpdated share the caller's list instead of this empty one.
        /// </summary>
        private List<Object> _isUpdated = new List<Object>();

        /// <summary>
        /// Serializes acquisitions: LerBlocoDeRegistros waits on it before reading and sets it
        /// afterwards, and each constructor sets it once so the first wait passes.
        /// </summary>
        private AutoResetEvent events;

        public AquisitorBanho(List<DataSet> ds, AutoResetEvent ev)
        {
            if (SplashForm.dbg != null)
            {
                debugMode = true;
                SplashForm.dbg.Show();
            }
           
            // Without a Pena list every channel defaults to one decimal place.
            for (int i = 0; i < 12; i++)
                FATOR[i] = 10;

            bindingsSources = ds;
            events = ev;
            ev.Set();
        }

        public AquisitorBanho(List<DataSet> ds, AutoResetEvent ev, List<Object> isUpdated)
        {
            if (SplashForm.dbg != null)
            {
                debugMode = true;
                SplashForm.dbg.Show();
            }
           
            for (int i = 0; i < 12; i++)
                FATOR[i] = 10;

            this._isUpdated = isUpdated;

            bindingsSources = ds;
            events = ev;
            ev.Set();
        }

        public AquisitorBanho(List<DataSet> ds, AutoResetEvent ev, List<Object> isUpdated, List<Pena> penas)
        {
            if (SplashForm.dbg != null)
            {
                debugMode = true;
                SplashForm.dbg.Show();
            }
            
            // penas may hold at most 12 entries, the size of FATOR, or this loop throws
            // IndexOutOfRangeException.
            canais = penas.Count;
            for (int i = 0; i < penas.Count; i++)
                this.FATOR[i] = (int)Math.Pow(10, penas[i].NumeroDeCasasDecimais);

            _isUpdated = isUpdated;

            bindingsSources = ds;
            events = ev;
            ev.Set();
        }


        
        public AquisitorBanho(List<DataSet> ds, AutoResetEvent ev, List<Pena> penas)
        {
            if (SplashForm.dbg != null)
            {
                debugMode = true;
                SplashForm.dbg.Show();
            }
            
            canais = penas.Count;
            for (int i = 0; i < canais; i++)
                this.FATOR[i] = (int)Math.Pow(10, penas[i].NumeroDeCasasDecimais);


            bindingsSources = ds;
            events = ev;
            ev.Set();
        }
        
        /// <summary>
        /// Closes the reader's connection when the object is finalized.
        /// </summary>
        ~AquisitorBanho()
        {
            rd.FecharConexao();
            rd = null;
            GC.Collect();
        }

        /// <summary>
        /// Bar-graph variant: it stores the bars and signals the event, but leaves bindingsSources
        /// and the per-channel divisors unset.
        /// </summary>
        public AquisitorBanho(List<VerticalProgressBar> bg, AutoResetEvent ev)
        {
            barGraph = bg;
            events = ev;
            ev.Set();
        }

        /// <summary>
        /// Treats elements 0 to 3 as bytes of a big-endian 32-bit number, then divides by FATOR[0]
        /// as a double: [0,0,1,44] gives 1*256+44 = 300, and with FATOR[0] = 100 the result is
        /// 3.00.
        /// </summary>
        double CalcularValorDaEntradaParaBanho()
        {
            double valor = 0;
            valor = valoresLidos[3] +
                    valoresLidos[2] * 256 +
                    valoresLidos[1] * 65536 +
                    valoresLidos[0] * 16777216;
            valor /= FATOR[0];
            return valor;
        }
        /// <summary>
        /// Same big-endian combination over valoresLidosProbe, but with integer division by
        /// FATOR[1], so the fraction is dropped: 305 with FATOR[1] = 10 gives 30.
        /// </summary>
        int CalcularValorDoProbeParaBanho()
        {
            int valor = 0;
            valor = valoresLidosProbe[3] +
                    valoresLidosProbe[2] * 256 +
                    valoresLidosProbe[1] * 65536 +
                    valoresLidosProbe[0] * 16777216;
            valor /= FATOR[1];
            return valor;
        }

        /// <summary>
        /// Adds one row to the first table of DataSet 0 and one to DataSet 1, each with the same
        /// timestamp and that channel's value; Rows.Add copies the array's values into a new row,
        /// so reusing values for the second row does not alter the first. The success status is set
        /// only after both rows are added; an exception is logged and leaves the status as it was.
        /// </summary>
        void AtualizarValores()
        {
            object[] values = new object[2];
            values[0] = DateTime.Now;
            values[1] = 0;
            try
            {
                values[1] = CalcularValorDaEntradaParaBanho();
                this.bindingsSources[0].Tables[0].Rows.Add(values);

                values[1] = CalcularValorDoProbeParaBanho();
                this.bindingsSources[1].Tables[0].Rows.Add(values);
                SplashForm.AlterarStatusDaLeitura((int)Reader.ErroParaMostrarComoStatus.Sucesso);
            }
            catch (Exception ex)
            {
                
                Logging.Log.EscreverErro("Erro 0001: Falha na aquisição\n" + ex.ToString());
            }
        }
        /// <summary>
        /// Used when every read failed. It first updates the status for the two recognized error
        /// codes, and other codes leave the status unchanged. Then, by the comm_error_type setting,
        /// it appends one row per channel that repeats its last value, holds 0, or holds
        /// comm_error_value; any other type adds no rows.
        /// </summary>
        void MostrarErro()
        {
            int erro = rd.getLastError;
            int tipo = Convert.ToInt32(Settings.Default.comm_error_type);
            switch (erro)
            {
                case (int)Reader.ErroParaMostrarComoStatus.ErroRedeLocal:
                    SplashForm.AlterarStatusDaLeitura((int)Reader.ErroParaMostrarComoStatus.ErroRedeLocal);
                    break;
                case (int)Reader.ErroParaMostrarComoStatus.ErroConexaoCLP:
                    SplashForm.AlterarStatusDaLeitura((int)Reader.ErroParaMostrarComoStatus.ErroConexaoCLP);
                    break;
            }
            switch (tipo)
            {
                case (int)Reader.ErroImpressoNoGrafico.Ultimo:
                    object[] vls1 = new object[2];
                    vls1[0] = DateTime.Now;
                    for (int i = 0; i < canais; i++)
                    {
                        // An empty table has no last value to repeat, so that channel gets no row.
                        if (this.bindingsSources[i].Tables[0].Rows.Count < 1)
                            continue;
                        DataRow rw = this.bindingsSources[i].Tables[0].Rows[this.bindingsSources[i].Tables[0].Rows.Count - 1];
                        vls1[1] = rw.ItemArray[1];
                        this.bindingsSources[i].Tables[0].Rows.Add(vls1);
                    }
                    break;
                case (int)Reader.ErroImpressoNoGrafico.Zerado:
                    object[] vls2 = new object[2];
                    vls2[0] = DateTime.Now;
                    for (int i = 0; i < canais; i++)
                    {
                        vls2[1] = 0;
                        this.bindingsSources[i].Tables[0].Rows.Add(vls2);
                    }
                    break;
                case (int)Reader.ErroImpressoNoGrafico.Personalizado:
                    object[] vls3 = new object[2];
                    vls3[0] = DateTime.Now;
                    for (int i = 0; i < canais; i++)
                    {
                        vls3[1] = Convert.ToInt32(Settings.Default.comm_error_value);
                        this.bindingsSources[i].Tables[0].Rows.Add(vls3);
                    }
                    break;
            }
        }
        /// <summary>
        /// Re-reads the same block up to three times and stops at the first non-null result, which
        /// stays in valoresLidos for AtualizarValores.
        /// </summary>
        bool Retries()
        {
            for (int i = 0; i < 3; i++)
            {
                valoresLidos = rd.LerMultiplosRegistros(60050, 5, true);
                if (valoresLidos != null)
                    return true;
            }
            return false;
        }
        //----------------------------------------------------
        public void LerBlocoDeRegistros(Object stateInfo)
        {
            // Overlapping calls return at once while a previous acquisition still has the flag
            // set.
            if (!SplashForm.controleDaThread)
            {
                if (_isUpdated.Count < 1)
                    _isUpdated.Add(new Object());
                SplashForm.controleDaThread = true;

                // Blocks until the previous acquisition, or the constructor for the first call,
                // has set the event.
                events.WaitOne();
                try
                {

                //Leitura dos registros dos Anodos
                valoresLidos = rd.LerMultiplosRegistros(60050, 5, true);
                //Condição que verifica se os registros foram lidos corretamente
                if (valoresLidos != null && valoresLidosProbe != null)
                {

                    AtualizarValores();
                }
                else
                {
                    if (!Retries())
                        MostrarErro();
                    else
                        AtualizarValores();
                }
                }
                catch (Exception ex)
                {
                    Logging.Log.EscreverErro("Erro 0001: Falha na aquisição\n" + ex.ToString());
                }

                // Also reached after an exception is caught above, so the next poll is not left
                // waiting on the event or skipped by the flag.
                events.Set();

                SplashForm.controleDaThread = false;
            }
        }
    }
}
