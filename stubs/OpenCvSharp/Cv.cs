// Stands in for OpenCvSharp 2 here: the static calls, values and enums that Form1 uses, with
// only the members it calls.
using System.Drawing;

namespace OpenCvSharp
{
    public static class Cv
    {
        public static CvCapture CreateCameraCapture(int index)
        {
            return CvCapture.FromCamera(index);
        }

        public static void ReleaseCapture(CvCapture capture)
        {
            capture.Release();
        }

        public static void ReleaseImage(IplImage image)
        {
            image.Release();
        }

        public static void ReleaseVideoWriter(CvVideoWriter writer)
        {
            writer.Release();
        }

        public static void DestroyWindow(string name)
        {
            CvWindow.Destroy(name);
        }
    }

    public struct CvPoint
    {
        public int X;
        public int Y;

        public CvPoint(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    public struct CvSize
    {
        public int Width;
        public int Height;

        public CvSize(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }

    public struct CvColor
    {
        internal Color Color;

        public CvColor(int r, int g, int b)
        {
            Color = Color.FromArgb(r, g, b);
        }
    }

    public enum FontFace
    {
        HersheyComplex
    }

    /// <summary>
    /// A sans-serif font in place of the Hershey one: at scale 1 its capitals are about 22 pixels
    /// high, and hscale against vscale narrows or widens it.
    /// </summary>
    public class CvFont
    {
        internal Font Font;
        internal float Stretch;
        internal float Ascent;

        public CvFont(FontFace face, double hscale, double vscale)
        {
            Font = new Font(FontFamily.GenericSansSerif, (float)(30 * vscale), GraphicsUnit.Pixel);
            Stretch = (float)(hscale / vscale);
            Ascent = Font.Size * Font.FontFamily.GetCellAscent(Font.Style) / Font.FontFamily.GetEmHeight(Font.Style);
        }
    }

    public enum WindowMode
    {
        AutoSize
    }

    public enum CaptureProperty
    {
        PosMsec,
        PosFrames,
        FrameCount
    }
}
