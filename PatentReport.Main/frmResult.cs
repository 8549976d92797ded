/*
 * Runs a patent query built from the caller's where text and shows each patent as one ListView
 * row, numbered from 1. Code fields are turned into names through the three dictionaries from pub.
 * Unset dates are blanked and PLEVEL is mapped to a security level name. Rows whose check state is
 * not checked or rejected are painted red, and each row's Tag holds its Patents record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PatentReport.Model;
using PatentReport.Utility;

namespace PatentReport.Main
{
    /// <summary>
    /// 检索结果：列出符合检索条件的专利，列同自主专利列表
    /// </summary>
    public partial class frmResult : Form
    {
        /// <param name="where">检索条件，形如 "where 1=1 AND ..."</param>
        public frmResult(string where)
        {
            InitializeComponent();
            // The query runs in the constructor, so the data is loaded when the form is created,
            // before it is shown.
            InitializeData(where);
        }

        /// <summary>
        /// 查询专利并填入列表
        /// </summary>
        private void InitializeData(string where)
        {
            BLLFactory bll = new BLLFactory();
            // where is appended as it stands, so it must begin with "where" or be empty.
            IList<Patents> records = bll.PatentsBll.SelectIn("select * from Patents " + where);
            Dictionary<string, string> dictTech = pub.GETTECHNOLOGY();
            Dictionary<string, string> dictD = pub.GETDICTIONARY();
            Dictionary<string, string> dictState = pub.GETSTATENAME();
            string[] levels = { "机密", "秘密", "内部", "公开" };
            this.listView1.BeginUpdate();
            this.listView1.Items.Clear();
            int i = 1;
            // A null result is treated as no rows.
            foreach (Patents record in records ?? new List<Patents>())
            {
                ListViewItem item = new ListViewItem(i.ToString());
                // The order of texts must match the column order after the number column. PLEVEL 0
                // to 3 indexes levels, for example 2 gives 内部, and any other value shows blank.
                string[] texts = {
                    record.PATENTNAME, record.PATENTNO, record.APPLICANT, record.INVENTOR,
                    Names(dictD, record.APPLYTYPE), Names(dictD, record.PATENTTYPE), Names(dictState, record.STATENAME),
                    DateText(record.APPLYDATE), DateText(record.ACCREDITDATE), DateText(record.ENDDATE),
                    Names(dictD, record.LEGALSTATUS.ToString()), Names(dictTech, record.APPTECHNOLOGY),
                    Names(dictTech, record.PROJECTBACKGROUND), Names(dictTech, record.APPPRODUCT),
                    record.PRODUCTNAME, record.MAINSORTNO, record.COAPPLICANT, record.AGENCY,
                    record.PLEVEL >= 0 && record.PLEVEL < levels.Length ? levels[record.PLEVEL] : "" };
                foreach (string text in texts)
                {
                    // Null fields become empty text, so every row gets the same number of
                    // subitems.
                    item.SubItems.Add(text ?? "");
                }
                item.Tag = record;
                // 未审核、审核不通过的标红
                if (record.CHECKSTATE == (int)Enums.CheckState.未审核 || record.CHECKSTATE == (int)Enums.CheckState.审核不通过)
                {
                    item.BackColor = Color.Red;
                }
                this.listView1.Items.Add(item);
                i++;
            }
            this.listView1.EndUpdate();
        }

        /// <summary>
        /// 逗号分隔的代码转为名称，查不到的代码略去
        /// </summary>
        private static string Names(Dictionary<string, string> dict, string codes)
        {
            List<string> names = new List<string>();
            // Codes are split on commas without trimming. For example, "A,B" with only A in dict
            // gives A's name alone, and "A, B" looks up " B".
            foreach (string code in (codes ?? "").Split(','))
            {
                string name;
                if (dict.TryGetValue(code, out name))
                {
                    names.Add(name);
                }
            }
            return string.Join(",", names.ToArray());
        }

        /// <summary>
        /// 日期显示为 yyyy-MM-dd，1899 年（空日期）显示为空
        /// </summary>
        private static string DateText(DateTime date)
        {
            // Every date whose year is 1899 shows blank, not only one exact value.
            return date.Year == 1899 ? "" : date.ToString("yyyy-MM-dd");
        }
    }
}
