/*
 * Builds parameterized insert and update SQL for the Trademarks table and hands it to the Insert
 * and Update helpers inherited from BaseBLL. The constructor requires the base class's data-access
 * object to implement ITrademarks and throws otherwise. Both methods copy 26 model fields into
 * OleDbParameters in the order of the SQL column list. The update appends ID as a 27th parameter
 * for its WHERE clause. Because binding is positional, the column list, the placeholders and the
 * parameter array must all be edited in the same order.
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
	/// Trademarks
	/// </summary>
	public class Trademarks : BaseBLL<Model.Trademarks>
	{   
	
		/// <summary>
		/// This name is given to the base constructor and used as the exception message when the
		/// inherited Dal is not an ITrademarks.
		/// </summary>
		private const string _Type="Trademarks";

	private readonly ITrademarks _Dal;
		    
	public Trademarks():base(_Type)
      {
		  // If Dal is some other type, 'as' gives null and the check below throws, so a
		  // constructed instance always holds a non-null _Dal.
		  _Dal = Dal as ITrademarks;
		if(_Dal==null)
		{
			throw new  NullReferenceException(_Type);
		}
	}
	

	/// <summary>
	/// 增加一条数据
	/// </summary>
    public int Add(Model.Trademarks model)
    {
	   	StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Trademarks] (");
			// ID is not among these 26 columns, so the model's ID plays no part in the insert. Any
			// new column must go into this list, the placeholder list, the array and the
			// assignments at the same position.
			strSql.Append("TRADEMARKNAME,TRADEMARKNO,REGISTERDATE,REGISTERTYPE,WELLKNOWTRADEMARK,WELLKNOWTRADEMARKDATE,WELLKNOWTRADEMARKORGAN,FAMOUSTRADEMARK,FAMOUSTRADEMARKDATE,FAMOUSTRADEMARKORGAN,APPLICANT,VALIDITYPERIOD,EXTENDVALIDITYPERIOD,IPCS,REGISTERUNIT,CREATEDATE,LEGALCODE,PGUID,LASTMODIFYDATE,CHECKSTATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE)");
			strSql.Append(" values (");
			strSql.Append("@TRADEMARKNAME,@TRADEMARKNO,@REGISTERDATE,@REGISTERTYPE,@WELLKNOWTRADEMARK,@WELLKNOWTRADEMARKDATE,@WELLKNOWTRADEMARKORGAN,@FAMOUSTRADEMARK,@FAMOUSTRADEMARKDATE,@FAMOUSTRADEMARKORGAN,@APPLICANT,@VALIDITYPERIOD,@EXTENDVALIDITYPERIOD,@IPCS,@REGISTERUNIT,@CREATEDATE,@LEGALCODE,@PGUID,@LASTMODIFYDATE,@CHECKSTATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE)");
			// The entry order must follow the placeholder order, since OLE DB matches parameters
			// by position; the @ names here do not steer the binding. The well-known and famous
			// flags are integer parameters, each followed by a date and an organ text field.
			OleDbParameter[] parameters = {
					new OleDbParameter("@TRADEMARKNAME", OleDbType.VarChar,255),
					new OleDbParameter("@TRADEMARKNO", OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERDATE", OleDbType.Date),
					new OleDbParameter("@REGISTERTYPE", OleDbType.Integer,4),
					new OleDbParameter("@WELLKNOWTRADEMARK", OleDbType.Integer,4),
					new OleDbParameter("@WELLKNOWTRADEMARKDATE", OleDbType.Date),
					new OleDbParameter("@WELLKNOWTRADEMARKORGAN", OleDbType.VarChar,255),
					new OleDbParameter("@FAMOUSTRADEMARK", OleDbType.Integer,4),
					new OleDbParameter("@FAMOUSTRADEMARKDATE", OleDbType.Date),
					new OleDbParameter("@FAMOUSTRADEMARKORGAN", OleDbType.VarChar,255),
					new OleDbParameter("@APPLICANT", OleDbType.VarChar,255),
					new OleDbParameter("@VALIDITYPERIOD", OleDbType.Date),
					new OleDbParameter("@EXTENDVALIDITYPERIOD", OleDbType.Date),
					new OleDbParameter("@IPCS", OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERUNIT", OleDbType.VarChar,255),
					new OleDbParameter("@CREATEDATE", OleDbType.Date),
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
					new OleDbParameter("@CHECKSTATE", OleDbType.Integer,4),
					new OleDbParameter("@BATCHID", OleDbType.Integer,4),
					new OleDbParameter("@CORPID", OleDbType.Integer,4),
					new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
					new OleDbParameter("@OPRDATE", OleDbType.Date)};
			// Indexes run 0 to 25 in column order. For example, TRADEMARKNO is the 2nd column and
			// placeholder, so it goes to index 1.
			parameters[0].Value = model.TRADEMARKNAME;
			parameters[1].Value = model.TRADEMARKNO;
			parameters[2].Value = model.REGISTERDATE;
			parameters[3].Value = model.REGISTERTYPE;
			parameters[4].Value = model.WELLKNOWTRADEMARK;
			parameters[5].Value = model.WELLKNOWTRADEMARKDATE;
			parameters[6].Value = model.WELLKNOWTRADEMARKORGAN;
			parameters[7].Value = model.FAMOUSTRADEMARK;
			parameters[8].Value = model.FAMOUSTRADEMARKDATE;
			parameters[9].Value = model.FAMOUSTRADEMARKORGAN;
			parameters[10].Value = model.APPLICANT;
			// VALIDITYPERIOD and EXTENDVALIDITYPERIOD are declared as Date parameters, so the
			// model values must be dates, not durations or text.
			parameters[11].Value = model.VALIDITYPERIOD;
			parameters[12].Value = model.EXTENDVALIDITYPERIOD;
			parameters[13].Value = model.IPCS;
			parameters[14].Value = model.REGISTERUNIT;
			parameters[15].Value = model.CREATEDATE;
			parameters[16].Value = model.LEGALCODE;
			parameters[17].Value = model.PGUID;
			// LASTMODIFYDATE and OPRDATE are taken as given; nothing here sets them to the current
			// time.
			parameters[18].Value = model.LASTMODIFYDATE;
			parameters[19].Value = model.CHECKSTATE;
			parameters[20].Value = model.BATCHID;
			parameters[21].Value = model.CORPID;
			parameters[22].Value = model.UNITNAME;
			parameters[23].Value = model.USERID;
			parameters[24].Value = model.USERNAME;
			parameters[25].Value = model.OPRDATE;

			// A null model throws at the first field read, before Insert is reached.
			return Insert(strSql.ToString(),new List<IDataParameter>(parameters));
	}
        
	/// <summary>
	/// 更新一条数据
	/// </summary>
	public int Update(Model.Trademarks model)
      {
			StringBuilder strSql=new StringBuilder();
			// All 26 columns are reassigned from the model, CREATEDATE and PGUID included, so a
			// partly filled model overwrites stored values with its defaults.
			strSql.Append("update [Trademarks] set ");
			strSql.Append("TRADEMARKNAME=@TRADEMARKNAME,");
			strSql.Append("TRADEMARKNO=@TRADEMARKNO,");
			strSql.Append("REGISTERDATE=@REGISTERDATE,");
			strSql.Append("REGISTERTYPE=@REGISTERTYPE,");
			strSql.Append("WELLKNOWTRADEMARK=@WELLKNOWTRADEMARK,");
			strSql.Append("WELLKNOWTRADEMARKDATE=@WELLKNOWTRADEMARKDATE,");
			strSql.Append("WELLKNOWTRADEMARKORGAN=@WELLKNOWTRADEMARKORGAN,");
			strSql.Append("FAMOUSTRADEMARK=@FAMOUSTRADEMARK,");
			strSql.Append("FAMOUSTRADEMARKDATE=@FAMOUSTRADEMARKDATE,");
			strSql.Append("FAMOUSTRADEMARKORGAN=@FAMOUSTRADEMARKORGAN,");
			strSql.Append("APPLICANT=@APPLICANT,");
			strSql.Append("VALIDITYPERIOD=@VALIDITYPERIOD,");
			strSql.Append("EXTENDVALIDITYPERIOD=@EXTENDVALIDITYPERIOD,");
			strSql.Append("IPCS=@IPCS,");
			strSql.Append("REGISTERUNIT=@REGISTERUNIT,");
			strSql.Append("CREATEDATE=@CREATEDATE,");
			strSql.Append("LEGALCODE=@LEGALCODE,");
			strSql.Append("PGUID=@PGUID,");
			strSql.Append("LASTMODIFYDATE=@LASTMODIFYDATE,");
			strSql.Append("CHECKSTATE=@CHECKSTATE,");
			strSql.Append("BATCHID=@BATCHID,");
			strSql.Append("CORPID=@CORPID,");
			strSql.Append("UNITNAME=@UNITNAME,");
			strSql.Append("USERID=@USERID,");
			strSql.Append("USERNAME=@USERNAME,");
			strSql.Append("OPRDATE=@OPRDATE");
			// The update targets rows by ID only; an ID that matches nothing leaves the table
			// unchanged.
			strSql.Append(" where ID=@ID ");
			// This matches the insert array entry for entry, with @ID added last to line up with
			// the final placeholder in the WHERE clause.
			OleDbParameter[] parameters = {
					new OleDbParameter("@TRADEMARKNAME", OleDbType.VarChar,255),
					new OleDbParameter("@TRADEMARKNO", OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERDATE", OleDbType.Date),
					new OleDbParameter("@REGISTERTYPE", OleDbType.Integer,4),
					new OleDbParameter("@WELLKNOWTRADEMARK", OleDbType.Integer,4),
					new OleDbParameter("@WELLKNOWTRADEMARKDATE", OleDbType.Date),
					new OleDbParameter("@WELLKNOWTRADEMARKORGAN", OleDbType.VarChar,255),
					new OleDbParameter("@FAMOUSTRADEMARK", OleDbType.Integer,4),
					new OleDbParameter("@FAMOUSTRADEMARKDATE", OleDbType.Date),
					new OleDbParameter("@FAMOUSTRADEMARKORGAN", OleDbType.VarChar,255),
					new OleDbParameter("@APPLICANT", OleDbType.VarChar,255),
					new OleDbParameter("@VALIDITYPERIOD", OleDbType.Date),
					new OleDbParameter("@EXTENDVALIDITYPERIOD", OleDbType.Date),
					new OleDbParameter("@IPCS", OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERUNIT", OleDbType.VarChar,255),
					new OleDbParameter("@CREATEDATE", OleDbType.Date),
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
					new OleDbParameter("@CHECKSTATE", OleDbType.Integer,4),
					new OleDbParameter("@BATCHID", OleDbType.Integer,4),
					new OleDbParameter("@CORPID", OleDbType.Integer,4),
					new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
					new OleDbParameter("@OPRDATE", OleDbType.Date),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			// The index mapping is the same as in Add, so index n refers to the same column in
			// both methods.
			parameters[0].Value = model.TRADEMARKNAME;
			parameters[1].Value = model.TRADEMARKNO;
			parameters[2].Value = model.REGISTERDATE;
			parameters[3].Value = model.REGISTERTYPE;
			parameters[4].Value = model.WELLKNOWTRADEMARK;
			parameters[5].Value = model.WELLKNOWTRADEMARKDATE;
			parameters[6].Value = model.WELLKNOWTRADEMARKORGAN;
			parameters[7].Value = model.FAMOUSTRADEMARK;
			parameters[8].Value = model.FAMOUSTRADEMARKDATE;
			parameters[9].Value = model.FAMOUSTRADEMARKORGAN;
			parameters[10].Value = model.APPLICANT;
			parameters[11].Value = model.VALIDITYPERIOD;
			parameters[12].Value = model.EXTENDVALIDITYPERIOD;
			parameters[13].Value = model.IPCS;
			parameters[14].Value = model.REGISTERUNIT;
			parameters[15].Value = model.CREATEDATE;
			parameters[16].Value = model.LEGALCODE;
			parameters[17].Value = model.PGUID;
			parameters[18].Value = model.LASTMODIFYDATE;
			parameters[19].Value = model.CHECKSTATE;
			parameters[20].Value = model.BATCHID;
			parameters[21].Value = model.CORPID;
			parameters[22].Value = model.UNITNAME;
			parameters[23].Value = model.USERID;
			parameters[24].Value = model.USERNAME;
			parameters[25].Value = model.OPRDATE;
			// Index 26 exists only in the update array and feeds the WHERE ID=@ID placeholder.
			parameters[26].Value = model.ID;

			// The argument types pick the inherited Update(string, list) rather than this method.
			return Update(strSql.ToString(),new List<IDataParameter>(parameters));
	   }
	}
}
