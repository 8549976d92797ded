// Stands in for System.Data.OleDb.OleDbConnection: opens the SQLite file named by Data Source
// (|DataDirectory| = AppDomain data "DataDirectory", else the application folder).
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbConnection : IDbConnection
    {
        private SqliteConnection _cn;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }
        /// <summary>
        /// ConnectionTimeout is fixed at 15 here, while OleDb reads it from the Connect Timeout of
        /// the connection string (15 when absent).
        /// </summary>
        public int ConnectionTimeout { get { return 15; } }
        public string Database { get { return ""; } }

        public ConnectionState State
        {
            get { return _cn == null ? ConnectionState.Closed : _cn.State; }
        }

        /// <summary>底层的 SQLite 连接（已打开时）</summary>
        internal SqliteConnection Inner
        {
            get
            {
                if (State != ConnectionState.Open)
                    throw new InvalidOperationException("连接未打开");
                return _cn;
            }
        }

        public void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("连接已打开");
            Match m = Regex.Match(ConnectionString ?? "", @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new OleDbException("连接字符串缺少 Data Source");
            string path = m.Groups[1].Value.Trim().Trim('"', '\'').Replace('\\', '/');
            if (path.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
            {
                string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                path = dir.Replace('\\', '/').TrimEnd('/') + "/" + path.Substring(15).TrimStart('/');
            }
            JetSql.RegisterFunctions();
            _cn = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
            _cn.Open();
        }

        public void Close()
        {
            if (_cn != null)
            {
                _cn.Dispose();
                _cn = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public IDbTransaction BeginTransaction()
        {
            return Inner.BeginTransaction();
        }

        public IDbTransaction BeginTransaction(IsolationLevel il)
        {
            // The isolation level is ignored in this stub, unlike OleDb, which passes it to the
            // provider.
            return BeginTransaction();
        }

        public void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public IDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }
    }
}
