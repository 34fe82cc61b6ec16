// Stand-in for Microsoft SQL Server Compact (System.Data.SqlServerCe): the .sdf files are SQLite
// databases opened through Mono's Mono.Data.Sqlite. Only the members the program calls.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : DbException
    {
        public int NativeError { get; private set; }

        public SqlCeException(string message, int nativeError, Exception inner = null) : base(message, inner)
        {
            NativeError = nativeError;
        }

        // 25016: SQL CE's "duplicate value in a unique index".
        internal static SqlCeException De(SqliteException e)
        {
            bool duplicado = e.ErrorCode == SQLiteErrorCode.Constraint && e.Message.Contains("UNIQUE");
            return new SqlCeException(e.Message, duplicado ? 25016 : (int)e.ErrorCode, e);
        }
    }

    public class SqlCeConnection
    {
        internal readonly SqliteConnection con;
        readonly string arquivo;

        // "Data Source=<path>;Password=…": the password is dropped (SQLite has no encryption here)
        // and the path gets '/' for '\', since native SQLite does not see MONO_IOMAP.
        public SqlCeConnection(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString;
            arquivo = ((string)b["Data Source"]).Replace('\\', '/');
            con = new SqliteConnection("Data Source=" + arquivo);
        }

        public void Open()
        {
            if (!File.Exists(arquivo))
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + arquivo + " ]", 25046);
            try { con.Open(); }
            catch (SqliteException e) { throw SqlCeException.De(e); }
        }

        public void Close()
        {
            con.Close();
        }

        public SqlCeTransaction BeginTransaction()
        {
            try { return new SqlCeTransaction(con.BeginTransaction()); }
            catch (SqliteException e) { throw SqlCeException.De(e); }
        }
    }

    public class SqlCeTransaction
    {
        internal readonly SqliteTransaction tr;

        internal SqlCeTransaction(SqliteTransaction tr)
        {
            this.tr = tr;
        }

        public void Commit()
        {
            try { tr.Commit(); }
            catch (SqliteException e) { throw SqlCeException.De(e); }
        }

        public void Rollback()
        {
            tr.Rollback();
        }
    }

    public class SqlCeCommand
    {
        internal readonly SqliteCommand cmd = new SqliteCommand();
        readonly SqlCeParameterCollection parametros;

        static readonly Regex top = new Regex(@"SELECT\s+TOP\s*\(\s*(\d+)\s*\)", RegexOptions.IgnoreCase);
        static readonly Regex identidade = new Regex(@"^\s*ALTER\s+TABLE\s+(\w+)\s+ALTER\s+COLUMN\s+\w+\s+IDENTITY\s*\(.*\)\s*$", RegexOptions.IgnoreCase);

        public SqlCeCommand()
        {
            parametros = new SqlCeParameterCollection(cmd);
        }

        public SqlCeCommand(string commandText) : this()
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText)
        {
            Connection = connection;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction) : this(commandText, connection)
        {
            Transaction = transaction;
        }

        // What SQLite refuses is rewritten: TOP(n) becomes LIMIT n, the IDENTITY reseed empties
        // the table's AUTOINCREMENT counter.
        public string CommandText
        {
            get { return cmd.CommandText; }
            set
            {
                string sql = value;
                Match m = identidade.Match(sql);
                // The seed and increment inside IDENTITY(...) are ignored in this stub: once the
                // sqlite_sequence row is gone, SQLite numbers the next row after the largest key
                // still in the table (1 if it is empty), whereas SQL Server Compact restarts the
                // column at the seed given in the statement.
                if (m.Success)
                    sql = "DELETE FROM sqlite_sequence WHERE name='" + m.Groups[1].Value + "'";
                m = top.Match(sql);
                if (m.Success)
                    sql = top.Replace(sql, "SELECT", 1).TrimEnd() + " LIMIT " + m.Groups[1].Value;
                cmd.CommandText = sql;
            }
        }

        SqlCeConnection conexao;
        public SqlCeConnection Connection
        {
            get { return conexao; }
            set { conexao = value; cmd.Connection = value == null ? null : value.con; }
        }

        SqlCeTransaction transacao;
        public SqlCeTransaction Transaction
        {
            get { return transacao; }
            set { transacao = value; cmd.Transaction = value == null ? null : value.tr; }
        }

        public SqlCeParameterCollection Parameters
        {
            get { return parametros; }
        }

        public int ExecuteNonQuery()
        {
            try { return cmd.ExecuteNonQuery(); }
            catch (SqliteException e) { throw SqlCeException.De(e); }
        }
    }

    public class SqlCeParameter
    {
        internal readonly SqliteParameter par;

        public SqlCeParameter(string parameterName, object value)
        {
            par = new SqliteParameter(parameterName, value);
        }

        SqlDbType tipo;
        public SqlDbType SqlDbType
        {
            get { return tipo; }
            set
            {
                tipo = value;
                switch (value)
                {
                    case SqlDbType.Int: par.DbType = DbType.Int32; break;
                    case SqlDbType.DateTime: par.DbType = DbType.DateTime; break;
                    case SqlDbType.Float: par.DbType = DbType.Double; break;
                    // Every type other than Int, DateTime and Float is bound as text in this stub,
                    // whereas SQL Server Compact keeps types such as Bit or BigInt as their own
                    // types.
                    default: par.DbType = DbType.String; break;
                }
            }
        }
    }

    public class SqlCeParameterCollection
    {
        readonly SqliteCommand cmd;

        internal SqlCeParameterCollection(SqliteCommand cmd)
        {
            this.cmd = cmd;
        }

        public int Add(object value)
        {
            return cmd.Parameters.Add(((SqlCeParameter)value).par);
        }
    }

    public class SqlCeDataAdapter
    {
        readonly SqlCeCommand comando;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            comando = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            try { return new SqliteDataAdapter(comando.cmd).Fill(dataSet); }
            catch (SqliteException e) { throw SqlCeException.De(e); }
        }
    }
}
