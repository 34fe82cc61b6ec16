/*
 * Reads and writes rows of the modelos table in a SQL Server Compact database, mapping each row to
 * and from a Modelo object. Each method creates its own ConexaoSQLCE and SqlCeCommand, builds the
 * SQL text, binds values through AddParameter and runs it with ExecuteNonQuery or ExecuteDataSet.
 * Failure handling differs by method: the insert passes SqlCeException back to its caller, update
 * and delete report it through Mensageiro.ShowError, and the lookups turn any exception into null.
 * Deleting a model first removes its configurations through ConfiguracaoDal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlServerCe;
using System.Data;

namespace ConfiguradorLinha2000.DAL.SQLCE
{
    public class ModeloDal
    {
        /// <summary>
        /// Each AddParameter name must match an @ placeholder in the SQL text. Model fills the
        /// modelo key column, Entradas maps to num_canais and IgnorarRegistros to reg_ignore.
        /// </summary>
        public void InserirModelo(ConfiguradorLinha2000.Objetos.Modelo md)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand Comando = new SqlCeCommand();
            
            StringBuilder SQL = new StringBuilder();
            SQL.Append("INSERT INTO modelos (modelo, descricao,num_registros,num_coils,num_canais,reg_ignore)");
            SQL.Append("VALUES (@modelo, @descricao,@num_registros,@num_coils,@num_canais,@reg_ignore)");
            
            Comando.CommandText = SQL.ToString();

            conexao.AddParameter(Comando, "modelo", md.Model, SqlDbType.NVarChar);
            conexao.AddParameter(Comando, "descricao", md.Descricao, SqlDbType.NVarChar);
            conexao.AddParameter(Comando, "num_registros", md.Registros, SqlDbType.Int);
            conexao.AddParameter(Comando, "num_coils", md.Coils, SqlDbType.Int);
            conexao.AddParameter(Comando, "num_canais", md.Entradas, SqlDbType.Int);

            conexao.AddParameter(Comando, "reg_ignore", md.IgnorarRegistros, SqlDbType.NVarChar);

            try
            {
                conexao.ExecuteNonQuery(Comando);
            }
            catch (SqlCeException e)
            {
                // Unlike AtualizarModelo and ExcluirModelo, the insert hands the SqlCeException to
                // its caller instead of showing it.
                throw e;
            }
        }

        public void AtualizarModelo(ConfiguradorLinha2000.Objetos.Modelo md)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand Comando = new SqlCeCommand();
            
            StringBuilder SQL = new StringBuilder();
            SQL.Append("UPDATE modelos SET  descricao=@descricao,num_registros=@registros,num_coils=@coils,num_canais=@num_canais,reg_ignore=@reg_ignore");
            SQL.Append(" WHERE modelo=@modelo");

            Comando.CommandText = SQL.ToString();

            conexao.AddParameter(Comando, "modelo", md.Model, SqlDbType.NVarChar);
            conexao.AddParameter(Comando, "descricao", md.Descricao, SqlDbType.NVarChar);
            conexao.AddParameter(Comando, "registros", md.Registros, SqlDbType.Int);
            conexao.AddParameter(Comando, "coils", md.Coils, SqlDbType.Int);
            conexao.AddParameter(Comando, "num_canais", md.Entradas, SqlDbType.Int);
            conexao.AddParameter(Comando, "reg_ignore", md.IgnorarRegistros, SqlDbType.NVarChar);


            try
            {
                conexao.ExecuteNonQuery(Comando);
            }
            catch (SqlCeException e)
            {
                // The error is shown and swallowed, so the caller gets no signal whether the
                // update took effect.
                Mensageiro.ShowError("Não foi possível atualizar o modelo.\nDetalhes: " + e.Message);
            }
        }

        public void ExcluirModelo(ConfiguradorLinha2000.Objetos.Modelo md)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand Comando = new SqlCeCommand();

            StringBuilder SQL = new StringBuilder();
            SQL.Append("DELETE FROM modelos WHERE modelo = @modelo");

            Comando.CommandText = SQL.ToString();

            conexao.AddParameter(Comando, "modelo", md.Model, SqlDbType.NVarChar);

            try
            {
                // Configurations tied to the model are removed before the model row; if this call
                // throws, the DELETE below never runs.
                ConfiguracaoDal cd = new ConfiguracaoDal();
                cd.ExcluirConfiguracaoPorModelo(md);
                conexao.ExecuteNonQuery(Comando);
            }
            catch (SqlCeException e)
            {
                Mensageiro.ShowError("Não foi possível excluir o modelo.\nDetalhes: " + e.Message);
            }

        }

        /// <summary>
        /// Returns every model sorted by name, or an empty list when the table has no rows. It
        /// returns null if anything throws, including a DBNull in a numeric column, which
        /// Convert.ToInt32 rejects.
        /// </summary>
        public List<ConfiguradorLinha2000.Objetos.Modelo> ObterModelosCadastrados()
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand Comando = new SqlCeCommand();
            DataSet ds = new DataSet();
            StringBuilder SQL = new StringBuilder();
            
            SQL.Append("SELECT * FROM modelos ORDER BY modelo");
            Comando.CommandText = SQL.ToString();

            try
            {
                List<ConfiguradorLinha2000.Objetos.Modelo> dados = new List<ConfiguradorLinha2000.Objetos.Modelo>();
                ds = conexao.ExecuteDataSet(Comando);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ConfiguradorLinha2000.Objetos.Modelo md = new ConfiguradorLinha2000.Objetos.Modelo();
                    md.Model = Convert.ToString(dr["modelo"]);
                    md.Descricao = Convert.ToString(dr["descricao"]);
                    md.Registros = Convert.ToInt32(dr["num_registros"]);
                    md.Coils = Convert.ToInt32(dr["num_coils"]);
                    md.Entradas = Convert.ToInt32(dr["num_canais"]);
                    md.IgnorarRegistros = Convert.ToString(dr["reg_ignore"]);
                    dados.Add(md);
                }

                return dados;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Returns the models whose num_registros equals qtd, in no set order since the query has
        /// no ORDER BY; an empty list if none match, null on any exception.
        /// </summary>
        public List<ConfiguradorLinha2000.Objetos.Modelo> ObterModelosPorQuantidadeDeRegistros(int qtd)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand Comando = new SqlCeCommand();
            DataSet ds = new DataSet();
            StringBuilder SQL = new StringBuilder();

            // The int is appended to the SQL text; for qtd = 16 the command reads "SELECT * FROM
            // modelos WHERE num_registros =16".
            SQL.Append("SELECT * FROM modelos WHERE num_registros =" + qtd);
            Comando.CommandText = SQL.ToString();

            try
            {
                List<ConfiguradorLinha2000.Objetos.Modelo> dados = new List<ConfiguradorLinha2000.Objetos.Modelo>();
                ds = conexao.ExecuteDataSet(Comando);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ConfiguradorLinha2000.Objetos.Modelo md = new ConfiguradorLinha2000.Objetos.Modelo();
                    md.Model = Convert.ToString(dr["modelo"]);
                    md.Descricao = Convert.ToString(dr["descricao"]);
                    md.Registros = Convert.ToInt32(dr["num_registros"]);
                    md.Coils = Convert.ToInt32(dr["num_coils"]);
                    md.Entradas = Convert.ToInt32(dr["num_canais"]);
                    md.IgnorarRegistros = Convert.ToString(dr["reg_ignore"]);
                    dados.Add(md);
                }

                return dados;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Returns a single Modelo for the exact name: the first row matched, or null when no row
        /// matches or the query fails.
        /// </summary>
        public ConfiguradorLinha2000.Objetos.Modelo ObterModelosPorNome(string nome)
        {
            ConexaoSQLCE conexao = new ConexaoSQLCE();
            SqlCeCommand Comando = new SqlCeCommand();
            DataSet ds = new DataSet();
            StringBuilder SQL = new StringBuilder();

            SQL.Append("SELECT * FROM modelos WHERE modelo=@modelo");
            Comando.CommandText = SQL.ToString();

            conexao.AddParameter(Comando, "modelo", nome, SqlDbType.NVarChar);

            try
            {
                ds = conexao.ExecuteDataSet(Comando);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    ConfiguradorLinha2000.Objetos.Modelo md = new ConfiguradorLinha2000.Objetos.Modelo();
                    md.Model = Convert.ToString(dr["modelo"]);
                    md.Descricao = Convert.ToString(dr["descricao"]);
                    md.Registros = Convert.ToInt32(dr["num_registros"]);
                    md.Coils = Convert.ToInt32(dr["num_coils"]);
                    md.Entradas = Convert.ToInt32(dr["num_canais"]);
                    md.IgnorarRegistros = Convert.ToString(dr["reg_ignore"]);
                    // Returning inside the loop means at most one row is ever mapped.
                    return md;
                }
                // Reached only when the query succeeds but no row has this name.
                return null;
            }
            catch
            {
                return null;
            }

        }

    }
}
