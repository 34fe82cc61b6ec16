/*
 * Stores and reads the named preset values kept in the SQL CE table valores, each tied to a
 * register through id_registro. Every method builds its own ConexaoSQLCE and SqlCeCommand, so the
 * class keeps no state and its calls can come in any order. Parameters are bound by name through
 * the connection helper rather than joined into the SQL text. Database exceptions are caught
 * inside each method: writes then return without a signal, and reads return null.
 */
using System.Data;
using System.Data.SqlServerCe;

namespace ConfiguradorLinha2000.DAL.SQLCE
{
    public class ValoresPreDal
    {
        /// <summary>
        /// Sends id_registro, valor and nome from rg; rg.id is not part of the insert.
        /// </summary>
        public  void InserirValor(Objetos.ValorPre rg)
        {
            ConexaoSQLCE conn = new ConexaoSQLCE();
            SqlCeCommand command = new SqlCeCommand();

            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            stb.Append("INSERT INTO valores (id_registro, valor,nome)");
            // There is no space between the column list and VALUES; the closing parenthesis is
            // what keeps the two clauses apart.
            stb.Append("VALUES (@id_registro, @valor,@nome)");

            command.CommandText = stb.ToString();
            conn.AddParameter(command, "id_registro", rg.idRegistro, SqlDbType.Int);
            conn.AddParameter(command, "valor", rg.Valor, SqlDbType.NVarChar);
            conn.AddParameter(command, "nome", rg.Nome, SqlDbType.NVarChar);

            try
            {
                conn.ExecuteNonQuery(command);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes by rg.id alone; the other fields of rg play no part.
        /// </summary>
        public  void ExcluirValor(Objetos.ValorPre rg)
        {
            ConexaoSQLCE conn = new ConexaoSQLCE();
            SqlCeCommand command = new SqlCeCommand();

            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            stb.Append("DELETE FROM valores " +
                "WHERE id = @id");
            command.CommandText = stb.ToString();
            conn.AddParameter(command, "id", rg.id, SqlDbType.Int);

            try
            {
                conn.ExecuteNonQuery(command);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns an empty list when the register has no rows, and null only when the query or a
        /// column conversion throws.
        /// </summary>
        public  System.Collections.Generic.List<Objetos.ValorPre> ObterValoresPorRegistro(Objetos.Registro registro)
        {
            ConexaoSQLCE conn = new ConexaoSQLCE();
            SqlCeCommand command = new SqlCeCommand();
            DataSet ds = new DataSet();


            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            stb.Append("SELECT * FROM valores " +
                "where id_registro=@id_registro");

            command.CommandText = stb.ToString();
            conn.AddParameter(command, "id_registro", registro.id, SqlDbType.Int);

            try
            {
                System.Collections.Generic.List<Objetos.ValorPre> values = new System.Collections.Generic.List<Objetos.ValorPre>();
                ds = conn.ExecuteDataSet(command);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Objetos.ValorPre item = new Objetos.ValorPre();
                    // Columns are read by name, so the table must keep id, id_registro, valor and
                    // nome.
                    item.id = System.Convert.ToInt32(dr["id"]);
                    item.idRegistro = System.Convert.ToInt32(dr["id_registro"]);
                    item.Valor = System.Convert.ToString(dr["valor"]);
                    item.Nome = System.Convert.ToString(dr["nome"]);
                    values.Add(item);
                }
                return values;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Maps a numeric value to its preset name; valor is matched as text, so 3 is compared
        /// against "3".
        /// </summary>
        public string ObterValorPreDifinidoPorRegistro(Objetos.Registro registro, int valor)
        {
            ConexaoSQLCE conn = new ConexaoSQLCE();
            SqlCeCommand command = new SqlCeCommand();
            DataSet ds = new DataSet();


            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            stb.Append("SELECT nome FROM valores " +
                "where id_registro=@id_registro AND valor = @valor");

            command.CommandText = stb.ToString();
            conn.AddParameter(command, "id_registro", registro.id, SqlDbType.Int);
            conn.AddParameter(command, "valor", valor.ToString(), SqlDbType.NVarChar);

            try
            {
                ds = conn.ExecuteDataSet(command);
                // With several matches only the first row's nome is used; with none, the number
                // itself comes back, so 3 gives "3".
                if (ds.Tables[0].Rows.Count > 0)
                    return ds.Tables[0].Rows[0]["nome"].ToString();
                else
                    return valor.ToString();
            }
            catch
            {
            }
            // Reached only when the query throws.
            return null;

        }
    }
}
