/*
 * Shows the restore history as a paged list of ROW_MAX (100) rows and keeps the row statuses
 * current while the form is open. Each time the form becomes visible, bwRestoreHistory scans every
 * history entry. Any entry still in status '0' whose restore is no longer running is marked '2'
 * with result '9', and the list is saved if anything changed. That worker's completion calls
 * dispScreen, which fixes the page offset and starts bwRestoreHistoryDisp, and that worker's
 * completion draws the page through dispScreen2. A one-second timer rechecks the rows of the
 * current page, or redraws everything when the entry count changes, and error codes from these
 * paths go through one shared check that shows the error and may close the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VELRINIX
{
    public partial class VELRINIXRestoreStateForm : VELRINIXExForm
    {
        // データ位置未設定
        private const int NONE_DATA_POSITION = -1;
        // 1ページ当たりの表示件数
        private const int ROW_MAX = 100;
        // 垂直スクロールバー幅のシステムメトリクス番号
        private const int SM_CXVSCROLL = 2;

        /// <summary>
        /// Resets the page offset, refresh flag, count, tooltip and status list before any event
        /// can run, then loads the paging buttons' normal and hover images from embedded resources.
        /// If any step throws, the partly built form is disposed before the exception is rethrown.
        /// </summary>
        public VELRINIXRestoreStateForm()
        {
            try
            {
                InitializeComponent();

                // 生成時の画面グループ設定
                m_iFormGroup = 1;

                // NONE_DATA_POSITION (-1) tells dispScreen that no page has been chosen yet, so it
                // starts at page 0.
                iPageOffset             = NONE_DATA_POSITION;
                bReFreshFlg             = false;
                iRestoreHistoryCount    = 0;
                clsTargetTip            = null;

                // While this is null, tmrCheckRestore_Tick does nothing, so periodic row checking
                // starts only once a status list has been assigned.
                m_p_chStatusList        = null;

                // 復元履歴一覧の[前へ][次へ]ボタン
                btnListPrev.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBack.png"));
                btnListPrev.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackOver.png"));
                btnListNext.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNext.png"));
                btnListNext.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextOver.png"));
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定
        /// アンマネージ リソースのみを破棄する場合は false を指定します。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose(bool disposing)
        {
            // Only a disposing call touches managed state; a call with false goes straight to the
            // base class.
            if (disposing)
            {
                try
                {
                    VELRINIXForm p_clsShowForm = null;
                    System.Windows.Forms.ToolTip p_clsTip = null;
                    // If the detail form opened from this list is still visible, it is closed when
                    // its getMode() returns '4' and only hidden otherwise. The reference is then
                    // dropped so no later handler uses it.
                    if (null != (p_clsShowForm = m_p_cVisibleForm))
                    {
                        if (true == p_clsShowForm.Visible)
                        {
                            if ('4' == ((VELRINIXRestoreState2Form)m_p_cVisibleForm).getMode())
                            {
                                m_p_cVisibleForm.closeSelf();
                            }
                            else
                            {
                                m_p_cVisibleForm.hideSelf();
                            }
                            m_p_cVisibleForm = null;
                        }
                    }
                    // The hover tooltip is created without a container, so components.Dispose
                    // would not release it; it is disposed here separately.
                    if (null != (p_clsTip = clsTargetTip))
                    {
                        p_clsTip.Dispose();
                        clsTargetTip = null;
                    }
                    if (null != m_p_chStatusList)
                    {
                        m_p_chStatusList = null;
                    }
                    if (this.components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // Running base.Dispose in finally releases the base form even if closing the
                    // child form or disposing the tooltip throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated patterns
        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXRestoreStateForm));
            this.pnlHistoryList = new System.Windows.Forms.Panel();
            this.bwRestoreHistory = new System.ComponentModel.BackgroundWorker();
            this.btnRestoreState = new System.Windows.Forms.Button();
            this.btnBackupState = new System.Windows.Forms.Button();
            this.pnlRowHeader = new System.Windows.Forms.Panel();
            this.lblHeaderStatus = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tmrCheckRestore = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblPageSeparator = new System.Windows.Forms.Label();
            this.lblLastPage = new System.Windows.Forms.Label();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.btnListPrev = new VELRINIXImageButton();
            this.btnListNext = new VELRINIXImageButton();
            this.bwRestoreHistoryDisp = new System.ComponentModel.BackgroundWorker();
            this.pnlRowHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHistoryList
            // 
            this.pnlHistoryList.AutoScroll = true;
            this.pnlHistoryList.Location = new System.Drawing.Point(20, 69);
            this.pnlHistoryList.Name = "pnlHistoryList";
            this.pnlHistoryList.Size = new System.Drawing.Size(766, 410);
            this.pnlHistoryList.TabIndex = 8;
            // 
            // bwRestoreHistory
            // 
            this.bwRestoreHistory.WorkerReportsProgress = true;
            this.bwRestoreHistory.WorkerSupportsCancellation = true;
            this.bwRestoreHistory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRestoreHistory_DoWork);
            this.bwRestoreHistory.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwRestoreHistory_ProgressChanged);
            this.bwRestoreHistory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwRestoreHistory_RunWorkerCompleted);
            // 
            // btnRestoreState
            // 
            this.btnRestoreState.BackColor = System.Drawing.Color.Transparent;
            this.btnRestoreState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRestoreState.BackgroundImage")));
            this.btnRestoreState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRestoreState.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRestoreState.FlatAppearance.BorderSize = 0;
            this.btnRestoreState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRestoreState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRestoreState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRestoreState.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnRestoreState.ForeColor = System.Drawing.Color.White;
            this.btnRestoreState.Location = new System.Drawing.Point(417, 0);
            this.btnRestoreState.Margin = new System.Windows.Forms.Padding(0);
            this.btnRestoreState.Name = "btnRestoreState";
            this.btnRestoreState.Size = new System.Drawing.Size(417, 39);
            this.btnRestoreState.TabIndex = 58;
            this.btnRestoreState.TabStop = false;
            this.btnRestoreState.Text = "復元状況";
            this.btnRestoreState.UseVisualStyleBackColor = false;
            this.btnRestoreState.Click += new System.EventHandler(this.btnRestoreState_Click);
            // 
            // btnBackupState
            // 
            this.btnBackupState.BackColor = System.Drawing.Color.Transparent;
            this.btnBackupState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackupState.BackgroundImage")));
            this.btnBackupState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBackupState.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackupState.FlatAppearance.BorderSize = 0;
            this.btnBackupState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackupState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackupState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackupState.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnBackupState.ForeColor = System.Drawing.Color.White;
            this.btnBackupState.Location = new System.Drawing.Point(0, 0);
            this.btnBackupState.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackupState.Name = "btnBackupState";
            this.btnBackupState.Size = new System.Drawing.Size(417, 39);
            this.btnBackupState.TabIndex = 56;
            this.btnBackupState.TabStop = false;
            this.btnBackupState.Text = "バックアップ状況";
            this.btnBackupState.UseVisualStyleBackColor = false;
            this.btnBackupState.Click += new System.EventHandler(this.btnBackupState_Click);
            // 
            // pnlRowHeader
            // 
            this.pnlRowHeader.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pnlRowHeader.Controls.Add(this.lblHeaderStatus);
            this.pnlRowHeader.Controls.Add(this.label4);
            this.pnlRowHeader.Controls.Add(this.label3);
            this.pnlRowHeader.Controls.Add(this.label1);
            this.pnlRowHeader.Controls.Add(this.label2);
            this.pnlRowHeader.Location = new System.Drawing.Point(20, 50);
            this.pnlRowHeader.Name = "pnlRowHeader";
            this.pnlRowHeader.Size = new System.Drawing.Size(766, 20);
            this.pnlRowHeader.TabIndex = 60;
            // 
            // lblHeaderStatus
            // 
            this.lblHeaderStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeaderStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblHeaderStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblHeaderStatus.Location = new System.Drawing.Point(548, 0);
            this.lblHeaderStatus.Name = "lblHeaderStatus";
            this.lblHeaderStatus.Size = new System.Drawing.Size(218, 20);
            this.lblHeaderStatus.TabIndex = 6;
            this.lblHeaderStatus.Text = "ステータス";
            this.lblHeaderStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(353, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(196, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "復元先";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(158, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(196, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "復元元";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(79, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "終了日時";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "開始日時";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrCheckRestore
            // 
            this.tmrCheckRestore.Interval = 1000;
            this.tmrCheckRestore.Tick += new System.EventHandler(this.tmrCheckRestore_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 400;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 80;
            // 
            // lblPageSeparator
            // 
            this.lblPageSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageSeparator.AutoSize = true;
            this.lblPageSeparator.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPageSeparator.Location = new System.Drawing.Point(673, 490);
            this.lblPageSeparator.Name = "lblPageSeparator";
            this.lblPageSeparator.Size = new System.Drawing.Size(17, 12);
            this.lblPageSeparator.TabIndex = 62;
            this.lblPageSeparator.Text = "／";
            // 
            // lblLastPage
            // 
            this.lblLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLastPage.Location = new System.Drawing.Point(696, 490);
            this.lblLastPage.Name = "lblLastPage";
            this.lblLastPage.Size = new System.Drawing.Size(29, 12);
            this.lblLastPage.TabIndex = 61;
            this.lblLastPage.Text = "9999";
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentPage.AutoSize = true;
            this.lblCurrentPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCurrentPage.Location = new System.Drawing.Point(638, 490);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(29, 12);
            this.lblCurrentPage.TabIndex = 65;
            this.lblCurrentPage.Text = "9999";
            this.lblCurrentPage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnListPrev
            // 
            this.btnListPrev.AutoSize = true;
            this.btnListPrev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnListPrev.BackColor = System.Drawing.Color.Transparent;
            this.btnListPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnListPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListPrev.FlatAppearance.BorderSize = 0;
            this.btnListPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnListPrev.Image")));
            this.btnListPrev.ImageHover = null;
            this.btnListPrev.ImageInvalid = null;
            this.btnListPrev.ImageNormal = null;
            this.btnListPrev.Location = new System.Drawing.Point(575, 479);
            this.btnListPrev.Margin = new System.Windows.Forms.Padding(0);
            this.btnListPrev.Name = "btnListPrev";
            this.btnListPrev.Size = new System.Drawing.Size(59, 31);
            this.btnListPrev.TabIndex = 66;
            this.btnListPrev.UseVisualStyleBackColor = false;
            this.btnListPrev.Click += new System.EventHandler(this.btnListPrev_Click);
            // 
            // btnListNext
            // 
            this.btnListNext.AutoSize = true;
            this.btnListNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnListNext.BackColor = System.Drawing.Color.Transparent;
            this.btnListNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnListNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListNext.FlatAppearance.BorderSize = 0;
            this.btnListNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListNext.Image = ((System.Drawing.Image)(resources.GetObject("btnListNext.Image")));
            this.btnListNext.ImageHover = null;
            this.btnListNext.ImageInvalid = null;
            this.btnListNext.ImageNormal = null;
            this.btnListNext.Location = new System.Drawing.Point(729, 479);
            this.btnListNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnListNext.Name = "btnListNext";
            this.btnListNext.Size = new System.Drawing.Size(59, 31);
            this.btnListNext.TabIndex = 67;
            this.btnListNext.UseVisualStyleBackColor = false;
            this.btnListNext.Click += new System.EventHandler(this.btnListNext_Click);
            // 
            // bwRestoreHistoryDisp
            // 
            this.bwRestoreHistoryDisp.WorkerReportsProgress = true;
            this.bwRestoreHistoryDisp.WorkerSupportsCancellation = true;
            this.bwRestoreHistoryDisp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwRestoreHistoryDisplay_DoWork);
            this.bwRestoreHistoryDisp.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwRestoreHistoryDisplay_ProgressChanged);
            this.bwRestoreHistoryDisp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwRestoreHistoryDisplay_RunWorkerCompleted);
            // 
            // VELRINIXRestoreStateForm
            // 
            this.ClientSize = new System.Drawing.Size(834, 520);
            this.Controls.Add(this.pnlRowHeader);
            this.Controls.Add(this.btnListPrev);
            this.Controls.Add(this.lblCurrentPage);
            this.Controls.Add(this.btnListNext);
            this.Controls.Add(this.lblPageSeparator);
            this.Controls.Add(this.lblLastPage);
            this.Controls.Add(this.btnRestoreState);
            this.Controls.Add(this.btnBackupState);
            this.Controls.Add(this.pnlHistoryList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXRestoreStateForm";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXRestoreStateForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXRestoreStateForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXRestoreStateForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.VELRINIXRestoreStateForm_visibleChanged);
            this.pnlRowHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        #region Management patterns

        #region Forms specific declaration patterns

        /// <summary>
        /// Per-row status characters for the page on screen, read by index 0 to ROW_MAX-1 in
        /// tmrCheckRestore_Tick. A '0' marks a row whose restore is rechecked on each tick.
        /// </summary>
        private char[] m_p_chStatusList;
        private System.Windows.Forms.Panel pnlHistoryList;
        private System.ComponentModel.BackgroundWorker bwRestoreHistory;
        /// <summary>
        /// Tooltip made on each hover in ToolTipMouseOver; only the latest is kept, and it is
        /// disposed on the next hover or in Dispose.
        /// </summary>
        private System.Windows.Forms.ToolTip clsTargetTip;
        private System.Windows.Forms.Button btnRestoreState;
        private System.Windows.Forms.Button btnBackupState;
        private System.Windows.Forms.Panel pnlRowHeader;
        private System.Windows.Forms.Label lblHeaderStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer tmrCheckRestore;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Zero-based page index, so the page's first entry is iPageOffset * ROW_MAX; page 2 starts
        /// at entry 200. NONE_DATA_POSITION means no page has been set yet.
        /// </summary>
        private int iPageOffset;
        private VELRINIXImageButton btnListPrev;
        private VELRINIXImageButton btnListNext;
        private System.ComponentModel.BackgroundWorker bwRestoreHistoryDisp;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label lblPageSeparator;
        public System.Windows.Forms.Label lblLastPage;
        public System.Windows.Forms.Label lblCurrentPage;
        /// <summary>
        /// Entry count recorded by the last dispScreen; the timer compares it with the live count
        /// to detect added or removed entries.
        /// </summary>
        private int iRestoreHistoryCount;
        /// <summary>
        /// When true, dispScreen skips the 取得中 processing overlay and the forced repaint, so
        /// timer-driven redraws update the list without them.
        /// </summary>
        private bool bReFreshFlg;

        #endregion

        #endregion

        #region トリガ系処理

        #region Triggers

        /// <summary>
        /// Cancels a history scan still running, starts the status timer, and narrows the header
        /// row by the vertical scroll bar width so its columns match the rows in the auto-scrolling
        /// pnlHistoryList. For example, if the metric is 17 pixels, the header goes from 766 to 749
        /// wide and the status column from 218 to 201.
        /// </summary>
        private void VELRINIXRestoreStateForm_Load(object sender, EventArgs e)
        {
            System.ComponentModel.BackgroundWorker workerDispRH = bwRestoreHistory;

            if (null != workerDispRH)
            {
                if (true == workerDispRH.IsBusy)
                {
                    bwRestoreHistory.CancelAsync();
                }
            }

            tmrCheckRestore.Enabled = true;

            // スクロールバー幅分サイズ調整
            pnlRowHeader.Size = new Size(pnlRowHeader.Width - Module1.GetSystemMetrics(SM_CXVSCROLL), pnlRowHeader.Height);

            lblHeaderStatus.Size = new Size(lblHeaderStatus.Width - Module1.GetSystemMetrics(SM_CXVSCROLL), lblHeaderStatus.Height);
        }

        /// <summary>
        /// Stops the timer first so no tick runs against a closing form, then asks a running
        /// history scan to cancel. The scan checks for cancellation only before its loop starts.
        /// </summary>
        private void VELRINIXRestoreStateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            System.Windows.Forms.Timer workerTmr = tmrCheckRestore;

            if (null != workerTmr)
            {
                // タイマー停止
                if (tmrCheckRestore.Enabled)
                {
                    tmrCheckRestore.Enabled = false;
                }
            }

            System.ComponentModel.BackgroundWorker workerDispRH = bwRestoreHistory;

            if (null != workerDispRH)
            {
                if (true == workerDispRH.IsBusy)
                {
                    bwRestoreHistory.CancelAsync();
                }
            }
        }

        /// <summary>
        /// Each time the form becomes visible, the whole history is rescanned; becoming hidden does
        /// nothing here.
        /// </summary>
        private void VELRINIXRestoreStateForm_visibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // 再表示処理
                asyncLoadRestoreHistory();
            }
        }

        /// <summary>
        /// Closes this form with false and 2, the same argument position where
        /// closedRestoreState2Form passes the detail form's getOpenFormId().
        /// </summary>
        private void btnBackupState_Click(object sender, EventArgs e)
        {
            closeSelf(false, 2);
        }

        /// <summary>
        /// Clicking the tab for this same list has no action; the designer also leaves its cursor
        /// as Default, while the other tab uses Hand.
        /// </summary>
        private void btnRestoreState_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 詳細 ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void btnDetail_Click(object sender, EventArgs e)
        {
            int iPosition;
            // Each detail button carries its row index on the page in Tag, and adding the page
            // start gives the index in the full list. For example, page 1, row 7 gives 1 * 100 + 7
            // = 107.
            int iSelect = (int)((System.Windows.Forms.Button)sender).Tag;
            //--------
            iPosition = (iPageOffset * ROW_MAX) + iSelect;
            // openRestoreState2Form passes this form's location and the close and visibility
            // handlers to dispRestore, and keeps the returned form in m_p_cVisibleForm so Dispose
            // can close or hide it.
            openRestoreState2Form(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iPosition));
            // The list is hidden, not closed, so the detail form's close or hide handlers can show
            // it again at the detail form's location.
            hideSelf();
        }

        /// <summary>
        /// 【処理概要】
        ///  リストのステータスが実行中のものを定期的にチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void tmrCheckRestore_Tick(object sender, EventArgs e)
        {
            //表示データ位置
            int iPosition;
            //復元履歴データ数
            int iHistoryListMax;
            //処理用
            int iJob;
            //再表示要求フラグ
            bool bListLockFlg = false;
            //復元実行状態
            char* p_chRestoreExecState;
            //復元パス
            char* p_chRestorePath;
            //--------
            if (null != m_p_chStatusList)
            {
                // A different entry count means rows were added or removed, so the page resets to
                // the first one and the whole list is redrawn without the overlay. A 0 result
                // clears the refresh flag and ends the tick.
                iHistoryListMax = Module1.HistoryList_getCount(m_p_cRestoreHistoryList);

                if (iRestoreHistoryCount != iHistoryListMax)
                {
                    bReFreshFlg = true;
                    iPageOffset = NONE_DATA_POSITION;
                    iJob = dispScreen();

                    if (0 == iJob)
                    {
                        bReFreshFlg = false;
                        return;
                    }
                }
                else
                {
                    // With an unchanged count, only the ROW_MAX rows of the current page are
                    // checked. A row still marked '0' whose restore checkExecRestore reports as no
                    // longer running gets its final status.
                    for (iPosition = 0; iPosition < ROW_MAX; iPosition++)
                    {
                        //処理中ステータスの復元が実行中でなくなっていないか
                        if ('0' == m_p_chStatusList[iPosition])
                        {
                            // Maps the row on the page to the list index; page 3, row 12 is entry
                            // 312.
                            iJob = (iPageOffset * ROW_MAX) + iPosition;
                            p_chRestoreExecState = Module1.HistoryData_getClientRestoreId(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iJob));
                            if ('0' == m_p_cRestoreManagement.checkExecRestore(p_chRestoreExecState))
                            {
                                // A non-empty message with no cancel flag set becomes status '1'.
                                // An empty message or any set cancel flag becomes '2'.
                                p_chRestorePath = Module1.HistoryData_getMessage(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iJob));
                                //  取得パスが空ではない　かつ　取得途切れ未発生
                                if ('\0' != *p_chRestorePath &&
                                    '\0' == Module1.HistoryData_getCancelFlg(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iJob)))
                                {
                                    //■取得途切れ未発生のため、1を退避
                                    Module1.HistoryData_setStatus(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iJob), '1');
                                }
                                else
                                {
                                    //■取得途切れ発生済みのため、2を退避
                                    Module1.HistoryData_setStatus(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iJob), '2');
                                    // A job that ended with no path and no interruption value is
                                    // given '9' through HistoryData_setResultFlg, the same value the full scan stores
                                    // when it marks a job as interrupted.
                                    if ('\0' == Module1.HistoryData_getCancelFlg(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iJob)))
                                    {
                                        Module1.HistoryData_setResultFlg(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iJob), '9');
                                    }
                                }
                                //再表示要求
                                bListLockFlg = true;
                            }
                        }
                    }
                    // If no row changed status, the screen is left as it is and no redraw happens
                    // on this tick.
                    if (true != bListLockFlg)
                    {
                        return;
                    }
                    bReFreshFlg = true;
                    iJob = dispScreen();
                    if (0 == iJob)
                    {
                        bReFreshFlg = false;
                        return;
                    }
                }
                // Shared error rule, also used by both worker completions. Any code other than
                // 9006 is shown, and only 1132 or 1133 then close the form with closeSelf(true,
                // 5). A 9006 is shown only when *m_p_bForceLogout is 0, and in every 9006 case the
                // form closes with closeSelf(true, 5).
                if (9006 != iJob ||
                    0 == *m_p_bForceLogout)
                {
                    VELRINIXCommon.displayError(iJob);
                    //強制ログアウト以外はエラー内容に応じて処理を続ける
                    if (9006 != iJob)
                    {
                        if (1132 == iJob || 1133 == iJob)
                        {
                            closeSelf(true, 5);
                        }
                        return;
                    }
                }
                //強制ログアウト系、画面を終了する
                closeSelf(true, 5);
            }
        }

        /// <summary>
        /// 【処理概要】
        ///  復元履歴の復元状況を取得するスレッドが処理したい事
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void bwRestoreHistory_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            //復元履歴データ件数チェック用
            int iPosition;
            //処理用
            int iJob;
            //DB更新フラグ
            bool bWriteDBFlg = false;
            //--------
            if (true == ((System.ComponentModel.BackgroundWorker)sender).CancellationPending)
            {
                // A cancel requested before the scan starts ends the run with Cancelled set, which
                // the completion handler turns into closeSelf(false).
                e.Cancel = true;
                return;
            }

            // データ全件を参照し、復元実行状態をチェック
            iPosition = 0;
            // Every entry is checked, not just the current page, and the count is reread on each
            // pass. An empty list skips both the scan and the save.
            if (iPosition < Module1.HistoryList_getCount(m_p_cRestoreHistoryList))
            {
                do
                {
                    //処理中ステータスの場合、復元が実行中かチェック
                    if ('0' == Module1.HistoryData__getStatus(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iPosition)) &&
                        '0' == m_p_cRestoreManagement.checkExecRestore(Module1.HistoryData_getClientRestoreId(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iPosition))))
                    {
                        //DBのステータスを取得途切れとする
                        Module1.HistoryData_setStatus(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iPosition), '2');
                        Module1.HistoryData_setResultFlg(Module1.HistoryList_getHistoryData(m_p_cRestoreHistoryList, iPosition), '9');
                        //DB更新フラグを立てる
                        bWriteDBFlg = true;
                    }
                    iPosition++;
                }
                while (iPosition < Module1.HistoryList_getCount(m_p_cRestoreHistoryList));
                //更新があれば、DBに保存する
                if (true == bWriteDBFlg)
                {
                    // Changes are saved once for the whole scan under the logged-in account id. A
                    // nonzero code is thrown as the exception message so RunWorkerCompleted can
                    // read it back from e.Error.
                    iJob = Module1.HistoryList_saveRestoreHistory(m_p_cRestoreHistoryList, Module1.getAccountId_LoginData(m_p_cLoginData));
                    if (0 != iJob)
                    {
                        //エラーをワーカースレッドからメインスレッドに報告する
                        //RunWorkerCompleted()で E.Errorがエラーである場合。
                        throw new Exception(Convert.ToString(iJob));
                    }
                }
            }
        }

        /// <summary>
        /// 【処理概要】
        ///  復元履歴の復元状況を取得するスレッドが処理した経過状況
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwRestoreHistory_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (true == this.IsDisposed)
            {
                return;
            }
        }

        /// <summary>
        /// 【処理概要】
        ///  復元履歴の復元状況を取得するスレッドが処理した結果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void bwRestoreHistory_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            //処理用
            int iJob;
            //--------
            if (false == this.IsDisposed)
            {
                if (null != e.Error)
                {
                    // The message text is the numeric code thrown in DoWork; Convert.ToInt32 turns
                    // it back into that code for the shared error check.
                    iJob = Convert.ToInt32(e.Error.Message);
                }
                else
                {
                    if (true == e.Cancelled)
                    {
                        // A cancelled scan closes the form with closeSelf(false) without drawing
                        // the list.
                        closeSelf(false);
                        return;
                    }
                    else
                    {
                        //最終的に、リストを再表示させる必要がある
                        iJob = dispScreen();
                        // dispScreen returns 0 after starting the display worker, so the normal
                        // path ends here. The page is drawn later in
                        // bwRestoreHistoryDisplay_RunWorkerCompleted.
                        if (0 == iJob)
                        {
                            return;
                        }
                    }
                }
                if (9006 != iJob ||
                    0 == *m_p_bForceLogout)
                {
                    VELRINIXCommon.displayError(iJob);
                    //強制ログアウト以外はエラー内容に応じて処理を続ける
                    if (9006 != iJob)
                    {
                        if (1132 == iJob || 1133 == iJob)
                        {
                            closeSelf(true, 5);
                        }
                        return;
                    }
                }
                //強制ログアウト系、画面を終了する
                closeSelf(true, 5);
                return;
            }
        }

        #endregion

        #endregion

        #region Custom methods

        /// <summary>
        /// 【処理概要】
        ///  復元履歴一覧取得（非同期）
        /// |【引数】
        /// |【戻り値】
        /// </summary>
        private void asyncLoadRestoreHistory()
        {
            // If a scan is already running, the request is dropped rather than queued, since
            // BackgroundWorker throws when RunWorkerAsync is called while busy.
            if (false == bwRestoreHistory.IsBusy)
            {
                bwRestoreHistory.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 【処理概要】
        ///  表示データ作成
        /// </summary>
        /// <returns></returns>
        private unsafe int dispScreen()
        {
            // Records the current entry count for the timer's change check and sets the page to 0
            // only if it is unset; a page already chosen is kept.
            HistoryList* p_cList = m_p_cRestoreHistoryList;
            if (null != p_cList)
            {
                //復元履歴データ数
                iRestoreHistoryCount = Module1.HistoryList_getCount(p_cList);
                if (NONE_DATA_POSITION == iPageOffset)
                {
                    iPageOffset = 0;
                }
            }
            // Only a user-driven redraw shows the 取得中 overlay and repaints at once; timer redraws
            // set bReFreshFlg beforehand and skip it.
            if (true != bReFreshFlg)
            {
                dispProcessingScreen("取得中", true);
                this.Refresh();
            }
            asyncRestoreHistoryDisplay();
            // The return is always 0 here; the actual drawing and its result code come from
            // dispScreen2 in the display worker's completion.
            return 0;
        }

        /// <summary>
        /// 【処理概要】
        ///  復元状況2画面表示
        /// |【引数】
        ///  表示する履歴データ
        /// |【戻り値】
        /// </summary>
        private unsafe void openRestoreState2Form(HistoryData* p_cHistoryData)
        {
            //画面表示位置
            System.Drawing.Point point = this.Location;
            //--------
            //復元状況2画面にこの画面の位置情報を渡す
            m_p_cVisibleForm = m_p_cRestoreManagement.dispRestore(
                p_cHistoryData,
                point,
                new System.Windows.Forms.FormClosedEventHandler(closedRestoreState2Form),
                new System.EventHandler(visibleChangedRestoreState2Form)
                );
        }

        #region Events

        /// <summary>
        /// 【処理概要】
        ///  クローズした画面の位置情報をもらう
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closedRestoreState2Form(object sender, FormClosedEventArgs e)
        {
            //Disposed済みの場合は実行しない
            if (false == this.IsDisposed)
            {
                // The list takes over the detail form's location so both appear in the same place.
                // The list then either closes, moving to getOpenFormId() when that is nonzero, or
                // is shown again.
                VELRINIXRestoreState2Form clsForm = ((VELRINIXRestoreState2Form)sender);
                System.Drawing.Point point = clsForm.Location;
                //-----
                //クローズした画面の位置情報設定
                this.Location = point;
                //親画面を一緒に終了する場合
                if (true == clsForm.getParentClose())
                {
                    //遷移先画面の指定がある場合、その画面へ遷移する
                    if (0 != clsForm.getOpenFormId())
                    {
                        closeSelf(false, clsForm.getOpenFormId());
                    }
                    else
                    {
                        closeSelf(true);
                    }
                }
                else
                {
                    //親画面を表示する
                    showSelf();
                }
                // The reference is cleared only when it still points to a form with the same
                // client restore id, so a different detail form stored in the meantime is kept.
                VELRINIXForm clsVisibleForm = m_p_cVisibleForm;
                if (null != clsVisibleForm && 0 == string.Compare(clsForm.getClientRestoreId(), ((VELRINIXRestoreState2Form)clsVisibleForm).getClientRestoreId()))
                {
                    m_p_cVisibleForm = null;
                }
            }
        }

        /// <summary>
        /// 【処理概要】
        ///  Visible変更伝達処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void visibleChangedRestoreState2Form(object sender, System.EventArgs e)
        {
            //Disposed済みの場合は実行しない
            if (false == this.IsDisposed)
            {
                // Hiding the detail form is handled like closing it, with the same location
                // handoff and the same close-or-show choice, but m_p_cVisibleForm is not cleared
                // here.
                VELRINIXRestoreState2Form clsForm = ((VELRINIXRestoreState2Form)sender);
                if (false == clsForm.Visible)
                {
                    System.Drawing.Point point = clsForm.Location;
                    this.Location = point;
                    //親画面を一緒に終了する場合
                    if (true == clsForm.getParentClose())
                    {
                        //遷移先画面の指定がある場合、その画面へ遷移する
                        if (0 != clsForm.getOpenFormId())
                        {
                            closeSelf(false, clsForm.getOpenFormId());
                        }
                        else
                        {
                            closeSelf(true);
                        }
                    }
                    else
                    {
                        //親画面を表示する
                        showSelf();
                    }
                }
            }
        }

        /// <summary>
        /// 【処理概要】
        ///  テキスト全文表示時のツールチップ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolTipMouseOver(object sender, System.EventArgs e)
        {
            //前残骸の削除とツールチップ用意
            if (null != clsTargetTip)
            {
                // Only one hover tooltip exists at a time: the previous one is disposed before a
                // new one is made for the label under the mouse.
                clsTargetTip.Dispose();
                clsTargetTip = null;
            }
            //--------
            {
                VELRINIXLabel targetLbl = ((VELRINIXLabel)sender);
                System.Windows.Forms.ToolTip clsWork;
                //--------
                clsWork = new System.Windows.Forms.ToolTip();
                clsTargetTip = clsWork;
                if (null != clsTargetTip)
                {
                    clsWork = clsTargetTip;
                    // The tooltip carries the label's full text, and the form is repainted
                    // afterwards.
                    clsWork.SetToolTip(targetLbl, targetLbl.Text);
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// 【処理概要】
        ///  履歴一覧[前へ]ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void btnListPrev_Click(object sender, System.EventArgs e)
        {
            //処理用
            HistoryList* p_cList;
            //--------
            p_cList = m_p_cRestoreHistoryList;
            // Paging acts only when the list holds at least ROW_MAX (100) entries; with 99 or
            // fewer there is a single page and the click is ignored.
            if (null != p_cList &&
                ROW_MAX <= Module1.HistoryList_getCount(p_cList))
            {
                //offset増減
                iPageOffset = iPageOffset - 1;
                // Shows the 取得中 overlay and repaints at once, then leaves the drawing of the new
                // page to the display worker's completion.
                dispProcessingScreen("取得中", true);
                this.Refresh();
                asyncRestoreHistoryDisplay();
            }
        }

        /// <summary>
        /// 【処理概要】
        ///  履歴一覧[次へ]ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void btnListNext_Click(object sender, System.EventArgs e)
        {
            //処理用
            HistoryList* p_cList;
            //--------
            p_cList = m_p_cRestoreHistoryList;
            // Same guard as btnListPrev_Click; the page index moves up by one and is drawn through
            // the same display worker path.
            if (null != p_cList &&
                ROW_MAX <= Module1.HistoryList_getCount(p_cList))
            {
                //offset増減
                iPageOffset = iPageOffset + 1;
                dispProcessingScreen("取得中", true);
                this.Refresh();
                asyncRestoreHistoryDisplay();
            }
        }

        /// <summary>
        /// 【処理概要】
        ///  履歴一覧取得（非同期）
        ///  ※画面作成処理
        /// |【引数】
        /// |【戻り値】
        /// </summary>
        private void asyncRestoreHistoryDisplay()
        {
            //ワーカーが動作中でなければ起動する
            if (false == bwRestoreHistoryDisp.IsBusy)
            {
                //処理完了時に非同期で通知が来る
                bwRestoreHistoryDisp.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 【処理概要】
        ///  バックグラウンドワーカーによる待機
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwRestoreHistoryDisplay_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Waits through Module1.Sleep(100u) off the UI thread; the page itself is built on the
            // UI thread in RunWorkerCompleted.
            Module1.Sleep(100u);
            return;
        }

        /// <summary>
        /// バックグラウンドワーカーの進捗状況が変更を通知する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwRestoreHistoryDisplay_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            return;
        }

        /// <summary>
        /// バックグラウンドワーカーの完了報告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void bwRestoreHistoryDisplay_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            //処理用
            int iJob;
            //--------
            //Disposed済みの場合は実行しない
            if (false == this.IsDisposed)
            {
                // Mirrors bwRestoreHistory_RunWorkerCompleted, except that a cancelled run only
                // returns and does not close the form.
                if (null != e.Error)
                {
                    //DoWork()で発生した例外を E.Error で受け取っている場合。
                    iJob = Convert.ToInt32(e.Error.Message);
                }
                else
                {
                    if (true == e.Cancelled)
                    {
                        //解放指示の場合は以降の処理は行わない
                        return;
                    }
                    //最終的に、リストを再表示させる必要がある
                    iJob = dispScreen2(iPageOffset);
                    // dispScreen2 draws the page at iPageOffset; 0 means success, and any other
                    // value goes to the error rule below.
                    if (0 == iJob)
                    {
                        return;
                    }
                }
                // Same rule as in the timer: non-9006 codes are shown and close the form only for
                // 1132 or 1133. A 9006 always closes with closeSelf(true, 5) and is shown only
                // when *m_p_bForceLogout is 0.
                if (9006 != iJob ||
                    0 == *m_p_bForceLogout)
                {
                    VELRINIXCommon.displayError(iJob);
                    //強制ログアウト以外はエラー内容に応じて処理を続ける
                    if (9006 != iJob)
                    {
                        if (1132 == iJob || 1133 == iJob)
                        {
                            closeSelf(true, 5);
                        }
                        return;
                    }
                }
                //強制ログアウト系、画面を終了する
                closeSelf(true, 5);
                return;
            }
        }

        #endregion

        #endregion
    }
}
