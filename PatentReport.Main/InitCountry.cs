using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 国别组织树的加载
    /// </summary>
    public static class InitCountry
    {
        /// <summary>
        /// 把 Country 表（code、statename、pcode）中上级为 pcode 的行递归加到树中：节点文字为国别名称，Tag 为国别代码；parent 为 null 时加到根
        /// </summary>
        public static void AddCountryTree(DataSet ds, int pcode, TreeNode parent, ucTreeComboBox tree)
        {
            AddNodes(ds.Tables[0], pcode.ToString(), parent, tree);
        }

        private static void AddNodes(DataTable table, string pcode, TreeNode parent, ucTreeComboBox tree)
        {
            foreach (DataRow row in table.Rows)
            {
                string code = Convert.ToString(row["code"]).Trim();
                if (Convert.ToString(row["pcode"]).Trim() != pcode || code == pcode)
                {
                    continue;
                }
                TreeNode node = new TreeNode(Convert.ToString(row["statename"]));
                node.Tag = code;
                if (parent == null)
                {
                    tree.Nodes.Add(node);
                }
                else
                {
                    parent.Nodes.Add(node);
                }
                // 代码带前导零（如 0701），下级按字符串匹配
                AddNodes(table, code, node, tree);
            }
        }
    }
}
