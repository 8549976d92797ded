/*
 * A tree of units with check boxes and a select-all box above it. Refresh turns Organizationals
 * rows into nodes by reflection, sorts them and hangs each under the node whose LEGALCODE equals
 * its PLEGALCODE. GetSelectedUnitCodes and GetSelectedUnits read the ticked units, or the selected
 * one, back for queries. The loading flag is raised whenever code fills the tree or moves the
 * selection, so AfterSelect stays quiet then. AfterCheck instead ignores ticks with Action
 * Unknown. Changed and RadioChanged report what the user did.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using PatentReport.Model;

namespace PatentReport.Main
{
    /// <summary>
    /// 单位树：节点 Tag 为 Organizationals，按 PLEGALCODE 挂在上级单位下；勾选框选择要统计/查询的单位，顶部“全选”勾选或取消全部单位
    /// </summary>
    public class ucframeLeft : UserControl
    {
        public delegate void ItemSelectChangedHandler(object sender, TreeViewEventArgs e);
        public delegate void RadioSelectChangedHandler(object sender, EventArgs e);

        /// <summary>
        /// 用户勾选或选中单位后
        /// </summary>
        public event ItemSelectChangedHandler Changed;

        /// <summary>
        /// 用户点击“全选”后
        /// </summary>
        public event RadioSelectChangedHandler RadioChanged;

        private readonly CheckBox chkAll = new CheckBox();
        private readonly TreeView tree = new TreeView();
        /// <summary>
        /// 程序正在加载树或设置选中节点（Mono 下鼠标点选的 Action 也是 Unknown，不能以此区分）
        /// </summary>
        private bool loading;

        public ucframeLeft()
        {
            chkAll.Text = "全选";
            chkAll.Dock = DockStyle.Top;
            chkAll.Padding = new Padding(6, 0, 0, 0);
            // Click, unlike CheckedChanged, is not raised when Clear or Refresh sets
            // chkAll.Checked, so only a user click ticks everything and raises RadioChanged.
            chkAll.Click += delegate
            {
                CheckAll(chkAll.Checked);
                if (RadioChanged != null)
                {
                    RadioChanged(this, EventArgs.Empty);
                }
            };
            tree.Dock = DockStyle.Fill;
            tree.CheckBoxes = true;
            tree.HideSelection = false;
            tree.AfterCheck += delegate(object s, TreeViewEventArgs e)
            {
                // Ticks made by CheckAll have Action Unknown and are skipped here, so select-all
                // raises no Changed for each node.
                if (e.Action != TreeViewAction.Unknown)
                {
                    TreeViewCheck.CheckControl(e);
                    OnChanged(e);
                }
            };
            tree.AfterSelect += delegate(object s, TreeViewEventArgs e)
            {
                if (!loading)
                {
                    OnChanged(e);
                }
            };
            Controls.Add(tree);
            Controls.Add(chkAll);
        }

        /// <summary>
        /// 加载后是否展开全部节点（否则只展开第一级）
        /// </summary>
        public bool ExpandAll { get; set; }

        /// <summary>
        /// 加载后是否默认勾选全部单位
        /// </summary>
        public bool IsSelectAll { get; set; }

        /// <summary>
        /// 当前选中的单位节点
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return tree.SelectedNode; }
            set
            {
                // The flag wraps the assignment so the AfterSelect it causes does not raise
                // Changed.
                loading = true;
                tree.SelectedNode = value;
                loading = false;
            }
        }

        /// <summary>
        /// 顶级单位节点
        /// </summary>
        public TreeNodeCollection Nodes
        {
            get { return tree.Nodes; }
        }

        /// <summary>
        /// 清空单位树
        /// </summary>
        public void Clear()
        {
            loading = true;
            tree.Nodes.Clear();
            chkAll.Checked = false;
            loading = false;
        }

        /// <summary>
        /// 由 Organizationals 数据集重建单位树（PLEGALCODE 为 '-1' 或上级不在数据中的为顶级）
        /// </summary>
        public void Refresh(DataSet ds)
        {
            loading = true;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            // byCode keeps the first node for each LEGALCODE. Later duplicates still appear in the
            // tree but never receive children, and a null LEGALCODE never becomes a parent.
            Dictionary<string, TreeNode> byCode = new Dictionary<string, TreeNode>();
            List<TreeNode> nodes = new List<TreeNode>();
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Organizationals org = ToModel(row);
                    // Shows the full name, or the short name when the full name is empty.
                    TreeNode node = new TreeNode(string.IsNullOrEmpty(org.UNITFULLNAME) ? org.UNITSHORTNAME : org.UNITFULLNAME);
                    node.Tag = org;
                    nodes.Add(node);
                    if (org.LEGALCODE != null && !byCode.ContainsKey(org.LEGALCODE))
                    {
                        byCode.Add(org.LEGALCODE, node);
                    }
                }
            }
            // 同级按 UNITORDER、ID 排序
            nodes.Sort(delegate(TreeNode x, TreeNode y)
            {
                Organizationals a = (Organizationals)x.Tag, b = (Organizationals)y.Tag;
                // Sorting before attaching puts each parent's children, and the top level, in
                // order: UNITORDER 1 before 2, with equal orders ordered by ID.
                return a.UNITORDER != b.UNITORDER ? a.UNITORDER.CompareTo(b.UNITORDER) : a.ID.CompareTo(b.ID);
            });
            foreach (TreeNode node in nodes)
            {
                string pcode = ((Organizationals)node.Tag).PLEGALCODE;
                TreeNode parent;
                // A unit whose parent code is null, "-1", unknown or its own code becomes
                // top-level.
                if (pcode != null && pcode != "-1" && byCode.TryGetValue(pcode, out parent) && parent != node)
                {
                    parent.Nodes.Add(node);
                }
                else
                {
                    tree.Nodes.Add(node);
                }
            }
            if (ExpandAll)
            {
                tree.ExpandAll();
            }
            else
            {
                // Only the top-level nodes are expanded, so the second level shows.
                foreach (TreeNode node in tree.Nodes)
                {
                    node.Expand();
                }
            }
            chkAll.Checked = IsSelectAll;
            // Runs while loading is still set. Each tick has Action Unknown, so no Changed is
            // raised.
            CheckAll(IsSelectAll);
            tree.EndUpdate();
            loading = false;
        }

        /// <summary>
        /// 所选单位的 SQL 列表 'c1','c2'：为勾选的单位；没有勾选时为选中的单位；都没有时为 ""
        /// </summary>
        public string GetSelectedUnits()
        {
            List<string> codes = GetSelectedUnitCodes();
            for (int i = 0; i < codes.Count; i++)
            {
                // Quotes each code and doubles inner quotes: O'B becomes 'O''B', and a null code
                // becomes ''.
                codes[i] = "'" + (codes[i] ?? "").Replace("'", "''") + "'";
            }
            return string.Join(",", codes.ToArray());
        }

        /// <summary>
        /// 勾选单位的法人代码；没有勾选时取当前选中的单位
        /// </summary>
        public List<string> GetSelectedUnitCodes()
        {
            List<string> codes = new List<string>();
            Collect(tree.Nodes, codes);
            // The selected unit is used only when nothing is ticked.
            if (codes.Count == 0 && tree.SelectedNode != null)
            {
                codes.Add(((Organizationals)tree.SelectedNode.Tag).LEGALCODE);
            }
            return codes;
        }

        private void Collect(TreeNodeCollection nodes, List<string> codes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    codes.Add(((Organizationals)node.Tag).LEGALCODE);
                }
                Collect(node.Nodes, codes);
            }
        }

        private void CheckAll(bool check)
        {
            // Iterative with a stack. The visiting order does not matter, since every node gets
            // the same value.
            Stack<TreeNode> stack = new Stack<TreeNode>();
            foreach (TreeNode node in tree.Nodes)
            {
                stack.Push(node);
            }
            while (stack.Count > 0)
            {
                TreeNode node = stack.Pop();
                node.Checked = check;
                foreach (TreeNode child in node.Nodes)
                {
                    stack.Push(child);
                }
            }
        }

        private void OnChanged(TreeViewEventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, e);
            }
        }

        /// <summary>
        /// 数据行按同名列（不区分大小写）填入 Organizationals
        /// </summary>
        private static Organizationals ToModel(DataRow row)
        {
            Organizationals org = new Organizationals();
            foreach (PropertyInfo p in typeof(Organizationals).GetProperties())
            {
                // Columns.Contains matches names regardless of case. DBNull values are skipped, so
                // those properties keep their defaults.
                if (p.CanWrite && row.Table.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value)
                {
                    try
                    {
                        // A value that Convert.ChangeType cannot convert is skipped, and that
                        // property keeps its default.
                        p.SetValue(org, Convert.ChangeType(row[p.Name], p.PropertyType), null);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return org;
        }
    }
}
