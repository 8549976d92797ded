// Stand-in for Client.UI.Forms.UIForm<TFormRender, TTitleRender> of the Client.UI skin library.
using System.Drawing;
using System.Windows.Forms;
using Client.UI.Base.Configs;
using Client.UI.Base.Render;

namespace Client.UI.Forms
{
    /// <summary>
    /// A borderless form that draws its own title strip: the text in the render's FormTextRect
    /// and the title render's buttons at the top right. The strip moves the window; when the
    /// render allows resizing, a double click on it maximizes or restores, and the bottom right
    /// corner resizes.
    /// </summary>
    public class UIForm<TFormRender, TTitleRender> : Form
        where TFormRender : FormRender, new()
        where TTitleRender : TitleRender, new()
    {
        private const int Grip = 10;
        private readonly TFormRender m_FormRender;
        private readonly TTitleRender m_TitleRender;
        private FormRenderConfig m_Config = new FormRenderConfig();
        private int m_Drag;
        private Point m_DragStart;
        private Rectangle m_BoundsStart;

        public UIForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.m_FormRender = new TFormRender();
            this.m_FormRender.Attach(this);
            this.m_TitleRender = new TTitleRender();
            this.m_TitleRender.Attach(this);
            this.m_TitleRender.AddCustomButtons();
        }

        private Rectangle TextRect
        {
            get
            {
                Rectangle rect = this.m_Config.FormTextRect;
                return rect.IsEmpty ? new Rectangle(7, 4, this.ClientSize.Width - 7, this.Font.Height) : rect;
            }
        }

        private int TitleHeight
        {
            get { return System.Math.Max(22, System.Math.Max(this.m_TitleRender.Bottom, this.TextRect.Bottom)); }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            this.InitConfig();
            base.OnLoad(e);
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            this.InitConfig();
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.TextRect, this.ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            this.m_TitleRender.Paint(e.Graphics);
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || this.m_TitleRender.MouseDown(e.Location))
            {
                return;
            }
            this.m_Drag = this.InGrip(e.Location) ? 2 : e.Y < this.TitleHeight && this.WindowState == FormWindowState.Normal ? 1 : 0;
            this.m_DragStart = Cursor.Position;
            this.m_BoundsStart = this.Bounds;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point p = Cursor.Position;
            Size moved = new Size(p.X - this.m_DragStart.X, p.Y - this.m_DragStart.Y);
            if (this.m_Drag == 1)
            {
                this.Location = this.m_BoundsStart.Location + moved;
            }
            else if (this.m_Drag == 2)
            {
                this.Size = this.m_BoundsStart.Size + moved;
            }
            else
            {
                this.m_TitleRender.MouseMove(e.Location);
                this.Cursor = this.InGrip(e.Location) ? Cursors.SizeNWSE : Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.m_Drag = 0;
            this.m_TitleRender.MouseUp(e.Location);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            this.m_TitleRender.MouseLeave();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (this.m_Config.CanResize && e.Y < this.TitleHeight && !this.m_TitleRender.MouseMove(e.Location))
            {
                bool maximized = this.WindowState == FormWindowState.Maximized;
                this.WindowState = maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            }
        }

        private bool InGrip(Point p)
        {
            return this.m_Config.CanResize && this.WindowState == FormWindowState.Normal
                && p.X >= this.ClientSize.Width - Grip && p.Y >= this.ClientSize.Height - Grip;
        }

        private void InitConfig()
        {
            if (this.m_FormRender != null)
            {
                FormRenderConfig config = new FormRenderConfig();
                this.m_FormRender.FormRenderConfigInit(config);
                this.m_Config = config;
            }
        }
    }
}
