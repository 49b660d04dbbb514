/*
 * Runs the backup settings window of a WinForms client. It shows whether automatic backup is on,
 * whether hidden files and folders are included, the backup timing and the destination folder, and
 * it holds run and stop buttons for each source folder. Toggle clicks change the shared native
 * settings object through Module1 and save it right away. The timing, destination and add-folder
 * actions each open one child input form, hand it the shared settings pointers and hide this
 * window; that form's FormClosed handler then redraws this window or closes it toward the screen
 * the child picked. A 10-second timer, started only after loadProcess succeeds, asks the backup
 * manager which folders are running. Most handlers share one status rule: show the error unless it
 * is a forced logout, and on codes 9006, 1132 or 1133 close toward login.
 */
namespace VELRINIX {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Reflection;

    /** バックアップ設定画面
     */
    public partial class VELRINIXBackupSettingsForm : VELRINIXExForm {
        private VELRINIXLabel label1;
        private VELRINIXLabel lblBackupTiming;
        private VELRINIXLabel lblToFolderPath;
        private VELRINIXLabel label4;
        private VELRINIXLabel label5;
        private VELRINIXLabel label6;
        private VELRINIXLabel label7;
        private System.Windows.Forms.Panel pnlFromFolderList;
        /// <summary>
        /// Started only through asyncLoadFileDetail, which skips the start while it is busy.
        /// FormClosed asks it to cancel.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwFileDetail;
        /// <summary>
        /// Created inside components, so disposing components in releaseResources also disposes
        /// this timer. It ticks every 10 seconds once loadProcess enables it.
        /// </summary>
        private System.Windows.Forms.Timer tmrCheckAutobackup;
        private System.Windows.Forms.Button btnBackupOnOff;
        private VELRINIXImageButton btnChangeBackupTiming;
        private System.Windows.Forms.Button btnHideFileBackupYesNo;
        private VELRINIXImageButton btnChangeToFolder;
        private System.Windows.Forms.Button btnBackupSettings;
        private System.Windows.Forms.Button btnNoticeSettings;
        private System.Windows.Forms.Button btnOtherSettings;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.LinkLabel linkLabel1;
        /// <summary>
        /// Reports success, cancel or a numeric error to
        /// bwCheckSecurityFolderAccess_RunWorkerCompleted, which decides whether this screen
        /// reloads or closes.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwCheckSecurityFolderAccess;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the auto-backup state last shown on btnBackupOnOff. The on/off click toggles from
        /// this value and not from the settings object.
        /// </summary>
        private bool m_bAutoBackupFlg;
        /// <summary>
        /// changeServerFileExistsCheckFlg only ever sets this to false.
        /// </summary>
        private bool m_bServerFileExistsCheckFlg;
        /// <summary>
        /// Holds the hidden-file state last shown on btnHideFileBackupYesNo, so the YES/NO click
        /// inverts it.
        /// </summary>
        private bool m_bHideFileBackupFlg;
        /// <summary>
        /// Native memory owned by this form. releaseResources clears it through Module1 and then
        /// deletes it.
        /// </summary>
        private unsafe FileData* m_p_cToFolderFileData;
        private System.Windows.Forms.Button[] m_p_btnExecList;
        /// <summary>
        /// At most one of each child input form exists at a time. Its open method does nothing
        /// while the field is non-null, and its closed handler disposes it and resets the field to
        /// null.
        /// </summary>
        private VELRINIXBackupTimingInputForm m_p_cBackupTimingInputForm;
        private VELRINIXToFolderInputForm m_p_cToFolderInputForm;
        private VELRINIXFromFolderInputForm m_p_cFromFolderInputForm;
        /// <summary>
        /// Set true at the end of the security-check completion handler, whatever its outcome, once
        /// that handler gets past the IsDisposed check.
        /// </summary>
        private bool m_bCheckSecurityFolderAccessCompleted;
        /// <summary>
        /// Indexed in step with m_p_btnExecList by folder index. The setButton methods check only
        /// the button array's length before they index this one as well.
        /// </summary>
        private VELRINIXStatusLabel[] m_p_lblStatusList;

        /** コンストラクタ
         */
        public unsafe VELRINIXBackupSettingsForm()
        {
            // Stays false until every step of initialization has passed. If any step throws, the
            // finally block sees false and disposes the half-built form.
            bool dspose__flag = false;

            try {
                // Must run first, because the image assignments below write to buttons that it
                // creates.
                this.InitializeComponent();
                //初期値設定

                m_bAutoBackupFlg               = false;
                m_bServerFileExistsCheckFlg    = false;
                m_bHideFileBackupFlg           = false;
                m_p_cToFolderFileData          = null;
                m_p_btnExecList                = null;
                m_p_cBackupTimingInputForm     = null;
                m_p_cToFolderInputForm         = null;
                m_p_cFromFolderInputForm       = null;
                m_bCheckSecurityFolderAccessCompleted = false;
                m_p_lblStatusList              = null;

                this.m_iFormGroup = 1;

                // ボタン画像読込
                this.btnChangeBackupTiming.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonChange.png"));
                // This line and the one above it replace the null ImageNormal and ImageHover that
                // InitializeComponent assigns. Both change buttons load the same resource pair
                // from the executing assembly's manifest.
                this.btnChangeBackupTiming.ImageHover  = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonChangeOver.png"));

                this.btnChangeToFolder.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonChange.png"));
                this.btnChangeToFolder.ImageHover  = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonChangeOver.png"));

                dspose__flag = true;
            }
            finally{
                // Calls base.Dispose directly, so this class's Dispose override, and with it
                // releaseResources, does not run on this path.
                if(!dspose__flag){
                    /** 例外発生時はDispose(true)を呼び出しておく */
                    base.Dispose(true);
                }
            }
        }

        /** デストラクタ
         */
        private unsafe void releaseResources()
        {
            int           i;
            IContainer    work__IContainer1;
            VELRINIXFromFolderInputForm     work__VELRINIXFromFolderInputForm;
            VELRINIXToFolderInputForm       work__VELRINIXToFolderInputForm;
            VELRINIXBackupTimingInputForm   work__VELRINIXBackupTimingInputForm;
            Button        work__Button;
            Button[]      work_btnExecList;
            FileData*     work_p_cToFolderFileData;

            // Releases the native FileData in two steps, clear and then delete. The member is then
            // reset so a second call skips the block.
            work_p_cToFolderFileData = this.m_p_cToFolderFileData; //FileData型ポインタ　変数=メンバ変数
            if(work_p_cToFolderFileData != null){
                Module1.clear_FileData(work_p_cToFolderFileData);
                Module1.delete(work_p_cToFolderFileData); //FileData delete
                this.m_p_cToFolderFileData = null;//FileData型ポインタ　メンバ変数=NULL
            }

            work_btnExecList = this.m_p_btnExecList; //Button型ポインタ配列　変数=メンバ変数
            // The array is read through the member on each pass. The length check before the
            // do-while keeps an empty array from entering the loop, so each non-null button is
            // disposed exactly once.
            if((work_btnExecList != null)){
                i = 0;
                if(i < work_btnExecList.Length){
                    do{//Button型ポインタ　使用先
                        work__Button = this.m_p_btnExecList[i];//Button型ポインタ　使用後
                        if((work__Button != null)){
                            ((System.IDisposable)(work__Button)).Dispose();
                        }
                        i = i + 1;
                    }while(i < this.m_p_btnExecList.Length);
                }

                // The array is dropped only after its buttons are disposed. After that, the
                // setButton methods' null check makes them do nothing.
                if((this.m_p_btnExecList != null)){
                    this.m_p_btnExecList = null; //Button型ポインタ配列　メンバ変数=NULL
                }
            }

            // Each open child form is disposed and its field reset to null, the same steps its
            // closed handler uses.
            work__VELRINIXBackupTimingInputForm = this.m_p_cBackupTimingInputForm;//VELRINIXBackupTimingInputForm型ポインタ　使用先
            if((work__VELRINIXBackupTimingInputForm != null)){
                ((System.IDisposable)(work__VELRINIXBackupTimingInputForm)).Dispose();
                this.m_p_cBackupTimingInputForm = null; //VELRINIXBackupTimingInputForm型ポインタ　使用後
            }

            work__VELRINIXToFolderInputForm = this.m_p_cToFolderInputForm;//VELRINIXToFolderInputForm型ポインタ　使用先
            if((work__VELRINIXToFolderInputForm != null)){
                ((System.IDisposable)(work__VELRINIXToFolderInputForm)).Dispose();
                this.m_p_cToFolderInputForm = null;//VELRINIXToFolderInputForm型ポインタ　使用後
            }

            work__VELRINIXFromFolderInputForm = this.m_p_cFromFolderInputForm;//VELRINIXFromFolderInputForm型ポインタ　使用先
            if((work__VELRINIXFromFolderInputForm != null)){
                ((System.IDisposable)(work__VELRINIXFromFolderInputForm)).Dispose();
                this.m_p_cFromFolderInputForm = null; //VELRINIXFromFolderInputForm型ポインタ　使用後
            }

            // Disposing the container also disposes tmrCheckAutobackup, which InitializeComponent
            // created inside it.
            work__IContainer1 = this.components;//IContainer型参照　使用先
            if((work__IContainer1 != null)){
                work__IContainer1.Dispose();
            }
        }

