/*
 * Shows the automatic-backup history as a paged list of 100 rows per page and keeps the status of
 * each row current. On load, a one-second timer starts and the file-detail worker runs. Each time
 * the form becomes visible, a worker marks finished entries in the native history list, and
 * dispScreen then queues a short display worker whose completion draws the page through
 * dispScreen2. The timer redraws everything when the history count changes; otherwise it settles
 * rows still marked '0' and redraws only if one of them changed. Clicking a row opens a detail
 * form that is tracked in m_p_cVisibleForm, and this form stays hidden until that child closes or
 * hides.
 */
namespace VELRINIX
{
    public unsafe partial class VELRINIXBackupStateForm : VELRINIXExForm
    {
        /// <summary>
        /// Scrolling panel under the column header that holds the history rows. It starts at y 69,
        /// one pixel above the header's bottom edge at 50 + 20, so the two overlap by a pixel.
        /// </summary>
        private global::System.Windows.Forms.Panel pnlHistoryList;

        /// <summary>
        /// Scan worker. Its DoWork settles finished entries. It is started whenever Visible becomes
        /// true and is cancelled from FormClosed.
        /// </summary>
        private global::System.ComponentModel.BackgroundWorker bwAutobackupHistory;

        private global::System.Windows.Forms.Button btnBackupState;
        private global::System.Windows.Forms.Button btnRestoreState;

        private global::System.Windows.Forms.Panel pnlRowHeader;

        private global::System.Windows.Forms.Label label3;

        private global::System.Windows.Forms.Label label1;

        private global::System.Windows.Forms.Label label2;

        /// <summary>
        /// Status column header, the only header label that Load resizes.
        /// </summary>
        private global::System.Windows.Forms.Label lblHeaderStatus;

        private global::System.Windows.Forms.Label label5;

        private global::System.Windows.Forms.Label label4;

        /// <summary>
        /// Fires every 1000 ms. Load enables it and FormClosed disables it, so the status check
        /// runs only while the form is open.
        /// </summary>
        private global::System.Windows.Forms.Timer tmrCheckAutobackup;

        /// <summary>
        /// Started once from Load. Only its completion handler is in this class; that handler
        /// reports errors or closes the form on cancellation.
        /// </summary>
        private global::System.ComponentModel.BackgroundWorker bwFileDetail;

        private global::System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Paging image buttons. Their normal and hover images are loaded from manifest resources
        /// in the constructor.
        /// </summary>
        private VELRINIXImageButton btnListPrev;

        private VELRINIXImageButton btnListNext;

        /// <summary>
        /// Public page-indicator labels. InitializeComponent gives them the placeholder text 9999.
        /// </summary>
        public global::System.Windows.Forms.Label lblPageSeparator;

        public global::System.Windows.Forms.Label lblLastPage;

        public global::System.Windows.Forms.Label lblCurrentPage;

        /// <summary>
        /// Worker that only pauses. Its completion handler draws the current page, so every redraw
        /// queued by dispScreen or the paging buttons goes through it.
        /// </summary>
        private global::System.ComponentModel.BackgroundWorker bwAutobackupHistoryDisp;

        /// <summary>
        /// Container that owns tmrCheckAutobackup and toolTip1, both constructed with it.
        /// ReleaseResources disposes it.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

        /// <summary>
        /// Per-row status characters for the current page, read at indexes 0 to 99 by the timer.
        /// The timer does nothing while this is null, which it is from construction and again after
        /// ReleaseResources.
        /// </summary>
        private char[] m_p_chStatusList;

        /// <summary>
        /// The single tooltip created on mouse-over. Each new one disposes the previous one, and
        /// ReleaseResources disposes the last.
        /// </summary>
        private global::System.Windows.Forms.ToolTip clsTargetTip;

        /// <summary>
        /// Zero-based page number, or -1 before dispScreen first positions it. A row's history
        /// index is iPageOffset * 100 + row, so page 2, row 5 is entry 205.
        /// </summary>
        private int iPageOffset;

        /// <summary>
        /// History count recorded by dispScreen. The timer compares the live count with it to
        /// decide whether a full redraw is needed.
        /// </summary>
        private int iBackupHistoryCount;

        /// <summary>
        /// True while a timer-driven redraw runs, so that dispScreen skips the 取得中 processing
        /// screen. The timer sets it back to false once dispScreen returns 0.
        /// </summary>
        private bool bReFreshFlg;

        /// <summary>
        /// Re-run buttons whose Tag holds a boxed int history index. GetReRunButtonIndex searches
        /// this list by Tag and SetReRunButtonVisible indexes it by position.
        /// </summary>
        private global::System.Collections.Generic.List<global::System.Windows.Forms.Button> m_lstReRunButton;

        private global::System.Collections.Generic.Dictionary<int, int> m_dicBackupFolderData2HistoryData;

        private global::FileData* m_p_cToFolderFileData;

