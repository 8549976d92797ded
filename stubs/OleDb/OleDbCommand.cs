// Stands in for System.Data.OleDb.OleDbCommand and OleDbParameterCollection: the Jet SQL is
// rewritten for SQLite (JetSql) and the parameters, any IDataParameter, are bound by position.
using System.Collections;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbCommand : IDbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public int CommandTimeout { get; set; } = 30;
        public CommandType CommandType { get; set; } = CommandType.Text;
        public OleDbConnection Connection { get; set; }
        public IDbTransaction Transaction { get; set; }
        public UpdateRowSource UpdatedRowSource { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        IDataParameterCollection IDbCommand.Parameters
        {
            get { return _parameters; }
        }

        IDbConnection IDbCommand.Connection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = Build())
            {
                return JetSql.Run(() => c.ExecuteNonQuery());
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand c = Build())
            {
                return JetSql.Run(() =>
                {
                    using (SqliteDataReader r = c.ExecuteReader())
                    {
                        if (!r.Read() || r.FieldCount == 0)
                            return null;
                        Type t = JetSql.TypeOf(r.GetDataTypeName(0));
                        object v = JetSql.Read(r, 0, t);
                        return v is DBNull ? v : JetSql.ToJet(v, t ?? JetSql.Natural(v));
                    }
                });
            }
        }

        /// <summary>执行查询并按 Jet 的类型装入 DataTable</summary>
        internal DataTable Load()
        {
            using (SqliteCommand c = Build())
            {
                return JetSql.Run(() =>
                {
                    using (SqliteDataReader r = c.ExecuteReader())
                    {
                        return JetSql.Load(r);
                    }
                });
            }
        }

        private SqliteCommand Build()
        {
            if (Connection == null)
                throw new InvalidOperationException("未设置连接");
            SqliteCommand c = Connection.Inner.CreateCommand();
            int count;
            c.CommandText = JetSql.Translate(CommandText ?? "", out count);
            if (Transaction is SqliteTransaction)
                c.Transaction = (SqliteTransaction)Transaction;
            if (count > _parameters.Count)
                throw new OleDbException("至少一个参数没有被指定值。");
            for (int i = 0; i < count; i++)
                c.Parameters.Add(new SqliteParameter("@p" + i, JetSql.Store((IDataParameter)_parameters[i])));
            return c;
        }

        /// <summary>
        /// Prepare and Cancel do nothing in this stub, while in OleDb Prepare prepares the command
        /// on the provider and Cancel tries to stop a running one.
        /// </summary>
        public void Prepare()
        {
        }

        public void Cancel()
        {
        }

        public IDbDataParameter CreateParameter()
        {
            return new OleDbParameter(null, OleDbType.VarChar);
        }

        /// <summary>
        /// Both ExecuteReader overloads always throw in this stub, unlike OleDb, which returns an
        /// OleDbDataReader; rows are read here only through ExecuteScalar or the internal Load.
        /// </summary>
        public IDataReader ExecuteReader()
        {
            throw new NotSupportedException();
        }

        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>参数集合：按加入的顺序绑定，名字不参与</summary>
    internal sealed class OleDbParameterCollection : ArrayList, IDataParameterCollection
    {
        object IDataParameterCollection.this[string name]
        {
            get { return this[IndexOf(name)]; }
            set { this[IndexOf(name)] = value; }
        }

        public bool Contains(string name)
        {
            return IndexOf(name) >= 0;
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
                if (string.Equals(((IDataParameter)this[i]).ParameterName, name, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        public void RemoveAt(string name)
        {
            RemoveAt(IndexOf(name));
        }
    }
}
