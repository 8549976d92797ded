/*
 * Builds parameterised insert and update statements for the Laws table from a Laws model and
 * passes them, with their parameters, to the Insert and Update helpers inherited from BaseBLL. The
 * constructor passes the key "Laws" to the base class and then requires the base Dal to implement
 * ILaws. Neither method checks the model, so any null fields are bound as they stand.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace PatentReport.BLL
{
    /// <summary>
    /// Business component for legal-status records, each linked to a patent through PGUID.
    /// </summary>
    public class Laws : BaseBLL<PatentReport.Model.Laws>
    {
        /// <summary>
        /// Key handed to the base constructor. It is also used as the exception message if the data
        /// component has the wrong type.
        /// </summary>
        private const string _Type = "Laws";
        private PatentReport.IDAL.ILaws _Dal;
        public Laws() : base(_Type)
        {
            // The cast yields null when Dal does not implement ILaws, so construction fails early
            // rather than at first use.
            _Dal = Dal as PatentReport.IDAL.ILaws;
            if (_Dal == null)
            {
                throw new System.NullReferenceException(_Type);
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(PatentReport.Model.Laws model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into [Laws] (");
            strSql.Append("LAWSTATUS,CHANGEDATE,DESCRIPTION,USERID,PGUID)");
            strSql.Append(" values (");
            strSql.Append("@LAWSTATUS,@CHANGEDATE,@DESCRIPTION,@USERID,@PGUID)");
            // The OLE DB provider binds text-command parameters by position, not by name. This
            // array must therefore stay in the same order as the placeholders in the values list.
            OleDbParameter[] parameters ={
					new OleDbParameter("@LAWSTATUS", OleDbType.Integer,4),
					new OleDbParameter("@CHANGEDATE", OleDbType.Date),
					new OleDbParameter("@DESCRIPTION", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@PGUID", OleDbType.Guid)};
            // Assignment by index depends on the array order above, so reordering either list
            // silently swaps columns.
            parameters[0].Value = model.LAWSTATUS;
            parameters[1].Value = model.CHANGEDATE;
            parameters[2].Value = model.DESCRIPTION;
            parameters[3].Value = model.USERID;
            parameters[4].Value = model.PGUID;

            return Insert(strSql.ToString(), new List<IDataParameter>(parameters));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(PatentReport.Model.Laws model)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update [Laws] set ");
            strSql.Append("LAWSTATUS=@LAWSTATUS,");
            strSql.Append("CHANGEDATE=@CHANGEDATE,");
            strSql.Append("DESCRIPTION=@DESCRIPTION,");
            strSql.Append("USERID=@USERID,");
            strSql.Append("PGUID=@PGUID");
            strSql.Append(" where ID=@ID ");
            // @ID comes last because its placeholder appears last, in the where clause. Moving it
            // would bind the key to a SET column.
            OleDbParameter[] parameters ={
					new OleDbParameter("@LAWSTATUS", OleDbType.Integer,4),
					new OleDbParameter("@CHANGEDATE", OleDbType.Date),
					new OleDbParameter("@DESCRIPTION", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = model.LAWSTATUS;
            parameters[1].Value = model.CHANGEDATE;
            parameters[2].Value = model.DESCRIPTION;
            parameters[3].Value = model.USERID;
            parameters[4].Value = model.PGUID;
            parameters[5].Value = model.ID;

            // This resolves to the base Update overload that takes SQL text and parameters, not to
            // this method.
            return Update(strSql.ToString(), new List<IDataParameter>(parameters));
        }
    }
}
