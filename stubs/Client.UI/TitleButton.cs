// Stand-in for the title buttons of the Client.UI skin library (Client.UI.Base.Forms.Title):
// TitleButton, CloseButton, MinimizeButton and MaximizeButton.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Client.UI.Base.Forms.Title
{
    /// <summary>
    /// A button in a UIForm's title strip. TitleBoxOffset is the distance from the form's top
    /// right corner to the box's top right corner. The state's image fills the box, and the mark
    /// of CreateFlagPath is drawn over it in the form's ForeColor.
    /// </summary>
    public class TitleButton
    {
        protected Form m_HostForm;

        public TitleButton(Form form)
        {
            this.m_HostForm = form;
            this.TitleBoxSize = new Size(33, 22);
        }

        public Point TitleBoxOffset { get; set; }

        public Size TitleBoxSize { get; set; }

        public Image NormalImage { get; set; }

        public Image HoverImage { get; set; }

        public Image PressedImage { get; set; }

        public virtual void ButtonPressed(Point mousePoint)
        {
        }

        protected virtual GraphicsPath CreateFlagPath(Rectangle rect)
        {
            return null;
        }

        internal Rectangle Bounds
        {
            get
            {
                int x = this.m_HostForm.ClientSize.Width - this.TitleBoxOffset.X - this.TitleBoxSize.Width;
                return new Rectangle(new Point(x, this.TitleBoxOffset.Y), this.TitleBoxSize);
            }
        }

        internal virtual Image GetImage(bool hover, bool pressed)
        {
            Image image = pressed ? this.PressedImage : hover ? this.HoverImage : null;
            return image ?? this.NormalImage;
        }

        internal void Paint(Graphics g, bool hover, bool pressed)
        {
            Rectangle rect = this.Bounds;
            Image image = this.GetImage(hover, pressed);
            if (image != null)
            {
                g.DrawImage(image, rect);
            }
            if (hover)
            {
                using (Brush shade = new SolidBrush(Color.FromArgb(pressed ? 110 : 60, Color.White)))
                {
                    g.FillRectangle(shade, rect);
                }
            }
            using (GraphicsPath path = this.CreateFlagPath(rect))
            using (Brush brush = new SolidBrush(this.m_HostForm.ForeColor))
            using (Pen pen = new Pen(this.m_HostForm.ForeColor, 1.5f))
            {
                if (path != null)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.FillPath(brush, path);
                    g.DrawPath(pen, path);
                    g.SmoothingMode = SmoothingMode.Default;
                }
            }
        }

        internal static PointF Centre(Rectangle rect)
        {
            return new PointF(rect.X + rect.Width / 2f, rect.Y + rect.Height / 2f);
        }
    }

    /// <summary>
    /// Closes the form; its mark is a cross.
    /// </summary>
    public class CloseButton : TitleButton
    {
        public CloseButton(Form form) : base(form)
        {
        }

        public override void ButtonPressed(Point mousePoint)
        {
            this.m_HostForm.Close();
        }

        protected override GraphicsPath CreateFlagPath(Rectangle rect)
        {
            PointF c = Centre(rect);
            GraphicsPath path = new GraphicsPath();
            path.AddLine(c.X - 5f, c.Y - 5f, c.X + 5f, c.Y + 5f);
            path.StartFigure();
            path.AddLine(c.X + 5f, c.Y - 5f, c.X - 5f, c.Y + 5f);
            return path;
        }
    }

    /// <summary>
    /// Minimizes the form; its mark is a bar.
    /// </summary>
    public class MinimizeButton : TitleButton
    {
        public MinimizeButton(Form form) : base(form)
        {
        }

        public override void ButtonPressed(Point mousePoint)
        {
            this.m_HostForm.WindowState = FormWindowState.Minimized;
        }

        protected override GraphicsPath CreateFlagPath(Rectangle rect)
        {
            PointF c = Centre(rect);
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(new RectangleF(c.X - 5f, c.Y + 3f, 10f, 1f));
            return path;
        }
    }

    /// <summary>
    /// Maximizes the form, or restores it when it is maximized; then the Max* images are shown.
    /// Its mark is a frame.
    /// </summary>
    public class MaximizeButton : TitleButton
    {
        public MaximizeButton(Form form) : base(form)
        {
        }

        public Image MaxNormalImage { get; set; }

        public Image MaxHoverImage { get; set; }

        public Image MaxPressedImage { get; set; }

        public override void ButtonPressed(Point mousePoint)
        {
            bool maximized = this.m_HostForm.WindowState == FormWindowState.Maximized;
            this.m_HostForm.WindowState = maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        internal override Image GetImage(bool hover, bool pressed)
        {
            if (this.m_HostForm.WindowState != FormWindowState.Maximized)
            {
                return base.GetImage(hover, pressed);
            }
            Image image = pressed ? this.MaxPressedImage : hover ? this.MaxHoverImage : null;
            return image ?? this.MaxNormalImage;
        }

        protected override GraphicsPath CreateFlagPath(Rectangle rect)
        {
            PointF c = Centre(rect);
            float size = this.m_HostForm.WindowState == FormWindowState.Maximized ? 7f : 10f;
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(new RectangleF(c.X - size / 2f, c.Y - size / 2f, size, size));
            path.AddRectangle(new RectangleF(c.X - size / 2f + 1f, c.Y - size / 2f + 2f, size - 2f, size - 3f));
            return path;
        }
    }
}
