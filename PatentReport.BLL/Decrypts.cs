/*
 * Stores and rewrites rows of the Decrypts table, whose columns include PGUID, PATENTNO, FILENO,
 * UNITNAME, CURRENTLEVEL and two dates. Add and Update build parameterized OleDb SQL from a model
 * and pass it, with the parameters as a list, to the base class's Insert and Update helpers. The
 * constructor first requires the base's Dal to implement IDecrypts and throws a
 * NullReferenceException naming the type key otherwise.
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
	/// DecryptsBLL
	/// </summary>
	public class Decrypts : BaseBLL<PatentReport.Model.Decrypts>
	{
        private const string _Type = "Decrypts";
        private IDecrypts _Dal;

		public Decrypts()
            : base(_Type)
		{
            // A failed cast and a null Dal both give null here, so construction stops in either
            // case.
            _Dal = Dal as IDecrypts;
            if (_Dal == null)
            {
                throw new NullReferenceException(_Type);
            }
		}

		/// <summary>
        /// 增加级别记录
		/// </summary>
		public int Add(PatentReport.Model.Decrypts model)
		{
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into [Decrypts] (");
			strSql.Append("PGUID,PATENTNO,FILENO,UNITNAME,UNITCODE,CHANGEDATE,DESCRIPTION,OPERATE,CURRENTLEVEL,CREATEDATE)");
			strSql.Append(" values (");
			strSql.Append("@PGUID,@PATENTNO,@FILENO,@UNITNAME,@UNITCODE,@CHANGEDATE,@DESCRIPTION,@OPERATE,@CURRENTLEVEL,@CREATEDATE)");

			// The parameter order must match the placeholder order in the values clause, since
			// OleDb binds by position; PGUID goes as a Guid and CURRENTLEVEL as a 16-bit SmallInt.
			OleDbParameter[] parameters = {
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@PATENTNO", OleDbType.VarChar,255),
					new OleDbParameter("@FILENO", OleDbType.VarChar,255),
					new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
					new OleDbParameter("@UNITCODE", OleDbType.VarChar,255),
					new OleDbParameter("@CHANGEDATE", OleDbType.Date),
					new OleDbParameter("@DESCRIPTION", OleDbType.VarChar,255),
					new OleDbParameter("@OPERATE", OleDbType.VarChar,255),
					new OleDbParameter("@CURRENTLEVEL", OleDbType.SmallInt),
					new OleDbParameter("@CREATEDATE", OleDbType.Date)};

			parameters[0].Value = model.PGUID;
			parameters[1].Value = model.PATENTNO;
			parameters[2].Value = model.FILENO;
			parameters[3].Value = model.UNITNAME;
			parameters[4].Value = model.UNITCODE;
			parameters[5].Value = model.CHANGEDATE;
			parameters[6].Value = model.DESCRIPTION;
			parameters[7].Value = model.OPERATE;
			// Because CURRENTLEVEL is declared SmallInt, the model's value has to fit in 16 bits,
			// -32768 to 32767.
			parameters[8].Value = model.CURRENTLEVEL;
			parameters[9].Value = model.CREATEDATE;

            return Insert(strSql.ToString(), new List<IDataParameter>(parameters));
		}

		/// <summary>
		/// 更新级别记录
		/// </summary>
		public int Update(PatentReport.Model.Decrypts model)
		{
            // All ten data columns are rewritten, PGUID and CREATEDATE included, for the row whose
            // ID matches; Add does not set ID.
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update [Decrypts] set ");
			strSql.Append("PGUID=@PGUID,");
			strSql.Append("PATENTNO=@PATENTNO,");
			strSql.Append("FILENO=@FILENO,");
			strSql.Append("UNITNAME=@UNITNAME,");
			strSql.Append("UNITCODE=@UNITCODE,");
			strSql.Append("CHANGEDATE=@CHANGEDATE,");
			strSql.Append("DESCRIPTION=@DESCRIPTION,");
			strSql.Append("OPERATE=@OPERATE,");
			strSql.Append("CURRENTLEVEL=@CURRENTLEVEL,");
			strSql.Append("CREATEDATE=@CREATEDATE");
			strSql.Append(" where ID=@ID ");

			// @ID is appended after the ten column parameters so it lines up with the final where
			// placeholder under positional binding.
			OleDbParameter[] parameters = {
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@PATENTNO", OleDbType.VarChar,255),
					new OleDbParameter("@FILENO", OleDbType.VarChar,255),
					new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
					new OleDbParameter("@UNITCODE", OleDbType.VarChar,255),
					new OleDbParameter("@CHANGEDATE", OleDbType.Date),
					new OleDbParameter("@DESCRIPTION", OleDbType.VarChar,255),
					new OleDbParameter("@OPERATE", OleDbType.VarChar,255),
					new OleDbParameter("@CURRENTLEVEL", OleDbType.SmallInt),
					new OleDbParameter("@CREATEDATE", OleDbType.Date),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.PGUID;
			parameters[1].Value = model.PATENTNO;
			parameters[2].Value = model.FILENO;
			parameters[3].Value = model.UNITNAME;
			parameters[4].Value = model.UNITCODE;
			parameters[5].Value = model.CHANGEDATE;
			parameters[6].Value = model.DESCRIPTION;
			parameters[7].Value = model.OPERATE;
			parameters[8].Value = model.CURRENTLEVEL;
			parameters[9].Value = model.CREATEDATE;
			parameters[10].Value = model.ID;

            return Update(strSql.ToString(), new List<IDataParameter>(parameters));
        }
	}
}
