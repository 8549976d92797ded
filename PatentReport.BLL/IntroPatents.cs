/*
 * Adds single-record insert and update for the IntroPatents table on top of the generic business
 * layer. The constructor checks that the data-access object is an IIntroPatents. Add and Update
 * each build a fixed SQL statement with named placeholders, fill a matching array of OleDb
 * parameters from the model, and hand it to the base Insert or Update. The column list, the
 * placeholder order and the parameter array must stay in step, because OleDb binds command
 * parameters by position rather than by name.
 */
using PatentReport.IDAL;
using PatentReport.Model;
using System.Data.OleDb;
using System.Text;

namespace PatentReport.BLL
{
    /// <summary>
    /// Model.IntroPatents is written out in full because inside this namespace the bare name means
    /// this business class.
    /// </summary>
    public class IntroPatents : BaseBLL<Model.IntroPatents>
    {
        /// <summary>
        /// Passed to the base constructor to choose the data-access object, and used as the
        /// exception message when the cast fails.
        /// </summary>
        private const string _Type = "IntroPatents";
        /// <summary>
        /// A typed view of the inherited Dal; Add and Update do not use it and go through the base
        /// methods instead.
        /// </summary>
        private IIntroPatents _Dal;
        public IntroPatents() : base(_Type)
        {
            // The as-cast yields null instead of throwing when the factory's object does not
            // implement IIntroPatents, so the null check turns a wrong mapping into an immediate
            // failure at construction.
            _Dal = Dal as IIntroPatents;
            if (_Dal == null)
            {
                throw new System.NullReferenceException(_Type);
            }
        }

        #region  方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.IntroPatents model)
        {
            // Twenty-three columns are written; ID is not in the column list.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [IntroPatents] (");
            strSql.Append("PATENTNAME,PATENTNO,APPLICANT,STATENAME,APPLYTYPE,PATENTTYPE,APPLYDATE,ACCREDITDATE,ENDDATE,INTRODUCETYPE,INTRODUCEDATE,INTRODUCECOST,INTRODUCEREASON,LEGALCODE,LAWSTATUS,PGUID,CHECKSTATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE)");
            strSql.Append(" values (");
            strSql.Append("@PATENTNAME,@PATENTNO,@APPLICANT,@STATENAME,@APPLYTYPE,@PATENTTYPE,@APPLYDATE,@ACCREDITDATE,@ENDDATE,@INTRODUCETYPE,@INTRODUCEDATE,@INTRODUCECOST,@INTRODUCEREASON,@LEGALCODE,@LAWSTATUS,@PGUID,@CHECKSTATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE)");
            // Declared in the same order as the placeholders above. Text columns allow up to 255
            // characters, type and state codes are 4-byte integers, dates use OleDbType.Date, the
            // cost is a double and PGUID is a Guid.
            OleDbParameter[] parameters = {
					new OleDbParameter("@PATENTNAME", OleDbType.VarChar,255),
					new OleDbParameter("@PATENTNO", OleDbType.VarChar,255),
					new OleDbParameter("@APPLICANT", OleDbType.VarChar,255),
					new OleDbParameter("@STATENAME", OleDbType.VarChar,255),
					new OleDbParameter("@APPLYTYPE", OleDbType.Integer,4),
					new OleDbParameter("@PATENTTYPE", OleDbType.Integer,4),
					new OleDbParameter("@APPLYDATE", OleDbType.Date),
					new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
					new OleDbParameter("@ENDDATE", OleDbType.Date),
					new OleDbParameter("@INTRODUCETYPE", OleDbType.Integer,4),
					new OleDbParameter("@INTRODUCEDATE", OleDbType.Date),
					new OleDbParameter("@INTRODUCECOST", OleDbType.Double),
					new OleDbParameter("@INTRODUCEREASON", OleDbType.VarChar,0),
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@LAWSTATUS", OleDbType.Integer,4),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@CHECKSTATE", OleDbType.Integer,4),
					new OleDbParameter("@BATCHID", OleDbType.Integer,4),
					new OleDbParameter("@CORPID", OleDbType.Integer,4),
					new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
					new OleDbParameter("@OPRDATE", OleDbType.Date)};
            // Model properties are assigned by array index, so reordering one list without the
            // other would shift values into the wrong columns.
            parameters[0].Value = model.PATENTNAME;
            parameters[1].Value = model.PATENTNO;
            parameters[2].Value = model.APPLICANT;
            parameters[3].Value = model.STATENAME;
            parameters[4].Value = model.APPLYTYPE;
            parameters[5].Value = model.PATENTTYPE;
            parameters[6].Value = model.APPLYDATE;
            parameters[7].Value = model.ACCREDITDATE;
            parameters[8].Value = model.ENDDATE;
            parameters[9].Value = model.INTRODUCETYPE;
            parameters[10].Value = model.INTRODUCEDATE;
            parameters[11].Value = model.INTRODUCECOST;
            parameters[12].Value = model.INTRODUCEREASON;
            parameters[13].Value = model.LEGALCODE;
            parameters[14].Value = model.LAWSTATUS;
            parameters[15].Value = model.PGUID;
            parameters[16].Value = model.CHECKSTATE;
            parameters[17].Value = model.BATCHID;
            parameters[18].Value = model.CORPID;
            parameters[19].Value = model.UNITNAME;
            parameters[20].Value = model.USERID;
            parameters[21].Value = model.USERNAME;
            parameters[22].Value = model.OPRDATE;

