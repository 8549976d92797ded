/*
 * Turns a Patents model into parameterized OLE DB insert and update statements for the Patents
 * table and passes them, with their parameter lists, to the base class's Insert and Update
 * helpers. The constructor fails unless the base class supplies a data-access object implementing
 * IPatents. Add writes 47 columns, while Update rewrites only 32 of them and keys the row by ID,
 * so the other 15 columns, such as LEGALSTATUS, ACCREDITDATE, USERID and IsStatistics, keep the
 * values they got at insert. Because OLE DB binds by position, each method keeps its own order,
 * and indexes are not shared between the two.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using PatentReport.IDAL;
using PatentReport.Model;

namespace PatentReport.BLL
{
    public class Patents : BaseBLL<PatentReport.Model.Patents>
    {
        /// <summary>
        /// Type name handed to the base constructor and used as the exception message when the cast
        /// fails.
        /// </summary>
        private const string _Type = "Patents";
        /// <summary>
        /// Typed view of the base class's Dal, set once in the constructor.
        /// </summary>
        private IPatents _Dal = null;

        public Patents()
            : base(_Type)
        {
            // The "as" cast gives null on a mismatch; the check below turns that into an immediate
            // NullReferenceException.
            _Dal = Dal as IPatents;
            if (_Dal == null)
            {
                throw new NullReferenceException(_Type);
            }
        }

		
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(PatentReport.Model.Patents model)
		{
			// All 47 mapped columns except ID are written.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Patents] (");
			// This column list, the placeholder list below and the parameter array must stay in
			// the same order, because each placeholder takes the parameter at its own position.
			strSql.Append("PATENTNAME,APPLYTYPE,PATENTTYPE,PATENTNO,STATENAME,APPLYDATE,APPLICANT,INVENTOR,PROJECTBACKGROUND,PROJECTDEPARTMENT,PROJECTNAME,PROJECTNO,APPTECHNOLOGY,APPPRODUCT,PRODUCTNAME,APPCHILDCLASSNAME,COMPONENT,CUSTOMIZEDDATA,LEGALSTATUS,MAINSORTNO,SUBSORTNO,COAPPLICANT,PRIORITY,AGENCY,BULLETINNO,CAPTION,EXPORTSTATUS,ACCREDITDATE,ENDDATE,LEGALCODE,PGUID,PLEVEL,LEGALDATE,CHECKSTATE,LASTMODIFYDATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE,oldBACKGROUND,oldSCIENCE,oldSCIENCEPRO,oldAPPLYAREA,IsStatistics,OldSummary)");
			strSql.Append(" values (");
			strSql.Append("@PATENTNAME,@APPLYTYPE,@PATENTTYPE,@PATENTNO,@STATENAME,@APPLYDATE,@APPLICANT,@INVENTOR,@PROJECTBACKGROUND,@PROJECTDEPARTMENT,@PROJECTNAME,@PROJECTNO,@APPTECHNOLOGY,@APPPRODUCT,@PRODUCTNAME,@APPCHILDCLASSNAME,@COMPONENT,@CUSTOMIZEDDATA,@LEGALSTATUS,@MAINSORTNO,@SUBSORTNO,@COAPPLICANT,@PRIORITY,@AGENCY,@BULLETINNO,@CAPTION,@EXPORTSTATUS,@ACCREDITDATE,@ENDDATE,@LEGALCODE,@PGUID,@PLEVEL,@LEGALDATE,@CHECKSTATE,@LASTMODIFYDATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE,@oldBACKGROUND,@oldSCIENCE,@oldSCIENCEPRO,@oldAPPLYAREA,@IsStatistics,@OldSummary)");
			// Integer, Date and Guid entries carry no text length; VarChar entries carry their
			// width, from 50 up to 9999 for the last one.
			OleDbParameter[] parameters = {
					new OleDbParameter("@PATENTNAME", OleDbType.VarChar,255),
					new OleDbParameter("@APPLYTYPE", OleDbType.VarChar,255),
					new OleDbParameter("@PATENTTYPE", OleDbType.VarChar,255),
					new OleDbParameter("@PATENTNO", OleDbType.VarChar,50),
					new OleDbParameter("@STATENAME", OleDbType.VarChar,255),
					new OleDbParameter("@APPLYDATE", OleDbType.Date),
					new OleDbParameter("@APPLICANT", OleDbType.VarChar,255),
					new OleDbParameter("@INVENTOR", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTBACKGROUND", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar,100),
					new OleDbParameter("@PROJECTNAME", OleDbType.VarChar,100),
					new OleDbParameter("@PROJECTNO", OleDbType.VarChar,100),
					new OleDbParameter("@APPTECHNOLOGY", OleDbType.VarChar,255),
					new OleDbParameter("@APPPRODUCT", OleDbType.VarChar,255),
					new OleDbParameter("@PRODUCTNAME", OleDbType.VarChar,100),
					new OleDbParameter("@APPCHILDCLASSNAME", OleDbType.VarChar,100),
					new OleDbParameter("@COMPONENT", OleDbType.VarChar,100),
					new OleDbParameter("@CUSTOMIZEDDATA", OleDbType.VarChar,255),
					new OleDbParameter("@LEGALSTATUS", OleDbType.Integer,4),
					new OleDbParameter("@MAINSORTNO", OleDbType.VarChar,50),
					new OleDbParameter("@SUBSORTNO", OleDbType.VarChar,50),
					new OleDbParameter("@COAPPLICANT", OleDbType.VarChar,50),
					new OleDbParameter("@PRIORITY", OleDbType.VarChar,255),
					new OleDbParameter("@AGENCY", OleDbType.VarChar,100),
					new OleDbParameter("@BULLETINNO", OleDbType.VarChar,50),
					new OleDbParameter("@CAPTION", OleDbType.VarChar,255),
					new OleDbParameter("@EXPORTSTATUS", OleDbType.Integer,4),
					new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
					new OleDbParameter("@ENDDATE", OleDbType.Date),
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@PLEVEL", OleDbType.Integer,4),
					new OleDbParameter("@LEGALDATE", OleDbType.Date),
					new OleDbParameter("@CHECKSTATE", OleDbType.Integer,4),
					new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
					new OleDbParameter("@BATCHID", OleDbType.Integer,4),
					new OleDbParameter("@CORPID", OleDbType.Integer,4),
					new OleDbParameter("@UNITNAME", OleDbType.VarChar,255),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@USERNAME", OleDbType.VarChar,255),
					new OleDbParameter("@OPRDATE", OleDbType.Date),
					new OleDbParameter("@oldBACKGROUND", OleDbType.Integer,4),
					new OleDbParameter("@oldSCIENCE", OleDbType.Integer,4),
					new OleDbParameter("@oldSCIENCEPRO", OleDbType.VarChar,255),
					new OleDbParameter("@oldAPPLYAREA", OleDbType.Integer,4),
					new OleDbParameter("@IsStatistics", OleDbType.Integer,4),
					new OleDbParameter("@OldSummary", OleDbType.VarChar,9999)};
			// Assignments follow the array index by index; for example index 5 is APPLYDATE, the
			// sixth placeholder, and an extra or missing line would shift every later value onto
			// the wrong column.
			parameters[0].Value = model.PATENTNAME;
			parameters[1].Value = model.APPLYTYPE;
			parameters[2].Value = model.PATENTTYPE;
			parameters[3].Value = model.PATENTNO;
			parameters[4].Value = model.STATENAME;
			parameters[5].Value = model.APPLYDATE;
			parameters[6].Value = model.APPLICANT;
			parameters[7].Value = model.INVENTOR;
			parameters[8].Value = model.PROJECTBACKGROUND;
			parameters[9].Value = model.PROJECTDEPARTMENT;
			parameters[10].Value = model.PROJECTNAME;
			parameters[11].Value = model.PROJECTNO;
			parameters[12].Value = model.APPTECHNOLOGY;
			parameters[13].Value = model.APPPRODUCT;
			parameters[14].Value = model.PRODUCTNAME;
			parameters[15].Value = model.APPCHILDCLASSNAME;
			parameters[16].Value = model.COMPONENT;
			parameters[17].Value = model.CUSTOMIZEDDATA;
			// LEGALSTATUS, at index 18, is written only here; Update does not include it.
			parameters[18].Value = model.LEGALSTATUS;
			parameters[19].Value = model.MAINSORTNO;
			parameters[20].Value = model.SUBSORTNO;
			parameters[21].Value = model.COAPPLICANT;
			parameters[22].Value = model.PRIORITY;
			parameters[23].Value = model.AGENCY;
			parameters[24].Value = model.BULLETINNO;
			parameters[25].Value = model.CAPTION;
			parameters[26].Value = model.EXPORTSTATUS;
			// ACCREDITDATE and ENDDATE (27 and 28) are insert-only, as is LEGALDATE at 32.
			parameters[27].Value = model.ACCREDITDATE;
			parameters[28].Value = model.ENDDATE;
			parameters[29].Value = model.LEGALCODE;
			parameters[30].Value = model.PGUID;
			parameters[31].Value = model.PLEVEL;
			parameters[32].Value = model.LEGALDATE;
			parameters[33].Value = model.CHECKSTATE;
			parameters[34].Value = model.LASTMODIFYDATE;
			// BATCHID through OPRDATE (35 to 40) are set only at insert, so the record keeps these
			// values through later updates.
			parameters[35].Value = model.BATCHID;
			parameters[36].Value = model.CORPID;
			parameters[37].Value = model.UNITNAME;
			parameters[38].Value = model.USERID;
			parameters[39].Value = model.USERNAME;
			parameters[40].Value = model.OPRDATE;
			// The old-prefixed fields are integers except oldSCIENCEPRO, which is text.
			parameters[41].Value = model.oldBACKGROUND;
			parameters[42].Value = model.oldSCIENCE;
			parameters[43].Value = model.oldSCIENCEPRO;
			parameters[44].Value = model.oldAPPLYAREA;
			parameters[45].Value = model.IsStatistics;
			// The last element; its parameter name differs in case from the property, which has no
			// effect since binding follows position.
			parameters[46].Value = model.oldSummary;

			// The list copy matches the base helper's IDataParameter list argument.
			return Insert(strSql.ToString(), new List<IDataParameter>(parameters));
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(PatentReport.Model.Patents model)
		{
			// Only 32 columns are rewritten; any column left out of this list keeps its stored
			// value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Patents] set ");
			strSql.Append("PATENTNAME=@PATENTNAME,");
			strSql.Append("APPLYTYPE=@APPLYTYPE,");
			strSql.Append("PATENTTYPE=@PATENTTYPE,");
			strSql.Append("PATENTNO=@PATENTNO,");
			strSql.Append("STATENAME=@STATENAME,");
			strSql.Append("APPLYDATE=@APPLYDATE,");
			strSql.Append("APPLICANT=@APPLICANT,");
			strSql.Append("INVENTOR=@INVENTOR,");
			strSql.Append("PROJECTBACKGROUND=@PROJECTBACKGROUND,");
			strSql.Append("PROJECTDEPARTMENT=@PROJECTDEPARTMENT,");
			strSql.Append("PROJECTNAME=@PROJECTNAME,");
			strSql.Append("PROJECTNO=@PROJECTNO,");
			strSql.Append("APPTECHNOLOGY=@APPTECHNOLOGY,");
			strSql.Append("APPPRODUCT=@APPPRODUCT,");
			strSql.Append("PRODUCTNAME=@PRODUCTNAME,");
			strSql.Append("APPCHILDCLASSNAME=@APPCHILDCLASSNAME,");
			strSql.Append("COMPONENT=@COMPONENT,");
			strSql.Append("CUSTOMIZEDDATA=@CUSTOMIZEDDATA,");
			// MAINSORTNO directly follows CUSTOMIZEDDATA because LEGALSTATUS is skipped in
			// updates.
			strSql.Append("MAINSORTNO=@MAINSORTNO,");
			strSql.Append("SUBSORTNO=@SUBSORTNO,");
			strSql.Append("COAPPLICANT=@COAPPLICANT,");
			strSql.Append("PRIORITY=@PRIORITY,");
			strSql.Append("AGENCY=@AGENCY,");
			strSql.Append("BULLETINNO=@BULLETINNO,");
			strSql.Append("CAPTION=@CAPTION,");
			strSql.Append("EXPORTSTATUS=@EXPORTSTATUS,");
			// LEGALCODE directly follows EXPORTSTATUS because ACCREDITDATE and ENDDATE are
			// skipped.
			strSql.Append("LEGALCODE=@LEGALCODE,");
			strSql.Append("PGUID=@PGUID,");
			strSql.Append("PLEVEL=@PLEVEL,");
			strSql.Append("CHECKSTATE=@CHECKSTATE,");
			strSql.Append("LASTMODIFYDATE=@LASTMODIFYDATE");
			// The leading comma is needed because the LASTMODIFYDATE line before it ends without
			// one.
			strSql.Append(",oldSummary=@oldSummary");
			// ID appears only in the WHERE clause, so it is the last placeholder and its parameter
			// must be last.
			strSql.Append(" where ID=@ID ");
			// 33 entries: 32 SET values followed by @ID; the OldSummary name differs in case from
			// its placeholder, which matters only for order.
			OleDbParameter[] parameters = {
					new OleDbParameter("@PATENTNAME", OleDbType.VarChar,255),
					new OleDbParameter("@APPLYTYPE", OleDbType.VarChar,255),
					new OleDbParameter("@PATENTTYPE", OleDbType.VarChar,255),
					new OleDbParameter("@PATENTNO", OleDbType.VarChar,50),
					new OleDbParameter("@STATENAME", OleDbType.VarChar,255),
					new OleDbParameter("@APPLYDATE", OleDbType.Date),
					new OleDbParameter("@APPLICANT", OleDbType.VarChar,255),
					new OleDbParameter("@INVENTOR", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTBACKGROUND", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar,100),
					new OleDbParameter("@PROJECTNAME", OleDbType.VarChar,100),
					new OleDbParameter("@PROJECTNO", OleDbType.VarChar,100),
					new OleDbParameter("@APPTECHNOLOGY", OleDbType.VarChar,255),
					new OleDbParameter("@APPPRODUCT", OleDbType.VarChar,255),
					new OleDbParameter("@PRODUCTNAME", OleDbType.VarChar,100),
					new OleDbParameter("@APPCHILDCLASSNAME", OleDbType.VarChar,100),
					new OleDbParameter("@COMPONENT", OleDbType.VarChar,100),
					new OleDbParameter("@CUSTOMIZEDDATA", OleDbType.VarChar,255),
					new OleDbParameter("@MAINSORTNO", OleDbType.VarChar,50),
					new OleDbParameter("@SUBSORTNO", OleDbType.VarChar,50),
					new OleDbParameter("@COAPPLICANT", OleDbType.VarChar,50),
					new OleDbParameter("@PRIORITY", OleDbType.VarChar,255),
					new OleDbParameter("@AGENCY", OleDbType.VarChar,100),
					new OleDbParameter("@BULLETINNO", OleDbType.VarChar,50),
					new OleDbParameter("@CAPTION", OleDbType.VarChar,255),
					new OleDbParameter("@EXPORTSTATUS", OleDbType.Integer,4),
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@PLEVEL", OleDbType.Integer,4),
					new OleDbParameter("@CHECKSTATE", OleDbType.Integer,4),
					new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
					new OleDbParameter("@OldSummary", OleDbType.VarChar,9999),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			// Indexes here run 0 to 32 and differ from Add, which has LEGALSTATUS at 18.
			parameters[0].Value = model.PATENTNAME;
			parameters[1].Value = model.APPLYTYPE;
			parameters[2].Value = model.PATENTTYPE;
			parameters[3].Value = model.PATENTNO;
			parameters[4].Value = model.STATENAME;
			parameters[5].Value = model.APPLYDATE;
			parameters[6].Value = model.APPLICANT;
			parameters[7].Value = model.INVENTOR;
			parameters[8].Value = model.PROJECTBACKGROUND;
			parameters[9].Value = model.PROJECTDEPARTMENT;
			parameters[10].Value = model.PROJECTNAME;
			parameters[11].Value = model.PROJECTNO;
			parameters[12].Value = model.APPTECHNOLOGY;
			parameters[13].Value = model.APPPRODUCT;
			parameters[14].Value = model.PRODUCTNAME;
			parameters[15].Value = model.APPCHILDCLASSNAME;
			parameters[16].Value = model.COMPONENT;
			parameters[17].Value = model.CUSTOMIZEDDATA;
			// MAINSORTNO is index 18 here but 19 in Add, because this method drops LEGALSTATUS;
			// copying assignment lines between the two methods needs reindexing.
			parameters[18].Value = model.MAINSORTNO;
			parameters[19].Value = model.SUBSORTNO;
			parameters[20].Value = model.COAPPLICANT;
			parameters[21].Value = model.PRIORITY;
			parameters[22].Value = model.AGENCY;
			parameters[23].Value = model.BULLETINNO;
			parameters[24].Value = model.CAPTION;
			parameters[25].Value = model.EXPORTSTATUS;
			parameters[26].Value = model.LEGALCODE;
			parameters[27].Value = model.PGUID;
			parameters[28].Value = model.PLEVEL;
			parameters[29].Value = model.CHECKSTATE;
			parameters[30].Value = model.LASTMODIFYDATE;
			// Index 31 feeds the oldSummary placeholder, the last SET column.
			parameters[31].Value = model.oldSummary;
			// Index 32 feeds the WHERE clause; an ID matching no row makes the statement update
			// nothing.
			parameters[32].Value = model.ID;

			// These argument types select the base class's Update overload rather than this
			// method.
			return Update(strSql.ToString(), new List<IDataParameter>(parameters));
		}

		#endregion
	}
}
