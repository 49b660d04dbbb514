using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>One backup or restore run.</summary>
public unsafe struct HistoryData
{
    internal const int NS = 5;
    public char* m_sClientAutobackupId, m_sClientRestoreId, m_sMessage, m_sFromPath;
    /// <summary>A restore's item: its path in the backup area.</summary>
    public char* m_sFilePath;
    /// <summary>'1' manual, '2' scheduled (auto) run.</summary>
    public char m_chKind;
    /// <summary>'4' waiting, '0' running, '1' done, '2' interrupted.</summary>
    public char m_chStatus;
    /// <summary>'9' when the run ended in error.</summary>
    public char m_chResult;
    public char m_chCancelFlg, m_chSelectFileList;
    public int m_iCount, m_iUseConnectionCount;
    /// <summary>Start and end of the run (UTC seconds since 1970) and the size of its files.</summary>
    public long m_llStartTime, m_llEndTime, m_llSize;

    public char* getClientRestoreId() => m_sClientRestoreId;
    public int GetUseConnectionCount() => m_iUseConnectionCount;
}

/// <summary>Backup, restore or delete history: a list of HistoryData, saved per account.</summary>
public unsafe struct HistoryList
{
    public const string BACKUP = "BackupHistory.txt", RESTORE = "RestoreHistory.txt", DELETE = "DeleteHistory.txt";
    public HistoryData** m_ppItems;
    public int m_iCount;

    /// <summary>Appends a copy of h and returns the list's entry.</summary>
    public static HistoryData* add(HistoryList* p, HistoryData* h)
    {
        var a = (HistoryData**)Module1.@new((uint)((p->m_iCount + 1) * sizeof(HistoryData*)));
        for (int i = 0; i < p->m_iCount; i++) a[i] = p->m_ppItems[i];
        HistoryData* n = Module1.ctor((HistoryData*)Module1.@new((uint)sizeof(HistoryData)));
        Module1.copy(n, h, HistoryData.NS);
        a[p->m_iCount] = n;
        Module1.delete(p->m_ppItems);
        p->m_ppItems = a;
        p->m_iCount++;
        return n;
    }

    /// <summary>Saves the list to the account's folder, one record per run. 0 or ERR_FILE.</summary>
    public static int save(HistoryList* p, char* accountId, string name)
    {
        if (p == null || accountId == null || *accountId == '\0') return Module1.ERR_FILE;
        var sb = new StringBuilder();
        for (int i = 0; i < p->m_iCount; i++) Module1.write(sb, p->m_ppItems[i]);
        return Module1.saveFile(new string(accountId), name, sb.ToString());
    }

    /// <summary>Replaces the list with the account's saved one (empty when none was saved). 0 or ERR_FILE.</summary>
    public static int load(HistoryList* p, char* accountId, string name)
    {
        if (p == null || accountId == null || *accountId == '\0') return Module1.ERR_FILE;
        Module1.HistoryList_clear(p);
        var recs = Module1.loadFile(new string(accountId), name);
        if (recs == null) return Module1.ERR_FILE;
        HistoryData h = default;
        foreach (var r in recs)
        {
            Module1.read(r, &h);
            add(p, &h);
            Module1.clear(&h, HistoryData.NS);
        }
        return 0;
    }
}

/// <summary>One local file or folder of an auto-backup run.</summary>
public unsafe struct BackupFileData
{
    internal const int NS = 4;
    public char* m_sFolderFileId, m_sClientAbsolutePath, m_sUploadRelativePath, m_sFileName;
    public long m_llFileSize, m_llModifiedTime;
    public bool m_bFolder, m_bTarget, m_bNoAuthority;
    /// <summary>Upload status ('4' = upload needed).</summary>
    public char m_chStatus;
    public char m_chStatusAtComplete, m_chErrorStatus;

    public char* GetFolderFileId() => m_sFolderFileId;
    public char* GetClientAbsolutePath() => m_sClientAbsolutePath;
    public char* GetUploadRelativePath() => m_sUploadRelativePath;
    public void SetIsNoAuthority(bool b) => m_bNoAuthority = b;
    public void SetStatusAtComplete(char c) => m_chStatusAtComplete = c;
    public int GetStatusAtComplete() => m_chStatusAtComplete;
    public void SetErrorStatus(char c) => m_chErrorStatus = c;
    public char GetErrorStatus() => m_chErrorStatus;
    public bool IsTarget() => m_bTarget;

