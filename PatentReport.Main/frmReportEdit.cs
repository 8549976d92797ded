/*
 * Edits one unit's report for a year and period in a grid, with one row per items entry. Each cell
 * is read from and written to a Reports property by reflection, named prefix_1 for the current
 * period and prefix_2 for the same period last year. On OK, every cell is parsed against its
 * property's type and a new Reports is built. The existing row for the same legalcode, year and
 * quarter is then deleted and the new model is added. The caller must set year, quarter and
 * currentlegalcode before showing the form, and reads returnModel after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 手动修改单位某年某时期的报表数据，确定后保存并由 returnModel 返回
    /// </summary>
    public partial class frmReportEdit : Form
    {
        /// <summary>
        /// Set by the caller. year is shown in the title, and all three fields key the delete and
        /// the insert.
        /// </summary>
        public string year;
        public string quarter;
        public string currentlegalcode;
        public PatentReport.Model.Reports currentreportModels;
        public PatentReport.Model.Reports returnModel;

        /// <summary>
        /// 报表各行：项目名称与 Reports 的字段前缀（本期为 前缀_1，上年同期为 前缀_2）
        /// </summary>
        private static readonly string[,] items =
        {
            { "专利申请量合计", "a_1" }, { "发明专利申请量", "a_2" }, { "实用新型申请量", "a_2_xx" }, { "外观设计申请量", "a_2_wg" },
            { "国防专利申请量", "a_3" }, { "国际专利申请量", "a_4" }, { "其中PCT申请量", "a_5" },
            { "专利授权量合计", "b_1" }, { "发明专利授权量", "b_2" }, { "实用新型授权量", "b_2_xx" }, { "外观设计授权量", "b_2_wg" },
            { "国防专利授权量", "b_3" }, { "国际专利授权量", "b_4" },
            { "有效专利量合计", "c_1" }, { "有效发明专利", "c_2" }, { "有效实用新型", "c_2_xx" }, { "有效外观设计", "c_2_wg" },
            { "有效国防专利", "c_3" }, { "有效国际专利", "c_4" },
            { "转让许可量合计", "d_1" }, { "发明专利转让许可量", "d_2" }, { "国防专利转让许可量", "d_3" }, { "国际专利转让许可量", "d_4" },
            { "转让许可费用合计", "e_1" }, { "发明专利转让许可费用", "e_2" },
            { "申请代理费用", "f_1" }, { "年费", "f_2" }, { "其他费用", "f_3" }
        };

        public frmReportEdit(PatentReport.Model.Reports model)
        {
            InitializeComponent();
            currentreportModels = model;
        }

        /// <summary>
        /// 按 currentreportModels 填入各行数据（以文本填入，输入的非数字留到确定时提示）
        /// </summary>
        private void frmReportEdit_Load(object sender, EventArgs e)
        {
            this.Text = "修改报表数据 - " + year + "年";
            for (int i = 0; i < items.GetLength(0); i++)
            {
                // Row i matches items[i], and btnOK_Click depends on that order when it reads
                // Rows[i].Cells[1] and Cells[2]. A null property value shows as empty text.
                dataGridView1.Rows.Add(items[i, 0], Convert.ToString(Field(items[i, 1] + "_1").GetValue(currentreportModels, null)), Convert.ToString(Field(items[i, 1] + "_2").GetValue(currentreportModels, null)));
            }
        }

        /// <summary>
        /// Returns null when no property has this name, so every prefix in items needs both a _1
        /// and a _2 property. For example, "a_2_xx" looks up a_2_xx_1 and a_2_xx_2.
        /// </summary>
        private static PropertyInfo Field(string name)
        {
            return typeof(PatentReport.Model.Reports).GetProperty(name);
        }

        /// <summary>
        /// 校验各项为数字（数量为整数），替换该单位本年本时期的报表并返回
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so its new text is read instead of the old
            // value.
            dataGridView1.EndEdit();
            PatentReport.Model.Reports model = new PatentReport.Model.Reports();
            for (int i = 0; i < items.GetLength(0); i++)
            {
                for (int j = 1; j <= 2; j++)
                {
                    PropertyInfo p = Field(items[i, 1] + "_" + j);
                    string text = Convert.ToString(dataGridView1.Rows[i].Cells[j].Value).Trim();
                    // int properties must parse as integers, and every other type is checked with
                    // double.TryParse. For example, "3.5" fails for a count but passes for a fee,
                    // and an empty cell fails both.
                    bool whole = p.PropertyType == typeof(int);
                    int count;
                    double fee;
                    // The first invalid cell shows a message and returns before anything is
                    // deleted or added.
                    if (whole ? !int.TryParse(text, out count) : !double.TryParse(text, out fee))
                    {
                        MessageBox.Show("“" + items[i, 0] + "”请填写" + (whole ? "整数" : "数字"));
                        return;
                    }
                    p.SetValue(model, Convert.ChangeType(text, p.PropertyType), null);
                }
            }
            model.legalcode = currentlegalcode;
            model.ryear = year;
            model.rquarter = quarter;
            model.createdate = DateTime.Now;
            List<IDataParameter> paramList = new List<IDataParameter>();
            paramList.Add(new OleDbParameter("@legalcode", OleDbType.VarChar, 255) { Value = model.legalcode });
            paramList.Add(new OleDbParameter("@ryear", OleDbType.VarChar, 255) { Value = model.ryear });
            paramList.Add(new OleDbParameter("@rquarter", OleDbType.VarChar, 255) { Value = model.rquarter });
            BLLFactory bllfac = new BLLFactory();
            // OleDb binds parameters by position, so paramList must follow the placeholder order
            // legalcode, ryear, rquarter.
            bllfac.ReportsBll.Delete("delete * from reports where legalcode=@legalcode and ryear=@ryear and rquarter=@rquarter", paramList);
            // returnModel is set and the form closes with OK only when Add reports more than zero.
            // Otherwise the form stays open.
            if (bllfac.ReportsBll.Add(model) > 0)
            {
                returnModel = model;
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
