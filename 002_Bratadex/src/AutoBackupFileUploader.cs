/*
 * Represents one file in the automatic backup. setTargetSub decides in two passes whether the file
 * must be uploaded, and UploadSub sends it under the parent folder's ID and reports its size to
 * the observer. setTarget1 compares the local data with the latest compare info. setTarget2 then
 * applies the merged compare info and can override both the target flag and the status set by the
 * first pass. Error marking touches only this file's own dictionary entry, and it never reports
 * waiting work to its parent folder.
 */
#pragma warning disable CS0169,CS0414

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Windows.Forms;

class AutoBackupFileUploader : AAutoBackupUploader
{
    private unsafe void setTarget1(bool serverFileExistsCheckFlg)
    {
        bool    needUpdate  ;

        // With no latest compare info, the file is always a target.
        CBratadexBackupFileDataAttribute oNeedArc = GetLatestCompareInfo();

        BackupFileData* pAData = m_pBackupFileData;

        if(null == oNeedArc)
        {
            Module1.BackupFileData__setTarget(pAData, true);
            return;
        }

        char    cureentStatus  = oNeedArc.GetStatus();

        // Any one of these makes the file a target: a different modified time, a different size, a
        // status other than '1' or '4', or a requested server check. Only when none holds is it
        // skipped and its status set to '4'. Example: same time and size, status '1', no check
        // gives not a target, and the status becomes '4'.
        if(Module1.BackupFileData__getModifiedTime(pAData) != oNeedArc.GetModifiedTime())
            needUpdate      = true;
        else if(Module1.BackupFileData__getFileSize(pAData) != oNeedArc.GetFileSize())
            needUpdate      = true;
        else if( '1' != cureentStatus && '4' != cureentStatus)
            needUpdate      = true;
        else if(serverFileExistsCheckFlg)
            needUpdate      = true;
        else
        {
            needUpdate      = false;
            Module1.BackupFileData__setStatus(pAData, '4');
        }

        Module1.BackupFileData__setTarget( pAData, needUpdate);
    }

    private unsafe void setTarget2(bool serverFileExistsCheckFlg)
    {
        CBratadexBackupFileDataAttribute oNeedArc    = GetMergedCompareInfo();
        BackupFileData* pAData                  = m_pBackupFileData;

        if(null == oNeedArc)
        {
            Module1.BackupFileData__setTarget(pAData, true);
            return;
        }

        // curStat keeps the status from before this pass, possibly the '4' written by setTarget1,
        // so the checks below can restore it.
        char curStat                    = Module1.BackupFileData__getStatus(pAData);
        char newStat                    = oNeedArc.GetStatus();

        // A merged status of '1' or '4' clears the target and sets '4', overriding setTarget1; any
        // other status leaves the first pass's result as it is.
        switch(newStat)
        {
          case '1':
            Module1.BackupFileData__setTarget(pAData, false);
            Module1.BackupFileData__setStatus(pAData, '4');
            break;
          case '4':
            Module1.BackupFileData__setTarget(pAData, false);
            Module1.BackupFileData__setStatus(pAData, '4');
            break;
          default:
            break;
        }

        // Each branch below turns the target back on and restores curStat: a size or time change
        // on a non-folder, or a requested server check while m_bFileOnServerState is false.
        // Example: merged status '1', sizes 2048 and 1024, so the file is a target again.
        if(    oNeedArc.GetFileSize() != Module1.BackupFileData__getFileSize(pAData)
            && !Module1.BackupFileData__isFolder(pAData))
        {
            Module1.BackupFileData__setTarget(pAData, true);
            Module1.BackupFileData__setStatus(pAData, curStat);
        }
        else if(   oNeedArc.GetModifiedTime() != Module1.BackupFileData__getModifiedTime(pAData)
                && !Module1.BackupFileData__isFolder(pAData))
        {
            Module1.BackupFileData__setTarget(pAData, true);
            Module1.BackupFileData__setStatus(pAData, curStat);
        }
        else if(   serverFileExistsCheckFlg
                && !m_bFileOnServerState)
        {
            Module1.BackupFileData__setTarget(pAData, true);
            Module1.BackupFileData__setStatus(pAData, curStat);
        }
    }

    /// <summary>
    /// Uploads the file into its parent folder on the server (in pieces of 2 MiB, as the HTTP layer
    /// sends them) and tells the screen the bytes sent.
    /// </summary>
    protected override unsafe int UploadSub(BackgroundWorker pbgWorker, DoWorkEventArgs e)
    {
        // A cancel seen before starting returns 9003 without contacting the server.
        if (null != m_pObserver && m_pObserver.IsCanceled())
            return 9003;
        Bratadex.Http.VELRINIX.CInterfaceUploadFile oUpload = new Bratadex.Http.VELRINIX.CInterfaceUploadFile();
        oUpload.ParentFileId = GetParentFileID();
        oUpload.FilePath = new string(m_pBackupFileData->GetClientAbsolutePath());
        oUpload.SessionId = new string(m_pa_chSessionId);
        Bratadex.Http.CRequestResult rr = oUpload.SyncRequest();
        int rc = ResultCode(rr);
        // InvalidArgment from the request layer replaces whatever code ResultCode gave with 1030.
        if (Bratadex.Http.RequestStatus.InvalidArgment == rr.RequestStatus)
            rc = 1030;
        if (0 != rc)
            return rc;
        // The as-cast means a response of another type stores no ID, but the upload still counts
        // as a success.
        Bratadex.Http.ResponseData.CUploadFile oFile = rr.XmlData as Bratadex.Http.ResponseData.CUploadFile;
        if (null != oFile)
            Module1.set(ref m_pBackupFileData->m_sFolderFileId, oFile.FileId);
        if (null != m_pObserver)
            m_pObserver.AddUploadedDataSize((uint)m_pBackupFileData->m_llFileSize);
        return 0;
    }

    protected override void setTargetSub(bool serverFileExistsCheckFlg)
    {
        // setTarget2 must run second: it reads the status setTarget1 may have written and can
        // override its target decision.
        setTarget1(serverFileExistsCheckFlg);
        setTarget2(serverFileExistsCheckFlg);
    }

    public override void SetSiblingsErrorStateInDictionary(
            SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> dic)
    {
        // A file has no children, so only its own entry is set to Error.
        SetUploadStateInDictionary(AutoBackupUploadState.Error, dic);
    }

    public override bool TurnSiblingsPrevUploadToWaitingToUpload(SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> dic)
    {
        // Always false, so a file never makes its parent folder switch back to waiting.
        return false;
    }
}
