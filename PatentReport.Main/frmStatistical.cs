using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using PatentReport.Utility;

namespace PatentReport.Main
{
    /// <summary>
    /// 统计：所选单位、申请日期范围内的自主专利（按申请类型、法律状态，不含不计入统计的专利）、引进专利、商标、软件著作权数量
    /// </summary>
    public partial class frmStatistical : Form
    {
        private BLLFactory bll = new BLLFactory();

        public frmStatistical()
        {
            InitializeComponent();
        }

        private void frmStatistical_Load(object sender, EventArgs e)
        {
            this.ucframeLeft1.Clear();
            // Clear empties the tree and unticks the select-all box. Refresh then rebuilds the
            // tree from every Organizationals row.
            this.ucframeLeft1.Refresh(bll.OrganizationalsBll.SelectInDataSet("select * from Organizationals"));
        }

        /// <summary>
        /// 统计所选单位，结果显示在表格中
        /// </summary>
        private void btnStatistic_Click(object sender, EventArgs e)
        {
            // Ticked units take priority. When none are ticked, the selected unit is used, so the
            // list is empty only when nothing is ticked or selected.
            List<string> units = this.ucframeLeft1.GetSelectedUnitCodes();
            if (units.Count == 0)
            {
                MessageBox.Show("请选择要统计的单位");
                return;
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("类别");
            dt.Columns.Add("项目");
            // Typed as int so the grid treats the counts as numbers rather than text.
            dt.Columns.Add("数量", typeof(int));
            // 不计入统计的专利 IsStatistics=1
            string patents = "(IsStatistics IS NULL OR IsStatistics<>1)";
            // One row per code-table entry, in the order GetDictionary returns them. Every patent
            // row reuses the same exclusion filter in patents.
            foreach (DataRow dr in pub.GetDictionary(Enums.DicType.专利申请类型).Rows)
            {
                dt.Rows.Add("专利申请类型", dr["DICTNAME"], Count(bll.PatentsBll.Select, "Patents", "APPLYDATE", units, patents + " AND APPLYTYPE=@APPLYTYPE", new OleDbParameter("@APPLYTYPE", OleDbType.VarChar, 255) { Value = dr["DICTNO"] }));
            }
            foreach (DataRow dr in pub.GetDictionary(Enums.DicType.法律状态).Rows)
            {
                // LEGALSTATUS is compared as an integer, so each DICTNO of this type must convert
                // with Convert.ToInt32. A non-numeric code throws here, and no table is shown.
                dt.Rows.Add("法律状态", dr["DICTNAME"], Count(bll.PatentsBll.Select, "Patents", "APPLYDATE", units, patents + " AND LEGALSTATUS=@LEGALSTATUS", new OleDbParameter("@LEGALSTATUS", OleDbType.Integer, 4) { Value = Convert.ToInt32(dr["DICTNO"]) }));
            }
            // This total uses only the exclusion filter. It counts patents whose APPLYTYPE matches
            // no code-table entry, so it can exceed the sum of the type rows.
            dt.Rows.Add("自主专利", "合计", Count(bll.PatentsBll.Select, "Patents", "APPLYDATE", units, patents, null));
            // The other tables get no extra filter. Each is limited only by unit and by its own
            // date column.
            dt.Rows.Add("引进专利", "合计（按申请日期）", Count(bll.IntroPatentsBll.Select, "IntroPatents", "APPLYDATE", units, null, null));
            dt.Rows.Add("商标", "合计（按注册日期）", Count(bll.TrademarksBll.Select, "Trademarks", "REGISTERDATE", units, null, null));
            dt.Rows.Add("软件著作权", "合计（按登记日期）", Count(bll.SoftwaresBll.Select, "Softwares", "REGISTERDATE", units, null, null));
            this.dgvResult.DataSource = dt;
        }

        /// <summary>
        /// 表中所选单位、日期范围内且满足条件 where（参数 param）的记录数；起止日期未勾选时不限
        /// </summary>
        private int Count(Func<string, List<IDataParameter>, object> select, string table, string dateField, List<string> units, string where, IDataParameter param)
        {
            // Builds e.g. "select count(*) from T where LEGALCODE IN (@LEGALCODE0,@LEGALCODE1)"
            // for two units, with one parameter per unit. Callers pass at least one unit, as
            // btnStatistic_Click ensures.
            List<IDataParameter> parms = new List<IDataParameter>();
            StringBuilder sb = new StringBuilder("select count(*) from " + table + " where LEGALCODE IN (");
            for (int i = 0; i < units.Count; i++)
            {
                sb.Append(i == 0 ? "@LEGALCODE" + i : ",@LEGALCODE" + i);
                parms.Add(new OleDbParameter("@LEGALCODE" + i, OleDbType.VarChar, 255) { Value = units[i] });
            }
            sb.Append(")");
            if (dtpStart.Checked)
            {
                sb.Append(" AND " + dateField + ">=@START");
                // Lower bound is the picked day at midnight, inclusive.
                parms.Add(new OleDbParameter("@START", OleDbType.Date) { Value = dtpStart.Value.Date });
            }
            if (dtpEnd.Checked)
            {
                sb.Append(" AND " + dateField + "<@END");
                // The bound is exclusive and one day past the picked day, so records timed during
                // the end day still count. Picking the 31st gives dateField < the 1st of the next
                // month.
                parms.Add(new OleDbParameter("@END", OleDbType.Date) { Value = dtpEnd.Value.Date.AddDays(1) });
            }
            if (where != null)
            {
                // A where that names a placeholder must come with a matching param. Parameters are
                // added in the same order their placeholders appear in the text: units, start,
                // end, then the extra one.
                sb.Append(" AND " + where);
            }
            if (param != null)
            {
                parms.Add(param);
            }
            // Whatever the delegate returns for count(*) is converted to int.
            return Convert.ToInt32(select(sb.ToString(), parms));
        }
    }
}