    /// <summary>Reads size, modified time (UTC seconds) and kind from the local file. 0, or 1030 when it is gone.</summary>
    public int InitFileAttributes()
    {
        string path = Module1.str(m_sClientAbsolutePath);
        if (Directory.Exists(path)) { m_bFolder = true; m_llFileSize = 0; m_llModifiedTime = new DateTimeOffset(Directory.GetLastWriteTimeUtc(path)).ToUnixTimeSeconds(); return 0; }
        if (path == null || !File.Exists(path)) return 1030;
        var fi = new FileInfo(path);
        m_bFolder = false;
        m_llFileSize = fi.Length;
        m_llModifiedTime = new DateTimeOffset(fi.LastWriteTimeUtc).ToUnixTimeSeconds();
        return 0;
    }

    public static char* GetFolderFileId(BackupFileData* p) => p->m_sFolderFileId;
    public static long GetFileSize(BackupFileData* p) => p->m_llFileSize;
    public static long GetModifiedTime(BackupFileData* p) => p->m_llModifiedTime;
    public static char GetStatus(BackupFileData* p) => p->m_chStatus;
    public static bool IsFolder(BackupFileData* p) => p->m_bFolder;
}

/// <summary>The file list of one auto-backup run. A handle to a managed list (fits the 64 bytes callers allocate).</summary>
public unsafe struct BackupFileList
{
    public IntPtr m_hList;

    List<IntPtr> list => (List<IntPtr>)GCHandle.FromIntPtr(m_hList).Target;

    public BackupFileList* Construct()
    {
        m_hList = GCHandle.ToIntPtr(GCHandle.Alloc(new List<IntPtr>()));
        fixed (BackupFileList* p = &this) return p;
    }

    /// <summary>Empties the list (frees its entries).</summary>
    public void Init()
    {
        foreach (IntPtr e in list) { Module1.clear((BackupFileData*)e, BackupFileData.NS); Module1.delete((void*)e); }
        list.Clear();
    }

    /// <summary>Appends a copy of f and returns the list's entry.</summary>
    public BackupFileData* Add(BackupFileData* f)
    {
        var n = Module1.ctor((BackupFileData*)Module1.@new((uint)sizeof(BackupFileData)));
        Module1.copy(n, f, BackupFileData.NS);
        list.Add((IntPtr)n);
        return n;
    }

    /// <summary>Saves the run's file list as the history detail "BackupDetail_&lt;backup ID&gt;.txt" of the account. 0 or ERR_FILE.</summary>
    public int EndUpdate(char* accountId, char* clientBackupId)
    {
        if (accountId == null || *accountId == '\0' || clientBackupId == null) return Module1.ERR_FILE;
        var sb = new StringBuilder();
        foreach (IntPtr e in list) Module1.write(sb, (BackupFileData*)e);
        return Module1.saveFile(new string(accountId), "BackupDetail_" + new string(clientBackupId) + ".txt", sb.ToString());
    }

    public void Dump(StreamWriter writer)
    {
        var sb = new StringBuilder();
        foreach (IntPtr e in list) Module1.write(sb, (BackupFileData*)e);
        writer.Write(sb.ToString());
    }
}

/// <summary>The upload session of an auto-backup run: its account and number of parallel connections (a handle; fits 8 bytes).</summary>
public unsafe struct AutoBackupInfo
{
    public IntPtr m_hInfo;

    public sealed class Info { public string m_sAccountId; public int m_iConnectionCount; }
    public Info info => (Info)GCHandle.FromIntPtr(m_hInfo).Target;

    public AutoBackupInfo* Construct()
    {
        m_hInfo = GCHandle.ToIntPtr(GCHandle.Alloc(new Info()));
        fixed (AutoBackupInfo* p = &this) return p;
    }

    /// <summary>Starts a session for the account with the given number of parallel connections. 0, or 9005 for bad parameters.</summary>
    public int Init(char* accountId, int connectionCount)
    {
        if (accountId == null || *accountId == '\0') return 9005;
        info.m_sAccountId = new string(accountId);
        info.m_iConnectionCount = Math.Max(1, connectionCount);
        return 0;
    }

    public void Release()
    {
        info.m_sAccountId = null;
        info.m_iConnectionCount = 0;
    }

    public void Reset() => Release();
}

/// <summary>Parallel-upload (multiplicity) settings.</summary>
public unsafe struct MultiplicityData
{
    public int m_iConnectionCount;
}

