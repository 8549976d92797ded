using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Proposes = PatentReport.Model.Proposes;

namespace PatentReport.Main
{
    /// <summary>
    /// 分类建议：列出技术分类中自定义分类留下的建议记录
    /// </summary>
    public partial class frmClassifyPropose : Form
    {
        public frmClassifyPropose()
        {
            InitializeComponent();
            RefreshData();
        }

        /// <summary>
        /// 按日期倒序加载建议记录
        /// </summary>
        private void RefreshData()
        {
            listView1.Items.Clear();
            IList<Proposes> list = new PatentReport.BLL.Proposes().SelectIn("select * from Proposes order by CREATEDATE desc,ID desc");
            if (list == null)
            {
                return;
            }
            int i = 1;
            foreach (Proposes m in list)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                item.SubItems.Add(m.PROPOSECONTENT);
                item.SubItems.Add(m.CLASSIFYVERSIONNAME);
                item.SubItems.Add(m.UNITCODE);
                item.SubItems.Add(m.USERNAME);
                item.SubItems.Add(m.CREATEDATE.ToString("yyyy-MM-dd HH:mm"));
                listView1.Items.Add(item);
                i++;
            }
        }
    }
}
