using System;
using System.Drawing;
using System.Windows.Forms;

namespace PatentReport.Main.controls
{
    /// <summary>
    /// 进度条：Value 超出 0..Maximum 时按边界显示，不抛异常；中间显示“当前/最大”
    /// </summary>
    public class ucProcessbar : UserControl
    {
        private int value;
        private int maximum = 100;

        public ucProcessbar()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// 当前进度
        /// </summary>
        public int Value
        {
            get { return value; }
            set { this.value = Math.Min(Math.Max(0, value), maximum); Invalidate(); }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public int Maximum
        {
            get { return maximum; }
            set { maximum = Math.Max(1, value); this.value = Math.Min(this.value, maximum); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = new Rectangle(4, 4, Width - 9, Height - 9);
            int done = (int)((long)rect.Width * value / maximum);
            using (Brush brush = new SolidBrush(Color.FromArgb(40, 78, 151)))
            {
                e.Graphics.FillRectangle(brush, rect.X, rect.Y, done, rect.Height);
            }
            e.Graphics.DrawRectangle(Pens.SteelBlue, rect);
            TextRenderer.DrawText(e.Graphics, value + "/" + maximum, Font, rect, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
