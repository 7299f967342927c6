/*
 * Watches one folder with a FileSystemWatcher and adds a line to the on-screen log for each
 * create, modify, delete or rename the user has ticked. The user picks or types the folder, and
 * tbDirectory_Validating checks that it exists. btnStart_Click copies the folder and sub-folder
 * choice into fswKan, attaches the handlers and locks those settings; a second click detaches the
 * handlers and unlocks them. fswKan_Changed and fswKan_Renamed run on the UI thread, decide
 * directory or file by checking the path on disk, and read the matching Target box for every
 * event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using FKan.Properties;

namespace FKan
{
    public class Form1 : Form
    {
        private IContainer components;
        /// <summary>
        /// Holds the folder to watch; it is checked when focus leaves the box and read only when
        /// watching starts.
        /// </summary>
        private TextBox tbDirectory;
        private Label lblDirectory;
        private Button btnDirectory;
        private Button btnStart;
        /// <summary>
        /// Multiline, non-wrapping box that holds the whole log; nothing else stores the logged
        /// lines.
        /// </summary>
        private TextBox tbLog;
        /// <summary>
        /// The eight Target boxes form a grid: Dir boxes sit on the Directory row and File boxes on
        /// the File row, and the _C, _U, _D and _R boxes sit under the Create, Modify, Delete and
        /// Rename labels; all start checked.
        /// </summary>
        private CheckBox cbCheckDir_C;
        private CheckBox cbCheckFile_C;
        private CheckBox cbCheckDir_U;
        private CheckBox cbCheckFile_U;
        private CheckBox cbCheckDir_D;
        private CheckBox cbCheckFile_D;
        private Label lblC;
        private Label lblU;
        private Label lblD;
        private Label lblDir;
        private Label lblFile;
        private GroupBox gbTarget;
        /// <summary>
        /// Read once, when watching starts, into IncludeSubdirectories.
        /// </summary>
        private CheckBox cbCheckSubDirectory;
        /// <summary>
        /// Its EnableRaisingEvents flag is the on/off state that btnStart_Click tests to decide
        /// whether a click starts or stops watching.
        /// </summary>
        private FileSystemWatcher fswKan;
        private CheckBox cbCheckFile_R;
        private CheckBox cbCheckDir_R;
        private Label lblR;
        private Button btnClear;
        /// <summary>
        /// Created in the constructor, not in InitializeComponent; it shows the error icon next to
        /// tbDirectory when the typed folder does not exist.
        /// </summary>
        private ErrorProvider errorProvider1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------
        // ディレクトリ・ファイルの変化を監視して
        // ログに記録します
        //--------------------------------------------
        public Form1()
        {
            // Must run first, because it creates the controls whose Text is set below; the
            // resource strings then replace the designer's literal texts.
            this.InitializeComponent();

            //----------------
            // ErrorProvider
            //----------------
            this.errorProvider1 = new ErrorProvider();
            this.errorProvider1.DataMember = null;

            //---------
            // Text
            //---------
            this.btnStart.Text = Resources.BtnStart_Start;
            this.btnClear.Text = Resources.BtnClear;
            this.btnDirectory.Text = Resources.BtnSelect;
            this.lblDirectory.Text = Resources.LblDirectory;
            // The starting folder comes from resources, not from the dialog or the designer.
            this.tbDirectory.Text = Resources.TbDirDefault;
            this.lblC.Text = Resources.LblCreate;
            this.lblU.Text = Resources.LblUpdate;
            this.lblD.Text = Resources.LblDelete;
            this.lblR.Text = Resources.LblRename;
            this.lblDir.Text = Resources.LblDirectory;
            this.lblFile.Text = Resources.LblFile;
            this.gbTarget.Text = Resources.GbTarget;
            this.cbCheckSubDirectory.Text = Resources.CbCheckSubDir;

        }


        /// <summary>
        /// Builds and lays out the controls and wires the button and tbDirectory events; the fswKan
        /// handlers are not attached here but in btnStart_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbDirectory = new System.Windows.Forms.TextBox();
            this.lblDirectory = new System.Windows.Forms.Label();
            this.btnDirectory = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.cbCheckDir_C = new System.Windows.Forms.CheckBox();
            this.cbCheckFile_C = new System.Windows.Forms.CheckBox();
            this.cbCheckDir_U = new System.Windows.Forms.CheckBox();
            this.cbCheckFile_U = new System.Windows.Forms.CheckBox();
            this.cbCheckDir_D = new System.Windows.Forms.CheckBox();
            this.cbCheckFile_D = new System.Windows.Forms.CheckBox();
            this.lblC = new System.Windows.Forms.Label();
            this.lblU = new System.Windows.Forms.Label();
            this.lblD = new System.Windows.Forms.Label();
            this.lblDir = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.gbTarget = new System.Windows.Forms.GroupBox();
            this.cbCheckFile_R = new System.Windows.Forms.CheckBox();
            this.cbCheckDir_R = new System.Windows.Forms.CheckBox();
            this.lblR = new System.Windows.Forms.Label();
            this.cbCheckSubDirectory = new System.Windows.Forms.CheckBox();
            this.fswKan = new System.IO.FileSystemWatcher();
            this.btnClear = new System.Windows.Forms.Button();
            this.gbTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fswKan)).BeginInit();
            this.SuspendLayout();
            // 
            // tbDirectory
            // 
            this.tbDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDirectory.Location = new System.Drawing.Point(68, 10);
            this.tbDirectory.Name = "tbDirectory";
            this.tbDirectory.Size = new System.Drawing.Size(228, 19);
            this.tbDirectory.TabIndex = 0;
            this.tbDirectory.Leave += new System.EventHandler(this.tbDirectory_Leave);
            this.tbDirectory.Validating += new System.ComponentModel.CancelEventHandler(this.tbDirectory_Validating);
            this.tbDirectory.Validated += new System.EventHandler(this.tbDirectory_Validated);
            // 
            // lblDirectory
            // 
            this.lblDirectory.AutoSize = true;
            this.lblDirectory.Location = new System.Drawing.Point(12, 13);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.Size = new System.Drawing.Size(37, 12);
            this.lblDirectory.TabIndex = 1;
            this.lblDirectory.Text = "Folder";
            // 
            // btnDirectory
            // 
            this.btnDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDirectory.Location = new System.Drawing.Point(302, 8);
            this.btnDirectory.Name = "btnDirectory";
            this.btnDirectory.Size = new System.Drawing.Size(75, 23);
            this.btnDirectory.TabIndex = 2;
            this.btnDirectory.Text = "select...";
            this.btnDirectory.UseVisualStyleBackColor = true;
            this.btnDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(14, 188);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // tbLog
            // 
            this.tbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLog.Location = new System.Drawing.Point(14, 217);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbLog.Size = new System.Drawing.Size(363, 171);
            this.tbLog.TabIndex = 4;
            this.tbLog.WordWrap = false;
            // 
            // cbCheckDir_C
            // 
            this.cbCheckDir_C.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbCheckDir_C.Checked = true;
            this.cbCheckDir_C.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckDir_C.Location = new System.Drawing.Point(122, 42);
            this.cbCheckDir_C.Name = "cbCheckDir_C";
            this.cbCheckDir_C.Size = new System.Drawing.Size(40, 14);
            this.cbCheckDir_C.TabIndex = 5;
            this.cbCheckDir_C.UseVisualStyleBackColor = true;
            // 
            // cbCheckFile_C
            // 
            this.cbCheckFile_C.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbCheckFile_C.Checked = true;
            this.cbCheckFile_C.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckFile_C.Location = new System.Drawing.Point(122, 70);
            this.cbCheckFile_C.Name = "cbCheckFile_C";
            this.cbCheckFile_C.Size = new System.Drawing.Size(40, 14);
            this.cbCheckFile_C.TabIndex = 6;
            this.cbCheckFile_C.UseVisualStyleBackColor = true;
            // 
            // cbCheckDir_U
            // 
            this.cbCheckDir_U.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbCheckDir_U.Checked = true;
            this.cbCheckDir_U.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckDir_U.Location = new System.Drawing.Point(176, 42);
            this.cbCheckDir_U.Name = "cbCheckDir_U";
            this.cbCheckDir_U.Size = new System.Drawing.Size(40, 14);
            this.cbCheckDir_U.TabIndex = 7;
            this.cbCheckDir_U.UseVisualStyleBackColor = true;
            // 
            // cbCheckFile_U
            // 
            this.cbCheckFile_U.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbCheckFile_U.Checked = true;
            this.cbCheckFile_U.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckFile_U.Location = new System.Drawing.Point(176, 70);
            this.cbCheckFile_U.Name = "cbCheckFile_U";
            this.cbCheckFile_U.Size = new System.Drawing.Size(40, 14);
            this.cbCheckFile_U.TabIndex = 8;
            this.cbCheckFile_U.UseVisualStyleBackColor = true;
            // 
            // cbCheckDir_D
            // 
            this.cbCheckDir_D.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbCheckDir_D.Checked = true;
            this.cbCheckDir_D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckDir_D.Location = new System.Drawing.Point(230, 42);
            this.cbCheckDir_D.Name = "cbCheckDir_D";
            this.cbCheckDir_D.Size = new System.Drawing.Size(40, 14);
            this.cbCheckDir_D.TabIndex = 9;
            this.cbCheckDir_D.UseVisualStyleBackColor = true;
            // 
            // cbCheckFile_D
            // 
            this.cbCheckFile_D.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbCheckFile_D.Checked = true;
            this.cbCheckFile_D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckFile_D.Location = new System.Drawing.Point(230, 70);
            this.cbCheckFile_D.Name = "cbCheckFile_D";
            this.cbCheckFile_D.Size = new System.Drawing.Size(40, 14);
            this.cbCheckFile_D.TabIndex = 10;
            this.cbCheckFile_D.UseVisualStyleBackColor = true;
            // 
            // lblC
            // 
            this.lblC.Location = new System.Drawing.Point(117, 17);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(50, 14);
            this.lblC.TabIndex = 11;
            this.lblC.Text = "Create";
            this.lblC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblU
            // 
            this.lblU.Location = new System.Drawing.Point(171, 17);
            this.lblU.Name = "lblU";
            this.lblU.Size = new System.Drawing.Size(50, 14);
            this.lblU.TabIndex = 12;
            this.lblU.Text = "Modify";
            this.lblU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblD
            // 
            this.lblD.Location = new System.Drawing.Point(225, 17);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(50, 14);
            this.lblD.TabIndex = 13;
            this.lblD.Text = "Delete";
            this.lblD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(36, 44);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(52, 12);
            this.lblDir.TabIndex = 14;
            this.lblDir.Text = "Directory";
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(36, 72);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(24, 12);
            this.lblFile.TabIndex = 15;
            this.lblFile.Text = "File";
            // 
            // gbTarget
            // 
            this.gbTarget.Controls.Add(this.cbCheckFile_R);
            this.gbTarget.Controls.Add(this.cbCheckDir_R);
            this.gbTarget.Controls.Add(this.lblR);
            this.gbTarget.Controls.Add(this.lblFile);
            this.gbTarget.Controls.Add(this.lblDir);
            this.gbTarget.Controls.Add(this.lblD);
            this.gbTarget.Controls.Add(this.lblU);
            this.gbTarget.Controls.Add(this.lblC);
            this.gbTarget.Controls.Add(this.cbCheckFile_D);
            this.gbTarget.Controls.Add(this.cbCheckDir_D);
            this.gbTarget.Controls.Add(this.cbCheckFile_U);
            this.gbTarget.Controls.Add(this.cbCheckDir_U);
            this.gbTarget.Controls.Add(this.cbCheckFile_C);
            this.gbTarget.Controls.Add(this.cbCheckDir_C);
            this.gbTarget.Location = new System.Drawing.Point(14, 68);
            this.gbTarget.Name = "gbTarget";
            this.gbTarget.Size = new System.Drawing.Size(363, 102);
            this.gbTarget.TabIndex = 16;
            this.gbTarget.TabStop = false;
            this.gbTarget.Text = "Target";
            // 
            // cbCheckFile_R
            // 
            this.cbCheckFile_R.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbCheckFile_R.Checked = true;
            this.cbCheckFile_R.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckFile_R.Location = new System.Drawing.Point(284, 70);
            this.cbCheckFile_R.Name = "cbCheckFile_R";
            this.cbCheckFile_R.Size = new System.Drawing.Size(40, 14);
            this.cbCheckFile_R.TabIndex = 18;
            this.cbCheckFile_R.UseVisualStyleBackColor = true;
            // 
            // cbCheckDir_R
            // 
            this.cbCheckDir_R.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbCheckDir_R.Checked = true;
            this.cbCheckDir_R.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckDir_R.Location = new System.Drawing.Point(284, 42);
            this.cbCheckDir_R.Name = "cbCheckDir_R";
            this.cbCheckDir_R.Size = new System.Drawing.Size(40, 14);
            this.cbCheckDir_R.TabIndex = 17;
            this.cbCheckDir_R.UseVisualStyleBackColor = true;
            // 
            // lblR
            // 
            this.lblR.Location = new System.Drawing.Point(279, 17);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(50, 14);
            this.lblR.TabIndex = 16;
            this.lblR.Text = "Rename";
            this.lblR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbCheckSubDirectory
            // 
            this.cbCheckSubDirectory.AutoSize = true;
            this.cbCheckSubDirectory.Checked = true;
            this.cbCheckSubDirectory.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCheckSubDirectory.Location = new System.Drawing.Point(68, 35);
            this.cbCheckSubDirectory.Name = "cbCheckSubDirectory";
            this.cbCheckSubDirectory.Size = new System.Drawing.Size(139, 16);
            this.cbCheckSubDirectory.TabIndex = 17;
            this.cbCheckSubDirectory.Text = "Check Sub Directories";
            this.cbCheckSubDirectory.UseVisualStyleBackColor = true;
            // 
            // fswKan
            // 
            this.fswKan.SynchronizingObject = this;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(95, 188);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 18;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 400);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.cbCheckSubDirectory);
            this.Controls.Add(this.gbTarget);
            this.Controls.Add(this.tbLog);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnDirectory);
            this.Controls.Add(this.lblDirectory);
            this.Controls.Add(this.tbDirectory);
            this.Name = "Form1";
            this.Text = "FKan";
            this.gbTarget.ResumeLayout(false);
            this.gbTarget.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fswKan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Lets the user pick a folder instead of typing it; on Cancel the box keeps its previous
        /// text.
        /// </summary>
        private void btnDirectory_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            //
            //Descriptionプロパティに設定した文字列がダイアログに表示されます。
            //
            folderBrowserDialog.Description = "フォルダを指定してください。";
            //
            //閲覧を開始するルートフォルダを取得または設定します。
            //
            folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            //
            //最初に選択するフォルダを設定します。ルートフォルダからのパス
            //
            folderBrowserDialog.SelectedPath = @"C:\";
            //
            //[新しいフォルダ]ボタンを表示できるかどうかを示す値を取得または設定します。
            //
            folderBrowserDialog.ShowNewFolderButton = true;
            //
            //フォルダを開くダイアログボックスを表示します。
            //
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                //選択したフォルダ
                Console.WriteLine(folderBrowserDialog.SelectedPath);
                // Setting Text from code does not run the Validating check; that happens only when
                // focus next leaves the box.
                this.tbDirectory.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Toggles watching: if the watcher is raising events it stops and returns, otherwise it
        /// configures fswKan from the current screen and starts it.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            //------------------
            // 既に監視中の場合は停止してボタンを元に戻す
            //------------------
            if (this.fswKan.EnableRaisingEvents)
            {
                //------------------
                // 監視の停止
                //------------------
                this.fswKan.EnableRaisingEvents = false;
                // Detaching here matters because each start attaches the handlers again; without
                // it, a second start would add a second copy and every event would be logged
                // twice.
                this.fswKan.Changed -= new System.IO.FileSystemEventHandler(fswKan_Changed);
                this.fswKan.Created -= new System.IO.FileSystemEventHandler(fswKan_Changed);
                this.fswKan.Deleted -= new System.IO.FileSystemEventHandler(fswKan_Changed);
                this.fswKan.Renamed -= new System.IO.RenamedEventHandler(fswKan_Renamed);

                //------------------
                // ボタン
                //------------------
                this.btnStart.Text = Resources.BtnStart_Start;

                //------------------
                // コントロールの使用可不可
                //------------------
                this.setCtrlsEnable(true);

                //------------------
                // return
                //------------------
                return;
            }


            //------------------
            // ボタン
            //------------------
            this.btnStart.Text = Resources.BtnStart_Stop;


            //*******************
            // FileWatcher
            //*******************
            //------------------
            // 監視フォルダの指定
            //------------------
            this.fswKan.Path = this.tbDirectory.Text;

            //------------------
            // 何を監視対象とするか設定
            //------------------
            this.fswKan.NotifyFilter
                = System.IO.NotifyFilters.FileName
                | System.IO.NotifyFilters.DirectoryName
                | System.IO.NotifyFilters.LastWrite;

            //------------------
            // フィルタ設定
            //------------------
            this.fswKan.Filter = @"";

            //------------------
            // サブフォルダまで監視するか
            //------------------
            this.fswKan.IncludeSubdirectories = this.cbCheckSubDirectory.Checked;

            //------------------
            // これはFormで実行されるので、Formと結びっける
            //------------------
            this.fswKan.SynchronizingObject = this;

            //------------------
            // リネーム以外（作成、更新、削除）のイベント
            //------------------
            this.fswKan.Changed += new System.IO.FileSystemEventHandler(fswKan_Changed);
            // Created and Deleted share fswKan_Changed, which tells the three kinds apart by
            // e.ChangeType.
            this.fswKan.Created += new System.IO.FileSystemEventHandler(fswKan_Changed);
            this.fswKan.Deleted += new System.IO.FileSystemEventHandler(fswKan_Changed);

            //------------------
            // リネーム時のみ（ここで拾わないと元の名前がコールで渡ってこない）
            //------------------
            this.fswKan.Renamed += new System.IO.RenamedEventHandler(fswKan_Renamed);

            //------------------
            // 監視を開始する
            //------------------
            this.fswKan.EnableRaisingEvents = true;
            // Goes to the console only, not to tbLog.
            Console.WriteLine("監視を開始しました。");


            //*******************
            // 画面使用可不可
            //*******************
            this.setCtrlsEnable(false);
        }

        /// <summary>
        /// Logs one line per Created, Changed or Deleted event whose Target box is checked, in the
        /// form "[File][Cre]C:\dir\a.txt". Because SynchronizingObject is the form, this runs on
        /// the UI thread and may touch tbLog directly.
        /// </summary>
        private void fswKan_Changed(object source, System.IO.FileSystemEventArgs e)
        {
            //-----------------------
            // ディレクトリかファイルか
            //-----------------------
            String strDir = "[File]";
            Boolean blnDir = false;
            // The check is made when the handler runs, against the disk as it is then. For a
            // Deleted event the path is already gone, so the item is classed as a file and
            // filtered by the File Delete box.
            if (System.IO.Directory.Exists(e.FullPath))
            {
                strDir = "[Dir ]";
                blnDir = true;
            }

            //-----------------------
            // イベントの種別
            //-----------------------
            String strEvType = "";
            // Starts true, so a ChangeType the switch does not list would be logged with an empty
            // event tag.
            Boolean blnTarget = true;
            switch (e.ChangeType)
            {
                case System.IO.WatcherChangeTypes.Changed:
                    strEvType = "[Upd]";
                    // Example: a modified file gives "[File][Upd]" and is logged only if the File
                    // box under Modify is checked.
                    blnTarget = blnDir ? this.cbCheckDir_U.Checked : this.cbCheckFile_U.Checked;
                    break;
                case System.IO.WatcherChangeTypes.Created:
                    strEvType = "[Cre]";
                    blnTarget = blnDir ? this.cbCheckDir_C.Checked : this.cbCheckFile_C.Checked;
                    break;
                case System.IO.WatcherChangeTypes.Deleted:
                    strEvType = "[Del]";
                    blnTarget = blnDir ? this.cbCheckDir_D.Checked : this.cbCheckFile_D.Checked;
                    break;
            }

            //-----------------------
            // Target で選ばれていないイベントは記録しない
            //-----------------------
            if (!blnTarget)
            {
                return;
            }

            //-----------------------
            // ログ
            //-----------------------
            // Each append replaces the whole Text, so the cost grows with the log until Clear
            // empties it.
            this.tbLog.Text += strDir + strEvType + e.FullPath + "\r\n";
            // Placing the caret after the last character is what ScrollToCaret scrolls to, which
            // keeps the newest line in view.
            this.tbLog.SelectionStart = this.tbLog.Text.Length;
            this.tbLog.Focus();     //CARETを見えるようにする
            this.tbLog.ScrollToCaret();          //TextBoxの現在の入力位置であるキャレットまでスクロールする
        }

        /// <summary>
        /// Logs renames whose Target box is checked with the "[Ren]" tag. This handler does not
        /// scroll or move focus.
        /// </summary>
        private void fswKan_Renamed(object source, System.IO.RenamedEventArgs e)
        {
            //-----------------------
            // ディレクトリかファイルか
            //-----------------------
            String strDir = "[File]";
            // Uses the new path, which exists after the rename, so directories are recognized
            // here, unlike deleted ones.
            Boolean blnTarget = this.cbCheckFile_R.Checked;
            if (System.IO.Directory.Exists(e.FullPath))
            {
                strDir = "[Dir ]";
                blnTarget = this.cbCheckDir_R.Checked;
            }

            //-----------------------
            // Target で選ばれていないイベントは記録しない
            //-----------------------
            if (!blnTarget)
            {
                return;
            }

            // Only the new path is written, for example "[Dir ][Ren]C:\dir\new".
            this.tbLog.Text += strDir + "[Ren]" + e.FullPath + "\r\n";
        }

        /// <summary>
        /// The watcher reads the folder and Check Sub Directories only in btnStart_Click, and the
        /// handlers read the Target boxes for each event. They are disabled while watching so the
        /// screen matches what is being watched.
        /// </summary>
        private void setCtrlsEnable(Boolean enable)
        {
            // btnStart and btnClear are left out, so watching can still be stopped and the log
            // cleared while everything else is locked.
            this.tbDirectory.Enabled = enable;
            this.btnDirectory.Enabled = enable;
            this.cbCheckSubDirectory.Enabled = enable;
            this.cbCheckDir_C.Enabled = enable;
            this.cbCheckDir_U.Enabled = enable;
            this.cbCheckDir_D.Enabled = enable;
            this.cbCheckDir_R.Enabled = enable;
            this.cbCheckFile_C.Enabled = enable;
            this.cbCheckFile_U.Enabled = enable;
            this.cbCheckFile_D.Enabled = enable;
            this.cbCheckFile_R.Enabled = enable;
        }

        private void tbDirectory_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs when focus leaves tbDirectory; a folder that does not exist blocks leaving the box.
        /// </summary>
        private void tbDirectory_Validating(object sender, CancelEventArgs e)
        {
            //-------------------
            // 直接キー入力したときに、存在しないフォルダが
            // 指定される可能性があり、その場合は value error
            // を表示して抜ける（これがないとFileWatcherでValueErrorが発生する）
            //-------------------
            if (!System.IO.Directory.Exists(this.tbDirectory.Text))
            {
                // <アプリケーション名>/Properties/Resources.resx
                this.errorProvider1.SetError(this.tbDirectory, Resources.Msg002);
                // Cancelling keeps focus in the box, so Start is not reached until the text names
                // an existing folder.
                e.Cancel = true;
                return;
            }
        }

        private void tbDirectory_Validated(object sender, EventArgs e)
        {
            // Validated follows only a Validating that was not cancelled, so this clears any icon
            // left by an earlier failed check.
            errorProvider1.SetError((TextBox)sender, null);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The log exists only in this box, so clearing it discards every line logged so far.
            this.tbLog.Text = "";
        }

    }



}
