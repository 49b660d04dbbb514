using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;

partial class AutoBackupUploadManager
{
    /// <summary>
    /// Builds the upload tree of a PC folder: one uploader per folder and file below it, parents
    /// before children (the hierarchy index is that order), each compared with its entry of the
    /// previous run's detail (by relative path) and with the files on the server when a set is given.
    /// A folder that the previous run created keeps its server ID and is not created again. 0, or
    /// 1123 when the folder can't be read.
    /// </summary>
    public unsafe int BuildTree(string sFromPath, string sAccountId, string sClientBackupId, bool bHiddenFile, HashSet<string> oServerFiles)
    {
        Dictionary<string, CBratadexBackupFileDataAttribute> oPrevious = new Dictionary<string, CBratadexBackupFileDataAttribute>();
        BackupFileList* pPrevious = ((BackupFileList*)Marshal.AllocHGlobal(64))->Construct();
        try
        {
            if (0 == Module1.BackupFileList__load(pPrevious, sAccountId, sClientBackupId))
            {
                for (int i = 0; i < Module1.BackupFileList__getCount(pPrevious); i++)
                {
                    BackupFileData* p = Module1.BackupFileList__getAt(pPrevious, i);
                    // The state compared with is the one the previous run ended with; a file it found
                    // unchanged ('3') counts as backed up ('4').
                    p->m_chStatus = '3' == p->GetStatusAtComplete() ? '4' : (char)p->GetStatusAtComplete();
                    oPrevious[Module1.str(p->GetUploadRelativePath()) ?? ""] = new CBratadexBackupFileDataAttribute(p);
                }
            }
        }
        finally
        {
            Module1.BackupFileList__deleteAll(pPrevious);
            Marshal.FreeHGlobal((IntPtr)pPrevious);
        }

        Queue<KeyValuePair<string, AutoBackupDirUploader>> oQueue = new Queue<KeyValuePair<string, AutoBackupDirUploader>>();
        oQueue.Enqueue(new KeyValuePair<string, AutoBackupDirUploader>(sFromPath, null));
        try
        {
            while (0 < oQueue.Count)
            {
                KeyValuePair<string, AutoBackupDirUploader> oDir = oQueue.Dequeue();
                List<string> oEntries = new List<string>(Directory.GetDirectories(oDir.Key));
                oEntries.Sort(StringComparer.Ordinal);
                List<string> oFiles = new List<string>(Directory.GetFiles(oDir.Key));
                oFiles.Sort(StringComparer.Ordinal);
                oEntries.AddRange(oFiles);
                foreach (string sPath in oEntries)
                {
                    bool bFolder = Directory.Exists(sPath);
                    if (!bHiddenFile && 0 != (File.GetAttributes(sPath) & FileAttributes.Hidden))
                        continue;
                    string sRelative = sPath.Substring(sFromPath.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Replace('\\', '/');
                    AAutoBackupUploader oUploader = this.AddUploader(sPath, sRelative, bFolder, oDir.Value, oPrevious, oServerFiles);
                    if (bFolder)
                        oQueue.Enqueue(new KeyValuePair<string, AutoBackupDirUploader>(sPath, (AutoBackupDirUploader)oUploader));
                }
            }
        }
        catch (Exception)
        {
            return 1123;
        }
        return 0;
    }

    private unsafe AAutoBackupUploader AddUploader(string sPath, string sRelative, bool bFolder, AutoBackupDirUploader oParent,
        Dictionary<string, CBratadexBackupFileDataAttribute> oPrevious, HashSet<string> oServerFiles)
    {
        BackupFileData data = default(BackupFileData);
        Module1.set(ref data.m_sClientAbsolutePath, sPath);
        Module1.set(ref data.m_sUploadRelativePath, sRelative);
        Module1.set(ref data.m_sFileName, Path.GetFileName(sPath));
        data.m_bFolder = bFolder;
        data.m_chStatus = '0';
        data.m_chStatusAtComplete = '0';
        data.m_chErrorStatus = '0';
        CBratadexBackupFileDataAttribute oPrev;
        oPrevious.TryGetValue(sRelative, out oPrev);
        AutoBackupUploadState oState = AutoBackupUploadState.WaitingToUpload;
        AAutoBackupUploader oUploader;
        if (bFolder)
        {
            oUploader = new AutoBackupDirUploader();
            // A folder that the previous run made (and that is still on the server when checked)
            // is reused.
            if (null != oPrev && oPrev.HasFolderFileId() && ('1' == oPrev.GetStatus() || '4' == oPrev.GetStatus())
                && (null == oServerFiles || oServerFiles.Contains(sRelative)))
            {
                Module1.set(ref data.m_sFolderFileId, oPrev.GetFolderFileId());
                oState = AutoBackupUploadState.PrevUploadedDir;
            }
        }
        else
        {
            oUploader = new AutoBackupFileUploader();
            FileInfo fi = new FileInfo(sPath);
            data.m_llFileSize = fi.Length;
            this.m_llTotalFileSize += fi.Length;
        }
        BackupFileData* p = this.m_pBackupFileList->Add(&data);
        Module1.clear(&data, BackupFileData.NS);
        AutoBackupCompareInfo oCompare = new AutoBackupCompareInfo();
        oCompare.m_pLatestInfo = oPrev;
        oCompare.m_pMergedInfo = oPrev;
        oUploader.Init(p, oParent, this.m_lTotalCount, this.m_lTotalCount, oCompare, oState);
        if (null != oServerFiles)
            oUploader.SetServerFileExistence(oServerFiles);
        this.m_lTotalCount++;
        if (null != oParent)
            oParent.AddChild(oUploader);
        oUploader.AddToDic(this.m_oWaitingToUploadDic);
        return oUploader;
    }

    /// <summary>
    /// Takes the next uploader of the queue (lowest state, then hierarchy index), or null when the
    /// queue is empty or the run is cancelled. The out values say whether it can be uploaded
    /// (rc 0 and status untouched) or how it is to be recorded.
    /// </summary>
    public unsafe AAutoBackupUploader GetNext(int* p_iRC, char* p_chStatus, char* p_chErrorStatus)
    {
        lock (this.m_oUpdateLock)
        {
            *p_iRC = 0;
            *p_chStatus = '0';
            *p_chErrorStatus = '0';
            if (this.m_oCanceledEvent.WaitOne(0) || 0 == this.m_oWaitingToUploadDic.Count)
            {
                this.m_oCompleteEvent.Set();
                return null;
            }
            KeyValuePair<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> oFirst = default(KeyValuePair<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader>);
            foreach (KeyValuePair<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> o in this.m_oWaitingToUploadDic)
            {
                oFirst = o;
                break;
            }
            this.m_oWaitingToUploadDic.Remove(oFirst.Key);
            this.IsUploadableState(oFirst.Key.Item2, p_iRC, p_chStatus, p_chErrorStatus);
            this.m_iNowUploadingCount++;
            return oFirst.Value;
        }
    }

    /// <summary>
    /// Uploads one uploader and schedules what follows from its result (see Reschedule): 0, 9009
    /// when it was queued again, or the error code.
    /// </summary>
    public unsafe int Upload(AAutoBackupUploader pUploader, BackgroundWorker pbgWorker, DoWorkEventArgs e)
    {
        bool bIsBackupTarget;
        AutoBackupUploadState oBefore = pUploader.GetParentUploadState();
        int iRC = pUploader.Upload(oBefore, &bIsBackupTarget, pbgWorker, e);
        lock (this.m_oUpdateLock)
        {
            this.m_iNowUploadingCount--;
            AutoBackupUploadState oAfter = pUploader.GetParentUploadState();
            if (0 == iRC && !bIsBackupTarget && pUploader is AutoBackupDirUploader)
            {
                // A folder of an earlier run stays as it was for its children.
                return 0;
            }
            iRC = this.Reschedule(pUploader, iRC, oBefore, oAfter);
            if (9009 == iRC)
            {
                // Ancestors turned back to waiting (a parent gone on the server) are queued again
                // ahead of their children.
                for (AAutoBackupUploader p = pUploader.GetParent(); null != p && AutoBackupUploadState.WaitingToUpload == p.GetUploadState(); p = p.GetParent())
                    p.AddToDic(this.m_oWaitingToUploadDic);
            }
            return iRC;
        }
    }
}
