/*
 * Reads, inserts and deletes rows of the aquisicoes table, opening a new ConexaoSQLCE for each
 * call. InserirAquisicao writes every field but id, then reads the id back with a second query.
 * ExcluirAquisicao needs only that id.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000.DAL.SQLCE
{
    /// <summary>
    /// Aquisições do logger salvas no banco (tabela aquisicoes); os dados ficam no histórico pelo id.
    /// </summary>
    public class AquisicaoDAL
    {
        public DataTable ObterAquisicoes()
        {
            ConexaoSQLCE c = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand("SELECT id, dataInicio, dataFim, responsavel, tag, nome FROM aquisicoes");
            // Returns the first table of the result, which holds every row, unfiltered and with no
            // ORDER BY.
            return c.ExecuteDataSet(cmd).Tables[0];
        }

        /// <summary>
        /// Devolve o id da aquisição inserida.
        /// </summary>
        public int InserirAquisicao(Aquisicao aq)
        {
            ConexaoSQLCE c = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand("INSERT INTO aquisicoes(nome,dataInicio,dataFim,responsavel,tag) VALUES (@nome,@dataInicio,@dataFim,@responsavel,@tag)");
            c.AddParameter(cmd, "nome", aq.nome, SqlDbType.NVarChar);
            c.AddParameter(cmd, "dataInicio", aq.dataInicio, SqlDbType.DateTime);
            c.AddParameter(cmd, "dataFim", aq.dataFim, SqlDbType.DateTime);
            c.AddParameter(cmd, "responsavel", aq.responsavel, SqlDbType.NVarChar);
            c.AddParameter(cmd, "tag", aq.tag, SqlDbType.NVarChar);
            c.ExecuteNonQuery(cmd);
            // The new id is taken as the largest id in the table once the insert has run.
            return Convert.ToInt32(c.ExecuteDataSet("SELECT MAX(id) FROM aquisicoes").Tables[0].Rows[0][0]);
        }

        public void ExcluirAquisicao(Aquisicao aq)
        {
            ConexaoSQLCE c = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand("DELETE FROM aquisicoes WHERE id=@id");
            // Only aq.id matters; an id with no matching row deletes nothing.
            c.AddParameter(cmd, "id", aq.id, SqlDbType.Int);
            c.ExecuteNonQuery(cmd);
        }
    }
}
