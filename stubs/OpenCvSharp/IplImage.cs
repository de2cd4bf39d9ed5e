// Stands in for OpenCvSharp 2 here: an image held in a System.Drawing bitmap.
using System.Drawing;
using System.Drawing.Imaging;

namespace OpenCvSharp
{
    public class IplImage
    {
        internal Bitmap Bitmap;

        public IplImage()
        {
        }

        internal IplImage(int width, int height)
        {
            Bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
        }

        public void Line(CvPoint pt1, CvPoint pt2, CvColor color)
        {
            using (Graphics g = Graphics.FromImage(Bitmap))
            using (Pen pen = new Pen(color.Color))
            {
                g.DrawLine(pen, pt1.X, pt1.Y, pt2.X, pt2.Y);
            }
        }

        /// <summary>
        /// Draws the text with org at its bottom left, on the baseline, as OpenCV does.
        /// </summary>
        public void PutText(string text, CvPoint org, CvFont font, CvColor color)
        {
            using (Graphics g = Graphics.FromImage(Bitmap))
            using (SolidBrush brush = new SolidBrush(color.Color))
            {
                g.TranslateTransform(org.X, org.Y);
                g.ScaleTransform(font.Stretch, 1);
                g.DrawString(text, font.Font, brush, 0, -font.Ascent);
            }
        }

        internal void Release()
        {
            if (Bitmap != null)
            {
                Bitmap.Dispose();
                Bitmap = null;
            }
        }
    }
}
