/*
 * Represents a folder in the automatic backup tree. It creates the matching folder on the server
 * and stores the returned folder ID in its own backup data. It also holds the child uploaders
 * added through AddChild. Marking errors and switching back to the waiting state both recurse
 * through those children, updating entries in a shared sorted dictionary keyed by an int and an
 * upload state.
 */
#pragma warning disable CS0219,CS0162

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

class AutoBackupDirUploader : AAutoBackupUploader
{
    /// <summary>
    /// Child uploaders in the order they were added; only AddChild fills it, and the two recursive
    /// dictionary methods walk it.
    /// </summary>
    readonly List<AAutoBackupUploader> m_oChildren;

    protected override unsafe void setTargetSub(bool serverFileExistsCheckFlg)
    {
        // The folder becomes a target whenever its state differs from PrevUploadedDir;
        // serverFileExistsCheckFlg plays no part here.
        BackupFileData* pAData = m_pBackupFileData;
        Module1.BackupFileData__setTarget(pAData
            , AutoBackupUploadState.PrevUploadedDir != m_oUploadState);
    }

    public AutoBackupDirUploader()
    {
        try
        {
            m_oChildren = new List<AAutoBackupUploader>();
        }
        catch
        {
            // If building the list throws, the partly built object is disposed before the
            // exception goes on.
            this.Dispose( true );
            throw;
        }
    }

    /// <summary>
    /// Creates the folder on the server under its parent (an existing folder of that name is used
    /// as it is) and keeps its ID for the children.
    /// </summary>
    protected override unsafe int UploadSub(BackgroundWorker pbgWorker, DoWorkEventArgs e)
    {
        Bratadex.Http.VELRINIX.CInterfaceCreateFolder oCreate = new Bratadex.Http.VELRINIX.CInterfaceCreateFolder();
        oCreate.FileId = GetParentFileID();
        oCreate.SessionId = new string(m_pa_chSessionId);
        oCreate.FolderName = new string(m_pBackupFileData->m_sFileName);
        oCreate.ExistsFlg = 1;
        Bratadex.Http.CRequestResult rr = oCreate.SyncRequest();
        int rc = ResultCode(rr);
        // A nonzero code from ResultCode is returned unchanged, and m_sFolderFileId is left as it
        // was.
        if (0 != rc)
            return rc;
        // On success the response is cast straight to CCreateFolder, and its FileId is written
        // into m_sFolderFileId.
        Module1.set(ref m_pBackupFileData->m_sFolderFileId, ((Bratadex.Http.ResponseData.CCreateFolder)rr.XmlData).FileId);
        return 0;
    }

    public void AddChild(AAutoBackupUploader oChild)
    {
        m_oChildren.Add(oChild);
    }

    public override void SetSiblingsErrorStateInDictionary(
            SortedDictionary<Tuple<int,AutoBackupUploadState>,AAutoBackupUploader> dic)
    {
        // When SetUploadStateInDictionary returns false, the walk stops at this folder and its
        // subtree is left untouched; otherwise every descendant is marked Error in turn.
        if(!SetUploadStateInDictionary(AutoBackupUploadState.Error, dic))
            return;

        if(m_oChildren.Count <= 0)
            return;

        foreach(AAutoBackupUploader oChild in m_oChildren)
            oChild.SetSiblingsErrorStateInDictionary(dic);
    }

    public override bool TurnSiblingsPrevUploadToWaitingToUpload(
            SortedDictionary<Tuple<int, AutoBackupUploadState>, AAutoBackupUploader> dic)
    {
        // True when this folder, or anything under it, is waiting to upload.
        bool resutl     = false;

        switch(GetUploadState())
        {
          case AutoBackupUploadState.WaitingToUpload:
            resutl  = true;
            break;
          // Example: this folder is PrevUploadedDir and has a file child (always false) and a
          // folder child in WaitingToUpload; the result is false | true = true, so this folder is
          // switched to WaitingToUpload.
          case AutoBackupUploadState.PrevUploadedDir:

            if(m_oChildren.Count <= 0)
                break;

            // Each child is visited even after one returns true, because |= does not
            // short-circuit, so every PrevUploadedDir subfolder holding waiting items is switched
            // as well.
            foreach(AAutoBackupUploader oChild in m_oChildren)
                resutl |= oChild.TurnSiblingsPrevUploadToWaitingToUpload(dic);

            if(resutl)
                SetUploadStateInDictionary(AutoBackupUploadState.WaitingToUpload, dic);

            break;
          // Error and any other states return false without looking at the children.
          default:
            break;
        }

        return resutl;
    }
}
