// Stand-in for SQL Server's client (System.Data.SqlClient): SQL Server does not run here.
// Only the types and members that EDOKA calls, handed on to MariaDB through MySqlConnector.
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();

        public SqlConnection() { }
        public SqlConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = value; }
        }

        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }
    }

    /// <summary>
    /// Has no Commit or Rollback in this stub, unlike SqlClient's SqlTransaction.
    /// </summary>
    public sealed class SqlTransaction
    {
        internal MySqlTransaction Inner;
    }

    public sealed class SqlParameter
    {
        public SqlParameter() { }

        /// <summary>
        /// Size, nullability, precision, scale, source column and source version are dropped in
        /// this stub, while SqlClient's constructor keeps them on the parameter.
        /// </summary>
        public SqlParameter(string parameterName, SqlDbType dbType, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
            Direction = direction;
            Value = value;
        }

        public string ParameterName { get; set; }
        /// <summary>
        /// A parameter made without a type is VarChar in this stub, where SqlClient's default is
        /// NVarChar.
        /// </summary>
        public SqlDbType SqlDbType { get; set; } = SqlDbType.VarChar;
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public object Value { get; set; }

        internal string Key { get { return ParameterName.TrimStart('@').ToLowerInvariant(); } }

        // SqlTypes values go in as their values, a null one as NULL.
        internal object DbValue
        {
            get
            {
                if (Value == null || (Value is INullable n && n.IsNull)) return DBNull.Value;
                switch (Value)
                {
                    case SqlInt32 v: return v.Value;
                    case SqlString v: return v.Value;
                    case SqlBoolean v: return v.Value;
                    case SqlDateTime v: return v.Value;
                    default: return Value;
                }
            }
        }

        // Output values come back as plain CLR values: an int for an Int parameter (the only type callers declare).
        internal void TakeOutput(object value)
        {
            Value = value == null || value == DBNull.Value ? DBNull.Value : SqlDbType == SqlDbType.Int ? Convert.ToInt32(value) : value;
        }
    }

    public sealed class SqlParameterCollection
    {
        private readonly List<SqlParameter> m_lstParameters = new List<SqlParameter>();

        public int Count { get { return m_lstParameters.Count; } }
        public SqlParameter this[int index] { get { return m_lstParameters[index]; } }
        public SqlParameter this[string name]
        {
            // An unknown name gives null in this stub, where SqlClient throws
            // IndexOutOfRangeException.
            get { return m_lstParameters.Find(p => p.Key == name.TrimStart('@').ToLowerInvariant()); }
        }

        public SqlParameter Add(SqlParameter parameter) { m_lstParameters.Add(parameter); return parameter; }
        public SqlParameter Add(string name, SqlDbType type) { return Add(new SqlParameter { ParameterName = name, SqlDbType = type }); }
        public SqlParameter AddWithValue(string name, object value) { return Add(new SqlParameter { ParameterName = name, Value = value }); }
        internal List<SqlParameter> Items { get { return m_lstParameters; } }
    }

    public sealed class SqlCommand : IDisposable
    {
        private static readonly Regex s_rxExec = new Regex(@"^\s*exec(?:ute)?\s+([^\s(]+)\s*(.*?);?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public SqlCommand() { }
        public SqlCommand(string commandText, SqlConnection connection) { CommandText = commandText; Connection = connection; }

        public string CommandText { get; set; } = "";
        public CommandType CommandType { get; set; } = CommandType.Text;
        public SqlConnection Connection { get; set; }
        public SqlTransaction Transaction { get; set; }
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        // Builds the MariaDB command: a stored procedure gets every parameter it declares (one that the
        // call leaves out goes in as NULL, as a SQL Server default would); "exec name args" runs as a CALL.
        internal MySqlCommand ToMySql()
        {
            var cmd = new MySqlCommand { Connection = Connection.Inner, Transaction = Transaction?.Inner };
            if (CommandType == CommandType.StoredProcedure)
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = CommandText.Replace("[", "").Replace("]", "");
                bool bOpened = cmd.Connection.State != ConnectionState.Open;
                if (bOpened) cmd.Connection.Open();
                try { MySqlCommandBuilder.DeriveParameters(cmd); }
                finally { if (bOpened) cmd.Connection.Close(); }
                // A name the procedure does not declare fails here with ArgumentException before
                // anything runs. With SqlClient, SQL Server itself refuses the name and the error
                // arrives as a SqlException.
                foreach (SqlParameter p in Parameters.Items)
                {
                    if (!cmd.Parameters.Contains(p.Key))
                        throw new ArgumentException("Procedure " + CommandText + " has no parameter named " + p.ParameterName);
                }
                foreach (MySqlParameter mp in cmd.Parameters)
                {
                    SqlParameter p = Parameters[mp.ParameterName];
                    mp.Value = p == null || p.Direction == ParameterDirection.Output ? DBNull.Value : p.DbValue;
                }
            }
            else
            {
                Match m = s_rxExec.Match(CommandText);
                cmd.CommandText = m.Success ? "CALL " + m.Groups[1].Value + "(" + m.Groups[2].Value + ")" : CommandText;
                foreach (SqlParameter p in Parameters.Items)
                    cmd.Parameters.AddWithValue(p.ParameterName, p.DbValue);
            }
            return cmd;
        }

        internal void TakeOutputs(MySqlCommand cmd)
        {
            foreach (SqlParameter p in Parameters.Items)
            {
                if (p.Direction != ParameterDirection.Input && cmd.Parameters.Contains(p.Key))
                    p.TakeOutput(cmd.Parameters[p.Key].Value);
            }
        }

        public int ExecuteNonQuery()
        {
            using (MySqlCommand cmd = ToMySql())
            {
                int iRows = cmd.ExecuteNonQuery();
                TakeOutputs(cmd);
                return iRows;
            }
        }

        /// <summary>
        /// Output parameters are never copied back after a reader in this stub, whereas SqlClient
        /// fills them once the reader is closed.
        /// </summary>
        public SqlDataReader ExecuteReader() { return new SqlDataReader(ToMySql().ExecuteReader()); }

        public void Dispose() { }
    }

    public sealed class SqlDataReader : IDisposable
    {
        private readonly MySqlDataReader m_rdrInner;
        internal SqlDataReader(MySqlDataReader inner) { m_rdrInner = inner; }
        public bool Read() { return m_rdrInner.Read(); }
        public object GetValue(int ordinal) { return m_rdrInner.GetValue(ordinal); }
        public void Dispose() { m_rdrInner.Dispose(); }
    }

    public sealed class SqlDataAdapter : IDisposable
    {
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }
        public SqlDataAdapter(string selectCommandText, SqlConnection connection) { SelectCommand = new SqlCommand(selectCommandText, connection); }

        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable) { return Fill(a => a.Fill(dataTable)); }
        public int Fill(DataSet dataSet, string srcTable) { return Fill(a => a.Fill(dataSet, srcTable)); }

        private int Fill(Func<MySqlDataAdapter, int> fill)
        {
            using (MySqlCommand cmd = SelectCommand.ToMySql())
            using (var adapter = new MySqlDataAdapter(cmd))
            {
                int iRows = fill(adapter);
                SelectCommand.TakeOutputs(cmd);
                return iRows;
            }
        }

        public void Dispose() { }
    }
}
