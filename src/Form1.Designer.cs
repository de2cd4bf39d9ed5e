namespace CEGVWapp
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnVewTest = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFastFwd = new System.Windows.Forms.Button();
            this.btnFwd = new System.Windows.Forms.Button();
            this.btnFwdStep = new System.Windows.Forms.Button();
            this.btnRevStep = new System.Windows.Forms.Button();
            this.btnRev = new System.Windows.Forms.Button();
            this.btnFastRev = new System.Windows.Forms.Button();
            this.btnReView = new System.Windows.Forms.Button();
            this.btnStanby = new System.Windows.Forms.Button();
            this.listBoxResult = new System.Windows.Forms.ListBox();
            this.btnRaceNoNext = new System.Windows.Forms.Button();
            this.btnRaceNoBack = new System.Windows.Forms.Button();
            this.labelRaceNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.backgroundWorker_Capture = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_ReView = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker_TestView = new System.ComponentModel.BackgroundWorker();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMemo = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.labelAppSpecs = new System.Windows.Forms.Label();
            this.comboBox_LineCol = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btnVewTest);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnFastFwd);
            this.groupBox1.Controls.Add(this.btnFwd);
            this.groupBox1.Controls.Add(this.btnFwdStep);
            this.groupBox1.Controls.Add(this.btnRevStep);
            this.groupBox1.Controls.Add(this.btnRev);
            this.groupBox1.Controls.Add(this.btnFastRev);
            this.groupBox1.Controls.Add(this.btnReView);
            this.groupBox1.Controls.Add(this.btnStanby);
            this.groupBox1.Controls.Add(this.listBoxResult);
            this.groupBox1.Location = new System.Drawing.Point(17, 221);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(450, 292);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(22, 257);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(413, 21);
            this.label7.TabIndex = 11;
            this.label7.Text = "画像表示画面での操作禁止・操作はアプリケーション画面かキー操作で！！";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnVewTest
            // 
            this.btnVewTest.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnVewTest.Location = new System.Drawing.Point(24, 23);
            this.btnVewTest.Name = "btnVewTest";
            this.btnVewTest.Size = new System.Drawing.Size(270, 40);
            this.btnVewTest.TabIndex = 10;
            this.btnVewTest.Text = "TestView（カメラ画像表示）";
            this.btnVewTest.UseVisualStyleBackColor = true;
            this.btnVewTest.Click += new System.EventHandler(this.btnVewTest_Click);
            this.btnVewTest.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnVewTest_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(313, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "Result";
            // 
            // btnFastFwd
            // 
            this.btnFastFwd.Location = new System.Drawing.Point(254, 161);
            this.btnFastFwd.Name = "btnFastFwd";
            this.btnFastFwd.Size = new System.Drawing.Size(38, 76);
            this.btnFastFwd.TabIndex = 8;
            this.btnFastFwd.Text = ">> Fwd";
            this.btnFastFwd.UseVisualStyleBackColor = true;
            this.btnFastFwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFastFwd_MouseDown);
            this.btnFastFwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFastFwd_MouseUp);
            // 
            // btnFwd
            // 
            this.btnFwd.Location = new System.Drawing.Point(208, 161);
            this.btnFwd.Name = "btnFwd";
            this.btnFwd.Size = new System.Drawing.Size(38, 76);
            this.btnFwd.TabIndex = 7;
            this.btnFwd.Text = "Fwd";
            this.btnFwd.UseVisualStyleBackColor = true;
            this.btnFwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFwd_MouseDown);
            this.btnFwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFwd_MouseUp);
            // 
            // btnFwdStep
            // 
            this.btnFwdStep.Location = new System.Drawing.Point(162, 161);
            this.btnFwdStep.Name = "btnFwdStep";
            this.btnFwdStep.Size = new System.Drawing.Size(38, 76);
            this.btnFwdStep.TabIndex = 6;
            this.btnFwdStep.Text = "Fwd Step";
            this.btnFwdStep.UseVisualStyleBackColor = true;
            this.btnFwdStep.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFwdStep_MouseDown);
            this.btnFwdStep.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFwdStep_MouseUp);
            // 
            // btnRevStep
            // 
            this.btnRevStep.Location = new System.Drawing.Point(116, 161);
            this.btnRevStep.Name = "btnRevStep";
            this.btnRevStep.Size = new System.Drawing.Size(38, 76);
            this.btnRevStep.TabIndex = 5;
            this.btnRevStep.Text = "Rev Step";
            this.btnRevStep.UseVisualStyleBackColor = true;
            this.btnRevStep.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRevStep_MouseDown);
            this.btnRevStep.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRevStep_MouseUp);
            // 
            // btnRev
            // 
            this.btnRev.Location = new System.Drawing.Point(70, 161);
            this.btnRev.Name = "btnRev";
            this.btnRev.Size = new System.Drawing.Size(38, 76);
            this.btnRev.TabIndex = 4;
            this.btnRev.Text = "Rev";
            this.btnRev.UseVisualStyleBackColor = true;
            this.btnRev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRev_MouseDown);
            this.btnRev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRev_MouseUp);
            // 
            // btnFastRev
            // 
            this.btnFastRev.Location = new System.Drawing.Point(24, 161);
            this.btnFastRev.Name = "btnFastRev";
            this.btnFastRev.Size = new System.Drawing.Size(38, 76);
            this.btnFastRev.TabIndex = 3;
            this.btnFastRev.Text = "<< Rev";
            this.btnFastRev.UseVisualStyleBackColor = true;
            this.btnFastRev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFastRev_MouseDown);
            this.btnFastRev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFastRev_MouseUp);
            // 
            // btnReView
            // 
            this.btnReView.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnReView.Location = new System.Drawing.Point(22, 115);
            this.btnReView.Name = "btnReView";
            this.btnReView.Size = new System.Drawing.Size(270, 40);
            this.btnReView.TabIndex = 2;
            this.btnReView.Text = "ReView（録画表示・Ｎｏスタートは不可）";
            this.btnReView.UseVisualStyleBackColor = true;
            this.btnReView.Click += new System.EventHandler(this.btnReView_Click);
            this.btnReView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnReView_KeyPress);
            // 
            // btnStanby
            // 
            this.btnStanby.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnStanby.Location = new System.Drawing.Point(22, 69);
            this.btnStanby.Name = "btnStanby";
            this.btnStanby.Size = new System.Drawing.Size(270, 40);
            this.btnStanby.TabIndex = 1;
            this.btnStanby.Text = "Stanby（録画追加・計時準備開始）";
            this.btnStanby.UseVisualStyleBackColor = true;
            this.btnStanby.Click += new System.EventHandler(this.btnStanby_Click);
            this.btnStanby.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnStanby_KeyPress);
            // 
            // listBoxResult
            // 
            this.listBoxResult.FormattingEnabled = true;
            this.listBoxResult.ItemHeight = 12;
            this.listBoxResult.Location = new System.Drawing.Point(315, 30);
            this.listBoxResult.Name = "listBoxResult";
            this.listBoxResult.Size = new System.Drawing.Size(120, 208);
            this.listBoxResult.TabIndex = 0;
            this.listBoxResult.Enter += new System.EventHandler(this.listBoxResult_Enter);
            // 
            // btnRaceNoNext
            // 
            this.btnRaceNoNext.Location = new System.Drawing.Point(397, 51);
            this.btnRaceNoNext.Name = "btnRaceNoNext";
            this.btnRaceNoNext.Size = new System.Drawing.Size(70, 25);
            this.btnRaceNoNext.TabIndex = 13;
            this.btnRaceNoNext.Text = "File Next";
            this.btnRaceNoNext.UseVisualStyleBackColor = true;
            this.btnRaceNoNext.Click += new System.EventHandler(this.btnRaceNoNext_Click);
            // 
            // btnRaceNoBack
            // 
            this.btnRaceNoBack.Location = new System.Drawing.Point(321, 51);
            this.btnRaceNoBack.Name = "btnRaceNoBack";
            this.btnRaceNoBack.Size = new System.Drawing.Size(70, 25);
            this.btnRaceNoBack.TabIndex = 12;
            this.btnRaceNoBack.Text = "File Back";
            this.btnRaceNoBack.UseVisualStyleBackColor = true;
            this.btnRaceNoBack.Click += new System.EventHandler(this.btnRaceNoBack_Click);
            // 
            // labelRaceNo
            // 
            this.labelRaceNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelRaceNo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelRaceNo.Location = new System.Drawing.Point(123, 51);
            this.labelRaceNo.Name = "labelRaceNo";
            this.labelRaceNo.Size = new System.Drawing.Size(192, 25);
            this.labelRaceNo.TabIndex = 11;
            this.labelRaceNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(13, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 25);
            this.label3.TabIndex = 10;
            this.label3.Text = "VideoFileNo";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTitle
            // 
            this.labelTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTitle.Location = new System.Drawing.Point(123, 14);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(344, 25);
            this.labelTitle.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 25);
            this.label1.TabIndex = 8;
            this.label1.Text = "RaceTitle";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backgroundWorker_Capture
            // 
            this.backgroundWorker_Capture.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Capture_DoWork);
            this.backgroundWorker_Capture.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Capture_RunWorkerCompleted);
            // 
            // backgroundWorker_ReView
            // 
            this.backgroundWorker_ReView.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_ReView_DoWork);
            this.backgroundWorker_ReView.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_ReView_RunWorkerCompleted);
            // 
            // backgroundWorker_TestView
            // 
            this.backgroundWorker_TestView.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_TestView_DoWork);
            this.backgroundWorker_TestView.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_TestView_RunWorkerCompleted);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 533);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(449, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "CEGVW Ver 1.30   (C) 2016 cybedex <by Sample Works> All rights reserved.";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(13, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 25);
            this.label4.TabIndex = 17;
            this.label4.Text = "VideoMemo";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxMemo.Location = new System.Drawing.Point(123, 91);
            this.textBoxMemo.Multiline = true;
            this.textBoxMemo.Name = "textBoxMemo";
            this.textBoxMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMemo.ShortcutsEnabled = false;
            this.textBoxMemo.Size = new System.Drawing.Size(344, 86);
            this.textBoxMemo.TabIndex = 18;
            this.textBoxMemo.ModifiedChanged += new System.EventHandler(this.textBoxMemo_ModifiedChanged);
            this.textBoxMemo.Enter += new System.EventHandler(this.textBoxMemo_Enter);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(41, 134);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(76, 43);
            this.button1.TabIndex = 19;
            this.button1.Text = "Memo更新";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelAppSpecs
            // 
            this.labelAppSpecs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelAppSpecs.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAppSpecs.Location = new System.Drawing.Point(123, 191);
            this.labelAppSpecs.Name = "labelAppSpecs";
            this.labelAppSpecs.Size = new System.Drawing.Size(344, 18);
            this.labelAppSpecs.TabIndex = 21;
            this.labelAppSpecs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_LineCol
            // 
            this.comboBox_LineCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LineCol.FormattingEnabled = true;
            this.comboBox_LineCol.Location = new System.Drawing.Point(69, 199);
            this.comboBox_LineCol.Name = "comboBox_LineCol";
            this.comboBox_LineCol.Size = new System.Drawing.Size(48, 20);
            this.comboBox_LineCol.TabIndex = 22;
            this.comboBox_LineCol.DropDownClosed += new System.EventHandler(this.comboBox_LineCol_DropDownClosed);
            this.comboBox_LineCol.Enter += new System.EventHandler(this.comboBox_LineCol_Enter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(23, 184);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Text,Line Col";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 562);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBox_LineCol);
            this.Controls.Add(this.labelAppSpecs);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBoxMemo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRaceNoNext);
            this.Controls.Add(this.btnRaceNoBack);
            this.Controls.Add(this.labelRaceNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 600);
            this.Name = "Form1";
            this.Text = "Cheap Easy Goal Video Watch";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnVewTest;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnFastFwd;
        private System.Windows.Forms.Button btnFwd;
        private System.Windows.Forms.Button btnFwdStep;
        private System.Windows.Forms.Button btnRevStep;
        private System.Windows.Forms.Button btnRev;
        private System.Windows.Forms.Button btnFastRev;
        private System.Windows.Forms.Button btnReView;
        private System.Windows.Forms.Button btnStanby;
        private System.Windows.Forms.ListBox listBoxResult;
        private System.Windows.Forms.Button btnRaceNoNext;
        private System.Windows.Forms.Button btnRaceNoBack;
        private System.Windows.Forms.Label labelRaceNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Capture;
        private System.ComponentModel.BackgroundWorker backgroundWorker_ReView;
        private System.ComponentModel.BackgroundWorker backgroundWorker_TestView;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxMemo;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labelAppSpecs;
        private System.Windows.Forms.ComboBox comboBox_LineCol;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
    }
}
