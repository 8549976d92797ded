/*
 * Builds parameterized insert and update SQL for the Softwares table and runs it through the
 * Insert and Update helpers inherited from BaseBLL. The constructor casts the base class's
 * data-access object to ISoftwares and throws if that cast fails. Each method writes 21 data
 * columns taken straight from the model. The update adds a trailing ID parameter for its WHERE
 * clause. The column list, the placeholder list and the parameter array all depend on one shared
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using PatentReport.IDAL;
using PatentReport.Model;


namespace PatentReport.BLL
{
	/// <summary>
	/// Softwares
	/// </summary>
	public class Softwares : BaseBLL<Model.Softwares>
	{   
	
		/// <summary>
		/// This key is passed to the base constructor and is also the message of the exception
		/// thrown when the resulting Dal is not an ISoftwares.
		/// </summary>
		private const string _Type="Softwares";

	private readonly ISoftwares _Dal;
		    
	public Softwares():base(_Type)
      {
		  // The 'as' cast yields null instead of throwing when the inherited Dal is some other
		  // type. The check below then turns that into an exception with the type name, so the
		  // object is never built with an unusable Dal.
		  _Dal = Dal as ISoftwares;
		if(_Dal==null)
		{
			throw new  NullReferenceException(_Type);
		}
	}
	

	/// <summary>
	/// 增加一条数据
	/// </summary>
    public int Add(Model.Softwares model)
    {
	   	StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Softwares] (");
			// The insert omits ID, so model.ID is ignored here. Adding a column means changing
			// this list, the placeholder list, the parameter array and the value assignments
			// together, keeping their positions aligned.
			strSql.Append("SOFTWARENAME,SOFTWARENO,REGISTERDATE,BACKGROUND,LEGALCODE,PROJECTDEPARTMENT,PROJECTNAME,PROJECTNO,CREATEDATE,REGISTERDEPART,PGUID,CHECKSTATE,COPYRIGHTOWNER,DROITTYPE,LASTMODIFYDATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE)");
			strSql.Append(" values (");
			strSql.Append("@SOFTWARENAME,@SOFTWARENO,@REGISTERDATE,@BACKGROUND,@LEGALCODE,@PROJECTDEPARTMENT,@PROJECTNAME,@PROJECTNO,@CREATEDATE,@REGISTERDEPART,@PGUID,@CHECKSTATE,@COPYRIGHTOWNER,@DROITTYPE,@LASTMODIFYDATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE)");
			// OLE DB binds parameters by position, not by name, so entry n here must match the nth
			// placeholder above. BACKGROUND is the one text parameter declared without a size.
			OleDbParameter[] parameters = {
					new OleDbParameter("@SOFTWARENAME", OleDbType.VarChar,255),
					new OleDbParameter("@SOFTWARENO", OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERDATE", OleDbType.Date),
					new OleDbParameter("@BACKGROUND", OleDbType.VarChar),
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTNAME", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTNO", OleDbType.VarChar,255),
					new OleDbParameter("@CREATEDATE", OleDbType.Date),
					new OleDbParameter("@REGISTERDEPART", OleDbType.VarChar,255),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@CHECKSTATE", OleDbType.Integer,4),
					new OleDbParameter("@COPYRIGHTOWNER", OleDbType.VarChar,255),
					new OleDbParameter("@DROITTYPE", OleDbType.Integer,4),
					new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
					new OleDbParameter("@BATCHID", OleDbType.Integer,4),
					new OleDbParameter("@CORPID", OleDbType.Integer,4),
					new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
					new OleDbParameter("@OPRDATE", OleDbType.Date)};
			// Indexes 0 to 20 follow the column order in the SQL. For example, index 10 is PGUID,
			// the 11th column and 11th placeholder.
			parameters[0].Value = model.SOFTWARENAME;
			parameters[1].Value = model.SOFTWARENO;
			parameters[2].Value = model.REGISTERDATE;
			parameters[3].Value = model.BACKGROUND;
			parameters[4].Value = model.LEGALCODE;
			parameters[5].Value = model.PROJECTDEPARTMENT;
			parameters[6].Value = model.PROJECTNAME;
			parameters[7].Value = model.PROJECTNO;
			parameters[8].Value = model.CREATEDATE;
			parameters[9].Value = model.REGISTERDEPART;
			parameters[10].Value = model.PGUID;
			parameters[11].Value = model.CHECKSTATE;
			parameters[12].Value = model.COPYRIGHTOWNER;
			parameters[13].Value = model.DROITTYPE;
			// LASTMODIFYDATE and OPRDATE come from the model as they are; nothing here stamps the
			// current time, so the caller must set them.
			parameters[14].Value = model.LASTMODIFYDATE;
			parameters[15].Value = model.BATCHID;
			parameters[16].Value = model.CORPID;
			parameters[17].Value = model.UNITNAME;
			parameters[18].Value = model.USERID;
			parameters[19].Value = model.USERNAME;
			parameters[20].Value = model.OPRDATE;

			// The model is read field by field, so a null model fails at the first assignment,
			// before any SQL runs.
			return Insert(strSql.ToString(),new List<IDataParameter>(parameters));
	}
        
	/// <summary>
	/// 更新一条数据
	/// </summary>
	public int Update(Model.Softwares model)
      {
			// Every column the insert writes is rewritten here from the model, including
			// CREATEDATE and PGUID, so passing a model loaded from the row keeps the fields it
			// does not change.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Softwares] set ");
			strSql.Append("SOFTWARENAME=@SOFTWARENAME,");
			strSql.Append("SOFTWARENO=@SOFTWARENO,");
			strSql.Append("REGISTERDATE=@REGISTERDATE,");
			strSql.Append("BACKGROUND=@BACKGROUND,");
			strSql.Append("LEGALCODE=@LEGALCODE,");
			strSql.Append("PROJECTDEPARTMENT=@PROJECTDEPARTMENT,");
			strSql.Append("PROJECTNAME=@PROJECTNAME,");
			strSql.Append("PROJECTNO=@PROJECTNO,");
			strSql.Append("CREATEDATE=@CREATEDATE,");
			strSql.Append("REGISTERDEPART=@REGISTERDEPART,");
			strSql.Append("PGUID=@PGUID,");
			strSql.Append("CHECKSTATE=@CHECKSTATE,");
			strSql.Append("COPYRIGHTOWNER=@COPYRIGHTOWNER,");
			strSql.Append("DROITTYPE=@DROITTYPE,");
			strSql.Append("LASTMODIFYDATE=@LASTMODIFYDATE,");
			strSql.Append("BATCHID=@BATCHID,");
			strSql.Append("CORPID=@CORPID,");
			strSql.Append("UNITNAME=@UNITNAME,");
			strSql.Append("USERID=@USERID,");
			strSql.Append("USERNAME=@USERNAME,");
			strSql.Append("OPRDATE=@OPRDATE");
			// The WHERE clause matches on ID alone. If model.ID matches no row, the statement
			// changes nothing.
			strSql.Append(" where ID=@ID ");
			// This holds the same 21 parameters in the same order as the insert, plus @ID at the
			// end because the WHERE placeholder is the last one in the SQL text.
			OleDbParameter[] parameters = {
					new OleDbParameter("@SOFTWARENAME", OleDbType.VarChar,255),
					new OleDbParameter("@SOFTWARENO", OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERDATE", OleDbType.Date),
					new OleDbParameter("@BACKGROUND", OleDbType.VarChar),
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTNAME", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTNO", OleDbType.VarChar,255),
					new OleDbParameter("@CREATEDATE", OleDbType.Date),
					new OleDbParameter("@REGISTERDEPART", OleDbType.VarChar,255),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@CHECKSTATE", OleDbType.Integer,4),
					new OleDbParameter("@COPYRIGHTOWNER", OleDbType.VarChar,255),
					new OleDbParameter("@DROITTYPE", OleDbType.Integer,4),
					new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
					new OleDbParameter("@BATCHID", OleDbType.Integer,4),
					new OleDbParameter("@CORPID", OleDbType.Integer,4),
					new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
					new OleDbParameter("@OPRDATE", OleDbType.Date),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.SOFTWARENAME;
			parameters[1].Value = model.SOFTWARENO;
			parameters[2].Value = model.REGISTERDATE;
			parameters[3].Value = model.BACKGROUND;
			parameters[4].Value = model.LEGALCODE;
			parameters[5].Value = model.PROJECTDEPARTMENT;
			parameters[6].Value = model.PROJECTNAME;
			parameters[7].Value = model.PROJECTNO;
			parameters[8].Value = model.CREATEDATE;
			parameters[9].Value = model.REGISTERDEPART;
			parameters[10].Value = model.PGUID;
			parameters[11].Value = model.CHECKSTATE;
			parameters[12].Value = model.COPYRIGHTOWNER;
			parameters[13].Value = model.DROITTYPE;
			parameters[14].Value = model.LASTMODIFYDATE;
			parameters[15].Value = model.BATCHID;
			parameters[16].Value = model.CORPID;
			parameters[17].Value = model.UNITNAME;
			parameters[18].Value = model.USERID;
			parameters[19].Value = model.USERNAME;
			parameters[20].Value = model.OPRDATE;
			// Index 21 is the extra slot that the insert array does not have, so the update array
			// is one longer.
			parameters[21].Value = model.ID;

			// This calls the inherited Update(string, list), not this overload; the argument types
			// choose between them.
			return Update(strSql.ToString(),new List<IDataParameter>(parameters));
	   }
	}
}