            // The array is copied into a List<IDataParameter> because the base Insert takes that
            // type; the return value is whatever the data layer's Insert reports.
            return this.Insert(strSql.ToString(), new System.Collections.Generic.List<System.Data.IDataParameter>(parameters));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Model.IntroPatents model)
        {
            // Every non-key column is overwritten from the model and there is no partial update,
            // so the model should be fully populated before this call.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [IntroPatents] set ");
            strSql.Append("PATENTNAME=@PATENTNAME,");
            strSql.Append("PATENTNO=@PATENTNO,");
            strSql.Append("APPLICANT=@APPLICANT,");
            strSql.Append("STATENAME=@STATENAME,");
            strSql.Append("APPLYTYPE=@APPLYTYPE,");
            strSql.Append("PATENTTYPE=@PATENTTYPE,");
            strSql.Append("APPLYDATE=@APPLYDATE,");
            strSql.Append("ACCREDITDATE=@ACCREDITDATE,");
            strSql.Append("ENDDATE=@ENDDATE,");
            strSql.Append("INTRODUCETYPE=@INTRODUCETYPE,");
            strSql.Append("INTRODUCEDATE=@INTRODUCEDATE,");
            strSql.Append("INTRODUCECOST=@INTRODUCECOST,");
            strSql.Append("INTRODUCEREASON=@INTRODUCEREASON,");
            strSql.Append("LEGALCODE=@LEGALCODE,");
            strSql.Append("LAWSTATUS=@LAWSTATUS,");
            strSql.Append("PGUID=@PGUID,");
            strSql.Append("CHECKSTATE=@CHECKSTATE,");
            strSql.Append("BATCHID=@BATCHID,");
            strSql.Append("CORPID=@CORPID,");
            strSql.Append("UNITNAME=@UNITNAME,");
            strSql.Append("USERID=@USERID,");
            strSql.Append("USERNAME=@USERNAME,");
            strSql.Append("OPRDATE=@OPRDATE");
            // @ID comes last in the text, which is why its parameter is the last array element,
            // after all the SET values.
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@PATENTNAME", OleDbType.VarChar,255),
					new OleDbParameter("@PATENTNO", OleDbType.VarChar,255),
					new OleDbParameter("@APPLICANT", OleDbType.VarChar,255),
					new OleDbParameter("@STATENAME", OleDbType.VarChar,255),
					new OleDbParameter("@APPLYTYPE", OleDbType.Integer,4),
					new OleDbParameter("@PATENTTYPE", OleDbType.Integer,4),
					new OleDbParameter("@APPLYDATE", OleDbType.Date),
					new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
					new OleDbParameter("@ENDDATE", OleDbType.Date),
					new OleDbParameter("@INTRODUCETYPE", OleDbType.Integer,4),
					new OleDbParameter("@INTRODUCEDATE", OleDbType.Date),
					new OleDbParameter("@INTRODUCECOST", OleDbType.Double),
					new OleDbParameter("@INTRODUCEREASON", OleDbType.VarChar,0),
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@LAWSTATUS", OleDbType.Integer,4),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@CHECKSTATE", OleDbType.Integer,4),
					new OleDbParameter("@BATCHID", OleDbType.Integer,4),
					new OleDbParameter("@CORPID", OleDbType.Integer,4),
					new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
					new OleDbParameter("@OPRDATE", OleDbType.Date),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            // Uses the same index-to-column mapping as Add, plus index 23 for the row key.
            parameters[0].Value = model.PATENTNAME;
            parameters[1].Value = model.PATENTNO;
            parameters[2].Value = model.APPLICANT;
            parameters[3].Value = model.STATENAME;
            parameters[4].Value = model.APPLYTYPE;
            parameters[5].Value = model.PATENTTYPE;
            parameters[6].Value = model.APPLYDATE;
            parameters[7].Value = model.ACCREDITDATE;
            parameters[8].Value = model.ENDDATE;
            parameters[9].Value = model.INTRODUCETYPE;
            parameters[10].Value = model.INTRODUCEDATE;
            parameters[11].Value = model.INTRODUCECOST;
            parameters[12].Value = model.INTRODUCEREASON;
            parameters[13].Value = model.LEGALCODE;
            parameters[14].Value = model.LAWSTATUS;
            parameters[15].Value = model.PGUID;
            parameters[16].Value = model.CHECKSTATE;
            parameters[17].Value = model.BATCHID;
            parameters[18].Value = model.CORPID;
            parameters[19].Value = model.UNITNAME;
            parameters[20].Value = model.USERID;
            parameters[21].Value = model.USERNAME;
            parameters[22].Value = model.OPRDATE;
            // The model's ID selects the row; if no row has this ID, nothing changes.
            parameters[23].Value = model.ID;

            // Resolves by argument types to the base Update(string, List) overload, not to this
            // model overload, so the call does not recurse.
            return this.Update(strSql.ToString(), new System.Collections.Generic.List<System.Data.IDataParameter>(parameters));
        }
        #endregion
    }
}
