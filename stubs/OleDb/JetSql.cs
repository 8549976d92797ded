// Stands in for the Jet engine behind System.Data.OleDb: rewrites the Jet SQL this code sends
// for SQLite and gives values back as Jet's types (Long Int32, Integer Int16, Double, Date,
// Guid, Text). Storage: dates as text 'yyyy-MM-dd HH:mm:ss' (DateTime.MinValue as 1899-12-30),
// Guids as lower-case text without braces; column types come from the declared types.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>SQL 出错时抛出（与 OleDb 一样是 DbException）</summary>
    internal sealed class OleDbException : DbException
    {
        public OleDbException(string message, Exception inner = null)
            : base(message, inner)
        {
        }
    }

    internal static class JetSql
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly DateTime Zero = new DateTime(1899, 12, 30);
        private static readonly Regex Token = new Regex(@"'(?:[^']|'')*'|\[[^\]]*\]|#[^#\r\n]*#|\{[0-9A-Fa-f]{8}(?:-[0-9A-Fa-f]{4}){3}-[0-9A-Fa-f]{12}\}|@\w+|\w+|\s+|.", RegexOptions.Singleline);
        private static bool _registered;

        /// <summary>Jet SQL 改写为 SQLite；count 为 @参数 占位的个数（按位置改名 @p0、@p1…）</summary>
        internal static string Translate(string sql, out int count)
        {
            count = 0;
            Match alter = Regex.Match(sql, @"^\s*alter\s+table\s+(\S+)\s+alter\s+column\s+(\S+)", RegexOptions.IgnoreCase);
            if (alter.Success)
                return "select " + alter.Groups[2].Value + " from " + alter.Groups[1].Value + " limit 0";
            List<string> t = new List<string>();
            foreach (Match m in Token.Matches(sql))
            {
                string s = m.Value;
                if (s.Length > 2 && s[0] == '#')
                {
                    DateTime? d = ParseDate(s.Substring(1, s.Length - 2));
                    if (d == null)
                        throw new OleDbException("日期格式错误：" + s);
                    s = "'" + FormatDate(d.Value) + "'";
                }
                else if (s.Length == 38 && s[0] == '{')
                    s = "'" + s.Substring(1, 36).ToLowerInvariant() + "'";
                else if (s[0] == '@')
                    s = "@p" + count++;
                t.Add(s);
            }
            // 先改 delete * 与 top（也在 BETWEEN 的子查询里），再改 BETWEEN
            for (int pass = 0; pass < 2; pass++)
            for (int i = 0; i < t.Count; i++)
            {
                string w = t[i].ToLowerInvariant();
                int j = Next(t, i);
                if (j >= t.Count)
                    continue;
                if (pass == 0 && w == "delete" && t[j] == "*")
                    t[j] = "";
                else if (pass == 0 && w == "select" && t[j].ToLowerInvariant() == "top")
                {
                    int k = Next(t, j);
                    t.Insert(End(t, k), " LIMIT " + t[k] + " ");
                    t[j] = t[k] = "";
                }
                else if (pass == 1 && w == "between")
                {
                    // Jet 的 BETWEEN 不分上下限先后
                    int aEnd = Operand(t, j), and = Next(t, aEnd), b = Next(t, and);
                    if (b >= t.Count || t[and].ToLowerInvariant() != "and")
                        continue;
                    int bEnd = Operand(t, b);
                    string a = string.Concat(t.GetRange(j, aEnd - j + 1)), c = string.Concat(t.GetRange(b, bEnd - b + 1));
                    t.RemoveRange(j, bEnd - j + 1);
                    t.Insert(j, "min(" + a + "," + c + ") AND max(" + a + "," + c + ")");
                }
            }
            string result = string.Concat(t);
            if (Regex.IsMatch(result, @"^\s*alter\s", RegexOptions.IgnoreCase))
                result = Regex.Replace(result, @"(\badd\s+column\s+\S+\s+(?:text|varchar|char|memo|longtext)(?:\s*\(\s*\d+\s*\))?)", "$1 COLLATE NOCASE", RegexOptions.IgnoreCase);
            return result;
        }

        private static int Next(List<string> t, int i)
        {
            i++;
            while (i < t.Count && t[i].Trim().Length == 0)
                i++;
            return i;
        }

        /// <summary>操作数的最后一个记号：括号整体、带符号的数或单个记号</summary>
        private static int Operand(List<string> t, int i)
        {
            if (i >= t.Count)
                return t.Count - 1;
            if (t[i] == "-" || t[i] == "+")
                return Operand(t, Next(t, i));
            if (t[i] != "(")
                return i;
            return Math.Min(End(t, i + 1), t.Count - 1);
        }

        /// <summary>同层的右括号（或末尾）的位置</summary>
        private static int End(List<string> t, int i)
        {
            int depth = 0;
            for (; i < t.Count; i++)
            {
                if (t[i] == "(")
                    depth++;
                else if (t[i] == ")" && depth-- == 0)
                    return i;
            }
            return t.Count;
        }

        internal static DateTime? ParseDate(string s)
        {
            DateTime d;
            s = s.Trim();
            string[] iso = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy-M-d H:mm:ss", "yyyy-M-d", "yyyy/M/d H:mm:ss", "yyyy/M/d" };
            if (DateTime.TryParseExact(s, iso, Inv, DateTimeStyles.None, out d))
                return d;
            foreach (CultureInfo c in new[] { CultureInfo.CurrentCulture, Inv, new CultureInfo("zh-CN"), new CultureInfo("en-US") })
                if (DateTime.TryParse(s, c, DateTimeStyles.None, out d))
                    return d;
            return null;
        }

        /// <summary>OLE DB 把 DateTime.MinValue 当作 0，即 1899-12-30</summary>
        internal static string FormatDate(DateTime d)
        {
            return (d.Year < 100 ? Zero : d).ToString("yyyy-MM-dd HH:mm:ss", Inv);
        }

        /// <summary>参数值按其 DbType（由 OleDbType 来）换成存储的形式</summary>
        internal static object Store(IDataParameter p)
        {
            object v = p.Value;
            if (v == null || v is DBNull)
                return DBNull.Value;
            try
            {
                switch (p.DbType)
                {
                    case DbType.Date:
                    case DbType.DateTime:
                        return FormatDate(v is DateTime ? (DateTime)v : ParseDate(v.ToString()).Value);
                    case DbType.Guid:
                        return (v is Guid ? (Guid)v : new Guid(v.ToString())).ToString();
                    case DbType.Int32:
                        return Convert.ToInt32(v, Inv);
                    case DbType.Int16:
                        return Convert.ToInt16(v, Inv);
                    case DbType.Double:
                        return Convert.ToDouble(v, Inv);
                    case DbType.Binary:
                        return v;
                    default:
                        return v is DateTime ? FormatDate((DateTime)v) : Convert.ToString(v, Inv);
                }
            }
            catch (Exception e)
            {
                throw new OleDbException("标准表达式中数据类型不匹配：" + p.ParameterName, e);
            }
        }

        /// <summary>声明的列类型对应的 Jet 类型；表达式列（无声明）为 null</summary>
        internal static Type TypeOf(string decl)
        {
            string d = (decl ?? "").ToUpperInvariant();
            if (d.Length == 0)
                return null;
            if (d.Contains("CHAR") || d.Contains("TEXT") || d.Contains("MEMO"))
                return typeof(string);
            if (d.StartsWith("SMALLINT"))
                return typeof(short);
            if (d.StartsWith("INT") || d.StartsWith("LONG") || d.StartsWith("COUNTER"))
                return typeof(int);
            if (d.StartsWith("DOUBLE") || d.StartsWith("REAL") || d.StartsWith("FLOAT"))
                return typeof(double);
            if (d.StartsWith("DATE"))
                return typeof(DateTime);
            if (d.StartsWith("GUID"))
                return typeof(Guid);
            if (d.Contains("BLOB") || d.Contains("BINARY"))
                return typeof(byte[]);
            return typeof(string);
        }

        /// <summary>表达式的值的 Jet 类型：整数为 Int32（COUNT 等）</summary>
        internal static Type Natural(object v)
        {
            if (v is long)
                return (long)v >= int.MinValue && (long)v <= int.MaxValue ? typeof(int) : typeof(double);
            if (v is int || v is short)
                return typeof(int);
            return v.GetType();
        }

        internal static object Read(SqliteDataReader r, int i, Type t)
        {
            if (r.IsDBNull(i))
                return DBNull.Value;
            if (t == typeof(DateTime) || t == typeof(Guid))
            {
                string s;
                try
                {
                    s = r.GetString(i);
                }
                catch (InvalidCastException)
                {
                    return r.GetValue(i);
                }
                if (t == typeof(Guid))
                    return new Guid(s);
                DateTime? d = ParseDate(s);
                return d.HasValue ? (object)d.Value : DBNull.Value;
            }
            return r.GetValue(i);
        }

        internal static object ToJet(object v, Type t)
        {
            if (v is DBNull || v.GetType() == t || t == typeof(byte[]))
                return v;
            if (t == typeof(string))
                return Convert.ToString(v, Inv);
            return Convert.ChangeType(v, t, Inv);
        }

        /// <summary>读出全部行，列类型取声明类型，无声明时取第一个非空值的类型</summary>
        internal static DataTable Load(SqliteDataReader r)
        {
            int n = r.FieldCount;
            Type[] types = new Type[n];
            for (int i = 0; i < n; i++)
                types[i] = TypeOf(r.GetDataTypeName(i));
            List<object[]> rows = new List<object[]>();
            while (r.Read())
            {
                object[] row = new object[n];
                for (int i = 0; i < n; i++)
                    row[i] = Read(r, i, types[i]);
                rows.Add(row);
            }
            DataTable table = new DataTable();
            for (int i = 0; i < n; i++)
            {
                for (int k = 0; types[i] == null && k < rows.Count; k++)
                    if (!(rows[k][i] is DBNull))
                        types[i] = Natural(rows[k][i]);
                string name = r.GetName(i);
                while (table.Columns.Contains(name))
                    name += "1";
                table.Columns.Add(name, types[i] ?? typeof(string));
            }
            foreach (object[] row in rows)
            {
                for (int i = 0; i < n; i++)
                    row[i] = ToJet(row[i], table.Columns[i].DataType);
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>非 DbException 的错误（类型转换等）包成 OleDbException</summary>
        internal static T Run<T>(Func<T> f)
        {
            try
            {
                return f();
            }
            catch (Exception e) when (!(e is DbException))
            {
                throw new OleDbException(e.Message, e);
            }
        }

        internal static void RegisterFunctions()
        {
            if (_registered)
                return;
            SqliteFunction.RegisterFunction(typeof(JetCStr));
            SqliteFunction.RegisterFunction(typeof(JetInt));
            _registered = true;
        }

        /// <summary>Jet 的 CStr：零日期只印时间（"0:00:00"），零点只印日期</summary>
        internal static object CStr(object v)
        {
            if (v == null || v is DBNull)
                return DBNull.Value;
            string s = v as string;
            if (s == null)
                return Convert.ToString(v, Inv);
            if (!Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$"))
                return s;
            DateTime d = ParseDate(s).Value;
            string date = d.Date == Zero ? "" : d.ToString("d", CultureInfo.CurrentCulture);
            string time = date.Length > 0 && d.TimeOfDay == TimeSpan.Zero ? "" : d.ToString("H:mm:ss", Inv);
            return (date + " " + time).Trim();
        }
    }

    [SqliteFunction(Name = "CStr", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetCStr : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return JetSql.CStr(args[0]);
        }
    }

    /// <summary>Jet 的 Int：向下取整，文本先转为数</summary>
    [SqliteFunction(Name = "Int", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class JetInt : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            double d;
            if (args[0] == null || args[0] is DBNull || !double.TryParse(Convert.ToString(args[0], CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return DBNull.Value;
            return (long)Math.Floor(d);
        }
    }
}
