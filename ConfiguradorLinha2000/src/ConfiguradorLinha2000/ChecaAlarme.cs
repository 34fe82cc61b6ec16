/*
 * Checks each alarm in the list against the newest Load value of its pen and records each change
 * of state. VerificarAlarmes runs between WaitOne and Set on an AutoResetEvent, so only one check
 * proceeds at a time. HI and HIHI alarms trigger when Load rises above SetPoint, and LO and LOLO
 * alarms trigger when it falls below; each returns to normal on the opposite crossing. A trigger
 * writes a row with TipoDoEvento 0 through AlarmesDAL, adds a clone to the static
 * SplashForm.alarmesDisparados and shows a message. A return to normal writes TipoDoEvento 1 and
 * marks the clone with the same TAG as normalized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ConfiguradorLinha2000.DAL.SQLCE;
using System.Data;
using System.Threading;

namespace ConfiguradorLinha2000
{
    public class ChecaAlarme
    {
        /// <summary>
        /// Alarms checked on each run; VerificarAlarmes changes their Normalizado, TipoDoEvento,
        /// UltimaOcorrencia and TAG in place.
        /// </summary>
        private List<Alarme> als;
        /// <summary>
        /// One DataSet per pen, indexed by Alarme.Pena; only the last row of Tables[0] and its Load
        /// column are read.
        /// </summary>
        private List<DataSet> sources;
        /// <summary>
        /// Gate around VerificarAlarmes. It must be signaled when handed in, or set elsewhere, or
        /// the first run waits forever.
        /// </summary>
        private AutoResetEvent events;
        private List<object> ob = new List<object>(); 
        public ChecaAlarme(List<Alarme> alarmes, List<DataSet> d, AutoResetEvent ev)
        {
            als = alarmes;
            events = ev;
            sources = d;
        }

        public void SetarAlarmes(List<Alarme> alarmes)
        {
            als.Clear();
            als = alarmes;
        }

        private void MostrarAlarme()
        {

        }

        /// <summary>
        /// The signature fits a timer callback; stateInfo is not read.
        /// </summary>
        public void VerificarAlarmes(Object stateInfo)
        {
            events.WaitOne();
            
            try
            {
            if (als != null)
            {
                foreach (Alarme alarme in this.als)
                {
                    // Uses only the newest row of the pen's data set; a pen with no row yet is
                    // skipped.
                    if (sources[alarme.Pena].Tables[0].Rows.Count < 1)
                        continue;
                    DataRow df = sources[alarme.Pena].Tables[0].Rows[sources[alarme.Pena].Tables[0].Rows.Count - 1];
                    
                    // HI and HIHI share this logic. With SetPoint 80, a Load of 85 triggers a
                    // normalized alarm, and a later Load of 75 returns it to normal. A Load of
                    // exactly 80 changes nothing, because both tests are strict.
                    if (alarme.TipoDoAlarme == Alarme.TIPOALARME.HI || alarme.TipoDoAlarme == Alarme.TIPOALARME.HIHI)
                    {
                        // Return to normal is only considered while the alarm is active and a copy
                        // with its name is in the triggered list. In every other case the else
                        // branch runs, and it can only trigger an alarm that is currently
                        // normalized.
                        if (alarme.Normalizado == false && ExisteNaColecao(alarme.NomeDoAlarme) == true)
                        {
                            if (alarme.SetPoint > Convert.ToDouble(df["Load"]))
                            {
                                alarme.Normalizado = true;  // Seta como Normalizado para não registrar outro alarme
                                alarme.UltimaOcorrencia = DateTime.Now;
                                alarme.TipoDoEvento = 1;


                                // TAG links this alarme to the copy stored when it triggered; if
                                // no copy has that TAG, alre is null.
                                Alarme alre = SplashForm.alarmesDisparados.FirstOrDefault(i => i.TAG == alarme.TAG);

                                if (alre != null)
                                {
                                    alre.Normalizado = true;
                                }

                                // Each transition is written as its own row; the bool from
                                // InserirAlarme is not checked here.
                                AlarmesDAL al = new AlarmesDAL();
                                al.InserirAlarme(alarme);
                                al = null;
                            }
                        }
                        else
                        {
                            if (alarme.SetPoint < Convert.ToDouble(df["Load"]) && alarme.Normalizado == true)
                            {
                                alarme.Normalizado = false;
                                alarme.TipoDoEvento = 0;
                                alarme.UltimaOcorrencia = DateTime.Now;
                                // A fresh TAG from the current time ties this trigger to the copy
                                // added below. The later return to normal then marks that copy and
                                // not one from an earlier trigger.
                                alarme.TAG = DateTime.Now.ToBinary();

                               

                                // A copy is kept, so later changes to alarme do not alter the entry in
                                // the shown list.
                                Alarme sh = alarme.Clone();

                                AlarmesDAL al = new AlarmesDAL();
                               
                                
                                al.InserirAlarme(alarme);
                                al = null;
                               

                                SplashForm.alarmesDisparados.Add(sh);
                                SplashForm.MostrarAlarme(DateTime.Now.ToString() + ": " + sh.NomeDoAlarme);                                
                            }
                        }
                    }
                    else
                        if (alarme.TipoDoAlarme == Alarme.TIPOALARME.LO || alarme.TipoDoAlarme == Alarme.TIPOALARME.LOLO)
                        {
                            if (alarme.Normalizado == false && ExisteNaColecao(alarme.NomeDoAlarme) == true)
                            {
                                if (alarme.SetPoint < Convert.ToDouble(df["Load"]))
                                {
                                    alarme.Normalizado = true;  // Seta como Normalizado para não registrar outro alarme
                                    alarme.UltimaOcorrencia = DateTime.Now;
                                    alarme.TipoDoEvento = 1;

                                    Alarme alx = SplashForm.alarmesDisparados.FirstOrDefault(i => i.TAG == alarme.TAG);
                                    if (alx != null)
                                    {
                                        alx.Normalizado = true;
                                    }



                                    AlarmesDAL al = new AlarmesDAL();
                                    al.InserirAlarme(alarme);
                                    al = null;
                                }
                            }
                            else
                            {
                                if (alarme.SetPoint > Convert.ToDouble(df["Load"]) && alarme.Normalizado == true)
                                {
                                    alarme.Normalizado = false;
                                    alarme.TipoDoEvento = 0;
                                    alarme.UltimaOcorrencia = DateTime.Now;
                                    // Same TAG scheme as the HI branch, so the matching copy can
                                    // be found on return to normal.
                                    alarme.TAG = DateTime.Now.ToBinary();
                                    Alarme sh = alarme.Clone();
                                    AlarmesDAL al = new AlarmesDAL();
                                    al.InserirAlarme(alarme);
                                    al = null;

                                    SplashForm.alarmesDisparados.Add(sh);
                                    SplashForm.MostrarAlarme(DateTime.Now.ToString() + ": " + sh.NomeDoAlarme);

                                }
                            }


                        }

                    
                }
            }
            }
            catch (Exception e)
            {
                // The whole pass stops at the first exception, so alarms later in the list are not
                // checked on this run.
                Logging.Log.EscreverErro("Falha na verificação de alarmes\n" + e.ToString());
            }
           
            // Releases the next waiting run, also after an exception above, so later runs are
            // not blocked.
            events.Set();
        }

      

        /// <summary>
        /// Matches by NomeDoAlarme, not by TAG. Any copy with that name counts, including one
        /// already marked normalized.
        /// </summary>
        private bool ExisteNaColecao(string nome)
        {
            return SplashForm.alarmesDisparados.Any(x => x.NomeDoAlarme == nome);

        }
    }
}
