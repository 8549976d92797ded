/*
 * Writes intellectual-property records into an Access database file, Patent.mdb, that sits in the
 * application's base directory, and removes patents together with their dependent rows and
 * folders. Every method runs on the one connection field, so ConnOpen must come before any other
 * call and ConnClose after the last. The exist methods count rows by a record number, the Insert
 * methods add a full row, and the Update methods rewrite one by that number. Data moves from a
 * model object into positional OleDb parameters, and then through the private Insert or the raw
 * ExecuteSql. Failures come back as -1, false or null instead of as exceptions.
 */
using PatentReport.Model;
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace PatentReport.Main
{
  /// <summary>
  /// Holds no state besides the connection. Every public method builds a fresh command, so repeated
  /// calls on one instance share only that connection and whatever state it is in.
  /// </summary>
  public class exceldata
  {
    /// <summary>
    /// Created once per instance but not opened here. The Jet 4.0 OLE DB provider opens the .mdb
    /// file named by Data Source. The path is BaseDirectory with "Patent.mdb" appended directly, so
    /// it depends on BaseDirectory ending with a separator, as the "Patents\\" folder paths further
    /// down do as well.
    /// </summary>
    private OleDbConnection conn = new OleDbConnection(string.Concat("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=", AppDomain.CurrentDomain.BaseDirectory, "Patent.mdb"));

    /// <summary>
    /// Must run before any query, insert, update or delete in this class. None of those methods
    /// opens the connection, and a command on a closed connection throws inside their try blocks,
    /// which turns into -1, false or null. The Open call itself is not guarded, so a missing or
    /// locked Patent.mdb throws to the caller.
    /// </summary>
    public void ConnOpen()
    {
      this.conn.Open();
    }

    /// <summary>
    /// Ends the session that ConnOpen began. OleDbConnection.Close may be called on a connection
    /// that is already closed without throwing, so calling this twice is harmless.
    /// </summary>
    public void ConnClose()
    {
      this.conn.Close();
    }

    /// <summary>
    /// Runs sql as text, with no parameters, and returns the number of rows affected. Any exception
    /// becomes -1: a closed connection, a syntax error or an unknown table. Here it is only given
    /// delete statements whose only varying part is a pguid, placed inside braces.
    /// </summary>
    public int ExecuteSql(string sql)
    {
      try
      {
        return new OleDbCommand(sql, this.conn).ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        return -1;
      }
    }

    /// <summary>
    /// Runs any parameterized non-query, not only inserts; the Update methods and one delete use it
    /// too. Parameters are added in array order, which must match the placeholder order in sql. It
    /// returns rows affected, or -1 on any exception, as ExecuteSql does, so a failure is not
    /// taken for no matching row. An OleDbParameter already in another command's collection
    /// cannot be added again, so each caller builds fresh ones.
    /// </summary>
    private int Insert(string sql, OleDbParameter[] paras)
    {
      try
      {
        OleDbCommand oleDbCommand = new OleDbCommand(sql, this.conn);
        for (int index = 0; index < paras.Length; ++index)
          oleDbCommand.Parameters.Add(paras[index]);
        return oleDbCommand.ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        return -1;
      }
    }

    /// <summary>
    /// Builds a 255-character text parameter for the existence lookups and the delete by number and
    /// legal code. A null value is sent as an empty string. A null number is therefore compared
    /// with empty text, and matches only rows whose field holds an empty string.
    /// </summary>
    private OleDbParameter TextParameter(string name, string value)
    {
      OleDbParameter parameter = new OleDbParameter(name, OleDbType.VarChar, 255);
      parameter.Value = value ?? string.Empty;
      return parameter;
    }

    /// <summary>
    /// Returns true when the Count(*) query sql finds at least one row. The parameters are bound in
    /// the order given, which must match the order of the placeholders in sql. The result is false
    /// on any exception, so a lookup that fails reads the same as no matching row.
    /// </summary>
    private bool isExist(string sql, params OleDbParameter[] paras)
    {
      try
      {
        OleDbCommand oleDbCommand = new OleDbCommand(sql, this.conn);
        for (int index = 0; index < paras.Length; ++index)
          oleDbCommand.Parameters.Add(paras[index]);
        // The unboxing cast only succeeds when the scalar comes back as a boxed int. Any other
        // result type throws InvalidCastException, which is caught and turned into false. A count
        // of 3 gives true, just as a count of 1 does.
        return (int) oleDbCommand.ExecuteScalar() != 0;
      }
      catch (Exception ex)
      {
        return false;
      }
    }

    /// <summary>
    /// Looks for TRADEMARKNO equal to trademarkno. The result is true for one or more matching
    /// rows, so duplicate numbers are not reported as such. A null trademarkno is searched as an
    /// empty string.
    /// </summary>
    public bool existtrademark(string trademarkno)
    {
      return this.isExist("select Count(*) from Trademarks where TRADEMARKNO=@TRADEMARKNO", this.TextParameter("@TRADEMARKNO", trademarkno));
    }

    /// <summary>
    /// Adds one Trademarks row with 26 columns and returns 1 on success or -1 on any error. The
    /// column list, the placeholder list, the parameter array and the value assignments must all
    /// keep the same order. For example, a new column added as the 10th entry must be the 10th in
    /// all four places, because OleDb binds by position.
    /// </summary>
    public int TrademarkInsert(Trademarks model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("insert into [Trademarks] (");
      stringBuilder.Append("TRADEMARKNAME,TRADEMARKNO,REGISTERDATE,REGISTERTYPE,WELLKNOWTRADEMARK,WELLKNOWTRADEMARKDATE,WELLKNOWTRADEMARKORGAN,FAMOUSTRADEMARK,FAMOUSTRADEMARKDATE,FAMOUSTRADEMARKORGAN,APPLICANT,VALIDITYPERIOD,EXTENDVALIDITYPERIOD,IPCS,REGISTERUNIT,CREATEDATE,LEGALCODE,PGUID,LASTMODIFYDATE,CHECKSTATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE)");
      stringBuilder.Append(" values (");
      stringBuilder.Append("@TRADEMARKNAME,@TRADEMARKNO,@REGISTERDATE,@REGISTERTYPE,@WELLKNOWTRADEMARK,@WELLKNOWTRADEMARKDATE,@WELLKNOWTRADEMARKORGAN,@FAMOUSTRADEMARK,@FAMOUSTRADEMARKDATE,@FAMOUSTRADEMARKORGAN,@APPLICANT,@VALIDITYPERIOD,@EXTENDVALIDITYPERIOD,@IPCS,@REGISTERUNIT,@CREATEDATE,@LEGALCODE,@PGUID,@LASTMODIFYDATE,@CHECKSTATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE)");
      // Text fields are capped at 255 characters, flags and ids are 4-byte integers, dates use
      // OleDbType.Date, and PGUID is sent as a Guid.
      OleDbParameter[] paras = new OleDbParameter[26]
      {
        new OleDbParameter("@TRADEMARKNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@TRADEMARKNO", OleDbType.VarChar, 255),
        new OleDbParameter("@REGISTERDATE", OleDbType.Date),
        new OleDbParameter("@REGISTERTYPE", OleDbType.Integer, 4),
        new OleDbParameter("@WELLKNOWTRADEMARK", OleDbType.Integer, 4),
        new OleDbParameter("@WELLKNOWTRADEMARKDATE", OleDbType.Date),
        new OleDbParameter("@WELLKNOWTRADEMARKORGAN", OleDbType.VarChar, 255),
        new OleDbParameter("@FAMOUSTRADEMARK", OleDbType.Integer, 4),
        new OleDbParameter("@FAMOUSTRADEMARKDATE", OleDbType.Date),
        new OleDbParameter("@FAMOUSTRADEMARKORGAN", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLICANT", OleDbType.VarChar, 255),
        new OleDbParameter("@VALIDITYPERIOD", OleDbType.Date),
        new OleDbParameter("@EXTENDVALIDITYPERIOD", OleDbType.Date),
        new OleDbParameter("@IPCS", OleDbType.VarChar, 255),
        new OleDbParameter("@REGISTERUNIT", OleDbType.VarChar, 255),
        new OleDbParameter("@CREATEDATE", OleDbType.Date),
        new OleDbParameter("@LEGALCODE", OleDbType.VarChar, 255),
        new OleDbParameter("@PGUID", OleDbType.Guid),
        new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
        new OleDbParameter("@CHECKSTATE", OleDbType.Integer, 4),
        new OleDbParameter("@BATCHID", OleDbType.Integer, 4),
        new OleDbParameter("@CORPID", OleDbType.Integer, 4),
        new OleDbParameter("@UNITNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@USERID", OleDbType.Integer, 4),
        new OleDbParameter("@USERNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@OPRDATE", OleDbType.Date)
      };
      // Each value is copied straight from the model with no conversion. Index i here must be the
      // parameter declared i-th above. Shifting one index would put, say, a date into a text slot,
      // and the statement would fail with -1.
      paras[0].Value = model.TRADEMARKNAME;
      paras[1].Value = model.TRADEMARKNO;
      paras[2].Value = model.REGISTERDATE;
      paras[3].Value = model.REGISTERTYPE;
      paras[4].Value = model.WELLKNOWTRADEMARK;
      paras[5].Value = model.WELLKNOWTRADEMARKDATE;
      paras[6].Value = model.WELLKNOWTRADEMARKORGAN;
      paras[7].Value = model.FAMOUSTRADEMARK;
      paras[8].Value = model.FAMOUSTRADEMARKDATE;
      paras[9].Value = model.FAMOUSTRADEMARKORGAN;
      paras[10].Value = model.APPLICANT;
      paras[11].Value = model.VALIDITYPERIOD;
      paras[12].Value = model.EXTENDVALIDITYPERIOD;
      paras[13].Value = model.IPCS;
      paras[14].Value = model.REGISTERUNIT;
      paras[15].Value = model.CREATEDATE;
      paras[16].Value = model.LEGALCODE;
      paras[17].Value = model.PGUID;
      paras[18].Value = model.LASTMODIFYDATE;
      paras[19].Value = model.CHECKSTATE;
      paras[20].Value = model.BATCHID;
      paras[21].Value = model.CORPID;
      paras[22].Value = model.UNITNAME;
      paras[23].Value = model.USERID;
      paras[24].Value = model.USERNAME;
      paras[25].Value = model.OPRDATE;
      // The text of the statement is finished only after all Appends, so it is turned into a
      // string once, here, and passed to Insert together with the filled array.
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// Matches on TRADEMARKNO, so every row with that number is changed and the number itself is
    /// never rewritten. BATCHID, CORPID, UNITNAME, USERID, USERNAME and OPRDATE keep their
    /// insert-time values. Returns rows affected, 0 when none match, or -1 on error.
    /// </summary>
    public int TrademarkUpdate(Trademarks model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("update [Trademarks] set ");
      // The number used as the key is not in this SET list, so the WHERE clause can find the row
      // by TRADEMARKNO without changing that value.
      stringBuilder.Append("TRADEMARKNAME=@TRADEMARKNAME,");
      stringBuilder.Append("REGISTERDATE=@REGISTERDATE,");
      stringBuilder.Append("REGISTERTYPE=@REGISTERTYPE,");
      stringBuilder.Append("WELLKNOWTRADEMARK=@WELLKNOWTRADEMARK,");
      stringBuilder.Append("WELLKNOWTRADEMARKDATE=@WELLKNOWTRADEMARKDATE,");
      stringBuilder.Append("WELLKNOWTRADEMARKORGAN=@WELLKNOWTRADEMARKORGAN,");
      stringBuilder.Append("FAMOUSTRADEMARK=@FAMOUSTRADEMARK,");
      stringBuilder.Append("FAMOUSTRADEMARKDATE=@FAMOUSTRADEMARKDATE,");
      stringBuilder.Append("FAMOUSTRADEMARKORGAN=@FAMOUSTRADEMARKORGAN,");
      stringBuilder.Append("APPLICANT=@APPLICANT,");
      stringBuilder.Append("VALIDITYPERIOD=@VALIDITYPERIOD,");
      stringBuilder.Append("EXTENDVALIDITYPERIOD=@EXTENDVALIDITYPERIOD,");
      stringBuilder.Append("IPCS=@IPCS,");
      stringBuilder.Append("REGISTERUNIT=@REGISTERUNIT,");
      stringBuilder.Append("CREATEDATE=@CREATEDATE,");
      stringBuilder.Append("LEGALCODE=@LEGALCODE,");
      stringBuilder.Append("PGUID=@PGUID,");
      stringBuilder.Append("LASTMODIFYDATE=@LASTMODIFYDATE,");
      // As the last SET item this has no trailing comma, and the WHERE text that follows starts
      // with a space. Adding a column after this one needs a comma here.
      stringBuilder.Append("CHECKSTATE=@CHECKSTATE");
      stringBuilder.Append(" where TRADEMARKNO=@TRADEMARKNO ");
      // There are 20 parameters: the 19 SET values in clause order, then @TRADEMARKNO, which
      // belongs to the WHERE clause and so must stay last.
      OleDbParameter[] paras = new OleDbParameter[20]
      {
        new OleDbParameter("@TRADEMARKNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@REGISTERDATE", OleDbType.Date),
        new OleDbParameter("@REGISTERTYPE", OleDbType.Integer, 4),
        new OleDbParameter("@WELLKNOWTRADEMARK", OleDbType.Integer, 4),
        new OleDbParameter("@WELLKNOWTRADEMARKDATE", OleDbType.Date),
        new OleDbParameter("@WELLKNOWTRADEMARKORGAN", OleDbType.VarChar, 255),
        new OleDbParameter("@FAMOUSTRADEMARK", OleDbType.Integer, 4),
        new OleDbParameter("@FAMOUSTRADEMARKDATE", OleDbType.Date),
        new OleDbParameter("@FAMOUSTRADEMARKORGAN", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLICANT", OleDbType.VarChar, 255),
        new OleDbParameter("@VALIDITYPERIOD", OleDbType.Date),
        new OleDbParameter("@EXTENDVALIDITYPERIOD", OleDbType.Date),
        new OleDbParameter("@IPCS", OleDbType.VarChar, 255),
        new OleDbParameter("@REGISTERUNIT", OleDbType.VarChar, 255),
        new OleDbParameter("@CREATEDATE", OleDbType.Date),
        new OleDbParameter("@LEGALCODE", OleDbType.VarChar, 255),
        new OleDbParameter("@PGUID", OleDbType.Guid),
        new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
        new OleDbParameter("@CHECKSTATE", OleDbType.Integer, 4),
        new OleDbParameter("@TRADEMARKNO", OleDbType.VarChar, 255)
      };
      paras[0].Value = model.TRADEMARKNAME;
      paras[1].Value = model.REGISTERDATE;
      paras[2].Value = model.REGISTERTYPE;
      paras[3].Value = model.WELLKNOWTRADEMARK;
      paras[4].Value = model.WELLKNOWTRADEMARKDATE;
      paras[5].Value = model.WELLKNOWTRADEMARKORGAN;
      paras[6].Value = model.FAMOUSTRADEMARK;
      paras[7].Value = model.FAMOUSTRADEMARKDATE;
      paras[8].Value = model.FAMOUSTRADEMARKORGAN;
      paras[9].Value = model.APPLICANT;
      paras[10].Value = model.VALIDITYPERIOD;
      paras[11].Value = model.EXTENDVALIDITYPERIOD;
      paras[12].Value = model.IPCS;
      paras[13].Value = model.REGISTERUNIT;
      paras[14].Value = model.CREATEDATE;
      paras[15].Value = model.LEGALCODE;
      paras[16].Value = model.PGUID;
      paras[17].Value = model.LASTMODIFYDATE;
      paras[18].Value = model.CHECKSTATE;
      // The key value goes into the final slot, to match its place at the end of the statement.
      paras[19].Value = model.TRADEMARKNO;
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// Counts rows in softwares whose SOFTWARENO equals softwareno. Access table names are not
    /// case-sensitive, so this is the same table that SoftwareInsert writes to as [Softwares].
    /// </summary>
    public bool existsoftware(string softwareno)
    {
      return this.isExist("select Count(*) from softwares where SOFTWARENO=@SOFTWARENO", this.TextParameter("@SOFTWARENO", softwareno));
    }

    /// <summary>
    /// Adds one Softwares row with 21 columns and returns 1 on success or -1 on error. The column,
    /// placeholder, parameter and value orders must stay aligned, as in TrademarkInsert.
    /// </summary>
    public int SoftwareInsert(Softwares model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("insert into [Softwares] (");
      stringBuilder.Append("SOFTWARENAME,SOFTWARENO,REGISTERDATE,BACKGROUND,LEGALCODE,PROJECTDEPARTMENT,PROJECTNAME,PROJECTNO,CREATEDATE,REGISTERDEPART,PGUID,CHECKSTATE,COPYRIGHTOWNER,DROITTYPE,LASTMODIFYDATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE)");
      stringBuilder.Append(" values (");
      stringBuilder.Append("@SOFTWARENAME,@SOFTWARENO,@REGISTERDATE,@BACKGROUND,@LEGALCODE,@PROJECTDEPARTMENT,@PROJECTNAME,@PROJECTNO,@CREATEDATE,@REGISTERDEPART,@PGUID,@CHECKSTATE,@COPYRIGHTOWNER,@DROITTYPE,@LASTMODIFYDATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE)");
      // BACKGROUND is declared with size 0, so its length is taken from the value itself rather
      // than from the 255 limit given to the other text fields. DROITTYPE and CHECKSTATE are
      // 4-byte integers.
      OleDbParameter[] paras = new OleDbParameter[21]
      {
        new OleDbParameter("@SOFTWARENAME", OleDbType.VarChar, 255),
        new OleDbParameter("@SOFTWARENO", OleDbType.VarChar, 255),
        new OleDbParameter("@REGISTERDATE", OleDbType.Date),
        new OleDbParameter("@BACKGROUND", OleDbType.VarChar, 0),
        new OleDbParameter("@LEGALCODE", OleDbType.VarChar, 255),
        new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar, 255),
        new OleDbParameter("@PROJECTNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@PROJECTNO", OleDbType.VarChar, 255),
        new OleDbParameter("@CREATEDATE", OleDbType.Date),
        new OleDbParameter("@REGISTERDEPART", OleDbType.VarChar, 255),
        new OleDbParameter("@PGUID", OleDbType.Guid),
        new OleDbParameter("@CHECKSTATE", OleDbType.Integer, 4),
        new OleDbParameter("@COPYRIGHTOWNER", OleDbType.VarChar, 255),
        new OleDbParameter("@DROITTYPE", OleDbType.Integer, 4),
        new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
        new OleDbParameter("@BATCHID", OleDbType.Integer, 4),
        new OleDbParameter("@CORPID", OleDbType.Integer, 4),
        new OleDbParameter("@UNITNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@USERID", OleDbType.Integer, 4),
        new OleDbParameter("@USERNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@OPRDATE", OleDbType.Date)
      };
      paras[0].Value = model.SOFTWARENAME;
      paras[1].Value = model.SOFTWARENO;
      paras[2].Value = model.REGISTERDATE;
      // BACKGROUND is passed through at whatever length the model holds, since its parameter sets
      // no size.
      paras[3].Value = model.BACKGROUND;
      paras[4].Value = model.LEGALCODE;
      paras[5].Value = model.PROJECTDEPARTMENT;
      paras[6].Value = model.PROJECTNAME;
      paras[7].Value = model.PROJECTNO;
      paras[8].Value = model.CREATEDATE;
      paras[9].Value = model.REGISTERDEPART;
      paras[10].Value = model.PGUID;
      paras[11].Value = model.CHECKSTATE;
      paras[12].Value = model.COPYRIGHTOWNER;
      paras[13].Value = model.DROITTYPE;
      paras[14].Value = model.LASTMODIFYDATE;
      paras[15].Value = model.BATCHID;
      paras[16].Value = model.CORPID;
      paras[17].Value = model.UNITNAME;
      paras[18].Value = model.USERID;
      paras[19].Value = model.USERNAME;
      paras[20].Value = model.OPRDATE;
      // The result is the number of rows inserted, 1 on success. A constraint violation or a type
      // mismatch comes back as -1, not as an exception.
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// Matches on SOFTWARENO and leaves BATCHID, CORPID, UNITNAME, USERID, USERNAME and OPRDATE as
    /// they were inserted. Returns rows affected, 0 when none match, or -1 on error.
    /// </summary>
    public int SoftwareUpdate(Softwares model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("update [Softwares] set ");
      stringBuilder.Append("SOFTWARENAME=@SOFTWARENAME,");
      stringBuilder.Append("REGISTERDATE=@REGISTERDATE,");
      stringBuilder.Append("BACKGROUND=@BACKGROUND,");
      stringBuilder.Append("LEGALCODE=@LEGALCODE,");
      stringBuilder.Append("PROJECTDEPARTMENT=@PROJECTDEPARTMENT,");
      stringBuilder.Append("PROJECTNAME=@PROJECTNAME,");
      stringBuilder.Append("PROJECTNO=@PROJECTNO,");
      stringBuilder.Append("CREATEDATE=@CREATEDATE,");
      stringBuilder.Append("REGISTERDEPART=@REGISTERDEPART,");
      stringBuilder.Append("PGUID=@PGUID,");
      stringBuilder.Append("CHECKSTATE=@CHECKSTATE,");
      stringBuilder.Append("COPYRIGHTOWNER=@COPYRIGHTOWNER,");
      stringBuilder.Append("DROITTYPE=@DROITTYPE,");
      // This is the last SET item, so it has no trailing comma. SOFTWARENO comes only in the WHERE
      // clause and is never rewritten.
      stringBuilder.Append("LASTMODIFYDATE=@LASTMODIFYDATE");
      stringBuilder.Append(" where SOFTWARENO=@SOFTWARENO ");
      // There are 15 parameters: 14 SET values in clause order, then @SOFTWARENO for the WHERE
      // clause in the last slot.
      OleDbParameter[] paras = new OleDbParameter[15]
      {
        new OleDbParameter("@SOFTWARENAME", OleDbType.VarChar, 255),
        new OleDbParameter("@REGISTERDATE", OleDbType.Date),
        new OleDbParameter("@BACKGROUND", OleDbType.VarChar, 0),
        new OleDbParameter("@LEGALCODE", OleDbType.VarChar, 255),
        new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar, 255),
        new OleDbParameter("@PROJECTNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@PROJECTNO", OleDbType.VarChar, 255),
        new OleDbParameter("@CREATEDATE", OleDbType.Date),
        new OleDbParameter("@REGISTERDEPART", OleDbType.VarChar, 255),
        new OleDbParameter("@PGUID", OleDbType.Guid),
        new OleDbParameter("@CHECKSTATE", OleDbType.Integer, 4),
        new OleDbParameter("@COPYRIGHTOWNER", OleDbType.VarChar, 255),
        new OleDbParameter("@DROITTYPE", OleDbType.Integer, 4),
        new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
        new OleDbParameter("@SOFTWARENO", OleDbType.VarChar, 255)
      };
      paras[0].Value = model.SOFTWARENAME;
      paras[1].Value = model.REGISTERDATE;
      paras[2].Value = model.BACKGROUND;
      paras[3].Value = model.LEGALCODE;
      paras[4].Value = model.PROJECTDEPARTMENT;
      paras[5].Value = model.PROJECTNAME;
      paras[6].Value = model.PROJECTNO;
      paras[7].Value = model.CREATEDATE;
      paras[8].Value = model.REGISTERDEPART;
      paras[9].Value = model.PGUID;
      paras[10].Value = model.CHECKSTATE;
      paras[11].Value = model.COPYRIGHTOWNER;
      paras[12].Value = model.DROITTYPE;
      paras[13].Value = model.LASTMODIFYDATE;
      // The key goes last to match its position in the statement, since names play no part in
      // binding.
      paras[14].Value = model.SOFTWARENO;
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// Counts rows in intropatents by patentno. Unlike the two-argument existpatent, this pays no
    /// attention to a legal code.
    /// </summary>
    public bool existintropatent(string patentno)
    {
      return this.isExist("select Count(*) from intropatents where patentno=@PATENTNO", this.TextParameter("@PATENTNO", patentno));
    }

    /// <summary>
    /// Adds one IntroPatents row with 23 columns and returns 1 or -1. INTRODUCECOST is sent as a
    /// Double, and INTRODUCEREASON, with size 0, is sent at full length. APPLYTYPE, PATENTTYPE,
    /// INTRODUCETYPE and LAWSTATUS are sent as integers here.
    /// </summary>
    public int IntroPatentInsert(IntroPatents model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("insert into [IntroPatents] (");
      stringBuilder.Append("PATENTNAME,PATENTNO,APPLICANT,STATENAME,APPLYTYPE,PATENTTYPE,APPLYDATE,ACCREDITDATE,ENDDATE,INTRODUCETYPE,INTRODUCEDATE,INTRODUCECOST,INTRODUCEREASON,LEGALCODE,LAWSTATUS,PGUID,CHECKSTATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE)");
      stringBuilder.Append(" values (");
      stringBuilder.Append("@PATENTNAME,@PATENTNO,@APPLICANT,@STATENAME,@APPLYTYPE,@PATENTTYPE,@APPLYDATE,@ACCREDITDATE,@ENDDATE,@INTRODUCETYPE,@INTRODUCEDATE,@INTRODUCECOST,@INTRODUCEREASON,@LEGALCODE,@LAWSTATUS,@PGUID,@CHECKSTATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE)");
      // The order of the array must match the column list above, entry for entry. PATENTNO is the
      // second entry in both.
      OleDbParameter[] paras = new OleDbParameter[23]
      {
        new OleDbParameter("@PATENTNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@PATENTNO", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLICANT", OleDbType.VarChar, 255),
        new OleDbParameter("@STATENAME", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLYTYPE", OleDbType.Integer, 4),
        new OleDbParameter("@PATENTTYPE", OleDbType.Integer, 4),
        new OleDbParameter("@APPLYDATE", OleDbType.Date),
        new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
        new OleDbParameter("@ENDDATE", OleDbType.Date),
        new OleDbParameter("@INTRODUCETYPE", OleDbType.Integer, 4),
        new OleDbParameter("@INTRODUCEDATE", OleDbType.Date),
        new OleDbParameter("@INTRODUCECOST", OleDbType.Double),
        new OleDbParameter("@INTRODUCEREASON", OleDbType.VarChar, 0),
        new OleDbParameter("@LEGALCODE", OleDbType.VarChar, 255),
        new OleDbParameter("@LAWSTATUS", OleDbType.Integer, 4),
        new OleDbParameter("@PGUID", OleDbType.Guid),
        new OleDbParameter("@CHECKSTATE", OleDbType.Integer, 4),
        new OleDbParameter("@BATCHID", OleDbType.Integer, 4),
        new OleDbParameter("@CORPID", OleDbType.Integer, 4),
        new OleDbParameter("@UNITNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@USERID", OleDbType.Integer, 4),
        new OleDbParameter("@USERNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@OPRDATE", OleDbType.Date)
      };
      paras[0].Value = model.PATENTNAME;
      paras[1].Value = model.PATENTNO;
      paras[2].Value = model.APPLICANT;
      paras[3].Value = model.STATENAME;
      paras[4].Value = model.APPLYTYPE;
      paras[5].Value = model.PATENTTYPE;
      paras[6].Value = model.APPLYDATE;
      paras[7].Value = model.ACCREDITDATE;
      paras[8].Value = model.ENDDATE;
      paras[9].Value = model.INTRODUCETYPE;
      paras[10].Value = model.INTRODUCEDATE;
      // Sent as a Double, so the model's cost arrives with its fractional part.
      paras[11].Value = model.INTRODUCECOST;
      paras[12].Value = model.INTRODUCEREASON;
      paras[13].Value = model.LEGALCODE;
      paras[14].Value = model.LAWSTATUS;
      paras[15].Value = model.PGUID;
      paras[16].Value = model.CHECKSTATE;
      paras[17].Value = model.BATCHID;
      paras[18].Value = model.CORPID;
      paras[19].Value = model.UNITNAME;
      paras[20].Value = model.USERID;
      paras[21].Value = model.USERNAME;
      paras[22].Value = model.OPRDATE;
      // The result is the number of rows inserted, or -1 on any error.
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// Matches on PATENTNO in IntroPatents and leaves BATCHID, CORPID, UNITNAME, USERID, USERNAME
    /// and OPRDATE as they were inserted. Returns rows affected, 0 when none match, or -1 on error.
    /// </summary>
    public int IntroPatentUpdate(IntroPatents model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("update [IntroPatents] set ");
      stringBuilder.Append("PATENTNAME=@PATENTNAME,");
      stringBuilder.Append("APPLICANT=@APPLICANT,");
      stringBuilder.Append("STATENAME=@STATENAME,");
      stringBuilder.Append("APPLYTYPE=@APPLYTYPE,");
      stringBuilder.Append("PATENTTYPE=@PATENTTYPE,");
      stringBuilder.Append("APPLYDATE=@APPLYDATE,");
      stringBuilder.Append("ACCREDITDATE=@ACCREDITDATE,");
      stringBuilder.Append("ENDDATE=@ENDDATE,");
      stringBuilder.Append("INTRODUCETYPE=@INTRODUCETYPE,");
      stringBuilder.Append("INTRODUCEDATE=@INTRODUCEDATE,");
      stringBuilder.Append("INTRODUCECOST=@INTRODUCECOST,");
      stringBuilder.Append("INTRODUCEREASON=@INTRODUCEREASON,");
      stringBuilder.Append("LEGALCODE=@LEGALCODE,");
      stringBuilder.Append("LAWSTATUS=@LAWSTATUS,");
      stringBuilder.Append("PGUID=@PGUID,");
      // This is the final SET item, so it has no comma. PATENTNO stays out of the SET list because
      // it is the key used to match rows.
      stringBuilder.Append("CHECKSTATE=@CHECKSTATE");
      stringBuilder.Append(" where PATENTNO=@PATENTNO ");
      // There are 17 parameters: 16 SET values, then @PATENTNO for the WHERE clause in the last
      // position.
      OleDbParameter[] paras = new OleDbParameter[17]
      {
        new OleDbParameter("@PATENTNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLICANT", OleDbType.VarChar, 255),
        new OleDbParameter("@STATENAME", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLYTYPE", OleDbType.Integer, 4),
        new OleDbParameter("@PATENTTYPE", OleDbType.Integer, 4),
        new OleDbParameter("@APPLYDATE", OleDbType.Date),
        new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
        new OleDbParameter("@ENDDATE", OleDbType.Date),
        new OleDbParameter("@INTRODUCETYPE", OleDbType.Integer, 4),
        new OleDbParameter("@INTRODUCEDATE", OleDbType.Date),
        new OleDbParameter("@INTRODUCECOST", OleDbType.Double),
        new OleDbParameter("@INTRODUCEREASON", OleDbType.VarChar, 0),
        new OleDbParameter("@LEGALCODE", OleDbType.VarChar, 255),
        new OleDbParameter("@LAWSTATUS", OleDbType.Integer, 4),
        new OleDbParameter("@PGUID", OleDbType.Guid),
        new OleDbParameter("@CHECKSTATE", OleDbType.Integer, 4),
        new OleDbParameter("@PATENTNO", OleDbType.VarChar, 255)
      };
      paras[0].Value = model.PATENTNAME;
      paras[1].Value = model.APPLICANT;
      paras[2].Value = model.STATENAME;
      paras[3].Value = model.APPLYTYPE;
      paras[4].Value = model.PATENTTYPE;
      paras[5].Value = model.APPLYDATE;
      paras[6].Value = model.ACCREDITDATE;
      paras[7].Value = model.ENDDATE;
      paras[8].Value = model.INTRODUCETYPE;
      paras[9].Value = model.INTRODUCEDATE;
      paras[10].Value = model.INTRODUCECOST;
      paras[11].Value = model.INTRODUCEREASON;
      paras[12].Value = model.LEGALCODE;
      paras[13].Value = model.LAWSTATUS;
      paras[14].Value = model.PGUID;
      paras[15].Value = model.CHECKSTATE;
      // The key is bound last, to match its place in the WHERE clause.
      paras[16].Value = model.PATENTNO;
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// True when any Patents row has this number, whatever its legal code. Use the two-argument
    /// overload when the same number may appear under several legal codes.
    /// </summary>
    public bool existpatent(string patentno)
    {
      return this.isExist("select Count(*) from Patents where patentno=@PATENTNO", this.TextParameter("@PATENTNO", patentno));
    }

    /// <summary>
    /// Matches number and legal code together. Both values go through TextParameter, so a null code
    /// matches only rows whose code is an empty string.
    /// </summary>
    public bool existpatent(string patentno, string legalcode)
    {
      return this.isExist("select Count(*) from patents where patentno=@PATENTNO and legalcode=@LEGALCODE", this.TextParameter("@PATENTNO", patentno), this.TextParameter("@LEGALCODE", legalcode));
    }

    /// <summary>
    /// Matches on PATENTNO and LEGALCODE, like existpatent(patentno, legalcode), so rows sharing
    /// the number under other legal codes are left alone. BATCHID, CORPID, UNITNAME, USERID,
    /// USERNAME, OPRDATE, the old fields and IsStatistics are not touched and keep their
    /// insert-time values. Returns rows affected, 0 when none match, or -1 on error.
    /// </summary>
    public int PatentUpdate(Patents model)
    {
      // The SET list holds 34 columns, and the WHERE clause adds two more parameters, giving 36 in
      // all.
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("update [Patents] set ");
      stringBuilder.Append("PATENTNAME=@PATENTNAME,");
      stringBuilder.Append("APPLYTYPE=@APPLYTYPE,");
      stringBuilder.Append("PATENTTYPE=@PATENTTYPE,");
      stringBuilder.Append("STATENAME=@STATENAME,");
      stringBuilder.Append("APPLYDATE=@APPLYDATE,");
      stringBuilder.Append("APPLICANT=@APPLICANT,");
      stringBuilder.Append("INVENTOR=@INVENTOR,");
      stringBuilder.Append("PROJECTBACKGROUND=@PROJECTBACKGROUND,");
      stringBuilder.Append("PROJECTDEPARTMENT=@PROJECTDEPARTMENT,");
      stringBuilder.Append("PROJECTNAME=@PROJECTNAME,");
      stringBuilder.Append("PROJECTNO=@PROJECTNO,");
      stringBuilder.Append("APPTECHNOLOGY=@APPTECHNOLOGY,");
      stringBuilder.Append("APPPRODUCT=@APPPRODUCT,");
      stringBuilder.Append("PRODUCTNAME=@PRODUCTNAME,");
      stringBuilder.Append("APPCHILDCLASSNAME=@APPCHILDCLASSNAME,");
      stringBuilder.Append("COMPONENT=@COMPONENT,");
      stringBuilder.Append("CUSTOMIZEDDATA=@CUSTOMIZEDDATA,");
      stringBuilder.Append("LEGALSTATUS=@LEGALSTATUS,");
      stringBuilder.Append("MAINSORTNO=@MAINSORTNO,");
      stringBuilder.Append("SUBSORTNO=@SUBSORTNO,");
      stringBuilder.Append("COAPPLICANT=@COAPPLICANT,");
      stringBuilder.Append("PRIORITY=@PRIORITY,");
      stringBuilder.Append("AGENCY=@AGENCY,");
      stringBuilder.Append("BULLETINNO=@BULLETINNO,");
      stringBuilder.Append("CAPTION=@CAPTION,");
      stringBuilder.Append("EXPORTSTATUS=@EXPORTSTATUS,");
      stringBuilder.Append("ACCREDITDATE=@ACCREDITDATE,");
      stringBuilder.Append("ENDDATE=@ENDDATE,");
      // LEGALCODE is set from model.LEGALCODE, and the WHERE clause matches that same value. For
      // example, with a model code of "A" the statement sets LEGALCODE='A' where LEGALCODE='A', so
      // this method cannot move a row to a different legal code.
      stringBuilder.Append("LEGALCODE=@LEGALCODE,");
      stringBuilder.Append("PGUID=@PGUID,");
      stringBuilder.Append("PLEVEL=@PLEVEL,");
      stringBuilder.Append("LEGALDATE=@LEGALDATE,");
      stringBuilder.Append("CHECKSTATE=@CHECKSTATE,");
      stringBuilder.Append("LASTMODIFYDATE=@LASTMODIFYDATE");
      // The legal code in the WHERE clause gets its own placeholder name, but since binding
      // follows order, that name only serves as a label for the 36th slot.
      stringBuilder.Append(" where PATENTNO=@PATENTNO and LEGALCODE=@WHERELEGALCODE ");
      // Binding is positional, so @PATENTNO and the legal code come last, matching the WHERE
      // clause. The number's size is 50, while the existpatent lookups send it with size 255.
      OleDbParameter[] paras = new OleDbParameter[36]
      {
        new OleDbParameter("@PATENTNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLYTYPE", OleDbType.VarChar, 255),
        new OleDbParameter("@PATENTTYPE", OleDbType.VarChar, 255),
        new OleDbParameter("@STATENAME", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLYDATE", OleDbType.Date),
        new OleDbParameter("@APPLICANT", OleDbType.VarChar, 255),
        new OleDbParameter("@INVENTOR", OleDbType.VarChar, 255),
        new OleDbParameter("@PROJECTBACKGROUND", OleDbType.VarChar, 255),
        new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar, 100),
        new OleDbParameter("@PROJECTNAME", OleDbType.VarChar, 100),
        new OleDbParameter("@PROJECTNO", OleDbType.VarChar, 100),
        new OleDbParameter("@APPTECHNOLOGY", OleDbType.VarChar, 255),
        new OleDbParameter("@APPPRODUCT", OleDbType.VarChar, 255),
        new OleDbParameter("@PRODUCTNAME", OleDbType.VarChar, 100),
        new OleDbParameter("@APPCHILDCLASSNAME", OleDbType.VarChar, 100),
        new OleDbParameter("@COMPONENT", OleDbType.VarChar, 100),
        new OleDbParameter("@CUSTOMIZEDDATA", OleDbType.VarChar, 255),
        new OleDbParameter("@LEGALSTATUS", OleDbType.Integer, 4),
        new OleDbParameter("@MAINSORTNO", OleDbType.VarChar, 50),
        new OleDbParameter("@SUBSORTNO", OleDbType.VarChar, 50),
        new OleDbParameter("@COAPPLICANT", OleDbType.VarChar, 50),
        new OleDbParameter("@PRIORITY", OleDbType.VarChar, 255),
        new OleDbParameter("@AGENCY", OleDbType.VarChar, 100),
        new OleDbParameter("@BULLETINNO", OleDbType.VarChar, 50),
        new OleDbParameter("@CAPTION", OleDbType.VarChar, 255),
        new OleDbParameter("@EXPORTSTATUS", OleDbType.Integer, 4),
        new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
        new OleDbParameter("@ENDDATE", OleDbType.Date),
        new OleDbParameter("@LEGALCODE", OleDbType.VarChar, 255),
        new OleDbParameter("@PGUID", OleDbType.Guid),
        new OleDbParameter("@PLEVEL", OleDbType.Integer, 4),
        new OleDbParameter("@LEGALDATE", OleDbType.Date),
        new OleDbParameter("@CHECKSTATE", OleDbType.Integer, 4),
        new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
        new OleDbParameter("@PATENTNO", OleDbType.VarChar, 50),
        new OleDbParameter("@WHERELEGALCODE", OleDbType.VarChar, 255)
      };
      // Patents sends APPLYTYPE and PATENTTYPE as 255-character text, while IntroPatents sends its
      // fields of the same names as integers.
      paras[0].Value = model.PATENTNAME;
      paras[1].Value = model.APPLYTYPE;
      paras[2].Value = model.PATENTTYPE;
      paras[3].Value = model.STATENAME;
      paras[4].Value = model.APPLYDATE;
      paras[5].Value = model.APPLICANT;
      paras[6].Value = model.INVENTOR;
      paras[7].Value = model.PROJECTBACKGROUND;
      paras[8].Value = model.PROJECTDEPARTMENT;
      paras[9].Value = model.PROJECTNAME;
      paras[10].Value = model.PROJECTNO;
      paras[11].Value = model.APPTECHNOLOGY;
      paras[12].Value = model.APPPRODUCT;
      paras[13].Value = model.PRODUCTNAME;
      paras[14].Value = model.APPCHILDCLASSNAME;
      paras[15].Value = model.COMPONENT;
      paras[16].Value = model.CUSTOMIZEDDATA;
      paras[17].Value = model.LEGALSTATUS;
      paras[18].Value = model.MAINSORTNO;
      paras[19].Value = model.SUBSORTNO;
      paras[20].Value = model.COAPPLICANT;
      paras[21].Value = model.PRIORITY;
      paras[22].Value = model.AGENCY;
      paras[23].Value = model.BULLETINNO;
      paras[24].Value = model.CAPTION;
      paras[25].Value = model.EXPORTSTATUS;
      paras[26].Value = model.ACCREDITDATE;
      paras[27].Value = model.ENDDATE;
      paras[28].Value = model.LEGALCODE;
      paras[29].Value = model.PGUID;
      paras[30].Value = model.PLEVEL;
      paras[31].Value = model.LEGALDATE;
      paras[32].Value = model.CHECKSTATE;
      paras[33].Value = model.LASTMODIFYDATE;
      // Slot 34 is @PATENTNO, with size 50, to match the first condition in the WHERE clause.
      paras[34].Value = model.PATENTNO;
      // Slot 35 takes model.LEGALCODE a second time, this time for the WHERE clause. Slot 28
      // already supplied it for the SET list.
      paras[35].Value = model.LEGALCODE;
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// Deletes all rows that share this pguid in Patents, Laws, decrypts, implements and pctlaw,
    /// then removes the folder Patents\&lt;pguid&gt; under the base directory. All errors are
    /// swallowed, and nothing reports how many rows went.
    /// </summary>
    public void DeleteExistPatent(Guid pguid)
    {
      try
      {
        // The Guid is formatted in its default hyphenated form inside braces, which is how Jet SQL
        // writes a GUID literal. ExecuteSql catches its own errors, so a failure here does not
        // stop the deletes that follow.
        this.ExecuteSql("delete * from Patents where pguid={" + pguid.ToString() + "}");
        this.ExecuteSql("delete * from Laws where pguid={" + pguid.ToString() + "}");
        this.ExecuteSql("delete * from decrypts where pguid={" + pguid.ToString() + "}");
        this.ExecuteSql("delete * from implements where pguid={" + pguid.ToString() + "}");
        this.ExecuteSql("delete * from pctlaw where pguid={" + pguid.ToString() + "}");
        // Delete(true) removes the folder with all its files and subfolders. If the folder does
        // not exist, DirectoryNotFoundException is thrown and caught. Since this is the last step,
        // the database deletes have already run either way.
        new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "Patents\\" + pguid.ToString()).Delete(true);
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Returns a DataSet whose first table lists the pguid of every Patents row with this number
    /// and legal code. It has zero rows when nothing matches, and the method returns null on any
    /// exception, including a closed connection.
    /// </summary>
    public DataSet selectGuidfromPatent(string patentno, string legalcode)
    {
      try
      {
        string selectCommandText = "select pguid from patents where patentno=@PATENTNO and legalcode=@LEGALCODE";
        OleDbCommand selectCommand = new OleDbCommand(selectCommandText, this.conn);
        selectCommand.Parameters.Add(this.TextParameter("@PATENTNO", patentno));
        selectCommand.Parameters.Add(this.TextParameter("@LEGALCODE", legalcode));
        selectCommand.ExecuteScalar();
        // The adapter reuses the same command, with both parameters already bound. Fill places the
        // rows in a table named "Table", which callers reach as Tables[0].
        OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(selectCommand);
        DataSet dataSet = new DataSet();
        oleDbDataAdapter.Fill(dataSet);
        return dataSet;
      }
      catch (Exception ex)
      {
        // Returns null rather than an empty DataSet. Callers must check for null before they read
        // Tables[0].
        return null;
      }
    }

    /// <summary>
    /// Removes every patent with this number and legal code, along with the rows that hang off its
    /// pguid and its folder. It returns nothing, so the caller cannot learn whether anything was
    /// deleted.
    /// </summary>
    public void DeleteExistPatent(string patentno, string legalcode)
    {
      // This try covers the whole loop, so the first exception ends the work for every remaining
      // row. A patent without a folder has none to delete and does not end it. The database
      // deletes go through Insert and ExecuteSql, which return a code instead of throwing.
      try
      {
        // A null result means the lookup failed. In that case nothing is deleted, not even the
        // Patents rows matched by number and code. An empty table skips the loop.
        DataSet pguids = this.selectGuidfromPatent(patentno, legalcode);
        if (pguids == null)
          return;
        foreach (DataRow row in pguids.Tables[0].Rows)
        {
          // The first column is pguid. Its string form is placed inside braces to make the Jet
          // GUID literal, and it also serves as the folder name.
          string pguid = row[0].ToString();
          // The delete by number and code goes through Insert, so the values are bound as
          // parameters and not pasted into the SQL text.
          this.Insert("delete * from Patents where patentno=@PATENTNO and legalcode=@LEGALCODE", new OleDbParameter[2]
          {
            this.TextParameter("@PATENTNO", patentno),
            this.TextParameter("@LEGALCODE", legalcode)
          });
          // Also removes any Patents row that carries this pguid under another number or code,
          // before the dependent tables that are keyed the same way are cleared.
          this.ExecuteSql("delete * from Patents where pguid={" + pguid + "}");
          this.ExecuteSql("delete * from Laws where pguid={" + pguid + "}");
          this.ExecuteSql("delete * from decrypts where pguid={" + pguid + "}");
          this.ExecuteSql("delete * from implements where pguid={" + pguid + "}");
          this.ExecuteSql("delete * from pctlaw where pguid={" + pguid + "}");
          // Builds the same path as the Guid overload: base directory, then Patents, then the
          // pguid text.
          DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + "Patents\\" + pguid);
          // Checking Exists first means a patent with no folder goes on to the next row. Without
          // it, the exception from Delete would end the loop early.
          if (folder.Exists)
            folder.Delete(true);
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Adds one Patents row with 47 columns and returns 1 or -1. oldBACKGROUND, oldSCIENCE,
    /// oldSCIENCEPRO, oldAPPLYAREA, IsStatistics and oldSummary are written only here, since
    /// PatentUpdate leaves them alone. As everywhere, the four orders must match.
    /// </summary>
    public int PatentInsert(Patents model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("insert into [Patents] (");
      stringBuilder.Append("PATENTNAME,APPLYTYPE,PATENTTYPE,PATENTNO,STATENAME,APPLYDATE,APPLICANT,INVENTOR,PROJECTBACKGROUND,PROJECTDEPARTMENT,PROJECTNAME,PROJECTNO,APPTECHNOLOGY,APPPRODUCT,PRODUCTNAME,APPCHILDCLASSNAME,COMPONENT,CUSTOMIZEDDATA,LEGALSTATUS,MAINSORTNO,SUBSORTNO,COAPPLICANT,PRIORITY,AGENCY,BULLETINNO,CAPTION,EXPORTSTATUS,ACCREDITDATE,ENDDATE,LEGALCODE,PGUID,PLEVEL,LEGALDATE,CHECKSTATE,LASTMODIFYDATE,BATCHID,CORPID,UNITNAME,USERID,USERNAME,OPRDATE,oldBACKGROUND,oldSCIENCE,oldSCIENCEPRO,oldAPPLYAREA,IsStatistics,oldSummary)");
      stringBuilder.Append(" values (");
      stringBuilder.Append("@PATENTNAME,@APPLYTYPE,@PATENTTYPE,@PATENTNO,@STATENAME,@APPLYDATE,@APPLICANT,@INVENTOR,@PROJECTBACKGROUND,@PROJECTDEPARTMENT,@PROJECTNAME,@PROJECTNO,@APPTECHNOLOGY,@APPPRODUCT,@PRODUCTNAME,@APPCHILDCLASSNAME,@COMPONENT,@CUSTOMIZEDDATA,@LEGALSTATUS,@MAINSORTNO,@SUBSORTNO,@COAPPLICANT,@PRIORITY,@AGENCY,@BULLETINNO,@CAPTION,@EXPORTSTATUS,@ACCREDITDATE,@ENDDATE,@LEGALCODE,@PGUID,@PLEVEL,@LEGALDATE,@CHECKSTATE,@LASTMODIFYDATE,@BATCHID,@CORPID,@UNITNAME,@USERID,@USERNAME,@OPRDATE,@oldBACKGROUND,@oldSCIENCE,@oldSCIENCEPRO,@oldAPPLYAREA,@IsStatistics,@oldSummary)");
      // PATENTNO is sent with size 50, the same size PatentUpdate uses, and oldSummary allows up
      // to 9999 characters. The remaining text fields are capped at 50, 100 or 255 characters.
      OleDbParameter[] paras = new OleDbParameter[47]
      {
        new OleDbParameter("@PATENTNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLYTYPE", OleDbType.VarChar, 255),
        new OleDbParameter("@PATENTTYPE", OleDbType.VarChar, 255),
        new OleDbParameter("@PATENTNO", OleDbType.VarChar, 50),
        new OleDbParameter("@STATENAME", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLYDATE", OleDbType.Date),
        new OleDbParameter("@APPLICANT", OleDbType.VarChar, 255),
        new OleDbParameter("@INVENTOR", OleDbType.VarChar, 255),
        new OleDbParameter("@PROJECTBACKGROUND", OleDbType.VarChar, 255),
        new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar, 100),
        new OleDbParameter("@PROJECTNAME", OleDbType.VarChar, 100),
        new OleDbParameter("@PROJECTNO", OleDbType.VarChar, 100),
        new OleDbParameter("@APPTECHNOLOGY", OleDbType.VarChar, 255),
        new OleDbParameter("@APPPRODUCT", OleDbType.VarChar, 255),
        new OleDbParameter("@PRODUCTNAME", OleDbType.VarChar, 100),
        new OleDbParameter("@APPCHILDCLASSNAME", OleDbType.VarChar, 100),
        new OleDbParameter("@COMPONENT", OleDbType.VarChar, 100),
        new OleDbParameter("@CUSTOMIZEDDATA", OleDbType.VarChar, 255),
        new OleDbParameter("@LEGALSTATUS", OleDbType.Integer, 4),
        new OleDbParameter("@MAINSORTNO", OleDbType.VarChar, 50),
        new OleDbParameter("@SUBSORTNO", OleDbType.VarChar, 50),
        new OleDbParameter("@COAPPLICANT", OleDbType.VarChar, 50),
        new OleDbParameter("@PRIORITY", OleDbType.VarChar, 255),
        new OleDbParameter("@AGENCY", OleDbType.VarChar, 100),
        new OleDbParameter("@BULLETINNO", OleDbType.VarChar, 50),
        new OleDbParameter("@CAPTION", OleDbType.VarChar, 255),
        new OleDbParameter("@EXPORTSTATUS", OleDbType.Integer, 4),
        new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
        new OleDbParameter("@ENDDATE", OleDbType.Date),
        new OleDbParameter("@LEGALCODE", OleDbType.VarChar, 255),
        new OleDbParameter("@PGUID", OleDbType.Guid),
        new OleDbParameter("@PLEVEL", OleDbType.Integer, 4),
        new OleDbParameter("@LEGALDATE", OleDbType.Date),
        new OleDbParameter("@CHECKSTATE", OleDbType.Integer, 4),
        new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
        new OleDbParameter("@BATCHID", OleDbType.Integer, 4),
        new OleDbParameter("@CORPID", OleDbType.Integer, 4),
        new OleDbParameter("@UNITNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@USERID", OleDbType.Integer, 4),
        new OleDbParameter("@USERNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@OPRDATE", OleDbType.Date),
        new OleDbParameter("@oldBACKGROUND", OleDbType.Integer, 4),
        new OleDbParameter("@oldSCIENCE", OleDbType.Integer, 4),
        new OleDbParameter("@oldSCIENCEPRO", OleDbType.VarChar, 255),
        new OleDbParameter("@oldAPPLYAREA", OleDbType.Integer, 4),
        new OleDbParameter("@IsStatistics", OleDbType.Integer, 4),
        new OleDbParameter("@oldSummary", OleDbType.VarChar, 9999)
      };
      paras[0].Value = model.PATENTNAME;
      paras[1].Value = model.APPLYTYPE;
      paras[2].Value = model.PATENTTYPE;
      paras[3].Value = model.PATENTNO;
      paras[4].Value = model.STATENAME;
      paras[5].Value = model.APPLYDATE;
      paras[6].Value = model.APPLICANT;
      paras[7].Value = model.INVENTOR;
      paras[8].Value = model.PROJECTBACKGROUND;
      paras[9].Value = model.PROJECTDEPARTMENT;
      paras[10].Value = model.PROJECTNAME;
      paras[11].Value = model.PROJECTNO;
      paras[12].Value = model.APPTECHNOLOGY;
      paras[13].Value = model.APPPRODUCT;
      paras[14].Value = model.PRODUCTNAME;
      paras[15].Value = model.APPCHILDCLASSNAME;
      paras[16].Value = model.COMPONENT;
      paras[17].Value = model.CUSTOMIZEDDATA;
      paras[18].Value = model.LEGALSTATUS;
      paras[19].Value = model.MAINSORTNO;
      paras[20].Value = model.SUBSORTNO;
      paras[21].Value = model.COAPPLICANT;
      paras[22].Value = model.PRIORITY;
      paras[23].Value = model.AGENCY;
      paras[24].Value = model.BULLETINNO;
      paras[25].Value = model.CAPTION;
      paras[26].Value = model.EXPORTSTATUS;
      paras[27].Value = model.ACCREDITDATE;
      paras[28].Value = model.ENDDATE;
      paras[29].Value = model.LEGALCODE;
      paras[30].Value = model.PGUID;
      paras[31].Value = model.PLEVEL;
      paras[32].Value = model.LEGALDATE;
      paras[33].Value = model.CHECKSTATE;
      paras[34].Value = model.LASTMODIFYDATE;
      paras[35].Value = model.BATCHID;
      paras[36].Value = model.CORPID;
      paras[37].Value = model.UNITNAME;
      paras[38].Value = model.USERID;
      paras[39].Value = model.USERNAME;
      paras[40].Value = model.OPRDATE;
      paras[41].Value = model.oldBACKGROUND;
      paras[42].Value = model.oldSCIENCE;
      paras[43].Value = model.oldSCIENCEPRO;
      paras[44].Value = model.oldAPPLYAREA;
      paras[45].Value = model.IsStatistics;
      paras[46].Value = model.oldSummary;
      // The result is 1 when the row is inserted, or -1 on any failure, such as a value whose type
      // does not fit its column.
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// Adds a Laws row linked to a patent through PGUID. Both DeleteExistPatent methods delete Laws
    /// rows by that same pguid.
    /// </summary>
    public int LawInsert(Laws model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("insert into [Laws] (");
      stringBuilder.Append("LAWSTATUS,CHANGEDATE,DESCRIPTION,USERID,PGUID)");
      stringBuilder.Append(" values (");
      stringBuilder.Append("@LAWSTATUS,@CHANGEDATE,@DESCRIPTION,@USERID,@PGUID)");
      OleDbParameter[] paras = new OleDbParameter[5]
      {
        new OleDbParameter("@LAWSTATUS", OleDbType.Integer, 4),
        new OleDbParameter("@CHANGEDATE", OleDbType.Date),
        new OleDbParameter("@DESCRIPTION", OleDbType.VarChar, 255),
        new OleDbParameter("@USERID", OleDbType.Integer, 4),
        new OleDbParameter("@PGUID", OleDbType.Guid)
      };
      paras[0].Value = model.LAWSTATUS;
      paras[1].Value = model.CHANGEDATE;
      paras[2].Value = model.DESCRIPTION;
      paras[3].Value = model.USERID;
      paras[4].Value = model.PGUID;
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// Adds a PCTLAW row. APPLICATIONDATE and LAWSTATUS are sent as 255-character text, not as a
    /// date and an integer, so the model supplies them as strings. ACCREDITDATE and CREATEDATE are
    /// real dates.
    /// </summary>
    public int PCTLawInsert(PCTLAW model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("insert into [PCTLAW] (");
      stringBuilder.Append("AGENCYNAME,APPLICATIONDATE,APPLICATIONNUMBER,STATENAME,APPLYNO,LAWSTATUS,ACCREDITNO,ACCREDITDATE,CREATEDATE,PGUID)");
      stringBuilder.Append(" values (");
      stringBuilder.Append("@AGENCYNAME,@APPLICATIONDATE,@APPLICATIONNUMBER,@STATENAME,@APPLYNO,@LAWSTATUS,@ACCREDITNO,@ACCREDITDATE,@CREATEDATE,@PGUID)");
      OleDbParameter[] paras = new OleDbParameter[10]
      {
        new OleDbParameter("@AGENCYNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLICATIONDATE", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLICATIONNUMBER", OleDbType.VarChar, 255),
        new OleDbParameter("@STATENAME", OleDbType.VarChar, 255),
        new OleDbParameter("@APPLYNO", OleDbType.VarChar, 255),
        new OleDbParameter("@LAWSTATUS", OleDbType.VarChar, 255),
        new OleDbParameter("@ACCREDITNO", OleDbType.VarChar, 255),
        new OleDbParameter("@ACCREDITDATE", OleDbType.Date),
        new OleDbParameter("@CREATEDATE", OleDbType.Date),
        new OleDbParameter("@PGUID", OleDbType.Guid)
      };
      paras[0].Value = model.AGENCYNAME;
      paras[1].Value = model.APPLICATIONDATE;
      paras[2].Value = model.APPLICATIONNUMBER;
      paras[3].Value = model.STATENAME;
      paras[4].Value = model.APPLYNO;
      paras[5].Value = model.LAWSTATUS;
      paras[6].Value = model.ACCREDITNO;
      paras[7].Value = model.ACCREDITDATE;
      paras[8].Value = model.CREATEDATE;
      paras[9].Value = model.PGUID;
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// Adds an Implements row keyed by PGUID. LICENSEFEE and TRANSFERFEE are sent as Doubles.
    /// LICENSEE and TRANSFEREE are capped at 50 characters, and the other text fields at 255.
    /// </summary>
    public int ImplementInsert(Implements model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("insert into [Implements] (");
      stringBuilder.Append("IMPLEMENTTYPE,PRODUCTIONVALUE,UNIMPLEMENTEDREASON,LICENSEE,LICENSEETYPE,LICENSEFEE,TRANSFERTYPE,TRANSFEREE,TRANSFERFEE,REMARKS,EFFECTIVEDATE,USERID,PGUID)");
      stringBuilder.Append(" values (");
      stringBuilder.Append("@IMPLEMENTTYPE,@PRODUCTIONVALUE,@UNIMPLEMENTEDREASON,@LICENSEE,@LICENSEETYPE,@LICENSEFEE,@TRANSFERTYPE,@TRANSFEREE,@TRANSFERFEE,@REMARKS,@EFFECTIVEDATE,@USERID,@PGUID)");
      OleDbParameter[] paras = new OleDbParameter[13]
      {
        new OleDbParameter("@IMPLEMENTTYPE", OleDbType.Integer, 4),
        new OleDbParameter("@PRODUCTIONVALUE", OleDbType.VarChar, 255),
        new OleDbParameter("@UNIMPLEMENTEDREASON", OleDbType.VarChar, 255),
        new OleDbParameter("@LICENSEE", OleDbType.VarChar, 50),
        new OleDbParameter("@LICENSEETYPE", OleDbType.VarChar, 255),
        new OleDbParameter("@LICENSEFEE", OleDbType.Double),
        new OleDbParameter("@TRANSFERTYPE", OleDbType.VarChar, 255),
        new OleDbParameter("@TRANSFEREE", OleDbType.VarChar, 50),
        new OleDbParameter("@TRANSFERFEE", OleDbType.Double),
        new OleDbParameter("@REMARKS", OleDbType.VarChar, 255),
        new OleDbParameter("@EFFECTIVEDATE", OleDbType.Date),
        new OleDbParameter("@USERID", OleDbType.Integer, 4),
        new OleDbParameter("@PGUID", OleDbType.Guid)
      };
      paras[0].Value = model.IMPLEMENTTYPE;
      paras[1].Value = model.PRODUCTIONVALUE;
      paras[2].Value = model.UNIMPLEMENTEDREASON;
      paras[3].Value = model.LICENSEE;
      paras[4].Value = model.LICENSEETYPE;
      paras[5].Value = model.LICENSEFEE;
      paras[6].Value = model.TRANSFERTYPE;
      paras[7].Value = model.TRANSFEREE;
      paras[8].Value = model.TRANSFERFEE;
      paras[9].Value = model.REMARKS;
      paras[10].Value = model.EFFECTIVEDATE;
      paras[11].Value = model.USERID;
      paras[12].Value = model.PGUID;
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// Adds a Decrypts row that stores both the PGUID and the patent number. CURRENTLEVEL is sent
    /// as a SmallInt, a 16-bit integer, unlike the 4-byte integers used elsewhere. The delete
    /// methods remove these rows by pguid.
    /// </summary>
    public int DecryptInsert(Decrypts model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("insert into [Decrypts] (");
      stringBuilder.Append("PGUID,PATENTNO,FILENO,UNITNAME,UNITCODE,CHANGEDATE,DESCRIPTION,OPERATE,CURRENTLEVEL,CREATEDATE)");
      stringBuilder.Append(" values (");
      stringBuilder.Append("@PGUID,@PATENTNO,@FILENO,@UNITNAME,@UNITCODE,@CHANGEDATE,@DESCRIPTION,@OPERATE,@CURRENTLEVEL,@CREATEDATE)");
      OleDbParameter[] paras = new OleDbParameter[10]
      {
        new OleDbParameter("@PGUID", OleDbType.Guid),
        new OleDbParameter("@PATENTNO", OleDbType.VarChar, 255),
        new OleDbParameter("@FILENO", OleDbType.VarChar, 255),
        new OleDbParameter("@UNITNAME", OleDbType.VarChar, 255),
        new OleDbParameter("@UNITCODE", OleDbType.VarChar, 255),
        new OleDbParameter("@CHANGEDATE", OleDbType.Date),
        new OleDbParameter("@DESCRIPTION", OleDbType.VarChar, 255),
        new OleDbParameter("@OPERATE", OleDbType.VarChar, 255),
        new OleDbParameter("@CURRENTLEVEL", OleDbType.SmallInt),
        new OleDbParameter("@CREATEDATE", OleDbType.Date)
      };
      paras[0].Value = model.PGUID;
      paras[1].Value = model.PATENTNO;
      paras[2].Value = model.FILENO;
      paras[3].Value = model.UNITNAME;
      paras[4].Value = model.UNITCODE;
      paras[5].Value = model.CHANGEDATE;
      paras[6].Value = model.DESCRIPTION;
      paras[7].Value = model.OPERATE;
      paras[8].Value = model.CURRENTLEVEL;
      paras[9].Value = model.CREATEDATE;
      return this.Insert(stringBuilder.ToString(), paras);
    }

    /// <summary>
    /// Adds an Attachments row: FILEPATH is capped at 200 characters, ATTACHMENTTYPE at 255, and
    /// USERID and PGUID are bound as an integer and a Guid. It returns 1 on success or -1 on error.
    /// </summary>
    public int AttachmentInsert(Attachments model)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append("insert into [Attachments] (");
      stringBuilder.Append("FILEPATH,ATTACHMENTTYPE,USERID,PGUID)");
      stringBuilder.Append(" values (");
      stringBuilder.Append("@FILEPATH,@ATTACHMENTTYPE,@USERID,@PGUID)");
      OleDbParameter[] paras = new OleDbParameter[4]
      {
        new OleDbParameter("@FILEPATH", OleDbType.VarChar, 200),
        new OleDbParameter("@ATTACHMENTTYPE", OleDbType.VarChar, 255),
        new OleDbParameter("@USERID", OleDbType.Integer, 4),
        new OleDbParameter("@PGUID", OleDbType.Guid)
      };
      paras[0].Value = model.FILEPATH;
      paras[1].Value = model.ATTACHMENTTYPE;
      paras[2].Value = model.USERID;
      paras[3].Value = model.PGUID;
      return this.Insert(stringBuilder.ToString(), paras);
    }
  }
}
