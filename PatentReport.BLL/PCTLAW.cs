/*
 * Adds single-record insert and update for the PCTLAW table. The constructor checks the type of
 * the data-access object, and each method builds SQL with named placeholders and a parameter array
 * matched to it by position, then passes both to the base Insert or Update.
 */
using PatentReport.IDAL;
using PatentReport.Model;
using System.Data.OleDb;
using System.Text;

namespace PatentReport.BLL
{
    /// <summary>
    /// Model.PCTLAW is qualified because inside this namespace the bare name means this business
    /// class.
    /// </summary>
    public class PCTLAW : BaseBLL<Model.PCTLAW>
    {
        private const string _Type = "PCTLAW";
        private IPCTLAW _Dal;
        public PCTLAW() : base(_Type)
        {
            // If the factory's object lacks IPCTLAW, the constructor throws with the table name as
            // the message.
            _Dal = Dal as IPCTLAW;
            if (_Dal == null)
            {
                throw new System.NullReferenceException(_Type);
            }
        }

        #region  方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.PCTLAW model)
        {
            // Ten columns are inserted; ID is not in the list.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [PCTLAW] (");
            strSql.Append("AGENCYNAME,APPLICATIONDATE,APPLICATIONNUMBER,STATENAME,APPLYNO,LAWSTATUS,ACCREDITNO,ACCREDITDATE,CREATEDATE,PGUID)");
            strSql.Append(" values (");
            strSql.Append("@AGENCYNAME,@APPLICATIONDATE,@APPLICATIONNUMBER,@STATENAME,@APPLYNO,@LAWSTATUS,@ACCREDITNO,@ACCREDITDATE,@CREATEDATE,@PGUID)");
            // APPLICATIONDATE is bound as 255-character text, unlike ACCREDITDATE and CREATEDATE,
            // which are bound as dates; LAWSTATUS here is text rather than an integer.
            OleDbParameter[] parameters = {
					new OleDbParameter("@AGENCYNAME", OleDbType.VarChar,255),
					new OleDbParameter("@APPLICATIONDATE", OleDbType.VarChar,255),
					new OleDbParameter("@APPLICATIONNUMBER", OleDbType.VarChar,255),
					new OleDbParameter("@STATENAME", OleDbType.VarChar,255),
					new OleDbParameter("@APPLYNO", OleDbType.VarChar,255),
					new OleDbParameter("@LAWSTATUS", OleDbType.VarChar,255),
					new OleDbParameter("@ACCREDITNO", OleDbType.VarChar,255),
					new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
					new OleDbParameter("@CREATEDATE", OleDbType.Date),
					new OleDbParameter("@PGUID", OleDbType.Guid)};
            // Indexes 0 to 9 follow the placeholder order; OleDb matches parameters by position,
            // so the names in the array do not link them to the SQL.
            parameters[0].Value = model.AGENCYNAME;
            parameters[1].Value = model.APPLICATIONDATE;
            parameters[2].Value = model.APPLICATIONNUMBER;
            parameters[3].Value = model.STATENAME;
            parameters[4].Value = model.APPLYNO;
            parameters[5].Value = model.LAWSTATUS;
            parameters[6].Value = model.ACCREDITNO;
            parameters[7].Value = model.ACCREDITDATE;
            parameters[8].Value = model.CREATEDATE;
            parameters[9].Value = model.PGUID;

            // The array is wrapped in a List<IDataParameter> to reach the base parameterised
            // Insert.
            return this.Insert(strSql.ToString(), new System.Collections.Generic.List<System.Data.IDataParameter>(parameters));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Model.PCTLAW model)
        {
            // Rewrites all ten data columns of one row from the model, including CREATEDATE and
            // PGUID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [PCTLAW] set ");
            strSql.Append("AGENCYNAME=@AGENCYNAME,");
            strSql.Append("APPLICATIONDATE=@APPLICATIONDATE,");
            strSql.Append("APPLICATIONNUMBER=@APPLICATIONNUMBER,");
            strSql.Append("STATENAME=@STATENAME,");
            strSql.Append("APPLYNO=@APPLYNO,");
            strSql.Append("LAWSTATUS=@LAWSTATUS,");
            strSql.Append("ACCREDITNO=@ACCREDITNO,");
            strSql.Append("ACCREDITDATE=@ACCREDITDATE,");
            strSql.Append("CREATEDATE=@CREATEDATE,");
            strSql.Append("PGUID=@PGUID");
            // The key placeholder comes last in the text, so @ID is the eleventh parameter.
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@AGENCYNAME", OleDbType.VarChar,255),
					new OleDbParameter("@APPLICATIONDATE", OleDbType.VarChar,255),
					new OleDbParameter("@APPLICATIONNUMBER", OleDbType.VarChar,255),
					new OleDbParameter("@STATENAME", OleDbType.VarChar,255),
					new OleDbParameter("@APPLYNO", OleDbType.VarChar,255),
					new OleDbParameter("@LAWSTATUS", OleDbType.VarChar,255),
					new OleDbParameter("@ACCREDITNO", OleDbType.VarChar,255),
					new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
					new OleDbParameter("@CREATEDATE", OleDbType.Date),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = model.AGENCYNAME;
            parameters[1].Value = model.APPLICATIONDATE;
            parameters[2].Value = model.APPLICATIONNUMBER;
            parameters[3].Value = model.STATENAME;
            parameters[4].Value = model.APPLYNO;
            parameters[5].Value = model.LAWSTATUS;
            parameters[6].Value = model.ACCREDITNO;
            parameters[7].Value = model.ACCREDITDATE;
            parameters[8].Value = model.CREATEDATE;
            parameters[9].Value = model.PGUID;
            // Index 10 carries the row key; a model ID with no matching row updates nothing.
            parameters[10].Value = model.ID;

            // Resolves by its argument types to the base Update(string, List) overload.
            return this.Update(strSql.ToString(), new System.Collections.Generic.List<System.Data.IDataParameter>(parameters));
        }
        #endregion
    }
}
