/*
 * Drives Form1 end to end against the OpenCvSharp stubs: a test starts it through Form2 with a
 * title, folder and reload choice, works its buttons and keys, and checks labels, the result list,
 * the Data.xml, Result.txt and .avi files left in the folder, and pixels of the stub windows.
 * Several tests open two forms on one folder in turn to check what one session hands to the next,
 * through those files or through the line colour that Form2_Load reads back from the registry.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OpenCvSharp;
using Xunit;

namespace CEGVWapp.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Joins the list's items with '|' so that one regular expression checks the number of
        /// lines as well as each line.
        /// </summary>
        static string ListText(Form1 f)
        {
            return string.Join("|", Ui.Get<ListBox>(f, "listBoxResult").Items.Cast<object>());
        }

        [Fact]
        public void StartShowsTitleAndLimits()
        {
            string folder = Ui.NewFolder();
            using (Form1 f = Ui.Start(folder))
            {
                Assert.False(f.AppEnd);
                // Form2 trims trailing separators from the folder, and Form1 is expected to add
                // exactly one back.
                Assert.Equal(folder + "\\", f.FileLocation);
                Assert.Equal("Test Race", Ui.Get<Label>(f, "labelTitle").Text);
                Assert.Contains("[1～99]", Ui.Get<Label>(f, "labelAppSpecs").Text);
            }
        }

        [Fact]
        public void RefusedFolderThenEndClosesTheProgram()
        {
            List<string> messages = new List<string>();
            Form1 f = Ui.Start(false, messages, Path.Combine(Ui.NewFolder(), "missing"));
            // The single entry matches the caption of Form2's missing-folder message; the path
            // names a folder inside a new one that was never created.
            Assert.Equal(new[] { "RaceTitle" }, messages);
            // Closing Form2 any way but Start sets AppEnd, and the form is then expected to be
            // disposed rather than run.
            Assert.True(f.AppEnd);
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void ReloadShowsTheLastRace()
        {
            string folder = Ui.NewFolder();
            using (Form1 f = Ui.Start(folder))
            {
                Ui.Run(f, 0);
                Ui.Run(f, 3);
                // The memo holds a CRLF so that the reload can show it comes back as CRLF, not the
                // bare LF that reading the XML alone leaves (see LfConvCrLf_RaceMemo).
                Ui.Get<TextBox>(f, "textBoxMemo").Text = "first\r\nsecond";
                Ui.Click(f, "button1");
            }

            List<string> messages = new List<string>();
            using (Form1 f = Ui.Start(true, messages, folder))
            {
                Assert.Empty(messages);
                Assert.Equal("02 / 02", Ui.Get<Label>(f, "labelRaceNo").Text);
                Assert.Matches(@"^01 >> \[00:0\d:\d{3}\]$", ListText(f));
                Assert.Equal("first\r\nsecond", Ui.Get<TextBox>(f, "textBoxMemo").Text);
                // Result.txt is read as Shift_JIS, the encoding this Japanese text needs to match.
                Assert.Contains("スタート時間", File.ReadAllText(Path.Combine(folder, "Result.txt"), Encoding.GetEncoding("shift_jis")));
            }
        }

        [Fact]
        public void ReloadOfAFolderWithoutReadableHistorySaysSoAndSavesAnew()
        {
            List<string> messages = new List<string>();
            using (Form1 f = Ui.Start(true, messages, Ui.NewFolder()))
            {
                // An empty folder has no Data.xml to reload, so one message and no race number are
                // expected.
                Assert.Equal(new[] { "RaceTitle" }, messages);
                Assert.Equal("", Ui.Get<Label>(f, "labelRaceNo").Text);
            }

            // The unreadable file must not stay open: the first run's save writes it anew.
            string folder = Ui.NewFolder();
            File.WriteAllText(Path.Combine(folder, "Data.xml"), "not xml");
            messages.Clear();
            using (Form1 f = Ui.Start(true, messages, folder))
            {
                Assert.Equal(new[] { "RaceTitle" }, messages);
                Ui.Run(f, 0);
                // The first race after the failed load is named 01, as AddRace names races from an
                // empty list.
                Assert.Contains("<Name>01</Name>", File.ReadAllText(Path.Combine(folder, "Data.xml")));
            }
        }

        [Fact]
        public void TestViewShowsTheLineInTheChosenColourUntilClickedAgain()
        {
            using (Form1 f = Ui.Start(Ui.NewFolder()))
            {
                Ui.Get<ComboBox>(f, "comboBox_LineCol").SelectedIndex = 2;
                Ui.Click(f, "btnVewTest");
                Ui.Until(() => Ui.Get<int>(f, "iStatusViewTest") == 2);
                // The stub camera draws its disc only between rows 210 and 270 (480 / 2 ± 30) on a
                // DarkSeaGreen ground, so pure green at row 100, column 320 can only come from the
                // drawn line.
                Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), Ui.Row("TestView", 100)[320].ToArgb());

                Ui.Click(f, "btnVewTest");
                Ui.Until(() => Ui.Get<int>(f, "iStatusViewTest") == 0);
                // Stopping the test view must close its window, not just stop drawing into it.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), x => x.Text == "TestView");
            }
        }

        [Fact]
        public void StanbyRunRecordsSplits()
        {
            string folder = Ui.NewFolder();
            using (Form1 f = Ui.Start(folder))
            {
                Ui.Run(f, 4);

                Assert.Equal("01 / 01", Ui.Get<Label>(f, "labelRaceNo").Text);
                // The pattern fixes the number of lines as well as the leading digits of each
                // time.
                Assert.Matches(@"^01 >> \[00:0\d:\d{3}\]\|02 >> \[00:0\d:\d{3}\]$", ListText(f));
                Assert.Contains("<Name>01</Name>", File.ReadAllText(Path.Combine(folder, "Data.xml")));
                string result = File.ReadAllText(Path.Combine(folder, "Result.txt"), Encoding.GetEncoding("shift_jis"));
                Assert.Contains("02位 >> タイム00:0", result);
                // Over 10000 bytes means frames beyond the stub writer's 224 header bytes were
                // stored.
                Assert.True(new FileInfo(Path.Combine(folder, "01.avi")).Length > 10000);
            }
        }

        [Fact]
        public void SpaceOnStanbyStartsARunWithTheChosenLineColour()
        {
            using (Form1 f = Ui.Start(Ui.NewFolder()))
            {
                Ui.Get<ComboBox>(f, "comboBox_LineCol").SelectedIndex = 1;
                // Space is 32 and ESC 27, the codes that CvWindow.WaitKey documents.
                Ui.Press(f, "btnStanby", ' ');
                Ui.Until(() => Ui.Get<int>(f, "iStatusRun") == 2);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), Ui.Row("Capture", 100)[320].ToArgb());

                Ui.Press(f, "btnStanby", (char)27);
                Ui.Until(() => Ui.Get<int>(f, "iStatusRun") == 0);
            }
        }

        [Fact]
        public void EscBeforeTheClockLeavesOneFrameAndNoStart()
        {
            string folder = Ui.NewFolder();
            using (Form1 f = Ui.Start(folder))
            {
                Ui.Run(f, 0);

                Assert.Equal("Ｎｏスタート", ListText(f));
                CvCapture cap = new CvCapture(Path.Combine(folder, "01.avi"));
                // FrameCount counts the 00dc chunks that CvVideoWriter indexed, so exactly one
                // frame was written.
                Assert.Equal(1, cap.GetCaptureProperty(CaptureProperty.FrameCount));
                Cv.ReleaseCapture(cap);
            }
        }

        [Fact]
        public void FileBackAndNextStopAtTheEnds()
        {
            using (Form1 f = Ui.Start(Ui.NewFolder()))
            {
                Ui.Run(f, 0);
                Ui.Run(f, 0);
                Ui.Get<TextBox>(f, "textBoxMemo").Text = "second race";
                Ui.Click(f, "button1");
                Label label = Ui.Get<Label>(f, "labelRaceNo");
                TextBox memo = Ui.Get<TextBox>(f, "textBoxMemo");

                Ui.Click(f, "btnRaceNoBack");
                Ui.Click(f, "btnRaceNoBack");
                // Back from the first race stays on it, and race 01 has no memo.
                Assert.Equal("01 / 02", label.Text);
                Assert.Equal("", memo.Text);

                Ui.Click(f, "btnRaceNoNext");
                Ui.Click(f, "btnRaceNoNext");
                // Next stops at the last race, whose memo was saved with button1.
                Assert.Equal("02 / 02", label.Text);
                Assert.Equal("second race", memo.Text);
            }
        }

        [Fact]
        public void ReViewStepsThroughTheRecordedRace()
        {
            using (Form1 f = Ui.Start(Ui.NewFolder()))
            {
                Ui.Run(f, 2);
                Ui.Click(f, "btnReView");
                Ui.Until(() => Ui.Get<int>(f, "iStatusReView") == 2);
                // Row 240 crosses the stub disc, which moves about 4.7 pixels a frame (560 pixels
                // in 4000 ms at 30 fps), so neighbouring frames differ in that row.
                Color[] last = Ui.Row("ReView", 240);

                Ui.Call(f, "btnRevStep_MouseDown", null, null);
                Ui.Until(() => !Ui.Row("ReView", 240).SequenceEqual(last));
                Ui.Call(f, "btnFwdStep_MouseDown", null, null);
                // A step back and then a step forward must bring back exactly the row first seen.
                Ui.Until(() => Ui.Row("ReView", 240).SequenceEqual(last));
                Assert.Equal(0, Ui.Get<int>(f, "iRqReView"));

                Ui.Click(f, "btnReView");
                Ui.Until(() => Ui.Get<int>(f, "iStatusReView") == 0);
            }
        }

        [Fact]
        public void ReViewRefusesARaceWithoutStartTime()
        {
            using (Form1 f = Ui.Start(Ui.NewFolder()))
            {
                // GetRaceStartTime gives 0 both for an index with no race and for a race that was
                // never started, and the form is expected to refuse ReView in both cases.
                Ui.Click(f, "btnReView");
                Assert.Equal(0, Ui.Get<int>(f, "iStatusReView"));

                Ui.Run(f, 0);
                Ui.Click(f, "btnReView");
                Assert.Equal(0, Ui.Get<int>(f, "iStatusReView"));
            }
        }

        [Fact]
        public void MemoEditMarksTheButtonAndSaveWritesBothFiles()
        {
            string folder = Ui.NewFolder();
            using (Form1 f = Ui.Start(folder))
            {
                Ui.Run(f, 0);
                TextBox memo = Ui.Get<TextBox>(f, "textBoxMemo");
                Button save = Ui.Get<Button>(f, "button1");
                memo.Text = "wind 2m";
                // Assigning Text clears Modified in WinForms, so the test sets Modified itself to
                // mark the edit.
                memo.Modified = true;
                Assert.Equal(Color.Orange, save.ForeColor);

                Ui.Click(f, "button1");
                Assert.Equal(Color.Black, save.ForeColor);
                Assert.Contains("<Memo>wind 2m</Memo>", File.ReadAllText(Path.Combine(folder, "Data.xml")));
                Assert.Contains("wind 2m", File.ReadAllText(Path.Combine(folder, "Result.txt"), Encoding.GetEncoding("shift_jis")));
            }
        }

        [Fact]
        public void LineColourIsHandedToTheNextStart()
        {
            string folder = Ui.NewFolder();
            using (Form1 f = Ui.Start(folder))
            {
                Ui.Get<ComboBox>(f, "comboBox_LineCol").SelectedIndex = 3;
                // Setting SelectedIndex does not raise DropDownClosed, the handler that stores the
                // colour in the registry for Form2_Load on the next start.
                Ui.Call(f, "comboBox_LineCol_DropDownClosed", null, null);
            }
            using (Form1 f = Ui.Start(folder))
            {
                Assert.Equal(3, f.LineColNo);
                Assert.Equal("青", Ui.Get<ComboBox>(f, "comboBox_LineCol").Text);
            }
        }
    }
}
