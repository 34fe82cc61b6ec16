/*
 * Copies the held list of online DataSets into the history store through HistorianDAL, then has
 * SplashForm show that a database write happened.
 */
using System.Collections.Generic;
using System.Data;
using ConfiguradorLinha2000.DAL.SQLCE;

namespace ConfiguradorLinha2000
{
    public class DBSave
    {
        List<DataSet> _ds;
        bool saveOnError;
        public DBSave(List<DataSet> ds)
        {
            _ds = ds;
            saveOnError = (Properties.Settings.Default.comm_error_dbsave == "1");
        }

        public void SalvarDados(object stateInfo)
        {
            // Skipped while SplashForm flags an acquisition error, unless comm_error_dbsave was
            // "1" when this instance was constructed.
            if (SplashForm.acqOnError && !saveOnError)
                return;
            HistorianDAL historico = new HistorianDAL();
            historico.SalvarDataSetOnlineParaHistorico(_ds);
            SplashForm.MostrarEscritaDB();

        }
    }
}
