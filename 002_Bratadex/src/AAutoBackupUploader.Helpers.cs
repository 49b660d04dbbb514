using System;
using System.Collections.Generic;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

partial class AAutoBackupUploader
{
    /// <summary>Places the uploader in the tree of a run.</summary>
    public unsafe void Init(BackupFileData* pBackupFileData, AutoBackupDirUploader oParent, int lIndex, int iHierarchyIndex, AutoBackupCompareInfo pCompareInfo, AutoBackupUploadState oState)
    {
        this.m_pBackupFileData = pBackupFileData;
        this.m_oParentUploader = oParent;
        this.m_lIndex = lIndex;
        this.m_iHierarchyIndex = iHierarchyIndex;
        this.m_pCompareInfo = pCompareInfo;
        this.m_oUploadState = oState;
    }

    /// <summary>The code of a reply: 0, the server's error code, or 9001 when it could not be reached.</summary>
    internal static int ResultCode(CRequestResult rr)
    {
        if (null == rr || RequestStatus.Success != rr.RequestStatus)
            return Module1.ERR_COMMUNICATION;
        if (200 == rr.ResponseStatusCode)
            return 0;
        int rc = Module1.getErrorCode(rr.ResponseHeader);
        return 0 != rc ? rc : Module1.ERR_COMMUNICATION;
    }

    /// <summary>The relative paths of every file and folder below a folder of the backup area.</summary>
    public static unsafe int GetServerRelativePathSet(string sFolderId, out HashSet<string> oSet)
    {
        oSet = null;
        CInterfaceGetSecurityRelativePathList oList = new CInterfaceGetSecurityRelativePathList();
        oList.FileId = sFolderId;
        oList.SessionId = Module1.str(m_pa_chSessionId);
        CRequestResult rr = oList.SyncRequest();
        int rc = ResultCode(rr);
        if (0 != rc)
            return rc;
        oSet = new HashSet<string>(oList.GetPaths(rr));
        return 0;
    }
}
