using System;
using System.IO;
using System.Windows.Forms;

namespace CEGVWapp
{
    /// <summary>
    /// The start dialog: picks the data folder, the race title and whether to reload the folder's
    /// data, and hands them to Form1 through fMain.
    /// </summary>
    public partial class Form2 : Form
    {
        public Form1 fMain;

        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // The line colour that comboBox_LineCol_DropDownClosed stored on the last run.
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\\cybedex\\CEGVW");
            if (regkey != null)
            {
                fMain.LineColNo = (int)regkey.GetValue("LineCol", fMain.LineColNo);
                regkey.Close();
            }
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Form1 adds the separator itself.
            string sFolder = textBoxFolder.Text.TrimEnd('\\', '/');
            if (sFolder == "" || !Directory.Exists(sFolder))
            {
                MessageBox.Show("保存フォルダーがありません", "RaceTitle");
                return;
            }

            fMain.FileLocation = sFolder;
            fMain.RaceTitle = textBoxTitle.Text;
            fMain.DataReload = checkBoxReload.Checked;
            DialogResult = DialogResult.OK;
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any way out but Start ends the program.
            fMain.AppEnd = (DialogResult != DialogResult.OK);
        }
    }
}
