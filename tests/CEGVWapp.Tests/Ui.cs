using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CEGVWapp.Tests
{
    /// <summary>
    /// Drives Form1 as the program joins it: shown, its start dialog answered, its buttons pressed.
    /// Private handlers and state are reached by reflection.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        public static void Until(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < 30000, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cegvw-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Shows a new Form1 and answers its start dialog with each folder in turn, then with the
        /// end button. Message boxes are closed and their captions added to messages.
        /// </summary>
        public static Form1 Start(bool reload, List<string> messages, params string[] folders)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form1 f = new Form1();
            bool shown = false;
            f.Shown += delegate { shown = true; };

            int next = 0;
            Form answered = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                if (top == null || top == answered)
                {
                    return;
                }
                answered = top;
                // Answered after the tick returns: a timer does not tick again while it is in its
                // own tick, so a message box that the answer opens would stay open.
                top.BeginInvoke((MethodInvoker)delegate
                {
                    if (!(top is Form2))
                    {
                        messages.Add(top.Text);
                        top.Close();
                    }
                    else if (next < folders.Length)
                    {
                        top.Controls["textBoxTitle"].Text = "Test Race";
                        top.Controls["textBoxFolder"].Text = folders[next++];
                        ((CheckBox)top.Controls["checkBoxReload"]).Checked = reload;
                        ((Button)top.Controls["btnStart"]).PerformClick();
                    }
                    else
                    {
                        ((Button)top.Controls["btnEnd"]).PerformClick();
                    }
                });
            };
            timer.Start();
            f.Show();
            Until(() => shown);
            timer.Dispose();
            return f;
        }

        public static Form1 Start(string folder)
        {
            return Start(false, new List<string>(), folder);
        }

        public static void Click(Form1 f, string button)
        {
            Get<Button>(f, button).PerformClick();
        }

        /// <summary>
        /// A key on a focused button: KeyPress, and for SPACE the Click that follows it.
        /// </summary>
        public static void Press(Form1 f, string button, char key)
        {
            Call(f, button + "_KeyPress", Get<Button>(f, button), new KeyPressEventArgs(key));
            if (key == ' ')
            {
                Click(f, button);
            }
        }

        /// <summary>
        /// A Stanby run from a click: SPACE on the button the given number of times, then ESC.
        /// </summary>
        public static void Run(Form1 f, int spaces)
        {
            Click(f, "btnStanby");
            Until(() => Get<int>(f, "iStatusRun") == 2);
            for (int i = 0; i < spaces; i++)
            {
                Thread.Sleep(300);
                Press(f, "btnStanby", ' ');
                Until(() => Get<int>(f, "iStatusRunKey") == 0);
            }
            Thread.Sleep(300);
            Press(f, "btnStanby", (char)27);
            Until(() => Get<int>(f, "iStatusRun") == 0);
        }

        /// <summary>
        /// The pixels of row y of the picture in the worker window with this title.
        /// </summary>
        public static Color[] Row(string window, int y)
        {
            while (true)
            {
                try
                {
                    Form w = Application.OpenForms.Cast<Form>().First(x => x.Text == window);
                    Bitmap image = (Bitmap)((PictureBox)w.Controls[0]).Image;
                    return Enumerable.Range(0, image.Width).Select(x => image.GetPixel(x, y)).ToArray();
                }
                catch (Exception)
                {
                    // The worker may swap the picture or not have shown it yet.
                    Thread.Sleep(10);
                }
            }
        }
    }
}
