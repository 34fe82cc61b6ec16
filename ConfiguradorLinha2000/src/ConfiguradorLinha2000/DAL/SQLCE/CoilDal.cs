/*
 * Reads and writes rows of the SQL Server Compact table coils as Coil objects, grouped by a model
 * identifier. Each method creates its own ConexaoSQLCE and SqlCeCommand, builds the SQL text and
 * binds named parameters through AddParameter. It then runs the command through ExecuteNonQuery or
 * ExecuteDataSet. Failures are handled per method: insert and single-row delete discard
 * exceptions, model-wide delete and update pass them to the caller, and the listing returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlServerCe;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000.DAL.SQLCE
{
     public class CoilDal
    {
       



        public void InserirRegistro(Coil rg)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            StringBuilder sql = new StringBuilder();

            // No space is needed before VALUES because the closing parenthesis already ends the
            // column list.
            sql.Append("INSERT INTO coils (idDoModelo,nome,descricao,endereco,valor, allow,cat)");
            sql.Append("VALUES (@idDoModelo,@nome,@descricao,@endereco,@valor,@allow,@cat)");

            cmd.CommandText = sql.ToString();

            // The model key is bound from Coil.idDoModelo here, but the per-model delete and query
            // bind Modelo.Model. The two values must match for rows to be found.
            con.AddParameter(cmd, "idDoModelo", rg.idDoModelo, System.Data.SqlDbType.NVarChar);
            con.AddParameter(cmd, "nome", rg.nome, System.Data.SqlDbType.NVarChar);
            con.AddParameter(cmd, "descricao", rg.descricao, System.Data.SqlDbType.NVarChar);
            con.AddParameter(cmd, "endereco", rg.endereco, System.Data.SqlDbType.Int);
            con.AddParameter(cmd, "valor", rg.valor, System.Data.SqlDbType.Int);
            // Property and column names differ: valoresPermitidos is stored in allow and Categoria
            // in cat.
            con.AddParameter(cmd, "allow", rg.valoresPermitidos, System.Data.SqlDbType.Int);
            con.AddParameter(cmd, "cat", rg.Categoria, System.Data.SqlDbType.NVarChar);

            try
            {
                // Any exception is discarded, so the caller gets no sign that the row was not
                // written.
                con.ExecuteNonQuery(cmd);
            }
            catch
            {
               
            }
        }


        public void ExcluirRegistrosPorModelo(Modelo rg)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            StringBuilder sql = new StringBuilder();

            sql.Append("DELETE FROM coils WHERE idDoModelo = @idDoModelo");

            cmd.CommandText = sql.ToString();

            con.AddParameter(cmd, "idDoModelo", rg.Model, System.Data.SqlDbType.NVarChar);

            try
            {
                con.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                throw e;
            }
        }





        public void AtualizarRegistro(Coil rg)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            StringBuilder sql = new StringBuilder();

            // Every column, including idDoModelo, is overwritten for the row matched by id.
            sql.Append("UPDATE coils SET idDoModelo=@idDoModelo,nome=@nome,descricao=@descricao,endereco=@endereco,valor=@valor, allow=@allow,cat=@cat");
            sql.Append(" WHERE id=@id");

            cmd.CommandText = sql.ToString();

            con.AddParameter(cmd, "idDomodelo", rg.idDoModelo, System.Data.SqlDbType.NVarChar);
            con.AddParameter(cmd, "nome", rg.nome, System.Data.SqlDbType.NVarChar);
            con.AddParameter(cmd, "descricao", rg.descricao, System.Data.SqlDbType.NVarChar);
            con.AddParameter(cmd, "endereco", rg.endereco, System.Data.SqlDbType.Int);
            con.AddParameter(cmd, "valor", rg.valor, System.Data.SqlDbType.Int);
            con.AddParameter(cmd, "allow", rg.valoresPermitidos, System.Data.SqlDbType.Int);
            con.AddParameter(cmd, "cat", rg.Categoria, System.Data.SqlDbType.NVarChar);
            con.AddParameter(cmd, "id", rg.id, System.Data.SqlDbType.Int);

            try
            {
                con.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        public void ExcluirRegistro(Coil rg)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            StringBuilder sql = new StringBuilder();

            // The id is written into the SQL text instead of being bound; for example, id 7 yields
            // "DELETE FROM coils WHERE id = 7".
            sql.Append("DELETE FROM coils WHERE id = " + rg.id);

            cmd.CommandText = sql.ToString();

            try
            {
                // As with the insert, a failing delete is discarded silently.
                con.ExecuteNonQuery(cmd);
            }
            catch
            {               
            }
        }


        public List<Coil> ObterRegistrosPorModelo(Modelo md)
        {
            ConexaoSQLCE con = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            System.Data.DataSet ds = new System.Data.DataSet();
            StringBuilder sql = new StringBuilder();

            // Ascending endereco order makes the returned list follow coil address order.
            sql.Append("SELECT * FROM coils where idDoModelo=@idDoModelo ORDER BY endereco ASC");

            cmd.CommandText = sql.ToString();

            con.AddParameter(cmd, "idDoModelo", md.Model, System.Data.SqlDbType.NVarChar);

            try
            {
                List<Coil> listItems = new List<Coil>();
                ds = con.ExecuteDataSet(cmd);


                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    Coil item = new Coil();
                    // Convert.ToInt32 throws on a DBNull value, while Convert.ToString turns it
                    // into an empty string. A NULL in any numeric column therefore ends the loop
                    // and returns null.
                    item.id = Convert.ToInt32(dr["id"]);
                    item.idDoModelo = Convert.ToString(dr["idDoModelo"]);
                    item.descricao = Convert.ToString(dr["descricao"]);
                    item.nome = Convert.ToString(dr["nome"]);
                    item.valor = Convert.ToInt32(dr["valor"]);
                    item.endereco = Convert.ToInt32(dr["endereco"]);
                    item.valoresPermitidos = Convert.ToInt32(dr["allow"]);
                    item.Categoria = Convert.ToString(dr["cat"]);
                    listItems.Add(item);
                }
                return listItems;
            }
            catch
            {            
            }
            // Reached only after an exception. A model with no rows returns an empty list instead,
            // so callers can tell the two cases apart.
            return null;
        }

     
      

    }
}
