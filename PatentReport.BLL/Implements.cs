/*
 * Turns an Implements model into parameterized OLE DB insert and update statements and passes the
 * SQL text with its parameter list to the base class's Insert and Update helpers. The constructor
 * must succeed first, since it checks that the base class produced a data-access object
 * implementing IImplements. Both methods build the SQL text, declare typed parameters, and then
 * copy model properties into them by array index. OLE DB binds parameters by position, not by
 * name, so the order of placeholders in the SQL, the parameter array and the index assignments
 * must all agree.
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
    public class Implements : BaseBLL<PatentReport.Model.Implements>
    {
        /// <summary>
        /// Type name handed to the base constructor; it is also the message of the exception thrown
        /// when the cast below fails.
        /// </summary>
        private const string _Type = "Implements";
        /// <summary>
        /// Typed view of the base class's Dal, assigned once in the constructor and never null once
        /// construction has finished.
        /// </summary>
        private IImplements _Dal = null;

        public Implements()
            : base(_Type)
        {
            // The "as" cast yields null instead of throwing on a type mismatch, so the check below
            // turns a wrong data-access object into an immediate failure rather than a later one.
            _Dal = Dal as IImplements;
            if (_Dal == null)
            {
                throw new NullReferenceException(_Type);
            }
        }

		
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(PatentReport.Model.Implements model)
		{
			// ID is not in the column list; only Update uses it, to pick the row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Implements] (");
			strSql.Append("IMPLEMENTTYPE,PRODUCTIONVALUE,UNIMPLEMENTEDREASON,LICENSEE,LICENSEETYPE,LICENSEFEE,TRANSFERTYPE,TRANSFEREE,TRANSFERFEE,REMARKS,EFFECTIVEDATE,USERID,PGUID)");
			strSql.Append(" values (");
			strSql.Append("@IMPLEMENTTYPE,@PRODUCTIONVALUE,@UNIMPLEMENTEDREASON,@LICENSEE,@LICENSEETYPE,@LICENSEFEE,@TRANSFERTYPE,@TRANSFEREE,@TRANSFERFEE,@REMARKS,@EFFECTIVEDATE,@USERID,@PGUID)");
			// Array order must match the placeholder order in the values list above, because
			// binding is positional; Integer, Double, Date and Guid entries carry no text length,
			// while VarChar entries carry their column width.
			OleDbParameter[] parameters = {
					new OleDbParameter("@IMPLEMENTTYPE", OleDbType.Integer,4),
					new OleDbParameter("@PRODUCTIONVALUE", OleDbType.VarChar,255),
					new OleDbParameter("@UNIMPLEMENTEDREASON", OleDbType.VarChar,255),
					new OleDbParameter("@LICENSEE", OleDbType.VarChar,50),
					new OleDbParameter("@LICENSEETYPE", OleDbType.VarChar,255),
					new OleDbParameter("@LICENSEFEE", OleDbType.Double),
					new OleDbParameter("@TRANSFERTYPE", OleDbType.VarChar,255),
					new OleDbParameter("@TRANSFEREE", OleDbType.VarChar,50),
					new OleDbParameter("@TRANSFERFEE", OleDbType.Double),
					new OleDbParameter("@REMARKS", OleDbType.VarChar,255),
					new OleDbParameter("@EFFECTIVEDATE", OleDbType.Date),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@PGUID", OleDbType.Guid)};
			// Index i here is the i-th placeholder, for example index 10 feeds @EFFECTIVEDATE, the
			// eleventh column in the insert list.
			parameters[0].Value = model.IMPLEMENTTYPE;
			parameters[1].Value = model.PRODUCTIONVALUE;
			parameters[2].Value = model.UNIMPLEMENTEDREASON;
			parameters[3].Value = model.LICENSEE;
			parameters[4].Value = model.LICENSEETYPE;
			parameters[5].Value = model.LICENSEFEE;
			parameters[6].Value = model.TRANSFERTYPE;
			parameters[7].Value = model.TRANSFEREE;
			parameters[8].Value = model.TRANSFERFEE;
			parameters[9].Value = model.REMARKS;
			parameters[10].Value = model.EFFECTIVEDATE;
			parameters[11].Value = model.USERID;
			parameters[12].Value = model.PGUID;

			// The array is copied into a list because the base helper takes IDataParameter items
			// rather than an OleDbParameter array.
			return Insert(strSql.ToString(), new List<IDataParameter>(parameters));
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(PatentReport.Model.Implements model)
		{
			// Every data column is overwritten from the model, so properties left unset on the
			// model replace the stored values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Implements] set ");
			strSql.Append("IMPLEMENTTYPE=@IMPLEMENTTYPE,");
			strSql.Append("PRODUCTIONVALUE=@PRODUCTIONVALUE,");
			strSql.Append("UNIMPLEMENTEDREASON=@UNIMPLEMENTEDREASON,");
			strSql.Append("LICENSEE=@LICENSEE,");
			strSql.Append("LICENSEETYPE=@LICENSEETYPE,");
			strSql.Append("LICENSEFEE=@LICENSEFEE,");
			strSql.Append("TRANSFERTYPE=@TRANSFERTYPE,");
			strSql.Append("TRANSFEREE=@TRANSFEREE,");
			strSql.Append("TRANSFERFEE=@TRANSFERFEE,");
			strSql.Append("REMARKS=@REMARKS,");
			strSql.Append("EFFECTIVEDATE=@EFFECTIVEDATE,");
			strSql.Append("USERID=@USERID,");
			strSql.Append("PGUID=@PGUID");
			strSql.Append(" where ID=@ID ");
			// @ID comes last because its placeholder appears last, in the WHERE clause.
			OleDbParameter[] parameters = {
					new OleDbParameter("@IMPLEMENTTYPE", OleDbType.Integer,4),
					new OleDbParameter("@PRODUCTIONVALUE", OleDbType.VarChar,255),
					new OleDbParameter("@UNIMPLEMENTEDREASON", OleDbType.VarChar,255),
					new OleDbParameter("@LICENSEE", OleDbType.VarChar,50),
					new OleDbParameter("@LICENSEETYPE", OleDbType.VarChar,255),
					new OleDbParameter("@LICENSEFEE", OleDbType.Double),
					new OleDbParameter("@TRANSFERTYPE", OleDbType.VarChar,255),
					new OleDbParameter("@TRANSFEREE", OleDbType.VarChar,50),
					new OleDbParameter("@TRANSFERFEE", OleDbType.Double),
					new OleDbParameter("@REMARKS", OleDbType.VarChar,255),
					new OleDbParameter("@EFFECTIVEDATE", OleDbType.Date),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.IMPLEMENTTYPE;
			parameters[1].Value = model.PRODUCTIONVALUE;
			parameters[2].Value = model.UNIMPLEMENTEDREASON;
			parameters[3].Value = model.LICENSEE;
			parameters[4].Value = model.LICENSEETYPE;
			parameters[5].Value = model.LICENSEFEE;
			parameters[6].Value = model.TRANSFERTYPE;
			parameters[7].Value = model.TRANSFEREE;
			parameters[8].Value = model.TRANSFERFEE;
			parameters[9].Value = model.REMARKS;
			parameters[10].Value = model.EFFECTIVEDATE;
			parameters[11].Value = model.USERID;
			parameters[12].Value = model.PGUID;
			// Index 13 is the row key: a model whose ID matches no row makes the statement change
			// nothing.
			parameters[13].Value = model.ID;

			// With a string and a list as arguments, this call resolves to the base class's Update
			// overload rather than to this method.
			return Update(strSql.ToString(), new List<IDataParameter>(parameters));
		}

		#endregion

	}
}
