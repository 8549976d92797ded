/*
 * Writes batch records to the BATCHINFO table by building parameterized OleDb SQL and handing it
 * to the base class's Insert and Update helpers. The constructor has to succeed first: it checks
 * that the base's Dal implements IBATCHINFO and throws otherwise. Add and Update each fill a fixed
 * parameter array from the model and return whatever integer the base helper returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using PatentReport.IDAL;

namespace PatentReport.BLL
{
	/// <summary>
	/// BATCHINFOBLL
	/// </summary>
	public class BATCHINFO : BaseBLL<PatentReport.Model.BATCHINFO>
	{
        /// <summary>
        /// Type key passed to the base constructor; it is also the exception message when the Dal
        /// cast below fails.
        /// </summary>
        private const string _Type = "BATCHINFO";
        private IBATCHINFO _Dal;

        public BATCHINFO()
            : base(_Type)
		{
            // The as cast gives null both when Dal is null and when it implements some other
            // interface, so one check covers both cases.
            _Dal = Dal as IBATCHINFO;
            if (_Dal == null)
            {
                throw new NullReferenceException(_Type);
            }
		}

		/// <summary>
        /// 增加批次信息
		/// </summary>
		public int Add(PatentReport.Model.BATCHINFO model)
		{
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into [BATCHINFO] (");
			strSql.Append("BATCHID,BEGINDATE,ENDDATE,DESCRIPTION,CORPID,UNITNAME,USERID,USERNAME,OPRDATE,STATE,STATEDATE)");
			strSql.Append(" values (");
			strSql.Append("@BATCHID,@BEGINDATE,@ENDDATE,@DESCRIPTION,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE,@STATE,@STATEDATE)");

			// OleDb binds parameters by position, not by name, so this array must list them in
			// exactly the same order as the placeholders in the values clause above; swapping two
			// entries silently writes values into the wrong columns.
			OleDbParameter[] parameters = {
					new OleDbParameter("@BATCHID", OleDbType.Integer,4),
					new OleDbParameter("@BEGINDATE", OleDbType.Integer,4),
					new OleDbParameter("@ENDDATE", OleDbType.Integer,4),
					new OleDbParameter("@DESCRIPTION", OleDbType.VarChar,255),
					new OleDbParameter("@CORPID", OleDbType.Integer,4),
					new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
					new OleDbParameter("@OPRDATE", OleDbType.Date),
					new OleDbParameter("@STATE", OleDbType.Integer,4),
					new OleDbParameter("@STATEDATE", OleDbType.Date)};

			parameters[0].Value = model.BATCHID;
			// BEGINDATE and ENDDATE are sent as 4-byte integers, unlike OPRDATE and STATEDATE,
			// which are sent as dates.
			parameters[1].Value = model.BEGINDATE;
			parameters[2].Value = model.ENDDATE;
			parameters[3].Value = model.DESCRIPTION;
			parameters[4].Value = model.CORPID;
			parameters[5].Value = model.UNITNAME;
			parameters[6].Value = model.USERID;
			parameters[7].Value = model.USERNAME;
			parameters[8].Value = model.OPRDATE;
			parameters[9].Value = model.STATE;
			parameters[10].Value = model.STATEDATE;

            return Insert(strSql.ToString(), new List<IDataParameter>(parameters));
		}

		/// <summary>
		/// 更新批次信息
		/// </summary>
		public int Update(PatentReport.Model.BATCHINFO model)
		{
            // Every column, BATCHID included, is overwritten; the row is picked by ID, a separate
            // column that Add never writes.
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update [BATCHINFO] set ");
			strSql.Append("BATCHID=@BATCHID,");
			strSql.Append("BEGINDATE=@BEGINDATE,");
			strSql.Append("ENDDATE=@ENDDATE,");
			strSql.Append("DESCRIPTION=@DESCRIPTION,");
			strSql.Append("CORPID=@CORPID,");
			strSql.Append("UNITNAME=@UNITNAME,");
			strSql.Append("USERID=@USERID,");
			strSql.Append("USERNAME=@USERNAME,");
			strSql.Append("OPRDATE=@OPRDATE,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("STATEDATE=@STATEDATE");
			strSql.Append(" where ID=@ID ");

			// @ID comes last because the where clause holds the last placeholder in the statement,
			// and positional binding needs that order.
			OleDbParameter[] parameters = {
					new OleDbParameter("@BATCHID", OleDbType.Integer,4),
					new OleDbParameter("@BEGINDATE", OleDbType.Integer,4),
					new OleDbParameter("@ENDDATE", OleDbType.Integer,4),
					new OleDbParameter("@DESCRIPTION", OleDbType.VarChar,255),
					new OleDbParameter("@CORPID", OleDbType.Integer,4),
					new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
					new OleDbParameter("@OPRDATE", OleDbType.Date),
					new OleDbParameter("@STATE", OleDbType.Integer,4),
					new OleDbParameter("@STATEDATE", OleDbType.Date),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.BATCHID;
			parameters[1].Value = model.BEGINDATE;
			parameters[2].Value = model.ENDDATE;
			parameters[3].Value = model.DESCRIPTION;
			parameters[4].Value = model.CORPID;
			parameters[5].Value = model.UNITNAME;
			parameters[6].Value = model.USERID;
			parameters[7].Value = model.USERNAME;
			parameters[8].Value = model.OPRDATE;
			parameters[9].Value = model.STATE;
			parameters[10].Value = model.STATEDATE;
			parameters[11].Value = model.ID;

            return Update(strSql.ToString(), new List<IDataParameter>(parameters));
        }
	}
}
