// Stand-in for Client.UI.Contorls.UITabControl and UITabPage of the Client.UI skin library.
using System;
using System.Drawing;
using System.Windows.Forms;
using Client.UI.Base.Animations;
using Client.UI.Base.Enums;

namespace Client.UI.Contorls
{
    /// <summary>
    /// A tab page that the user may close when PageCloseVisble is set (and the control's too).
    /// </summary>
    public class UITabPage : TabPage
    {
        public bool PageCloseVisble { get; set; }
    }

    /// <summary>
    /// A TabControl that draws its tabs itself. A closable UITabPage gets a cross in CloseRect
    /// (inset from the tab's top right corner, or top left with PageCloseLeftToRight); a left
    /// click on the cross removes the page, disposes it and, when it was selected, selects the
    /// tab that took its place. The images and the animation are kept for the designer and not used.
    /// </summary>
    public class UITabControl : TabControl
    {
        private bool deselecting;

        public UITabControl()
        {
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.CloseRect = new Rectangle(2, 2, 12, 12);
        }

        public enum ePageImagePosition
        {
            Left,
            Right
        }

        public Animation Animation { get; set; }

        public bool AnimationStart { get; set; }

        public AnimationType AnimatorType { get; set; }

        public Rectangle CloseRect { get; set; }

        public Image PageArrowDown { get; set; }

        public Image PageArrowHover { get; set; }

        public Image PageCloseHover { get; set; }

        public Image PageCloseNormal { get; set; }

        public Image PageDown { get; set; }

        public Image PageHover { get; set; }

        public Image PageNorml { get; set; }

        public bool PageCloseLeftToRight { get; set; }

        public bool PageCloseVisble { get; set; }

        public ePageImagePosition PageImagePosition { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            TabPage page = this.TabPages[e.Index];
            Rectangle rect = this.GetTabRect(e.Index);
            Color back = e.Index == this.SelectedIndex ? SystemColors.Window : SystemColors.Control;
            using (Brush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
            TextRenderer.DrawText(e.Graphics, page.Text, this.Font, rect, SystemColors.ControlText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (this.CanClose(page))
            {
                Rectangle box = this.CloseBox(rect);
                using (Pen pen = new Pen(SystemColors.ControlDarkDark, 1.5f))
                {
                    e.Graphics.DrawLine(pen, box.Left + 2, box.Top + 2, box.Right - 2, box.Bottom - 2);
                    e.Graphics.DrawLine(pen, box.Right - 2, box.Top + 2, box.Left + 2, box.Bottom - 2);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            for (int i = 0; i < this.TabPages.Count; i++)
            {
                TabPage page = this.TabPages[i];
                if (e.Button == MouseButtons.Left && this.CloseBox(this.GetTabRect(i)).Contains(e.Location) && this.CanClose(page))
                {
                    bool selected = page == this.SelectedTab;
                    this.TabPages.Remove(page);
                    page.Dispose();
                    if (selected && i < this.TabCount)
                    {
                        // Mono leaves the next page hidden and raises no SelectedIndexChanged when the
                        // selected page goes and another takes its index: deselect quietly, then select it.
                        this.deselecting = true;
                        this.SelectedIndex = -1;
                        this.deselecting = false;
                        this.SelectedIndex = i;
                    }
                    return;
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!this.deselecting)
            {
                base.OnSelectedIndexChanged(e);
            }
        }

        private bool CanClose(TabPage page)
        {
            UITabPage uiPage = page as UITabPage;
            return this.PageCloseVisble && uiPage != null && uiPage.PageCloseVisble;
        }

        private Rectangle CloseBox(Rectangle tab)
        {
            Rectangle r = this.CloseRect;
            int x = this.PageCloseLeftToRight ? tab.X + r.X : tab.Right - r.X - r.Width;
            return new Rectangle(x, tab.Y + r.Y, r.Width, r.Height);
        }
    }
}
