/*
 * Runs one backup item's upload against a native BackupFileData record and tracks where the item
 * sits in a shared scheduling dictionary. Upload prepares the record, asks the subclass whether
 * the item is a target, then branches on the parent's state: it uploads through the subclass,
 * defers with 9009/9010, or records an error. Settings, the observer and the top folder ID are
 * static, so every uploader shares them, and setBackupSettings must run before any upload.
 * Dictionary keys pair the hierarchy index with the current state, so state changes on queued
 * items go through SetUploadStateInDictionary to keep the key valid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

abstract partial class AAutoBackupUploader : IDisposable
{
    /// <summary>
    /// Static native pointers shared by all instances and assigned only through setBackupSettings;
    /// this class stores them and never frees them.
    /// </summary>
    protected static unsafe char* m_pa_chSessionId;
    protected static unsafe ConnectSettings* m_p_cConnectSettings;
    protected static unsafe BackupSettings* m_p_cBackupSettings;
    protected static unsafe ClientData* m_p_cClientData;
    protected static unsafe HistoryData* m_p_cHistoryData;
    protected static IAutoBackupObserver m_pObserver;
    protected static string m_pTopDirFileID;
    /// <summary>
    /// Native record for this item; Upload, GetFileID, setNoAuthority and Dump dereference it, so
    /// it must be set before they run.
    /// </summary>
    protected unsafe BackupFileData* m_pBackupFileData;
    protected AutoBackupDirUploader m_oParentUploader;
    /// <summary>
    /// Guarded by lock(this) in the getter and setter, and it forms half of the dictionary key, so
    /// changing it moves the key.
    /// </summary>
    protected AutoBackupUploadState m_oUploadState;
    /// <summary>
    /// Index reported with progress to the UI; starts at -1.
    /// </summary>
    protected int m_lIndex;
    protected int m_iHierarchyIndex;
    protected AutoBackupCompareInfo m_pCompareInfo;
    /// <summary>
    /// Filled by SetServerFileExistence from an exact match of the upload relative path.
    /// </summary>
    protected bool m_bFileOnServerState;

    /// <summary>
    /// Dispose passes true and the finalizer passes false, so OnDispose and OnFinalize each run
    /// only on their own path.
    /// </summary>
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

    ~AAutoBackupUploader()
    {
        this.Dispose(false);
    }

    private void OnFinalize()
    {
    }

    private void OnDispose()
    {
    }

    static unsafe AAutoBackupUploader()
    {
        m_pa_chSessionId = null;
        m_p_cConnectSettings = null;
        m_p_cBackupSettings = null;
        m_p_cClientData = null;
        m_p_cHistoryData = null;
        m_pObserver = null;
        m_pTopDirFileID = null;
    }

    /// <summary>
    /// Every new uploader starts waiting with no parent; the parent and record stay null until set
    /// elsewhere, and both indexes stay -1 until assigned.
    /// </summary>
    public unsafe AAutoBackupUploader()
    {
        this.m_oUploadState = AutoBackupUploadState.WaitingToUpload;
        this.m_pBackupFileData = null;
        this.m_pCompareInfo = null;
        this.m_oParentUploader = null;
        this.m_bFileOnServerState = false;
        this.m_lIndex = -1;
        this.m_iHierarchyIndex = -1;
    }

    public static unsafe void setBackupSettings(char* pa_chSessionId, ConnectSettings* p_cConnectSettings, BackupSettings* p_cBackupSettings, ClientData* p_cClientData, HistoryData* p_cHistoryData, IAutoBackupObserver pObserver)
    {
        m_pa_chSessionId = pa_chSessionId;
        m_p_cConnectSettings = p_cConnectSettings;
        m_p_cBackupSettings = p_cBackupSettings;
        m_p_cClientData = p_cClientData;
        m_p_cHistoryData = p_cHistoryData;
        m_pObserver = pObserver;
    }

    public static void SetTopDirFileID(string oFileID)
    {
        m_pTopDirFileID = oFileID;
    }

    /// <summary>
    /// If an equal key already exists (same hierarchy index and state under the manager's
    /// comparer), Add throws and the catch drops it, so this item is not inserted.
    /// </summary>
    public void AddToDic(SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> dic)
    {
        Tuple<int, AutoBackupUploadState> item;
        item = new Tuple<int, AutoBackupUploadState>(this.m_iHierarchyIndex, this.m_oUploadState);
        try
        {
            dic.Add(item, this);
        }
        catch (Exception)
        {
        }
    }

    protected abstract int UploadSub(BackgroundWorker pbgWorker, DoWorkEventArgs e);
    protected abstract void setTargetSub(bool serverFileExistsCheckFlg);
    public abstract void SetSiblingsErrorStateInDictionary(SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> dic);
    public abstract bool TurnSiblingsPrevUploadToWaitingToUpload(SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> dic);
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Sibling expansion runs first, then the ancestor walk, which also switches this item to
    /// WaitingToUpload.
    /// </summary>
    public void ExpandWaitingToUploadState(SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> dic)
    {
        this.TurnSiblingsPrevUploadToWaitingToUpload(dic);
        this.TurnAncestorPrevUploadToWaitingToUpload(dic);
    }

    public unsafe string GetFileID()
    {
        return new string(this.m_pBackupFileData->GetFolderFileId());
    }

    public int GetIndexInList()
    {
        return this.m_lIndex;
    }

    public unsafe BackupFileData* GetBackupFileData()
    {
        return this.m_pBackupFileData;
    }

    public unsafe void setNoAuthority(bool bNoAuthority)
    {
        this.m_pBackupFileData->SetIsNoAuthority(bNoAuthority);
    }

    /// <summary>
    /// Sets the status to '2' before any work, so an early return or exception leaves that value
    /// unless setTarget changes it; flag decides whether the finally block reports 100% progress,
    /// and it stays false for attribute failures and WaitingToUpload deferrals.
    /// </summary>
    public unsafe int Upload(AutoBackupUploadState oParentUploadState, bool* pbIsBackupTarget, BackgroundWorker pbgWorker, DoWorkEventArgs e)
    {
        int num1;
        char ch1;
        char ch2;
        bool flag;
        BackupFileData* dataRef1;
        flag = false;
        num1 = 9003;
        try
        {
            dataRef1 = this.m_pBackupFileData;
            dataRef1->SetStatusAtComplete('2');
            *pbIsBackupTarget = false;
            // A nonzero code from the native attribute refresh is returned as is, with no status
            // update and no progress report.
            num1 = this.UpdateFileAttributes();
            if (0 != num1)
            {
                return num1;
            }
            *pbIsBackupTarget = this.setTarget();
            // A non-target counts as finished: 0 is returned and progress is still reported.
            if (!*pbIsBackupTarget)
            {
                flag = true;
                return 0;
            }
            switch (oParentUploadState)
            {
                case AutoBackupUploadState.Uploaded:
                    num1 = this.UploadSub(pbgWorker, e);
                    if (0 == num1)
                    {
                        ch1 = '1';
                        ch2 = '0';
                    }
                    else
                    {
                        ch1 = '2';
                        ch2 = AAutoBackupUploader.RcToErrorStatus(num1);
                    }
                    flag = true;
                    break;

                // The parent has not been uploaded yet, so nothing is sent; 9009 tells the
                // manager's Reschedule to put this item back in the queue.
                case AutoBackupUploadState.WaitingToUpload:
                    ch1 = '0';
                    ch2 = '0';
                    num1 = 9009;
                    break;

                case AutoBackupUploadState.PrevUploadedDir:
                    num1 = this.UploadSub(pbgWorker, e);
                    // 1106 from the subclass in this state becomes 9010 and resets both status
                    // chars to '0', so the manager can reschedule based on the parent's state
                    // instead of treating it as an error.
                    if (1106 == num1)
                    {
                        ch1 = '0';
                        ch2 = '0';
                        num1 = 9010;
                        break;
                    }
                    if (0 == num1)
                    {
                        ch1 = '1';
                        ch2 = '0';
                    }
                    else
                    {
                        ch1 = '2';
                        ch2 = AAutoBackupUploader.RcToErrorStatus(num1);
                    }
                    flag = true;
                    break;

                // Any other parent state records '2'/'9' and returns 9003, the same values
                // IsUploadableState uses for unexpected states.
                default:
                    ch1 = '2';
                    ch2 = '9';
                    num1 = 9003;
                    flag = true;
                    break;
            }
            dataRef1->SetStatusAtComplete(ch1);
            dataRef1->SetErrorStatus(ch2);
        }
        catch (Exception)
        {
            num1 = 9003;
        }
        finally
        {
            if (flag)
            {
                this.NotifyUIProgress(pbgWorker, 100);
            }
        }
        return num1;
    }

    /// <summary>
    /// Groups return codes into error-status chars, and the checks run in order, so listed codes
    /// win over the communication-error test; for example 1042 gives '4', 1012 gives '3', 9004
    /// gives '6', 1030 gives '1', and an unlisted non-communication code gives '9'.
    /// </summary>
    private static char RcToErrorStatus(int rc)
    {
        if ((1033 == rc) || (1042 == rc) || (1043 == rc) || (1061 == rc) || (1107 == rc) || (1097 == rc) || (1091 == rc))
        {
            return '4';
        }
        if ((1058 == rc) || (1059 == rc) || (1060 == rc) || (1012 == rc))
        {
            return '3';
        }
        if (1022 == rc)
        {
            return '2';
        }
        if (AutoBackupConnection.IsCommunicationError(rc))
        {
            return '5';
        }
        if (9004 == rc)
        {
            return '6';
        }
        if ((1122 == rc) || (1123 == rc))
        {
            return '7';
        }
        return (1030 != rc) ? '9' : '1';
    }

    /// <summary>
    /// Uses the latest compare info's folder ID when it has one, otherwise the merged info's,
    /// otherwise null; a missing compare info counts as no ID.
    /// </summary>
    protected string GetRecentUploadedFileID()
    {
        CBratadexBackupFileDataAttribute attribute1;
        CBratadexBackupFileDataAttribute attribute;
        attribute1 = this.GetLatestCompareInfo();
        attribute = this.GetMergedCompareInfo();
        if ((null != attribute1) && attribute1.HasFolderFileId())
        {
            return attribute1.GetFolderFileId();
        }
        if ((null != attribute) && attribute.HasFolderFileId())
        {
            return attribute.GetFolderFileId();
        }
        return null;
    }

    protected CBratadexBackupFileDataAttribute GetLatestCompareInfo()
    {
        AutoBackupCompareInfo info1;
        info1 = this.m_pCompareInfo;
        if (null == info1)
        {
            return null;
        }
        return info1.m_pLatestInfo;
    }

    protected CBratadexBackupFileDataAttribute GetMergedCompareInfo()
    {
        AutoBackupCompareInfo info1;
        info1 = this.m_pCompareInfo;
        if (null == info1)
        {
            return null;
        }
        return info1.m_pMergedInfo;
    }

    /// <summary>
    /// A root item (no parent) uses the static top folder ID set by SetTopDirFileID.
    /// </summary>
    protected unsafe string GetParentFileID()
    {
        if (null == this.m_oParentUploader)
        {
            return AAutoBackupUploader.m_pTopDirFileID;
        }
        return new string(this.m_oParentUploader.m_pBackupFileData->GetFolderFileId());
    }

    /// <summary>
    /// A root item reports Uploaded, so Upload treats top-level items as having an uploaded parent
    /// and sends them right away.
    /// </summary>
    public AutoBackupUploadState GetParentUploadState()
    {
        if (null == this.m_oParentUploader)
        {
            return AutoBackupUploadState.Uploaded;
        }
        return this.m_oParentUploader.GetUploadState();
    }

    public AAutoBackupUploader GetParent()
    {
        return this.m_oParentUploader;
    }

    protected Tuple<int, AutoBackupUploadState> GetUploaderKey()
    {
        return new Tuple<int, AutoBackupUploadState>(this.m_iHierarchyIndex, this.m_oUploadState);
    }

    public AutoBackupUploadState GetUploadState()
    {
        lock (this)
        {
            return this.m_oUploadState;
        }
    }

    public unsafe char GetErrorStatus()
    {
        return this.m_pBackupFileData->GetErrorStatus();
    }

    private unsafe int UpdateFileAttributes()
    {
        return this.m_pBackupFileData->InitFileAttributes();
    }

    public unsafe void SkipUpload(char chStatus, char chErrorStatus, BackgroundWorker pbgWorker)
    {
        BackupFileData* dataRef1;
        dataRef1 = this.m_pBackupFileData;
        dataRef1->SetStatusAtComplete(chStatus);
        dataRef1->SetErrorStatus(chErrorStatus);
        this.NotifyUIProgress(pbgWorker, 100);
    }

    /// <summary>
    /// The subclass decides targeting from the settings' server-existence flag; a non-target is
    /// stamped '3' unless its status is already '1' or '4'.
    /// </summary>
    private unsafe bool setTarget()
    {
        BackupFileData* dataRef1;
        int num1;
        bool flag;
        bool flag2;
        flag2 = AutoBackupConnection.CheckServerFileExistence(AAutoBackupUploader.m_p_cBackupSettings);
        this.setTargetSub(flag2);
        dataRef1 = this.m_pBackupFileData;
        flag = dataRef1->IsTarget();
        if (!flag)
        {
            num1 = dataRef1->GetStatusAtComplete();
            if ((num1 != '1') && (num1 != '4'))
            {
                dataRef1->SetStatusAtComplete('3');
            }
        }
        return flag;
    }

    /// <summary>
    /// The percent argument is always 0; the real percentage and list index travel in the
    /// ProgressStatus user state, and BackgroundWorker throws if the worker does not report
    /// progress.
    /// </summary>
    protected void NotifyUIProgress(BackgroundWorker pbgWorker, int progress)
    {
        pbgWorker.ReportProgress(0, new ProgressStatus(progress, this.m_lIndex));
    }

    /// <summary>
    /// Returns false when the state is unchanged, which lets SetUploadStateInDictionary skip
    /// rekeying.
    /// </summary>
    public bool SetUploadState(AutoBackupUploadState oState)
    {
        lock (this)
        {
            if (this.m_oUploadState == oState)
            {
                return false;
            }
            this.m_oUploadState = oState;
            return true;
        }
    }

    public unsafe void SetServerFileExistence(HashSet<string> relativePathSet)
    {
        string text1;
        text1 = new string(this.m_pBackupFileData->GetUploadRelativePath());
        this.m_bFileOnServerState = relativePathSet.Contains(text1);
    }

    public bool GetExistStateOnServer()
    {
        return this.m_bFileOnServerState;
    }

    public void SetHierarchyIndex(int iHierarchyIndex)
    {
        this.m_iHierarchyIndex = iHierarchyIndex;
    }

    /// <summary>
    /// The key is built from the current state, so the entry is found only if the state has not
    /// changed since insertion outside SetUploadStateInDictionary.
    /// </summary>
    public void RemoveFromDic(SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> dic)
    {
        Tuple<int, AutoBackupUploadState> item;
        item = new Tuple<int, AutoBackupUploadState>(this.m_iHierarchyIndex, this.m_oUploadState);
        dic.Remove(item);
    }

    /// <summary>
    /// Walks up through PrevUploadedDir ancestors and stops at the first other ancestor or at the
    /// root. Only if that stopping ancestor is WaitingToUpload are the skipped ancestors requeued
    /// too; for example Prev, Prev, Waiting requeues both Prev parents, while an all-Prev chain to
    /// the root changes only this item.
    /// </summary>
    public void TurnAncestorPrevUploadToWaitingToUpload(SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> dic)
    {
        AutoBackupUploadState state1;
        bool flag;
        AAutoBackupUploader uploader1;
        AAutoBackupUploader uploader2;
        flag = false;
        uploader1 = this.m_oParentUploader;
        while (null != uploader1)
        {
            state1 = uploader1.GetUploadState();
            if (AutoBackupUploadState.PrevUploadedDir != state1)
            {
                flag = (AutoBackupUploadState.WaitingToUpload == state1) ? true : flag;
                break;
            }
            uploader1 = uploader1.m_oParentUploader;
        }
        this.SetUploadStateInDictionary(AutoBackupUploadState.WaitingToUpload, dic);
        if (flag)
        {
            uploader2 = this.m_oParentUploader;
            while (uploader2 != uploader1)
            {
                uploader2.SetUploadStateInDictionary(AutoBackupUploadState.WaitingToUpload, dic);
                uploader2 = uploader2.m_oParentUploader;
            }
        }
    }

    /// <summary>
    /// The old key is captured before the state changes, because the key contains the state; the
    /// entry is re-added under the new key only if it was actually in the dictionary, so items
    /// outside it only change state.
    /// </summary>
    public bool SetUploadStateInDictionary(AutoBackupUploadState oNewState, SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> dic)
    {
        bool flag;
        bool flag2;
        Tuple<int, AutoBackupUploadState> item;
        Tuple<int, AutoBackupUploadState> item2;
        item = new Tuple<int, AutoBackupUploadState>(this.m_iHierarchyIndex, this.m_oUploadState);
        flag2 = this.SetUploadState(oNewState);
        if (flag2)
        {
            flag = false;
            try
            {
                flag = dic.Remove(item);
            }
            catch (Exception)
            {
            }
            if (flag)
            {
                item2 = new Tuple<int, AutoBackupUploadState>(this.m_iHierarchyIndex, this.m_oUploadState);
                dic.Add(item2, this);
            }
        }
        return flag2;
    }

    /// <summary>
    /// Writes one tab-separated line with state, hierarchy index, client path and folder ID.
    /// </summary>
    public unsafe void Dump(StreamWriter writer)
    {
        string text1;
        BackupFileData* dataRef1;
        dataRef1 = this.m_pBackupFileData;
        text1 = "UploadState = {0}\tHierarchy Index = {1}\tFilePath = {2}\tFileId = {3}";
        writer.WriteLine(string.Format(text1, new object[] { this.m_oUploadState.ToString(), this.m_iHierarchyIndex.ToString(), new string(dataRef1->GetClientAbsolutePath()), new string(dataRef1->GetFolderFileId()) }));
    }
}
