/*
 * Data access for the config table in a SQL Server Compact database, mapping rows to and from
 * SaveConf objects. Each method creates its own ConexaoSQLCE helper and a parameterized
 * SqlCeCommand, then hands the command to that helper to run, so nothing is shared between calls.
 * Insert and update write every column but id, while update and delete find the row by id. Insert
 * and update pass errors to the caller, delete drops them, and the read path shows SQL errors and
 * returns null.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Text;
using System.Collections.Generic;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000.DAL.SQLCE
{
    public class SaveConfDal
    {
        public void InserirRegistro(SaveConf rg)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();

            StringBuilder sql = new StringBuilder();
            // Column and placeholder lists must match one to one and in order; id is not supplied
            // here.
            sql.Append("INSERT INTO config (nome,modelo,registros,coils,local,data,id_responsavel,comentario)");
            sql.Append("VALUES (@nome,@modelo,@registros,@coils,@local,@data,@id_responsavel,@comentario)");

            cmd.CommandText = sql.ToString();

            // Each name matches a placeholder without its @ sign; registros and coils go as text,
            // data as DateTime, id_responsavel as Int.
            conexao.AddParameter(cmd, "nome", rg.nome, System.Data.SqlDbType.NVarChar);
            conexao.AddParameter(cmd, "modelo", rg.modelo, System.Data.SqlDbType.NVarChar);
            conexao.AddParameter(cmd, "registros", rg.registros, System.Data.SqlDbType.NVarChar);
            conexao.AddParameter(cmd, "coils", rg.coils, System.Data.SqlDbType.NVarChar);

            conexao.AddParameter(cmd, "local", rg.Local, System.Data.SqlDbType.NVarChar);
            conexao.AddParameter(cmd, "data", rg.Data, System.Data.SqlDbType.DateTime);
            conexao.AddParameter(cmd, "id_responsavel", rg.idResponsavel, System.Data.SqlDbType.Int);
            conexao.AddParameter(cmd, "comentario", rg.Comentario, System.Data.SqlDbType.NVarChar);
            try
            {
                // Any exception goes back to the caller, so a failed insert surfaces there.
                conexao.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public void AtualizarRegistro(SaveConf rg)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();

            StringBuilder sql = new StringBuilder();
            // Every column but id is overwritten, so the SaveConf must be fully populated, not
            // just the changed fields.
            sql.Append("UPDATE config SET nome=@nome,modelo=@modelo,registros=@registros,coils=@coils,local=@local,data=@data,id_responsavel=@id_responsavel,comentario=@comentario");
            sql.Append(" WHERE id=@id");

            cmd.CommandText = sql.ToString();

            conexao.AddParameter(cmd, "nome", rg.nome, System.Data.SqlDbType.NVarChar);
            conexao.AddParameter(cmd, "modelo", rg.modelo, System.Data.SqlDbType.NVarChar);
            conexao.AddParameter(cmd, "registros", rg.registros, System.Data.SqlDbType.NVarChar);
            conexao.AddParameter(cmd, "coils", rg.coils, System.Data.SqlDbType.NVarChar);

            conexao.AddParameter(cmd, "local", rg.Local, System.Data.SqlDbType.NVarChar);
            conexao.AddParameter(cmd, "data", rg.Data, System.Data.SqlDbType.DateTime);
            conexao.AddParameter(cmd, "id_responsavel", rg.idResponsavel, System.Data.SqlDbType.Int);
            conexao.AddParameter(cmd, "comentario", rg.Comentario, System.Data.SqlDbType.NVarChar);

            // id only selects the row; if no row has it, the statement changes nothing.
            conexao.AddParameter(cmd, "id", rg.id, System.Data.SqlDbType.Int);
            try
            {
                conexao.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public void ExcluirRegistro(SaveConf rg)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();

            StringBuilder sql = new StringBuilder();
            // Only rg.id is read, so a SaveConf with just id set is enough.
            sql.Append("DELETE FROM config WHERE id = @id");

            cmd.CommandText = sql.ToString();

            conexao.AddParameter(cmd, "id", rg.id, System.Data.SqlDbType.Int);
            try
            {
                // Execution errors are caught and dropped, so the method returns the same way
                // whether or not a row was deleted.
                conexao.ExecuteNonQuery(cmd);
            }
            catch
            {

            }
        }
        public List<SaveConf> ObterConfiguracoes()
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            DataSet ds = new DataSet();

            StringBuilder sql = new StringBuilder();
            // No filter or ordering, so the list follows whatever order the engine returns.
            sql.Append("SELECT * FROM config");

            cmd.CommandText = sql.ToString();

            try
            {
                List<SaveConf> list = new List<SaveConf>();

                ds = conexao.ExecuteDataSet(cmd);

                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    SaveConf sv = new SaveConf();
                    // Convert.ToInt32 and Convert.ToDateTime throw on DBNull while
                    // Convert.ToString gives an empty string; those cast errors are not
                    // SqlCeException and escape the catch below.
                    sv.id = Convert.ToInt32(linha["id"]);
                    sv.modelo = Convert.ToString(linha["modelo"]);
                    sv.nome = Convert.ToString(linha["nome"]);
                    sv.registros = Convert.ToString(linha["registros"]);
                    sv.coils = Convert.ToString(linha["coils"]);

                    sv.Data = Convert.ToDateTime(linha["data"]);
                    sv.idResponsavel = Convert.ToInt32(linha["id_responsavel"]);
                    sv.Local = Convert.ToString(linha["local"]);
                    sv.Comentario = Convert.ToString(linha["comentario"]);
                    // Same literal for every row; not read from the table.
                    sv.NomeResponsavel = "SELSATRA";

                    list.Add(sv);
                }

                return list;
            }
            catch (SqlCeException e)
            {
                // Only SqlCeException is handled: the message is shown and the method returns
                // null, so callers must check for null.
                Mensageiro.ShowError("Ocorreu um erro.\nDetalhes: " + e.Message);
            }
            return null;
        }
    }
}
