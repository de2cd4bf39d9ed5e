// Stands in for OpenCvSharp 2 here. It writes an AVI (RIFF) file of Motion-JPEG frames that
// System.Drawing encodes: the fourcc asked for (XVID) has no encoder here, so MJPG is written.
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace OpenCvSharp
{
    public class CvVideoWriter
    {
        // The headers take the first 224 bytes, up to and with the fourcc of the movi list.
        const int HeaderSize = 224;
        const int MoviPos = 220;

        FileStream File;
        BinaryWriter W;
        double Fps;
        CvSize Size;
        List<int> FramePos = new List<int>();
        List<int> FrameLen = new List<int>();

        public CvVideoWriter(string filename, string fourcc, double fps, CvSize frameSize)
        {
            File = new FileStream(filename, FileMode.Create);
            W = new BinaryWriter(File);
            Fps = fps;
            Size = frameSize;
            // The headers are written on release, when the frame count is known.
            File.Position = HeaderSize;
        }

        public void WriteFrame(IplImage image)
        {
            MemoryStream ms = new MemoryStream();
            image.Bitmap.Save(ms, ImageFormat.Jpeg);
            FramePos.Add((int)File.Position - MoviPos);
            FrameLen.Add((int)ms.Length);
            Fcc("00dc");
            W.Write((int)ms.Length);
            W.Write(ms.ToArray());
            if ((ms.Length & 1) != 0)
            {
                W.Write((byte)0);
            }
        }

        private void Fcc(string id)
        {
            W.Write(Encoding.ASCII.GetBytes(id));
        }

        /// <summary>
        /// Appends the index and writes the headers, which closes the file.
        /// </summary>
        internal void Release()
        {
            // Only this method writes the headers and the index; the stub has no Dispose or
            // finalizer, unlike the library's writer, so a writer that is never released leaves a
            // file with zero-filled headers and no index.
            if (File == null)
            {
                return;
            }

            int moviEnd = (int)File.Position;
            Fcc("idx1");
            W.Write(FramePos.Count * 16);
            for (int i = 0; i < FramePos.Count; i++)
            {
                Fcc("00dc");
                W.Write(0x10);
                W.Write(FramePos[i]);
                W.Write(FrameLen[i]);
            }

            int frames = FramePos.Count;
            int length = (int)File.Position;
            File.Position = 0;
            Fcc("RIFF");
            W.Write(length - 8);
            Fcc("AVI ");
            Fcc("LIST");
            W.Write(192);
            Fcc("hdrl");

            Fcc("avih");
            W.Write(56);
            W.Write((int)(1000000 / Fps));
            W.Write(0);
            W.Write(0);
            W.Write(0x10);
            W.Write(frames);
            W.Write(0);
            W.Write(1);
            W.Write(0);
            W.Write(Size.Width);
            W.Write(Size.Height);
            W.Write(new byte[16]);

            Fcc("LIST");
            W.Write(116);
            Fcc("strl");
            Fcc("strh");
            W.Write(56);
            Fcc("vids");
            Fcc("MJPG");
            W.Write(0);
            W.Write(0);
            W.Write(0);
            W.Write(1000);
            W.Write((int)(Fps * 1000));
            W.Write(0);
            W.Write(frames);
            W.Write(0);
            W.Write(-1);
            W.Write(0);
            W.Write((short)0);
            W.Write((short)0);
            W.Write((short)Size.Width);
            W.Write((short)Size.Height);

            Fcc("strf");
            W.Write(40);
            W.Write(40);
            W.Write(Size.Width);
            W.Write(Size.Height);
            W.Write((short)1);
            W.Write((short)24);
            Fcc("MJPG");
            W.Write(Size.Width * Size.Height * 3);
            W.Write(new byte[16]);

            Fcc("LIST");
            W.Write(moviEnd - MoviPos);
            Fcc("movi");

            File.Close();
            File = null;
        }
    }
}
