// Stands in for OpenCvSharp 2 here: a plain window made on the calling thread, showing a copy of
// the image. WaitKey pumps that thread's messages and returns the key typed in a window.
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace OpenCvSharp
{
    public class CvWindow
    {
        static Dictionary<string, Form> Windows = new Dictionary<string, Form>();
        static Queue<int> Keys = new Queue<int>();

        Form Form;
        PictureBox Box;

        public CvWindow(string name, WindowMode flags)
        {
            lock (Keys)
            {
                Keys.Clear();
            }

            Box = new PictureBox();
            Box.SizeMode = PictureBoxSizeMode.AutoSize;
            Form = new Form();
            Form.Text = name;
            Form.AutoSize = true;
            Form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Form.KeyPreview = true;
            Form.KeyPress += delegate (object sender, KeyPressEventArgs e)
            {
                lock (Keys)
                {
                    Keys.Enqueue(e.KeyChar);
                }
            };
            Form.Controls.Add(Box);
            Form.Show();

            lock (Windows)
            {
                Windows[name] = Form;
            }
        }

        public void ShowImage(IplImage image)
        {
            Image old = Box.Image;
            Box.Image = new Bitmap(image.Bitmap);
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// Pumps this thread's messages for delay milliseconds, or until a key is typed. Returns
        /// the key (27 ESC, 32 SPACE), else -1.
        /// </summary>
        public static int WaitKey(int delay)
        {
            Stopwatch sw = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                lock (Keys)
                {
                    if (Keys.Count > 0)
                    {
                        return Keys.Dequeue();
                    }
                }
                Thread.Sleep(1);
            } while (sw.ElapsedMilliseconds < delay);
            return -1;
        }

        internal static void Destroy(string name)
        {
            Form form;
            lock (Windows)
            {
                if (!Windows.TryGetValue(name, out form))
                {
                    return;
                }
                Windows.Remove(name);
            }
            form.Close();
            form.Dispose();
        }
    }
}
