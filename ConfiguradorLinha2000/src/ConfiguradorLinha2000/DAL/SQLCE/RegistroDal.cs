/*
 * Reads and writes rows of the registros table in a SQL Server Compact database, mapping them to
 * and from Registro objects. Each method creates its own ConexaoSQLCE and SqlCeCommand, builds the
 * SQL in a StringBuilder, binds values through AddParameter, then runs ExecuteNonQuery for writes
 * or ExecuteDataSet for reads. Calls share no state and can run in any order. Reads filter on the
 * model's Model string and sort by endereco, and any exception is rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlServerCe;
using System.Data;
using ConfiguradorLinha2000.Objetos;
namespace ConfiguradorLinha2000.DAL.SQLCE
{
    public class RegistroDal
    {

        /// <summary>
        /// Adds one row; the id column is not in the column list, so rg.id is not written here.
        /// </summary>
        public void InserirRegistro(Registro rg)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand command = new SqlCeCommand();
            StringBuilder sql = new StringBuilder();

            sql.Append("INSERT INTO registros (idDoModelo,nome,descricao,endereco,valor, allow,cat)");
            sql.Append("VALUES (@idDoModelo,@nome,@descricao,@endereco,@valor,@allow,@cat)");
            command.CommandText = sql.ToString();
            // Parameter names omit the @ used in the SQL text; endereco, valor and allow are bound
            // as Int, the others as NVarChar.
            con.AddParameter(command, "idDoModelo", rg.idDoModelo, SqlDbType.NVarChar);
            con.AddParameter(command, "nome", rg.nome, SqlDbType.NVarChar);
            con.AddParameter(command, "descricao", rg.descricao, SqlDbType.NVarChar);
            con.AddParameter(command, "endereco", rg.endereco, SqlDbType.Int);
            con.AddParameter(command, "valor", rg.valor, SqlDbType.Int);
            // valoresPermitidos is stored in the allow column and Categoria in cat, and the reads
            // below map them back the same way.
            con.AddParameter(command, "allow", rg.valoresPermitidos, SqlDbType.Int);
            con.AddParameter(command, "cat", rg.Categoria, SqlDbType.NVarChar);
            try
            {
                con.ExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// rg.id selects the row, and every other column is overwritten from rg, so fields left
        /// unset on rg replace the stored values.
        /// </summary>
        public void AtualizarRegistro(Registro rg)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand command = new SqlCeCommand();
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE registros SET idDoModelo=@idDoModelo,nome=@nome,descricao=@descricao,endereco=@endereco,valor=@valor, allow=@allow,cat=@cat");
            sql.Append(" WHERE id=@id");
            command.CommandText = sql.ToString();
            con.AddParameter(command, "idDomodelo", rg.idDoModelo, SqlDbType.NVarChar);
            con.AddParameter(command, "nome", rg.nome, SqlDbType.NVarChar);
            con.AddParameter(command, "descricao", rg.descricao, SqlDbType.NVarChar);
            con.AddParameter(command, "endereco", rg.endereco, SqlDbType.Int);
            con.AddParameter(command, "valor", rg.valor, SqlDbType.Int);
            con.AddParameter(command, "allow", rg.valoresPermitidos, SqlDbType.Int);
            con.AddParameter(command, "cat", rg.Categoria, SqlDbType.NVarChar);
            con.AddParameter(command, "id", rg.id, SqlDbType.Int);
            try
            {
                con.ExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes one row by id; the integer id is written into the SQL text instead of being
        /// bound as a parameter.
        /// </summary>
        public void ExcluirRegistro(Registro rg)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand command = new SqlCeCommand();
            StringBuilder sql = new StringBuilder();
            sql.Append("DELETE FROM registros WHERE id = " + rg.id);
            command.CommandText = sql.ToString();
            try
            {
                con.ExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Removes every register of a model, matching idDoModelo against rg.Model.
        /// </summary>
        public void ExcluirRegistrosPorModelo(Modelo rg)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand command = new SqlCeCommand();
            StringBuilder sql = new StringBuilder();
            sql.Append("DELETE FROM registros WHERE idDoModelo = @idDoModelo");
            command.CommandText = sql.ToString();
            // A null Model becomes an empty string, so the parameter always carries a value and
            // then matches only rows whose idDoModelo is empty.
            con.AddParameter(command, "idDoModelo", rg.Model ?? string.Empty, SqlDbType.NVarChar);
            try
            {
                con.ExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds one new Registro per matching row, in ascending address order; a model with no
        /// rows gives an empty list.
        /// </summary>
        public List<Registro> ObterRegistrosPorModelo(Modelo md)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand command = new SqlCeCommand();
             DataSet ds = new DataSet();
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM registros where idDoModelo=@idDoModelo ORDER BY endereco ASC");
            command.CommandText = sql.ToString();
            con.AddParameter(command, "idDoModelo", md.Model ?? string.Empty, SqlDbType.NVarChar);
            try
            {
                List<Registro> lista = new List<Registro>();
                ds = con.ExecuteDataSet(command);
                // Tables[0] holds the one result set returned by the SELECT.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Registro _r = new Registro();
                    _r.id= Convert.ToInt32(dr["id"]);
                    _r.idDoModelo = Convert.ToString(dr["idDoModelo"]);
                    _r.descricao = Convert.ToString(dr["descricao"]);
                    _r.nome = Convert.ToString(dr["nome"]);
                    _r.valor = Convert.ToInt32(dr["valor"]);
                    _r.endereco = Convert.ToInt32(dr["endereco"]);
                    _r.valoresPermitidos= Convert.ToInt32(dr["allow"]);
                    _r.Categoria = Convert.ToString(dr["cat"]);
                    lista.Add(_r);
                }
                return lista;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns only the addresses of the model's registers whose name starts with DP-, sorted
        /// ascending; rows at 40 and 12 give {12, 40}, and no match gives an empty array.
        /// </summary>
        public int[] ObterRegistrosPontoDecimalPorModelo(Modelo md)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand command = new SqlCeCommand();
             DataSet ds = new DataSet();
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM registros where idDoModelo=@idDoModelo AND nome LIKE 'DP-%' ORDER BY endereco ASC");
            command.CommandText = sql.ToString();
            con.AddParameter(command, "idDoModelo", md.Model ?? string.Empty, SqlDbType.NVarChar);
            try
            {
                
                ds = con.ExecuteDataSet(command);
                // The array length equals the row count, so each row fills exactly one slot.
                int[] lista = new int[ds.Tables[0].Rows.Count];
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    
                    lista[i] = Convert.ToInt32(ds.Tables[0].Rows[i]["endereco"]);
                }
                return lista;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Works like the DP- lookup, but selects names starting with V.SFT or V.SOFT.
        /// </summary>
        public int[] ObterRegistrosVersaoPorModelo(Modelo md)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand command = new SqlCeCommand();
             DataSet ds = new DataSet();
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM registros where idDoModelo=@idDoModelo AND (nome LIKE 'V.SFT%' OR nome LIKE 'V.SOFT%') ORDER BY endereco ASC");
            command.CommandText = sql.ToString();
            con.AddParameter(command, "idDoModelo", md.Model ?? string.Empty, SqlDbType.NVarChar);
            try
            {

                ds = con.ExecuteDataSet(command);
                int[] lista = new int[ds.Tables[0].Rows.Count];
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {

                    lista[i] = Convert.ToInt32(ds.Tables[0].Rows[i]["endereco"]);
                }
                return lista;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
