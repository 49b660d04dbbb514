/*
 * Coordinates a backup run: it owns a native file list and updater allocated with AllocHGlobal, a
 * dictionary of uploaders waiting to upload, and three events for get-next, cancel and complete.
 * BeginUpdate passes the shared settings to every uploader and initialises the updater. After each
 * upload attempt, Reschedule uses the return code to mark the item uploaded, requeue it, or spread
 * an error to its siblings. Reset restores counters, the dictionary, the native objects and the
 * events for another run, and Dispose or the finalizer frees the native memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

partial class AutoBackupUploadManager : IDisposable
{
    private long m_llTotalFileSize;
    private int m_lTotalCount;
    private int m_iNowUploadingCount;
    private unsafe BackupFileList* m_pBackupFileList;
    private unsafe AutoBackupInfo* m_pUpdator;
    private object m_oUpdateLock;
    /// <summary>
    /// Ordered by UploaderComparer, so items are grouped by state and then by hierarchy index; an
    /// uploader's key changes whenever its state changes.
    /// </summary>
    private SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> m_oWaitingToUploadDic;
    private AutoResetEvent m_oGetNextEvent;
    private ManualResetEvent m_oCanceledEvent;
    private ManualResetEvent m_oCompleteEvent;
    /// <summary>
    /// The array order is get-next, canceled, complete, which is the index a WaitAny-style wait on
    /// it returns.
    /// </summary>
    private WaitHandle[] m_oWaitHandles;

    public unsafe AutoBackupUploadManager()
    {
        BackupFileList* pFileList;
        AutoBackupInfo* pInfo;
        this.m_oWaitingToUploadDic = new SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader>(new UploaderComparer());
        // If Construct throws, the raw block is freed and the exception is rethrown, so that block
        // is not leaked.
        pFileList = (BackupFileList*)Marshal.AllocHGlobal(64);
        try
        {
            this.m_pBackupFileList = pFileList->Construct();
        }
        catch
        {
            Marshal.FreeHGlobal((IntPtr)pFileList);
            throw;
        }
        pInfo = (AutoBackupInfo*)Marshal.AllocHGlobal(8);
        try
        {
            this.m_pUpdator = pInfo->Construct();
        }
        catch
        {
            Marshal.FreeHGlobal((IntPtr)pInfo);
            throw;
        }
        this.m_oUpdateLock = new object();
        this.m_oGetNextEvent = new AutoResetEvent(false);
        this.m_oCanceledEvent = new ManualResetEvent(false);
        this.m_oCompleteEvent = new ManualResetEvent(false);
        this.m_oWaitHandles = new WaitHandle[] { this.m_oGetNextEvent, this.m_oCanceledEvent, this.m_oCompleteEvent };
        // Reset dereferences both native pointers, so it can run only after both allocations have
        // succeeded.
        this.Reset();
    }

    public unsafe int BeginUpdate(char* pa_chAccountId, char* pa_chSessionId, ConnectSettings* p_cConnectSettings, BackupSettings* p_cBackupSettings, ClientData* p_cClientData, HistoryData* p_cHistoryData, IAutoBackupObserver pObserver)
    {
        AAutoBackupUploader.setBackupSettings(pa_chSessionId, p_cConnectSettings, p_cBackupSettings, p_cClientData, p_cHistoryData, pObserver);
        return this.m_pUpdator->Init(pa_chAccountId, p_cHistoryData->GetUseConnectionCount());
    }

    /// <summary>
    /// The event is manual-reset and stays signalled until Reset clears it.
    /// </summary>
    public void Cancel()
    {
        this.m_oCanceledEvent.Set();
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.OnDispose();
        }
        else
        {
            this.OnFinalize();
        }
    }

    ~AutoBackupUploadManager()
    {
        this.Dispose(false);
    }

    private void OnFinalize()
    {
        this.DeleteObject();
    }

    private void OnDispose()
    {
        this.DeleteObject();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Frees the file list and the updater built in the constructor; a second call does nothing.
    /// </summary>
    private unsafe void DeleteObject()
    {
        if (null != this.m_pBackupFileList)
        {
            Module1.BackupFileList__deleteAll(this.m_pBackupFileList);
            Marshal.FreeHGlobal((IntPtr)this.m_pBackupFileList);
            this.m_pBackupFileList = null;
        }
        if (null != this.m_pUpdator)
        {
            // The updater's GCHandle is freed while the block holding it is still valid, before
            // the block itself is released.
            GCHandle.FromIntPtr(this.m_pUpdator->m_hInfo).Free();
            Marshal.FreeHGlobal((IntPtr)this.m_pUpdator);
            this.m_pUpdator = null;
        }
    }

    public unsafe void EndUpdate()
    {
        this.m_pUpdator->Release();
    }

    public long GetTotalFileSize()
    {
        return this.m_llTotalFileSize;
    }

    public int GetTotalCount()
    {
        return this.m_lTotalCount;
    }

    /// <summary>
    /// WaitingToUpload returns true and leaves the outputs untouched; PrevUploadedDir fills '4'/'0'
    /// with rc 0, and any other state fills '2'/'9' with 9003.
    /// </summary>
    private unsafe bool IsUploadableState(AutoBackupUploadState oUploaderState, int* p_iRC, char* p_chStatus, char* p_chErrorStatus)
    {
        if (AutoBackupUploadState.WaitingToUpload == oUploaderState)
        {
            return true;
        }
        if (AutoBackupUploadState.PrevUploadedDir == oUploaderState)
        {
            *p_chStatus = '4';
            *p_chErrorStatus = '0';
            *p_iRC = 0;
        }
        else
        {
            *p_chStatus = '2';
            *p_chErrorStatus = '9';
            *p_iRC = 9003;
        }
        return false;
    }

    /// <summary>
    /// 0 marks the item Uploaded without requeueing it. 9009 requeues the item. 9010 becomes 9009
    /// only if the parent was PrevUploadedDir before the upload, otherwise 9003 with no sibling
    /// error step. Any other code marks the siblings' error state.
    /// </summary>
    private int Reschedule(AAutoBackupUploader pUploader, int iRC, AutoBackupUploadState oBeforeParentState, AutoBackupUploadState oAfterParentState)
    {
        switch (iRC)
        {
            case 0:
                pUploader.SetUploadState(AutoBackupUploadState.Uploaded);
                break;

            case 9009:
                pUploader.AddToDic(this.m_oWaitingToUploadDic);
                break;

            case 9010:
                iRC = 9009;
                if (oBeforeParentState != AutoBackupUploadState.PrevUploadedDir)
                {
                    iRC = 9003;
                    break;
                }
                switch (oAfterParentState)
                {
                    case AutoBackupUploadState.Uploaded:
                    case AutoBackupUploadState.WaitingToUpload:
                        pUploader.AddToDic(this.m_oWaitingToUploadDic);
                        break;

                    // The parent is still PrevUploadedDir, so its siblings and ancestors are moved
                    // to waiting before this item is requeued behind them.
                    case AutoBackupUploadState.PrevUploadedDir:
                        pUploader.GetParent().ExpandWaitingToUploadState(this.m_oWaitingToUploadDic);
                        pUploader.AddToDic(this.m_oWaitingToUploadDic);
                        break;

                    default:
                        iRC = 9003;
                        break;
                }
                break;

            default:
                pUploader.SetSiblingsErrorStateInDictionary(this.m_oWaitingToUploadDic);
                break;
        }
        return iRC;
    }

    public unsafe void Reset()
    {
        this.m_llTotalFileSize = 0;
        this.m_lTotalCount = 0;
        this.m_iNowUploadingCount = 0;
        this.m_oWaitingToUploadDic.Clear();
        this.m_pBackupFileList->Init();
        this.m_pUpdator->Reset();
        this.m_oGetNextEvent.Reset();
        this.m_oCanceledEvent.Reset();
        this.m_oCompleteEvent.Reset();
        // Forces a full garbage collection after clearing, which also lets finalizers of released
        // uploaders become eligible to run.
        GC.Collect();
    }

    public unsafe BackupFileList* GetBackupFileList()
    {
        return this.m_pBackupFileList;
    }

    public unsafe int SaveBackupHistoryDetailList(char* pa_chAccountId, char* pa_chClientBackupId)
    {
        return this.m_pBackupFileList->EndUpdate(pa_chAccountId, pa_chClientBackupId);
    }

    public void SetTopDirFileID(string oFileID)
    {
        AAutoBackupUploader.SetTopDirFileID(oFileID);
    }

    public unsafe void Dump(StreamWriter writer)
    {
        this.m_pBackupFileList->Dump(writer);
    }

    private class UploaderComparer : IComparer<Tuple<int, AutoBackupUploadState>>
    {
        /// <summary>
        /// State is compared first by enum value, then hierarchy index in ascending order; for
        /// example (3,S) vs (7,S) gives -1. Equal pairs return 0, which makes a duplicate Add
        /// throw.
        /// </summary>
        public int Compare(Tuple<int, AutoBackupUploadState> x, Tuple<int, AutoBackupUploadState> y)
        {
            int num2;
            int num3;
            if (x.Item2 == y.Item2)
            {
                if (x.Item1 < y.Item1)
                {
                    num2 = -1;
                }
                else
                {
                    num2 = (x.Item1 > y.Item1) ? 1 : 0;
                }
                return num2;
            }
            num3 = -1;
            if (x.Item2 >= y.Item2)
            {
                num3 = -num3;
            }
            return num3;
        }
    }
}
