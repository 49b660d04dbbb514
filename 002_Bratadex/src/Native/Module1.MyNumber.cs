/*
 * Lists the security area's folders two levels deep: one request for the roots, then one request
 * per root for its children, both through getSecurityFolderList. Each child is filled into a
 * temporary FileData by setSecurityFolder. It then goes to the manual list when its FileType is
 * "3" and to the auto list otherwise. It is also copied into pManualData or pAutoData when its
 * AccountId matches the signed-in account. Any nonzero code ends the walk at once, and the lists
 * keep whatever was already added.
 */
using System;
using System.Collections.Generic;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;

public static unsafe partial class Module1
{
    /// <summary>
    /// <para>セキュリティ領域 (バックアップ領域) のルートフォルダ情報を取得する</para>
    /// <para>The security area's root folders, over the same listing the folder list reads
    /// (GET securitybackup/folder/list, then each account's root): the manual-backup folder of
    /// every account visible to the signed-in one goes into pManualList (bManual), the others
    /// into pAutoList (bAuto); the signed-in account's own one of each kind into pManualData /
    /// pAutoData. 0 when done; the service's error code on a refusal; 9005 when the service
    /// could not be reached.</para>
    /// </summary>
    public static int _imp__getSecurityFolderInfo_Direct(FileData* pAutoData, FileData* pManualData, FileList* pAutoList, FileList* pManualList,
                                                         ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData,
                                                         bool bManual, bool bAuto)
    {
        // With no connection settings there is no session ID to send, and with no login data no
        // own account to match, so 9004 is returned before any list is touched.
        if (pConnectSettings == null || pLoginData == null) return 9004;
        string strSessionId = str(getjsessionid(pConnectSettings));
        string strAccountId = str(pLoginData->m_sAccountId);
        int nRC;

        List<CSecurityFileFolderListFolder> lstRoot;
        // A null parent ID asks for the root level.
        nRC = getSecurityFolderList(strSessionId, null, out lstRoot);
        if (nRC != 0) return nRC;

        // The lists are emptied only after the root request succeeded, and only for the kinds
        // asked for, so a failed first request leaves both lists as they were.
        if (bManual) _Clear0FileList(pManualList);
        if (bAuto) _Clear0FileList(pAutoList);
        foreach (CSecurityFileFolderListFolder root in lstRoot)
        {
            List<CSecurityFileFolderListFolder> lstChild;
            nRC = getSecurityFolderList(strSessionId, root.FileId, out lstChild);
            if (nRC != 0) return nRC;
            foreach (CSecurityFileFolderListFolder folder in lstChild)
            {
                // Only FileType "3" counts as manual; any other value, null included, is treated
                // as an auto folder.
                bool bManualFolder = (folder.FileType == "3");
                // Skips folders of a kind the caller did not ask for; for example, with bManual
                // false and bAuto true, every "3" folder is skipped.
                if (bManualFolder ? !bManual : !bAuto) continue;
                FileData* p = construct_FileData(@new((uint)sizeof(FileData)));
                try
                {
                    setSecurityFolder(p, folder, bManualFolder);
                    nRC = add_FileList(bManualFolder ? pManualList : pAutoList, p);
                    if (nRC != 0) return nRC;
                    FileData* pOwn = bManualFolder ? pManualData : pAutoData;
                    // pOwn may be null when the caller does not want the own folder; the account
                    // match is ordinal, so case matters.
                    if (pOwn != null && string.Equals(folder.AccountId, strAccountId, StringComparison.Ordinal))
                    {
                        copy_FileData(pOwn, p);
                    }
                }
                finally
                {
                    // Runs on every path, including the early return after a failed add, so the
                    // temporary FileData's strings and block are always freed.
                    clear_FileData(p);
                    delete(p);
                }
            }
        }
        return 0;
    }

    /// <summary>The folders of one level of the security area (the roots when strParentId is null).</summary>
    static int getSecurityFolderList(string strSessionId, string strParentId, out List<CSecurityFileFolderListFolder> lstFolder)
    {
        // The out list is created first, so it is non-null even when an error code is returned.
        lstFolder = new List<CSecurityFileFolderListFolder>();
        CInterfaceGetSecurityFileFolderList req = new CInterfaceGetSecurityFileFolderList();
        req.SessionId = strSessionId;
        req.ParentFileId = strParentId;
        req.OrderBy = OrderBy.Asc;
        req.SortBy = SortBy.Default;
        req.Limit = 0;
        req.Offset = 0;
        req.Kind = Kind.Folder;
        CRequestResult rr = req.SyncRequest();
        // A request that never got an answer gives 9005; an answer other than 200 gives the code
        // read from the response header.
        if (rr.RequestStatus != RequestStatus.Success) return 9005;
        if (rr.ResponseStatusCode != 200) return getErrorCode(rr.ResponseHeader);
        CSecurityFileFolderListRoot xml = rr.XmlData as CSecurityFileFolderListRoot;
        // A reply without Folders or Folder still returns 0 with an empty list, so a root without
        // children adds nothing.
        if (xml != null && xml.Folders != null && xml.Folders.Folder != null) lstFolder.AddRange(xml.Folders.Folder);
        return 0;
    }

    /// <summary>
    /// Strings are duplicated into owned fields by set. Each one-letter field takes the first
    /// character of its string, or '\0' when it is null or empty; for example, FileType "3" becomes
    /// '3'.
    /// </summary>
    static void setSecurityFolder(FileData* p, CSecurityFileFolderListFolder folder, bool bManual)
    {
        set(ref p->fileId, folder.FileId);
        set(ref p->m_sAccountId, folder.AccountId);
        set(ref p->m_sFilePath, folder.FilePath);
        set(ref p->m_sFileIdPath, folder.FileIdPath);
        set(ref p->m_sFilePathWithNickname, folder.FilePathWithNickname);
        set(ref p->m_sName, folder.FolderName);
        set(ref p->m_sSaveTime, folder.SaveTime);
        set(ref p->m_sNickname, folder.Nickname);
        set(ref p->m_sLoginId, folder.LoginId);
        p->m_chFileType = string.IsNullOrEmpty(folder.FileType) ? '\0' : folder.FileType[0];
        p->m_chStorageFolder = string.IsNullOrEmpty(folder.StorageFolder) ? '\0' : folder.StorageFolder[0];
        p->m_chStorageSubFolder = string.IsNullOrEmpty(folder.StorageSubFolder) ? '\0' : folder.StorageSubFolder[0];
        p->m_bManualBackupUser = bManual;
        p->m_bSecuritySpace = true;
    }
}
