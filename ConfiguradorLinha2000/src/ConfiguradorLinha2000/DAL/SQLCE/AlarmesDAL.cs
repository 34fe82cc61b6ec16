/*
 * Reads and writes the alarmes table of the SQL Server Compact database through ConexaoSQLCE. Its
 * rows are event records, such as alarm triggers and returns to normal written by ChecaAlarme,
 * plus other events told apart by id_evento or nome_alarme. Inserts take the user id from
 * SplashForm._usr. The report queries join usuarios and tipos_eventos and alias columns to display
 * headings. Each method creates its own ConexaoSQLCE; only InserirAlarmes groups several inserts
 * in one transaction, and the delete, acknowledge and update methods catch exceptions and return
 * false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace ConfiguradorLinha2000.DAL.SQLCE
{
    public class AlarmesDAL
    {
        public bool InserirAlarme(Alarme alarme)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            string sql;

            // When UltimoReconhecimento equals midnight on 1 January 1980, data_reconhecimento is
            // left out of the insert. Its parameter is still added below, but the shorter
            // statement doesn't use it. The date string reads the same day-first or month-first.
            if (alarme.UltimoReconhecimento !=  Convert.ToDateTime("01/01/1980 00:00:00"))
            {
                sql = "INSERT INTO alarmes(nome_alarme,tipo_alarme, set_point, data_ocorrencia,id_usuario,tag_pena,id_evento,data_reconhecimento) VALUES (@nome_alarme,@tipo_alarme,@set_point,@data_ocorrencia,@id_usuario,@tag_pena,@id_evento,@data_reconhecimento)";
            }
            else
            {
                sql = "INSERT INTO alarmes(nome_alarme,tipo_alarme, set_point, data_ocorrencia,id_usuario,tag_pena,id_evento) VALUES (@nome_alarme,@tipo_alarme,@set_point,@data_ocorrencia,@id_usuario,@tag_pena,@id_evento)";
            }
            cmd.CommandText = sql;
            conexao.AddParameter(cmd, "nome_alarme", alarme.NomeDoAlarme, SqlDbType.NVarChar);
            conexao.AddParameter(cmd, "tipo_alarme", alarme.TipoDoAlarme, SqlDbType.Int);
            // set_point is bound as text, not as a number.
            conexao.AddParameter(cmd, "set_point", alarme.SetPoint, SqlDbType.NVarChar);
            conexao.AddParameter(cmd, "data_ocorrencia", alarme.UltimaOcorrencia, SqlDbType.DateTime);
            conexao.AddParameter(cmd, "data_reconhecimento", alarme.UltimoReconhecimento, SqlDbType.DateTime);
            // tag_pena receives NomeDoAlarme, the same value as nome_alarme.
            conexao.AddParameter(cmd, "tag_pena", alarme.NomeDoAlarme, SqlDbType.NVarChar);
            // The user id comes from the static SplashForm._usr, so a user must be set there
            // before any insert.
            conexao.AddParameter(cmd, "id_usuario", SplashForm._usr.id, SqlDbType.Int);
            conexao.AddParameter(cmd, "id_evento", alarme.TipoDoEvento, SqlDbType.Int);
            // Returns true only when exactly one row is affected. Database exceptions are not
            // caught here and reach the caller; ChecaAlarme logs them.
            if (conexao.ExecuteNonQuery(cmd) != 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the whole list in one transaction. Either every row is committed, or on any
        /// exception all are rolled back and Mensageiro.InsertFail is called. No acknowledgement
        /// date is written, and an empty list commits an empty transaction.
        /// </summary>
        public void InserirAlarmes(List<Alarme> alarmes)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE(true);
            SqlCeTransaction trans = conexao.getConexao().BeginTransaction();
            try
            {
                for (int i = 0; i < alarmes.Count; i++)
                {
                    SqlCeCommand cmd = new SqlCeCommand();
                    string sql = "INSERT INTO alarmes(nome_alarme,tipo_alarme, set_point, data_ocorrencia,id_usuario,tag_pena,id_evento) VALUES (@nome_alarme,@tipo_alarme,@set_point,@data_ocorrencia,@id_usuario,@tag_pena,@id_evento)";
                    cmd.CommandText = sql;
                    cmd.Transaction = trans;
                    conexao.AddParameter(cmd, "nome_alarme", alarmes[i].NomeDoAlarme, SqlDbType.NVarChar);
                    conexao.AddParameter(cmd, "tipo_alarme", alarmes[i].TipoDoAlarme, SqlDbType.Int);
                    conexao.AddParameter(cmd, "set_point", alarmes[i].SetPoint, SqlDbType.NVarChar);
                    conexao.AddParameter(cmd, "data_ocorrencia", alarmes[i].UltimaOcorrencia, SqlDbType.DateTime);
                    conexao.AddParameter(cmd, "tag_pena", alarmes[i].NomeDoAlarme, SqlDbType.NVarChar);
                    conexao.AddParameter(cmd, "id_usuario", SplashForm._usr.id, SqlDbType.Int);
                    conexao.AddParameter(cmd, "id_evento", alarmes[i].TipoDoEvento, SqlDbType.Int);


                    // The affected-row count is not checked; only an exception rolls the batch
                    // back.
                    conexao.ExecuteNonQuery(cmd);
                }
                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                Mensageiro.InsertFail();
            }
            finally
            {
                // Runs in finally, so the connection that carries the transaction is closed after
                // both commit and rollback.
                conexao.getConexao().Close();
                conexao = null;
            }
        }
    
        /// <summary>
        /// Returns every column and row of alarmes, with no filter and no ordering.
        /// </summary>
        public DataSet ObterAlarmes()
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            string sql = "SELECT * from alarmes";
            cmd.CommandText = sql;
            return conexao.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Stamps the current time as the acknowledgement of row idDoEvento. A result of true only
        /// means no exception occurred, so an id with no row still returns true.
        /// </summary>
        public bool ReconhecerAlarme(int idDoEvento)
        {
            try
            {
                ConexaoSQLCE conexao = new ConexaoSQLCE();
                SqlCeCommand cmd = new SqlCeCommand();
                string sql = "UPDATE alarmes SET data_reconhecimento=@data_reconhecimento where id=@id";
                cmd.CommandText = sql;
                conexao.AddParameter(cmd, "data_reconhecimento", DateTime.Now, SqlDbType.DateTime);
                conexao.AddParameter(cmd, "id", idDoEvento, SqlDbType.Int);
                conexao.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }

        }
    
        /// <summary>
        /// Removes every Login and Logoff row, matched by nome_alarme.
        /// </summary>
        public bool ExcluirEventoDeLogin()
        {
            try
            {
                ConexaoSQLCE conexao = new ConexaoSQLCE();
                SqlCeCommand cmd = new SqlCeCommand();
                string sql = "DELETE FROM alarmes WHERE nome_alarme = 'Login' OR nome_alarme = 'Logoff' ";
                cmd.CommandText = sql;
                conexao.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes every TIMEOUT and I/O ERROR row, matched by nome_alarme.
        /// </summary>
        public bool ExcluirEventoDeFalha()
        {
            try
            {
                ConexaoSQLCE conexao = new ConexaoSQLCE();
                SqlCeCommand cmd = new SqlCeCommand();
                string sql = "DELETE FROM alarmes WHERE nome_alarme = 'TIMEOUT' OR nome_alarme = 'I/O ERROR' ";
                cmd.CommandText = sql;
                conexao.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes rows with id_evento 0 or 1, the trigger and return-to-normal rows that
        /// ChecaAlarme writes; rows with id_evento 2 stay.
        /// </summary>
        public bool ExcluirEventoDeAlarme()
        {
            try
            {
                ConexaoSQLCE conexao = new ConexaoSQLCE();
                SqlCeCommand cmd = new SqlCeCommand();
                string sql = "DELETE FROM alarmes WHERE id_evento = 0 OR id_evento = 1 ";
                cmd.CommandText = sql;
                conexao.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }

        }
        public bool ExcluirTudo()
        {
            try
            {
                ConexaoSQLCE conexao = new ConexaoSQLCE();
                SqlCeCommand cmd = new SqlCeCommand();

                string sql = "DELETE FROM alarmes";
                cmd.CommandText = sql;
                conexao.ExecuteNonQuery(cmd);
                // Resets the identity seed so the next inserted row gets id 1 again. It runs on
                // the same command after the delete; if the delete throws, the catch skips it.
                sql = "ALTER TABLE  alarmes alter column id IDENTITY (1,1)";
                cmd.CommandText = sql;
                conexao.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Overwrites every column except data_reconhecimento in row idDoEvento. That parameter is
        /// added, but the SET list leaves it out, so any stored acknowledgement date is kept.
        /// </summary>
        public bool AtualizarAlarme(Alarme alarme, int idDoEvento)
        {
            try
            {
                ConexaoSQLCE conexao = new ConexaoSQLCE();
                SqlCeCommand cmd = new SqlCeCommand();
                string sql = "UPDATE alarmes SET nome_alarme=@nome_alarme,tipo_alarme=@tipo_alarme, set_point=@set_point, data_ocorrencia=@data_ocorrencia,id_usuario=@id_usuario,tag_pena=@tag_pena,id_evento=@id_evento where id=@id";
                cmd.CommandText = sql;

                conexao.AddParameter(cmd, "nome_alarme", alarme.NomeDoAlarme, SqlDbType.NVarChar);
                conexao.AddParameter(cmd, "tipo_alarme", alarme.TipoDoAlarme, SqlDbType.Int);
                conexao.AddParameter(cmd, "set_point", alarme.SetPoint, SqlDbType.NVarChar);
                conexao.AddParameter(cmd, "data_ocorrencia", alarme.UltimaOcorrencia, SqlDbType.DateTime);
                conexao.AddParameter(cmd, "data_reconhecimento", alarme.UltimoReconhecimento, SqlDbType.DateTime);
                conexao.AddParameter(cmd, "tag_pena", alarme.NomeDoAlarme, SqlDbType.NVarChar);
                conexao.AddParameter(cmd, "id_usuario", SplashForm._usr.id, SqlDbType.Int);
                conexao.AddParameter(cmd, "id_evento", alarme.TipoDoEvento, SqlDbType.Int);
                conexao.AddParameter(cmd, "id", idDoEvento, SqlDbType.Int);
                conexao.ExecuteNonQuery(cmd);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public DataSet ObterAlarmesPorPeriodo(DateTime inicio, DateTime fim)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            // Inner joins drop rows whose id_usuario or id_evento has no match in usuarios or
            // tipos_eventos. BETWEEN includes both ends, so a row stamped exactly at fim is
            // returned.
            string sql = "SELECT alarmes.id, nome_alarme AS [Nome do Alarme],set_point AS [Set Point],data_ocorrencia AS [Data da ocorrência],data_reconhecimento AS [Data do reconhecimento],usuarios.nome AS [Responsável], tipos_eventos.nome as Evento, id_evento from alarmes inner join usuarios on alarmes.id_usuario = usuarios.id "
            + " inner join tipos_eventos on alarmes.id_evento = tipos_eventos.id"
            + " where data_ocorrencia between @ini and @fim ORDER BY data_ocorrencia";
            cmd.CommandText = sql;
            conexao.AddParameter(cmd, "ini", inicio, SqlDbType.DateTime);
            conexao.AddParameter(cmd, "fim", fim, SqlDbType.DateTime);
            return conexao.ExecuteDataSet(cmd);
        }

        public DataSet ObterAlarmesPorPeriodoComFiltro(DateTime inicio, DateTime fim, bool alarme, bool sistema, bool comunic)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            // filtro starts as a single space; a length above 2 later shows that at least one
            // group was added.
            string filtro = " ";
            string filtroSistema = "id_evento = 3 OR id_evento = 4 ";
            string filtroComunic = " id_evento =5 ";
            string filtroAlarme = " id_evento = 0 OR id_evento = 1 OR id_evento = 2 ";

            // jaInseriu puts OR only between groups, never before the first one.
            bool jaInseriu = false;

            if (alarme == true)
            {
                if (jaInseriu == false)
                {
                    filtro =  filtro + filtroAlarme;
                    jaInseriu = true;
                }
                else filtro = filtro + "OR " + filtroAlarme;
            }
            if (sistema == true)
            {
                if (jaInseriu == false)
                {
                    filtro = filtro + filtroSistema;
                    jaInseriu = true;
                }
                else filtro = filtro + "OR " + filtroSistema;
            }
            if (comunic == true)
            {
                if (jaInseriu == false)
                {
                    filtro = filtro + filtroComunic;
                    jaInseriu = true;
                }
                else filtro = filtro + "OR " + filtroComunic;
            }
            
            
            // With alarme and comunic true, filtro holds the 0/1/2 group, then OR, then id_evento
            // = 5, and is appended as AND ( ... ) after the date range. With no flag set, no event
            // filter is added and every type in the range comes back.
            string sql = "SELECT alarmes.id, nome_alarme AS [Nome do Alarme],set_point AS [Set Point],data_ocorrencia AS [Data da ocorrência],data_reconhecimento AS [Data do reconhecimento],usuarios.nome AS [Responsável], tipos_eventos.nome as Evento, id_evento from alarmes inner join usuarios on alarmes.id_usuario = usuarios.id "
            + " inner join tipos_eventos on alarmes.id_evento = tipos_eventos.id"
            + " where data_ocorrencia between @ini and @fim" + (filtro.Length > 2 ? " AND (" + filtro + ")" : " ") + "ORDER BY data_ocorrencia";

            

            cmd.CommandText = sql;
            conexao.AddParameter(cmd, "ini", inicio, SqlDbType.DateTime);
            conexao.AddParameter(cmd, "fim", fim, SqlDbType.DateTime);
            return conexao.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Variant without joins returns all alarmes columns, with no aliases and no ordering, and
        /// keeps rows that have no matching user or event type.
        /// </summary>
        public DataSet ObterAlarmesPorPeriodo_old(DateTime inicio, DateTime fim)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            string sql = "SELECT * from alarmes where data_ocorrencia between @ini and @fim";
            cmd.CommandText = sql;
            conexao.AddParameter(cmd, "ini", inicio, SqlDbType.DateTime);
            conexao.AddParameter(cmd, "fim", fim, SqlDbType.DateTime);
            return conexao.ExecuteDataSet(cmd);
        }
        /// <summary>
        /// Overload limited to a single id_evento value, also without joins or ordering.
        /// </summary>
        public DataSet ObterAlarmesPorPeriodo(DateTime inicio, DateTime fim, int tipo)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            string sql = "SELECT * from alarmes where data_ocorrencia between @ini and @fim and id_evento = @tipo";
            cmd.CommandText = sql;
            conexao.AddParameter(cmd, "ini", inicio, SqlDbType.DateTime);
            conexao.AddParameter(cmd, "fim", fim, SqlDbType.DateTime);
            conexao.AddParameter(cmd, "tipo", tipo, SqlDbType.Int);
            return conexao.ExecuteDataSet(cmd);
        }
    }
}
