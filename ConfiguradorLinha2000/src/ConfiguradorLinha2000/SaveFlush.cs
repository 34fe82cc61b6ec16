/*
 * Each flush raises ChartEnding, archives the whole DataSet list compressed through
 * GravadorXML.SerializarAuto, empties the first table of each DataSet, seeds it with one row and
 * raises ChartEnded. A shared AutoResetEvent lets one flush run at a time.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Threading;
using ConfiguradorLinha2000;
using ConfiguradorLinha2000.Logging;

namespace ConfiguradorLinha2000
{
    public class SaveFlush
    {
      #region Fields (2) 

      private List<DataSet> bindingsSources;
        private AutoResetEvent events;



        #endregion Fields 

        #region Constructors (1) 

        public SaveFlush(List<DataSet> ds, AutoResetEvent ev)
        {
            bindingsSources = ds;
            events = ev;
            // Starts signaled so the first flush passes its WaitOne.
            ev.Set();
        }

        #endregion Constructors 

        #region Destructors (1) 

        ~SaveFlush()
        {
            GC.Collect();
        }

        #endregion Destructors 

        #region Methods (1) 

        // Public Methods (1) 

        public void FlushDataSets(Object stateInfo)
        {

            events.WaitOne();
            try
            {
                OnChartEnding();

                object[] vals = new object[2];
                vals[0] = System.DateTime.Now;
                vals[1] = 0;

                GravadorXML.SerializarAuto(bindingsSources, true);

                foreach (DataSet bd in this.bindingsSources)
                {
                    bd.Tables[0].Clear();
                    // The row holds the current time and 0, so the first table needs at least two
                    // columns or Rows.Add throws into the catch.
                    bd.Tables[0].Rows.Add(vals);
                }
                OnChartEnd();
            }
            catch
            {
                // Handlers must be attached to both events, since raising one with none throws and
                // lands here; any failure after ChartEnding skips ChartEnded.
                Log.EscreverErro("Erro 0008: Falha ao salvar ou efetuar serviço de auto-flush.");
                
            }
            GC.Collect();
            // Runs after success or failure, releasing the next waiting flush.
            events.Set();
        }

        #endregion Methods 

        #region Events and Delegates (3) 

        // Delegates (1) 

        public delegate void ChartEndHandler(object sender, EventArgs e);
        // Events (2) 

        public event ChartEndHandler ChartEnded;
        public event ChartEndHandler ChartEnding;


        private void OnChartEnding()
        {
            ChartEnding(this, new EventArgs());
        }
        private void OnChartEnd()
        {
            ChartEnded(this, new EventArgs());
        }

        #endregion Events and Delegates 
    }
}
