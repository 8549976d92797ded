/*
 * Gives every entity DAL the same OLE DB data access. Each call builds a fresh connection from
 * ConnectionString through the instance's provider factory, runs caller-supplied SQL text with
 * optional parameter objects, and disposes the connection before returning. Writes report status
 * codes: 1 for rows affected, 0 for none, -1 for a caught DbException and 3 for a successful
 * batch. Reads return scalars, DataSets, or objects filled from the first result table by matching
 * property names to column names. The GetSqlBy helpers turn an object's public properties into
 * WHERE, VALUES and SET text for those methods, and the date helpers derive period boundaries from
 * the current clock.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PatentReport.Model;
using PatentReport.IDAL;
using System.Data;
using System.Reflection;

namespace PatentReport.DAL
{
    /// <summary>
    /// 基类
    /// </summary>
    /// 时间：2014年11月8日 12:30
    /// 连接数据库 增删查改 转换对象
    public class BaseDAL<T> : IBaseDAL<T> where T : BaseModel, new()
    {
        /// <summary>
        /// 创建实例
        /// </summary>
        /// <returns></returns>
        public static T1 CreateInstance<T1>()
        {
            // Activator.CreateInstance<T1> needs a public parameterless constructor on T1 and
            // throws MissingMethodException otherwise. Each call returns a new,
            // default-initialised object.
            return System.Activator.CreateInstance<T1>();
        }

        /// <summary>
        /// Read once per closed generic type, because a static field in a generic class exists
        /// separately for each T, so BaseDAL&lt;Users&gt; and BaseDAL&lt;Reports&gt; each hold
        /// their own copy. The null-conditional leaves the field null when the named entry is
        /// missing from the application configuration.
        /// </summary>
        private static readonly string connectionString = ConfigurationManager.ConnectionStrings["PRS.Properties.Settings.Database1ConnectionString"]?.ToString();

        /// <summary>
        /// 原始链接
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                // The configured string wins. When it is null, the getter falls back to a built-in
                // OLE DB string whose |DataDirectory| token resolves to the application's data
                // directory, so every method below always gets a non-null connection string.
                if (connectionString != null)
                {
                    return connectionString;
                }
                else
                {
                    return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Database1.mdb";
                }
            }
        }

        /// <summary>
        /// Each DAL instance owns one OLE DB factory, which creates the connection, command and
        /// data adapter for every method below. It keeps no open connection between calls.
        /// </summary>
        private ProviderFactory _pf = new ProviderFactory(ProviderType.OLEDB);

        #region 查询存在信息

        /// <summary>
        /// 查询存在
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Exists(string sql)
        {
            // A new connection per call, disposed by the using block on every exit path, including
            // the early returns and the catch.
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand(sql, cn))
                {
                    try
                    {
                        // Open sits inside the try here, so a DbException from connecting is also
                        // reported as -1.
                        cn.Open();
                        // The scalar is unboxed straight to int, so the query must yield an Int32
                        // such as COUNT(*). A null result or another numeric type throws
                        // NullReferenceException or InvalidCastException, which the DbException
                        // catch does not handle and which reaches the caller.
                        int result = (int)command.ExecuteScalar();
                        // Collapses a count to a flag: COUNT(*) of 7 gives 1, and of 0 gives 0.
                        return result >= 1 ? 1 : 0;

                    }
                    catch (System.Data.Common.DbException ex)
                    {
                        // Only database errors are caught. They become -1, which callers can tell
                        // apart from 0 meaning no match, and the message goes to the console.
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// 查询存在
        /// </summary>
        /// <param name="paramList"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Exists(List<IDataParameter> paramList, string sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand(sql, cn))
                {
                    // Parameter objects are attached in list order, and OLE DB binds parameters by
                    // position, so the list order must match the ? placeholders in sql. An empty
                    // list adds nothing.
                    foreach (var p in paramList)
                    {
                        command.Parameters.Add(p);
                    }
                    try
                    {
                        cn.Open();
                        // Prepare comes after Open because preparing a command needs a live
                        // connection.
                        command.Prepare();
                        int result = (int)command.ExecuteScalar();
                        return result >= 1 ? 1 : 0;

                    }
                    catch (System.Data.Common.DbException ex)
                    {
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }
                }
            }
        }
        #endregion

        #region 增
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Insert(string sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand(sql, cn))
                {
                    try
                    {
                        cn.Open();
                        // ExecuteNonQuery returns the affected row count, and any positive count
                        // maps to 1, so a statement inserting 3 rows still returns 1.
                        int result = command.ExecuteNonQuery();
                        return result >= 1 ? 1 : 0;
                    }
                    catch (System.Data.Common.DbException ex)
                    {
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }

                }
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramList"></param>
        /// <returns></returns>
        public virtual int Insert(string sql, List<IDataParameter> paramList)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand(sql, cn))
                {
                    // Same binding as Exists with parameters, but this overload executes without
                    // calling Prepare.
                    foreach (IDataParameter p in paramList)
                    {
                        command.Parameters.Add(p);
                    }
                    try
                    {
                        cn.Open();

                        int result = command.ExecuteNonQuery();
                        return result >= 1 ? 1 : 0;

                    }
                    catch (System.Data.Common.DbException ex)
                    {
                        // A database error is reported as -1, and no partial insert is undone
                        // because no transaction is used here.
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// 插入list
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Inserts(IList<string> sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                // The command starts without text, because each list entry is assigned to
                // CommandText in turn on the same command.
                using (IDbCommand command = _pf.CreateCommand())
                {
                    // Open sits outside the try, so a connection failure propagates to the caller
                    // instead of returning -1. It must run before BeginTransaction, which needs an
                    // open connection.
                    cn.Open();

                    command.Connection = cn;
                    IDbTransaction trans = cn.BeginTransaction();
                    // The command is enlisted in the transaction before the loop, so every
                    // statement in the batch runs inside it.
                    command.Transaction = trans;
                    try
                    {
                        int result = 0;
                        for (int i = 0; i < sql.Count; i++)
                        {
                            string str = sql[i];
                            // Entries whose trimmed length is 0 or 1 are skipped, but they still
                            // count in sql.Count for the result test below.
                            if (str.Trim().Length > 1)
                            {
                                command.CommandText = str;
                                result += command.ExecuteNonQuery();
                            }
                        }
                        // Commits whatever ran, even when the affected total falls short of the
                        // list length.
                        trans.Commit();
                        // Returns 3 only when affected rows reach the list length. Three
                        // statements affecting 1 row each give 3 >= 3 and return 3, while one
                        // blank entry among three gives 2 < 3 and returns 0 after the commit.
                        return result >= sql.Count ? 3 : 0;
                    }
                    catch (System.Data.Common.DbException ex)
                    {
                        // Any database error undoes every statement already run in the batch
                        // before -1 is returned.
                        trans.Rollback();
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }
                }
            }
        }


        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Update(string sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand(sql, cn))
                {
                    try
                    {
                        cn.Open();
                        // Same mapping as Insert: 5 updated rows return 1 and none return 0.
                        int result = command.ExecuteNonQuery();
                        return result >= 1 ? 1 : 0;
                    }
                    catch (System.Data.Common.DbException ex)
                    {
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public virtual int Update(string sql, List<IDataParameter> parameter)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand(sql, cn))
                {
                    foreach (IDataParameter p in parameter)
                    {
                        command.Parameters.Add(p);
                    }
                    try
                    {
                        // Open is inside the try, so connection failures are caught as well.
                        cn.Open();

                        int result = command.ExecuteNonQuery();
                        return result >= 1 ? 1 : 0;

                    }
                    catch (Exception ex)
                    {
                        // This overload catches every exception, not only DbException, so errors
                        // such as a failed parameter bind also yield -1 instead of reaching the
                        // caller.
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// 修改list
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Updates(IList<string> sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand())
                {
                    cn.Open();

                    command.Connection = cn;
                    IDbTransaction trans = cn.BeginTransaction();
                    command.Transaction = trans;
                    try
                    {
                        int result = 0;
                        for (int i = 0; i < sql.Count; i++)
                        {
                            string str = sql[i];
                            // The same blank-entry skip as Inserts.
                            if (str.Trim().Length > 1)
                            {
                                command.CommandText = str;
                                result += command.ExecuteNonQuery();
                            }
                        }
                        trans.Commit();
                        // Unlike Inserts and Deletes, any positive total returns 3. Five
                        // statements where only one touches a row give 1 > 0 and return 3, and 0
                        // comes back only when no row changed at all.
                        return result > 0 ? 3 : 0;
                    }
                    catch (System.Data.Common.DbException ex)
                    {
                        // Rollback restores every update in the batch on a database error.
                        trans.Rollback();
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Deletes(IList<string> sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand())
                {
                    // As in Inserts, opening happens before the try and before BeginTransaction.
                    cn.Open();

                    command.Connection = cn;
                    IDbTransaction trans = cn.BeginTransaction();
                    command.Transaction = trans;
                    try
                    {
                        int result = 0;
                        for (int i = 0; i < sql.Count; i++)
                        {
                            string str = sql[i];
                            if (str.Trim().Length > 1)
                            {
                                command.CommandText = str;
                                result += command.ExecuteNonQuery();
                            }
                        }
                        trans.Commit();
                        // Compares total rows with the number of statements. Two statements
                        // removing 4 rows and 0 rows give 4 >= 2 and return 3, while two
                        // statements removing 1 row in total give 1 < 2 and return 0 after the
                        // commit.
                        return result >= sql.Count ? 3 : 0;
                    }
                    catch (System.Data.Common.DbException ex)
                    {
                        // A database error in any statement rolls back all deletes in the batch.
                        trans.Rollback();
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }
                }
            }
        }
        #endregion


        #region 删
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Delete(string sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand(sql, cn))
                {
                    try
                    {
                        cn.Open();
                        int result = command.ExecuteNonQuery();
                        // 1 when at least one row was deleted, 0 when the statement matched
                        // nothing.
                        return result >= 1 ? 1 : 0;

                    }
                    catch (System.Data.Common.DbException ex)
                    {
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramList"></param>
        /// <returns></returns>
        public virtual int Delete(string sql, List<IDataParameter> paramList)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand(sql, cn))
                {
                    // Parameters bind by position in list order, as in the other parameterised
                    // overloads.
                    foreach (var p in paramList)
                    {
                        command.Parameters.Add(p);
                    } try
                    {
                        cn.Open();
                        // This overload prepares the command before running it, like the
                        // parameterised Exists.
                        command.Prepare();
                        int result = command.ExecuteNonQuery();
                        return result >= 1 ? 1 : 0;

                    }
                    catch (System.Data.Common.DbException ex)
                    {
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }
                }
            }
        }
        #endregion

        #region 查
        /// <summary>
        /// 查   
        /// 返回Object对象   SELECT
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual object Select(string sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand(sql, cn))
                {
                    try
                    {
                        cn.Open();
                        // Returns the first column of the first row as a raw object, or null when
                        // the query yields no rows. The caller does any cast.
                        return command.ExecuteScalar();
                    }
                    catch (System.Data.Common.DbException dbException)
                    {
                        // Unlike the write methods, database errors are rethrown to the caller
                        // rather than turned into a status code.
                        cn.Close();
                        throw dbException;
                    }
                }
            }
        }

        /// <summary>
        /// 查   
        /// 返回Object对象   SELECT
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramList"></param>
        /// <returns></returns>
        public virtual object Select(string sql, List<IDataParameter> paramList)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand(sql, cn))
                {
                    foreach (var p in paramList)
                    {
                        command.Parameters.Add(p);
                    }
                    try
                    {
                        cn.Open();
                        // Prepare runs on the opened connection, and then the scalar is returned
                        // uncast.
                        command.Prepare();
                        return command.ExecuteScalar();
                    }
                    catch (System.Data.Common.DbException dbException)
                    {
                        cn.Close();
                        throw dbException;
                    }
                }
            }
        }

        /// <summary>
        /// SelectByList
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual IList<T1> SelectIn<T1>(string sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                // The connection is not opened here, and Fill is relied on to open and close it
                // around the query. The adapter is not disposed by this method.
                IDataAdapter da = _pf.CreateDataAdapter(sql, cn);
                DataSet ds = new DataSet();
                // A multi-statement query can fill several tables, but only table 0 is mapped.
                da.Fill(ds);
                // Returns null rather than an empty list when the first table has no rows, so
                // callers must test for null.
                return DataSetToIList<T1>(ds, 0);
            }
        }

        /// <summary>
        /// SelectByList
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual DataSet SelectInDataSet(string sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                IDataAdapter da = _pf.CreateDataAdapter(sql, cn);
                DataSet ds = new DataSet();
                da.Fill(ds);
                // The DataSet holds its rows in memory, so it stays usable after the connection is
                // disposed.
                return ds;
            }
        }


        /// <summary>
        /// SelectByObject
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual T1 SelectByObject<T1>(string sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                IDataAdapter da = _pf.CreateDataAdapter(sql, cn);
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Yields the object built from the first row, or default(T1), which is null for
                // classes, when nothing matched.
                return DataSetToT<T1>(ds, 0);
            }
        }

        /// <summary>
        /// 操作多行
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Operate(IList<string> sql)
        {
            using (IDbConnection cn = _pf.CreateConnection(ConnectionString))
            {
                using (IDbCommand command = _pf.CreateCommand())
                {
                    // Opening must precede BeginTransaction, and a failure here is not caught.
                    cn.Open();
                    command.Connection = cn;
                    IDbTransaction trans = cn.BeginTransaction();
                    command.Transaction = trans;
                    try
                    {
                        int result = 0;
                        for (int i = 0; i < sql.Count; i++)
                        {
                            string str = sql[i];
                            if (str.Trim().Length > 1)
                            {
                                // Per-statement failures of any kind are swallowed and the loop
                                // moves on, so failed statements add 0 and the rest are still
                                // committed together.
                                try
                                {
                                    command.CommandText = str;
                                    result += command.ExecuteNonQuery();
                                }
                                catch (Exception)
                                {
                                    continue;
                                }
                            }
                        }
                        trans.Commit();
                        // A failed or blank statement usually leaves the total below sql.Count, so
                        // 0 is returned even though the other statements were committed.
                        return result >= sql.Count ? 3 : 0;
                    }
                    catch (System.Data.Common.DbException ex)
                    {
                        // Reached only by a DbException raised outside the inner try, such as one
                        // from Commit.
                        trans.Rollback();
                        cn.Close();
                        Console.WriteLine(ex.Message);
                        return -1;
                    }
                }
            }
        }

        /// <summary>   
        /// 填充对象列表：用DataSet的第一个表填充实体类    为多个对象
        /// </summary>
        private static IList<T1> DataSetToIList<T1>(DataSet p_DataSet, int p_TableIndex)
        {
            // Returns null when there is no DataSet. The table-index test after it also returns
            // null for a DataSet with no tables, since index 0 > -1.
            if (p_DataSet == null || p_DataSet.Tables.Count < 0)
                return null;
            if (p_TableIndex > p_DataSet.Tables.Count - 1)
                return null;

            // Clamping happens only after the upper-bound test, so index -1 against a DataSet with
            // one table passes that test and reads table 0.
            if (p_TableIndex < 0)
                p_TableIndex = 0;

            // An empty table yields null, not an empty list.
            if (p_DataSet.Tables[p_TableIndex].Rows.Count <= 0)
                return null;

            DataTable dt = p_DataSet.Tables[p_TableIndex];
            IList<T1> ts = new List<T1>();// 定义集合 

            for (int i = 0; i < dt.Rows.Count; i++)     // 遍历行 
            {
                // A new T1 per row, which needs a public parameterless constructor.
                T1 t = (T1)System.Activator.CreateInstance(typeof(T1)); //创建泛型对象 
                PropertyInfo[] ps = t.GetType().GetProperties();    // 获取类型的实体属性列表 
                foreach (PropertyInfo p in ps)  // 遍历属性，赋值 
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Matching ignores case, so a property UserName fills from a column
                        // USERNAME. The break makes the first matching column win, and properties
                        // without a column keep their constructor values.
                        if (p.Name.ToLower().Equals(dt.Columns[j].ColumnName.ToLower()))
                        {
                            // DBNull becomes null. For a non-nullable value-type property,
                            // reflection stores that type's default, for example 0 for int.
                            if (dt.Rows[i][j] != DBNull.Value)
                            {
                                // The cell is assigned with no conversion, so each property's type
                                // must equal the column's .NET type, or SetValue throws
                                // ArgumentException.
                                p.SetValue(t, dt.Rows[i][j], null);
                            }
                            else
                                p.SetValue(t, null, null);
                            break;
                        }
                    }
                }
                // Rows keep the table's order in the list.
                ts.Add(t);
            }
            return ts;
        }

        /// <summary>
        /// Applies the same guards and case-insensitive mapping as DataSetToIList, but returns a
        /// single object, with default(T1) wherever that method returns null.
        /// </summary>
        private static T1 DataSetToT<T1>(DataSet p_DataSet, int p_TableIndex)
        {
            if (p_DataSet == null || p_DataSet.Tables.Count < 0)
                return default(T1);
            if (p_TableIndex > p_DataSet.Tables.Count - 1)
                return default(T1);

            if (p_TableIndex < 0)
                p_TableIndex = 0;

            if (p_DataSet.Tables[p_TableIndex].Rows.Count <= 0)
                return default(T1);

            DataTable dt = p_DataSet.Tables[p_TableIndex];
            IList<T1> ts = new List<T1>();// 定义集合 

            // Every row is materialised here, though only the first is handed back.
            for (int i = 0; i < dt.Rows.Count; i++)     // 遍历行 
            {
                T1 t = (T1)System.Activator.CreateInstance(typeof(T1)); //创建泛型对象 
                PropertyInfo[] ps = t.GetType().GetProperties();    // 获取类型的实体属性列表 
                foreach (PropertyInfo p in ps)  // 遍历属性，赋值 
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (p.Name.ToLower().Equals(dt.Columns[j].ColumnName.ToLower()))
                        {
                            if (dt.Rows[i][j] != DBNull.Value)//判断为空，重要！！
                            {
                                p.SetValue(t, dt.Rows[i][j], null);
                            }
                            else
                            {
                                p.SetValue(t, null, null);
                            }
                            break;
                        }
                    }
                }
                ts.Add(t);
            }
            // The row-count guard above ensures the list has at least one element.
            return ts[0];
        }
        #endregion

        #region SQL语句拼接

        /// <summary>
        /// 查询语句自动拼接
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <param name="sql"></param>
        /// <param name="_t"></param>
        /// <returns></returns>
        public virtual string GetSqlBySelectData<T1>(string sql, T1 _t)
        {
            // sql must end where the first condition starts, for example after "where ", because
            // conditions are appended directly.
            StringBuilder strSql = new StringBuilder(sql);
            // These characters are trimmed from both ends of the finished text to strip the
            // trailing " and " left after the last condition.
            char[] ch = new char[] { ' ', 'd', 'n', 'a' };
            try
            {
                PropertyInfo[] ps = _t.GetType().GetProperties();    // 获取类型的实体属性列表 
                foreach (PropertyInfo p in ps)  // 遍历属性，赋值 
                {
                    // A boxed value-type property is never null, so every int or double property
                    // always becomes a condition, 0 included. Only null references are left out.
                    if (p.GetValue(_t, null) != null)
                    {
                        // Only exact Int32 and Double types go unquoted. A nullable int has the
                        // type name Nullable`1 and is quoted like text.
                        if (p.PropertyType.Name.Equals("Int32") || p.PropertyType.Name.Equals("Double"))
                        {
                            strSql.Append(p.Name + "=" + p.GetValue(_t, null) + " and ");
                        }
                        else
                        {
                            // Single quotes are doubled so that a value such as O'Neil stays
                            // inside its literal.
                            strSql.Append(p.Name + "='" + p.GetValue(_t, null).ToString().Replace("'", "''") + "' and ");
                        }
                    }
                }
                // Example: for sql "select * from Users where ", Name "Li" and Age 3, the builder
                // holds ...where Name='Li' and Age=3 and , and the trim leaves ...where Name='Li'
                // and Age=3. With no conditions at all, only the space after "where" is removed.
                return strSql.ToString().Trim(ch);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // After a reflection error, the conditions appended so far are returned, trimmed
                // the same way.
                return strSql.ToString().Trim(ch);
            }
        }

        /// <summary>
        /// 添加语句自动拼接
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <param name="sql"></param>
        /// <param name="_t"></param>
        /// <returns></returns>
        public virtual string GetSqlByAddData<T1>(string sql, T1 _t)
        {
            try
            {
                char[] ch = new char[] { ' ', ',' };
                StringBuilder strSql = new StringBuilder(sql);
                // sql supplies the statement up to its value list, for example "insert into Users
                // values", and the list's bracket is opened here.
                strSql.Append("(");
                // Values are written in GetProperties order, so the target table's column order
                // must line up with it.
                PropertyInfo[] ps = _t.GetType().GetProperties();    // 获取类型的实体属性列表 
                foreach (PropertyInfo p in ps)  // 遍历属性，赋值 
                {
                    if (p.GetValue(_t, null) != null)
                    {
                        if (p.PropertyType.Name.Equals("Int32") || p.PropertyType.Name.Equals("Double"))
                        {
                            // Numbers are written unquoted and followed by the " , " separator.
                            strSql.Append(p.GetValue(_t, null) + " , ");
                        }
                        else
                        {
                            string str = p.GetValue(_t, null).ToString();
                            // Single quotes are removed and double quotes become spaces, so O'Neil
                            // is stored as ONeil.
                            for (int i = 0; i < str.Length; i++)
                            {
                                int a = str.IndexOf("'");
                                int b = str.IndexOf('"');
                                if (a >= 0)
                                    str = str.Replace("'", "");
                                if (b >= 0)
                                    str = str.Replace('"', ' ');
                            }
                            strSql.Append("'" + str + "' , ");
                        }
                    }
                    else
                    {
                        // A null property keeps its slot as the SQL literal null, so the number of
                        // values always equals the number of properties.
                        strSql.Append("null , ");
                    }
                }
                // Example: Id 5, Name O'Neil and Note null build values(5 , 'ONeil' , null , .
                // Trimming spaces and commas and then adding ) gives values(5 , 'ONeil' , null).
                String result = strSql.ToString().Trim(ch);
                result = result + ")";
                return result;

            }
            catch (Exception)
            {
                // Any exception returns the caller's sql unchanged, with no value list at all.
                return sql;
            }
        }

        /// <summary>
        /// 修改语句自动拼接
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <param name="sql">update table </param>
        /// <param name="_t"></param>
        /// <returns></returns>
        public virtual string GetSqlByUpdateData<T1>(string sql, T1 _t)
        {
            string idName = "";
            string codeName = "";
            // Guid.Empty and int.MinValue mean that no ID key or Code key has been found yet.
            Guid idValue = new Guid();
            int codeValue = int.MinValue;
            char[] ch = new char[] { ' ', ',' };
            StringBuilder strSql = new StringBuilder(sql);
            try
            {
                PropertyInfo[] ps = _t.GetType().GetProperties();    // 获取类型的实体属性列表   
                foreach (PropertyInfo p in ps)  // 遍历属性，赋值 
                {
                    // Properties whose names contain _ID or _Code are treated as keys and kept out
                    // of the SET list.
                    if (p.Name.IndexOf("_ID") < 0 && p.Name.IndexOf("_Code") < 0)
                    {
                        if (p.GetValue(_t, null) != null)
                        {
                            if (p.PropertyType.Name.Equals("Int32") || p.PropertyType.Name.Equals("Double"))
                            {
                                // Numeric assignments are unquoted. As in the SELECT builder,
                                // non-null int and double properties are always written.
                                strSql.Append(p.Name + "=" + p.GetValue(_t, null) + " , ");
                            }
                            else
                            {
                                string str = p.GetValue(_t, null).ToString();
                                for (int i = 0; i < str.Length; i++)
                                {
                                    int a = str.IndexOf("'");
                                    int b = str.IndexOf('"');
                                    // Quotes are replaced with the markers ☆ and ★ rather than
                                    // dropped as in GetSqlByAddData, so stored text keeps a marker
                                    // where each quote was.
                                    if (a >= 0)
                                        str = str.Replace("'", "☆");
                                    if (b >= 0)
                                        str = str.Replace('"', '★');
                                }
                                strSql.Append(p.Name + "='" + str + "' , ");
                            }
                        }
                    }
                    else
                    {
                        // A name containing _ID after its first character is the ID key and must
                        // hold a Guid. Any other key, including one that starts with _ID, is read
                        // as the int Code key. If several keys match, the last one wins.
                        if (p.Name.IndexOf("_ID") > 0)
                        {
                            idName = p.Name;
                            idValue = (Guid)p.GetValue(_t, null);
                        }
                        else
                        {
                            codeName = p.Name;
                            codeValue = (int)p.GetValue(_t, null);
                        }
                    }

                }
                // With neither a non-empty ID nor a positive Code there is no row to target, so
                // the plain sql is returned and the built assignments are discarded.
                if (idValue == Guid.Empty && codeValue <= 0)
                {
                    return sql;
                }
                // The where 1=1 base lets each key condition be appended with a leading and,
                // whichever keys are present.
                string result = strSql.ToString().Trim(ch) + " where 1=1 ";
                if (idValue != Guid.Empty)
                {
                    result = result + "and " + idName + "='" + idValue + "'";
                }
                if (codeValue > 0)
                {
                    result = result + "and " + codeName + "=" + codeValue;
                }
                // Example: for sql "update Users set ", User_Name "Li" and a non-empty User_ID g,
                // the result is update Users set User_Name='Li' where 1=1 and User_ID='g'.
                return result;
            }
            catch (Exception)
            {
                // A key whose value is null or is not a Guid or int throws on its cast and ends
                // here, returning sql unchanged.
                return sql;
            }
        }
        #endregion


        #region 得到日期
        /// <summary>
        /// 得到上周日期
        /// </summary>
        /// <returns></returns>
        public DateTime GetDateTimeDayToWeek()
        {
            try
            {
                // Returns the Monday of the current week at midnight, treating Monday as the first
                // day. Each weekday case steps back by its offset from Monday.
                int day = DateTime.Now.Day;
                int month = DateTime.Now.Month;
                // Enum ToString gives the English member name whatever the culture, so these
                // lowercase labels always match.
                switch (DateTime.Now.DayOfWeek.ToString().ToLower())
                {
                    case "monday":
                        return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    case "tuesday":
                        // The step crosses into the previous month when Monday falls before day 1:
                        // Tuesday the 1st gives the previous month's last day.
                        if (day - 2 < 0)
                        {
                            if (month != 1)
                            {
                                return new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month - 1));
                            }
                            else
                            {
                                // December always has 31 days, so the year passed to DaysInMonth
                                // does not change the result.
                                return new DateTime(DateTime.Now.Year - 1, 12, DateTime.DaysInMonth(DateTime.Now.Year, 12));
                            }
                        }
                        return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day - 1);
                    case "wednesday":
                        if (day - 3 < 0)
                        {
                            if (month != 1)
                            {
                                // Example: Wednesday the 2nd after a 31-day month gives day 31 - 2
                                // + 2 = 31, the Monday two days back.
                                return new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month - 1) - 2 + day);
                            }
                            else
                            {
                                return new DateTime(DateTime.Now.Year - 1, 12, DateTime.DaysInMonth(DateTime.Now.Year, 12) - 2 + day);
                            }
                        }
                        return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day - 2);
                    case "thursday":
                        if (day - 4 < 0)
                        {
                            if (month != 1)
                            {
                                // Example: Thursday the 2nd after a 30-day month gives day 30 - 3
                                // + 2 = 29, the Monday three days back.
                                return new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month - 1) - 3 + day);
                            }
                            else
                            {
                                return new DateTime(DateTime.Now.Year - 1, 12, DateTime.DaysInMonth(DateTime.Now.Year, 12) - 3 + day);
                            }
                        }
                        return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day - 3);
                    case "friday":
                        if (day - 5 < 0)
                        {
                            if (month != 1)
                            {
                                // Friday the 3rd after a 28-day month gives day 28 - 4 + 3 = 27.
                                return new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month - 1) - 4 + day);
                            }
                            else
                            {
                                return new DateTime(DateTime.Now.Year - 1, 12, DateTime.DaysInMonth(DateTime.Now.Year, 12) - 4 + day);
                            }

                        }
                        return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day - 4);
                    case "saturday":
                        if (day - 6 < 0)
                        {
                            if (month != 1)
                            {
                                // The month rolls over when the day is 5 or less, and Saturday the
                                // 5th gives the previous month's last day.
                                return new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month - 1) - 5 + day);
                            }
                            else
                            {
                                return new DateTime(DateTime.Now.Year - 1, 12, DateTime.DaysInMonth(DateTime.Now.Year, 12) - 5 + day);
                            }
                        }
                        return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day - 5);
                    case "sunday":
                        if (day - 7 < 0)
                        {
                            if (month != 1)
                            {
                                // Sunday the 6th gives the previous month's last day, and Sunday
                                // the 7th falls through to day 7 - 6 = 1.
                                return new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month - 1) - 6 + day);
                            }
                            else
                            {
                                return new DateTime(DateTime.Now.Year - 1, 12, DateTime.DaysInMonth(DateTime.Now.Year, 12) - 6 + day);
                            }
                        }
                        return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day - 6);

                    default:
                        // new DateTime() is DateTime.MinValue, which is also what the catch
                        // returns when a constructor throws.
                        return new DateTime();

                }
            }
            catch (Exception)
            {
                return new DateTime();

            }
        }

        /// <summary>
        /// 得到上季度日
        /// </summary>
        /// <returns></returns>
        public DateTime GetDateToQuarter()
        {
            // Maps the current month to the first day of its calendar quarter in the current year.
            // Month 5, for example, gives (year, 4, 1).
            switch (DateTime.Now.Month)
            {
                case 1:
                case 2:
                case 3:
                    return new DateTime(DateTime.Now.Year, 1, 1);
                case 4:
                case 5:
                case 6:
                    return new DateTime(DateTime.Now.Year, 4, 1);
                case 7:
                case 8:
                case 9:
                    return new DateTime(DateTime.Now.Year, 7, 1);
                case 10:
                case 11:
                case 12:
                    return new DateTime(DateTime.Now.Year, 10, 1);
                default:
                    return new DateTime();
            }
        }

        /// <summary>
        /// 上月
        /// </summary>
        /// <returns></returns>
        public DateTime GetDateToMonth()
        {
            // First day of the previous month. January wraps to (year - 1, 12, 1).
            int month = DateTime.Now.Month;
            if (month == 1)
                return new DateTime(DateTime.Now.Year - 1, 12, 1);
            else
                return new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, 1);
        }

        /// <summary>
        /// 上月最后一日
        /// </summary>
        /// <returns></returns>
        public DateTime GetDateToMonthLast()
        {
            // Last day of the previous month, and DaysInMonth handles leap years: month 3 of a
            // leap year gives day 29 of month 2.
            int month = DateTime.Now.Month;
            if (month == 1)
                return new DateTime(DateTime.Now.Year - 1, 12, DateTime.DaysInMonth(DateTime.Now.Year - 1, 12));
            else
                return new DateTime(DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month - 1));
        }

        /// <summary>
        /// 两月第一日
        /// </summary>
        /// <returns></returns>
        public DateTime GetDateToMonthTwo()
        {
            // First day of the month two back. Months 2 and 1 wrap into the previous year as
            // months 12 and 11, and month 4 gives (year, 2, 1).
            int month = DateTime.Now.Month;
            if (month == 2)
            {
                return new DateTime(DateTime.Now.Year - 1, 12, 1);
            }
            else if (month == 1)
            {
                return new DateTime(DateTime.Now.Year - 1, 11, 1);
            }
            else
                return new DateTime(DateTime.Now.Year, DateTime.Now.Month - 2, 1);
        }

        #endregion
    }

}
