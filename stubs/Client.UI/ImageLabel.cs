// Stand-in for Client.UI.Contorls.ImageLabel of the Client.UI skin library.
using System.Drawing;
using System.Windows.Forms;

namespace Client.UI.Contorls
{
    /// <summary>
    /// A clickable label that draws its Icon in IconPosition (or at its own size in the top
    /// left corner) and its Text after it in TextFont.
    /// </summary>
    public class ImageLabel : Control
    {
        public ImageLabel()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            // 与标签一样，点击不取得焦点
            this.SetStyle(ControlStyles.Selectable, false);
            this.BackColor = Color.Transparent;
        }

        public Image Icon { get; set; }

        public Rectangle IconPosition { get; set; }

        public Font TextFont { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle icon = this.IconPosition;
            if (this.Icon != null)
            {
                if (icon.IsEmpty)
                {
                    icon = new Rectangle(Point.Empty, this.Icon.Size);
                }
                e.Graphics.DrawImage(this.Icon, icon);
            }
            Rectangle text = new Rectangle(icon.Right, 0, this.Width - icon.Right, this.Height);
            TextRenderer.DrawText(e.Graphics, this.Text, this.TextFont ?? this.Font, text, this.ForeColor, TextFormatFlags.VerticalCenter);
        }
    }
}
