// Stands in for System.Data.OleDb.OleDbDataAdapter: Fill only, with Jet's column types.
namespace System.Data.OleDb
{
    internal sealed class OleDbDataAdapter : IDbDataAdapter, IDisposable
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        IDbCommand IDbDataAdapter.SelectCommand
        {
            get { return SelectCommand; }
            set { SelectCommand = (OleDbCommand)value; }
        }

        IDbCommand IDbDataAdapter.InsertCommand { get; set; }
        IDbCommand IDbDataAdapter.UpdateCommand { get; set; }
        IDbCommand IDbDataAdapter.DeleteCommand { get; set; }
        public MissingMappingAction MissingMappingAction { get; set; }
        public MissingSchemaAction MissingSchemaAction { get; set; }
        /// <summary>
        /// TableMappings is always null in this stub, unlike OleDb, which returns a
        /// DataTableMappingCollection; FillSchema and Update throw instead of working.
        /// </summary>
        public ITableMappingCollection TableMappings { get { return null; } }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        /// <summary>连接关着时自己打开、填完再关上（与 OleDb 相同）</summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            OleDbConnection cn = SelectCommand.Connection;
            bool opened = cn.State != ConnectionState.Open;
            if (opened)
                cn.Open();
            try
            {
                DataTable table = SelectCommand.Load();
                table.TableName = srcTable;
                dataSet.Tables.Add(table);
                return table.Rows.Count;
            }
            finally
            {
                if (opened)
                    cn.Close();
            }
        }

        public DataTable[] FillSchema(DataSet dataSet, SchemaType schemaType)
        {
            throw new NotSupportedException();
        }

        public IDataParameter[] GetFillParameters()
        {
            return new IDataParameter[0];
        }

        public int Update(DataSet dataSet)
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
        }
    }
}