public static unsafe partial class Module1
{
    //---------------------------- HistoryList ----------------------------
    public static void HistoryList_clear(HistoryList* p)
    {
        if (p == null) return;
        for (int i = 0; i < p->m_iCount; i++) { clear(p->m_ppItems[i], HistoryData.NS); delete(p->m_ppItems[i]); }
        delete(p->m_ppItems);
        ctor(p);
    }
    public static int HistoryList_getCount(HistoryList* p) => p == null ? 0 : p->m_iCount;
    public static int BackupHistoryList__getCount(HistoryList* p) => HistoryList_getCount(p);
    public static HistoryData* HistoryList_getHistoryData(HistoryList* p, int i) => i < 0 || i >= HistoryList_getCount(p) ? null : p->m_ppItems[i];
    public static HistoryData* BackupHistoryList__getAt(HistoryList* p, int i) => HistoryList_getHistoryData(p, i);

    /// <summary>The entry of that kind for that client auto-backup ID, or null.</summary>
    public static HistoryData* HistoryList_getHistoryData(HistoryList* p, char kind, char* id)
    {
        string s = str(id);
        for (int i = 0; i < HistoryList_getCount(p); i++)
            if (p->m_ppItems[i]->m_chKind == kind && str(p->m_ppItems[i]->m_sClientAutobackupId) == s) return p->m_ppItems[i];
        return null;
    }
    public static int HistoryList_saveBackupHistory(HistoryList* p, char* accountId) => HistoryList.save(p, accountId, HistoryList.BACKUP);
    public static int HistoryList_saveRestoreHistory(HistoryList* p, char* accountId) => HistoryList.save(p, accountId, HistoryList.RESTORE);

    //---------------------------- HistoryData ----------------------------
    public static char* HistoryData_getBackupSetId(HistoryData* p) => p->m_sClientAutobackupId;
    public static char* HistoryData__getBackupSettingId(HistoryData* p) => HistoryData_getBackupSetId(p);
    public static char* HistoryData_getClientRestoreId(HistoryData* p) => p->m_sClientRestoreId;
    public static char* HistoryData_getMessage(HistoryData* p) => p->m_sMessage;
    public static char* HistoryData_getFromPath(HistoryData* p) => p->m_sFromPath;
    public static void HistoryData_setFromPath(HistoryData* p, char* fromPath) => set(ref p->m_sFromPath, fromPath);
    public static char HistoryData__getStatus(HistoryData* p) => p->m_chStatus;
    public static char HistoryData_getInternalStatus(HistoryData* p) => HistoryData__getStatus(p);
    public static void HistoryData_setStatus(HistoryData* p, char c) => p->m_chStatus = c;
    public static void HistoryData_setResultFlg(HistoryData* p, char c) => p->m_chResult = c;
    public static char HistoryData__getResult(HistoryData* p) => p->m_chResult;
    public static char HistoryData_getCancelFlg(HistoryData* p) => p->m_chCancelFlg;
    public static char HistoryData__getSelectFileList(HistoryData* p) => p->m_chSelectFileList;
    public static int HistoryData__getCount(HistoryData* p) => p->m_iCount;
    public static void HistoryData__copy(HistoryData* dst, HistoryData* src) => copy(dst, src, HistoryData.NS);

    //---------------------------- BackupFileData / BackupFileList ----------------------------
    public static long BackupFileData__getFileSize(BackupFileData* p) => p->m_llFileSize;
    public static long BackupFileData__getModifiedTime(BackupFileData* p) => p->m_llModifiedTime;
    public static void BackupFileData__setTarget(BackupFileData* p, bool b) => p->m_bTarget = b;
    public static bool BackupFileData__isFolder(BackupFileData* p) => p->m_bFolder;
    public static void BackupFileData__setStatus(BackupFileData* p, char c) => p->m_chStatus = c;
    public static char BackupFileData__getStatus(BackupFileData* p) => p->m_chStatus;
    public static void BackupFileList__deleteAll(BackupFileList* p)
    {
        if (p == null || p->m_hList == IntPtr.Zero) return;
        p->Init();
        GCHandle.FromIntPtr(p->m_hList).Free();
        p->m_hList = IntPtr.Zero;
    }
    public static void MultiplicityData__deleteAll(MultiplicityData* p) => ctor(p);
}

public static unsafe class AutoBackupConnection
{
    public static bool IsCommunicationError(int rc) => Module1.isCommunicationError(rc);
    /// <summary>Whether the run checks for the file on the server before uploading (the setting).</summary>
    public static bool CheckServerFileExistence(BackupSettings* p) => p != null && Module1.BackupSettings__isServerFileCheck(p);
}
