/*
 * Defines a title-bar button that ignores presses and draws a short horizontal bar centred in its
 * area.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Client.UI.Base.Forms.Title;


namespace PatentReport.Main
{
    public class MenuButton : TitleButton
    {
        public MenuButton(Form form) : base(form)
        {
            base.TitleBoxOffset = new Point(70, 0);
        }

        public override void ButtonPressed(Point mousePoint)
        {
        }

        protected override GraphicsPath CreateFlagPath(Rectangle rect)
        {
            PointF p = new PointF(rect.X + rect.Width / 2f, rect.Y + rect.Height / 2f);
            GraphicsPath graphicsPath = new GraphicsPath();
            // Adds a 12 by 3 bar that starts 6 left of the centre and 1 below it; for a 20x20
            // rectangle at 0,0 it spans x 4 to 16 and y 11 to 14.
            graphicsPath.AddRectangle(new RectangleF(p.X - 6f, p.Y + 1f, 12f, 3f));
            return graphicsPath;
        }
    }
}