        /// <summary>
        /// Builds every control, sets its layout and wires its handlers. The two extra tab buttons
        /// share btnBackupSettings' font and are placed at x = 227 * (iTab + 1), which gives 227
        /// and 454, each 227 pixels wide, beside the 228-pixel backup tab. The timer interval of
        /// 10000 ms gives a 10-second poll. Both background workers accept CancelAsync, and
        /// FormClosed relies on that.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXBackupSettingsForm));
            this.label1 = new VELRINIXLabel();
            this.lblBackupTiming = new VELRINIXLabel();
            this.lblToFolderPath = new VELRINIXLabel();
            this.label4 = new VELRINIXLabel();
            this.label5 = new VELRINIXLabel();
            this.label6 = new VELRINIXLabel();
            this.label7 = new VELRINIXLabel();
            this.pnlFromFolderList = new System.Windows.Forms.Panel();
            this.bwFileDetail = new System.ComponentModel.BackgroundWorker();
            this.tmrCheckAutobackup = new System.Windows.Forms.Timer(this.components);
            this.btnBackupOnOff = new System.Windows.Forms.Button();
            this.btnChangeBackupTiming = new VELRINIXImageButton();
            this.btnHideFileBackupYesNo = new System.Windows.Forms.Button();
            this.btnChangeToFolder = new VELRINIXImageButton();
            this.btnBackupSettings = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.bwCheckSecurityFolderAccess = new System.ComponentModel.BackgroundWorker();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(20, 49);
            this.label1.Name = "label1";
            this.label1.ReadOnly = true;
            this.label1.Size = new System.Drawing.Size(134, 12);
            this.label1.TabIndex = 4;
            this.label1.TabStop = false;
            this.label1.Text = "自動バックアップ：";
            // 
            // lblBackupTiming
            // 
            this.lblBackupTiming.BackColor = System.Drawing.Color.Transparent;
            this.lblBackupTiming.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblBackupTiming.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblBackupTiming.Location = new System.Drawing.Point(408, 89);
            this.lblBackupTiming.Multiline = true;
            this.lblBackupTiming.Name = "lblBackupTiming";
            this.lblBackupTiming.ReadOnly = true;
            this.lblBackupTiming.Size = new System.Drawing.Size(250, 36);
            this.lblBackupTiming.TabIndex = 5;
            this.lblBackupTiming.TabStop = false;
            this.lblBackupTiming.Text = "毎日 11時00分\r\n12時00分\r\n22時30分";
            this.lblBackupTiming.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblToFolderPath
            // 
            this.lblToFolderPath.BackColor = System.Drawing.Color.Transparent;
            this.lblToFolderPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblToFolderPath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblToFolderPath.Location = new System.Drawing.Point(408, 186);
            this.lblToFolderPath.Name = "lblToFolderPath";
            this.lblToFolderPath.ReadOnly = true;
            this.lblToFolderPath.Size = new System.Drawing.Size(250, 12);
            this.lblToFolderPath.TabIndex = 6;
            this.lblToFolderPath.TabStop = false;
            this.lblToFolderPath.Text = "フォルダパス";
            this.lblToFolderPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(20, 219);
            this.label4.Name = "label4";
            this.label4.ReadOnly = true;
            this.label4.Size = new System.Drawing.Size(183, 12);
            this.label4.TabIndex = 7;
            this.label4.TabStop = false;
            this.label4.Text = "バックアップするフォルダ：";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(20, 186);
            this.label5.Name = "label5";
            this.label5.ReadOnly = true;
            this.label5.Size = new System.Drawing.Size(187, 12);
            this.label5.TabIndex = 8;
            this.label5.TabStop = false;
            this.label5.Text = "バックアップ先のフォルダ：";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(20, 146);
            this.label6.Name = "label6";
            this.label6.ReadOnly = true;
            this.label6.Size = new System.Drawing.Size(164, 12);
            this.label6.TabIndex = 9;
            this.label6.TabStop = false;
            this.label6.Text = "隠しフォルダ・ファイルのバックアップ：";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(20, 89);
            this.label7.Name = "label7";
            this.label7.ReadOnly = true;
            this.label7.Size = new System.Drawing.Size(164, 12);
            this.label7.TabIndex = 10;
            this.label7.TabStop = false;
            this.label7.Text = "バックアップタイミング：";
            // 
            // pnlFromFolderList
            // 
            this.pnlFromFolderList.AutoScroll = true;
            this.pnlFromFolderList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlFromFolderList.Location = new System.Drawing.Point(20, 237);
            this.pnlFromFolderList.Name = "pnlFromFolderList";
            this.pnlFromFolderList.Size = new System.Drawing.Size(638, 171);
            this.pnlFromFolderList.TabIndex = 15;
            // 
            // bwFileDetail
            // 
            this.bwFileDetail.WorkerReportsProgress = true;
            this.bwFileDetail.WorkerSupportsCancellation = true;
            this.bwFileDetail.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwFileDetail_DoWork);
            this.bwFileDetail.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwFileDetail_ProgressChanged);
            this.bwFileDetail.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFileDetail_RunWorkerCompleted);
            // 
            // tmrCheckAutobackup
            // 
            this.tmrCheckAutobackup.Interval = 10000;
            this.tmrCheckAutobackup.Tick += new System.EventHandler(this.tmrCheckAutobackup_Tick);
            // 
            // btnBackupOnOff
            // 
            this.btnBackupOnOff.AutoSize      = true;
            this.btnBackupOnOff.AutoSizeMode  = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBackupOnOff.BackColor     = System.Drawing.Color.Transparent;
            this.btnBackupOnOff.Cursor        = System.Windows.Forms.Cursors.Hand;
            this.btnBackupOnOff.FlatAppearance.BorderSize = 0;
            this.btnBackupOnOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackupOnOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackupOnOff.FlatStyle                         = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackupOnOff.Image                             = ((System.Drawing.Image)(resources.GetObject("btnBackupOnOff.Image")));
            this.btnBackupOnOff.Location                          = new System.Drawing.Point(213, 39);
            this.btnBackupOnOff.Margin                            = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnBackupOnOff.Name                              = "btnBackupOnOff";
            this.btnBackupOnOff.Size                              = new System.Drawing.Size(136, 32);
            this.btnBackupOnOff.TabIndex                          = 17;
            this.btnBackupOnOff.UseVisualStyleBackColor           = false;
            this.btnBackupOnOff.Click                            += new EventHandler(this.btnBackupOnOff_Click);
            // 
            // btnChangeBackupTiming
            // 
            this.btnChangeBackupTiming.AutoSize      = true;
            this.btnChangeBackupTiming.AutoSizeMode  = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnChangeBackupTiming.BackColor     = System.Drawing.Color.Transparent;
            this.btnChangeBackupTiming.Cursor        = System.Windows.Forms.Cursors.Hand;
            this.btnChangeBackupTiming.FlatAppearance.BorderSize = 0;
            this.btnChangeBackupTiming.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChangeBackupTiming.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangeBackupTiming.FlatStyle                         = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeBackupTiming.Image                             = ((System.Drawing.Image)(resources.GetObject("btnChangeBackupTiming.Image")));
            this.btnChangeBackupTiming.ImageHover                        = null;
            this.btnChangeBackupTiming.ImageInvalid                      = null;
            this.btnChangeBackupTiming.ImageNormal                       = null;
            this.btnChangeBackupTiming.Location                          = new System.Drawing.Point(213, 79);
            this.btnChangeBackupTiming.Margin                            = new System.Windows.Forms.Padding(0);
            this.btnChangeBackupTiming.Name                              = "btnChangeBackupTiming";
            this.btnChangeBackupTiming.Size                              = new System.Drawing.Size(72, 32);
            this.btnChangeBackupTiming.TabIndex                          = 18;
            this.btnChangeBackupTiming.UseVisualStyleBackColor           = false;
            this.btnChangeBackupTiming.Click                            += new EventHandler(this.btnChangeBackupTiming_Click);
            // 
            // btnHideFileBackupYesNo
            // 
            this.btnHideFileBackupYesNo.AutoSize      = true;
            this.btnHideFileBackupYesNo.AutoSizeMode  = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnHideFileBackupYesNo.BackColor     = System.Drawing.Color.Transparent;
            this.btnHideFileBackupYesNo.Cursor        = System.Windows.Forms.Cursors.Hand;
            this.btnHideFileBackupYesNo.FlatAppearance.BorderSize = 0;
            this.btnHideFileBackupYesNo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHideFileBackupYesNo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnHideFileBackupYesNo.FlatStyle                         = System.Windows.Forms.FlatStyle.Flat;
            this.btnHideFileBackupYesNo.Image                             = ((System.Drawing.Image)(resources.GetObject("btnHideFileBackupYesNo.Image")));
            this.btnHideFileBackupYesNo.Location                          = new System.Drawing.Point(213, 136);
            this.btnHideFileBackupYesNo.Margin                            = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnHideFileBackupYesNo.Name                              = "btnHideFileBackupYesNo";
            this.btnHideFileBackupYesNo.Size                              = new System.Drawing.Size(136, 32);
            this.btnHideFileBackupYesNo.TabIndex                          = 19;
            this.btnHideFileBackupYesNo.UseVisualStyleBackColor           = false;
            this.btnHideFileBackupYesNo.Click                            += new EventHandler(this.btnHideFileBackupYesNo_Click);
            // 
            // btnChangeToFolder
            // 
            this.btnChangeToFolder.AutoSize      = true;
            this.btnChangeToFolder.AutoSizeMode  = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnChangeToFolder.BackColor     = System.Drawing.Color.Transparent;
            this.btnChangeToFolder.Cursor        = System.Windows.Forms.Cursors.Hand;
            this.btnChangeToFolder.FlatAppearance.BorderSize = 0;
            this.btnChangeToFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChangeToFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangeToFolder.FlatStyle                         = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeToFolder.Image                             = ((System.Drawing.Image)(resources.GetObject("btnChangeToFolder.Image")));
            this.btnChangeToFolder.ImageHover                        = null;
            this.btnChangeToFolder.ImageInvalid                      = null;
            this.btnChangeToFolder.ImageNormal                       = null;
            this.btnChangeToFolder.Location                          = new System.Drawing.Point(213, 176);
            this.btnChangeToFolder.Margin                            = new System.Windows.Forms.Padding(0);
            this.btnChangeToFolder.Name                              = "btnChangeToFolder";
            this.btnChangeToFolder.Size                              = new System.Drawing.Size(72, 32);
            this.btnChangeToFolder.TabIndex                          = 20;
            this.btnChangeToFolder.UseVisualStyleBackColor           = false;
            this.btnChangeToFolder.Click                            += new EventHandler(this.btnChangeToFolder_Click);
            // 
            // btnBackupSettings
            // 
            this.btnBackupSettings.BackColor     = System.Drawing.Color.Transparent;
            this.btnBackupSettings.BackgroundImage                  = ((System.Drawing.Image)(resources.GetObject("btnBackupSettings.BackgroundImage")));
            this.btnBackupSettings.BackgroundImageLayout            = System.Windows.Forms.ImageLayout.None;
            this.btnBackupSettings.FlatAppearance.BorderSize        = 0;
            this.btnBackupSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackupSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackupSettings.FlatStyle                        = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackupSettings.Font                             = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnBackupSettings.ForeColor                        = System.Drawing.Color.White;
            this.btnBackupSettings.Location                         = new System.Drawing.Point(0, 0);
            this.btnBackupSettings.Margin                           = new System.Windows.Forms.Padding(0);
            this.btnBackupSettings.Name                             = "btnBackupSettings";
            this.btnBackupSettings.Size                             = new System.Drawing.Size(228, 39);
            this.btnBackupSettings.TabIndex                         = 28;
            this.btnBackupSettings.TabStop                          = false;
            this.btnBackupSettings.Text                             = "バックアップ設定";
            this.btnBackupSettings.UseVisualStyleBackColor          = false;
            this.btnBackupSettings.Click                           += new EventHandler(this.btnBackupSettings_Click);
            // The notice and other settings tabs beside the backup settings tab (their handlers open those screens).
            this.btnNoticeSettings = new System.Windows.Forms.Button();
            this.btnOtherSettings = new System.Windows.Forms.Button();
            System.Windows.Forms.Button[] a_btnTab = { this.btnNoticeSettings, this.btnOtherSettings };
            string[] a_sTabText = { "お知らせ設定", "アップロード時のタグ設定" };
            for (int iTab = 0; iTab < 2; iTab++) {
                a_btnTab[iTab].BackColor = System.Drawing.Color.Transparent;
                a_btnTab[iTab].FlatAppearance.BorderSize = 0;
                a_btnTab[iTab].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                a_btnTab[iTab].Font = this.btnBackupSettings.Font;
                a_btnTab[iTab].ForeColor = System.Drawing.Color.White;
                a_btnTab[iTab].Location = new System.Drawing.Point(227 * (iTab + 1), 0);
                a_btnTab[iTab].Size = new System.Drawing.Size(227, 39);
                a_btnTab[iTab].TabStop = false;
                a_btnTab[iTab].Text = a_sTabText[iTab];
                this.Controls.Add(a_btnTab[iTab]);
            }
            this.btnNoticeSettings.Click += new EventHandler(this.btnNoticeSettings_Click);
            this.btnOtherSettings.Click += new EventHandler(this.btnOtherSettings_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image          = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location       = new System.Drawing.Point(9, 74);
            this.pictureBox1.Name           = "pictureBox1";
            this.pictureBox1.Size           = new System.Drawing.Size(660, 2);
            this.pictureBox1.SizeMode       = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex       = 33;
            this.pictureBox1.TabStop        = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image          = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location       = new System.Drawing.Point(9, 171);
            this.pictureBox3.Name           = "pictureBox3";
            this.pictureBox3.Size           = new System.Drawing.Size(660, 2);
            this.pictureBox3.SizeMode       = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex       = 35;
            this.pictureBox3.TabStop        = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image          = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location       = new System.Drawing.Point(9, 211);
            this.pictureBox4.Name           = "pictureBox4";
            this.pictureBox4.Size           = new System.Drawing.Size(660, 2);
            this.pictureBox4.SizeMode       = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex       = 36;
            this.pictureBox4.TabStop        = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image          = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location       = new System.Drawing.Point(217, 220);
            this.pictureBox5.Name           = "pictureBox5";
            this.pictureBox5.Size           = new System.Drawing.Size(11, 11);
            this.pictureBox5.SizeMode       = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex       = 37;
            this.pictureBox5.TabStop        = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize      = true;
            this.linkLabel1.Font          = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.linkLabel1.Location      = new System.Drawing.Point(234, 219);
            this.linkLabel1.Name          = "linkLabel1";
            this.linkLabel1.Size          = new System.Drawing.Size(73, 12);
            this.linkLabel1.TabIndex      = 38;
            this.linkLabel1.TabStop       = true;
            this.linkLabel1.Text          = "フォルダを追加";
            this.linkLabel1.Click        += new EventHandler(this.lnkAddFolder_Click);
            // 
            // bwCheckSecurityFolderAccess
            // 
            this.bwCheckSecurityFolderAccess.WorkerReportsProgress = true;
            this.bwCheckSecurityFolderAccess.WorkerSupportsCancellation = true;
            this.bwCheckSecurityFolderAccess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCheckSecurityFolderAccess_DoWork);
            this.bwCheckSecurityFolderAccess.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwCheckSecurityFolderAccess_ProgressChanged);
            this.bwCheckSecurityFolderAccess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheckSecurityFolderAccess_RunWorkerCompleted);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image          = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location       = new System.Drawing.Point(9, 131);
            this.pictureBox6.Name           = "pictureBox6";
            this.pictureBox6.Size           = new System.Drawing.Size(660, 2);
            this.pictureBox6.SizeMode       = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex       = 43;
            this.pictureBox6.TabStop        = false;
            // 
            // VELRINIXBackupSettingsForm
            // 
            this.BackColor  = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnBackupSettings);
            this.Controls.Add(this.btnChangeToFolder);
            this.Controls.Add(this.btnHideFileBackupYesNo);
            this.Controls.Add(this.btnChangeBackupTiming);
            this.Controls.Add(this.btnBackupOnOff);
            this.Controls.Add(this.pnlFromFolderList);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblToFolderPath);
            this.Controls.Add(this.lblBackupTiming);
            this.Controls.Add(this.label1);
            this.ForeColor                          = System.Drawing.Color.Transparent;
            this.Icon                               = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name                               = "VELRINIXBackupSettingsForm";
            this.ShowIcon                           = true;
            this.FormClosed                        += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXBackupSettingsForm_FormClosed);
            this.Load                              += new System.EventHandler(this.VELRINIXBackupSettingsForm_Load);
            this.Shown                             += new System.EventHandler(this.VELRINIXBackupSettingsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /** フォームロード
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private unsafe void VELRINIXBackupSettingsForm_Load(object sender, EventArgs e)
        {
            int iRet;

            // loadProcess clears the destination label, draws the screen and starts the timer only
            // on success.
            iRet = this.loadProcess();
            if(0 != iRet){
                // A 9006 status while m_p_bForceLogout[0] is 1 is a forced logout, so no error
                // dialog is shown for it. Every other nonzero status is displayed.
                if(!((9006 == iRet) && (1 == this.m_p_bForceLogout[0]))){
                    // 強制ログアウト以外はエラー表示
                    VELRINIXCommon.displayError(iRet);
                }

                // Only these three codes close toward login. Any other error leaves this window
                // open after its dialog.
                if(9006 == iRet){
                    // セッション無効
                    this.closeSelf(true, 5); //ログイン
                }
                else if(1132 == iRet){
                    // ファイル/フォルダ取得エラー
                    this.closeSelf(true, 5); // ログイン
                }
                else if(1133 == iRet){
                    // 待機時間取得エラー
                    this.closeSelf(true, 5); // ログイン
                }
            }
        }

        /** フォームシヨウン
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private void VELRINIXBackupSettingsForm_Shown(object sender, EventArgs e){
        }

        /** フォームクローズ
         * @param[in] sender オブジェクト
         * @param[in] e フォームクローズイベント引数
         */
        private void VELRINIXBackupSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            System.Windows.Forms.Timer  tmrCheckAutobackup;
            BackgroundWorker            bwFileDetail;
            BackgroundWorker            bwCheckSecurityFolderAccess;

            // Stops polling first, so no tick updates the row buttons while the form closes.
            tmrCheckAutobackup = this.tmrCheckAutobackup;
            if((tmrCheckAutobackup != null)){
                if(tmrCheckAutobackup.Enabled){
                    this.tmrCheckAutobackup.Enabled = false; //自動バックアップチェック
                }
            }

            // CancelAsync only requests a stop. The worker's DoWork has to notice the request, and
            // its completion handler still runs later, which is why those handlers check
            // IsDisposed.
            bwFileDetail = this.bwFileDetail;
            if((bwFileDetail != null)){
                if(bwFileDetail.IsBusy){
                    this.bwFileDetail.CancelAsync(); //ファイル情報一覧
                }
            }

            bwCheckSecurityFolderAccess = this.bwCheckSecurityFolderAccess;
            if((bwCheckSecurityFolderAccess != null)){
                if(bwCheckSecurityFolderAccess.IsBusy){
                    this.bwCheckSecurityFolderAccess.CancelAsync(); //ファイルやフォルダのアクセス権限チェック
                }
            }
        }

        /** バックアップ設定画面クリック
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private void btnBackupSettings_Click(object sender, EventArgs e)
        {
        }

        /** 通知設定画面クリック
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private void btnNoticeSettings_Click(object sender, EventArgs e)
        {
            // Passing false for the first argument, unlike the session-error paths, moves to the
            // notice settings screen (17).
            this.closeSelf(false, 17); // 通知設定
        }

        /** その他設定画面クリック
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private void btnOtherSettings_Click(object sender, EventArgs e)
        {
            // Also passes false, and moves to the other settings screen (22).
            this.closeSelf(false, 22); // その他設定画面
        }

        /** オンオフボタンクリック
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private unsafe void btnBackupOnOff_Click(object sender, EventArgs e)
        {
            int     iStatus;

            // 同時実行数超過チェック
            if(this.checkBackupExec()){
                // The concurrency check comes first, so code 1011 wins even when the destination
                // is also empty.
                iStatus = 1011; // 異常 同時実行数エラー
            }
            else if(!this.m_bAutoBackupFlg && (this.lblToFolderPath.Text.Length == 0)){
                // Turning the switch on requires a destination folder path. Turning it off is
                // allowed with an empty path. For example, with the flag false and the label "",
                // this shows 1031 and saves nothing.
                iStatus = 1031; // 異常 バックアップ先のフォルダが指定されていません
            }
            else{
                // 自動バックアップフラグ　反転
                iStatus = this.changeBackupFlg(!this.m_bAutoBackupFlg);
                // On success changeBackupFlg has already saved the setting and swapped the image,
                // so nothing is left to do here.
                if(0 == iStatus){
                    return;
                }
            }

            // Same rule as in Load: a forced logout under 9006 skips the dialog, and 9006, 1132
            // and 1133 close toward login.
            if(!((9006 == iStatus) && (1 == this.m_p_bForceLogout[0]))){
                // エラーコードの詳しい説明を表示
                VELRINIXCommon.displayError(iStatus);
            }

            if(9006 == iStatus){
                // セッション無効
                this.closeSelf(true, 5); // ログイン
            }
            else if(1132 == iStatus){
                // 異常 ファイル/フォルダ情報取得エラー
                this.closeSelf(true, 5); // ログイン
            }
            else if(1133 == iStatus){
                // 異常 待機時間等情報取得エラー
                this.closeSelf(true, 5); // ログイン
            }
        }

        /** バックアップタイミング変更ボタンクリック
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private void btnChangeBackupTiming_Click(object sender, EventArgs e)
        {
            // 同時実行数超過チェック
            if(this.checkBackupExec()){
                VELRINIXCommon.displayError(1011); // 異常 同時実行数エラー
            }
            else{
                // The child form is opened before this window is hidden. Its closed handler brings
                // this window back.
                this.openBackupTimingInputForm(); // バックアップタイミング入力フォーム
                this.hideSelf();
            }
        }

        /** 隠しファイルバックアップYESNOボタンクリック
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private unsafe void btnHideFileBackupYesNo_Click(object sender, EventArgs e)
        {
            int     iStatus;

            // 同時実行数超過チェック
            if(this.checkBackupExec()){
                iStatus = 1011; // 異常 同時実行数エラー
            }
            else{
                // Asks for the inverse of the value currently shown. On success the button image
                // and flag are already updated, so the method returns.
                iStatus = this.changeHideFileBackupFlg(!this.m_bHideFileBackupFlg);
                if(0 == iStatus){
                    return;
                }
            }

            if(!((9006 == iStatus) && (1 == this.m_p_bForceLogout[0]))){
                // エラーコードの詳しい説明を表示
                VELRINIXCommon.displayError(iStatus);
            }

            if(9006 == iStatus){
                // セッション無効
                this.closeSelf(true, 5); // ログイン
            }
            else if(1132 == iStatus){
                // 異常 ファイル/フォルダ情報取得エラー
                this.closeSelf(true, 5); // ログイン
            }
            else if(1133 == iStatus){
                // 異常 待機時間等情報取得エラー
                this.closeSelf(true, 5); // ログイン
            }
        }

        /** バックアップ先のフォルダ変更ボタンクリック
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private unsafe void btnChangeToFolder_Click(object sender, EventArgs e)
        {
            // 同時実行数超過チェック
            if(this.checkBackupExec()){
                VELRINIXCommon.displayError(1011); // 異常 同時実行数エラー
            }
            else{
                // With sources set, the input form moves them to the new destination.
                this.m_p_cBackupSettings->m_bChangeToFolderMode = 0 < Module1.BackupSettings_getFolderCount(this.m_p_cBackupSettings);
                // m_bChangeToFolderMode is set before the form opens, because the form receives
                // m_p_cBackupSettings and reads it from there. closedToFolderInputForm turns it
                // off again.
                this.openToFolderInputForm(); // バックアップ先のフォルダ入力フォーム
                this.hideSelf();
            }
        }

        /** バックアップするフォルダを追加リンククリック
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private void lnkAddFolder_Click(object sender, EventArgs e)
        {
            // Unlike the other two change buttons, adding a source folder skips the concurrency
            // check.
            this.openFromFolderInputForm(); // バックアップ元のフォルダ入力フォーム
            this.hideSelf();
        }

        /** ファイル詳細読込進捗変更イベント
         * @param[in] sender オブジェクト
         * @param[in] e Progress イベント引数
         */
        private void bwFileDetail_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The only thing done on progress is to stop once the form is disposed. Nothing is
            // drawn.
            if(this.IsDisposed){
                return;
            }
        }

        /** 自動バックアップチェックイベント
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private unsafe void tmrCheckAutobackup_Tick(object sender, EventArgs e)
        {
            int   iSubIdx, iBackupFolderIdx;
            char* pBackupDatalock;

            // 実行中のバックアップを検索
            for(iSubIdx=0; iSubIdx < Module1.BackupSettings_getFolderCount(this.m_p_cBackupSettings); iSubIdx++){
                // The folder count is read again on each pass, so a changed count is picked up on
                // the next iteration.
                pBackupDatalock = Module1.BackupFolderData_getClientAutobackupId(Module1.BackupSettings_getFolderData(this.m_p_cBackupSettings, iSubIdx));

                // The folder's client autobackup ID is passed to the backup manager, and its
                // result is checked against two values.
                iBackupFolderIdx = this.m_p_cBackupManagement.checkExecBackup(pBackupDatalock);
                
                // Only a result of 49 or 50 switches the row to the stop text and running icon.
                // Any other result shows the run text again. An index with no button row is
                // ignored by both setButton methods.
                if((49 != iBackupFolderIdx) && (50 != iBackupFolderIdx)){
                    // 実行中でない場合
                    this.setButtonExecTextIdx(iSubIdx); // 実行中状態表示クリア（実行するボタン）
                }else{
                    // 実行中の場合
                    this.setButtonStopTextIdx(iSubIdx); // 実行中状態表示（中断するボタン）
                }
            }
        }

        /** セキュリティチェック進捗イベント
         * 
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private void bwCheckSecurityFolderAccess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if(this.IsDisposed){
                return;
            }
        }
        
        /** セキュリティチェック完了イベント
         * 
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private unsafe void bwCheckSecurityFolderAccess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int     iStatus;
            bool    bError;

            if(this.IsDisposed){
                return;
            }

            // Starts from success. The cancelled branch leaves bError false, so cancelling never
            // reaches the error handling below.
            iStatus = 0;
            bError  = false;
            if(e.Error != null){
                // エラー
                iStatus = Convert.ToInt32(e.Error.Message);
                // The worker has to fail with an exception whose Message is a decimal status code.
                // Convert.ToInt32 throws FormatException on any other text.
                bError  = true;
            }
            else if(e.Cancelled){
                // キャンセル
                this.closeSelf(false, 19); // 残りダイアログ
            }
            else{
                // 処理中画面非表示
                this.hideProcessingScreen();

                // 画面表示前処理
                iStatus = this.loadProcess();
                // On success the screen is reloaded, which also restarts the timer. A reload
                // failure goes through the same error path as a worker failure.
                bError  = (0 != iStatus);
            }

            if(bError){
                // Unlike Load, codes other than 9006, 1132 and 1133 also close this window here,
                // toward the remaining dialog (19).
                if(!((9006 == iStatus) && (1 == this.m_p_bForceLogout[0]))){
                    // 強制ログアウト以外はエラー表示
                    VELRINIXCommon.displayError(iStatus);
                }

                if(9006 == iStatus){
                    // セッション無効
                    this.closeSelf(true, 5); // ログイン
                }
                else if(1132 == iStatus){
                    // ファイル/フォルダ取得エラー
                    this.closeSelf(true, 5); // ログイン
                }
                else if(1133 == iStatus){
                    // 待機時間取得エラー
                    this.closeSelf(true, 5); // ログイン
                }
                else{
                    // フォルダアクセス権チェック
                    this.closeSelf(false, 19); // 残りダイアログ
                }
            }

            // Set last, after any closeSelf call above.
            this.m_bCheckSecurityFolderAccessCompleted = true;
        }
        
        /** 自動バックアップフラグ変更
         * @param[in] bAutoBackupFlg 自動バックアップフラグ
         * @retval 0 正常
         * @retval 0以外 異常
         */
        private unsafe int changeBackupFlg(bool bAutoBackupFlg)
        {
            int     result;

            // Saves only when the stored value differs, so repeating the current value causes no
            // write but still refreshes the image and flag.
            if(Module1.BackupSettings__isEnabled(this.m_p_cBackupSettings) != bAutoBackupFlg){
                // 新しい値をセット
                Module1.BackupSettings__setEnabled(this.m_p_cBackupSettings, bAutoBackupFlg);
                // On a failed save, this returns before the button image and m_bAutoBackupFlg
                // change, so the switch keeps showing the old state.
                result = Module1.saveBackupSettings(this.m_p_cBackupSettings);
                if(0 != result){
                    return result;
                }
            }
            
            // オンオフボタン
            if(bAutoBackupFlg){
                // オン
                this.btnBackupOnOff.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchOnOffOn.png"));
            }else{
                // オフ
                this.btnBackupOnOff.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchOnOffOff.png"));
            }
            // Updated only after a successful save or when no save was needed. The click handler
            // inverts this value next time.
            this.m_bAutoBackupFlg = bAutoBackupFlg;
            result = 0;
            return result;
        }

        /** サーバファイル存在チェックフラグ変更（常にオフに設定）
         * @param[in] bServerFileExistsCheckFlg サーバファイル存在チェックフラグ
         * @retval 0 正常
         * @retval 0以外 異常
         */
        private unsafe int changeServerFileExistsCheckFlg(bool bServerFileExistsCheckFlg)
        {
            int     result;

            // The setting is written and saved only if it is currently on. Every successful return
            // leaves both the setting and m_bServerFileExistsCheckFlg off, whatever argument is
            // passed.
            if(Module1.BackupSettings__isServerFileCheck(this.m_p_cBackupSettings)){
                Module1.BackupSettings__setServerFileCheck(this.m_p_cBackupSettings, false);
                result = Module1.saveBackupSettings(this.m_p_cBackupSettings);
                if(0 != result){
                    return result;
                }
            }

            // Set to false in both cases, whether or not a save was needed.
            this.m_bServerFileExistsCheckFlg = false;
            result = 0;
            return result;
        }

        /** 隠しファイルバックアップフラグ変更
         * @param[in] bHideFileBackupFlg 隠しファイルバックアップフラグ
         * @retval 0 正常
         * @retval 0以外 異常
         */
        private unsafe int changeHideFileBackupFlg(bool bHideFileBackupFlg)
        {
            int     iRet;

            // Follows the same pattern as changeBackupFlg: write and save only on a difference,
            // and stop before touching the image if the save fails.
            if(Module1.BackupSettings__isHiddenFile(this.m_p_cBackupSettings) != bHideFileBackupFlg){
                // 新しい値をセット
                Module1.BackupSettings__setHiddenFile(this.m_p_cBackupSettings, bHideFileBackupFlg);
                iRet = Module1.saveBackupSettings(this.m_p_cBackupSettings);
                if(0 != iRet){
                    return iRet;
                }
            }

            // 隠しファイルバックアップYESNOボタン
            if(bHideFileBackupFlg){
                // ON
                this.btnHideFileBackupYesNo.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchYesNoYes.png"));
            }else{
                // OFF
                this.btnHideFileBackupYesNo.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgSwitchYesNoNo.png"));
            }
            // Reached only after a successful save or when no change was needed, so the flag
            // always matches what the button shows.
            this.m_bHideFileBackupFlg = bHideFileBackupFlg;
            iRet = 0;

            return iRet;
        }

        /** バックアップタイミング入力フォームオープン
         */
        private unsafe void openBackupTimingInputForm()
        {
            // A second call while the form is still open does nothing. The field is cleared only
            // in closedBackupTimingInputForm.
            if(null == this.m_p_cBackupTimingInputForm){
                this.m_p_cBackupTimingInputForm = new VELRINIXBackupTimingInputForm();

                this.m_p_cBackupTimingInputForm.FormClosed += new FormClosedEventHandler(this.closedBackupTimingInputForm);

                // The child opens at this window's position, and on close this window moves to
                // wherever the child was left.
                Point location = this.Location;
                this.m_p_cBackupTimingInputForm.setLocation(location);
                this.m_p_cBackupTimingInputForm.setLoginData(this.m_p_cLoginData);
                this.m_p_cBackupTimingInputForm.setBackupSettings(this.m_p_cBackupSettings);
                this.m_p_cBackupTimingInputForm.setWidgetSettings(this.m_p_cWidgetSettings);
                this.m_p_cBackupTimingInputForm.setNoticeSettings(this.m_p_cNoticeSettings);
                this.m_p_cBackupTimingInputForm.setConnectSettings(this.m_p_cConnectSettings);
                // Only the timing form receives the active-time data. The other two child forms
                // are not given it.
                this.m_p_cBackupTimingInputForm.setActiveTime(this.m_p_cActiveTime);
                this.m_p_cBackupTimingInputForm.setClientData(this.m_p_cClientData);
                this.m_p_cBackupTimingInputForm.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cBackupTimingInputForm.setBackupManagement(this.m_p_cBackupManagement);

                this.m_p_cBackupTimingInputForm.showSelf();
            }
        }
        
        /** バックアップタイミング入力フォームクローズイベント
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private unsafe void closedBackupTimingInputForm(object sender, FormClosedEventArgs e)
        {
            int                    iStatus;
            bool                   bShowSelf;
            VELRINIXBackupTimingInputForm    work__VELRINIXBackupTimingInputForm;

            if(this.IsDisposed){
                return;
            }

            // Reads the child through the field, so the field must still be set when FormClosed
            // fires. It is cleared only at the end of this handler.
            this.Location = this.m_p_cBackupTimingInputForm.Location;

            bShowSelf = true;
            work__VELRINIXBackupTimingInputForm = this.m_p_cBackupTimingInputForm;//VELRINIXBackupTimingInputForm型参照
            // Open-form id 1 means returning to this screen, which is then redrawn. Otherwise, if
            // the child asks for its parent to close, this window closes toward that id. Failing
            // both, it is redrawn anyway.
            if(1 == work__VELRINIXBackupTimingInputForm.getOpenFormId()){
                // 開いた時の画面へ戻る
                iStatus = this.dispScreen();
            }
            else if(this.m_p_cBackupTimingInputForm.getParentClose()){
                // 親画面を閉じた状態で戻る
                this.closeSelf(true, this.m_p_cBackupTimingInputForm.getOpenFormId());
                // A forwarded close counts as success and suppresses showSelf.
                bShowSelf = false;
                iStatus = 0;
            }
            else{
                // どちらでもないので、この画面を表示
                iStatus = this.dispScreen();
            }

            // On a session or data error this screen closes toward login. Any other error shows
            // this screen again. The child form is disposed in both cases.
            if(0 != iStatus){
                if(!((9006 == iStatus) && (1 == this.m_p_bForceLogout[0]))){
                    // 強制ログアウト以外はエラー表示
                    VELRINIXCommon.displayError(iStatus);
                }

                if(9006 == iStatus){
                    // セッション無効
                    this.closeSelf(true, 5); // ログイン
                }
                else if(1132 == iStatus){
                    // ファイル/フォルダ取得エラー
                    this.closeSelf(true, 5); // ログイン
                }
                else if(1133 == iStatus){
                    // 待機時間取得エラー
                    this.closeSelf(true, 5); // ログイン
                }
                // A session or data error cancels showSelf because closeSelf has already run. Any
                // other error shows this window again after its dialog.
                bShowSelf = bShowSelf && !((9006 == iStatus) || (1132 == iStatus) || (1133 == iStatus));
            }

            if(bShowSelf){
                this.showSelf();
            }

            // The field is read again before disposal, and then reset to null so the next open
            // builds a new form.
            work__VELRINIXBackupTimingInputForm =
                this.m_p_cBackupTimingInputForm;//VELRINIXBackupTimingInputForm型参照　使用先
            if((work__VELRINIXBackupTimingInputForm != null)){
                ((IDisposable)(work__VELRINIXBackupTimingInputForm)).Dispose();
                this.m_p_cBackupTimingInputForm = null;//VELRINIXBackupTimingInputForm型ポインタ　使用後
            }
        }

        /** バックアップ先のフォルダ入力フォームオープン
         */
        private unsafe void openToFolderInputForm()
        {
            // Only one destination form is alive at a time. It receives the backup manager, but no
            // active-time data.
            if(null == this.m_p_cToFolderInputForm){

                this.m_p_cToFolderInputForm = new VELRINIXToFolderInputForm();
                this.m_p_cToFolderInputForm.FormClosed += new FormClosedEventHandler(this.closedToFolderInputForm);
                
                Point location = this.Location;

                this.m_p_cToFolderInputForm.setLocation(location);
                this.m_p_cToFolderInputForm.setLoginData(this.m_p_cLoginData);
                this.m_p_cToFolderInputForm.setBackupSettings(this.m_p_cBackupSettings);
                this.m_p_cToFolderInputForm.setWidgetSettings(this.m_p_cWidgetSettings);
                this.m_p_cToFolderInputForm.setNoticeSettings(this.m_p_cNoticeSettings);
                this.m_p_cToFolderInputForm.setConnectSettings(this.m_p_cConnectSettings);
                this.m_p_cToFolderInputForm.setClientData(this.m_p_cClientData);
                this.m_p_cToFolderInputForm.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cToFolderInputForm.setBackupManagement(this.m_p_cBackupManagement);
                this.m_p_cToFolderInputForm.showSelf();
            }
        }
        
        /** バックアップ先のフォルダ入力フォームクローズイベント
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private unsafe void closedToFolderInputForm(object sender, FormClosedEventArgs e)
        {
            int                    iStatus;
            bool                   bShowSelf;
            VELRINIXToFolderInputForm    work__VELRINIXToFolderInputForm;

            if(this.IsDisposed){
                return;
            }

            // This runs before any branching, so change mode is off and saved even if the child
            // forwards to another screen.
            this.Location = this.m_p_cToFolderInputForm.Location;
            // Resets the mode that btnChangeToFolder_Click set before opening the form, so later
            // loads of the settings do not start in move mode.
            this.m_p_cBackupSettings->m_bChangeToFolderMode = false;
            Module1.saveBackupSettings(this.m_p_cBackupSettings);

            bShowSelf = true;
            work__VELRINIXToFolderInputForm = this.m_p_cToFolderInputForm;//VELRINIXToFolderInputForm型参照
            // The same three-way choice as in the timing form's handler: redraw, forward-close or
            // redraw.
            if(1 == work__VELRINIXToFolderInputForm.getOpenFormId()){
                // 開いた時の画面へ戻る
                iStatus = this.dispScreen();
            }
            else if(this.m_p_cToFolderInputForm.getParentClose()){
                // 親画面を閉じた状態で戻る
                this.closeSelf(true, this.m_p_cToFolderInputForm.getOpenFormId());
                bShowSelf = false;
                iStatus = 0;
            }
            else{
                // どちらでもないので、この画面を表示
                iStatus = this.dispScreen();
            }

            // As with the timing form, a session or data error closes this screen toward login,
            // any other error shows it again, and the child form is disposed in both cases.
            if(0 != iStatus){
                if(!((9006 == iStatus) && (1 == this.m_p_bForceLogout[0]))){
                    // 強制ログアウト以外はエラー表示
                    VELRINIXCommon.displayError(iStatus);
                }

                if(9006 == iStatus){
                    // セッション無効
                    this.closeSelf(true, 5); // ログイン
                }
                else if(1132 == iStatus){
                    // ファイル/フォルダ取得エラー
                    this.closeSelf(true, 5); // ログイン
                }
                else if(1133 == iStatus){
                    // 待機時間取得エラー
                    this.closeSelf(true, 5); // ログイン
                }
                bShowSelf = bShowSelf && !((9006 == iStatus) || (1132 == iStatus) || (1133 == iStatus));
            }

            if(bShowSelf){
                this.showSelf();
            }

            work__VELRINIXToFolderInputForm = this.m_p_cToFolderInputForm;//VELRINIXToFolderInputForm型参照　使用先
            if((work__VELRINIXToFolderInputForm != null)){
                ((IDisposable)(work__VELRINIXToFolderInputForm)).Dispose();
                this.m_p_cToFolderInputForm = null;//VELRINIXToFolderInputForm型ポインタ　使用後
            }
        }

        /** バックアップ元のフォルダ入力フォームオープン
         */
        private unsafe void openFromFolderInputForm()
        {
            // The source-folder form gets the same shared data as the others, except the backup
            // manager and active time.
            if(null == this.m_p_cFromFolderInputForm){
                this.m_p_cFromFolderInputForm = new VELRINIXFromFolderInputForm();
                this.m_p_cFromFolderInputForm.FormClosed += new FormClosedEventHandler(this.closedFromFolderInputForm);

                Point location = this.Location;
                this.m_p_cFromFolderInputForm.setLocation(location);
                this.m_p_cFromFolderInputForm.setLoginData(this.m_p_cLoginData);
                this.m_p_cFromFolderInputForm.setBackupSettings(this.m_p_cBackupSettings);
                this.m_p_cFromFolderInputForm.setWidgetSettings(this.m_p_cWidgetSettings);
                this.m_p_cFromFolderInputForm.setNoticeSettings(this.m_p_cNoticeSettings);
                this.m_p_cFromFolderInputForm.setConnectSettings(this.m_p_cConnectSettings);
                this.m_p_cFromFolderInputForm.setClientData(this.m_p_cClientData);
                this.m_p_cFromFolderInputForm.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cFromFolderInputForm.showSelf();
            }
        }
        
        /** バックアップ元のフォルダ入力フォームクローズイベント
         * @param[in] sender オブジェクト
         * @param[in] e イベント引数
         */
        private unsafe void closedFromFolderInputForm(object sender, FormClosedEventArgs e)
        {
            int                 iStatus;
            bool                bShowSelf;
            VELRINIXFromFolderInputForm   work__VELRINIXFromFolderInputForm;

            if(this.IsDisposed){
                return;
            }

            // Reads the child through the field before branching. The field is disposed and
            // cleared at the end.
            this.Location = this.m_p_cFromFolderInputForm.Location;

            bShowSelf = true;
            work__VELRINIXFromFolderInputForm = this.m_p_cFromFolderInputForm;//VELRINIXFromFolderInputForm型参照
            if(1 == work__VELRINIXFromFolderInputForm.getOpenFormId()){
                // 開いた時の画面へ戻る
                iStatus = this.dispScreen();
            }
            else if(this.m_p_cFromFolderInputForm.getParentClose()){
                // 親画面を閉じた状態で戻る
                this.closeSelf(true, this.m_p_cFromFolderInputForm.getOpenFormId());
                bShowSelf = false;
                iStatus = 0;
            }
            else{
                // どちらでもないので、この画面を表示
                iStatus = this.dispScreen();
            }

            // As with the other sub-screens, a session or data error closes this screen toward
            // login, any other error shows it again, and the child form is disposed in both cases.
            if(0 != iStatus){
                if(!((9006 == iStatus) && (1 == this.m_p_bForceLogout[0]))){
                    // 強制ログアウト以外はエラー表示
                    VELRINIXCommon.displayError(iStatus);
                }

                if(9006 == iStatus){
                    // セッション無効
                    this.closeSelf(true, 5); // ログイン
                }
                else if(1132 == iStatus){
                    // ファイル/フォルダ取得エラー
                    this.closeSelf(true, 5); // ログイン
                }
                else if(1133 == iStatus){
                    // 待機時間取得エラー
                    this.closeSelf(true, 5); // ログイン
                }
                bShowSelf = bShowSelf && !((9006 == iStatus) || (1132 == iStatus) || (1133 == iStatus));
            }

            if(bShowSelf){
                this.showSelf();
            }

            work__VELRINIXFromFolderInputForm = this.m_p_cFromFolderInputForm;//VELRINIXFromFolderInputForm型参照　使用先
            if((work__VELRINIXFromFolderInputForm != null)){
                ((IDisposable)(work__VELRINIXFromFolderInputForm)).Dispose();
                this.m_p_cFromFolderInputForm = null;//VELRINIXFromFolderInputForm型ポインタ　使用後
            }
        }

        /** バックアップするフォルダを読み込み（ファイル詳細取得）
         */
        private void asyncLoadFileDetail()
        {
            // RunWorkerAsync throws InvalidOperationException on a busy worker, so a start request
            // while a load is running is simply dropped.
            if(!this.bwFileDetail.IsBusy){
                this.bwFileDetail.RunWorkerAsync(); // ファイル情報一覧用の非同期処理
            }
        }

        /** 実行状態（実行するボタン）
         * @param[in] iIdx バックアップフォルダ設定配列のindex 
         */
        private unsafe void setButtonExecTextIdx(int iIdx)
        {
            // Ignores indices beyond the button array. m_p_lblStatusList is indexed with the same
            // value and must be at least as long.
            if(null != this.m_p_btnExecList && this.m_p_btnExecList.Length > iIdx){
                // 実行中アイコン非表示
                this.m_p_lblStatusList[iIdx].setStatus(0);

                // 実行するボタンテキスト設定
                Color col = Color.FromArgb(0, 0, 255);

                // Blue text marks the run state. The stop state uses a different color and label,
                // so the tick handler can switch one row back and forth.
                this.m_p_btnExecList[iIdx].ForeColor = col;
                this.m_p_btnExecList[iIdx].Text = "今すぐ実行する";
            }
        }

        /** 実行状態（中断するボタン）
         * @param[in] iIdx バックアップフォルダ設定配列のindex 
         */
        private unsafe void setButtonStopTextIdx(int iIdx)
        {
            // Uses the same index guard as setButtonExecTextIdx and swaps in the running icon and
            // stop label.
            if(null != this.m_p_btnExecList && this.m_p_btnExecList.Length > iIdx){
                // 実行中アイコン表示
                this.m_p_lblStatusList[iIdx].setStatus(FBSRESID.LBLSTATUS_RUNNING);

                // 中断するボタンテキスト設定
                Color col = Color.FromArgb(221, 40, 127);
                this.m_p_btnExecList[iIdx].ForeColor = col;
                this.m_p_btnExecList[iIdx].Text = "中断する";
            }
        }

        /** バックアップ設定を検索
         * @param[in] pa_chClientAutobackupId 端末個別自動バックアップID
         * @retval 0以上 見つかったバックアップ設定配列のindex
         * @retval -1 見つからなかった
         */
        private unsafe int searchBackupFolderIdx(char* pa_chClientAutobackupId)
        {
            char* pBackupDataLock;
            char  chBackupChar;
            char  chClientChar;

            int  iSubIdx;
            int  iRet = -1;

            // 指定IDとバックアップフォルダ毎のIDとを比較
            for(iSubIdx=0; iSubIdx < Module1.BackupSettings_getFolderCount(this.m_p_cBackupSettings); iSubIdx++){
                pBackupDataLock = Module1.BackupFolderData_getClientAutobackupId(Module1.BackupSettings_getFolderData(this.m_p_cBackupSettings, iSubIdx));

                // Despite the variable names, chBackupChar holds the character from the requested
                // ID and chClientChar the character from this folder's stored ID.
                chBackupChar = *(char*)pa_chClientAutobackupId;
                chClientChar = *(char*)pBackupDataLock;

                // If the first requested character is smaller, this folder cannot match and the
                // loop moves to the next one. If it is larger, the while loop below does not run,
                // so only equal first characters go on.
                if(chBackupChar < chClientChar){
                    continue;
                }

                // The byte distance between the two strings lets one pointer walk both. Each step
                // reads the stored character at pBackupDataLock and the requested one at the same
                // position plus this offset.
                int iOffsetBackup = (int)((long)pa_chClientAutobackupId - (long)pBackupDataLock);
                // The loop continues only while both characters are equal. A shared '\0' means the
                // whole IDs matched, so the first exact match wins. For example, "AB" against "AB"
                // returns, while "A" against "AB" breaks because '\0' < 'B'.
                while(chBackupChar <= chClientChar){
                    if(chBackupChar == '\0'){
                        // idが一致した場合
                        return iSubIdx;
                    }

                    // Incrementing a char* moves one two-byte character. The offset is in bytes,
                    // so the requested character is read through a byte pointer.
                    pBackupDataLock++; // バックアップIDのポインタインクリメント
                    chBackupChar = *(char*)((byte*)pBackupDataLock + iOffsetBackup);
                    chClientChar = *(char*)pBackupDataLock;

                    // A smaller requested character ends this folder's comparison. A larger one
                    // ends it through the while condition instead.
                    if(chBackupChar < chClientChar){
                        break;
                    }
                }
            }
            // -1 when no folder's ID matches, including when there are no folders.
            return iRet;
        }

        /** 同時バックアップ数チェック
         * @retval true 同一クライアントアプリが 1 つ以上動いている場合
         * @retval false
         */
        private bool checkBackupExec() {
            // A true result is what the click handlers report as error 1011.
            return this.m_p_cBackupManagement.checkBackupExec();
        }

        /** 非同期処理
         */
        private void asyncCheckSecurityFolderAccess()
        {
            // Same guard as asyncLoadFileDetail. A second request while the check runs is dropped,
            // so only one completion event follows.
            if(!this.bwCheckSecurityFolderAccess.IsBusy){
                this.bwCheckSecurityFolderAccess.RunWorkerAsync();
            }
        }
        
        /** 画面表示前処理
         * @retval 0 正常
         * @retval 0以外 異常
         */
        private int loadProcess()
        {
            int  iRet;

            // Clears the destination path before drawing, so an empty label after dispScreen means
            // no destination is set, which is the condition the on/off click checks.
            this.lblToFolderPath.Text = "";
            
            // 画面情報表示
            iRet = this.dispScreen();
            if(0 == iRet){
                // Polling starts only after a successful draw, so the tick handler finds the
                // settings loaded.
                this.tmrCheckAutobackup.Enabled = true;
            }
            return iRet;
        }

        /** デストラクタ
         * @param[in] disposing リソースを破棄する場合は true、破棄しない場合は false
         */
        [HandleProcessCorruptedStateExceptions] protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Managed members are released only when disposing is true. The finalizer path goes
            // straight to base.Dispose(false).
            if(disposing){
                try{
                        this.releaseResources();
                }finally{
                        // Placed in finally so the base form is disposed even if releaseResources
                        // throws.
                        base.Dispose(true);//リソース破棄処理実行
                }
            }
            else{
                base.Dispose(false);//リソース破棄処理実行
            }
        }
    }
}
