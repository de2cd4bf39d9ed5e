/*
 * Drives a camera finish-line tool: a settings dialog runs first, then three background workers
 * handle a live camera preview, a timed recording run and a frame-by-frame replay of a recorded
 * race, each in its own OpenCV window. The UI thread and the workers share plain int status fields
 * (0 idle, 1 requested, 2 running, 3 stop requested) plus iRqReView. A button handler sets 1 and
 * starts a worker, the worker moves it to 2, a button or key handler sets 3, and the worker's loop
 * ends. Each RunWorkerCompleted goes to WorkerEndEvent, which resets the status to 0 and, after a
 * run, rewrites Data.xml and Result.txt under FileLocation. All races live in one RaceDataType,
 * and iNowDataIndex selects the one shown in the result list and the memo box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Windows.Forms;
using OpenCvSharp;

namespace CEGVWapp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reset to 0 by StanbyOn and counted up by btnFastRev_MouseDown while a run is active.
        /// </summary>
        int iStatusKey;
        /// <summary>
        /// Preview state: 0 idle, 1 set by btnVewTest_Click before the worker starts, 2 while the
        /// worker's loop runs, 3 when the button or ESC asks it to stop; WorkerEndEvent returns it
        /// to 0.
        /// </summary>
        int iStatusViewTest;
        /// <summary>
        /// Set by btnVewTest_KeyPress and cleared at the end of btnVewTest_Click, so a Click raised
        /// by the same key press does not also request a stop.
        /// </summary>
        int iStatusViewTestKeyPress;

        /// <summary>
        /// Run state with the same 0 to 3 meaning, moved by StanbyOn, the capture worker, the
        /// Stanby button and key handlers, and WorkerEndEvent.
        /// </summary>
        int iStatusRun;
        /// <summary>
        /// Set to 1 by SPACE in btnStanby_KeyPress during a run; the capture loop treats it like
        /// SPACE pressed in its own window, then clears it.
        /// </summary>
        int iStatusRunKey;
        /// <summary>
        /// Set by btnStanby_KeyPress and cleared by btnStanby_Click, so a Click that follows a key
        /// press does not request a stop.
        /// </summary>
        int iStatusRunKeyPress;

        /// <summary>
        /// Replay state with the same 0 to 3 meaning, moved by btnReView_Click, the replay worker,
        /// btnReView_KeyPress and WorkerEndEvent.
        /// </summary>
        int iStatusReView;
        /// <summary>
        /// Set by btnReView_KeyPress and cleared by btnReView_Click, the same guard as the other
        /// two key-press flags.
        /// </summary>
        int iStatusReViewKeyPress;

        /// <summary>
        /// Codes passed as int through WorkerEndEventDelegate to WorkerEndEvent; each names the
        /// worker that finished.
        /// </summary>
        enum MyEvents
        {
            EvtRunEnd,
            EvtTestViewEnd,
            EvtReViewEnd
        };

        //レビューをスレッド内の表示間引きを防ぐフラグ
        enum RqReView
        {
            /// <summary>
            /// RqStop makes the replay loop wait for a request; the other values are stored by the
            /// transport buttons' MouseDown handlers.
            /// </summary>
            RqStop = 0,
            RqFstRev = 1,
            RqRev = 2,
            RqStepRev = 3,
            RqStepFwd = 4,
            RqFwd = 5,
            RqFstFwd = 6
        };
        /// <summary>
        /// Written by the transport button handlers on the UI thread, and read and cleared by the
        /// replay worker between frames.
        /// </summary>
        int iRqReView;

        private delegate void WorkerEndEventDelegate(int EvtNo);

        /// <summary>
        /// Holds every race; replaced as a whole when DataLoadFile succeeds.
        /// </summary>
        RaceDataType Data = new RaceDataType();
        /// <summary>
        /// Index of the shown race; -1 until a race is loaded or added, and the list, memo and
        /// save-memo methods do nothing while it is negative.
        /// </summary>
        int iNowDataIndex = -1;

        /// <summary>
        /// Set to -1 when the camera probe in Form1_Shown fails; the preview and Stanby click
        /// handlers then return at once.
        /// </summary>
        public int CameraNo;
        /// <summary>
        /// Only used as the frame rate given to the video writer for recorded files.
        /// </summary>
        public int CameraFps;
        /// <summary>
        /// Folder for Data.xml, Result.txt and the .avi files; Form1_Shown appends a backslash so
        /// every path is built by plain concatenation.
        /// </summary>
        public string FileLocation;
        public string RaceTitle;
        /// <summary>
        /// When true after the dialog, Form1_Shown loads Data.xml and selects the last race.
        /// </summary>
        public bool DataReload;

        /// <summary>
        /// Name of the selected race, also the base name of the .avi that the capture and replay
        /// workers open.
        /// </summary>
        private string RaceName;

        /// <summary>
        /// Checked right after the dialog closes; when true the form closes and skips all further
        /// setup.
        /// </summary>
        public bool AppEnd;

        /// <summary>
        /// Default button colors kept so WorkerEndEvent can undo the LightGreen that marks a
        /// running mode.
        /// </summary>
        Color cBtnTestView;
        Color cBtnReView;
        Color cBtnRun;

        public static System.Threading.Mutex mut;

        /// <summary>
        /// Color index 0 to 4 in comboBox_LineCol order; GetLineCol keeps it in step with the three
        /// RGB fields.
        /// </summary>
        public int LineColNo;
        /// <summary>
        /// RGB of the center line and overlay text drawn by the workers, set by GetLineCol before a
        /// preview or run starts.
        /// </summary>
        int iLineColR;
        int iLineColG;
        int iLineColB;

        /// <summary>
        /// Stores each mode button's default back color before any handler recolors it, and sets
        /// the camera defaults.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            DesktopLocation = new Point(0, 0);
            //スレッドのクロスエラーを出させない
            CheckForIllegalCrossThreadCalls = false;

            cBtnTestView = btnVewTest.BackColor;
            cBtnReView = btnReView.BackColor;
            cBtnRun = btnStanby.BackColor;

            //カメラデバイス番号（ノート内蔵カメラは０、ＵＳＢカメラは１）
            //フレームレートは３０、８Ｈｚだと４０，９Ｈｚだと２２，４Ｈｚだと９５などのように８の倍数ではないものもある
            CameraNo = 0;
            CameraFps = 30;
            RaceTitle = "";
        }

        /// <summary>
        /// Runs once the form is visible. The modal dialog receives this form through fMain, and
        /// the public fields below are read only after the dialog has closed.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            Form2 f2 = new Form2();
            f2.fMain = this;
            f2.ShowDialog();
            f2.Dispose();

            if (AppEnd)
            {
                Close();
                return;
            }

            // Values outside 0 to 4 keep the selection Form1_Load made, index 1.
            if(LineColNo >=0 && LineColNo <= 4)
            {
                comboBox_LineCol.SelectedIndex = LineColNo;
            }

            mut = new System.Threading.Mutex();
            // For example, a folder "D:\Goal" becomes "D:\Goal\", so later concatenation gives
            // "D:\Goal\Data.xml".
            FileLocation += "\\";
            labelTitle.Text = RaceTitle;

            // The limits shown match the 99 named in StanbyOn's full message and the 20-place cap
            // in the capture worker.
            string sTmpDisp = string.Format("記録可能数 : 記録レース数 [1～{0}]  /  記録順位[1～{1}位]", 
                                            99, 20);
            labelAppSpecs.Text = sTmpDisp;

            if (DataReload)
            {
                //データファイル読み込み
                DataLoadFile();

                // With races loaded, the last one is selected; for example, 5 races give index 4
                // and the label "name / 05".
                int iCount;
                iCount = Data.GetRaceCount();
                if (iCount > 0)
                {
                    iNowDataIndex = iCount - 1;
                    RaceName = Data.GetRaceName(iNowDataIndex);
                    string sName = RaceName + " / " + iCount.ToString("00");
                    labelRaceNo.Text = sName;
                    ResultListBoxDisp();
                    MemoTextDisp();
                }
            }

            // Probes the camera by opening and releasing a capture. An exception disables preview
            // and recording, while replay and file navigation stay usable.
            try
            {
                CvCapture Cap;
                Cap = CvCapture.FromCamera(0);
                Cv.ReleaseCapture(Cap);
            }
            catch
            {
                MessageBox.Show("カメラが見つからないので記録はできません", "カメラＥＲＲＯＲ");
                CameraNo = -1;
                btnVewTest.Enabled = false;
                btnStanby.Enabled = false;
            }

        }

        /// <summary>
        /// Runs on the UI thread through Invoke from each RunWorkerCompleted handler. Resetting the
        /// status to 0 is what lets the idle-only handlers act again.
        /// </summary>
        private void WorkerEndEvent(int EvtNo)
        {
            //本来はUIスレッドから呼び出して欲しいのだが、競合チェックを外しているので（仕方がないぽ）
            //RunWorkerCompletedから呼び出されるようになっても
            //今の構造では、スレッド内からイベント発行が必要だということは示唆されている

            switch ((MyEvents)EvtNo)
            {
                case MyEvents.EvtTestViewEnd:
                    iStatusViewTest = 0;
                    btnVewTest.BackColor = cBtnTestView;
                    btnStanby.Focus();
                    break;

                // Both files are rewritten after every run, even one stopped before the start key,
                // because StanbyOn already added the race with AddRace.
                case MyEvents.EvtRunEnd:
                    //保存するかチェックと保存後のデータ初期化のシナリオ
                    iStatusRun = 0;
                    btnStanby.BackColor = cBtnRun;

                    //リストBoxの表記更新
                    ResultListBoxDisp();
                    MemoTextDisp();

                    DataSaveFile();
                    ResultSaveFile();

                    btnStanby.Focus();
                    break;

                case MyEvents.EvtReViewEnd:
                    iStatusReView = 0;
                    btnReView.BackColor = cBtnReView;
                    btnStanby.Focus();
                    break;
            }
        }

        /// <summary>
        /// Reads Data.xml from FileLocation into Data. Any failure, such as a missing file or bad
        /// XML, shows a message and keeps the current Data, which at startup is the empty instance
        /// from the field initializer.
        /// </summary>
        private void DataLoadFile()
        {
            //フォルダ取得
            //ファイル名
            string newPath;

            newPath = FileLocation + "Data.xml";

            //ファイルが無ければ規定の操作
            try
            {
                System.Xml.Serialization.XmlSerializer serializer
                = new System.Xml.Serialization.XmlSerializer(typeof(RaceDataType));
                // UTF-8 without a byte order mark, the same encoding DataSaveFile writes.
                // The reader is closed on a failure too, so the next save can overwrite the file.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(newPath, new System.Text.UTF8Encoding(false)))
                {
                    Data = (RaceDataType)serializer.Deserialize(sr);
                }
            }
            catch
            {
                MessageBox.Show("このフォルダーに使用履歴がありません", "RaceTitle");
            }

            // Runs whether or not the load succeeded.
            Data.LfConvCrLf_RaceMemo();

        }

        /// <summary>
        /// Overwrites Data.xml with all of Data in UTF-8 without a byte order mark, the encoding
        /// DataLoadFile reads; exceptions from the writer are not caught here.
        /// </summary>
        private void DataSaveFile()
        {
            //フォルダ取得
            //ファイル名
            string newPath;

            newPath = FileLocation + "Data.xml";

            System.Xml.Serialization.XmlSerializer serializer
                = new System.Xml.Serialization.XmlSerializer(typeof(RaceDataType));
            System.IO.StreamWriter sw = new System.IO.StreamWriter(newPath, false, new System.Text.UTF8Encoding(false));
            serializer.Serialize(sw, Data);
            sw.Close();

        }

        /// <summary>
        /// Writes a readable report of every race to Result.txt in Shift_JIS, replacing the old
        /// file. The whole text is built in memory and written in one call.
        /// </summary>
        private void ResultSaveFile()
        {
            //フォルダ取得
            //ファイル名
            string newPath;

            newPath = FileLocation + "Result.txt";

            //resultの保存
            string strTmp ="";
            string strTmp2 = "";

            int totalCount;
            totalCount = Data.GetRaceCount();

            if (totalCount >= 0)
            {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(newPath, false, System.Text.Encoding.GetEncoding("shift_jis"));
                strTmp = "";
                for (int i = 0; i < totalCount; i++)
                {
                    strTmp += "-<RaceNo>------------------------------";
                    strTmp += "\r\n";
                    strTmp += Data.GetRaceName(i);
                    strTmp += "\r\n";

                    strTmp += "-<RaceMemo>----------------------------";
                    strTmp += "\r\n";
                    Data.getRaceMemo(i, ref strTmp2);
                    strTmp += strTmp2;
                    strTmp += "\r\n";

                    strTmp += "-<StartTime>---------------------------";
                    strTmp += "\r\n";

                    // A stored start time of 0 means the race was never started; any other value
                    // is a DateTime binary value, shown in the current culture's long time format.
                    Int64 iTempStartTime = Data.GetRaceStartTime(i);
                    if (iTempStartTime != 0)
                    {
                        strTmp2 = DateTime.FromBinary(iTempStartTime).ToLongTimeString();
                        strTmp += "スタート時間 ";
                        strTmp += strTmp2;
                        strTmp += "\r\n";
                    }
                    else
                    {
                        strTmp += "（スタート時間記録なし）";
                        strTmp += "\r\n";
                    }

                    strTmp += "-<Result>------------------------------";
                    strTmp += "\r\n";

                    int resultTotalCount;
                    resultTotalCount = Data.GetResultCount(i);
                    Int64 iTime;
                    if (resultTotalCount > 0)
                    {
                        for (int j = 0; j < resultTotalCount; j++)
                        {
                            // Times are milliseconds. For 83456, 83456/60000 = 1, (83456 %
                            // 60000)/1000 = 23 and 83456 % 1000 = 456, so first place prints as
                            // "01位 >> タイム01:23:456".
                            iTime = Data.GetResultTime(i, j);
                            strTmp2 = string.Format("{0:D2}位 >> タイム{1:D2}:{2:D2}:{3:D3}",
                                                j + 1, iTime / 60000, (iTime % 60000) / 1000, iTime % 1000);

                            strTmp += strTmp2;
                            strTmp += "\r\n";
                        }
                    }
                    else
                    {
                        strTmp += "（リザルト記録なし）";
                        strTmp += "\r\n";
                    }

                    strTmp += "---------------------------------------";
                    strTmp += "\r\n";
                    strTmp += "\r\n";
                }
                sw.Write(strTmp);
                sw.Close();
            }

        }

        /// <summary>
        /// Refills the list for the selected race in the same mm:ss:fff form. With no results it
        /// adds one line that tells whether the race was started.
        /// </summary>
        private void ResultListBoxDisp()
        {
            if (iNowDataIndex >= 0)
            {
                listBoxResult.Items.Clear();
                string ss;
                int i, resultTotalCount;
                resultTotalCount = Data.GetResultCount(iNowDataIndex);
                if (resultTotalCount > 0)
                {
                    Int64 iTime;
                    for (i = 0; i < resultTotalCount; i++)
                    {
                        iTime = Data.GetResultTime(iNowDataIndex, i);
                        ss = string.Format("{0:D2} >> [{1:D2}:{2:D2}:{3:D3}]",
                                            i + 1, iTime / 60000, (iTime % 60000) / 1000, iTime % 1000);
                        listBoxResult.Items.Add(ss);
                    }
                }
                else
                {
                    Int64 iTime;
                    iTime = Data.GetRaceStartTime(iNowDataIndex);
                    if (iTime != 0)
                    {
                        ss = "Ｎｏリザルト";
                    }
                    else
                    {
                        ss = "Ｎｏスタート";
                    }

                    listBoxResult.Items.Add(ss);
                }
            }
        }

        /// <summary>
        /// Copies the selected race's memo into the box.
        /// </summary>
        private void MemoTextDisp()
        {
            if (iNowDataIndex >= 0)
            {
                textBoxMemo.Text = "";
                string sTempStr = "";
                Data.getRaceMemo(iNowDataIndex, ref sTempStr);
                textBoxMemo.Text = sTempStr;
            }
        }

        /// <summary>
        /// Acts only when all three modes are idle. AddRace returns the new index, or a negative
        /// value when no more races fit, and then the message names 99 as the limit.
        /// </summary>
        private void StanbyOn()
        {
            if (iStatusViewTest == 0 && iStatusRun == 0 && iStatusReView == 0)
            {

                int iDataIndex;
                iDataIndex = Data.AddRace();
                int iTotalCount;
                string sName;

                if (iDataIndex >= 0)
                {
                    //データ表記上書き
                    iNowDataIndex = iDataIndex;
                    iTotalCount = Data.GetRaceCount();
                    RaceName = Data.GetRaceName(iNowDataIndex);
                    sName = RaceName + " / " + iTotalCount.ToString("00");
                    labelRaceNo.Text = sName;

                    // State 1 must be set before RunWorkerAsync, because the capture worker opens
                    // a window and records only when it finds 1, and then moves it to 2.
                    iStatusRun = 1;
                    iStatusRunKey = 0;
                    btnStanby.BackColor = Color.LightGreen;

                    ResultListBoxDisp();
                    MemoTextDisp();
                    iStatusKey = 0;
                    backgroundWorker_Capture.RunWorkerAsync();
                }
                else
                {
                    iDataIndex = 99;
                    sName = "最大レース記憶可能数は［" + iDataIndex.ToString("00") + "］です";
                    MessageBox.Show(sName, "RaceTitle");
                }
            }

        }

        /// <summary>
        /// Gives focus to the active mode's button so SPACE and ESC keep reaching that button's
        /// KeyPress handler; when no preview or replay runs, Stanby gets it.
        /// </summary>
        private void FocusHold()
        {
            if (iStatusViewTest != 0)
            {
                btnVewTest.Focus();
            }
            else if(iStatusReView != 0)
            {
                btnReView.Focus();
            }
            else
            {
                btnStanby.Focus();
            }

        }

        /// <summary>
        /// Moves to the previous race only when all modes are idle and the index is above 0;
        /// FocusHold runs in every case.
        /// </summary>
        private void btnRaceNoBack_Click(object sender, EventArgs e)
        {
            if (iStatusRun == 0 && iStatusViewTest == 0 && iStatusReView == 0)
            {
                int iTotalCount;
                string sName;

                iTotalCount = Data.GetRaceCount();
                if (iTotalCount > 0 && iNowDataIndex >= 0)
                {
                    if (iNowDataIndex > 0)
                    {
                        iNowDataIndex--;
                        RaceName = Data.GetRaceName(iNowDataIndex);
                        sName = RaceName + " / " + iTotalCount.ToString("00");
                        labelRaceNo.Text = sName;

                        ResultListBoxDisp();
                        MemoTextDisp();
                    }
                }

            }

            FocusHold();

        }

        /// <summary>
        /// Moves to the next race only when idle and not on the last one; for example, with 5
        /// races, index 4 stays at 4.
        /// </summary>
        private void btnRaceNoNext_Click(object sender, EventArgs e)
        {
            if (iStatusRun == 0 && iStatusViewTest == 0 && iStatusReView == 0)
            {
                int iTotalCount;
                string sName;

                iTotalCount = Data.GetRaceCount();
                if (iTotalCount > 0 && iNowDataIndex >= 0)
                {
                    if (iNowDataIndex < iTotalCount - 1)
                    {
                        iNowDataIndex++;
                        RaceName = Data.GetRaceName(iNowDataIndex);
                        sName = RaceName + " / " + iTotalCount.ToString("00");
                        labelRaceNo.Text = sName;

                        ResultListBoxDisp();
                        MemoTextDisp();
                    }
                }

            }

            FocusHold();

        }

        /// <summary>
        /// When everything is idle, a click starts the preview; while it runs (state 2), a mouse
        /// click asks it to stop by setting 3. A Click raised by a key press is ignored, because
        /// btnVewTest_KeyPress set iStatusViewTestKeyPress just before.
        /// </summary>
        private void btnVewTest_Click(object sender, EventArgs e)
        {

            if (CameraNo < 0)
            {
                return;
            }

            if (iStatusViewTest == 0 && iStatusRun == 0 && iStatusReView == 0)
            {
                //checkLineCol 
                GetLineCol();

                iStatusViewTest = 1;
                btnVewTest.BackColor = Color.LightGreen;

                //ＢｋｇｒｏｕｎｄＷｏｒｋｅｒのキャンセルはRunWorkerCompletedに返るため
                //結果待ちしたらＵＩスレッドが返らずＱＵＩＴできないままタスクエンドになる
                backgroundWorker_TestView.RunWorkerAsync();

            }
            else if (iStatusViewTest == 2 && iStatusViewTestKeyPress == 0)
            {
                iStatusViewTest = 3;
            }

            iStatusViewTestKeyPress = 0;

            FocusHold();

        }

        /// <summary>
        /// Same pattern for a run: when idle, a click goes through StanbyOn; during recording, a
        /// mouse click requests a stop unless a SPACE is still pending in iStatusRunKey.
        /// </summary>
        private void btnStanby_Click(object sender, EventArgs e)
        {
            if (CameraNo < 0)
            {
                return;
            }

            if (iStatusViewTest == 0 && iStatusRun == 0 && iStatusReView == 0)
            {
                // An orange memo button marks unsaved memo edits, and starting a run with edits
                // pending turns it red.
                if (button1.ForeColor != Color.Black)
                {
                    button1.ForeColor = Color.Red;
                }
                GetLineCol();

                StanbyOn();
            }
            else if (iStatusRun == 2 && iStatusRunKey == 0 && iStatusRunKeyPress == 0)
            {
                iStatusRun = 3;
            }

            iStatusRunKeyPress = 0;

            FocusHold();

        }

        /// <summary>
        /// Replay starts only for a race with a nonzero start time, the same test that makes the
        /// list show "Ｎｏスタート" otherwise. iRqReView starts at RqStop so the first frame holds still.
        /// </summary>
        private void btnReView_Click(object sender, EventArgs e)
        {

            if (iStatusViewTest == 0 && iStatusRun == 0 && iStatusReView == 0)
            {

                Int64 iTempStartTime;
                iTempStartTime = Data.GetRaceStartTime(iNowDataIndex);
                if (iTempStartTime != 0)
                {
                    iStatusReView = 1;
                    iStatusReViewKeyPress = 0;
                    iRqReView = (int)RqReView.RqStop;

                    btnReView.BackColor = Color.LightGreen;

                    //ＢｋｇｒｏｕｎｄＷｏｒｋｅｒのキャンセルはRunWorkerCompletedに返るため
                    //結果待ちしたらＵＩスレッドが返らずＱＵＩＴできないままタスクエンドになる
                    backgroundWorker_ReView.RunWorkerAsync();

                }
            }
            else if (iStatusReView == 2 && iStatusReViewKeyPress == 0)
            {
                iStatusReView = 3;
            }

            iStatusReViewKeyPress = 0;

            FocusHold();

        }

        /// <summary>
        /// Transport buttons act on press and release: MouseDown stores a request for the replay
        /// worker and MouseUp sets it back to RqStop, so the motion lasts while the button is held.
        /// </summary>
        private void btnFastRev_MouseDown(object sender, MouseEventArgs e)
        {
            if (iStatusReView != 0)
            {
                //書き込みスレッドフラグ
                iRqReView = (int)RqReView.RqFstRev;
            }
            else if (iStatusRun != 0)
            {
                // During a run this press only counts up iStatusKey.
                iStatusKey++;
            }
        }

        private void btnFastRev_MouseUp(object sender, MouseEventArgs e)
        {
            if (iStatusReView != 0)
            {
                //書き込みスレッドフラグ
                iRqReView = (int)RqReView.RqStop;
            }

            FocusHold();

        }

        private void btnRev_MouseDown(object sender, MouseEventArgs e)
        {
            if (iStatusReView != 0)
            {
                //書き込みスレッドフラグ
                iRqReView = (int)RqReView.RqRev;
            }

        }

        private void btnRev_MouseUp(object sender, MouseEventArgs e)
        {
            if (iStatusReView != 0)
            {
                //書き込みスレッドフラグ
                iRqReView = (int)RqReView.RqStop;
            }

            FocusHold();

        }

        /// <summary>
        /// Step requests are not cleared on MouseUp; the replay worker moves one frame and clears
        /// the request itself.
        /// </summary>
        private void btnRevStep_MouseDown(object sender, MouseEventArgs e)
        {
            if (iStatusReView != 0)
            {
                //書き込みスレッドフラグ
                iRqReView = (int)RqReView.RqStepRev;
            }

        }

        private void btnRevStep_MouseUp(object sender, MouseEventArgs e)
        {
            //必要ないと思ったが、やってみるとキーにフォーカスが戻ると暴走するのでネ

            FocusHold();

        }

        private void btnFwdStep_MouseDown(object sender, MouseEventArgs e)
        {
            if (iStatusReView != 0)
            {
                //書き込みスレッドフラグ
                iRqReView = (int)RqReView.RqStepFwd;
            }

        }

        private void btnFwdStep_MouseUp(object sender, MouseEventArgs e)
        {
            //キーにフォーカスが戻ると暴走するのでネ

            FocusHold();

        }

        private void btnFwd_MouseDown(object sender, MouseEventArgs e)
        {
            if (iStatusReView != 0)
            {
                //書き込みスレッドフラグ
                iRqReView = (int)RqReView.RqFwd;
            }

        }

        private void btnFwd_MouseUp(object sender, MouseEventArgs e)
        {
            if (iStatusReView != 0)
            {
                //書き込みスレッドフラグ
                iRqReView = (int)RqReView.RqStop;
            }

            FocusHold();

        }

        private void btnFastFwd_MouseDown(object sender, MouseEventArgs e)
        {
            if (iStatusReView != 0)
            {
                //書き込みスレッドフラグ
                iRqReView = (int)RqReView.RqFstFwd;
            }

        }

        private void btnFastFwd_MouseUp(object sender, MouseEventArgs e)
        {
            if (iStatusReView != 0)
            {
                //書き込みスレッドフラグ
                iRqReView = (int)RqReView.RqStop;
            }

            FocusHold();

        }

        /// <summary>
        /// Runs on a worker thread. The camera opens on every call, but the window and video file
        /// are created only when the UI set iStatusRun to 1, and the loop then runs until
        /// iStatusRun leaves 2.
        /// </summary>
        private void backgroundWorker_Capture_DoWork(object sender, DoWorkEventArgs e)
        {
            //録画中の計時
            Int64[] iTime;
            int resultTotalCount;

            // Local copy of up to 20 split times for the on-screen ranking; the size matches the
            // resultTotalCount < 20 check below.
            iTime = new Int64[20];
            resultTotalCount = 0;

            //ＵＩスレッドから設定されたキャプチャー
            CvCapture Cap;

            Cap = Cv.CreateCameraCapture(CameraNo);
            double CapWidth = Cap.FrameWidth;
            double CapHeight = Cap.FrameHeight;

            if (iStatusRun == 1)
            {
                //保存動画ファイル名
                string newPath;
                newPath = FileLocation + RaceName + ".avi";

                //動画保存モードを示す解析完了の値
                iStatusRun = 2;

                //Opencvの画像領域
                IplImage img = new IplImage();

                //表示と保存のための値
                int width = Cap.FrameWidth;
                int height = Cap.FrameHeight;
                // Only this first image is the worker's own. The frames that QueryFrame hands back
                // belong to the capture, and ReleaseCapture frees them.
                Cv.ReleaseImage(img);
                img = Cap.QueryFrame();

                CvVideoWriter Wr;
                // Writes FileLocation + RaceName + ".avi" with the XVID codec at CameraFps and the
                // camera's own frame size, the size of every frame WriteFrame gets below.
                Wr = new CvVideoWriter(newPath, "XVID", CameraFps, new CvSize(width, height));

                CvFont FntInfo = new CvFont(FontFace.HersheyComplex, 0.5, 0.7);

                //ウィンドウ生成
                CvWindow CapWindow = new CvWindow("Capture", WindowMode.AutoSize);

                // The inner loop only leaves when iStatusRun is no longer 2, so this outer body
                // runs once per capture.
                while (iStatusRun == 2)
                {
                    // codeStatus stages: 0 is preview only; 1 follows the first SPACE, which
                    // starts the clock with Data.StartRace and shows time and frame count; 2
                    // follows the second SPACE and writes frames to the file; later SPACEs record
                    // splits.
                    int codeStatus = 0;
                    int keyCode = 0;

                    //codeStatusの初期状態で計時開始まで
                    if (codeStatus == 0)
                    {
                        //計時のつもり、録画を開始すると１（ここで再生される）, スタートを開始すると２
                        //録画終了（アプリケーション終了モーションに入ると３）で消えてしまう迷ってる
                        int frame = 0;

                        while (iStatusRun == 2)
                        {
                            string si;

                            img = Cap.QueryFrame();
                            // Vertical center line from y = 40 to height - 60; with a 640x480
                            // camera it is drawn at x = 320 from 40 to 420.
                            img.Line(new CvPoint((int)(CapWidth / 2), 40),
                                        new CvPoint((int)(CapWidth / 2), (int)(CapHeight - 60)),
                                        new CvColor(iLineColR, iLineColG, iLineColB));

                            if (codeStatus >= 1)
                            {
                                //経過時間の表示
                                Int64 iTempTime;
                                iTempTime = Data.GetWatchTime();
                                si = string.Format(
                                                        "{0:D5} [{1:D2}:{2:D2}:{3:D3}]",
                                                        frame, iTempTime / 60000, (iTempTime % 60000) / 1000, iTempTime % 1000
                                                        );

                                img.PutText(si, new CvPoint(10, 20), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));

                                // Counts frames shown since the clock started, not frames written.
                                frame++;

                                if (codeStatus >= 2)
                                {
                                    if (resultTotalCount > 0)
                                    {
                                        //簡易順位リ表示
                                        for (int i = 0; i < resultTotalCount; i++)
                                        {
                                            iTempTime = iTime[i];
                                            si = string.Format(
                                                                  "{0:D2}[{1:D2}:{2:D2}:{3:D3}]",
                                                                   i + 1, iTempTime / 60000, (iTempTime % 60000) / 1000, iTempTime % 1000
                                                                  );
                                            // Split list at the top right, one row every 20
                                            // pixels; for example, place 3 is drawn at (width -
                                            // 240, 60).
                                            img.PutText(si, new CvPoint((int)CapWidth - 240, 20 + i * 20), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));
                                        }
                                    }
                                    // Frames reach the file only from stage 2 on, after the
                                    // overlays are drawn, so the recorded video carries the time
                                    // and the rankings.
                                    Wr.WriteFrame(img);
                                }

                            }

                            //録画モードの説明テキスト
                            switch (codeStatus)
                            {
                                case 0:
                                    si = string.Format("Rec Ready (No Recording)");
                                    img.PutText(si, new CvPoint(10, (int)CapHeight - 40), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));
                                    si = string.Format("Start Time : SPACE key / Quit : App Button or ESC key");
                                    img.PutText(si, new CvPoint(10, (int)CapHeight - 20), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));
                                    break;
                                case 1:
                                    si = string.Format("Rec Ready (No Recording)");
                                    img.PutText(si, new CvPoint(10, (int)CapHeight - 40), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));
                                    si = string.Format("Rec Start  : SPACE key / Quit : App Button or ESC key");
                                    img.PutText(si, new CvPoint(10, (int)CapHeight - 20), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));
                                    break;
                                default:
                                    si = string.Format("Now Recding!!");
                                    img.PutText(si, new CvPoint(10, (int)CapHeight - 40), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));
                                    si = string.Format("Split Time : SPACE key / Quit : App Button or ESC key");
                                    img.PutText(si, new CvPoint(10, (int)CapHeight - 20), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));
                                    break;
                            }

                            //画面表示
                            CapWindow.ShowImage(img);

                            //スタートで１、計時中は２，スタート終了とレーススルーが未定で３前後彷徨ってる
                            keyCode = CvWindow.WaitKey(1);
                            // ESC (27) in the OpenCV window and a stop request from the UI end the
                            // run the same way. If recording had not begun, one frame marked "Not
                            // a time check !!" is written to the file.
                            if (keyCode == 27 || iStatusRun == 3)
                            {
                                if (codeStatus < 2)
                                {
                                    img.PutText("Not a time check !!", new CvPoint(10, 20), FntInfo, new CvColor(255, 0, 0));
                                    Wr.WriteFrame(img);
                                }
                                iStatusRun = 3;

                            }

                            // SPACE (32) in the OpenCV window or a SPACE passed on from the Stanby
                            // button advances the stage; iStatusRunKey is cleared first so one
                            // press counts once.
                            if (keyCode == 32 || iStatusRunKey != 0)
                            {
                                iStatusRunKey = 0;
                                if (codeStatus == 0)
                                {
                                    codeStatus = 1;
                                    Data.StartRace();
                                }
                                else if (codeStatus == 1)
                                {
                                    codeStatus = 2;
                                }
                                else
                                {
                                    //とりあえず、順位記録２０
                                    // 録画データに記録される計時値はレベル２なのでリアルタイムではない
                                    // レース後のデータ表示窓中の計時もレベル２なのでリアルタイムではない
                                    // カメラ別のレコードでシンクロさせたいので、この映像中の計時である
                                    if (resultTotalCount < 20)
                                    {
                                        resultTotalCount++;
                                        // The value Data.SetResult returns is also kept locally
                                        // for the overlay; after 20 places further presses are
                                        // ignored.
                                        iTime[resultTotalCount - 1] = Data.SetResult();
                                    }
                                }
                            }

                        }
                    }
                }

                Cv.DestroyWindow("Capture");
                Cv.ReleaseVideoWriter(Wr);
            }

            // The camera is released whether or not a recording ran.
            Cv.ReleaseCapture(Cap);
        }

        /// <summary>
        /// Hands EvtRunEnd to WorkerEndEvent through Invoke, which runs it on the form's thread
        /// before returning.
        /// </summary>
        private void backgroundWorker_Capture_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //イベントを呼び出せば、UIスレッドで動作するため、安全だが面倒だから競合者外しぽ
            WorkerEndEventDelegate workerEnd;
            workerEnd = new WorkerEndEventDelegate(WorkerEndEvent);
            this.Invoke(workerEnd, (int)MyEvents.EvtRunEnd);

        }

        /// <summary>
        /// Opens the selected race's .avi, starts on its last frame and then shows one frame per
        /// pass, seeking to iCurTarget each time. The UI steers it through iRqReView and ends it by
        /// setting iStatusReView to 3.
        /// </summary>
        private void backgroundWorker_ReView_DoWork(object sender, DoWorkEventArgs e)
        {
            if (iStatusReView == 1)
            {
                string newPath;
                newPath = FileLocation + RaceName + ".avi";

                iStatusReView = 2;

                IplImage img = new IplImage();

                CvCapture Cap = new CvCapture(newPath);

                CvWindow CapWindow = new CvWindow("ReView", WindowMode.AutoSize);

                double iCapHeight = Cap.FrameHeight;

                if (Cap != null)
                {
                    string strTmp;

                    // A non-Stop start value lets the first wait end after one sleep. The RqStop
                    // set by the click is then picked up, and the last frame is shown again while
                    // the loop waits for a button.
                    int iCurRqReView = (int)RqReView.RqStepRev;

                    // Nominal frame time: at 30 fps, 1000 / 30 = 33 ms; the fast modes sleep 33 /
                    // 5 = 6 ms.
                    int iWait = (int)(1000 / Cap.Fps);
                    int iTempWait = iWait;

                    // Seeking to the last frame and reading its millisecond position gives the
                    // average time per frame, which is used as the first wait.
                    double iTotalFrameCount = Cap.GetCaptureProperty(CaptureProperty.FrameCount);
                    Cap.SetCaptureProperty(CaptureProperty.PosFrames, iTotalFrameCount - 1);
                    double iEndPos = Cap.GetCaptureProperty(CaptureProperty.PosMsec);
                    iTempWait = (int)(iEndPos / iTotalFrameCount);
                    double iCurTarget = iTotalFrameCount - 1;

                    CvFont FntInfo = new CvFont(FontFace.HersheyComplex, 0.7, 0.7);

                    // Only this first image is the worker's own; the frames belong to the capture.
                    Cv.ReleaseImage(img);

                    // A file with one frame or fewer shows nothing, and the window closes at once.
                    while ((iStatusReView == 2) && (iTotalFrameCount > 1))
                    {
                        Cap.SetCaptureProperty(CaptureProperty.PosFrames, iCurTarget);

                        img = Cap.QueryFrame();
                        strTmp = string.Format("Quit : App Button or ESC key");
                        img.PutText(strTmp, new CvPoint(10, (int)iCapHeight - 40), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));
                        strTmp = string.Format("Don't touch this window control Box[X]");
                        img.PutText(strTmp, new CvPoint(10, (int)iCapHeight - 20), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));
                        CapWindow.ShowImage(img);

                        // While a continuous mode is active, the wait ends after one sleep, so a
                        // held button moves one frame per sleep. While stopped, it keeps sleeping
                        // until a request or a stop arrives.
                        do
                        {
                            System.Threading.Thread.Sleep(iTempWait);

                            //クローズボタン連打して落ちるのを避けるため
                            //なぜかＵＩスレッドが落ちるようだ、CvWindowのＸボタンを消すＵＩスレッドからの擬似クローズ作らないと
                            //ＸボタンにＴａｂキーでフォーカスが合ってスペースやエンターで落ちるのもｗ
                            System.Windows.Forms.Application.DoEvents();


                        } while ((iCurRqReView == (int)RqReView.RqStop)
                                 && (iRqReView == (int)RqReView.RqStop)
                                 && (iStatusReView == 2));

                        // The shared request is sampled once per frame; a change made while a
                        // frame is shown takes effect on the next pass.
                        iCurRqReView = iRqReView;

                        if (iTotalFrameCount <= 1)
                        {
                            iRqReView = (int)RqReView.RqStop;
                            iCurRqReView = (int)RqReView.RqStop;
                        }
                        else
                        {
                            // Targets stay within 0 to total - 1; at either end the frame stops
                            // changing while the mode keeps repeating.
                            switch ((RqReView)iCurRqReView)
                            {
                                case RqReView.RqFstRev:
                                    //一時停止じゃなければ、早戻し
                                    iTempWait = iWait / 5;
                                    if (iCurTarget > 0)
                                    {
                                        iCurTarget = iCurTarget - 1;
                                    }
                                    break;

                                case RqReView.RqRev:
                                    //通常再生は１倍速
                                    iTempWait = iWait;
                                    //一時停止はボタンを押した時だけ見たいので、キーは一時停止へ戻さないでボタンを押した分のみ
                                    if (iCurTarget > 0)
                                    {
                                        iCurTarget = iCurTarget - 1;
                                    }
                                    break;

                                // Both the local and the shared request are cleared, so one press
                                // moves exactly one frame and the next pass waits again.
                                case RqReView.RqStepRev:
                                    //通常フレーム移動のみ、デクリメントして遷移
                                    iTempWait = iWait;
                                    iCurRqReView = (int)RqReView.RqStop;
                                    iRqReView = (int)RqReView.RqStop;
                                    if (iCurTarget > 0)
                                    {
                                        iCurTarget = iCurTarget - 1;
                                    }
                                    break;
                                case RqReView.RqStepFwd:
                                    //通常フレーム移動のみ、インクリメントして遷移
                                    iTempWait = iWait;
                                    iCurRqReView = (int)RqReView.RqStop;
                                    iRqReView = (int)RqReView.RqStop;
                                    if (iCurTarget < (iTotalFrameCount - 1))
                                    {
                                        iCurTarget = iCurTarget + 1;
                                    }
                                    break;
                                case RqReView.RqFwd:
                                    //通常再生は１倍速
                                    iTempWait = iWait;
                                    //一時停止はボタンを押した時だけ見たいので、キーは一時停止へ戻さないでボタンを押した分のみ
                                    if (iCurTarget < (iTotalFrameCount - 1))
                                    {
                                        iCurTarget = iCurTarget + 1;
                                    }
                                    break;
                                case RqReView.RqFstFwd:
                                    //一時停止じゃなければ、早送り
                                    iTempWait = iWait / 5;
                                    if (iCurTarget < (iTotalFrameCount - 1))
                                    {
                                        iCurTarget = iCurTarget + 1;
                                    }
                                    break;
                                default:
                                    //一時停止はボタンを押した時だけ見たいので、キーは一時停止へ戻さないでボタンを押した分のみ
                                    iTempWait = iWait;
                                    break;
                            }
                        }
                    }

                }

                // Window and capture are freed inside the state-1 branch, the only place they are
                // created.
                Cv.DestroyWindow("ReView");
                Cv.ReleaseCapture(Cap);


            }

        }

        private void backgroundWorker_ReView_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WorkerEndEventDelegate workerEnd;
            workerEnd = new WorkerEndEventDelegate(WorkerEndEvent);
            this.Invoke(workerEnd, (int)MyEvents.EvtReViewEnd);
        }

        /// <summary>
        /// Opens camera CameraNo. Only a start requested by btnVewTest_Click (state 1) shows frames
        /// with the center line and help text, about every 10 ms, until ESC or the button sets
        /// state 3; the capture is released in every case.
        /// </summary>
        private void backgroundWorker_TestView_DoWork(object sender, DoWorkEventArgs e)
        {
            //ＵＩスレッドから設定されたキャプチャー
            CvCapture Cap;

            //接続カメラ
            Cap = CvCapture.FromCamera(CameraNo);
            double CapWidth = Cap.FrameWidth;
            double CapHeight = Cap.FrameHeight;

            if (iStatusViewTest == 1)
            {
                iStatusViewTest = 2;

                IplImage CapImage;
                CapImage = new IplImage();

                CvFont FntInfo = new CvFont(FontFace.HersheyComplex, 0.7, 0.7);

                //ウィンドウ生成
                CvWindow CapWindow = new CvWindow("TestView", WindowMode.AutoSize);

                // Only this first image is the worker's own; the frames belong to the capture.
                Cv.ReleaseImage(CapImage);

                while (iStatusViewTest == 2)
                {
                    int keyCode = 0;

                    // デバイスからフレーム取得
                    CapImage = Cap.QueryFrame();

                    CapImage.Line(new CvPoint((int)(CapWidth / 2), 40),
                                new CvPoint((int)(CapWidth / 2), (int)(CapHeight - 60)),
                                new CvColor(iLineColR, iLineColG, iLineColB));

                    string strInfo = string.Format("Quit : App Button or ESC key");
                    CapImage.PutText(strInfo, new CvPoint(10, (int)CapHeight - 40), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));
                    strInfo = string.Format("Don't touch this window control Box[X]");
                    CapImage.PutText(strInfo, new CvPoint(10, (int)CapHeight - 20), FntInfo, new CvColor(iLineColR, iLineColG, iLineColB));

                    // ウィンドウに表示
                    CapWindow.ShowImage(CapImage);

                    // 10ms間キー入力を待つ
                    keyCode = CvWindow.WaitKey(10);
                    // Setting 3 here ends the loop at its next condition check.
                    if (keyCode == 27 || iStatusViewTest == 3)
                    {
                        iStatusViewTest = 3;
                    }

                }

                Cv.DestroyWindow("TestView");

            }

            Cv.ReleaseCapture(Cap);

        }

        private void backgroundWorker_TestView_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            WorkerEndEventDelegate workerEnd;
            workerEnd = new WorkerEndEventDelegate(WorkerEndEvent);
            this.Invoke(workerEnd, (int)MyEvents.EvtTestViewEnd);
        }

        /// <summary>
        /// SPACE while idle starts a run. During a run it goes to the capture loop as a stage or
        /// split key. Setting iStatusRunKeyPress makes the Click that follows this key press do
        /// nothing.
        /// </summary>
        private void btnStanby_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                if (iStatusViewTest == 0 && iStatusRun == 0 && iStatusReView == 0)
                {
                    GetLineCol();
                    StanbyOn();
                }
                else
                {
                    iStatusRunKey = 1;
                }
            }

            if (e.KeyChar == 27)
            {
                if (iStatusRun == 2 && iStatusRunKey == 0)
                {
                    iStatusRun = 3;
                }
            }

            iStatusRunKeyPress = 1;
            e.Handled = true;

        }

        /// <summary>
        /// ESC stops only a running preview. Every key press sets the flag so a Click raised by the
        /// same key is ignored, and e.Handled stops further default handling of the key.
        /// </summary>
        private void btnVewTest_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                if (iStatusViewTest == 2)
                {
                    iStatusViewTest = 3;
                }
            }

            iStatusViewTestKeyPress = 1;
            e.Handled = true;
        }

        /// <summary>
        /// Same as the preview key handler, for replay: ESC stops only a running replay, and the
        /// flag makes btnReView_Click ignore the key's own Click.
        /// </summary>
        private void btnReView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                if (iStatusReView == 2)
                {
                    iStatusReView = 3;
                }
            }

            iStatusReViewKeyPress = 1;
            e.Handled = true;

        }

        /// <summary>
        /// Runs before Form1_Shown. The item order here fixes the 0 to 4 indices used by LineColNo
        /// and GetLineCol, and Shown may replace the default index 1.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //フォーカスはＳｔａｎｂｙにおく
            this.ActiveControl = this.btnStanby;

            //ライン色コンボボックス
            comboBox_LineCol.Items.Add("白");
            comboBox_LineCol.Items.Add("赤");
            comboBox_LineCol.Items.Add("緑");
            comboBox_LineCol.Items.Add("青");
            comboBox_LineCol.Items.Add("黒");

            comboBox_LineCol.SelectedIndex = 1;
            LineColNo = 1;

            // Black on button1 marks the memo as saved; textBoxMemo_ModifiedChanged turns it
            // orange on edits.
            textBoxMemo.ForeColor = Color.Black;
            button1.ForeColor = Color.Black;

        }

        private void listBoxResult_Enter(object sender, EventArgs e)
        {
            FocusHold();
        }

        /// <summary>
        /// Memo saving happens only when all modes are idle; the focus is returned either way.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (iStatusRun == 0 && iStatusViewTest == 0 && iStatusReView == 0)
            {
                MemoSave();
            }

            FocusHold();
        }


        /// <summary>
        /// Stores the box text in the selected race, rewrites Data.xml and Result.txt, then reloads
        /// the box from Data so it shows the text as stored. With no race selected nothing is
        /// stored, but the button still turns black.
        /// </summary>
        private void MemoSave()
        {
            string sTmpStr;
            sTmpStr = textBoxMemo.Text;
            if (iNowDataIndex >= 0)
            {
                Data.setRaceMemo(iNowDataIndex, sTmpStr);

                //以降はＥｖｅｎｔの返りとか呼び出し後の扱いになってる気がする
                //レースと乖離したメモの保存
                DataSaveFile();
                ResultSaveFile();

                Data.getRaceMemo(iNowDataIndex, ref sTmpStr);
                textBoxMemo.Text = sTmpStr;
            }

            button1.ForeColor = Color.Black;

        }

        /// <summary>
        /// Maps the combo text to RGB and LineColNo; any text other than the five names leaves red,
        /// index 1.
        /// </summary>
        private void GetLineCol()
        {
            //ライン色
            string strLineCol;
            strLineCol = comboBox_LineCol.Text;
            //0 = 白, 1= 赤、2 = 緑、3 =青、4=黒、１が初期値
            iLineColR = 255;
            iLineColG = 0;
            iLineColB = 0;
            LineColNo = 1;

            if (strLineCol == "白")
            {
                iLineColR = 255;
                iLineColG = 255;
                iLineColB = 255;
                LineColNo = 0;
            }
            if (strLineCol == "赤")
            {
                iLineColR = 255;
                iLineColG = 0;
                iLineColB = 0;
                LineColNo = 1;
            }
            if (strLineCol == "緑")
            {
                iLineColR = 0;
                iLineColG = 255;
                iLineColB = 0;
                LineColNo = 2;
            }
            if (strLineCol == "青")
            {
                iLineColR = 0;
                iLineColG = 0;
                iLineColB = 255;
                LineColNo = 3;
            }
            if (strLineCol == "黒")
            {
                iLineColR = 0;
                iLineColG = 0;
                iLineColB = 0;
                LineColNo = 4;
            }

        }

        /// <summary>
        /// While a mode runs, focus entering the memo box is sent back to the active button, so
        /// keys keep reaching its KeyPress handler.
        /// </summary>
        private void textBoxMemo_Enter(object sender, EventArgs e)
        {
            if (iStatusRun != 0 || iStatusViewTest != 0 || iStatusReView != 0)
            {
                FocusHold();
            }
        }

        /// <summary>
        /// Same focus guard as the memo box, for the color combo.
        /// </summary>
        private void comboBox_LineCol_Enter(object sender, EventArgs e)
        {
            if (iStatusRun != 0 || iStatusViewTest != 0 || iStatusReView != 0)
            {
                FocusHold();
            }
        }

        /// <summary>
        /// Applies the chosen color, then saves its index as the value "LineCol" under a key in the
        /// current user's registry hive.
        /// </summary>
        private void comboBox_LineCol_DropDownClosed(object sender, EventArgs e)
        {
            //ＦｏｃｕｓホールドのＥｖｅｎｔ返しはコントロールの更新があった
            //時だけＦｏｃｕｓ変更なのでドロップダウン閉じの時に返す挙動らし
            FocusHold();

            GetLineCol();

            //チームマネージャーから交代時にはデフォルト表示が出来る
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\\cybedex\\CEGVW");

            regkey.SetValue("LineCol", LineColNo);

            regkey.Close();
        }

        /// <summary>
        /// Resetting Modified re-arms ModifiedChanged, so each later edit marks the button orange
        /// again.
        /// </summary>
        private void textBoxMemo_ModifiedChanged(object sender, EventArgs e)
        {
            button1.ForeColor = Color.Orange;
            textBoxMemo.Modified = false;
        }

    }
}
