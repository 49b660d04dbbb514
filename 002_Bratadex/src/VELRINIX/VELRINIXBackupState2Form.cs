/*
 * Displays either a running automatic backup or the detail of one backup history entry, chosen by
 * m_chMode, where '4' selects history mode. In history mode, disp starts
 * bwAutobackupHistoryDetail, and its completion handler draws the file list. In the other mode,
 * exec starts bwAutobackup, and tmrStatus redraws elapsed time and the overall percentage once a
 * second from counters that the upload callbacks keep up to date. Paging and filter changes move
 * m_iOffset and m_iPage, then reload the list asynchronously in history mode or redraw it directly
 * otherwise. Per-file progress and status are stored twice: in native int arrays indexed by
 * absolute list position, and in on-page controls indexed by row within the page.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using System.Threading;
using System.Diagnostics;

namespace VELRINIX
{
    /// <summary>
    /// 自動バックアップ状況画面クラス
    /// </summary>
    public partial class VELRINIXBackupState2Form : VELRINIXForm, IAutoBackupObserver
    {
        public event EventHandler BackupCompleted;
        public event EventHandler BackupManagementCallback;
        #region メンバ変数
        /// <summary>履歴詳細情報</summary>
        unsafe HistoryData* m_p_cHistoryData = null;
        /// <summary>呼び出し元画面種別</summary>
        [MarshalAs(UnmanagedType.U2)]
        char m_chMode;
        /// <summary>自動バックアップ識別子</summary>
        String m_p_sClientAutobackupId;
        /// <summary>自動バックアップ用ファイルリスト</summary>
        unsafe BackupFileList* m_p_cBackupFileList = null;
        /// <summary>ファイルリスト読み込み開始位置</summary>
        int m_iOffset = 0;
        /// <summary>ファイル数</summary>
        int m_lFileCount;
        /// <summary>完了ファイル数</summary>
        int m_lCompletedFileCount;
        /// <summary>開始時刻</summary>
        long m_tStartTime;
        /// <summary>転送開始時刻</summary>
        long m_tTransferStartTime;
        /// <summary>ファイルサイズ</summary>
        long m_llFileSize;
        /// <summary>転送サイズ</summary>
        long m_llTransferSize;
        /// <summary>転送済みファイルサイズ</summary>
        long m_llCompletedFileSize;
        /// <summary>ページ</summary>
        int m_iPage = 1;
        /// <summary>全ページ数</summary>
        int m_iAllPage = 0;

        /// <summary>
        /// Progress bars of the rows now on screen, indexed by row within the page;
        /// bwUpload_ProgressChanged writes to one only when that row index is below the array's
        /// Length.
        /// </summary>
        ProgressBar[] m_pa_pbSituationList = null;

        /// <summary>
        /// Native per-file progress values indexed by absolute list position, so a file's progress
        /// is kept while its row is on another page; releaseResources frees it with Module1.free.
        /// </summary>
        unsafe int* m_pa_iSituationList = null;

        /// <summary>
        /// Status labels of the rows now on screen, indexed like m_pa_pbSituationList.
        /// </summary>
        VELRINIXStatusLabel[] m_pa_lblStatusList = null;

        /// <summary>
        /// Native per-file status codes indexed by absolute list position, updated on every Status
        /// notification whether or not the row is visible.
        /// </summary>
        unsafe int* m_pa_iStatusList = null;

        /// <summary>
        /// Native per-file error status codes, written beside m_pa_iStatusList at the same absolute
        /// index.
        /// </summary>
        unsafe int* m_pa_iErrorStatusList = null;

        /// <summary>
        /// Set in asyncAutobackup before bwAutobackup starts, so a second call is refused; cancel
        /// and FormClosed test it to decide whether to cancel that worker.
        /// </summary>
        bool m_bAutobackupIsBusy = false;
        /// <summary>
        /// Returned by IsCanceled; cancel and FormClosed set it to true alongside CancelAsync so
        /// upload code can poll a plain flag.
        /// </summary>
        bool m_bAutobackupCancellationPending = false;
        int m_iAutobackupErrorCode = 0;
        bool m_bErrorSkipFlg = false;

        /// <summary>
        /// Native char buffer that setFilteringStatusAndErrorStatus fills with the status codes to
        /// match; each branch ends the sequence it writes with '0'.
        /// </summary>
        unsafe char* m_pa_chFilteringStatusList;
        /// <summary>
        /// Native char buffer for the error-status codes to match, filled the same way as
        /// m_pa_chFilteringStatusList.
        /// </summary>
        unsafe char* m_pa_chFilteringErrorStatusList;
        /// <summary>
        /// Index of the selected filter. Load copies it into cmbFilteringStatus,
        /// setFilteringStatusIndex sets it from outside, and setFilteringStatusAndErrorStatus
        /// switches on it.
        /// </summary>
        int m_lFilteringStatusIndex = 0;
        /// <summary>
        /// Starts at -1, which no valid combo index equals, so the first selection always passes
        /// the check in cmbFilteringStatus_SelectedIndexChanged.
        /// </summary>
        int m_lDisplayFilteringStatusIndex = -1;
        /// <summary>
        /// This flag and the seven after it sort upload errors into categories; SetMemberErrFlg
        /// sets them and nothing in this class resets them.
        /// </summary>
        bool m_bNoAuthorityFlg = false;
        bool m_bFolderNameProhibitedCharactersFlg = false;
        bool m_bCapacityShortage = false;
        bool m_bCommunicationError = false;
        bool m_bOutOfMemory = false;
        bool m_bSettingsFraudToFolder = false;
        bool m_bSettingsFraudFromFolder = false;
        bool m_bErrorEtc = false;

        /// <summary>
        /// Bytes completed, added to by AddUploadedDataSize together with the whole-run total
        /// m_llCompletedFileSize.
        /// </summary>
        long m_llItemCompletedFileSize = 0;
        /// <summary>
        /// Kind of file list from the history data, refreshed when the history detail load
        /// finishes; case 2 of the filter mapping checks it for '1'.
        /// </summary>
        char m_cSelectFileList = '1';

        unsafe MultiplicityData* m_p_cMultiplicityData = null;
        /// <summary>
        /// This flag and the next two are set by bwAutobackupEnd_RunWorkerCompleted from return
        /// codes 9006, 1132 and 1133 in that order.
        /// </summary>
        bool m_bUnderMaintenance = false;
        bool m_bTerminalAuthKeyInvalid = false;
        bool m_bTerminalAuthKeySuspended = false;
        /// <summary>
        /// Set to 1 through Interlocked.Exchange once history data is loaded, so the write is
        /// atomic and visible to other threads that read the field.
        /// </summary>
        int m_iReadyForDispFileList = 0;

        /// <summary>バックアップ設定排他用ハンドラ</summary>
        unsafe void* m_hConnectSettingsMutex;
        /// <summary>バックアップ設定排他用ハンドラ</summary>
        unsafe void* m_hBackupSettingsMutex;

        /// <summary>新ロジックスレッド</summary>
        private List<VELRINIXBackgroundBackupWorker> m_oUploaderThread = new List<VELRINIXBackgroundBackupWorker>();
        private AutoBackupUploadManager m_oBackupManager;

        /// <summary>
        /// True while a backup run is driven (asyncAutobackup) and false while history detail is
        /// loaded (asyncLoadAutobackupHistoryDetail).
        /// </summary>
        private bool m_bBackupMode = false;
        #endregion メンバ変数



        #region デストラクタ
        /// <summary>
        /// The attribute marks this method as able to handle corrupted-state exceptions, which the
        /// native release calls made through releaseResources could raise.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On explicit disposal, native lists, buffers, mutex handles and designer components
            // are released; the finally block makes sure base.Dispose still runs if
            // releaseResources throws.
            if (disposing)
            {
                try
                {
                    releaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base class is disposed; native memory and mutex
                // handles are released only through the disposing branch.
                base.Dispose(false);
            }
        }
        #endregion デストラクタ

        #region パブリック メソッド
        /// <summary>
        /// アップロード済みサイズを加算
        /// </summary>
        /// <param name="uploadSize">アップロードしたサイズ</param>
        public virtual void AddUploadedDataSize(uint uploadSize)
        {
            // The uint is widened to long before adding, so the totals can pass 4 GiB:
            // 4,000,000,000 already done plus 500,000,000 gives 4,500,000,000, which a 32-bit sum
            // could not hold.
            long llUploadSize = uploadSize;
            this.m_llCompletedFileSize = this.m_llCompletedFileSize + llUploadSize;
            this.m_llItemCompletedFileSize = this.m_llItemCompletedFileSize + llUploadSize;
        }
        /// <summary>
        /// キャンセル要求の有無
        /// </summary>
        /// <returns>キャンセル要求中の場合 true</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsCanceled()
        {
            // Polled by the upload side to learn that cancel or FormClosed asked the run to stop.
            return this.m_bAutobackupCancellationPending;
        }
        private void VELRINIXBackupState2Form_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex from its initial -1 raises
            // cmbFilteringStatus_SelectedIndexChanged, which resets to page 1 and reloads the list
            // with this filter.
            cmbFilteringStatus.SelectedIndex = m_lFilteringStatusIndex;
            // GetSystemMetrics(2) is the width of a vertical scroll bar, so the header shrinks by
            // that width and lines up with the auto-scrolling list panel; with a 17-pixel bar the
            // 638-pixel header becomes 621.
            Size rowHeaderSize = new Size(pnlRowHeader.Width - Module1.GetSystemMetrics(2), pnlRowHeader.Height);
            pnlRowHeader.Size = rowHeaderSize;
        }
        private void VELRINIXBackupState2Form_Shown(object sender, EventArgs e)
        {
            // A page count below 1 means no list has been drawn yet, so the processing overlay
            // covers the form until loading finishes.
            if (m_iAllPage < 1)
                dispProcessingScreen("処理中", true);
        }
        private void VELRINIXBackupState2Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Outside history mode, closing is cancelled and the form only hides, so the running
            // backup and its workers keep going.
            if (m_chMode != '4')
            {
                hideSelf(true, 0);
                e.Cancel = true;
            }
        }
        private void VELRINIXBackupState2Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the one-second status timer first, so ticks cannot redraw labels while the
            // workers are being cancelled.
            if (this.tmrStatus != null && tmrStatus.Enabled)
                tmrStatus.Enabled = false;

            // Cancels only when the worker is running; CancelAsync merely requests a stop, and the
            // completion handlers still check IsDisposed before touching controls.
            if (this.bwAutobackupHistoryDetail != null && bwAutobackupHistoryDetail.IsBusy != false)
                bwAutobackupHistoryDetail.CancelAsync();

            // Besides CancelAsync, sets the flag that IsCanceled returns, so upload code that
            // polls this form also stops.
            if (this.m_bAutobackupIsBusy)
            {
                bwAutobackup.CancelAsync();
                this.m_bAutobackupCancellationPending = true;
            }

            // The end-of-backup worker is cancelled as well, if it is running.
            if (this.bwAutobackupEnd != null && this.bwAutobackupEnd.IsBusy)
            {
                bwAutobackupEnd.CancelAsync();
            }

            // Restores the normal icon once every worker has been asked to stop.
            this.changeIconNormal();
        }
        /// <summary>
        /// バックアップ状況ボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">呼び出し元に返す値</param>
        private void btnBackupState_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// リストア状況ボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">呼び出し元に返す値</param>
        private void btnRestoreState_Click(object sender, EventArgs e)
        {
            // In backup mode the form hides, so the run continues; in history mode it closes. Both
            // paths pass 4 to the owner.
            if (m_chMode != '4')
                hideSelf(true, 4);
            else
                closeSelf(true, 4);
        }
        /// <summary>
        /// 「前ページへ」ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">呼び出し元に返す値</param>
        private void btnListPrev_Click(object sender, EventArgs e)
        {
            // Acts only when not on the first page; offset 0 means there is nothing before.
            if (0 < this.m_iOffset)
            {
                dispProcessingScreen("処理中", true);

                m_iPage = m_iPage - 1;
                // Clamps the offset at 0; for example, offset 30 with a page size above 30 goes
                // back to 0 rather than a negative start.
                if ((this.m_iOffset - PAGE_ROWS) < 0)
                    m_iOffset = 0;
                else
                    m_iOffset = this.m_iOffset - PAGE_ROWS;

                // History mode reloads through the worker so the filtered page comes from the
                // history data; otherwise the file list is redrawn at once.
                if (this.m_chMode == '4')
                {
                    asyncLoadAutobackupHistoryDetail();
                }
                else
                    dispFileList();
            }
        }
        /// <summary>
        /// 「次ページへ」ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">呼び出し元に返す値</param>
        private unsafe void btnListNext_Click(object sender, EventArgs e)
        {
            // Moves forward only if the history data holds rows beyond the current page, that is,
            // its count exceeds offset plus page size.
            if (Module1.HistoryData__getCount(this.m_p_cHistoryData) > this.m_iOffset + PAGE_ROWS)
            {
                dispProcessingScreen("処理中", true);

                m_iPage = m_iPage + 1;
                this.m_iOffset = this.m_iOffset + PAGE_ROWS;

                if (this.m_chMode == '4')
                {
                    asyncLoadAutobackupHistoryDetail();
                }
                else
                    dispFileList();
            }
        }
        /// <summary>
        /// 戻るボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">呼び出し元に返す値</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The first argument is false here, unlike the true passed by the closing and restore
            // paths; the form hides or closes the same way as when closing.
            if (this.m_chMode != '4')
                hideSelf(false, 0);
            else
                closeSelf(false);
        }
        /// <summary>
        /// フィルタリングステータス選択変更イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">呼び出し元に返す値</param>
        private void cmbFilteringStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores a selection equal to the displayed filter, so no reload happens when nothing
            // changed.
            if (m_lDisplayFilteringStatusIndex != cmbFilteringStatus.SelectedIndex)
            {
                // フィルタリングステータスインデックスを更新
                m_lFilteringStatusIndex = cmbFilteringStatus.SelectedIndex;

                dispProcessingScreen("処理中", true);

                // A new filter always restarts at page 1 and offset 0, because old offsets may
                // point past the filtered rows.
                m_iPage = 1;
                m_iOffset = 0;

                if (this.m_chMode == '4')
                {
                    asyncLoadAutobackupHistoryDetail();
                }
                else
                    dispFileList();
            }
        }



        /// <summary>
        /// 自動バックアップ詳細取得ワーカー進捗通知イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">呼び出し元に返す値</param>
        private unsafe void bwAutobackupHistoryDetail_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState carries an Object[] whose first item is a code; -1 means the history data
            // is ready to render. A nonzero result from dispHistoryData is thrown as an exception
            // whose message is that number.
            if (false == this.IsDisposed)
            {
                int ret;
                Object[] val = (Object[])e.UserState;
                if ((int)val[0] == -1)
                {
                    ret = dispHistoryData(m_p_cHistoryData);
                    if (ret != 0) throw new Exception(Convert.ToString(ret));
                }
            }
        }
        /// <summary>
        /// 自動バックアップ詳細取得ワーカー終了イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">呼び出し元に返す値</param>
        private unsafe void bwAutobackupHistoryDetail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Skips all work if the form was disposed before the worker finished.
            if (false == this.IsDisposed)
            {
                int ret;
                // The worker reports failure as an exception whose message is a decimal error
                // code, which must parse as an integer.
                if (null != e.Error)
                {
                    ret = Convert.ToInt32(e.Error.Message);
                }
                else if (false == e.Cancelled)
                {
                    // On success, stores the kind of file list, marks the data ready, and draws
                    // the list before checking the result.
                    m_cSelectFileList = Module1.HistoryData__getSelectFileList(m_p_cHistoryData);
                    Interlocked.Exchange(ref m_iReadyForDispFileList, 1);
                    dispFileList();
                    // A history entry with status '4' and no rows shows error 1033 but keeps the
                    // form open, because the return below skips the closing code.
                    if ('4' == Module1.HistoryData__getStatus(m_p_cHistoryData))
                    {
                        if (1 > Module1.HistoryData__getCount(m_p_cHistoryData))
                        {
                            ret = 1033;
                            VELRINIXCommon.displayError(ret);
                        }
                    }
                    return;
                }
                else return;

                // The error dialog is skipped only when the code is 9006 and the forced-logout
                // flag is already 1, so a forced logout is not announced twice.
                if (9006 != ret || 1 != *(byte*)this.m_p_bForceLogout)
                {
                    VELRINIXCommon.displayError(ret);
                }

                // Codes 9006, 1132 and 1133 each set the forced-logout flag.
                if (9006 == ret)
                {
                    *(sbyte*)this.m_p_bForceLogout = 1;
                }
                else if (1132 == ret)
                {
                    *(sbyte*)this.m_p_bForceLogout = 1;
                }
                else if (1133 == ret)
                {
                    *(sbyte*)this.m_p_bForceLogout = 1;
                }
                // Closes a visible form after an error, except for code 1033.
                if (this.Visible && 1033 != ret)
                    closeSelf(false);
            }
        }
        /// <summary>
        /// 自動バックアップ実行ワーカー進捗通知イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">呼び出し元に返す値</param>
        private void bwAutobackup_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Codes -1 to -6 write val[1] into the header fields (start, end, source, destination,
            // file count, size), -8 redraws the visible list, and -98 opens an error-skip dialog
            // with val[1] as its message; other codes are ignored.
            if (false == this.IsDisposed)
            {
                Object[] val = (Object[])e.UserState;
                switch ((int)val[0])
                {
                    case -1:
                        ((TextBox)(this.lblBackupStartAt)).Text = (string)val[1];
                        break;
                    case -2:
                        ((TextBox)(this.lblBackupEndAt)).Text = (string)val[1];
                        break;
                    case -3:
                        ((TextBox)(this.lblFromFolder)).Text = (string)val[1];
                        break;
                    case -4:
                        ((TextBox)(this.lblToFolder)).Text = (string)val[1];
                        break;
                    case -5:
                        ((TextBox)(this.lblBackupFileCount)).Text = (string)val[1];
                        break;
                    case -6:
                        ((TextBox)(this.lblBackupFileSizeText)).Text = (string)val[1];
                        break;
                    case -8:
                        if (false != this.Visible)
                            dispFileList();
                        break;
                    case -98:
                        // The dialog is shown without blocking this handler;
                        // closedErrorSkipDialogForm disposes it when it closes.
                        VELRINIXErrorSkipDialogForm dialog = new VELRINIXErrorSkipDialogForm();
                        dialog.FormClosed += new FormClosedEventHandler(closedErrorSkipDialogForm);
                        dialog.setType((char)2);
                        dialog.setButtonType((char)2);
                        dialog.setMessage((string)val[1]);
                        dialog.setMessageAreaHeight(140);
                        dialog.showSelf();
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion メンバ関数

        #region プライベート メソッド
        /// <summary>
        /// Starts only if the worker is idle, since RunWorkerAsync on a busy BackgroundWorker
        /// throws InvalidOperationException; quick repeated paging is therefore ignored while a
        /// load runs.
        /// </summary>
        void asyncLoadAutobackupHistoryDetail()
        {
            if (!bwAutobackupHistoryDetail.IsBusy)
            {
                m_bBackupMode = false;
                // The filter buffers are filled on the UI thread before the worker starts.
                setFilteringStatusAndErrorStatus();
                bwAutobackupHistoryDetail.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Starts the backup run once and returns 0 whether or not it started.
        /// </summary>
        int asyncAutobackup()
        {
            Debug.WriteLine("VELRINIX::VELRINIXBackupState2Form::asyncAutobackup");
            if (!this.m_bAutobackupIsBusy)
            {
                this.m_bBackupMode = true;
                // Turning the timer off and on again restarts its one-second interval from now.
                if (this.tmrStatus != null && tmrStatus.Enabled)
                    tmrStatus.Enabled = false;
                this.tmrStatus.Enabled = true;
                this.pbWholeSituation.Visible = true;
                this.lblWholeSituation.Visible = true;
                // The busy flag is set before RunWorkerAsync, so a second call arriving in between
                // is refused.
                this.m_bAutobackupIsBusy = true;
                this.bwAutobackup.RunWorkerAsync();
            }
            return 0;
        }

        public unsafe HistoryData* getHistoryData()
        {
            return this.m_p_cHistoryData;
        }
        [return: MarshalAs(UnmanagedType.U2)]
        public char getMode()
        {
            return this.m_chMode;
        }
        public String getClientAutobackupId()
        {
            return this.m_p_sClientAutobackupId;
        }


        /// <summary>
        /// Runs a backup only outside history mode. For codes 9006, 1132 and 1133 the form closes
        /// with code 5 after the error is shown, or silently if a forced logout is already flagged.
        /// </summary>
        public unsafe void exec()
        {
            Debug.WriteLine("VELRINIX::VELRINIXBackupState2Form::exec");
            if (this.m_chMode != '4')
            {
                int ret = asyncAutobackup();
                if (0 != ret)
                {
                    if (9006 != ret || 1 != *(byte*)this.m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(ret);
                    }

                    if (9006 == ret)
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132 == ret)
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133 == ret)
                    {
                        closeSelf(true, 5);
                    }
                }
            }
        }
        /// <summary>
        /// Starts at the first page, loads history detail asynchronously or draws the file list
        /// directly, then shows the form.
        /// </summary>
        public unsafe void disp()
        {
            m_iPage = 1;
            m_iOffset = 0;
            if (this.m_chMode == '4')
            {
                cmbFilteringStatus.Visible = true;
                asyncLoadAutobackupHistoryDetail();
            }
            else
                dispFileList();

            showSelf();
        }

        /// <summary>
        /// History mode ignores the call. Otherwise the new mode is stored, which changes how later
        /// close and restore requests behave, and both the backup worker and each uploader thread
        /// are asked to cancel.
        /// </summary>
        public void cancel([MarshalAs(UnmanagedType.U2)] char chMode)
        {
            Debug.WriteLine("VELRINIX::VELRINIXBackupState2Form::cancel");
            if (this.m_chMode != '4')
            {
                this.m_chMode = chMode;
                if (this.m_bAutobackupIsBusy)
                {
                    this.bwAutobackup.CancelAsync();
                    this.m_bAutobackupCancellationPending = true;
                }
                // Uploader threads set the cancellation flag too, so even with bwAutobackup idle
                // the IsCanceled polling sees the request.
                if (0 < this.m_oUploaderThread.Count)
                {
                    this.m_bAutobackupCancellationPending = true;
                    foreach (VELRINIXBackgroundBackupWorker item in this.m_oUploaderThread)
                    {
                        item.CancelAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Formats elapsed seconds as hours, minutes and seconds, leaving out a zero hour or minute
        /// part; 3725 seconds becomes 1時間2分5秒 and 65 becomes 1分5秒.
        /// </summary>
        private void dispStatus(int lFileCount,
                                int lCompletedFileCount,
                                double dElapsedTime,
                                long llCompletedFileSize)
        {
            int percent;
            String elapsedTimeDetail = "";
            // The cast drops fractional seconds, so 59.9 shows as 59秒.
            long timeDiff = (long)dElapsedTime;
            int hour = (int)(timeDiff / 60 / 60);
            if (0 < hour)
            {
                elapsedTimeDetail += hour + "時間";
                timeDiff -= (hour * 3600);
            }
            int minute = (int)(timeDiff / 60);
            if (0 < minute)
            {
                elapsedTimeDetail += minute + "分";
                timeDiff -= (minute * 60);
            }
            elapsedTimeDetail += timeDiff + "秒";

            ((TextBox)(this.lblStatus)).Text = "" + "現在" + lFileCount + "ファイル中" + lCompletedFileCount + "ファイルが完了しています。　　　　　" + "経過時間：" + elapsedTimeDetail;
            // Percentage of finished files, clamped to 1..99: 37 of 200 gives 18, 0 of 200 shows
            // 1, and 200 of 200 shows 99, so the bar never looks empty or full while the run is
            // still going.
            percent = (int)((double)lCompletedFileCount / (double)lFileCount * 100.0);
            if (1 > percent)
                percent = 1; // プログレスバーの表示開始時間を繰り下げる
            else if (99 < percent)
                percent = 99; // プログレスバーの表示開始時間を繰り上げる
            this.pbWholeSituation.Value = percent;
            ((TextBox)(this.lblWholeSituation)).Text = "" + percent + "%";
        }

        private void dispStatus(String p_sText)
        {
            ((TextBox)(this.lblStatus)).Text = p_sText;
        }

        private void dispBackupStartAt(String p_sBackupStartAt)
        {
            ((TextBox)(this.lblBackupStartAt)).Text = p_sBackupStartAt;
        }

        private unsafe void tmrStatus_Tick(object sender, EventArgs e)
        {
            // Elapsed seconds since the run began, from the 64-bit C runtime time functions.
            long nowTime = Module1._time64(null);
            double dElapsedTime = Module1._difftime64((long)nowTime, (long)this.m_tStartTime);
            dispStatus(this.m_lFileCount, this.m_lCompletedFileCount, dElapsedTime, this.m_llCompletedFileSize);
        }

        /// <summary>
        /// Finds the entry in the backup history list whose backup setting ID equals the current
        /// one and copies it over m_p_cHistoryData; returns 0 whether or not a match is found.
        /// </summary>
        private unsafe int reacquisitionHistoryData()
        {
            char* p_cBackupHistoryCheck;
            char* p_cBackupSettingId;
            int iLoop = 0;
            while (iLoop < Module1.BackupHistoryList__getCount(this.m_p_cBackupHistoryList))
            {
                p_cBackupHistoryCheck = Module1.HistoryData__getBackupSettingId(Module1.BackupHistoryList__getAt(this.m_p_cBackupHistoryList, iLoop));
                p_cBackupSettingId = Module1.HistoryData__getBackupSettingId(this.m_p_cHistoryData);
                int iPos = 0;
                // Walks both null-terminated IDs while their characters agree and the terminator
                // is not reached; "AB" against "AC" stops at position 1.
                while (p_cBackupSettingId[iPos] == p_cBackupHistoryCheck[iPos] && 0 != p_cBackupSettingId[iPos])
                {
                    iPos++;
                }
                // Equal characters at the stop position can only be both terminators, so the whole
                // IDs matched; in the example, 'B' against 'C' fails and the search goes on.
                if (p_cBackupSettingId[iPos] == p_cBackupHistoryCheck[iPos])
                {
                    Module1.HistoryData__copy(this.m_p_cHistoryData, Module1.BackupHistoryList__getAt(this.m_p_cBackupHistoryList, iLoop));
                    break;
                }
                iLoop++;
            }

            return 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool getErrorSkipFlg()
        {
            return this.m_bErrorSkipFlg;
        }

        public void setFilteringStatusIndex(int iFilteringStatusIndex)
        {
            this.m_lFilteringStatusIndex = iFilteringStatusIndex;
        }
        /// <summary>
        /// Turns the selected filter index into the sequences of status and error-status codes
        /// written into the two native filter buffers.
        /// </summary>
        private unsafe void setFilteringStatusAndErrorStatus()
        {
            switch (m_lFilteringStatusIndex)
            {
                case 0: // 全て
                    *((char*)(this.m_pa_chFilteringStatusList)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '0'; // 初期値
                    break;
                case 1: // 完了
                    *((char*)(this.m_pa_chFilteringStatusList)) = '1'; // 完了
                    *((char*)(this.m_pa_chFilteringStatusList + 1)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '0'; // 初期値
                    break;
                case 2: // 完了（差分なし）
                    *((char*)(this.m_pa_chFilteringStatusList)) = '4'; // 完了（差分なし）
                    // Position for the closing '0'; with file-list kind '1' an extra code '3' is
                    // put first, which pushes the closing '0' to position 2.
                    int li_comp_ind = 1;
                    if (this.m_cSelectFileList == '1')
                    {
                        *((char*)(this.m_pa_chFilteringStatusList + 1)) = '3'; // ファイル退避中
                        li_comp_ind = 2;
                    }
                    *((char*)(this.m_pa_chFilteringStatusList + li_comp_ind)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '0'; // 初期値
                    break;
                case 3: // 完了以外
                    *((char*)(this.m_pa_chFilteringStatusList)) = '2'; // 権限不明
                    *((char*)(this.m_pa_chFilteringStatusList + 1)) = '5'; // 未完了
                    *((char*)(this.m_pa_chFilteringStatusList + 2)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '0'; // 初期値
                    break;
                case 4: // 未完了（権限なし検出）
                    *((char*)(this.m_pa_chFilteringStatusList)) = '2'; // 完了
                    *((char*)(this.m_pa_chFilteringStatusList + 1)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '4'; // 権限なし検出
                    *((char*)(this.m_pa_chFilteringErrorStatusList + 1)) = '0'; // 初期値
                    break;
                case 5: // 未完了（禁止文字検出）
                    *((char*)(this.m_pa_chFilteringStatusList)) = '2'; // 完了
                    *((char*)(this.m_pa_chFilteringStatusList + 1)) = '5'; // 未完了
                    *((char*)(this.m_pa_chFilteringStatusList + 2)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '3'; // 禁止文字検出
                    *((char*)(this.m_pa_chFilteringErrorStatusList + 1)) = '0'; // 初期値
                    break;
                case -99: // 容量不足
                    *((char*)(this.m_pa_chFilteringStatusList)) = '2'; // 完了
                    *((char*)(this.m_pa_chFilteringStatusList + 1)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '7'; // 容量不足
                    *((char*)(this.m_pa_chFilteringErrorStatusList + 1)) = '0'; // 初期値
                    break;
                case 6: // 未完了（通信エラー）
                    *((char*)(this.m_pa_chFilteringStatusList)) = '2'; // 完了
                    *((char*)(this.m_pa_chFilteringStatusList + 1)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '2'; // 通信エラー
                    *((char*)(this.m_pa_chFilteringErrorStatusList + 1)) = '0'; // 初期値
                    break;
                case 7: // 未完了（メモリ不足）
                    *((char*)(this.m_pa_chFilteringStatusList)) = '2'; // 完了
                    *((char*)(this.m_pa_chFilteringStatusList + 1)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '5'; // メモリ不足
                    *((char*)(this.m_pa_chFilteringErrorStatusList + 1)) = '0'; // 初期値
                    break;
                case 8: // 未完了（不慮の事態）
                    *((char*)(this.m_pa_chFilteringStatusList)) = '2'; // 完了
                    *((char*)(this.m_pa_chFilteringStatusList + 1)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '6'; // 不慮の事態
                    *((char*)(this.m_pa_chFilteringErrorStatusList + 1)) = '0'; // 初期値
                    break;
                case 9: // 未完了（中止）
                    *((char*)(this.m_pa_chFilteringStatusList)) = '2'; // 完了
                    *((char*)(this.m_pa_chFilteringStatusList + 1)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '9'; // 中止
                    *((char*)(this.m_pa_chFilteringErrorStatusList + 1)) = '0'; // 初期値
                    break;
                case 10: // 未完了
                    *((char*)(this.m_pa_chFilteringStatusList)) = '2'; // 完了
                    *((char*)(this.m_pa_chFilteringStatusList + 1)) = '0'; // 未実行
                    // When the history status is '1', the error sequence gets an embedded '\0'
                    // between '1' and the closing '0'.
                    if ('1' == Module1.HistoryData__getStatus(this.m_p_cHistoryData))
                    {
                        *((char*)(this.m_pa_chFilteringErrorStatusList)) = '1';
                        *((char*)(this.m_pa_chFilteringErrorStatusList + 1)) = '\0';
                        *((char*)(this.m_pa_chFilteringErrorStatusList + 2)) = '0'; // 初期値
                    }
                    else
                    {
                        *((char*)(this.m_pa_chFilteringErrorStatusList)) = '1';
                        *((char*)(this.m_pa_chFilteringErrorStatusList + 1)) = '0'; // 初期値
                    }
                    break;
                case 11: // 未実行
                    *((char*)(this.m_pa_chFilteringStatusList)) = '5'; // 未完了
                    *((char*)(this.m_pa_chFilteringStatusList + 1)) = '0'; // 初期値
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '\0';
                    *((char*)(this.m_pa_chFilteringErrorStatusList + 1)) = '0'; // 初期値
                    break;
                default:
                    *((char*)(this.m_pa_chFilteringStatusList)) = '0'; // 未実行
                    *((char*)(this.m_pa_chFilteringErrorStatusList)) = '0'; // 初期値
                    break;
            }
        }

        /// <summary>
        /// Runs on the uploader's thread; the finally block marks the worker complete even when
        /// DoAllUpload throws.
        /// </summary>
        private void bwUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            VELRINIXBackgroundBackupWorker worker = (VELRINIXBackgroundBackupWorker)sender;
            try
            {
                this.DoAllUpload(worker, e);
            }
            finally
            {
                worker.SetComplete();
            }
        }

        /// <summary>
        /// Applies one upload notification on the UI thread: native arrays are updated at the
        /// file's absolute index, and an on-page control only when the file's row is now shown.
        /// </summary>
        private unsafe void bwUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (false == this.IsDisposed)
            {
                int li_disp_ind;
                ProgressStatus iProgressStatus = (ProgressStatus)e.UserState;
                int li_ind = iProgressStatus.IndexInList;
                int li_errSts = iProgressStatus.ErrorStatus;
                int li_pgs = iProgressStatus.Progress;
                int li_sts = iProgressStatus.Status;
                // int.MaxValue makes every Length > li_disp_ind check fail, so no control is
                // touched while the form is hidden or the file is on another page.
                li_disp_ind = int.MaxValue;
                if (this.Visible)
                {
                    int li_offset = this.m_iOffset;
                    if ((li_offset <= li_ind) && ((li_offset + PAGE_ROWS) > li_ind))
                    {
                        // 開始番号の100で割った数を差っ引いている
                        li_disp_ind = li_ind - ((int)(li_ind / 100) * 100);
                    }
                }
                switch (iProgressStatus.Type)
                {
                    case NotifyType.Status:
                        if (null != this.m_pa_lblStatusList)
                        {
                            VELRINIXStatusLabel[] lbl_list = m_pa_lblStatusList;
                            if ((lbl_list.Length > li_disp_ind))
                            {
                                lbl_list[li_disp_ind].setStatus((char)li_sts, (char)li_errSts);
                            }
                        }

                        if (null != m_pa_iStatusList)
                            m_pa_iStatusList[li_ind] = li_sts;
                        if (null != m_pa_iErrorStatusList)
                            m_pa_iErrorStatusList[li_ind] = li_errSts;

                        break;
                    case NotifyType.Progress:
                        if (null != this.m_pa_pbSituationList)
                        {
                            ProgressBar[] st_pgs = this.m_pa_pbSituationList;
                            if ((st_pgs.Length > li_disp_ind))
                            {
                                st_pgs[li_disp_ind].Value = li_pgs;
                            }
                        }
                        int* p_iSituationList = this.m_pa_iSituationList;
                        if (null != p_iSituationList)
                        {
                            p_iSituationList[li_ind] = li_pgs;

                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void bwUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void bwAutobackupEnd_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Records maintenance (9006) or terminal authentication key problems (1132, 1133) from the
        /// worker's numeric error message, then finishes the run through autobackupCompleted
        /// whether or not an error occurred.
        /// </summary>
        private void bwAutobackupEnd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Debug.WriteLine("VELRINIX::VELRINIXBackupState2Form::bwAutobackupEnd_RunWorkerCompleted");
            if (false == this.IsDisposed)
            {
                if (null != e.Error)
                {
                    int rc = Convert.ToInt32(e.Error.Message);
                    if (9006 == rc)
                    {
                        this.m_bUnderMaintenance = true;
                    }
                    else if (1132 == rc)
                    {
                        this.m_bTerminalAuthKeyInvalid = true;
                    }
                    else if (1133 == rc)
                    {
                        this.m_bTerminalAuthKeySuspended = true;
                    }
                }
                autobackupCompleted();
            }
        }
        private void asyncAutobackupEnd()
        {
            Debug.WriteLine("VELRINIX::VELRINIXBackupState2Form::asyncAutobackupEnd");
            // Starts only if idle, avoiding InvalidOperationException from a busy
            // BackgroundWorker.
            if (!this.bwAutobackupEnd.IsBusy)
            {
                this.bwAutobackupEnd.RunWorkerAsync();
            }
        }

        private void closedErrorSkipDialogForm(object sender, FormClosedEventArgs e)
        {
            // Disposes the error-skip dialog created for code -98 once it closes.
            VELRINIXErrorSkipDialogForm form = (VELRINIXErrorSkipDialogForm)sender;
            if (null != form)
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// Sorts an upload error code into a category flag; flags only turn on, so several
        /// categories can build up across files. Codes matching no listed value set m_bErrorEtc,
        /// except 1030, which sets nothing.
        /// </summary>
        private void SetMemberErrFlg(int rc)
        {
            switch (rc)
            {
                case 1033:
                case 1042:
                case 1043:
                case 1061:
                case 1107:
                case 1097:
                case 1091:
                    this.m_bNoAuthorityFlg = true;
                    break;
                case 1058:
                case 1059:
                case 1060:
                case 1012:
                    this.m_bFolderNameProhibitedCharactersFlg = true;
                    break;
                case 1022:
                    this.m_bCapacityShortage = true;
                    break;
                default:
                    // The communication-error test runs before the 9004, 1122 and 1123 checks, so
                    // a code it accepts never reaches them.
                    if (Module1.isCommunicationError(rc))
                        this.m_bCommunicationError = true;
                    else if (9004 == rc)
                        this.m_bOutOfMemory = true;
                    else if (1122 == rc)
                        this.m_bSettingsFraudToFolder = true;
                    else if (1123 == rc)
                        this.m_bSettingsFraudFromFolder = true;
                    else if (1030 != rc)
                        this.m_bErrorEtc = true;
                    break;
            }
        }
        /// <summary>
        /// Passes the new status and the file's list index to the worker's ProgressChanged event,
        /// which BackgroundWorker raises on the UI thread; the percent argument is 0 because the
        /// data travels in the ProgressStatus.
        /// </summary>
        void UpdateUIStatus(AAutoBackupUploader pNext, [MarshalAs(UnmanagedType.U2)] char chStatus, VELRINIXBackgroundBackupWorker pWorkerThread)
        {
            pWorkerThread.ReportProgress(0, new ProgressStatus(chStatus, 0, pNext.GetIndexInList()));
        }
        /// <summary>
        /// Reports the file as unfinished with the uploader's own error status, then records the
        /// error category with SetMemberErrFlg on the calling thread.
        /// </summary>
        void UpdateUIErrStatus(AAutoBackupUploader pNext, int iErrCode, VELRINIXBackgroundBackupWorker pWorkerThread)
        {
            char chErrStatus = pNext.GetErrorStatus();
            pWorkerThread.ReportProgress(0, new ProgressStatus(FBSRESID.LBLSTATUS_UNFINISHED, chErrStatus, pNext.GetIndexInList()));
            SetMemberErrFlg(iErrCode);
        }
        
        /// <summary>
        /// When the history result is '1', switches the backup setting off in memory, and saves it
        /// only if lockMutex returns 0, releasing the mutex right after the save; if locking fails
        /// the change stays unsaved.
        /// </summary>
        unsafe private void DisableAutoBackup()
        {
            if ('1' == Module1.HistoryData__getResult(m_p_cHistoryData))
            {
                Module1.BackupSettings__setEnabled(m_p_cBackupSettings, false);
                if (0 == Module1.lockMutex(m_hBackupSettingsMutex))
                {
                    Module1.BackupSettings__save(m_p_cBackupSettings);
                    Module1.ReleaseMutex(m_hBackupSettingsMutex);
                }
            }
        }
#endregion プライベート メンバ関数
    }
}
