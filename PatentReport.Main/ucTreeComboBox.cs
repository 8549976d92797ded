/*
 * Shows a read-only ucTextBox and a button; clicking either toggles a TreeView hosted in a
 * ToolStripDropDown under the control. The control's own Tag holds the chosen code, or
 * comma-joined codes, and Text holds the matching names. ShowDropDown syncs the tree's ticks or
 * selection from Tag before opening. Pick, in single mode, or tree_AfterCheck, in tick mode,
 * writes Tag and Text back. ErgodicTreeView sets a value from a code, and AfterCheck,
 * AfterCollapse and closing are re-raised with this control as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 下拉树选择框。节点 Tag 为代码：单选时所选节点的代码放入控件的 Tag、名称放入 Text；
    /// 勾选（CheckBoxes）时所有勾选节点的代码以逗号连接放入 Tag（未勾选时为 null），名称以逗号连接放入 Text
    /// </summary>
    public class ucTreeComboBox : UserControl
    {
        private readonly ucTextBox text = new ucTextBox();
        private readonly Button button = new Button();
        private readonly TreeView tree = new TreeView();
        /// <summary>
        /// The drop-down is its own window, not a child in Controls, so OnFontChanged and Dispose
        /// handle it explicitly.
        /// </summary>
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown();
        private readonly ToolStripControlHost host;
        private int maxDropDownItems = 8;

        /// <summary>
        /// 节点勾选后
        /// </summary>
        public event TreeViewEventHandler AfterCheck;

        /// <summary>
        /// 节点折叠后
        /// </summary>
        public event TreeViewEventHandler AfterCollapse;

        /// <summary>
        /// 下拉树关闭后
        /// </summary>
        public event EventHandler DropDownClosed;

        public ucTreeComboBox()
        {
            text.ReadOnly = true;
            text.Dock = DockStyle.Fill;
            text.Box.Click += delegate { ShowDropDown(); };
            button.Text = "▼";
            // A small font so the arrow fits the narrow button.
            button.Font = new Font(Font.FontFamily, 6f);
            button.Dock = DockStyle.Right;
            button.Width = 20;
            button.Click += delegate { ShowDropDown(); };
            Controls.Add(text);
            Controls.Add(button);
            tree.Font = Font;
            tree.BorderStyle = BorderStyle.None;
            tree.HideSelection = false;
            tree.AfterCheck += tree_AfterCheck;
            tree.AfterCollapse += delegate(object s, TreeViewEventArgs e) { if (AfterCollapse != null) AfterCollapse(this, e); };
            tree.NodeMouseClick += tree_NodeMouseClick;
            tree.KeyDown += tree_KeyDown;
            host = new ToolStripControlHost(tree);
            // AutoSize off so the size set in ShowDropDown decides the tree's size.
            host.AutoSize = false;
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            dropDown.Padding = new Padding(1);
            dropDown.Items.Add(host);
            dropDown.Closed += delegate { if (DropDownClosed != null) DropDownClosed(this, EventArgs.Empty); };
            Size = new Size(150, 21);
        }

        #region 属性

        public bool CheckBoxes
        {
            get { return tree.CheckBoxes; }
            set { tree.CheckBoxes = value; }
        }

        public ImageList ImageList
        {
            get { return tree.ImageList; }
            set { tree.ImageList = value; }
        }

        /// <summary>
        /// 下拉树最多显示的行数
        /// </summary>
        public int MaxDropDownItems
        {
            get { return maxDropDownItems; }
            // Clamped so 0 or a negative value becomes 1.
            set { maxDropDownItems = Math.Max(1, value); }
        }

        public TreeNode SelectedNode
        {
            get { return tree.SelectedNode; }
            set { tree.SelectedNode = value; }
        }

        public bool ShowLines
        {
            get { return tree.ShowLines; }
            set { tree.ShowLines = value; }
        }

        public bool ShowNodeToolTips
        {
            get { return tree.ShowNodeToolTips; }
            set { tree.ShowNodeToolTips = value; }
        }

        public bool ShowPlusMinus
        {
            get { return tree.ShowPlusMinus; }
            set { tree.ShowPlusMinus = value; }
        }

        public bool ShowRootLines
        {
            get { return tree.ShowRootLines; }
            set { tree.ShowRootLines = value; }
        }

        /// <summary>
        /// 文字区是否可用（为 false 时灰显）
        /// </summary>
        public bool TextEnabled
        {
            get { return text.Enabled; }
            set { text.Enabled = value; }
        }

        public string WaterText
        {
            get { return text.WaterText; }
            set { text.WaterText = value; }
        }

        /// <summary>
        /// 显示的所选名称
        /// </summary>
        public override string Text
        {
            get { return text.Text; }
            set { text.Text = value; }
        }

        public TreeNodeCollection Nodes
        {
            get { return tree.Nodes; }
        }

        #endregion

        public void ExpandAll()
        {
            tree.ExpandAll();
        }

        /// <summary>
        /// 在 node 及其下级中查找 Tag 等于 code 的节点，勾选（CheckBoxes）或选中它，并更新 Tag 与 Text
        /// </summary>
        public void ErgodicTreeView(TreeNode node, string code)
        {
            if (node == null)
            {
                return;
            }
            // The whole subtree is searched even after a match, so every node carrying the code is
            // handled. Call it once per root to cover the whole tree.
            if (node.Tag != null && node.Tag.ToString() == code)
            {
                if (CheckBoxes)
                {
                    // A tick set from code raises AfterCheck with Action Unknown, so
                    // tree_AfterCheck leaves Tag alone and Tag and Text are set just below.
                    node.Checked = true;
                    List<string> codes = Codes();
                    if (!codes.Contains(code))
                    {
                        codes.Add(code);
                    }
                    // The code is added to those already in Tag: with Tag "A,B" and code C, Tag
                    // becomes "A,B,C". Text lists the names of every node with a listed code, in
                    // tree order.
                    Tag = string.Join(",", codes.ToArray());
                    Text = Names(codes);
                }
                else
                {
                    tree.SelectedNode = node;
                    Tag = code;
                    Text = node.Text;
                }
            }
            foreach (TreeNode child in node.Nodes)
            {
                ErgodicTreeView(child, code);
            }
        }

        private void ShowDropDown()
        {
            // A second click on the text or the button closes the open list.
            if (dropDown.Visible)
            {
                dropDown.Close();
                return;
            }
            // 打开前按当前 Tag 同步勾选/选中状态
            List<string> codes = Codes();
            // In single mode, a selection that already matches Tag is kept rather than moved to
            // another node with the same code.
            bool selected = tree.SelectedNode != null && codes.Contains(Convert.ToString(tree.SelectedNode.Tag));
            foreach (TreeNode node in AllNodes(tree.Nodes))
            {
                bool picked = node.Tag != null && codes.Contains(node.Tag.ToString());
                if (CheckBoxes && node.Checked != picked)
                {
                    // Only nodes whose tick differs are changed. These changes come from code, so
                    // they do not rewrite Tag.
                    node.Checked = picked;
                }
                else if (!CheckBoxes && picked && !selected)
                {
                    // The first matching node in depth-first order becomes selected.
                    tree.SelectedNode = node;
                    selected = true;
                }
            }
            // The width matches the control. The height is rows × item height plus 4 for padding:
            // an item height of 16 and 8 rows gives 132 px.
            host.Size = new Size(Width, tree.ItemHeight * maxDropDownItems + 4);
            // Opens just below the control's bottom edge.
            dropDown.Show(this, new Point(0, Height));
            tree.Focus();
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (AfterCheck != null)
            {
                // Forwarded for every tick, including ticks set from code, before the Unknown
                // check. A handler can therefore tick related nodes, and the recount below then
                // includes them.
                AfterCheck(this, e);
            }
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            // 用户勾选（含事件处理中的联动勾选）后，按全部勾选节点重算
            List<string> codes = new List<string>();
            List<string> names = new List<string>();
            foreach (TreeNode node in AllNodes(tree.Nodes))
            {
                if (node.Checked && node.Tag != null)
                {
                    codes.Add(node.Tag.ToString());
                    names.Add(node.Text);
                }
            }
            // With nothing ticked, Tag becomes null and Text "", which Codes reads back as an
            // empty list.
            Tag = codes.Count > 0 ? string.Join(",", codes.ToArray()) : null;
            Text = string.Join(",", names.ToArray());
        }

        private void tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // 只响应点击节点文字，点击加减号或勾选框不算选择
            if (!CheckBoxes && e.Button == MouseButtons.Left && e.X >= e.Node.Bounds.Left)
            {
                Pick(e.Node);
            }
        }

        private void tree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter picks the highlighted node in single mode. In tick mode, or with nothing
                // highlighted, it only closes the list.
                if (!CheckBoxes && tree.SelectedNode != null)
                {
                    Pick(tree.SelectedNode);
                }
                else
                {
                    dropDown.Close();
                }
            }
        }

        private void Pick(TreeNode node)
        {
            tree.SelectedNode = node;
            // A node without a Tag clears the control's Tag.
            Tag = node.Tag == null ? null : node.Tag.ToString();
            Text = node.Text;
            dropDown.Close();
        }

        /// <summary>
        /// Splits Tag on commas, trims each part and drops empty ones: " A, ,B" gives [A, B]. A
        /// null Tag gives an empty list.
        /// </summary>
        private List<string> Codes()
        {
            List<string> codes = new List<string>();
            if (Tag != null)
            {
                foreach (string code in Tag.ToString().Split(','))
                {
                    if (code.Trim().Length > 0)
                    {
                        codes.Add(code.Trim());
                    }
                }
            }
            return codes;
        }

        private string Names(List<string> codes)
        {
            List<string> names = new List<string>();
            // Names follow tree order, not the order of codes. Codes with no matching node add no
            // name but remain in Tag.
            foreach (TreeNode node in AllNodes(tree.Nodes))
            {
                if (node.Tag != null && codes.Contains(node.Tag.ToString()))
                {
                    names.Add(node.Text);
                }
            }
            return string.Join(",", names.ToArray());
        }

        /// <summary>
        /// Lazy depth-first walk yielding each node before its descendants.
        /// </summary>
        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // 下拉树不在本控件内，字体需同步
            tree.Font = Font;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposed here because it is not in Controls, so base.Dispose would not reach it.
                dropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
