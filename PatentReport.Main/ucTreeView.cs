/*
 * When the tree is owner-drawn, fills the selected node's background with the highlight colour
 * while focused, then lets the default drawing paint the node.
 */
using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 树形控件：设计器设置为自绘（OwnerDrawAll）时仍按默认样式绘制节点
    /// </summary>
    public class ucTreeView : TreeView
    {
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // Mono 的默认绘制在自绘模式下只把选中节点的字改为高亮色而不画底色，底色在此先画
            if ((e.State & TreeNodeStates.Selected) != 0 && Focused)
            {
                e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, e.Bounds);
            }
            e.DrawDefault = true;
            base.OnDrawNode(e);
        }
    }
}
