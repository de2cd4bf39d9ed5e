// Stands in for OpenCvSharp 2 here. The camera is a stand-in too: a 640x480 picture at 30 frames
// a second, a disc crossing the frame's centre, drawn anew from the clock. A file is an AVI that
// CvVideoWriter wrote, its Motion-JPEG frames decoded by System.Drawing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;

namespace OpenCvSharp
{
    public class CvCapture
    {
        FileStream File;
        List<long> FramePos = new List<long>();
        List<int> FrameLen = new List<int>();
        int Pos;

        Stopwatch Clock;
        long Slot = -1;

        // QueryFrame hands back this image, refreshed on each call.
        IplImage Frame;

        public int FrameWidth { get; private set; }
        public int FrameHeight { get; private set; }
        public double Fps { get; private set; }

        private CvCapture()
        {
            FrameWidth = 640;
            FrameHeight = 480;
            Fps = 30;
            Clock = Stopwatch.StartNew();
        }

        public static CvCapture FromCamera(int index)
        {
            return new CvCapture();
        }

        public CvCapture(string filename)
        {
            File = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(File);
            if (Encoding.ASCII.GetString(r.ReadBytes(4)) != "RIFF")
            {
                File.Close();
                throw new InvalidDataException(filename + " is not an AVI file");
            }
            File.Position = 0;
            Walk(r, File.Length);
        }

        /// <summary>
        /// Reads the chunks up to end: the rate from strh, the size from strf, and where each
        /// 00dc frame lies, going down into RIFF and LIST.
        /// </summary>
        private void Walk(BinaryReader r, long end)
        {
            while (File.Position + 8 <= end)
            {
                string id = Encoding.ASCII.GetString(r.ReadBytes(4));
                int size = r.ReadInt32();
                long next = File.Position + size + (size & 1);
                if (id == "RIFF" || id == "LIST")
                {
                    r.ReadBytes(4);
                    Walk(r, next);
                }
                else if (id == "strh")
                {
                    r.ReadBytes(20);
                    int scale = r.ReadInt32();
                    Fps = r.ReadInt32() / (double)scale;
                }
                else if (id == "strf")
                {
                    r.ReadInt32();
                    FrameWidth = r.ReadInt32();
                    FrameHeight = r.ReadInt32();
                }
                else if (id == "00dc")
                {
                    FramePos.Add(File.Position);
                    FrameLen.Add(size);
                }
                File.Position = next;
            }
        }

        public double GetCaptureProperty(CaptureProperty property)
        {
            switch (property)
            {
                case CaptureProperty.FrameCount:
                    return FramePos.Count;
                case CaptureProperty.PosFrames:
                    return Pos;
                case CaptureProperty.PosMsec:
                    return Pos * 1000 / Fps;
            }
            return 0;
        }

        public void SetCaptureProperty(CaptureProperty property, double value)
        {
            if (property == CaptureProperty.PosFrames)
            {
                Pos = (int)value;
            }
        }

        /// <summary>
        /// The camera waits until its next frame is due. A file gives the frame at the position
        /// and moves on by one, or null past its end.
        /// </summary>
        public IplImage QueryFrame()
        {
            if (Frame == null)
            {
                Frame = new IplImage(FrameWidth, FrameHeight);
            }

            using (Graphics g = Graphics.FromImage(Frame.Bitmap))
            {
                if (File == null)
                {
                    double period = 1000 / Fps;
                    double now = Clock.Elapsed.TotalMilliseconds;
                    Slot = Math.Max(Slot + 1, (long)Math.Ceiling(now / period));
                    Thread.Sleep(Math.Max(0, (int)(Slot * period - now)));

                    // The disc crosses the frame in four seconds, always in sight.
                    int x = (int)(Slot * period % 4000 * (FrameWidth - 80) / 4000) + 40;
                    g.Clear(Color.DarkSeaGreen);
                    g.FillEllipse(Brushes.MidnightBlue, x - 30, FrameHeight / 2 - 30, 60, 60);
                }
                else
                {
                    if (Pos < 0 || Pos >= FramePos.Count)
                    {
                        return null;
                    }
                    File.Position = FramePos[Pos];
                    byte[] data = new byte[FrameLen[Pos]];
                    File.Read(data, 0, data.Length);
                    using (Image image = Image.FromStream(new MemoryStream(data)))
                    {
                        g.DrawImage(image, 0, 0, FrameWidth, FrameHeight);
                    }
                    Pos++;
                }
            }
            return Frame;
        }

        internal void Release()
        {
            if (File != null)
            {
                File.Close();
            }
            if (Frame != null)
            {
                Frame.Release();
            }
        }
    }
}
