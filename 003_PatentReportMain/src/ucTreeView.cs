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
            e.DrawDefault = true;
            base.OnDrawNode(e);
        }
    }
}
