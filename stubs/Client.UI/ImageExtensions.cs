// Stand-in for the image helpers of the Client.UI skin library (Client.UI.Base.Utils).
using System.Drawing;

namespace Client.UI.Base.Utils
{
    public static class ImageExtensions
    {
        /// <summary>
        /// Cuts state number index (1 = leftmost) out of a strip of width x height states laid
        /// side by side. An index past the strip's end gives its last state.
        /// </summary>
        public static Image GetImageIndex(this Image image, int width, int height, int index)
        {
            int count = System.Math.Max(1, image.Width / width);
            int i = System.Math.Min(System.Math.Max(index, 1), count) - 1;
            Bitmap part = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(part))
            {
                g.DrawImage(image, new Rectangle(0, 0, width, height), new Rectangle(i * width, 0, width, height), GraphicsUnit.Pixel);
            }
            return part;
        }
    }
}
