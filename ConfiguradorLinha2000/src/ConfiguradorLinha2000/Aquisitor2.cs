/*
 * A Windows Forms timer polls a Reader every 250 ms for 12 registers starting at address 0, and
 * each DataSet in the list takes one register's readings. After a good read, each value is
 * appended with the current time as a row in the first table of its DataSet, and the read status
 * is set to normal. After a failed read, the reader's last error sets the splash screen's status,
 * and a setting chooses what is written to each table instead. The list needs at least 12
 * DataSets, each with a two-column first table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ConfiguradorLinha2000
{
    public class Aquisitor2
    {
        private List<DataSet> bindingsSources;
        private Timer tmr;
        private Reader rd = new Reader(true);
        /// <summary>
        /// Replaced by every read; null means the read failed.
        /// </summary>
        private ushort[] valoresLidos = new ushort[12];

        /// <summary>
        /// Goes up by one only after all 12 rows of a good read are added, and is never reset here.
        /// </summary>
        public int qtdAquisicoes { get; set; }

        /// <summary>
        /// Polling starts at once; Tick runs on the UI thread, so a message loop must be running.
        /// </summary>
        public Aquisitor2(List<DataSet> ds)
        {
            bindingsSources = ds;
            tmr = new Timer();
            tmr.Interval = 250;
            tmr.Tick += new EventHandler(Atualizar);
            tmr.Start();
        }

        ~Aquisitor2()
        {
            rd = null;
            GC.Collect();
        }

        private void AtualizarValores()
        {
            int a;
            Object[] data = new Object[2];

            data[0] = DateTime.Now;
            data[1] = -32700;


            try
            {
                for (a = 0; a < 12; a++)
                {
                    // Rows.Add builds a new row from the array's values, so one array can be
                    // reused for all 12 tables.
                    data[1] = valoresLidos[a];
                    bindingsSources[a].Tables[0].Rows.Add(data);
                }
                qtdAquisicoes++;
                SplashForm.AlterarStatusDaLeitura(Status.Normal); //Leitura Ok
            }
            catch (System.Exception err)
            {
                Logging.Log.EscreverErro("Erro 0001: Falha na aquisição\n" + err.ToString());
            }

        }

        private void MostrarErro()
        {
            int erro = rd.getLastError;

            // A setting that matches no case below adds no rows.
            int errtype = Convert.ToInt32(ConfiguradorLinha2000.Properties.Settings.Default.comm_error_type);

            // Codes other than 1 and 2 leave the status unchanged.
            switch (erro)
            {
                case 1: //CRC Errado
                    SplashForm.AlterarStatusDaLeitura(Status.TimedOut); //CRC Error
                    break;
                case 2://Timeout na recepção da mensagem
                    SplashForm.AlterarStatusDaLeitura(Status.FalhaNoEnvio); //Communication TimeOut
                    break;
            }

            switch (errtype)
            {
                // Copies each table's last value; a table with no row yet is skipped.
                case (int)Reader.ErroImpressoNoGrafico.Ultimo://leave the same values                    
                    Object[] data = new Object[2];
                    data[0] = DateTime.Now;

                    for (int a = 0; a < 12; a++)
                    {
                        if (bindingsSources[a].Tables[0].Rows.Count < 1)
                            continue;
                        DataRow row = bindingsSources[a].Tables[0].Rows[bindingsSources[a].Tables[0].Rows.Count - 1];
                        data[1] = row[1];
                        bindingsSources[a].Tables[0].Rows.Add(data);
                    }
                    break;
                case (int)Reader.ErroImpressoNoGrafico.Zerado://Set to Zero
                    Object[] data0 = new Object[2];
                    data0[0] = DateTime.Now;
                    for (int a = 0; a < 12; a++)
                    {
                        data0[1] = 0;
                        bindingsSources[a].Tables[0].Rows.Add(data0);
                    }
                    break;
                case (int)Reader.ErroImpressoNoGrafico.Personalizado: //Set to 'X'
                    Object[] data1 = new Object[2];
                    data1[0] = DateTime.Now;
                    for (int a = 0; a < 12; a++)
                    {
                        // If the setting can't be converted to an int, this throws, and nothing in
                        // this method catches it.
                        data1[1] = Convert.ToInt32(ConfiguradorLinha2000.Properties.Settings.Default.comm_error_value);
                        bindingsSources[a].Tables[0].Rows.Add(data1);
                    }
                    break;
            }
        }
        private void Atualizar(object sender, EventArgs e)
        {
            LerBlocoDeRegistros();
        }

        /// <summary>
        /// Reads 12 registers from address 0, then branches on whether the result is null.
        /// </summary>
        public void LerBlocoDeRegistros()
        {
            valoresLidos = rd.LerMultiplosRegistros(0, 12, true);
            if (valoresLidos != null)
            {
                AtualizarValores();
            }
            else
            {
                MostrarErro();
            }
        }
    }
}
