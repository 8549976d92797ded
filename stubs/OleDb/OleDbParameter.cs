// Stands in for System.Data.OleDb.OleDbParameter and OleDbType (the kinds the code uses).
// DbType carries the OleDbType across assemblies: each assembly has its own internal copy.
using System.Data;

namespace System.Data.OleDb
{
    internal enum OleDbType
    {
        Binary = 128,
        Date = 7,
        Double = 5,
        Guid = 72,
        Integer = 3,
        SmallInt = 2,
        VarChar = 200
    }

    internal sealed class OleDbParameter : IDbDataParameter
    {
        public OleDbParameter(string name, OleDbType type)
            : this(name, type, 0)
        {
        }

        public OleDbParameter(string name, OleDbType type, int size)
        {
            ParameterName = name;
            Size = size;
            switch (type)
            {
                case OleDbType.Binary: DbType = DbType.Binary; break;
                case OleDbType.Date: DbType = DbType.Date; break;
                case OleDbType.Double: DbType = DbType.Double; break;
                case OleDbType.Guid: DbType = DbType.Guid; break;
                case OleDbType.Integer: DbType = DbType.Int32; break;
                case OleDbType.SmallInt: DbType = DbType.Int16; break;
                default: DbType = DbType.AnsiString; break;
            }
        }

        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        /// <summary>
        /// IsNullable is always true and cannot be set in this stub, unlike OleDb, where it is
        /// settable and false by default.
        /// </summary>
        public bool IsNullable { get { return true; } }
        public string ParameterName { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public object Value { get; set; }
        public byte Precision { get; set; }
        public byte Scale { get; set; }
        public int Size { get; set; }
    }
}
