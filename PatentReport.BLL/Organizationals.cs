/*
 * Inserts and updates rows of the Organizationals table, which holds LEGALCODE, UNITCODE, unit
 * names, PROVINCE, CITY and COUNTY fields, USERID, PLEGALCODE and UNITORDER. Each write assembles
 * SQL text with a StringBuilder, fills a matching OleDbParameter array from the model, and hands
 * both to the base class's Insert or Update helper, returning its integer result. Construction
 * must pass first: the base's Dal has to implement IOrganizationals, or a NullReferenceException
 * carrying the type key is thrown.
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
	/// OrganizationalsBLL
	/// </summary>
	public class Organizationals : BaseBLL<PatentReport.Model.Organizationals>
	{
        /// <summary>
        /// Type key for the base constructor and the exception message when the cast below fails.
        /// </summary>
        private const string _Type = "Organizationals";
        private IOrganizationals _Dal;

		public Organizationals()
            : base(_Type)
		{
            // A missing Dal and a Dal of another type both leave null here and end up in the same
            // throw.
            _Dal = Dal as IOrganizationals;
            if (_Dal == null)
            {
                throw new NullReferenceException(_Type);
            }
		}

		/// <summary>
        /// 增加机构信息
		/// </summary>
		public int Add(PatentReport.Model.Organizationals model)
		{
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into [Organizationals] (");
			strSql.Append("LEGALCODE,UNITCODE,UNITFULLNAME,UNITSHORTNAME,DEPARTMENT,HIGHTERUNIT,PROVINCE,CITY,COUNTY,PATENTDEPARTMENT,PATENTDEPARTMENTPERSON,USERID,PLEGALCODE,UNITORDER)");
			strSql.Append(" values (");
			strSql.Append("@LEGALCODE,@UNITCODE,@UNITFULLNAME,@UNITSHORTNAME,@DEPARTMENT,@HIGHTERUNIT,@PROVINCE,@CITY,@COUNTY,@PATENTDEPARTMENT,@PATENTDEPARTMENTPERSON,@USERID,@PLEGALCODE,@UNITORDER)");

			// Entries must follow the column order of the insert statement because OleDb binds
			// parameters by position; the declared VarChar sizes differ per column, from 20 for
			// PROVINCE to 255 for HIGHTERUNIT and PLEGALCODE.
			OleDbParameter[] parameters = {
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,50),
					new OleDbParameter("@UNITCODE", OleDbType.VarChar,50),
					new OleDbParameter("@UNITFULLNAME", OleDbType.VarChar,100),
					new OleDbParameter("@UNITSHORTNAME", OleDbType.VarChar,100),
					new OleDbParameter("@DEPARTMENT", OleDbType.VarChar,100),
					new OleDbParameter("@HIGHTERUNIT", OleDbType.VarChar,255),
					new OleDbParameter("@PROVINCE", OleDbType.VarChar,20),
					new OleDbParameter("@CITY", OleDbType.VarChar,50),
					new OleDbParameter("@COUNTY", OleDbType.VarChar,50),
					new OleDbParameter("@PATENTDEPARTMENT", OleDbType.VarChar,50),
					new OleDbParameter("@PATENTDEPARTMENTPERSON", OleDbType.VarChar,50),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@PLEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@UNITORDER", OleDbType.Integer,4)};

			parameters[0].Value = model.LEGALCODE;
			parameters[1].Value = model.UNITCODE;
			parameters[2].Value = model.UNITFULLNAME;
			parameters[3].Value = model.UNITSHORTNAME;
			parameters[4].Value = model.DEPARTMENT;
			parameters[5].Value = model.HIGHTERUNIT;
			parameters[6].Value = model.PROVINCE;
			parameters[7].Value = model.CITY;
			parameters[8].Value = model.COUNTY;
			parameters[9].Value = model.PATENTDEPARTMENT;
			parameters[10].Value = model.PATENTDEPARTMENTPERSON;
			parameters[11].Value = model.USERID;
			// PLEGALCODE and UNITORDER are set last, matching their places as the thirteenth and
			// fourteenth placeholders.
			parameters[12].Value = model.PLEGALCODE;
			parameters[13].Value = model.UNITORDER;

            return Insert(strSql.ToString(), new List<IDataParameter>(parameters));
		}

		/// <summary>
		/// 更新机构信息
		/// </summary>
		public int Update(PatentReport.Model.Organizationals model)
		{
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update [Organizationals] set ");
			// Each of the 14 data columns is overwritten, so fields left unset on the model
			// replace the stored values with whatever the model holds; the row is chosen by ID,
			// which Add never sets.
			strSql.Append("LEGALCODE=@LEGALCODE,");
			strSql.Append("UNITCODE=@UNITCODE,");
			strSql.Append("UNITFULLNAME=@UNITFULLNAME,");
			strSql.Append("UNITSHORTNAME=@UNITSHORTNAME,");
			strSql.Append("DEPARTMENT=@DEPARTMENT,");
			strSql.Append("HIGHTERUNIT=@HIGHTERUNIT,");
			strSql.Append("PROVINCE=@PROVINCE,");
			strSql.Append("CITY=@CITY,");
			strSql.Append("COUNTY=@COUNTY,");
			strSql.Append("PATENTDEPARTMENT=@PATENTDEPARTMENT,");
			strSql.Append("PATENTDEPARTMENTPERSON=@PATENTDEPARTMENTPERSON,");
			strSql.Append("USERID=@USERID,");
			strSql.Append("PLEGALCODE=@PLEGALCODE,");
			// At least one space must separate @UNITORDER from where, or the two would run
			// together and the statement would fail.
			strSql.Append("UNITORDER=@UNITORDER ");
            strSql.Append(" where ID=@ID");

			// @ID is the fifteenth and last parameter, matching the where placeholder that closes
			// the statement.
			OleDbParameter[] parameters = {
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,50),
					new OleDbParameter("@UNITCODE", OleDbType.VarChar,50),
					new OleDbParameter("@UNITFULLNAME", OleDbType.VarChar,100),
					new OleDbParameter("@UNITSHORTNAME", OleDbType.VarChar,100),
					new OleDbParameter("@DEPARTMENT", OleDbType.VarChar,100),
					new OleDbParameter("@HIGHTERUNIT", OleDbType.VarChar,255),
					new OleDbParameter("@PROVINCE", OleDbType.VarChar,20),
					new OleDbParameter("@CITY", OleDbType.VarChar,50),
					new OleDbParameter("@COUNTY", OleDbType.VarChar,50),
					new OleDbParameter("@PATENTDEPARTMENT", OleDbType.VarChar,50),
					new OleDbParameter("@PATENTDEPARTMENTPERSON", OleDbType.VarChar,50),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@PLEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@UNITORDER", OleDbType.Integer,4),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.LEGALCODE;
			parameters[1].Value = model.UNITCODE;
			parameters[2].Value = model.UNITFULLNAME;
			parameters[3].Value = model.UNITSHORTNAME;
			parameters[4].Value = model.DEPARTMENT;
			parameters[5].Value = model.HIGHTERUNIT;
			parameters[6].Value = model.PROVINCE;
			parameters[7].Value = model.CITY;
			parameters[8].Value = model.COUNTY;
			parameters[9].Value = model.PATENTDEPARTMENT;
			parameters[10].Value = model.PATENTDEPARTMENTPERSON;
			parameters[11].Value = model.USERID;
			parameters[12].Value = model.PLEGALCODE;
			parameters[13].Value = model.UNITORDER;
			// model.ID has to identify an existing row; when no row matches, the update changes
			// nothing.
			parameters[14].Value = model.ID;

            return Update(strSql.ToString(), new List<IDataParameter>(parameters));
        }
	}
}
