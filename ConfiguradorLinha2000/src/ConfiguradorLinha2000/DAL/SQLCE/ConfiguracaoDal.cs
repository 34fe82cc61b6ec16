/*
 * Reads and writes Configuracao rows in the configuracoes table of a SQL Server Compact database.
 * Each method creates its own ConexaoSQLCE helper and SqlCeCommand, binds values through
 * AddParameter, and runs the command through that helper. Rows are mapped to objects column by
 * column, by name. The reads and the insert catch exceptions raised while executing or mapping,
 * and report failure only as a null result or a silent return; the model deletion lets exceptions
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ConfiguradorLinha2000.Objetos;
using System.Data.SqlServerCe;
using System.Data;

namespace ConfiguradorLinha2000.DAL.SQLCE
{
    public class ConfiguracaoDal
    {
        /// <summary>
        /// Inserts one row from rg without an id column. If execution throws, the exception is
        /// discarded and the method returns normally, so callers cannot tell whether the row was
        /// written.
        /// </summary>
        public void InserirConfiguracao(Configuracao rg)
        {
            ConexaoSQLCE conexaoDAL = new ConexaoSQLCE();
            SqlCeCommand comando = new SqlCeCommand();

            StringBuilder sbSql = new StringBuilder();
            // The two fragments are joined with no separator, so the column list's closing
            // parenthesis runs straight into VALUES.
            sbSql.Append("INSERT INTO configuracoes (id_modelo,nome,descricao,local,data,id_responsavel,comentario)");
            sbSql.Append("VALUES (@idDoModelo,@nome,@descricao,@local,@data,@id_responsavel,@comentario)");
            
            comando.CommandText = sbSql.ToString();
            conexaoDAL.AddParameter(comando, "idDomodelo", rg.idModelo, SqlDbType.NVarChar);
            conexaoDAL.AddParameter(comando, "nome", rg.Nome, SqlDbType.NVarChar);
            conexaoDAL.AddParameter(comando, "descricao", rg.Descricao, SqlDbType.NVarChar);
            conexaoDAL.AddParameter(comando, "local", rg.Local, SqlDbType.NVarChar);
            conexaoDAL.AddParameter(comando, "data", rg.Data, SqlDbType.DateTime);
            conexaoDAL.AddParameter(comando, "id_responsavel", rg.idResponsavel, SqlDbType.Int);
            conexaoDAL.AddParameter(comando, "comentario", rg.Comentario, SqlDbType.NVarChar);
            try
            {
                conexaoDAL.ExecuteNonQuery(comando);
            }
            catch { }
            
        }

        public void ExcluirConfiguracao(Configuracao rg)
        {
        }

        /// <summary>
        /// Deletes by rg.Model from two tables in order: configuracoes by id_modelo, then config by
        /// modelo. There is no try block, so if the first delete throws, the exception propagates
        /// and the second delete is never attempted.
        /// </summary>
        public void ExcluirConfiguracaoPorModelo(Modelo rg)
        {
            ConexaoSQLCE conexaoDAL = new ConexaoSQLCE();
            SqlCeCommand comando = new SqlCeCommand();

            comando.CommandText = "DELETE FROM configuracoes WHERE id_modelo = @id_modelo";
            conexaoDAL.AddParameter(comando, "id_modelo", rg.Model, SqlDbType.NVarChar);
            conexaoDAL.ExecuteNonQuery(comando);

            // The configurations saved for the model (Configuração Rápida) go with it.
            comando = new SqlCeCommand("DELETE FROM config WHERE modelo = @modelo");
            conexaoDAL.AddParameter(comando, "modelo", rg.Model, SqlDbType.NVarChar);
            conexaoDAL.ExecuteNonQuery(comando);
        }

        /// <summary>
        /// Returns every row of configuracoes, in the order the database returns them. An empty
        /// table gives an empty list, not null; null means the query or the mapping of some row
        /// threw.
        /// </summary>
        public List<Configuracao> ObterConfiguracoes()
        {
            ConexaoSQLCE conexaoDAL = new ConexaoSQLCE();
            SqlCeCommand comando = new SqlCeCommand();
            DataSet dsRetorno = new DataSet();

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT * FROM configuracoes");

            comando.CommandText = sbSql.ToString();
            try
            {
                List<Configuracao> list = new List<Configuracao>();
                dsRetorno = conexaoDAL.ExecuteDataSet(comando);

                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    Configuracao cfg = new Configuracao();
                    // Convert.ToInt32 and Convert.ToDateTime throw on DBNull, so a null id, data
                    // or id_responsavel in any row turns the whole result into null.
                    // Convert.ToString maps a DBNull text column to an empty string.
                    cfg.id = Convert.ToInt32(dr["id"]);
                    cfg.idModelo = Convert.ToString(dr["id_modelo"]);
                    cfg.Descricao = Convert.ToString(dr["descricao"]);
                    cfg.Nome = Convert.ToString(dr["nome"]);
                    cfg.Data = Convert.ToDateTime(dr["data"]);
                    cfg.idResponsavel = Convert.ToInt32(dr["id_responsavel"]);
                    cfg.Local = Convert.ToString(dr["local"]);
                    cfg.Comentario = Convert.ToString(dr["comentario"]);
                    list.Add(cfg);
                }
                return list;

            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Same mapping as ObterConfiguracoes, restricted to rows whose id_modelo equals md.Model.
        /// Binding happens before the try block, so only execution and mapping failures become
        /// null.
        /// </summary>
        public List<Configuracao> ObterConfiguracoesPorModelo(Modelo md)
        {
            ConexaoSQLCE conexaoDAL = new ConexaoSQLCE();
            SqlCeCommand comando = new SqlCeCommand();
            DataSet dsRetorno = new DataSet();

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT * FROM configuracoes WHERE id_modelo = @id_modelo");

            comando.CommandText = sbSql.ToString();
            conexaoDAL.AddParameter(comando, "id_modelo", md.Model, SqlDbType.NVarChar);
            
            try
            {
                List<Configuracao> list = new List<Configuracao>();
                dsRetorno = conexaoDAL.ExecuteDataSet(comando);

                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    Configuracao cfg = new Configuracao();
                    cfg.id = Convert.ToInt32(dr["id"]);
                    cfg.idModelo = Convert.ToString(dr["id_modelo"]);
                    cfg.Descricao = Convert.ToString(dr["descricao"]);
                    cfg.Nome = Convert.ToString(dr["nome"]);
                    cfg.Data = Convert.ToDateTime(dr["data"]);
                    cfg.idResponsavel = Convert.ToInt32(dr["id_responsavel"]);
                    cfg.Local = Convert.ToString(dr["local"]);
                    cfg.Comentario = Convert.ToString(dr["comentario"]);
                    list.Add(cfg);
                }
                return list;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the row with the highest id: the query sorts by id descending and the loop
        /// returns on its first pass. Gives null when the table is empty or the query or mapping
        /// throws.
        /// </summary>
        public Configuracao LastConfig()
        {
            ConexaoSQLCE conexaoDAL = new ConexaoSQLCE();
            SqlCeCommand comando = new SqlCeCommand();
            DataSet dsRetorno = new DataSet();

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT * FROM configuracoes ORDER BY id DESC");

            comando.CommandText = sbSql.ToString();
            try
            {
                dsRetorno = conexaoDAL.ExecuteDataSet(comando);

                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    Configuracao cfg = new Configuracao();
                    cfg.id = Convert.ToInt32(dr["id"]);
                    cfg.idModelo = Convert.ToString(dr["id_modelo"]);
                    cfg.Descricao = Convert.ToString(dr["descricao"]);
                    cfg.Nome = Convert.ToString(dr["nome"]);
                    cfg.Data = Convert.ToDateTime(dr["data"]);
                    cfg.idResponsavel = Convert.ToInt32(dr["id_responsavel"]);
                    cfg.Local = Convert.ToString(dr["local"]);
                    cfg.Comentario = Convert.ToString(dr["comentario"]);
                    return cfg;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }
    }

}
