/*
 * Stores and reads per-channel measurement history in SQL Server Compact files, one file per month
 * inside a year folder under the application's startup path. The constructor picks the file for
 * the current month, creating it from a template when needed, and keeps its connection string in
 * conexao. Every method that opens a connection uses conexao, except the date-range reader, which
 * builds its own. Data moves as DataSets whose DataSetName is a channel number from 1 to 12,
 * naming table historian_chN, and whose first table has Date and Load columns. Saves run in one
 * transaction and roll back on failure, while reads return one DataSet per channel.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using ConfiguradorLinha2000.Logging;


namespace ConfiguradorLinha2000.DAL.SQLCE
{
    /// <summary>
    /// The month file is chosen only once, in the constructor, so an instance created in one month
    /// keeps using that month's file until a new instance is made.
    /// </summary>
    public class HistorianDAL
    {
        /// <summary>
        /// Full connection string for the current month's file. It is public, so a caller can point
        /// later calls at another file.
        /// </summary>
        public string conexao;
        

        public HistorianDAL()
        {
            // Runs first so that the folder, the file and conexao all exist before any method
            // opens a connection.
            this.GerarStringDeConexao();
        }

        private void GerarStringDeConexao()
        {
        // The month is not zero-padded, so March becomes "3.sdf" and November "11.sdf" inside the
        // year folder.
        if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\db\\historian\\" + System.DateTime.Now.Year))
            {
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\db\\historian\\" + System.DateTime.Now.Year);
            }
            if(!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\db\\historian\\" + System.DateTime.Now.Year + @"\" + System.DateTime.Now.Month + ".sdf"))
            {
                // Copies the empty template only when the month file is missing, so existing
                // history is never overwritten. File.Copy throws if the template is absent.
                System.IO.File.Copy(System.Windows.Forms.Application.StartupPath+@"\db\mod\historian.sdf", System.Windows.Forms.Application.StartupPath + "\\db\\historian\\" + System.DateTime.Now.Year + @"\" + System.DateTime.Now.Month + ".sdf");
            }
            this.conexao = "Data Source=" + System.Windows.Forms.Application.StartupPath + "\\db\\historian\\" + System.DateTime.Now.Year + "\\" + System.DateTime.Now.Month + ".sdf;Password=DB_PASSWORD_PLACEHOLDER";
        }

        /// <summary>
        /// Forces the given SqlDbType onto the parameter instead of the type inferred from valor.
        /// The name is passed without the @ used in the SQL text.
        /// </summary>
        public void AddParameter(SqlCeCommand command, string name, object valor, SqlDbType type)
        {
            SqlCeParameter s = new SqlCeParameter(name, valor);
            s.SqlDbType = type;
            command.Parameters.Add(s);
        }

    /// <summary>
    /// Opens the file for inicio's year and month rather than conexao, so a range that crosses into
    /// a later month reads only the start month's file.
    /// </summary>
    public List<DataSet> ObterDadosDeAquisicaoOnLinePorData(DateTime inicio, DateTime fim) {
        List<DataSet> ds = new List<DataSet>();
        string comando;
        string conn = "Data Source=" + System.Windows.Forms.Application.StartupPath + "\\db\\historian\\" + inicio.Year +
                      "\\" + inicio.Month + ".sdf;Password=DB_PASSWORD_PLACEHOLDER";
        SqlCeConnection connection = new SqlCeConnection(conn);
        connection.Open();
        string maxpoints;
        try
        {
            // An empty or unreadable recover_max_points setting falls back to a cap of 20000 rows
            // per channel.
            maxpoints = Properties.Settings.Default.recover_max_points;
            if (maxpoints == "")
            {
                maxpoints = "20000";
            }
        }
        catch
        {
            maxpoints = "20000";
        }
        // Removes line breaks so the setting converts to an integer. A value that still isn't
        // numeric throws inside the loop below and ends the read there.
        maxpoints = maxpoints.Replace("\r\n","");
        try {
            for(int i=0;i<12;i++){
                DataSet dataset = new DataSet();
                // TOP limits each channel's result, e.g. a setting of 5000 returns at most 5000
                // rows for each of the 12 tables.
                comando = "SELECT TOP(" + Convert.ToInt32(maxpoints) + ") data,valor FROM historian_ch" + (i + 1) + " WHERE data between @ini and @fim ";
                SqlCeCommand s = new SqlCeCommand(comando, connection);
                AddParameter(s, "ini", inicio, SqlDbType.DateTime);
                AddParameter(s, "fim", fim, SqlDbType.DateTime);
                SqlCeDataAdapter adp = new SqlCeDataAdapter(s);
                adp.Fill(dataset);
                // The DataSetName and the Date/Load column names match what the save methods read,
                // so this output can be passed straight to SalvarDataSetParaHistorico.
                dataset.DataSetName = (i + 1).ToString();
                dataset.Tables[0].Columns[0].ColumnName = "Date";
                dataset.Tables[0].Columns[1].ColumnName = "Load";
                    //adicionando a ds
                if (dataset.Tables[0].Rows.Count > 0)
                {
                    ds.Add(dataset);
                }
            }
        }catch(Exception ex ){
            // After an error, the caller still receives the channels filled before the failure.
            Mensageiro.Show(ex.Message);
        }
        finally {
            connection.Close();
        }
        return ds;
    }
        /// <summary>
        /// Runs any SQL text against the current month's file and returns the count reported by
        /// ExecuteNonQuery.
        /// </summary>
        public int ExecuteNonQuery(string comando)
        {
            int ret;
            SqlCeConnection conn = new SqlCeConnection(conexao);
            SqlCeCommand cmd = new SqlCeCommand(comando, conn);
            conn.Open();
            ret = cmd.ExecuteNonQuery();
            conn.Close();
            return ret;
        }

        public void ExcluirRegistroDeAquisicao(int id)
        {
            string comando;
            SqlCeConnection conn = new SqlCeConnection(conexao);
            conn.Open();
            // The save overloads without an id store 0, so skipping 0 keeps this from deleting all
            // of those rows.
            if (id != 0)
            {
                for (int i = 0; i < 12; i++)
                {
                    comando = "DELETE FROM historian_ch" + (i + 1) + " WHERE id_aquisicao=@id";
                    SqlCeCommand s = new SqlCeCommand(comando, conn);
                    AddParameter(s, "id", id, SqlDbType.Int);
                    s.ExecuteNonQuery();
                }
            }
            conn.Close();
        }

        /// <summary>
        /// DataSetName picks the target table, e.g. "3" writes to historian_ch3, and every row is
        /// stored with id_aquisicao 0.
        /// </summary>
        public void SalvarDataSetParaHistorico(DataSet ds)
        {
            SqlCeConnection conn = new SqlCeConnection(conexao);
            string comando = "INSERT INTO historian_ch" + ds.DataSetName + " (id_aquisicao, data, valor) VALUES (@id_aquisicao, @date, @value)";
            conn.Open();
            SqlCeTransaction trans = conn.BeginTransaction();
            try
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    SqlCeCommand cmd = new SqlCeCommand(comando, conn, trans);
                    AddParameter(cmd, "id_aquisicao", 0, SqlDbType.Int);
                    // A row whose Date or Load cannot be converted throws, so none of this
                    // DataSet's rows are kept.
                    AddParameter(cmd, "date", Convert.ToDateTime(row["Date"]), SqlDbType.DateTime);
                    AddParameter(cmd, "value", Convert.ToDouble(row["Load"]), SqlDbType.Float);
                    cmd.ExecuteNonQuery();
                    cmd = null;
                }
                trans.Commit();
            }
            catch (Exception e)
            {
                // After a failure, the error is logged and shown, and the rollback discards every
                // row inserted so far. Nothing is returned to the caller.
                Log.EscreverErro("Erro 0003: Falha ao salvar dados para histórico.");
                Mensageiro.ShowError(e.Message);
                trans.Rollback();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// All channels share one transaction, so a failure in any channel also discards the rows
        /// already inserted for the others.
        /// </summary>
        public void SalvarDataSetParaHistorico(List<DataSet> ds, int idDaAquisicao)
        {
            SqlCeConnection conn = new SqlCeConnection(conexao);
            string comando = "";
            conn.Open();
            SqlCeTransaction trans = conn.BeginTransaction();
            try
            {
                foreach (DataSet ds1 in ds)
                {
                    comando = "INSERT INTO historian_ch" + ds1.DataSetName + " (id_aquisicao, data, valor) VALUES (@id_aquisicao, @date, @value)";
                    foreach (DataRow row in ds1.Tables[0].Rows)
                    {
                        SqlCeCommand cmd = new SqlCeCommand(comando, conn, trans);
                        // Tags every row with this acquisition id, which
                        // ObterDadosDeAquisicaoSalva and ExcluirRegistroDeAquisicao later match
                        // on.
                        AddParameter(cmd, "id_aquisicao", idDaAquisicao, SqlDbType.Int);
                        AddParameter(cmd, "date", Convert.ToDateTime(row["Date"]), SqlDbType.DateTime);
                        AddParameter(cmd, "value", Convert.ToDouble(row["Load"]), SqlDbType.Float);
                        cmd.ExecuteNonQuery();
                        cmd = null;
                    }
                }
                trans.Commit();



            }
            catch (Exception e)
            {
                Mensageiro.ShowError(e.Message);
                trans.Rollback();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Same as the id overload, but stores 0 as id_aquisicao, so these rows cannot be read back
        /// or deleted by id.
        /// </summary>
        public void SalvarDataSetParaHistorico(List<DataSet> ds)
        {
            SqlCeConnection conn = new SqlCeConnection(conexao);
            string comando = "";
            conn.Open();
            SqlCeTransaction trans = conn.BeginTransaction();
            try
            {
                foreach (DataSet ds1 in ds)
                {
                    comando = "INSERT INTO historian_ch" + ds1.DataSetName + " (id_aquisicao, data, valor) VALUES (@id_aquisicao, @date, @value)";
                    foreach (DataRow row in ds1.Tables[0].Rows)
                    {
                        SqlCeCommand cmd = new SqlCeCommand(comando, conn, trans);
                        AddParameter(cmd, "id_aquisicao", 0, SqlDbType.Int);
                        AddParameter(cmd, "date", Convert.ToDateTime(row["Date"]), SqlDbType.DateTime);
                        AddParameter(cmd, "value", Convert.ToDouble(row["Load"]), SqlDbType.Float);
                        cmd.ExecuteNonQuery();
                        cmd = null;
                    }
                }
                trans.Commit();



            }
            catch (Exception e)
            {
                Mensageiro.ShowError(e.Message);
                trans.Rollback();
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Stores only the last row of each channel. A channel DataSet with no rows makes the index
        /// -1 throw, which rolls back the whole batch.
        /// </summary>
        public void SalvarDataSetOnlineParaHistorico(List<DataSet> ds)
        {
            SqlCeConnection conn = new SqlCeConnection(conexao);
            string comando = "";
            conn.Open();
            SqlCeTransaction trans = conn.BeginTransaction();
            try
            {
                foreach (DataSet ds1 in ds)
                {
                    comando = "INSERT INTO historian_ch" + ds1.DataSetName + " (id_aquisicao, data, valor) VALUES (@id_aquisicao, @data, @valor)";
                    // The last row is taken as the newest sample, whatever its position in time
                    // within the table.
                    DataRow row = ds1.Tables[0].Rows[ds1.Tables[0].Rows.Count - 1];
                    SqlCeCommand cmd = new SqlCeCommand(comando, conn, trans);
                    AddParameter(cmd, "id_aquisicao", 0, SqlDbType.Int);
                    AddParameter(cmd, "data", Convert.ToDateTime(row["Date"]), SqlDbType.DateTime);
                    AddParameter(cmd, "valor", Convert.ToDouble(row["Load"]), SqlDbType.Float);
                    cmd.ExecuteNonQuery();
                    cmd = null;

                }


                trans.Commit();



            }
            catch(Exception)
            {
                // Unlike the other saves, a failure here is only logged, with no message shown to
                // the user.
                Log.EscreverErro("Erro 0004: Erro ao salvar dados do histórico on-line.");
                trans.Rollback();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Reads only the current month's file, so rows for an id saved in another month's file are
        /// not found.
        /// </summary>
        public List<DataSet> ObterDadosDeAquisicaoSalva(int id)
        {
            List<DataSet> ds = new List<DataSet>();
            string comando;
            SqlCeConnection connection = new SqlCeConnection(conexao);
            connection.Open();
            for (int i = 0; i < 12; i++)
            {
                DataSet dataset = new DataSet();
                comando = "SELECT data,valor FROM historian_ch"+(i+1)+" WHERE id_aquisicao = @id";
                SqlCeCommand s = new SqlCeCommand(comando, connection);
                AddParameter(s, "id", id, SqlDbType.Int);
                SqlCeDataAdapter adp = new SqlCeDataAdapter(s);
                adp.Fill(dataset);
                dataset.DataSetName = (i+1).ToString();
                dataset.Tables[0].Columns[0].ColumnName = "Date";
                dataset.Tables[0].Columns[1].ColumnName = "Load";
                // Empty channels are still added, unlike in the date-range reader, so position i
                // always holds channel i+1.
                ds.Add(dataset);
            }
            connection.Close();
            return ds;

        }
    }
}