        public VELRINIXBackupStateForm ()
        {
            // If any step before creating = true throws, the finally block disposes the base form
            // and the exception still propagates to the caller.
            bool creating = false;
            try {
                // Must run first. It creates btnListPrev and btnListNext and sets their
                // ImageNormal and ImageHover to null; the manifest images assigned below then
                // replace those nulls.
                InitializeComponent();
                (this).m_iFormGroup = 1;
                (this).iPageOffset = -1;
                (this).bReFreshFlg = false;
                (this).iBackupHistoryCount = 0;
                (this).clsTargetTip = null;
                (this).m_p_chStatusList = null;
                (this).btnListPrev.ImageNormal = (new global::System.Drawing.Bitmap (global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBack.png")));
                (this).btnListPrev.ImageHover = (new global::System.Drawing.Bitmap (global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackOver.png")));
                (this).btnListNext.ImageNormal = (new global::System.Drawing.Bitmap (global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNext.png")));
                (this).btnListNext.ImageHover = (new global::System.Drawing.Bitmap (global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextOver.png")));
                // Set last, so that only a constructor that reached its end skips the disposal in
                // finally.
                creating = true;
            }
            finally {
                if ( !creating ) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Called only from Dispose(true). A visible child whose getMode() returns '4' is closed;
        /// any other visible child is hidden; in both cases the reference is dropped. The cast
        /// requires m_p_cVisibleForm to be a VELRINIXBackupState2Form, or it throws
        /// InvalidCastException.
        /// </summary>
        private void ReleaseResources ()
        {
            VELRINIXForm p_cVisibleForm = (this).m_p_cVisibleForm;
            if (( p_cVisibleForm != null ) && (p_cVisibleForm).Visible) {
                if (('4') == (((VELRINIXBackupState2Form)(object)((this).m_p_cVisibleForm)).getMode())) {
                    (this).m_p_cVisibleForm.closeSelf();
                }
                else {
                    (this).m_p_cVisibleForm.hideSelf();
                }
                (this).m_p_cVisibleForm = null;
            }
            // The mouse-over tooltip is created without a container, so it has to be disposed here
            // by hand. toolTip1 and the timer are released with components below.
            global::System.Windows.Forms.ToolTip clsTargetTip = (this).clsTargetTip;
            if (( clsTargetTip != null )) {
                ((global::System.IDisposable)(clsTargetTip)).Dispose();
                (this).clsTargetTip = null;
            }
            // Only the reference is dropped. Leaving it null also makes any later timer tick skip
            // the status check.
            if (( (this).m_p_chStatusList != null )) {
                (this).m_p_chStatusList = null;
            }
            // Disposing the container also disposes tmrCheckAutobackup and toolTip1, because both
            // were constructed with it.
            global::System.ComponentModel.IContainer components = (this).components;
            if (( components != null )) {
                ((global::System.IDisposable)(components)).Dispose();
            }
        }

        /// <summary>
        /// Builds the layout in designer style: the two tabs on top, the column header and
        /// scrolling list, and the page controls at the bottom right. It also wires every worker,
        /// the timer and the form events. Layout is suspended on the header panel and the form
        /// while properties are set.
        /// </summary>
        private void InitializeComponent ()
        {
            (this).components = (new global::System.ComponentModel.Container ());
            global::System.ComponentModel.ComponentResourceManager resources = (new global::System.ComponentModel.ComponentResourceManager (typeof(global::VELRINIX.VELRINIXBackupStateForm)));
            (this).pnlHistoryList = (new global::System.Windows.Forms.Panel ());
            (this).bwAutobackupHistory = (new global::System.ComponentModel.BackgroundWorker ());
            (this).btnBackupState = (new global::System.Windows.Forms.Button ());
            (this).pnlRowHeader = (new global::System.Windows.Forms.Panel ());
            (this).lblHeaderStatus = (new global::System.Windows.Forms.Label ());
            (this).label5 = (new global::System.Windows.Forms.Label ());
            (this).label4 = (new global::System.Windows.Forms.Label ());
            (this).label3 = (new global::System.Windows.Forms.Label ());
            (this).label1 = (new global::System.Windows.Forms.Label ());
            (this).label2 = (new global::System.Windows.Forms.Label ());
            (this).tmrCheckAutobackup = (new global::System.Windows.Forms.Timer (components));
            (this).bwFileDetail = (new global::System.ComponentModel.BackgroundWorker ());
            (this).toolTip1 = (new global::System.Windows.Forms.ToolTip (components));
            (this).lblPageSeparator = (new global::System.Windows.Forms.Label ());
            (this).lblLastPage = (new global::System.Windows.Forms.Label ());
            (this).lblCurrentPage = (new global::System.Windows.Forms.Label ());
            (this).btnListPrev = (new VELRINIX.VELRINIXImageButton ());
            (this).btnListNext = (new VELRINIX.VELRINIXImageButton ());
            (this).bwAutobackupHistoryDisp = (new global::System.ComponentModel.BackgroundWorker ());
            this.pnlRowHeader.SuspendLayout();
            (this).SuspendLayout();
            // AutoScroll lets the rows extend past the 410-pixel height. The resulting vertical
            // scrollbar width is what Load removes from the status column.
            this.pnlHistoryList.AutoScroll = true;
            this.pnlHistoryList.Location = (new global::System.Drawing.Point (20, 69));
            this.pnlHistoryList.Name = ("pnlHistoryList");
            this.pnlHistoryList.Size = (new global::System.Drawing.Size (766, 410));
            this.pnlHistoryList.TabIndex = (global::System.Convert.ToInt32 (0));
            // Progress and cancellation are enabled, but DoWork checks for cancellation only once,
            // at its start.
            this.bwAutobackupHistory.WorkerReportsProgress = ((bool)(true));
            this.bwAutobackupHistory.WorkerSupportsCancellation = ((bool)(true));
            this.bwAutobackupHistory.DoWork += ((global::System.ComponentModel.DoWorkEventHandler)(this.bwAutobackupHistory_DoWork));
            this.bwAutobackupHistory.ProgressChanged += ((global::System.ComponentModel.ProgressChangedEventHandler)(this.bwAutobackupHistory_ProgressChanged));
            this.bwAutobackupHistory.RunWorkerCompleted += ((global::System.ComponentModel.RunWorkerCompletedEventHandler)(this.bwAutobackupHistory_RunWorkerCompleted));
            this.btnBackupState.BackColor = (global::System.Drawing.Color.Transparent);
            this.btnBackupState.BackgroundImage = (((global::System.Drawing.Image)((global::System.ComponentModel.ComponentResourceManager)(resources)).GetObject ("btnBackupState.BackgroundImage")));
            this.btnBackupState.BackgroundImageLayout = (global::System.Windows.Forms.ImageLayout.None);
            this.btnBackupState.Cursor = (global::System.Windows.Forms.Cursors.Default);
            this.btnBackupState.FlatAppearance.BorderSize = (global::System.Convert.ToInt32 (0));
            this.btnBackupState.FlatAppearance.MouseDownBackColor = (global::System.Drawing.Color.Transparent);
            this.btnBackupState.FlatAppearance.MouseOverBackColor = (global::System.Drawing.Color.Transparent);
            this.btnBackupState.FlatStyle = (global::System.Windows.Forms.FlatStyle.Flat);
            this.btnBackupState.Font = (new global::System.Drawing.Font ("MS UI Gothic", (global::System.Convert.ToSingle (14)), ((global::System.Drawing.FontStyle)(global::System.Drawing.FontStyle.Bold)), global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128))));
            this.btnBackupState.ForeColor = (global::System.Drawing.Color.White);
            this.btnBackupState.Location = (new global::System.Drawing.Point (0, 0));
            this.btnBackupState.Margin = (new global::System.Windows.Forms.Padding (global::System.Convert.ToInt32 (0)));
            this.btnBackupState.Name = ("btnBackupState");
            // The two 417-pixel tabs together fill the 834-pixel client width: backup at x 0,
            // restore at x 417.
            this.btnBackupState.Size = (new global::System.Drawing.Size (417, 39));
            this.btnBackupState.TabIndex = (global::System.Convert.ToInt32 (34));
            this.btnBackupState.TabStop = ((bool)(false));
            this.btnBackupState.Text = ("バックアップ状況");
            this.btnBackupState.UseVisualStyleBackColor = ((bool)(false));
            this.btnBackupState.Click += ((global::System.EventHandler)(this.btnBackupState_Click));
            // The restore tab beside the backup tab (its handler opens the restore history).
            this.btnRestoreState = new global::System.Windows.Forms.Button ();
            this.btnRestoreState.BackColor = (global::System.Drawing.Color.Transparent);
            this.btnRestoreState.FlatAppearance.BorderSize = (0);
            this.btnRestoreState.FlatStyle = (global::System.Windows.Forms.FlatStyle.Flat);
            // Reuses the backup tab's font, so this line must come after btnBackupState.Font is
            // assigned.
            this.btnRestoreState.Font = this.btnBackupState.Font;
            this.btnRestoreState.ForeColor = (global::System.Drawing.Color.White);
            this.btnRestoreState.Location = (new global::System.Drawing.Point (417, 0));
            this.btnRestoreState.Name = ("btnRestoreState");
            this.btnRestoreState.Size = (new global::System.Drawing.Size (417, 39));
            this.btnRestoreState.TabStop = ((bool)(false));
            this.btnRestoreState.Text = ("復元状況");
            this.btnRestoreState.Click += ((global::System.EventHandler)(this.btnRestoreState_Click));
            // Light grey header strip. Its six labels run left to right with one pixel of overlap
            // so that neighbouring FixedSingle borders merge; for example, 開始日時 covers x 0 to 72
            // and 終了日時 starts at 71.
            this.pnlRowHeader.BackColor = (global::System.Drawing.Color.FromArgb (global::System.Convert.ToInt32 (242), global::System.Convert.ToInt32 (242), global::System.Convert.ToInt32 (242)));
            this.pnlRowHeader.Controls.Add ((global::System.Windows.Forms.Control)(this.lblHeaderStatus));
            this.pnlRowHeader.Controls.Add ((global::System.Windows.Forms.Control)(this.label5));
            this.pnlRowHeader.Controls.Add ((global::System.Windows.Forms.Control)(this.label4));
            this.pnlRowHeader.Controls.Add ((global::System.Windows.Forms.Control)(this.label3));
            this.pnlRowHeader.Controls.Add ((global::System.Windows.Forms.Control)(this.label1));
            this.pnlRowHeader.Controls.Add ((global::System.Windows.Forms.Control)(this.label2));
            this.pnlRowHeader.Location = (new global::System.Drawing.Point (20, 50));
            this.pnlRowHeader.Name = ("pnlRowHeader");
            this.pnlRowHeader.Size = (new global::System.Drawing.Size (750, 20));
            this.pnlRowHeader.TabIndex = (global::System.Convert.ToInt32 (60));
            this.lblHeaderStatus.BorderStyle = (global::System.Windows.Forms.BorderStyle.FixedSingle);
            this.lblHeaderStatus.FlatStyle = (global::System.Windows.Forms.FlatStyle.Flat);
            this.lblHeaderStatus.Font = (new global::System.Drawing.Font ("MS UI Gothic", (global::System.Convert.ToSingle (12)), ((global::System.Drawing.FontStyle)(global::System.Drawing.FontStyle.Regular)), global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128))));
            // Starts at 502 and is 263 wide, so it reaches 765, past the panel's width of 750.
            // Load narrows it by a scrollbar-sized metric.
            this.lblHeaderStatus.Location = (new global::System.Drawing.Point (502, 0));
            this.lblHeaderStatus.Name = ("lblHeaderStatus");
            this.lblHeaderStatus.Size = (new global::System.Drawing.Size (263, 20));
            this.lblHeaderStatus.TabIndex = (global::System.Convert.ToInt32 (6));
            this.lblHeaderStatus.Text = ("ステータス");
            this.lblHeaderStatus.TextAlign = (global::System.Drawing.ContentAlignment.MiddleCenter);
            this.label5.BorderStyle = (global::System.Windows.Forms.BorderStyle.FixedSingle);
            this.label5.FlatStyle = (global::System.Windows.Forms.FlatStyle.Flat);
            this.label5.Font = (new global::System.Drawing.Font ("MS UI Gothic", (global::System.Convert.ToSingle (12)), ((global::System.Drawing.FontStyle)(global::System.Drawing.FontStyle.Regular)), global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128))));
            this.label5.Location = (new global::System.Drawing.Point (453, 0));
            this.label5.Name = ("label5");
            this.label5.Size = (new global::System.Drawing.Size (50, 20));
            this.label5.TabIndex = (global::System.Convert.ToInt32 (5));
            this.label5.Text = ("容量");
            this.label5.TextAlign = (global::System.Drawing.ContentAlignment.MiddleCenter);
            this.label4.BorderStyle = (global::System.Windows.Forms.BorderStyle.FixedSingle);
            this.label4.FlatStyle = (global::System.Windows.Forms.FlatStyle.Flat);
            this.label4.Font = (new global::System.Drawing.Font ("MS UI Gothic", (global::System.Convert.ToSingle (12)), ((global::System.Drawing.FontStyle)(global::System.Drawing.FontStyle.Regular)), global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128))));
            this.label4.Location = (new global::System.Drawing.Point (374, 0));
            this.label4.Name = ("label4");
            this.label4.Size = (new global::System.Drawing.Size (80, 20));
            this.label4.TabIndex = (global::System.Convert.ToInt32 (4));
            this.label4.Text = ("ファイル数");
            this.label4.TextAlign = (global::System.Drawing.ContentAlignment.MiddleCenter);
            this.label3.BorderStyle = (global::System.Windows.Forms.BorderStyle.FixedSingle);
            this.label3.FlatStyle = (global::System.Windows.Forms.FlatStyle.Flat);
            this.label3.Font = (new global::System.Drawing.Font ("MS UI Gothic", (global::System.Convert.ToSingle (12)), ((global::System.Drawing.FontStyle)(global::System.Drawing.FontStyle.Regular)), global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128))));
            this.label3.Location = (new global::System.Drawing.Point (142, 0));
            this.label3.Name = ("label3");
            this.label3.Size = (new global::System.Drawing.Size (233, 20));
            this.label3.TabIndex = (global::System.Convert.ToInt32 (3));
            this.label3.Text = ("バックアップ元");
            this.label3.TextAlign = (global::System.Drawing.ContentAlignment.MiddleCenter);
            this.label1.BorderStyle = (global::System.Windows.Forms.BorderStyle.FixedSingle);
            this.label1.FlatStyle = (global::System.Windows.Forms.FlatStyle.Flat);
            this.label1.Font = (new global::System.Drawing.Font ("MS UI Gothic", (global::System.Convert.ToSingle (12)), ((global::System.Drawing.FontStyle)(global::System.Drawing.FontStyle.Regular)), global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128))));
            this.label1.Location = (new global::System.Drawing.Point (71, 0));
            this.label1.Name = ("label1");
            this.label1.Size = (new global::System.Drawing.Size (72, 20));
            this.label1.TabIndex = (global::System.Convert.ToInt32 (2));
            this.label1.Text = ("終了日時");
            this.label1.TextAlign = (global::System.Drawing.ContentAlignment.MiddleCenter);
            this.label2.BorderStyle = (global::System.Windows.Forms.BorderStyle.FixedSingle);
            this.label2.FlatStyle = (global::System.Windows.Forms.FlatStyle.Flat);
            this.label2.Font = (new global::System.Drawing.Font ("MS UI Gothic", (global::System.Convert.ToSingle (12)), ((global::System.Drawing.FontStyle)(global::System.Drawing.FontStyle.Regular)), global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128))));
            this.label2.Location = (new global::System.Drawing.Point (0, 0));
            this.label2.Name = ("label2");
            this.label2.Size = (new global::System.Drawing.Size (72, 20));
            this.label2.TabIndex = (global::System.Convert.ToInt32 (1));
            this.label2.Text = ("開始日時");
            this.label2.TextAlign = (global::System.Drawing.ContentAlignment.MiddleCenter);
            this.tmrCheckAutobackup.Interval = (global::System.Convert.ToInt32 (1000));
            this.tmrCheckAutobackup.Tick += ((global::System.EventHandler)(this.tmrCheckAutobackup_Tick));
            this.bwFileDetail.WorkerReportsProgress = ((bool)(true));
            this.bwFileDetail.WorkerSupportsCancellation = ((bool)(true));
            this.bwFileDetail.DoWork += ((global::System.ComponentModel.DoWorkEventHandler)(this.bwFileDetail_DoWork));
            this.bwFileDetail.ProgressChanged += ((global::System.ComponentModel.ProgressChangedEventHandler)(this.bwFileDetail_ProgressChanged));
            this.bwFileDetail.RunWorkerCompleted += ((global::System.ComponentModel.RunWorkerCompletedEventHandler)(this.bwFileDetail_RunWorkerCompleted));
            // Delays in milliseconds for toolTip1 only. The tooltips created in ToolTipMouseOver
            // are new instances and do not take these values.
            this.toolTip1.AutomaticDelay = (global::System.Convert.ToInt32 (400));
            this.toolTip1.AutoPopDelay = (global::System.Convert.ToInt32 (5000));
            this.toolTip1.InitialDelay = (global::System.Convert.ToInt32 (100));
            this.toolTip1.ReshowDelay = (global::System.Convert.ToInt32 (80));
            this.lblPageSeparator.Anchor = (((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right))));
            this.lblPageSeparator.AutoSize = ((bool)(true));
            this.lblPageSeparator.Font = (new global::System.Drawing.Font ("MS UI Gothic", (global::System.Convert.ToSingle (12)), ((global::System.Drawing.FontStyle)(global::System.Drawing.FontStyle.Regular)), global::System.Drawing.GraphicsUnit.Pixel));
            // The page indicator reads current / last from left to right: lblCurrentPage at x 641
            // (right-aligned), the separator at 676 and lblLastPage at 699. It sits between the
            // paging buttons at 575 and 729.
            this.lblPageSeparator.Location = (new global::System.Drawing.Point (676, 490));
            this.lblPageSeparator.Name = ("lblPageSeparator");
            this.lblPageSeparator.Size = (new global::System.Drawing.Size (17, 12));
            this.lblPageSeparator.TabIndex = (global::System.Convert.ToInt32 (62));
            this.lblPageSeparator.Text = ("／");
            this.lblLastPage.Anchor = (((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right))));
            this.lblLastPage.AutoSize = ((bool)(true));
            this.lblLastPage.Font = (new global::System.Drawing.Font ("MS UI Gothic", (global::System.Convert.ToSingle (12)), ((global::System.Drawing.FontStyle)(global::System.Drawing.FontStyle.Regular)), global::System.Drawing.GraphicsUnit.Pixel));
            this.lblLastPage.Location = (new global::System.Drawing.Point (699, 490));
            this.lblLastPage.Name = ("lblLastPage");
            this.lblLastPage.Size = (new global::System.Drawing.Size (29, 12));
            this.lblLastPage.TabIndex = (global::System.Convert.ToInt32 (61));
            this.lblLastPage.Text = ("9999");
            this.lblCurrentPage.Anchor = (((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right))));
            this.lblCurrentPage.AutoSize = ((bool)(true));
            this.lblCurrentPage.Font = (new global::System.Drawing.Font ("MS UI Gothic", (global::System.Convert.ToSingle (12)), ((global::System.Drawing.FontStyle)(global::System.Drawing.FontStyle.Regular)), global::System.Drawing.GraphicsUnit.Pixel));
            this.lblCurrentPage.Location = (new global::System.Drawing.Point (641, 490));
            this.lblCurrentPage.Name = ("lblCurrentPage");
            this.lblCurrentPage.Size = (new global::System.Drawing.Size (29, 12));
            this.lblCurrentPage.TabIndex = (global::System.Convert.ToInt32 (65));
            this.lblCurrentPage.Text = ("9999");
            this.lblCurrentPage.TextAlign = (global::System.Drawing.ContentAlignment.TopRight);
            this.btnListPrev.AutoSize = ((bool)(true));
            this.btnListPrev.AutoSizeMode = ((global::System.Windows.Forms.AutoSizeMode)(global::System.Windows.Forms.AutoSizeMode.GrowAndShrink));
            this.btnListPrev.BackColor = (global::System.Drawing.Color.Transparent);
            this.btnListPrev.BackgroundImageLayout = ((global::System.Windows.Forms.ImageLayout)(global::System.Windows.Forms.ImageLayout.None));
            this.btnListPrev.Cursor = ((global::System.Windows.Forms.Cursor)(global::System.Windows.Forms.Cursors.Hand));
            this.btnListPrev.FlatAppearance.BorderSize = ((int)(global::System.Convert.ToInt32 (0)));
            this.btnListPrev.FlatStyle = ((global::System.Windows.Forms.FlatStyle)(global::System.Windows.Forms.FlatStyle.Flat));
            this.btnListPrev.Image = (((global::System.Drawing.Image)((global::System.ComponentModel.ComponentResourceManager)(resources)).GetObject ("btnListPrev.Image")));
            this.btnListPrev.ImageHover = null;
            this.btnListPrev.ImageInvalid = null;
            // Null here; the constructor loads the normal and hover images after this method
            // returns.
            this.btnListPrev.ImageNormal = null;
            this.btnListPrev.Location = (new global::System.Drawing.Point (575, 479));
            this.btnListPrev.Margin = (new global::System.Windows.Forms.Padding (global::System.Convert.ToInt32 (0)));
            this.btnListPrev.Name = ("btnListPrev");
            this.btnListPrev.Size = (new global::System.Drawing.Size (global::System.Convert.ToInt32 (59), global::System.Convert.ToInt32 (31)));
            this.btnListPrev.TabIndex = (global::System.Convert.ToInt32 (67));
            this.btnListPrev.UseVisualStyleBackColor = ((bool)(false));
            this.btnListPrev.Click += ((global::System.EventHandler)(this.btnListPrev_Click));
            this.btnListNext.AutoSize = ((bool)(true));
            this.btnListNext.AutoSizeMode = ((global::System.Windows.Forms.AutoSizeMode)(global::System.Windows.Forms.AutoSizeMode.GrowAndShrink));
            this.btnListNext.BackColor = (global::System.Drawing.Color.Transparent);
            this.btnListNext.BackgroundImageLayout = ((global::System.Windows.Forms.ImageLayout)(global::System.Windows.Forms.ImageLayout.None));
            this.btnListNext.Cursor = ((global::System.Windows.Forms.Cursor)(global::System.Windows.Forms.Cursors.Hand));
            this.btnListNext.FlatAppearance.BorderSize = ((int)(global::System.Convert.ToInt32 (0)));
            this.btnListNext.FlatStyle = ((global::System.Windows.Forms.FlatStyle)(global::System.Windows.Forms.FlatStyle.Flat));
            this.btnListNext.Image = (((global::System.Drawing.Image)((global::System.ComponentModel.ComponentResourceManager)(resources)).GetObject ("btnListNext.Image")));
            this.btnListNext.ImageHover = null;
            this.btnListNext.ImageInvalid = null;
            this.btnListNext.ImageNormal = null;
            this.btnListNext.Location = (new global::System.Drawing.Point (729, 479));
            this.btnListNext.Margin = (new global::System.Windows.Forms.Padding (global::System.Convert.ToInt32 (0)));
            this.btnListNext.Name = ("btnListNext");
            this.btnListNext.Size = (new global::System.Drawing.Size (global::System.Convert.ToInt32 (59), global::System.Convert.ToInt32 (31)));
            this.btnListNext.TabIndex = (global::System.Convert.ToInt32 (68));
            this.btnListNext.UseVisualStyleBackColor = ((bool)(false));
            this.btnListNext.Click += ((global::System.EventHandler)(this.btnListNext_Click));
            this.bwAutobackupHistoryDisp.WorkerReportsProgress = ((bool)(true));
            this.bwAutobackupHistoryDisp.WorkerSupportsCancellation = ((bool)(true));
            this.bwAutobackupHistoryDisp.DoWork += ((global::System.ComponentModel.DoWorkEventHandler)(this.bwAutobackupHistoryDisplay_DoWork));
            this.bwAutobackupHistoryDisp.ProgressChanged += ((global::System.ComponentModel.ProgressChangedEventHandler)(this.bwAutobackupHistoryDisplay_ProgressChanged));
            this.bwAutobackupHistoryDisp.RunWorkerCompleted += ((global::System.ComponentModel.RunWorkerCompletedEventHandler)(this.bwAutobackupHistoryDisplay_RunWorkerCompleted));
            this.ClientSize = (new global::System.Drawing.Size (834, 520));
            // Controls added first sit on top in z-order. pnlHistoryList, added last, therefore
            // lies beneath the header panel where the two overlap.
            this.Controls.Add ((global::System.Windows.Forms.Control)(this.btnRestoreState));
            this.Controls.Add ((global::System.Windows.Forms.Control)(this.btnListNext));
            this.Controls.Add ((global::System.Windows.Forms.Control)(this.btnListPrev));
            this.Controls.Add ((global::System.Windows.Forms.Control)(this.pnlRowHeader));
            this.Controls.Add ((global::System.Windows.Forms.Control)(this.lblCurrentPage));
            this.Controls.Add ((global::System.Windows.Forms.Control)(this.lblPageSeparator));
            this.Controls.Add ((global::System.Windows.Forms.Control)(this.lblLastPage));
            this.Controls.Add ((global::System.Windows.Forms.Control)(this.btnBackupState));
            this.Controls.Add ((global::System.Windows.Forms.Control)(this.pnlHistoryList));
            this.Icon = (((global::System.Drawing.Icon)((global::System.ComponentModel.ComponentResourceManager)(resources)).GetObject ("$this.Icon")));
            this.Name = ("VELRINIXBackupStateForm");
            this.ShowIcon = ((bool)(true));
            this.Text = ("自動バックアップ専用ツール");
            // FormClosed stops the timer and the scan, and VisibleChanged restarts the scan
            // whenever the form reappears.
            this.FormClosed += ((global::System.Windows.Forms.FormClosedEventHandler)(this.VELRINIXBackupStateForm_FormClosed));
            this.Load += ((global::System.EventHandler)(this.VELRINIXBackupStateForm_Load));
            this.Shown += ((global::System.EventHandler)(this.VELRINIXBackupStateForm_Shown));
            this.VisibleChanged += ((global::System.EventHandler)(this.VELRINIXBackupStateForm_visibleChanged));
            // Layout resumes without an immediate pass, and PerformLayout then applies it once for
            // the whole form.
            this.pnlRowHeader.ResumeLayout(((bool)(false)));
            (this).ResumeLayout(((bool)(false)));
            (this).PerformLayout();
        }

        /// <summary>
        /// Starts the one-second timer and the file-detail worker, then narrows the status header.
        /// </summary>
        private void VELRINIXBackupStateForm_Load (global::System.Object sender, global::System.EventArgs e)
        {
            ((this).tmrCheckAutobackup).Enabled = (true);
            (this).asyncLoadFileDetail();
            // Narrows the status header by GetSystemMetrics(2) while keeping its height. If that
            // call returns 17, the 263-pixel label becomes 246 wide.
            global::System.Drawing.Size sz = (new global::System.Drawing.Size ((((this).lblHeaderStatus).Width - (global::Module1.GetSystemMetrics((2)))), ((this).lblHeaderStatus).Height));
            ((this).lblHeaderStatus).Size = (sz);
        }

        /// <summary>
        /// Stops the timer so no further ticks touch the history list, and requests cancellation of
        /// a running scan. If DoWork sees the request, the completion handler then calls
        /// closeSelf(false).
        /// </summary>
        private void VELRINIXBackupStateForm_FormClosed (global::System.Object sender, global::System.Windows.Forms.FormClosedEventArgs e)
        {
            global::System.Windows.Forms.Timer tmrCheckAutobackup = (this).tmrCheckAutobackup;
            if (( tmrCheckAutobackup != null ) && tmrCheckAutobackup.Enabled) {
                ((this).tmrCheckAutobackup).Enabled = (false);
            }
            global::System.ComponentModel.BackgroundWorker bwAutobackupHistory = (this).bwAutobackupHistory;
            if (( bwAutobackupHistory != null ) && bwAutobackupHistory.IsBusy) {
                (this).bwAutobackupHistory.CancelAsync();
            }
        }

        private void VELRINIXBackupStateForm_visibleChanged (global::System.Object sender, global::System.EventArgs e)
        {
            // Runs every time Visible becomes true, for example after a detail form closes and
            // this form is shown again. A scan that is already running is not restarted.
            if ((this).Visible) {
                (this).asyncLoadAutobackupHistory();
            }
        }

        private void btnBackupState_Click (global::System.Object sender, global::System.EventArgs e)
        {
        }

        /// <summary>
        /// Passes form id 4 to closeSelf. This is the same argument slot that carries a child's
        /// getOpenFormId in closedBackupState2Form.
        /// </summary>
        private void btnRestoreState_Click (global::System.Object sender, global::System.EventArgs e)
        {
            (this).closeSelf(false, (4));
        }

        /// <summary>
        /// Opens the detail form for the clicked row with filtering index 0, then hides this form.
        /// The child's close and hide handlers bring this form back.
        /// </summary>
        private void btnDetail_Click (global::System.Object sender, global::System.EventArgs e)
        {
            // Each detail button carries its row number on the page in Tag. With iPageOffset 1 and
            // Tag 0, the entry opened is 100.
            int p_index = ((int)(((global::System.Windows.Forms.Button)(sender)).Tag));
            int struct1_index = (((this).iPageOffset * (100)) + p_index);
            (this).openBackupState2Form((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, struct1_index)));
            (this).hideSelf();
        }

        /// <summary>
        /// Does nothing until m_p_chStatusList exists. A changed history count forces a full
        /// redraw. Otherwise only rows on the current page whose status is '0' are re-checked, and
        /// the screen is redrawn only if at least one of them changed.
        /// </summary>
        private void tmrCheckAutobackup_Tick (global::System.Object sender, global::System.EventArgs e)
        {
            if (( (this).m_p_chStatusList != null )) {
                int dispRet = 0;
                bool flg = false;
                int iHistoryCount = global::Module1.HistoryList_getCount((this).m_p_cBackupHistoryList);
                // An added or removed entry shifts every page, so the offset returns to -1.
                // dispScreen then sets it to 0 when m_p_cRestoreHistoryList is non-null.
                if (((this).iBackupHistoryCount) != iHistoryCount) {
                    (this).bReFreshFlg = true;
                    (this).iPageOffset = -1;
                    dispRet = (this).dispScreen();
                }
                else {
                    // Scans the fixed 100 slots of the current page; slot i is history entry
                    // iPageOffset * 100 + i.
                    for (int i = 0; ( i < (100) ); i = (i + 1)) {
                        if (((((this).m_p_chStatusList)[(i)])) == ('0')) {
                            int struct1_index = (((this).iPageOffset * (100)) + i);
                            char* sBackupSetId = (global::Module1.HistoryData_getBackupSetId((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, struct1_index))));
                            // When checkExecBackup returns '0' for the entry's backup set, the row
                            // is settled: status '1' if it has a message and no cancel flag,
                            // otherwise status '2'.
                            if (('0') == ((this).m_p_cBackupManagement.checkExecBackup(sBackupSetId))) {
                                char* message = (global::Module1.HistoryData_getMessage((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, struct1_index))));
                                // Counts characters up to the terminating NUL, so the message
                                // pointer must not be null.
                                int messageLength = 0;
                                for (; ( message[messageLength] != ('\0') ); messageLength = (messageLength + 1)) {
                                }
                                // A 5-character message with cancel flag '\0' gives status '1'. An
                                // empty message, or any cancel flag other than '\0', gives status
                                // '2'.
                                if ((0 < messageLength) && (('\0') == (global::Module1.HistoryData_getCancelFlg((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, struct1_index)))))) {
                                    global::Module1.HistoryData_setStatus((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, struct1_index)), ('1'));
                                }
                                else {
                                    global::Module1.HistoryData_setStatus((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, struct1_index)), ('2'));
                                    // Result flag '9' is written only for entries that were not
                                    // cancelled; a cancelled entry keeps its result flag.
                                    if ((('\0') == (global::Module1.HistoryData_getCancelFlg((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, struct1_index)))))) {
                                        global::Module1.HistoryData_setResultFlg((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, struct1_index)), ('9'));
                                    }
                                }
                                flg = true;
                            }
                        }
                    }
                    // No row on this page changed, so the screen is left as it is and the refresh
                    // flag is not touched.
                    if (!(flg)) {
                        return;
                    }
                    (this).bReFreshFlg = true;
                    dispRet = (this).dispScreen();
                }
                // dispScreen returns 0 on every path in this class, so the flag is cleared as soon
                // as the redraw is queued, before dispScreen2 draws.
                if (((0)) == dispRet) {
                    (this).bReFreshFlg = false;
                    return;
                }
                // An error is shown unless it is 9006 while the forced-logout byte equals 1. For
                // example, 9006 with the byte at 0 is shown, and 1132 is always shown.
                if ((((9006)) != dispRet) || ((1) != *((byte*)m_p_bForceLogout))) {
                    VELRINIXCommon.displayError(dispRet);
                }
                // These three codes close the form with closeSelf(true, 5), after any message.
                if ((((9006)) == dispRet) || (((1132)) == dispRet) || (((1133)) == dispRet)) {
                    (this).closeSelf(true, (5));
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. Cancellation is checked once, before the loop, so a request
        /// made later lets the loop finish. Every entry whose internal status is '0', and whose
        /// backup set makes checkExecBackup return '0', gets status '2' and result flag '9'. Unlike
        /// the timer, this scan does not check the message or the cancel flag.
        /// </summary>
        private void bwAutobackupHistory_DoWork (global::System.Object sender, global::System.ComponentModel.DoWorkEventArgs e)
        {
            global::System.ComponentModel.BackgroundWorker worker = ((global::System.ComponentModel.BackgroundWorker)(sender));
            if ((worker).CancellationPending) {
                e.Cancel = true;
            }
            else {
                // The count is re-read on every pass, so the bound follows the list if it changes
                // during the scan.
                for (int i = 0; ( i < (global::Module1.HistoryList_getCount((this).m_p_cBackupHistoryList)) ); i = (i + 1)) {
                    if ((('0') == (global::Module1.HistoryData_getInternalStatus((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, i))))) && (('0') == ((this).m_p_cBackupManagement.checkExecBackup(global::Module1.HistoryData_getBackupSetId((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, i))))))) {
                        global::Module1.HistoryData_setStatus((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, i)), ('2'));
                        global::Module1.HistoryData_setResultFlg((global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, i)), ('9'));
                    }
                }
            }
        }

        private void bwAutobackupHistory_ProgressChanged (global::System.Object sender, global::System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Only guards against a disposed form; the handler does nothing else.
            if ((this).IsDisposed) {
                return;
            }
        }

        /// <summary>
        /// Runs on the UI thread after the scan. A finished scan redraws through dispScreen. An
        /// error or a nonzero dispScreen result falls through to the shared display and close
        /// rules.
        /// </summary>
        private void bwAutobackupHistory_RunWorkerCompleted (global::System.Object sender, global::System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if ((this).IsDisposed) {
                return;
            }
            int iRet = 0;
            if (( (e).Error != null )) {
                // The exception message must hold a numeric error code, because Convert.ToInt32
                // parses it. bwFileDetail's handler uses VELRINIXCommon.getErrorCode instead.
                iRet = (global::System.Convert.ToInt32 ((e).Error.Message));
            }
            else {
                // In this class only FormClosed calls CancelAsync, so a cancelled scan closes the
                // form with closeSelf(false).
                if ((e).Cancelled) {
                    (this).closeSelf(false);
                    return;
                }
                iRet = (this).dispScreen();
                if (((0)) == iRet) {
                    return;
                }
            }
            if ((((9006)) != iRet) || ((1) != *((byte*)m_p_bForceLogout))) {
                VELRINIXCommon.displayError(iRet);
            }
            if ((((9006)) == iRet) || (((1132)) == iRet) || (((1133)) == iRet)) {
                (this).closeSelf(true, (5));
            }
        }

        /// <summary>
        /// Starts the scan unless it is already running. A call made while it is busy is dropped,
        /// not queued.
        /// </summary>
        private void asyncLoadAutobackupHistory ()
        {
            if (!((this).bwAutobackupHistory).IsBusy) {
                (this).bwAutobackupHistory.RunWorkerAsync();
            }
        }

        private void asyncLoadFileDetail ()
        {
            if (!((this).bwFileDetail).IsBusy) {
                (this).bwFileDetail.RunWorkerAsync();
            }
        }

        private void bwFileDetail_ProgressChanged (global::System.Object sender, global::System.ComponentModel.ProgressChangedEventArgs e)
        {
            if ((this).IsDisposed) {
                return;
            }
        }

        /// <summary>
        /// Handles only failure and cancellation; a successful run needs nothing here. Errors are
        /// converted to codes by getErrorCode and follow the same display and close rules as the
        /// other handlers, and a cancelled run calls closeSelf(false).
        /// </summary>
        private void bwFileDetail_RunWorkerCompleted (global::System.Object sender, global::System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if ((this).IsDisposed) {
                return;
            }
            if (( (e).Error != null )) {
                int retCode;
                retCode = VELRINIXCommon.getErrorCode(e.Error);
                if ((((9006)) != retCode) || ((1) != *((byte*)m_p_bForceLogout))) {
                    VELRINIXCommon.displayError(retCode);
                }
                if ((((9006)) == retCode) || (((1132)) == retCode) || (((1133)) == retCode)) {
                    (this).closeSelf(true, (5));
                }
            }
            else {
                if ((e).Cancelled) {
                    (this).closeSelf(false);
                }
            }
        }

        /// <summary>
        /// Any nonzero bVisible shows the button and 0 hides it, so 2 also shows it. nButtonIndex
        /// must be within the list or the List indexer throws; a null list or a null entry is
        /// skipped.
        /// </summary>
        private void SetReRunButtonVisible (int nButtonIndex, int bVisible)
        {
            global::System.Windows.Forms.Button aButton;
            if (((this).m_lstReRunButton) != null) {
                aButton = ((this).m_lstReRunButton)[((nButtonIndex))];
                if (aButton != null) {
                    byte p_num_bVisible = ((bVisible) == (((int)(0))) ? ((byte)(0)) : ((byte)(1)));
                    bool bVis = ((p_num_bVisible) != 0);
                    aButton.Visible = (bVis);
                }
            }
        }

        /// <summary>
        /// <para>
        /// 対象ボタンのIndex番号を受け取り返す。
        /// </para>
        /// <para>
        /// 対象ボタンのIndex番号が取得できない場合、-1 を返す
        /// </para>
        /// </summary>
        private int GetReRunButtonIndex (int nHistoryDataIndex)
        {
            int iRet, iMax;
            int nRet = -1;
            if (null == ((this).m_lstReRunButton)) {
                return -1;
            }
            iMax = ((this).m_lstReRunButton).Count;
            for (iRet = 0; ( iRet < iMax ); iRet = (iRet + 1)) {
                // Tag must hold a boxed int, or the unboxing cast throws. The first match wins:
                // with Tags 3, 7 and 9, a search for 7 returns 1.
                if (((int)((((this).m_lstReRunButton)[((iRet))]).Tag)) == ((nHistoryDataIndex))) {
                    nRet = (iRet);
                    break;
                }
            }
            return nRet;
        }

        /// <summary>
        /// Returns the index k of the first backup-settings folder whose source path equals the
        /// history entry's source path. It returns -1 when nHistoryDataIndex is outside 0 to
        /// count-1 or when nothing matches. Null folders and null or empty folder paths are
        /// skipped.
        /// </summary>
        private int GetBackupFolderData (int nHistoryDataIndex)
        {
            int p_wkMgr_count = (global::Module1.HistoryList_getCount((this).m_p_cBackupHistoryList));
            if ((0 <= nHistoryDataIndex) && (nHistoryDataIndex < p_wkMgr_count)) {
                global::HistoryData* p_HistoryData = (global::Module1.HistoryList_getHistoryData((this).m_p_cBackupHistoryList, nHistoryDataIndex));
                int folderCount = (global::Module1.BackupSettings_getFolderCount((this).m_p_cBackupSettings));
                for (int k = 0; ( k < folderCount ); k = (k + 1)) {
                    global::BackupFolderData* cFolderData = (global::Module1.BackupSettings_getFolderData((this).m_p_cBackupSettings, k));
                    if (( cFolderData != null )) {
                        char* sFrom = (global::Module1.BackupFolderData_getFromPath(cFolderData));
                        if (( sFrom != null )) {
                            int from_length = 0;
                            // Counts characters up to the NUL so that folders with an empty source
                            // path can be skipped.
                            for (; ( sFrom[from_length] != ('\0') ); from_length = (from_length + 1)) {
                            }
                            if (from_length != (0)) {
                                char* sTo = (global::Module1.HistoryData_getFromPath(p_HistoryData));
                                // Compared as managed strings, so the match is exact, ordinal and
                                // case-sensitive. A null sTo becomes an empty string and cannot
                                // equal the non-empty sFrom.
                                if ((new string (sFrom)) == (new string (sTo))) {
                                    return k;
                                }
                            }
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Records the history count, moves an offset of -1 to page 0 and queues the display
        /// worker. The page itself is drawn later by dispScreen2, so the returned 0 only means the
        /// redraw was queued.
        /// </summary>
        private int dispScreen ()
        {
            bool bFirstFlag = (true);
            // The count and the offset are updated only when m_p_cRestoreHistoryList is non-null.
            if (((this).m_p_cRestoreHistoryList) != null) {
                (this).iBackupHistoryCount = global::Module1.HistoryList_getCount((this).m_p_cBackupHistoryList);
                if (((this).iPageOffset) == (-1)) {
                    (this).iPageOffset = (0);
                }
            }
            // bFirstFlag is always true, so the processing screen appears exactly when bReFreshFlg
            // is false. Refresh paints it at once, before the worker starts.
            if ((bFirstFlag) != ((this).bReFreshFlg)) {
                (this).dispProcessingScreen("取得中", true);
                (this).Refresh();
            }
            (this).asyncAutobackupDisplay();
            return 0;
        }

        /// <summary>
        /// dispBackup builds and shows the detail form at this form's location with both handlers
        /// attached. The result becomes m_p_cVisibleForm, which ReleaseResources and
        /// closedBackupState2Form later rely on.
        /// </summary>
        private void openBackupState2Form (global::HistoryData* p_cHistoryData, int iFilteringStatusIndex)
        {
            global::System.Drawing.Point locationTmp = (this).Location;
            (this).m_p_cVisibleForm = ((this).m_p_cBackupManagement.dispBackup(p_cHistoryData, iFilteringStatusIndex, locationTmp, new global::System.Windows.Forms.FormClosedEventHandler (this.closedBackupState2Form), new global::System.EventHandler (this.visibleChangedBackupState2Form)));
        }

        private void openBackupState2Form (global::HistoryData* p_cHistoryData)
        {
            (this).openBackupState2Form(p_cHistoryData, (0));
        }

        /// <summary>
        /// Runs when a detail form closes. This form first takes the child's position so the window
        /// stays in place, then either closes itself as the child requested or shows itself again.
        /// </summary>
        private void closedBackupState2Form (global::System.Object sender, global::System.Windows.Forms.FormClosedEventArgs e)
        {
            if (( (this).IsDisposed )) {
                return;
            }
            VELRINIXBackupState2Form child = ((VELRINIXBackupState2Form)(sender));
            global::System.Drawing.Point locationTmp = (child).Location;
            (this).Location = (locationTmp);
            // A nonzero getOpenFormId closes this form with that id; an id of 0 closes it with
            // closeSelf(true).
            if ((child).getParentClose()) {
                if (((0)) != ((child).getOpenFormId())) {
                    (this).closeSelf(false, ((child).getOpenFormId()));
                }
                else {
                    (this).closeSelf(true);
                }
            }
            else {
                (this).showSelf();
            }
            // The reference is cleared only when the tracked form has the same client autobackup
            // id as the closing child, so a different child opened in the meantime stays tracked.
            // Two null ids also compare equal.
            VELRINIXForm vForm = (this).m_p_cVisibleForm;
            if (( ( vForm != null ) && ((0) == (string.Compare((child).getClientAutobackupId(), ((VELRINIXBackupState2Form)(object)(vForm)).getClientAutobackupId())))) ) {
                (this).m_p_cVisibleForm = (null);
            }
        }

        /// <summary>
        /// Applies the same position copy and close-or-show choice as closedBackupState2Form when a
        /// child is hidden rather than closed. It keeps m_p_cVisibleForm, because a hidden child
        /// still exists.
        /// </summary>
        private void visibleChangedBackupState2Form (global::System.Object sender, global::System.EventArgs e)
        {
            if (( (this).IsDisposed )) {
                return;
            }
            VELRINIXBackupState2Form child = ((VELRINIXBackupState2Form)(sender));
            if (((child).Visible) == (false)) {
                global::System.Drawing.Point locationTmp = (child).Location;
                (this).Location = (locationTmp);
                if ((child).getParentClose()) {
                    if (((0)) != ((child).getOpenFormId())) {
                        (this).closeSelf(false, ((child).getOpenFormId()));
                    }
                    else {
                        (this).closeSelf(true);
                    }
                }
                else {
                    (this).showSelf();
                }
            }
        }

        /// <summary>
        /// Replaces any previous tooltip with a new one for the hovered label, so at most one such
        /// tooltip is alive at a time.
        /// </summary>
        private void ToolTipMouseOver (global::System.Object sender, global::System.EventArgs e)
        {
            global::System.Windows.Forms.ToolTip clsTargetTip = (this).clsTargetTip;
            if (( clsTargetTip != null )) {
                ((global::System.IDisposable)(clsTargetTip)).Dispose();
                (this).clsTargetTip = null;
            }
            // The sender must be an VELRINIXLabel, or the cast throws. The tip shows the label's full
            // text.
            VELRINIXLabel pClsControl = ((VELRINIXLabel)(sender));
            clsTargetTip = (new global::System.Windows.Forms.ToolTip ());
            (this).clsTargetTip = clsTargetTip;
            if (( clsTargetTip != null )) {
                clsTargetTip.SetToolTip(pClsControl, (pClsControl).Text);
                (this).Refresh();
            }
        }

        /// <summary>
        /// Pages only when the list holds 100 or more entries, so with 99 entries a click does
        /// nothing. The offset changes before the worker starts, and dispScreen2 reads iPageOffset
        /// when the worker completes, so a click made while a run is busy still shows when that run
        /// finishes.
        /// </summary>
        private void btnListPrev_Click (global::System.Object sender, global::System.EventArgs e)
        {
            global::HistoryList* cHistoryList = (this).m_p_cBackupHistoryList;
            if (( (cHistoryList != null) && (100 <= global::Module1.HistoryList_getCount(cHistoryList)) )) {
                (this).iPageOffset = ((this).iPageOffset) - (1);
                (this).dispProcessingScreen("取得中", true);
                (this).Refresh();
                (this).asyncAutobackupDisplay();
            }
        }

        /// <summary>
        /// Same as btnListPrev_Click but moves one page forward; for example, offset 1 becomes 2,
        /// whose first row is entry 200.
        /// </summary>
        private void btnListNext_Click (global::System.Object sender, global::System.EventArgs e)
        {
            global::HistoryList* cHistoryList = (this).m_p_cBackupHistoryList;
            if (( (cHistoryList != null) && (100 <= global::Module1.HistoryList_getCount(cHistoryList)) )) {
                (this).iPageOffset = ((this).iPageOffset) + (1);
                (this).dispProcessingScreen("取得中", true);
                (this).Refresh();
                (this).asyncAutobackupDisplay();
            }
        }

        /// <summary>
        /// Starts the display worker unless it is running. A run already in progress will draw
        /// whatever iPageOffset holds when it completes.
        /// </summary>
        private void asyncAutobackupDisplay ()
        {
            if (!((this).bwAutobackupHistoryDisp).IsBusy) {
                (this).bwAutobackupHistoryDisp.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Calls Module1.Sleep(100) on the worker thread and returns. The drawing happens
        /// afterwards in the completion handler on the UI thread.
        /// </summary>
        private void bwAutobackupHistoryDisplay_DoWork (global::System.Object sender, global::System.ComponentModel.DoWorkEventArgs e)
        {
            global::Module1.Sleep((100));
        }

        private void bwAutobackupHistoryDisplay_ProgressChanged (global::System.Object sender, global::System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Draws the page at the current iPageOffset with dispScreen2. A cancelled run draws
        /// nothing, and errors follow the same display and close rules as the other handlers.
        /// </summary>
        private void bwAutobackupHistoryDisplay_RunWorkerCompleted (global::System.Object sender, global::System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if ((this).IsDisposed) {
                return;
            }
            int iRet;
            if (( (e).Error != null )) {
                // As in the scan handler, the exception message must parse as an int error code.
                iRet = (global::System.Convert.ToInt32 ((e).Error.Message));
            }
            else {
                if ((e).Cancelled) {
                    return;
                }
                iRet = (this).dispScreen2((this).iPageOffset);
                if (((0)) == iRet) {
                    return;
                }
            }
            if ((((9006)) != iRet) || ((1) != *((byte*)m_p_bForceLogout))) {
                VELRINIXCommon.displayError(iRet);
            }
            if ((((9006)) == iRet) || (((1132)) == iRet) || (((1133)) == iRet)) {
                (this).closeSelf(true, (5));
            }
        }

        /// <summary>
        /// With disposing true, ReleaseResources runs first, and base.Dispose(true) runs in finally
        /// even if it throws. With false, only the base runs, since other managed objects must not
        /// be touched during finalization.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if ((disposing)) {
                try {
                    (this).ReleaseResources();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
