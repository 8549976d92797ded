/*
 * Writes report rows to the Reports table through parameterized OLE DB insert and update
 * statements. Each statement's SQL and parameters are filled from a Model.Reports object and
 * handed to the Insert or Update helper inherited from BaseBLL. The constructor takes the
 * data-access object that the base class sets up for the "Reports" type and requires that it
 * implement IReports. Add and Update write the same sixty columns; Update adds an ID parameter at
 * the end to limit the change to one row. The column list, the placeholder list and the parameter
 * array must stay in the same order, because the OLE DB provider binds parameters by position, not
 * by the names in the SQL.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using PatentReport.IDAL;

namespace PatentReport.BLL
{
    /// <summary>
    /// Derives from BaseBLL&lt;Model.Reports&gt;, so it is a different type from the Model.Reports
    /// record it receives; inside this class the model type must be written with its namespace
    /// prefix.
    /// </summary>
    public class Reports : BaseBLL<Model.Reports>
    {
        /// <summary>
        /// Passed to the base constructor to choose the data-access object, and reused as the
        /// exception message when that object has the wrong type.
        /// </summary>
        private const string _Type = "Reports";
        /// <summary>
        /// The base class's Dal seen as IReports; it is set once in the constructor and is never
        /// null after construction succeeds.
        /// </summary>
        IReports _Dal;

        /// <summary>
        /// Runs the base constructor first, so Dal is already set when the cast below runs.
        /// </summary>
        public Reports()
            : base(_Type)
        {
            // The "as" cast gives null instead of throwing when Dal does not implement IReports,
            // so the null check that follows is the only type check.
            _Dal = Dal as IReports;
            if (_Dal == null)
            {
                // Construction fails with the message "Reports", so no instance can exist with a
                // null _Dal.
                throw new NullReferenceException(_Type);
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Model.Reports model)
        {
            // Builds a single INSERT with sixty columns and sixty matching placeholders; no ID
            // column is written here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Reports] (");
            // Sixty columns in this order: a_1 to a_5 (10), b_1 to b_4 (8), c_1 to c_4 (8), d_1 to
            // d_4 (8), e_1 and e_2 (4), f_1 and f_2 (4), then ryear, rquarter, legalcode and
            // createdate, then twelve xx/wg columns for groups a, b and c, and last f_3 (2).
            // Adding a column means adding it at the same position in both lists and in the array
            // below.
            strSql.Append("a_1_1,a_1_2,a_2_1,a_2_2,a_3_1,a_3_2,a_4_1,a_4_2,a_5_1,a_5_2,b_1_1,b_1_2,b_2_1,b_2_2,b_3_1,b_3_2,b_4_1,b_4_2,c_1_1,c_1_2,c_2_1,c_2_2,c_3_1,c_3_2,c_4_1,c_4_2,d_1_1,d_1_2,d_2_1,d_2_2,d_3_1,d_3_2,d_4_1,d_4_2,e_1_1,e_1_2,e_2_1,e_2_2,f_1_1,f_1_2,f_2_1,f_2_2,ryear,rquarter,legalcode,createdate,a_2_xx_1,a_2_xx_2,a_2_wg_1,a_2_wg_2,b_2_xx_1,b_2_xx_2,b_2_wg_1,b_2_wg_2,c_2_xx_1,c_2_xx_2,c_2_wg_1,c_2_wg_2,f_3_1,f_3_2)");
            strSql.Append(" values (");
            // The @names only mark places for the provider; the first placeholder takes _p[0], the
            // second _p[1], and so on, whatever the names say.
            strSql.Append("@a_1_1,@a_1_2,@a_2_1,@a_2_2,@a_3_1,@a_3_2,@a_4_1,@a_4_2,@a_5_1,@a_5_2,@b_1_1,@b_1_2,@b_2_1,@b_2_2,@b_3_1,@b_3_2,@b_4_1,@b_4_2,@c_1_1,@c_1_2,@c_2_1,@c_2_2,@c_3_1,@c_3_2,@c_4_1,@c_4_2,@d_1_1,@d_1_2,@d_2_1,@d_2_2,@d_3_1,@d_3_2,@d_4_1,@d_4_2,@e_1_1,@e_1_2,@e_2_1,@e_2_2,@f_1_1,@f_1_2,@f_2_1,@f_2_2,@ryear,@rquarter,@legalcode,@createdate,@a_2_xx_1,@a_2_xx_2,@a_2_wg_1,@a_2_wg_2,@b_2_xx_1,@b_2_xx_2,@b_2_wg_1,@b_2_wg_2,@c_2_xx_1,@c_2_xx_2,@c_2_wg_1,@c_2_wg_2,@f_3_1,@f_3_2)");
            // Groups a to d and the xx/wg columns are sent as 4-byte Integer. Groups e and f,
            // including f_3, are sent as Double. ryear, rquarter and legalcode are sent as VarChar
            // with a size of 255, and createdate as Date. The array order must match the column
            // order on the line above.
            OleDbParameter[] _p = new OleDbParameter[] {  
						new OleDbParameter("@a_1_1", OleDbType.Integer,4),
            new OleDbParameter("@a_1_2", OleDbType.Integer,4),
            new OleDbParameter("@a_2_1", OleDbType.Integer,4),
            new OleDbParameter("@a_2_2", OleDbType.Integer,4),
            new OleDbParameter("@a_3_1", OleDbType.Integer,4),
            new OleDbParameter("@a_3_2", OleDbType.Integer,4),
            new OleDbParameter("@a_4_1", OleDbType.Integer,4),
            new OleDbParameter("@a_4_2", OleDbType.Integer,4),
            new OleDbParameter("@a_5_1", OleDbType.Integer,4),
            new OleDbParameter("@a_5_2", OleDbType.Integer,4),
            new OleDbParameter("@b_1_1", OleDbType.Integer,4),
            new OleDbParameter("@b_1_2", OleDbType.Integer,4),
            new OleDbParameter("@b_2_1", OleDbType.Integer,4),
            new OleDbParameter("@b_2_2", OleDbType.Integer,4),
            new OleDbParameter("@b_3_1", OleDbType.Integer,4),
            new OleDbParameter("@b_3_2", OleDbType.Integer,4),
            new OleDbParameter("@b_4_1", OleDbType.Integer,4),
            new OleDbParameter("@b_4_2", OleDbType.Integer,4),
            new OleDbParameter("@c_1_1", OleDbType.Integer,4),
            new OleDbParameter("@c_1_2", OleDbType.Integer,4),
            new OleDbParameter("@c_2_1", OleDbType.Integer,4),
            new OleDbParameter("@c_2_2", OleDbType.Integer,4),
            new OleDbParameter("@c_3_1", OleDbType.Integer,4),
            new OleDbParameter("@c_3_2", OleDbType.Integer,4),
            new OleDbParameter("@c_4_1", OleDbType.Integer,4),
            new OleDbParameter("@c_4_2", OleDbType.Integer,4),
            new OleDbParameter("@d_1_1", OleDbType.Integer,4),
            new OleDbParameter("@d_1_2", OleDbType.Integer,4),
            new OleDbParameter("@d_2_1", OleDbType.Integer,4),
            new OleDbParameter("@d_2_2", OleDbType.Integer,4),
            new OleDbParameter("@d_3_1", OleDbType.Integer,4),
            new OleDbParameter("@d_3_2", OleDbType.Integer,4),
            new OleDbParameter("@d_4_1", OleDbType.Integer,4),
            new OleDbParameter("@d_4_2", OleDbType.Integer,4),
            new OleDbParameter("@e_1_1", OleDbType.Double,4),
            new OleDbParameter("@e_1_2", OleDbType.Double,4),
            new OleDbParameter("@e_2_1", OleDbType.Double,4),
            new OleDbParameter("@e_2_2", OleDbType.Double,4),
            new OleDbParameter("@f_1_1", OleDbType.Double,4),
            new OleDbParameter("@f_1_2", OleDbType.Double,4),
            new OleDbParameter("@f_2_1", OleDbType.Double,4),
            new OleDbParameter("@f_2_2", OleDbType.Double,4),
            new OleDbParameter("@ryear", OleDbType.VarChar,255),
            new OleDbParameter("@rquarter", OleDbType.VarChar,255),
            new OleDbParameter("@legalcode", OleDbType.VarChar,255),
            new OleDbParameter("@createdate", OleDbType.Date),
            new OleDbParameter("@a_2_xx_1", OleDbType.Integer,4),
            new OleDbParameter("@a_2_xx_2", OleDbType.Integer,4),
            new OleDbParameter("@a_2_wg_1", OleDbType.Integer,4),
            new OleDbParameter("@a_2_wg_2", OleDbType.Integer,4),
            new OleDbParameter("@b_2_xx_1", OleDbType.Integer,4),
            new OleDbParameter("@b_2_xx_2", OleDbType.Integer,4),
            new OleDbParameter("@b_2_wg_1", OleDbType.Integer,4),
            new OleDbParameter("@b_2_wg_2", OleDbType.Integer,4),
            new OleDbParameter("@c_2_xx_1", OleDbType.Integer,4),
            new OleDbParameter("@c_2_xx_2", OleDbType.Integer,4),
            new OleDbParameter("@c_2_wg_1", OleDbType.Integer,4),
            new OleDbParameter("@c_2_wg_2", OleDbType.Integer,4),
            new OleDbParameter("@f_3_1", OleDbType.Double,4),
            new OleDbParameter("@f_3_2", OleDbType.Double,4)
            };
            // The indexes are fixed positions in the array above. For example, _p[42] is @ryear
            // because ryear is the 43rd entry: 42 numeric columns come first. Inserting a
            // parameter earlier in the array shifts every later index, and each assignment below
            // must then be renumbered.
            _p[0].Value = model.a_1_1;
            _p[1].Value = model.a_1_2;
            _p[2].Value = model.a_2_1;
            _p[3].Value = model.a_2_2;
            _p[4].Value = model.a_3_1;
            _p[5].Value = model.a_3_2;
            _p[6].Value = model.a_4_1;
            _p[7].Value = model.a_4_2;
            _p[8].Value = model.a_5_1;
            _p[9].Value = model.a_5_2;
            _p[10].Value = model.b_1_1;
            _p[11].Value = model.b_1_2;
            _p[12].Value = model.b_2_1;
            _p[13].Value = model.b_2_2;
            _p[14].Value = model.b_3_1;
            _p[15].Value = model.b_3_2;
            _p[16].Value = model.b_4_1;
            _p[17].Value = model.b_4_2;
            _p[18].Value = model.c_1_1;
            _p[19].Value = model.c_1_2;
            _p[20].Value = model.c_2_1;
            _p[21].Value = model.c_2_2;
            _p[22].Value = model.c_3_1;
            _p[23].Value = model.c_3_2;
            _p[24].Value = model.c_4_1;
            _p[25].Value = model.c_4_2;
            _p[26].Value = model.d_1_1;
            _p[27].Value = model.d_1_2;
            _p[28].Value = model.d_2_1;
            _p[29].Value = model.d_2_2;
            _p[30].Value = model.d_3_1;
            _p[31].Value = model.d_3_2;
            _p[32].Value = model.d_4_1;
            _p[33].Value = model.d_4_2;
            // From index 34 the values go into Double parameters. These are the e and f groups,
            // unlike the integer groups before them.
            _p[34].Value = model.e_1_1;
            _p[35].Value = model.e_1_2;
            _p[36].Value = model.e_2_1;
            _p[37].Value = model.e_2_2;
            _p[38].Value = model.f_1_1;
            _p[39].Value = model.f_1_2;
            _p[40].Value = model.f_2_1;
            _p[41].Value = model.f_2_2;
            // The year and quarter go in as text, not numbers, in VarChar parameters of size 255,
            // alongside legalcode.
            _p[42].Value = model.ryear;
            _p[43].Value = model.rquarter;
            _p[44].Value = model.legalcode;
            // createdate is taken from the model as given. Nothing here sets it to the current
            // time, so the caller must fill it in before calling Add.
            _p[45].Value = model.createdate;
            // Indexes 46 to 57 cover the xx/wg columns in the same a, b, c order as the column
            // list, so a_2_xx_1 is 46 and c_2_wg_2 is 57.
            _p[46].Value = model.a_2_xx_1;
            _p[47].Value = model.a_2_xx_2;
            _p[48].Value = model.a_2_wg_1;
            _p[49].Value = model.a_2_wg_2;
            _p[50].Value = model.b_2_xx_1;
            _p[51].Value = model.b_2_xx_2;
            _p[52].Value = model.b_2_wg_1;
            _p[53].Value = model.b_2_wg_2;
            _p[54].Value = model.c_2_xx_1;
            _p[55].Value = model.c_2_xx_2;
            _p[56].Value = model.c_2_wg_1;
            _p[57].Value = model.c_2_wg_2;
            // The last two values, indexes 58 and 59, are the f_3 pair, sent as Double, which ends
            // the sixty positions.
            _p[58].Value = model.f_3_1;
            _p[59].Value = model.f_3_2;

            // Copies the array into a List<IDataParameter> to fit the base Insert signature, and
            // returns whatever integer that method gives back.
            return Insert(strSql.ToString(), new List<IDataParameter>(_p));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Model.Reports model)
        {
            // Builds one UPDATE that overwrites all sixty data columns of the row whose ID
            // matches, in the same column order that Add uses.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Reports] set ");
            strSql.Append("a_1_1=@a_1_1,");
            strSql.Append("a_1_2=@a_1_2,");
            strSql.Append("a_2_1=@a_2_1,");
            strSql.Append("a_2_2=@a_2_2,");
            strSql.Append("a_3_1=@a_3_1,");
            strSql.Append("a_3_2=@a_3_2,");
            strSql.Append("a_4_1=@a_4_1,");
            strSql.Append("a_4_2=@a_4_2,");
            strSql.Append("a_5_1=@a_5_1,");
            strSql.Append("a_5_2=@a_5_2,");
            strSql.Append("b_1_1=@b_1_1,");
            strSql.Append("b_1_2=@b_1_2,");
            strSql.Append("b_2_1=@b_2_1,");
            strSql.Append("b_2_2=@b_2_2,");
            strSql.Append("b_3_1=@b_3_1,");
            strSql.Append("b_3_2=@b_3_2,");
            strSql.Append("b_4_1=@b_4_1,");
            strSql.Append("b_4_2=@b_4_2,");
            strSql.Append("c_1_1=@c_1_1,");
            strSql.Append("c_1_2=@c_1_2,");
            strSql.Append("c_2_1=@c_2_1,");
            strSql.Append("c_2_2=@c_2_2,");
            strSql.Append("c_3_1=@c_3_1,");
            strSql.Append("c_3_2=@c_3_2,");
            strSql.Append("c_4_1=@c_4_1,");
            strSql.Append("c_4_2=@c_4_2,");
            strSql.Append("d_1_1=@d_1_1,");
            strSql.Append("d_1_2=@d_1_2,");
            strSql.Append("d_2_1=@d_2_1,");
            strSql.Append("d_2_2=@d_2_2,");
            strSql.Append("d_3_1=@d_3_1,");
            strSql.Append("d_3_2=@d_3_2,");
            strSql.Append("d_4_1=@d_4_1,");
            strSql.Append("d_4_2=@d_4_2,");
            // From here the e and f columns take Double values, matching the parameter types
            // defined below.
            strSql.Append("e_1_1=@e_1_1,");
            strSql.Append("e_1_2=@e_1_2,");
            strSql.Append("e_2_1=@e_2_1,");
            strSql.Append("e_2_2=@e_2_2,");
            strSql.Append("f_1_1=@f_1_1,");
            strSql.Append("f_1_2=@f_1_2,");
            strSql.Append("f_2_1=@f_2_1,");
            strSql.Append("f_2_2=@f_2_2,");
            // These text and date columns sit between the numeric groups in the SET list, so their
            // positions (42 to 45) must match the array in the same way.
            strSql.Append("ryear=@ryear,");
            strSql.Append("rquarter=@rquarter,");
            strSql.Append("legalcode=@legalcode,");
            strSql.Append("createdate=@createdate,");
            strSql.Append("a_2_xx_1=@a_2_xx_1,");
            strSql.Append("a_2_xx_2=@a_2_xx_2,");
            strSql.Append("a_2_wg_1=@a_2_wg_1,");
            strSql.Append("a_2_wg_2=@a_2_wg_2,");
            strSql.Append("b_2_xx_1=@b_2_xx_1,");
            strSql.Append("b_2_xx_2=@b_2_xx_2,");
            strSql.Append("b_2_wg_1=@b_2_wg_1,");
            strSql.Append("b_2_wg_2=@b_2_wg_2,");
            strSql.Append("c_2_xx_1=@c_2_xx_1,");
            strSql.Append("c_2_xx_2=@c_2_xx_2,");
            strSql.Append("c_2_wg_1=@c_2_wg_1,");
            strSql.Append("c_2_wg_2=@c_2_wg_2,");
            strSql.Append("f_3_1=@f_3_1,");
            // The last SET item has no trailing comma; adding a column after it means putting a
            // comma back on this item.
            strSql.Append("f_3_2=@f_3_2");
            // @ID comes after all SET placeholders in the SQL text, so its parameter must be the
            // last entry in the array. If it were moved earlier, the values would bind to the
            // wrong columns and the WHERE test would use a data value.
            strSql.Append(" where ID=@ID ");
            // Holds the same sixty definitions as Add, in the same order, plus @ID as a 4-byte
            // Integer at index 60, for 61 entries in all.
            OleDbParameter[] _p = new OleDbParameter[] {  
						new OleDbParameter("@a_1_1", OleDbType.Integer,4),
            new OleDbParameter("@a_1_2", OleDbType.Integer,4),
            new OleDbParameter("@a_2_1", OleDbType.Integer,4),
            new OleDbParameter("@a_2_2", OleDbType.Integer,4),
            new OleDbParameter("@a_3_1", OleDbType.Integer,4),
            new OleDbParameter("@a_3_2", OleDbType.Integer,4),
            new OleDbParameter("@a_4_1", OleDbType.Integer,4),
            new OleDbParameter("@a_4_2", OleDbType.Integer,4),
            new OleDbParameter("@a_5_1", OleDbType.Integer,4),
            new OleDbParameter("@a_5_2", OleDbType.Integer,4),
            new OleDbParameter("@b_1_1", OleDbType.Integer,4),
            new OleDbParameter("@b_1_2", OleDbType.Integer,4),
            new OleDbParameter("@b_2_1", OleDbType.Integer,4),
            new OleDbParameter("@b_2_2", OleDbType.Integer,4),
            new OleDbParameter("@b_3_1", OleDbType.Integer,4),
            new OleDbParameter("@b_3_2", OleDbType.Integer,4),
            new OleDbParameter("@b_4_1", OleDbType.Integer,4),
            new OleDbParameter("@b_4_2", OleDbType.Integer,4),
            new OleDbParameter("@c_1_1", OleDbType.Integer,4),
            new OleDbParameter("@c_1_2", OleDbType.Integer,4),
            new OleDbParameter("@c_2_1", OleDbType.Integer,4),
            new OleDbParameter("@c_2_2", OleDbType.Integer,4),
            new OleDbParameter("@c_3_1", OleDbType.Integer,4),
            new OleDbParameter("@c_3_2", OleDbType.Integer,4),
            new OleDbParameter("@c_4_1", OleDbType.Integer,4),
            new OleDbParameter("@c_4_2", OleDbType.Integer,4),
            new OleDbParameter("@d_1_1", OleDbType.Integer,4),
            new OleDbParameter("@d_1_2", OleDbType.Integer,4),
            new OleDbParameter("@d_2_1", OleDbType.Integer,4),
            new OleDbParameter("@d_2_2", OleDbType.Integer,4),
            new OleDbParameter("@d_3_1", OleDbType.Integer,4),
            new OleDbParameter("@d_3_2", OleDbType.Integer,4),
            new OleDbParameter("@d_4_1", OleDbType.Integer,4),
            new OleDbParameter("@d_4_2", OleDbType.Integer,4),
            new OleDbParameter("@e_1_1", OleDbType.Double,4),
            new OleDbParameter("@e_1_2", OleDbType.Double,4),
            new OleDbParameter("@e_2_1", OleDbType.Double,4),
            new OleDbParameter("@e_2_2", OleDbType.Double,4),
            new OleDbParameter("@f_1_1", OleDbType.Double,4),
            new OleDbParameter("@f_1_2", OleDbType.Double,4),
            new OleDbParameter("@f_2_1", OleDbType.Double,4),
            new OleDbParameter("@f_2_2", OleDbType.Double,4),
            new OleDbParameter("@ryear", OleDbType.VarChar,255),
            new OleDbParameter("@rquarter", OleDbType.VarChar,255),
            new OleDbParameter("@legalcode", OleDbType.VarChar,255),
            new OleDbParameter("@createdate", OleDbType.Date),
            new OleDbParameter("@a_2_xx_1", OleDbType.Integer,4),
            new OleDbParameter("@a_2_xx_2", OleDbType.Integer,4),
            new OleDbParameter("@a_2_wg_1", OleDbType.Integer,4),
            new OleDbParameter("@a_2_wg_2", OleDbType.Integer,4),
            new OleDbParameter("@b_2_xx_1", OleDbType.Integer,4),
            new OleDbParameter("@b_2_xx_2", OleDbType.Integer,4),
            new OleDbParameter("@b_2_wg_1", OleDbType.Integer,4),
            new OleDbParameter("@b_2_wg_2", OleDbType.Integer,4),
            new OleDbParameter("@c_2_xx_1", OleDbType.Integer,4),
            new OleDbParameter("@c_2_xx_2", OleDbType.Integer,4),
            new OleDbParameter("@c_2_wg_1", OleDbType.Integer,4),
            new OleDbParameter("@c_2_wg_2", OleDbType.Integer,4),
            new OleDbParameter("@f_3_1", OleDbType.Double,4),
            new OleDbParameter("@f_3_2", OleDbType.Double,4),
            new OleDbParameter("@ID", OleDbType.Integer,4)};
            // Index assignments match Add one for one for 0 to 59, so a change to one method's
            // column order must be made in both.
            _p[0].Value = model.a_1_1;
            _p[1].Value = model.a_1_2;
            _p[2].Value = model.a_2_1;
            _p[3].Value = model.a_2_2;
            _p[4].Value = model.a_3_1;
            _p[5].Value = model.a_3_2;
            _p[6].Value = model.a_4_1;
            _p[7].Value = model.a_4_2;
            _p[8].Value = model.a_5_1;
            _p[9].Value = model.a_5_2;
            _p[10].Value = model.b_1_1;
            _p[11].Value = model.b_1_2;
            _p[12].Value = model.b_2_1;
            _p[13].Value = model.b_2_2;
            _p[14].Value = model.b_3_1;
            _p[15].Value = model.b_3_2;
            _p[16].Value = model.b_4_1;
            _p[17].Value = model.b_4_2;
            _p[18].Value = model.c_1_1;
            _p[19].Value = model.c_1_2;
            _p[20].Value = model.c_2_1;
            _p[21].Value = model.c_2_2;
            _p[22].Value = model.c_3_1;
            _p[23].Value = model.c_3_2;
            _p[24].Value = model.c_4_1;
            _p[25].Value = model.c_4_2;
            _p[26].Value = model.d_1_1;
            _p[27].Value = model.d_1_2;
            _p[28].Value = model.d_2_1;
            _p[29].Value = model.d_2_2;
            _p[30].Value = model.d_3_1;
            _p[31].Value = model.d_3_2;
            _p[32].Value = model.d_4_1;
            _p[33].Value = model.d_4_2;
            _p[34].Value = model.e_1_1;
            _p[35].Value = model.e_1_2;
            _p[36].Value = model.e_2_1;
            _p[37].Value = model.e_2_2;
            _p[38].Value = model.f_1_1;
            _p[39].Value = model.f_1_2;
            _p[40].Value = model.f_2_1;
            _p[41].Value = model.f_2_2;
            _p[42].Value = model.ryear;
            _p[43].Value = model.rquarter;
            _p[44].Value = model.legalcode;
            // createdate is written back from the model as well, so an update that leaves it unset
            // in the model replaces the stored value.
            _p[45].Value = model.createdate;
            _p[46].Value = model.a_2_xx_1;
            _p[47].Value = model.a_2_xx_2;
            _p[48].Value = model.a_2_wg_1;
            _p[49].Value = model.a_2_wg_2;
            _p[50].Value = model.b_2_xx_1;
            _p[51].Value = model.b_2_xx_2;
            _p[52].Value = model.b_2_wg_1;
            _p[53].Value = model.b_2_wg_2;
            _p[54].Value = model.c_2_xx_1;
            _p[55].Value = model.c_2_xx_2;
            _p[56].Value = model.c_2_wg_1;
            _p[57].Value = model.c_2_wg_2;
            _p[58].Value = model.f_3_1;
            _p[59].Value = model.f_3_2;
            // The row to change is chosen only by model.ID. If no row has that ID, the statement
            // matches nothing and changes no data.
            _p[60].Value = model.ID;
            // Calls the inherited Update(string, List<IDataParameter>) overload, not this method;
            // the compiler picks it by argument types. Returns what that overload returns.
            return Update(strSql.ToString(), new List<IDataParameter>(_p));
        }
    }
}
