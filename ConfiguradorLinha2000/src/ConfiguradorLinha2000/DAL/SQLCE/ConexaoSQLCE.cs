/*
 * Runs SQL text or parameterised commands against the SQL Server Compact file VR2000.sdf, kept in
 * the db folder under the application's start folder, and returns affected-row counts or a filled
 * DataSet. An instance from the parameterless constructor opens and closes a fresh connection on
 * each call. One built with the bool constructor opens a single connection at once and reuses it
 * until the finalizer closes it. ExecuteDataSet(SqlCeCommand) opens its own connection in either
 * mode.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace ConfiguradorLinha2000.DAL.SQLCE
{
    public class ConexaoSQLCE
    {
        public String conexao = "Data Source=" + Application.StartupPath + "\\db\\VR2000.sdf;Password=YOUR_DB_PASSWORD";
        SqlCeConnection _conn = null;
        bool _isPersistMode = false;

        public ConexaoSQLCE()
        {
        }

        /// <summary>
        /// The argument's value is not read: any call to this constructor selects persistent mode,
        /// and a failure to open the file throws from here.
        /// </summary>
        public ConexaoSQLCE(bool persist)
        {
            _conn = new SqlCeConnection(conexao);
            _conn.Open();

            _isPersistMode = true;
        }

        /// <summary>
        /// Null for instances from the parameterless constructor; otherwise the shared open
        /// connection.
        /// </summary>
        public SqlCeConnection getConexao()
        {
            return _conn;
        }

        ~ConexaoSQLCE()
        {
            if (_conn != null)
                _conn.Close();
        }

        public int ExecuteNonQuery(String comando)
        {
            int result;

            if (!_isPersistMode)
            {
                SqlCeConnection conn = new SqlCeConnection(conexao);
                SqlCeCommand com = new SqlCeCommand(comando, conn);

                conn.Open();
                result = com.ExecuteNonQuery();
                conn.Close();
            }
            else
            {
                SqlCeCommand com = new SqlCeCommand(comando, _conn);
                result = com.ExecuteNonQuery();
            }

            return result;
        }

        public DataSet ExecuteDataSet(String comando)
        {
            DataSet ds = new DataSet();

            if (!_isPersistMode)
            {
                SqlCeConnection conn = new SqlCeConnection(conexao);
                SqlCeCommand com = new SqlCeCommand(comando, conn);
                conn.Open();
                SqlCeDataAdapter da = new SqlCeDataAdapter(com);
                da.Fill(ds);
                conn.Close();
            }
            else
            {
                SqlCeCommand com = new SqlCeCommand(comando, _conn);
                SqlCeDataAdapter da = new SqlCeDataAdapter(com);
                da.Fill(ds);
            }

            return ds;
        }

        /// <summary>
        /// The command's Connection is replaced by a new one, so any connection the caller set is
        /// discarded.
        /// </summary>
        public DataSet ExecuteDataSet(SqlCeCommand comando)
        {
            DataSet ds = new DataSet();


            SqlCeConnection conn = new SqlCeConnection(conexao);
            comando.Connection = conn;
            conn.Open();
            SqlCeDataAdapter da = new SqlCeDataAdapter(comando);
            da.Fill(ds);
            conn.Close();

            return ds;
        }

        public int ExecuteNonQuery(SqlCeCommand com)
        {
            int result;
            if (!_isPersistMode)
            {
                SqlCeConnection conn = new SqlCeConnection(conexao);

                com.Connection = conn;
                conn.Open();
                result = com.ExecuteNonQuery();
                conn.Close();
            }
            else
            {
                // In persistent mode the caller's command is bound to the shared connection and
                // stays bound after the call.
                com.Connection = _conn;
                result = com.ExecuteNonQuery();
            }
            return result;
        }

        /// <summary>
        /// The SqlDbType set here replaces the one inferred from valor; callers pass "" as NVarChar
        /// in place of a null model name.
        /// </summary>
        public void AddParameter(SqlCeCommand command, String name, Object valor, SqlDbType type)
        {
            SqlCeParameter parameter = new SqlCeParameter(name, valor);
            parameter.SqlDbType = type;
            command.Parameters.Add(parameter);
        }

    }
}
