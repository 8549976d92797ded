/*
 * Lists one kind of record for the units chosen in the unit tree, and drives search, add, edit,
 * delete and batch check on them. A subclass passes its BLL, table name, name and number columns
 * and check type to the constructor. It then adds its own list columns and overrides GetTexts and
 * GetEditForm. Every action ends in InitializeData, which rebuilds the WHERE clause from the two
 * text boxes and the tree, reloads the rows and stores each record in its item's Tag. Selection,
 * edit and delete all read the record back from that Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PatentReport.Model;
using Organizationals = PatentReport.Model.Organizationals;

namespace PatentReport.Main
{
    /// <summary>
    /// 引进专利、商标、软件著作权面板的公共部分：单位树、按名称和编号查询、列表、新增、修改、删除、审核
    /// </summary>
    public partial class ucframeRightBase<T> : UserControl where T : BaseModel, new()
    {
        private readonly PatentReport.BLL.BaseBLL<T> bll;
        /// <summary>
        /// 表名，也是附件文件夹名
        /// </summary>
        private readonly string tableName;
        /// <summary>
        /// Column names spliced into the LIKE clauses of the search; they must be real columns of
        /// tableName.
        /// </summary>
        private readonly string nameColumn;
        private readonly string noColumn;
        /// <summary>
        /// frmcheckstate 的类型：2 引进专利，3 商标，4 软件著作权
        /// </summary>
        private readonly int checkType;

        /// <summary>
        /// 字典、技术分类、国别的编号-名称，每次列表时读取
        /// </summary>
        protected Dictionary<string, string> Dict, Tech, States;

        /// <summary>
        /// Set from the last selected row and not cleared when the selection becomes empty, so it
        /// keeps the previous record.
        /// </summary>
        public object SelectedItem { get; set; }

        public ucframeRightBase(PatentReport.BLL.BaseBLL<T> bll, string tableName, string nameColumn, string noColumn, int checkType)
        {
            InitializeComponent();
            this.bll = bll;
            this.tableName = tableName;
            this.nameColumn = nameColumn;
            this.noColumn = noColumn;
            this.checkType = checkType;
            // This runs before the subclass constructor adds its columns, so the sequence column
            // is always first and GetTexts must return texts in the order the subclass adds them.
            listView1.Columns.Add("序号", 50);
        }

        /// <summary>
        /// 初始化单位树并列出所选单位的记录
        /// </summary>
        /// <param name="ds">单位树结构数据集</param>
        public void InitializeDefault(DataSet ds)
        {
            this.ucframeLeft1.Clear();
            this.ucframeLeft1.Refresh(ds);
            // The tree is rebuilt first because the search condition reads the selected units from
            // it.
            InitializeData();
        }

        /// <summary>
        /// 列表中一条记录序号之后各列的文字
        /// </summary>
        protected virtual string[] GetTexts(T record)
        {
            return new string[0];
        }

        /// <summary>
        /// 编辑窗体：record 为 null 时为在 unit 下新增
        /// </summary>
        protected virtual Form GetEditForm(T record, Organizationals unit)
        {
            return null;
        }

        /// <summary>
        /// 日期列的文字，1899 年（未填）为空
        /// </summary>
        protected static string DateText(DateTime date)
        {
            return date.Year == 1899 ? "" : date.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 编号（多个以逗号分隔）对应的名称，未找到的略去
        /// </summary>
        protected static string Names(Dictionary<string, string> dict, string codes)
        {
            List<string> names = new List<string>();
            // A null codes string is treated as empty, and codes are not trimmed, so "1, 3" looks
            // up " 3". With 1→A and 3→C, "1,3" gives "A,C" and "1,9" gives "A".
            foreach (string code in (codes ?? "").Split(','))
            {
                if (dict.ContainsKey(code))
                {
                    names.Add(dict[code]);
                }
            }
            return string.Join(",", names.ToArray());
        }

        private static object Field(object record, string name)
        {
            // Reads a property of T by name through reflection, so T must have public ID, PGUID
            // and CHECKSTATE properties; for a missing one GetProperty returns null and the call
            // throws.
            return typeof(T).GetProperty(name).GetValue(record, null);
        }

        /// <summary>
        /// 检索条件：名称、编号与所选单位
        /// </summary>
        private string InitializeSearchCondition()
        {
            // Starting with 1=1 lets every later clause begin with AND whether or not earlier ones
            // were added; the leading space also separates it from the "where" it is appended to.
            StringBuilder sb = new StringBuilder(" 1=1 ");
            if (!string.IsNullOrEmpty(txtName.Text))
            {
                // Single quotes are doubled to keep the text inside the literal: O'Neil becomes
                // LIKE '%O''Neil%', a substring match.
                sb.AppendFormat(" AND {0} LIKE '%{1}%' ", nameColumn, txtName.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(txtNo.Text))
            {
                sb.AppendFormat(" AND {0} LIKE '%{1}%' ", noColumn, txtNo.Text.Replace("'", "''"));
            }
            string units = this.ucframeLeft1.GetSelectedUnits();
            if (!string.IsNullOrEmpty(units))
            {
                // The unit list from the tree is inserted verbatim; when it is empty the unit
                // filter is dropped and all units match.
                sb.AppendFormat(" AND LEGALCODE IN ({0})", units);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 按当前条件列出记录，未审核和审核不通过的标红
        /// </summary>
        public void InitializeData()
        {
            IList<T> records = bll.SelectIn("select * from [" + tableName + "] where" + InitializeSearchCondition() + " order by ID");
            // The list is cleared before the null check, so a null result leaves an empty list
            // rather than the previous rows.
            this.listView1.Items.Clear();
            if (records == null)
            {
                return;
            }
            // The lookups are reloaded on every listing so GetTexts sees current names; they are
            // read only after a non-null result.
            Dict = pub.GETDICTIONARY();
            Tech = pub.GETTECHNOLOGY();
            States = pub.GETSTATENAME();
            this.listView1.BeginUpdate();
            int i = 1;
            foreach (T record in records)
            {
                ListViewItem value = new ListViewItem(i.ToString());
                value.SubItems.AddRange(GetTexts(record));
                value.Tag = record;
                // CHECKSTATE is unboxed straight to int, so the property must be an int; any state
                // other than 审核通过 turns the row red.
                if ((int)Field(record, "CHECKSTATE") != (int)Utility.Enums.CheckState.审核通过)
                {
                    value.BackColor = Color.Red;
                }
                this.listView1.Items.Add(value);
                i++;
            }
            this.listView1.EndUpdate();
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            InitializeData();
        }

        private void ucframeLeft1_Changed(object sender, TreeViewEventArgs e)
        {
            InitializeData();
        }

        private void ucframeLeft1_RadioChanged(object sender, EventArgs e)
        {
            InitializeData();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0) return;
            this.SelectedItem = listView1.SelectedItems[0].Tag;
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                // Double-click reuses the edit path for the first selected row.
                this.btn_modify_Click(sender, e);
            }
        }

        /// <summary>
        /// 新增：记录登记到单位树中选中的单位
        /// </summary>
        private void btn_new_Click(object sender, EventArgs e)
        {
            Organizationals unit = null;
            if (ucframeLeft1.SelectedNode != null)
            {
                unit = (Organizationals)ucframeLeft1.SelectedNode.Tag;
            }
            // ShowDialog blocks until the form closes, and the list is reloaded whatever the
            // dialog result.
            GetEditForm(null, unit).ShowDialog();
            InitializeData();
        }

        private void btn_modify_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选中编辑项");
                return;
            }
            // Only the first selected row is edited; the unit is null because the record already
            // exists.
            GetEditForm((T)listView1.SelectedItems[0].Tag, null).ShowDialog();
            InitializeData();
        }

        /// <summary>
        /// 删除所选记录及其附件行与附件文件夹
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选中删除项");
                return;
            }
            if (MessageBox.Show("删除后，相关的附件将同时删除，且不可恢复，请确认是否删除？", "警告", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            BLLFactory factory = new BLLFactory();
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                // PGUID is read before the delete because it keys both the attachment rows and the
                // attachment folder.
                Guid pguid = (Guid)Field(item.Tag, "PGUID");
                List<IDataParameter> id = new List<IDataParameter>() { new OleDbParameter("@ID", OleDbType.Integer) { Value = Field(item.Tag, "ID") } };
                // Attachments and the folder are removed only when the record delete affected at
                // least one row.
                if (bll.Delete("delete from [" + tableName + "] where ID=@ID", id) > 0)
                {
                    List<IDataParameter> guid = new List<IDataParameter>() { new OleDbParameter("@PGUID", OleDbType.Guid) { Value = pguid } };
                    factory.AttachmentsBll.Delete("delete from Attachments where PGUID=@PGUID", guid);
                    // The folder is BaseDirectory + tableName + "\" + the Guid in its default
                    // hyphenated form; Delete with true removes all its contents.
                    string dir = AppDomain.CurrentDomain.BaseDirectory + tableName + "\\" + pguid;
                    if (Directory.Exists(dir))
                    {
                        Directory.Delete(dir, true);
                    }
                }
            }
            MessageBox.Show("删除成功");
            InitializeData();
        }

        /// <summary>
        /// 批量审核列表中的记录
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // The check form gets the same condition the list uses, so the batch check covers the
            // records the current filters select.
            frmcheckstate frm = new frmcheckstate(InitializeSearchCondition(), checkType);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            InitializeData();
        }
    }
}
