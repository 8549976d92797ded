using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 树节点勾选联动：勾选或取消一个节点时同步其全部下级，上级节点不变（上级单位有自己的记录）
    /// </summary>
    public static class TreeViewCheck
    {
        /// <summary>
        /// 在 AfterCheck 事件中调用；程序改变的勾选（Action 为 Unknown）不再联动，避免重入
        /// </summary>
        public static void CheckControl(TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown || e.Node == null)
            {
                return;
            }
            SetChildren(e.Node, e.Node.Checked);
        }

        private static void SetChildren(TreeNode node, bool check)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Checked != check)
                {
                    child.Checked = check;
                }
                SetChildren(child, check);
            }
        }
    }
}
