/*
 * Reads and writes rows of the usuarios table in a SQL Server Compact database and maps them to
 * and from User objects. Each method builds its own ConexaoSQLCE and parameterized SqlCeCommand,
 * so the methods share no state and need no call order. Insert, update and delete report success
 * as a bool. ObterColecaoDeUsuarios builds on ObterUsuarios. ChecarUsuario matches a login and
 * password, then fills the caller's User with the stored id, name and level.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections.Generic;

namespace ConfiguradorLinha2000.DAL.SQLCE
{
    public class UserDAL
    {
        public bool InserirUsuario(ConfiguradorLinha2000.Objetos.User usr)
        {
            ConexaoSQLCE c = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();

            String comando = "INSERT INTO usuarios(nome,login,senha,nivel) VALUES (@nome,@login,@senha,@nivel)";
            cmd.CommandText = comando;
            c.AddParameter(cmd, "nome", usr.nome, SqlDbType.NVarChar);
            c.AddParameter(cmd, "login", usr.login, SqlDbType.NVarChar);
            c.AddParameter(cmd, "senha", usr.pass, SqlDbType.NVarChar);
            c.AddParameter(cmd, "nivel", usr.nivel, SqlDbType.NVarChar);

            // Native error 25016 is shown as the chosen login already being registered, and any
            // other SqlCeException gets a generic message; both return false. Exceptions of other
            // types are not caught here.
            try
            {
                c.ExecuteNonQuery(cmd);
                return true;
            }
            catch (SqlCeException ex)
            {
                if (ex.NativeError == 25016)
                {
                    Mensageiro.ShowError("O login escolhido já se encontra cadastrado.");
                    return false;
                }
                else
                {
                    Mensageiro.ShowError("Ocorreu um erro!");
                    return false;
                }
            }
        }

        public bool AtualizarUsuario(ConfiguradorLinha2000.Objetos.User usr)
        {
            ConexaoSQLCE c = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();

            String comando = "UPDATE usuarios SET nome=@nome,login=@login,senha=@senha,nivel=@nivel where id = @id";
            cmd.CommandText = comando;
            c.AddParameter(cmd, "nome", usr.nome, SqlDbType.NVarChar);
            c.AddParameter(cmd, "login", usr.login, SqlDbType.NVarChar);
            c.AddParameter(cmd, "senha", usr.pass, SqlDbType.NVarChar);
            c.AddParameter(cmd, "nivel", usr.nivel, SqlDbType.NVarChar);
            c.AddParameter(cmd, "id", usr.id, SqlDbType.Int);
            // Success needs the returned count to be exactly 1, so an id that matches no row gives
            // false. Unlike InserirUsuario, this method does not catch exceptions.
            if (c.ExecuteNonQuery(cmd) != 1)
            {
                return false;
            }
            return true;
        }

        public DataSet ObterUsuarios()
        {
            ConexaoSQLCE c = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();

            String comando = "SELECT * from usuarios";
            cmd.CommandText = comando;
            // The DataSet holds every column, including senha, and ObterColecaoDeUsuarios reads
            // only its first table.
            return c.ExecuteDataSet(cmd);
        }


        public List<ConfiguradorLinha2000.Objetos.User> ObterColecaoDeUsuarios()
        {
            List<ConfiguradorLinha2000.Objetos.User> lst = new List<ConfiguradorLinha2000.Objetos.User>();
            DataSet ds = ObterUsuarios();
            ConfiguradorLinha2000.Objetos.User usr;


            // ToString turns a DBNull text column into an empty string, but a DBNull id would make
            // Convert.ToInt32 throw.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                usr = new ConfiguradorLinha2000.Objetos.User();
                usr.nome = dr["nome"].ToString();
                usr.id = Convert.ToInt32(dr["id"]);
                usr.login = dr["login"].ToString();
                usr.nivel = dr["nivel"].ToString();
                usr.pass = dr["senha"].ToString();

                lst.Add(usr);
            }
            return lst;
        }


        public bool ExcluirUsuario(ConfiguradorLinha2000.Objetos.User usr)
        {
            ConexaoSQLCE c = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();

            String comando = "delete from usuarios where id=@id";
            cmd.CommandText = comando;
            c.AddParameter(cmd, "id", usr.id, SqlDbType.Int);
            // An id that matches no row returns false, and exceptions propagate.
            if (c.ExecuteNonQuery(cmd) != 1)
            {
                return false;
            }
            return true;
        }


        public bool ChecarUsuario(ConfiguradorLinha2000.Objetos.User usr)
        {
            ConexaoSQLCE c = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            DataSet ds = new DataSet();


            // The parameter is named @nome, but it carries the login.
            String comando = "SELECT * FROM usuarios WHERE login = @nome";

            cmd.CommandText = comando;
            c.AddParameter(cmd, "nome", usr.login, SqlDbType.NVarChar);

            ds = c.ExecuteDataSet(cmd);

            // If no row or more than one row has the login, the check fails without looking at the
            // password.
            if (ds.Tables[0].Rows.Count == 1)
            {
                String pasw;
                DataRow dr = ds.Tables[0].Rows[0];
                pasw = Convert.ToString(dr["senha"]);

                // String == compares ordinally, so the password must match exactly, including
                // case. On a mismatch usr is left unchanged.
                if (usr.pass == pasw)
                {
                    // On success the caller's User is filled in place, which is how the matched
                    // user's id, name and level reach the caller.
                    usr.id = Convert.ToInt32(dr["id"]);
                    usr.nome = Convert.ToString(dr["nome"]);
                    usr.nivel = Convert.ToString(dr["nivel"]);
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }
    }
}
