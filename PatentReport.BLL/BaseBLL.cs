/*
 * Gives each table a generic business layer that forwards raw SQL strings, with or without
 * parameter lists, to a data-access object chosen by table name. The constructor fetches that
 * object once into Dal, and every operation from Exists through Operate passes its arguments to it
 * unchanged and returns its result. Only SelectByPage does work of its own: it builds an ID-range
 * page query, runs a separate Count(*) for the total, derives the page count, and then loads the
 * page rows as T.
 */
using PatentReport.DALFactory;
using PatentReport.IDAL;
using PatentReport.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;

namespace PatentReport.BLL
{
    /// <summary>
    /// T must derive from BaseModel and have a public parameterless constructor; SelectIn,
    /// SelectByObject and SelectByPage return their rows typed as T.
    /// </summary>
    public class BaseBLL<T> where T : BaseModel, new()
    {
        /// <summary>
        /// Set once in the constructor and shared with subclasses, which cast it to their own table
        /// interface and throw if the cast fails.
        /// </summary>
        protected IBaseDAL<T> Dal;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="type">数据库表名</param>
        public BaseBLL(string type)
        {
            // The table name passed up by the subclass selects which data-access object the
            // factory returns; every later call goes through it.
            this.Dal= DataAccess<IBaseDAL<T>>.CreateDAL(type);
        }

        #region 接口

        /// <summary>
        /// 查询是否存在该字段
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Exists(string sql)
        {
            return Dal.Exists(sql);
        }

        /// <summary>
        /// 查询是否存在该字段
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramList"></param>
        /// <returns></returns>
        public virtual int Exists(List<IDataParameter> paramList, string sql)
        {
            // Takes the parameter list before the SQL, the reverse of the parameterised Insert,
            // Update, Delete and Select overloads.
            return Dal.Exists(paramList, sql);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Insert(string sql)
        {
            return Dal.Insert(sql);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Insert(string sql,List<IDataParameter> paramList)
        {
            return Dal.Insert(sql, paramList);
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Inserts(IList<string> sql)
        {
            return Dal.Inserts(sql);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Update(string sql)
        {
            return Dal.Update(sql);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Update(string sql, List<IDataParameter> parameter)
        {
            return Dal.Update(sql, parameter);
        }

        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Updates(IList<string> sql)
        {
            return Dal.Updates(sql);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Deletes(IList<string> sql)
        {
            return Dal.Deletes(sql);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Delete(string sql)
        {
            return Dal.Delete(sql);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Delete(string sql, List<IDataParameter> paramList)
        {
            return Dal.Delete(sql, paramList);
        }

        /// <summary>
        /// 查询某字段
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual object Select(string sql)
        {
            return Dal.Select(sql);
        }

        /// <summary>
        /// 查询某字段
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual object Select(string sql, List<IDataParameter> paramList)
        {
            return Dal.Select(sql, paramList);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual IList<T> SelectIn(string sql)
        {
            return Dal.SelectIn<T>(sql);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual DataSet SelectInDataSet(string sql)
        {
            return Dal.SelectInDataSet(sql);
        }

        /// <summary>
        /// 查询单一对象
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual T SelectByObject(string sql)
        {
            return Dal.SelectByObject<T>(sql);
        }

        /// <summary>
        /// 组合事物操作
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public virtual int Operate(IList<string> sql)
        {
            return Dal.Operate(sql);
        }

        /// <summary>
        /// 分页 首页0 
        /// </summary>
        /// <param name="tableName">表名称(联表查询  把表明写成SQL语句包颡Wie 子查询)</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="recordCount">总记录数</param>
        /// <param name="pageCount">总页数</param>
        /// <returns></returns>
        public virtual IList<T> SelectByPage(string tableName, int pageSize, int pageIndex, string strWhere, out int recordCount,out int pageCount)
        {
            // tableName and strWhere are placed into the SQL text as given, so strWhere must be a
            // bare condition without the WHERE keyword, and it must not be null because Trim is
            // called on it.
            string sql = GetPageListSql(tableName, pageSize, pageIndex, strWhere);
            // The count applies the same filter as the page query, so recordCount covers only the
            // rows that can be paged.
            string countWhere = string.IsNullOrEmpty(strWhere.Trim()) ? "" : " where " + strWhere;
            // The scalar is unboxed straight to int, so the data layer has to return it as a boxed
            // Int32 or the cast throws.
            recordCount = (int)Dal.Select("select Count(*) from " + tableName + countWhere);
            // Ceiling division: 25 records at 10 per page leaves remainder 5, giving 2 + 1 = 3
            // pages; 20 records give exactly 2; 0 records give 0. A pageSize of zero makes the
            // modulus throw.
            pageCount = recordCount % pageSize > 0 ? (recordCount / pageSize + 1) : (recordCount / pageSize);
            return Dal.SelectIn<T>(sql);
        }

        /// <summary>
        /// Picks one page by an ID range instead of skipping rows, ranking rows by ID in descending
        /// order, so the table must have an ID column.
        /// </summary>
        private string GetPageListSql(string tableName, int PageSize, int PageIndex, string strWhere)
        {
            // Both 0 and 1 select the first page, and negative indexes are treated the same way.
            if (PageIndex < 1)
            {
                PageIndex = 1;
            }
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT * FROM " + tableName + " ");
            sbSql.Append("WHERE ");
            // A whitespace-only filter is skipped; otherwise it is joined to the ID range with
            // AND.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                sbSql.Append(strWhere + " AND");
            }
            sbSql.Append(" ID BETWEEN ");
            // First bound: the smallest ID among the top PageSize*(PageIndex-1)+1 rows in
            // descending ID order, which is the ID at that rank. For PageSize 10 and PageIndex 3
            // this is TOP 21, the 21st-highest ID.
            sbSql.Append("(SELECT MIN(ID) FROM (SELECT TOP " + (PageSize * (PageIndex - 1) + 1) + " * FROM " + tableName + " ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                sbSql.Append(" WHERE " + strWhere);
            }
            sbSql.Append(" ORDER BY ID DESC)) ");
            sbSql.Append("AND");
            // Second bound: the ID at rank PageSize*PageIndex, TOP 30 in the same example; each
            // subquery repeats the filter so ranks count only matching rows.
            sbSql.Append("(SELECT MIN(ID) FROM (SELECT TOP " + PageSize * (PageIndex) + " * FROM " + tableName + " ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                sbSql.Append(" WHERE " + strWhere);
            }
            sbSql.Append(" ORDER BY ID DESC)) ");
            // The page rows come back highest ID first, the same order used to rank them.
            sbSql.Append("ORDER BY ID DESC");
            return sbSql.ToString();
        }

        #endregion
    }
}
