/*
 * Runs one auto-backup and shows its progress, or shows a saved run's file list in mode '4'.
 * bwAutobackup_DoWork finds the folder pair, prepares the reused upload manager, builds the upload
 * tree and sizes the per-file state arrays. It then starts an uploader worker on the UI context
 * and blocks until that worker signals it is done, while DoAllUpload takes uploaders from the
 * manager one at a time. Failures travel as exceptions whose message is a numeric code, which
 * bwAutobackup_RunWorkerCompleted parses back before the end step writes and saves the history
 * entry. dispFileList pages whichever file list applies and does nothing until
 * m_iReadyForDispFileList is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// The run of an auto-backup (modes '1' scheduled, '2' run now) and the display of a finished
    /// run (mode '4'): the workers, the file list and the history.
    /// </summary>
    public partial class VELRINIXBackupState2Form
    {
        /// <summary>Rows of the file list a page.</summary>
        const int PAGE_ROWS = 100;
        /// <summary>The UI thread's context (the window is made there), on which the uploader threads are started.</summary>
        SynchronizationContext m_oUiContext;

        /// <summary>
        /// The history entry is kept by pointer, so the run writes its times, state and counts
        /// straight into the caller's entry.
        /// </summary>
        public unsafe VELRINIXBackupState2Form(HistoryData* p_cHistoryData, char chMode)
        {
            InitializeComponent();
            this.m_p_cHistoryData = p_cHistoryData;
            this.m_chMode = chMode;
            this.m_p_sClientAutobackupId = new string(Module1.HistoryData_getBackupSetId(p_cHistoryData));
            // Each filter buffer holds 16 chars; isFilteredIn reads at most 8 entries from each
            // and stops at the first '0'.
            this.m_pa_chFilteringStatusList = (char*)Module1.@new(16 * sizeof(char));
            this.m_pa_chFilteringErrorStatusList = (char*)Module1.@new(16 * sizeof(char));
            this.m_hConnectSettingsMutex = Module1.CreateMutex("VELRINIXConnectSettings");
            this.m_hBackupSettingsMutex = Module1.CreateMutex("VELRINIXBackupSettings");
            this.m_oBackupManager = new AutoBackupUploadManager();
            // Captured on the constructing thread; when it is null, bwAutobackup_DoWork starts the
            // uploader directly from its own thread instead.
            this.m_oUiContext = SynchronizationContext.Current;
            // The manager lives as long as the window and is reused by every run, so it is
            // released only when the window is disposed.
            this.Disposed += delegate { this.m_oBackupManager.Dispose(); };
        }

        #region 自動バックアップ実行
        /// <summary>
        /// The run: finds the folder pair of this history, builds the upload tree from the PC folder
        /// (compared with the previous run's detail and, when the setting asks, with the files on the
        /// server), uploads on the uploader threads and waits for them.
        /// </summary>
        private unsafe void bwAutobackup_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            // The transfer start begins equal to the run start, and the start is written into the
            // history entry before anything can fail.
            this.m_tStartTime = Module1._time64(null);
            this.m_tTransferStartTime = this.m_tStartTime;
            this.m_p_cHistoryData->m_llStartTime = this.m_tStartTime;
            // Progress is sent as {negative field code, text}; code -1 carries the local start
            // time as text.
            worker.ReportProgress(0, new object[] { -1, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") });

            BackupFolderData* p_cFolder = this.findFolder();
            // A missing folder pair or an empty destination ID fails with code 1122, and a missing
            // source directory fails with 1123; bwAutobackup_RunWorkerCompleted reads these codes
            // from the exception message.
            if (null == p_cFolder || null == p_cFolder->m_sToFolderId || '\0' == *p_cFolder->m_sToFolderId)
                throw new Exception("1122");
            string sFromPath = Module1.str(p_cFolder->m_sFromPath);
            if (string.IsNullOrEmpty(sFromPath) || !Directory.Exists(sFromPath))
                throw new Exception("1123");
            worker.ReportProgress(0, new object[] { -3, sFromPath });
            // The ?? "" covers a null destination path, so the header field is set to empty rather
            // than null.
            worker.ReportProgress(0, new object[] { -4, Module1.str(p_cFolder->m_sToFolderPath) ?? "" });

            // The entry is put back to state '0' (shown as running) with an empty result and
            // message before any upload starts.
            Module1.HistoryData_setStatus(this.m_p_cHistoryData, '0');
            Module1.HistoryData_setResultFlg(this.m_p_cHistoryData, '\0');
            Module1.set(ref this.m_p_cHistoryData->m_sMessage, "");
            Module1.HistoryData_setFromPath(this.m_p_cHistoryData, p_cFolder->m_sFromPath);

            string sAccountId = Module1.str(this.m_p_cLoginData->m_sAccountId);
            char* pa_chSessionId = Module1.getjsessionid(this.m_p_cConnectSettings);
            AutoBackupUploadManager oManager = this.m_oBackupManager;
            // Reset comes before BeginUpdate because the same manager was used by any earlier run
            // of this window.
            oManager.Reset();
            int rc = oManager.BeginUpdate(this.m_p_cLoginData->m_sAccountId, pa_chSessionId, this.m_p_cConnectSettings, this.m_p_cBackupSettings, this.m_p_cClientData, this.m_p_cHistoryData, this);
            if (0 != rc) throw new Exception(Convert.ToString(rc));
            oManager.SetTopDirFileID(Module1.str(p_cFolder->m_sToFolderId));

            HashSet<string> oServerFiles = null;
            // Server paths are fetched only when the setting asks for them; otherwise BuildTree
            // receives null.
            if (AutoBackupConnection.CheckServerFileExistence(this.m_p_cBackupSettings))
            {
                rc = AAutoBackupUploader.GetServerRelativePathSet(Module1.str(p_cFolder->m_sToFolderId), out oServerFiles);
                if (0 != rc) throw new Exception(Convert.ToString(rc));
            }
            rc = oManager.BuildTree(sFromPath, sAccountId, this.m_p_sClientAutobackupId, Module1.BackupSettings__isHiddenFile(this.m_p_cBackupSettings), oServerFiles);
            if (0 != rc) throw new Exception(Convert.ToString(rc));

            this.m_lFileCount = oManager.GetTotalCount();
            this.m_llFileSize = oManager.GetTotalFileSize();
            this.m_lCompletedFileCount = 0;
            this.m_llCompletedFileSize = 0;
            // Each array has one extra slot, so a tree with 0 files still gets a valid allocation.
            // Slot i belongs to entry i of the manager's file list, which is the index
            // dispFileList reads.
            this.m_pa_iSituationList = (int*)Module1.@new((uint)((this.m_lFileCount + 1) * sizeof(int)));
            this.m_pa_iStatusList = (int*)Module1.@new((uint)((this.m_lFileCount + 1) * sizeof(int)));
            this.m_pa_iErrorStatusList = (int*)Module1.@new((uint)((this.m_lFileCount + 1) * sizeof(int)));
            for (int i = 0; i < this.m_lFileCount; i++)
            {
                // The char '0' is stored as an int, which statusLabelOf turns into the not-run
                // label. The progress array is left unfilled here.
                this.m_pa_iStatusList[i] = '0';
                this.m_pa_iErrorStatusList[i] = '0';
            }
            worker.ReportProgress(0, new object[] { -5, Convert.ToString(this.m_lFileCount) });
            worker.ReportProgress(0, new object[] { -6, Convert.ToString(this.m_llFileSize) });
            // Set only after the arrays are filled, because dispFileList reads them as soon as
            // this flag is 1.
            Interlocked.Exchange(ref this.m_iReadyForDispFileList, 1);
            worker.ReportProgress(0, new object[] { -8, null });

            // The uploader thread is started on the UI thread so that its progress reaches the
            // list there.
            VELRINIXBackgroundBackupWorker oUploader = new VELRINIXBackgroundBackupWorker();
            oUploader.WorkerReportsProgress = true;
            oUploader.WorkerSupportsCancellation = true;
            oUploader.DoWork += new DoWorkEventHandler(this.bwUpload_DoWork);
            oUploader.ProgressChanged += new ProgressChangedEventHandler(this.bwUpload_ProgressChanged);
            oUploader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwUpload_RunWorkerCompleted);
            // Locked because bwAutobackup_RunWorkerCompleted clears the same list from the UI
            // thread.
            lock (this.m_oUploaderThread)
            {
                this.m_oUploaderThread.Add(oUploader);
            }
            if (null != this.m_oUiContext)
                this.m_oUiContext.Send(delegate { oUploader.RunWorkerAsync(); }, null);
            else
                oUploader.RunWorkerAsync();
            // Waits without a timeout; the run goes on only when the uploader signals completion.
            oUploader.GetCompleteEvent().WaitOne();

            // EndUpdate runs before the error check, so the manager is closed after a stopped run
            // as well as a complete one.
            oManager.EndUpdate();
            // A stopping error recorded by DoAllUpload outranks cancellation: throwing it makes
            // e.Error set, so the cancel flag is not set here.
            if (0 != this.m_iAutobackupErrorCode)
                throw new Exception(Convert.ToString(this.m_iAutobackupErrorCode));
            if (this.m_bAutobackupCancellationPending)
                e.Cancel = true;
        }

        /// <summary>
        /// The uploader thread: uploads every uploader of the tree in order; a file that fails is
        /// skipped (error skip) and the run goes on, except for errors that stop every upload.
        /// </summary>
        private unsafe void DoAllUpload(VELRINIXBackgroundBackupWorker worker, DoWorkEventArgs e)
        {
            AutoBackupUploadManager oManager = this.m_oBackupManager;
            AAutoBackupUploader pNext;
            int iRC;
            char chStatus, chErrorStatus;
            // GetNext returns null when no uploaders remain and reports, through the pointers, the
            // item's code, state and error state.
            while (null != (pNext = oManager.GetNext(&iRC, &chStatus, &chErrorStatus)))
            {
                // Cancellation is checked before each item, so items not yet taken stay uncounted.
                if (this.IsCanceled())
                {
                    break;
                }
                // The per-item completed size starts at 0 for each uploader.
                this.m_llItemCompletedFileSize = 0;
                if (0 != iRC)
                {
                    // Not uploadable (an error in its parent folder): recorded as failed.
                    pNext.SkipUpload(chStatus, chErrorStatus, worker);
                    UpdateUIErrStatus(pNext, iRC, worker);
                    this.m_bErrorSkipFlg = true;
                    // Incremented with Interlocked because the UI thread reads the count while
                    // this worker updates it.
                    Interlocked.Increment(ref this.m_lCompletedFileCount);
                    continue;
                }
                if ('4' == chStatus)
                {
                    // A folder of an earlier run: nothing to upload.
                    pNext.SkipUpload(chStatus, chErrorStatus, worker);
                    UpdateUIStatus(pNext, chStatus, worker);
                    Interlocked.Increment(ref this.m_lCompletedFileCount);
                    continue;
                }
                // The row is given state '3' before Upload, which blocks until the file is done.
                UpdateUIStatus(pNext, '3', worker);
                iRC = oManager.Upload(pNext, worker, e);
                // The continue skips the count, so the item is counted once, when GetNext hands it
                // out again.
                if (9009 == iRC)
                {
                    // Queued again behind its parent folder.
                    continue;
                }
                BackupFileData* p_cData = pNext.GetBackupFileData();
                if (0 == iRC)
                {
                    // The file's completion state is turned into its label by statusLabelOf before
                    // it reaches the row.
                    UpdateUIStatus(pNext, (char)statusLabelOf((char)p_cData->GetStatusAtComplete()), worker);
                }
                else
                {
                    UpdateUIErrStatus(pNext, iRC, worker);
                    this.m_bErrorSkipFlg = true;
                    // Errors that every later upload would meet stop the run.
                    if (Module1.isCommunicationError(iRC) || 1022 == iRC || 9006 == iRC || 1132 == iRC || 1133 == iRC)
                    {
                        this.m_iAutobackupErrorCode = iRC;
                        worker.ReportProgress(0, new ProgressStatus(FBSRESID.LBLSTATUS_UNFINISHED, p_cData->GetErrorStatus(), pNext.GetIndexInList()));
                        break;
                    }
                }
                // Reached on success and on a skippable failure, so both count as finished files.
                Interlocked.Increment(ref this.m_lCompletedFileCount);
            }
        }

        private unsafe void bwAutobackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared before the disposed check, so a window closed during a run still drops its
            // busy flag and its uploader list.
            this.m_bAutobackupIsBusy = false;
            lock (this.m_oUploaderThread)
            {
                this.m_oUploaderThread.Clear();
            }
            if (this.IsDisposed)
                return;
            if (null != e.Error)
            {
                int rc;
                // A message that is not a number, from any other exception, becomes code 9003.
                if (!int.TryParse(e.Error.Message, out rc))
                    rc = 9003;
                this.m_iAutobackupErrorCode = rc;
                SetMemberErrFlg(rc);
            }
            else if (e.Cancelled || this.m_bAutobackupCancellationPending)
            {
                // Set here as well when only e.Cancelled is true, because the end step reads only
                // this flag.
                this.m_bAutobackupCancellationPending = true;
            }
            // Reached on success, error and cancellation alike, so every run gets an end step.
            this.asyncAutobackupEnd();
        }

        /// <summary>
        /// The end of a run: the history entry gets its state ('1' done, '2' interrupted; result '9'
        /// on an error), the file count and, when done, a message (its end time: the open history
        /// reads a stopped run without one as interrupted); the run's detail and the history list
        /// are saved.
        /// </summary>
        private unsafe void bwAutobackupEnd_DoWork(object sender, DoWorkEventArgs e)
        {
            int rc;
            char* pa_chAccountId = this.m_p_cLoginData->m_sAccountId;
            // An interruption is a cancellation or a stopping error. Files skipped on error alone
            // still leave the state at '1' (done).
            bool bInterrupted = this.m_bAutobackupCancellationPending || 0 != this.m_iAutobackupErrorCode;
            Module1.HistoryData_setStatus(this.m_p_cHistoryData, bInterrupted ? '2' : '1');
            // Errors win over cancellation: a cancelled run that skipped a file gets result '9',
            // not the cancel code.
            if (0 != this.m_iAutobackupErrorCode || this.m_bErrorSkipFlg)
                Module1.HistoryData_setResultFlg(this.m_p_cHistoryData, '9');
            else if (this.m_bAutobackupCancellationPending)
                Module1.HistoryData_setResultFlg(this.m_p_cHistoryData, (char)FBSRESID.RESULTCODE_CANCEL);
            this.m_p_cHistoryData->m_chCancelFlg = this.m_bAutobackupCancellationPending ? '1' : '\0';
            // The count and size come from the whole built tree (set in bwAutobackup_DoWork), not
            // from the completed totals.
            this.m_p_cHistoryData->m_iCount = this.m_oBackupManager.GetTotalCount();
            this.m_p_cHistoryData->m_llSize = this.m_llFileSize;
            this.m_p_cHistoryData->m_llEndTime = Module1._time64(null);
            // An interrupted run gets an empty message; a done run gets its end time as text.
            Module1.set(ref this.m_p_cHistoryData->m_sMessage, bInterrupted ? "" : VELRINIXBackupStateForm.dateText(this.m_p_cHistoryData->m_llEndTime, "yyyy/MM/dd HH:mm:ss"));
            this.m_p_cHistoryData->m_chSelectFileList = '1';
            // The ID string is pinned so that its chars can be passed as a pointer.
            fixed (char* pa_chId = this.m_p_sClientAutobackupId)
            {
                rc = this.m_oBackupManager.SaveBackupHistoryDetailList(pa_chAccountId, pa_chId);
            }
            // The detail is saved first; if that save fails, the history list is not saved.
            if (0 != rc)
                throw new Exception(Convert.ToString(rc));
            if (null != this.m_p_cBackupHistoryList)
            {
                rc = Module1.HistoryList_saveBackupHistory(this.m_p_cBackupHistoryList, pa_chAccountId);
                if (0 != rc)
                    throw new Exception(Convert.ToString(rc));
            }
        }

        /// <summary>
        /// The run is over: the window leaves the running modes, the status shows the result, and
        /// the management and the caller are told.
        /// </summary>
        private unsafe void autobackupCompleted()
        {
            if (this.tmrStatus.Enabled)
                this.tmrStatus.Enabled = false;
            long nowTime = Module1._time64(null);
            // Elapsed time is measured from m_tStartTime, the start of the run.
            dispStatus(this.m_lFileCount, this.m_lCompletedFileCount, Module1._difftime64(nowTime, this.m_tStartTime), this.m_llCompletedFileSize);
            // The bar and percent are set to full even when the run was interrupted.
            this.pbWholeSituation.Value = 100;
            ((TextBox)this.lblWholeSituation).Text = "100%";
            ((TextBox)this.lblBackupEndAt).Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            // Mode '0' takes the window out of the management's running checks (checkBackupExec
            // and searchExecIdx).
            this.m_chMode = '0';
            // When either folder setting was flagged, the result becomes '1' and auto-backup is
            // turned off.
            if (this.m_bSettingsFraudToFolder || this.m_bSettingsFraudFromFolder)
            {
                Module1.HistoryData_setResultFlg(this.m_p_cHistoryData, '1');
                DisableAutoBackup();
            }
            this.changeIconNormal();
            // The management callback is raised before BackupCompleted.
            if (null != this.BackupManagementCallback)
                this.BackupManagementCallback(this, EventArgs.Empty);
            if (null != this.BackupCompleted)
                this.BackupCompleted(this, EventArgs.Empty);
            // A hidden window is disposed, which also disposes its upload manager through the
            // handler added in the constructor.
            if (this.Visible)
                dispFileList();
            else
                this.Dispose();
        }
        #endregion

        #region 履歴詳細
        /// <summary>Loads the detail of a finished run (mode '4') and keeps the entries the filter selects.</summary>
        private unsafe void bwAutobackupHistoryDetail_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            if (null == this.m_p_cBackupFileList)
            {
                // The list is allocated and constructed only once; later loads reuse it.
                BackupFileList* p = (BackupFileList*)Module1.@new(64);
                this.m_p_cBackupFileList = p->Construct();
            }
            int rc = Module1.BackupFileList__load(this.m_p_cBackupFileList, Module1.str(this.m_p_cLoginData->m_sAccountId), this.m_p_sClientAutobackupId);
            if (0 != rc)
                throw new Exception(Convert.ToString(rc));
            // Cancellation is checked only after the load has finished.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            worker.ReportProgress(0, new object[] { -1 });
        }

        /// <summary>The folder pair of this window's backup ID in the settings, or null.</summary>
        private unsafe BackupFolderData* findFolder()
        {
            for (int i = 0; i < Module1.BackupSettings_getFolderCount(this.m_p_cBackupSettings); i++)
            {
                // The first folder pair whose ID matches wins.
                if (new string(Module1.BackupFolderData_getClientAutobackupId(Module1.BackupSettings_getFolderData(this.m_p_cBackupSettings, i))) == this.m_p_sClientAutobackupId)
                    return Module1.BackupSettings_getFolderData(this.m_p_cBackupSettings, i);
            }
            return null;
        }

        /// <summary>Shows the header of a finished run.</summary>
        private unsafe int dispHistoryData(HistoryData* p_cHistoryData)
        {
            ((TextBox)this.lblFromFolder).Text = Module1.str(Module1.HistoryData_getFromPath(p_cHistoryData)) ?? "";
            // When the folder pair has left the settings, the destination field is left unchanged.
            BackupFolderData* p_cFolder = this.findFolder();
            if (null != p_cFolder)
                ((TextBox)this.lblToFolder).Text = Module1.str(p_cFolder->m_sToFolderPath) ?? "";
            ((TextBox)this.lblBackupStartAt).Text = VELRINIXBackupStateForm.dateText(p_cHistoryData->m_llStartTime, "yyyy/MM/dd HH:mm:ss");
            ((TextBox)this.lblBackupEndAt).Text = VELRINIXBackupStateForm.dateText(p_cHistoryData->m_llEndTime, "yyyy/MM/dd HH:mm:ss");
            // Count and size are taken from the loaded file list, so m_p_cBackupFileList must be
            // loaded before this call.
            long llSize = 0;
            int iCount = Module1.BackupFileList__getCount(this.m_p_cBackupFileList);
            for (int i = 0; i < iCount; i++)
                llSize += Module1.BackupFileList__getAt(this.m_p_cBackupFileList, i)->m_llFileSize;
            ((TextBox)this.lblBackupFileCount).Text = Convert.ToString(iCount);
            ((TextBox)this.lblBackupFileSizeText).Text = Convert.ToString(llSize);
            char chStatus = Module1.HistoryData__getStatus(p_cHistoryData);
            // A temporary label renders the state; the text of its second child control is copied
            // into the status field with line breaks turned into spaces.
            using (VELRINIXStatusLabel cState = new VELRINIXStatusLabel(120, 20))
            {
                cState.setStatus(VELRINIXBackupStateForm.statusLabelOf(chStatus, FBSRESID.LBLSTATUS_RUNNING), Module1.HistoryData__getResult(p_cHistoryData));
                ((TextBox)this.lblStatus).Text = cState.Controls[1].Text.Replace("\r\n", " ");
            }
            return 0;
        }

        /// <summary>Whether an entry passes the status filter of the history detail.</summary>
        private unsafe bool isFilteredIn(BackupFileData* p_cData)
        {
            // A '0' in the first slot means no status filter. Example: status slots {'1','0'} and
            // error slots {'0'} let through every file whose completion state is '1', whatever its
            // error state.
            if ('0' == this.m_pa_chFilteringStatusList[0])
                return true;
            bool bStatus = false;
            for (int i = 0; '0' != this.m_pa_chFilteringStatusList[i] && i < 8; i++)
                bStatus |= this.m_pa_chFilteringStatusList[i] == (char)p_cData->GetStatusAtComplete();
            if (!bStatus)
                return false;
            if ('0' == this.m_pa_chFilteringErrorStatusList[0])
                return true;
            // Error states are compared only for files that passed the status filter.
            for (int i = 0; '0' != this.m_pa_chFilteringErrorStatusList[i] && i < 8; i++)
                if (this.m_pa_chFilteringErrorStatusList[i] == p_cData->GetErrorStatus())
                    return true;
            return false;
        }

        /// <summary>
        /// The state label of a file's state ('0' not run, '1' uploaded, '2' failed, '3'/'4' unchanged);
        /// a state label already (below '0') is kept.
        /// </summary>
        private static int statusLabelOf(char chStatus)
        {
            switch (chStatus)
            {
                case '0': return FBSRESID.LBLSTATUS_UNEXECUTED;
                case '1': return FBSRESID.LBLSTATUS_FINISHED;
                case '2': return FBSRESID.LBLSTATUS_UNFINISHED;
                case '3':
                case '4': return FBSRESID.LBLSTATUS_GUIDETOORIGINAL;
                // A char above '4', such as '5', gives 0.
                default: return chStatus < '0' ? chStatus : 0;
            }
        }

        /// <summary>
        /// Builds the rows of the current page: name, state and (during a run) progress of each file.
        /// </summary>
        private unsafe void dispFileList()
        {
            // CompareExchange with 0 and 0 is used only as an atomic read of the flag.
            if (0 == Interlocked.CompareExchange(ref this.m_iReadyForDispFileList, 0, 0))
                return;
            // During a run every entry of the manager's list is shown; otherwise the loaded
            // history list is used and the filter applies.
            BackupFileList* p_cList = this.m_bBackupMode ? this.m_oBackupManager.GetBackupFileList() : this.m_p_cBackupFileList;
            List<int> oIndexes = new List<int>();
            int iCount = Module1.BackupFileList__getCount(p_cList);
            for (int i = 0; i < iCount; i++)
                if (this.m_bBackupMode || this.isFilteredIn(Module1.BackupFileList__getAt(p_cList, i)))
                    oIndexes.Add(i);
            // Example: 250 entries give (250+99)/100 = 3 pages, and 0 entries still give 1 page.
            this.m_iAllPage = Math.Max(1, (oIndexes.Count + PAGE_ROWS - 1) / PAGE_ROWS);
            // An offset past the end, for example after the filter shrinks the list, sends the
            // view back to page 1.
            if (this.m_iOffset >= oIndexes.Count)
            {
                this.m_iOffset = 0;
                this.m_iPage = 1;
            }
            ((TextBox)this.lblPage).Text = this.m_iPage + "/" + this.m_iAllPage;
            this.m_lDisplayFilteringStatusIndex = this.m_lFilteringStatusIndex;

            this.pnlHistoryDetailList.SuspendLayout();
            this.pnlHistoryDetailList.Controls.Clear();
            // Example: 250 entries at offset 200 give 50 rows.
            int iRows = Math.Min(PAGE_ROWS, oIndexes.Count - this.m_iOffset);
            this.m_pa_lblStatusList = new VELRINIXStatusLabel[Math.Max(0, iRows)];
            this.m_pa_pbSituationList = new ProgressBar[Math.Max(0, iRows)];
            for (int iRow = 0; iRow < iRows; iRow++)
            {
                int idx = oIndexes[this.m_iOffset + iRow];
                BackupFileData* p_cData = Module1.BackupFileList__getAt(p_cList, idx);
                // Each row is 22 pixels high.
                int y = iRow * 22;
                Label lblName = new Label();
                lblName.AutoEllipsis = true;
                lblName.Location = new Point(0, y + 3);
                lblName.Size = new Size(420, 16);
                lblName.Text = Module1.str(p_cData->GetUploadRelativePath()) ?? "";
                VELRINIXStatusLabel lblState = new VELRINIXStatusLabel(120, 20);
                lblState.Location = new Point(430, y);
                char chStatus = (char)p_cData->GetStatusAtComplete();
                char chError = p_cData->GetErrorStatus();
                // During a run, the per-index arrays filled by the upload override the saved
                // completion state.
                if (this.m_bBackupMode && null != this.m_pa_iStatusList)
                {
                    chStatus = (char)this.m_pa_iStatusList[idx];
                    chError = (char)this.m_pa_iErrorStatusList[idx];
                }
                lblState.setStatus(statusLabelOf(chStatus), chError);
                ProgressBar pbSituation = new ProgressBar();
                pbSituation.Location = new Point(560, y + 3);
                pbSituation.Size = new Size(100, 14);
                pbSituation.Visible = this.m_bBackupMode;
                if (this.m_bBackupMode && null != this.m_pa_iSituationList)
                    pbSituation.Value = Math.Max(0, Math.Min(100, this.m_pa_iSituationList[idx]));
                this.pnlHistoryDetailList.Controls.Add(lblName);
                this.pnlHistoryDetailList.Controls.Add(lblState);
                this.pnlHistoryDetailList.Controls.Add(pbSituation);
                // The labels and bars are kept by row position on this page.
                this.m_pa_lblStatusList[iRow] = lblState;
                this.m_pa_pbSituationList[iRow] = pbSituation;
            }
            this.pnlHistoryDetailList.ResumeLayout(false);
            hideProcessingScreen();
        }
        #endregion
    }
}
