/*
 * Copies the fields of a native BackupFileData record, read through static accessors on a pointer,
 * into managed fields, so the getters never touch the pointer afterwards. The pointer constructor
 * or a later SetBackupFileData call fills every field; the parameterless constructor leaves the
 * empty defaults.
 */
using System;

public class CBratadexBackupFileDataAttribute: IDisposable
{
    long m_nFileSize = 0;
    long m_tmModified = 0;
    char m_cStatus = '\0';
    bool m_bFolder = false;
    string m_oFolderFileId = "";

    public unsafe CBratadexBackupFileDataAttribute(BackupFileData* pBackupFileData)
    {
        SetBackupFileData(pBackupFileData);
    }

    public CBratadexBackupFileDataAttribute()
    {
        m_nFileSize = 0;
        m_tmModified = 0;
        m_cStatus = '\0';
        m_bFolder = false;
        m_oFolderFileId = "";
    }

    private void __Dispose()
    {
    }

    public long GetFileSize()
    {
        return m_nFileSize;
    }

    public long GetModifiedTime()
    {
        return m_tmModified;
    }

    public Char GetStatus()
    {
        return m_cStatus;
    }

    public bool IsFolder()
    {
        return m_bFolder;
    }

    public string GetFolderFileId()
    {
        return m_oFolderFileId;
    }

    public bool HasFolderFileId()
    {
        // True only when a folder id was copied; an empty string covers both non-folders and a
        // null id pointer.
        return 0 < m_oFolderFileId.Length;
    }

    public unsafe void SetBackupFileData(BackupFileData* pBackupFileData)
    {
        m_nFileSize = BackupFileData.GetFileSize(pBackupFileData);
        m_tmModified = BackupFileData.GetModifiedTime(pBackupFileData);
        m_cStatus = BackupFileData.GetStatus(pBackupFileData);
        m_bFolder = BackupFileData.IsFolder(pBackupFileData);

        // The id is copied as a null-terminated string only for a folder with a non-null pointer;
        // any other case resets it to empty, so a reused object keeps no stale id.
        Char* p_cFileId = BackupFileData.GetFolderFileId(pBackupFileData);
        if (m_bFolder && null != p_cFileId)
        {
            m_oFolderFileId = new string(p_cFileId);
        }
        else
        {
            m_oFolderFileId = "";
        }
    }
    protected virtual void Dispose(bool A_0)
    {
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
