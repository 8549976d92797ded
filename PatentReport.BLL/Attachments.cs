/*
 * Builds parameterized insert and update SQL for the Attachments table and passes it to the Insert
 * and Update helpers inherited from BaseBLL. The constructor checks that the data-access object
 * chosen by the base class for this type implements IAttachments. Each method fills an
 * OleDbParameter array whose order mirrors the placeholders in its SQL text.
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
	/// Attachments
	/// </summary>
	public class Attachments : BaseBLL<Model.Attachments>
	{   
	
		private const string _Type="Attachments";

	/// <summary>
	/// Set only in the constructor, which throws if the inherited Dal is not an IAttachments.
	/// </summary>
	private readonly IAttachments _Dal;
		    
	public Attachments():base(_Type)
      {
		  _Dal = Dal as IAttachments;
		if(_Dal==null)
		{
			throw new  NullReferenceException(_Type);
		}
	}
	

	/// <summary>
	/// 增加一条数据
	/// </summary>
    public int Add(Model.Attachments model)
    {
	   	StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Attachments] (");
			strSql.Append("FILEPATH,ATTACHMENTTYPE,USERID,PGUID)");
			strSql.Append(" values (");
			strSql.Append("@FILEPATH,@ATTACHMENTTYPE,@USERID,@PGUID)");
			// OLE DB binds parameters by position, so this array must list the parameters in the
			// same order as the placeholders above.
			OleDbParameter[] parameters = {
					new OleDbParameter("@FILEPATH", OleDbType.VarChar,200),
					new OleDbParameter("@ATTACHMENTTYPE", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@PGUID", OleDbType.Guid)};
			parameters[0].Value = model.FILEPATH;
			parameters[1].Value = model.ATTACHMENTTYPE;
			parameters[2].Value = model.USERID;
			parameters[3].Value = model.PGUID;

			// The insert leaves out ID, so model.ID has no effect here.
			return Insert(strSql.ToString(),new List<IDataParameter>(parameters));
	}
        
	/// <summary>
	/// 更新一条数据
	/// </summary>
	public int Update(Model.Attachments model)
      {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Attachments] set ");
			strSql.Append("FILEPATH=@FILEPATH,");
			strSql.Append("ATTACHMENTTYPE=@ATTACHMENTTYPE,");
			strSql.Append("USERID=@USERID,");
			strSql.Append("PGUID=@PGUID");
			strSql.Append(" where ID=@ID ");
			// @ID comes last because the WHERE placeholder follows the SET list in the SQL text.
			OleDbParameter[] parameters = {
					new OleDbParameter("@FILEPATH", OleDbType.VarChar,200),
					new OleDbParameter("@ATTACHMENTTYPE", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.FILEPATH;
			parameters[1].Value = model.ATTACHMENTTYPE;
			parameters[2].Value = model.USERID;
			parameters[3].Value = model.PGUID;
			parameters[4].Value = model.ID;

			// Every listed column is overwritten from the model, so the caller must supply a fully
			// populated model, not just the changed fields.
			return Update(strSql.ToString(),new List<IDataParameter>(parameters));
	   }
	}
}
