/*
 * Loads and shows a backup settings screen's folder pairs and starts or cancels each folder's
 * backup. dispScreen fills the controls from m_p_cBackupSettings and builds one row per source
 * folder, and it calls asyncLoadFileDetail when at least one folder exists. bwFileDetail_DoWork
 * calls loadToFolderFileData for the first folder. That call asks the service for the folder's
 * file record and stores the destination's name and ID in m_p_cToFolderFileData, which
 * bwFileDetail_RunWorkerCompleted then shows. The workers report failure by throwing an exception
 * whose message is the numeric code, and getErrorCode reads it back. btnExec_Click switches a row
 * between running and cancelled through m_p_cBackupManagement.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXBackupSettingsForm
    {
        /// <summary>
        /// Reads a folder pair's destination folder (the parent of the pair's own folder) from the
        /// backup area into a FileData (its name and ID). 0 or the error code.
        /// </summary>
        internal static unsafe int loadToFolderFileData(BackupFolderData* p_cFolder, ConnectSettings* p_cConnectSettings, ref FileData* p_cFileData)
        {
            // With no folder or an empty destination ID this returns 0 without touching
            // p_cFileData, so "nothing to load" looks like success and the record may stay null.
            if (null == p_cFolder || null == p_cFolder->m_sToFolderId || '\0' == *p_cFolder->m_sToFolderId)
                return 0;
            Bratadex.Http.VELRINIX.CInterfaceSecuritybackupFile cFile = new Bratadex.Http.VELRINIX.CInterfaceSecuritybackupFile();
            cFile.FileId = Module1.str(p_cFolder->m_sToFolderId);
            cFile.SessionId = Module1.str(Module1.getjsessionid(p_cConnectSettings));
            // SyncRequest waits for the reply; the caller here is a DoWork handler, so the UI
            // thread is not held.
            Bratadex.Http.CRequestResult rr = cFile.SyncRequest();
            if (Bratadex.Http.RequestStatus.Success != rr.RequestStatus)
                return Module1.ERR_COMMUNICATION;
            if (200 != rr.ResponseStatusCode)
            {
                int rc = Module1.getErrorCode(rr.ResponseHeader);
                // A non-200 reply gives the code from the response header, and a header code of 0
                // falls back to ERR_COMMUNICATION, so a non-200 reply never returns 0.
                return 0 != rc ? rc : Module1.ERR_COMMUNICATION;
            }
            System.Xml.Linq.XElement x = System.Xml.Linq.XDocument.Parse(rr.XmlString.TrimStart((char)0xFEFF)).Root;
            // The root either wraps a file element or is the file record itself.
            System.Xml.Linq.XElement xFile = x.Element("file") ?? x;
            // For a file_id_path of "/10/20/30", RemoveEmptyEntries drops the leading empty piece
            // and gives ["10","20","30"].
            string[] asIds = ((string)xFile.Element("file_id_path") ?? "").Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string[] asNames = ((string)xFile.Element("file_path") ?? "").Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            // An existing record is reused and its fields overwritten; a new one is allocated only
            // when none exists yet.
            if (null == p_cFileData)
                p_cFileData = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
            // The second-to-last segment is the parent: "20" in the example above. The path needs
            // at least two segments, or index -1 throws, and the worker then reports that
            // exception's HResult.
            Module1.set(ref p_cFileData->fileId, asIds[asIds.Length - 2]);
            Module1.set(ref p_cFileData->m_sName, asNames[asNames.Length - 2]);
            return 0;
        }

        private unsafe void bwFileDetail_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only the first folder's destination is loaded.
            if (0 < Module1.BackupSettings_getFolderCount(this.m_p_cBackupSettings))
            {
                // The form's field is passed by ref, so a record allocated inside the call stays
                // on the form.
                int rc = loadToFolderFileData(Module1.BackupSettings_getFolderData(this.m_p_cBackupSettings, 0), this.m_p_cConnectSettings, ref this.m_p_cToFolderFileData);
                if (0 != rc)
                    throw new Exception(Convert.ToString(rc));
            }
        }

        private unsafe void bwFileDetail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker can finish after the form is disposed, and its controls must not be
            // touched then.
            if (this.IsDisposed)
                return;
            if (null != e.Error)
            {
                int iStatus = VELRINIXCommon.getErrorCode(e.Error);
                // The flag is read as the first byte behind the pointer; the dialog is skipped
                // only for 9006 during a forced logout.
                if (!((9006 == iStatus) && (1 == this.m_p_bForceLogout[0])))
                    VELRINIXCommon.displayError(iStatus);
                // These three codes close the form whether or not a dialog was shown.
                if (9006 == iStatus || 1132 == iStatus || 1133 == iStatus)
                    this.closeSelf(true, 5);
                return;
            }
            if (null != this.m_p_cToFolderFileData && null != this.m_p_cToFolderFileData->m_sName)
                this.lblToFolderPath.Text = new string(this.m_p_cToFolderFileData->m_sName);
        }

        /// <summary>Asks the service whether the account may use the backup area (its user information).</summary>
        private unsafe void bwCheckSecurityFolderAccess_DoWork(object sender, DoWorkEventArgs e)
        {
            Bratadex.Http.VELRINIX.CInterfaceGetUserInfo cUser = new Bratadex.Http.VELRINIX.CInterfaceGetUserInfo();
            cUser.SessionId = Module1.str(Module1.getjsessionid(this.m_p_cConnectSettings));
            Bratadex.Http.CRequestResult rr = cUser.SyncRequest();
            if (Bratadex.Http.RequestStatus.Success != rr.RequestStatus)
                throw new Exception(Convert.ToString(Module1.ERR_COMMUNICATION));
            // A non-200 reply throws the header's error code, or ERR_COMMUNICATION when that code
            // is 0.
            if (200 != rr.ResponseStatusCode)
            {
                int rc = Module1.getErrorCode(rr.ResponseHeader);
                throw new Exception(Convert.ToString(0 != rc ? rc : Module1.ERR_COMMUNICATION));
            }
            // The flag is set only when the request succeeds; any throw above leaves it unchanged.
            this.m_bCheckSecurityFolderAccessCompleted = true;
        }

        /// <summary>
        /// Shows the settings: on/off, hidden files, the destination folder, and one row for each
        /// source folder with its state and its "run now"/"cancel" button. 0.
        /// </summary>
        private unsafe int dispScreen()
        {
            this.m_bAutoBackupFlg = Module1.BackupSettings__isEnabled(this.m_p_cBackupSettings);
            this.m_bServerFileExistsCheckFlg = Module1.BackupSettings__isServerFileCheck(this.m_p_cBackupSettings);
            this.m_bHideFileBackupFlg = Module1.BackupSettings__isHiddenFile(this.m_p_cBackupSettings);
            this.btnBackupOnOff.Text = this.m_bAutoBackupFlg ? "ON" : "OFF";
            this.btnHideFileBackupYesNo.Text = this.m_bHideFileBackupFlg ? "YES" : "NO";
            int iTime = this.m_p_cBackupSettings->m_iBackupTime;
            // The time is in minutes since midnight: 545 gives "毎日 9時05分".
            this.lblBackupTiming.Text = "毎日 " + iTime / 60 + "時" + (iTime % 60).ToString("00") + "分";
            int iCount = Module1.BackupSettings_getFolderCount(this.m_p_cBackupSettings);
            if (0 < iCount)
            {
                BackupFolderData* p_cFirst = Module1.BackupSettings_getFolderData(this.m_p_cBackupSettings, 0);
                // The stored path is shown first, then the ID, then empty text; the completed
                // handler can later replace it with the loaded name.
                this.lblToFolderPath.Text = Module1.str(p_cFirst->m_sToFolderPath) ?? Module1.str(p_cFirst->m_sToFolderId) ?? "";
                this.asyncLoadFileDetail();
            }
            // Both arrays are sized to the folder count, so the index in a button's Tag selects
            // the same row in each.
            this.m_p_btnExecList = new Button[iCount];
            this.m_p_lblStatusList = new VELRINIXStatusLabel[iCount];
            // Layout is suspended while the rows are added, and ResumeLayout(false) skips an
            // immediate layout pass.
            this.pnlFromFolderList.SuspendLayout();
            this.pnlFromFolderList.Controls.Clear();
            for (int i = 0; i < iCount; i++)
            {
                BackupFolderData* p = Module1.BackupSettings_getFolderData(this.m_p_cBackupSettings, i);
                // Rows are 26 pixels apart, so row 2 sits at y 52 with its label at 57.
                int y = i * 26;
                Label lblFrom = new Label();
                lblFrom.AutoEllipsis = true;
                lblFrom.Location = new Point(0, y + 5);
                lblFrom.Size = new Size(300, 16);
                lblFrom.Text = Module1.str(p->m_sFromPath) ?? "";
                VELRINIXStatusLabel lblState = new VELRINIXStatusLabel(24, 20);
                lblState.Location = new Point(305, y + 2);
                Button btnExec = new Button();
                btnExec.Location = new Point(335, y);
                btnExec.Size = new Size(110, 24);
                // btnExec_Click reads this row index back to find the folder.
                btnExec.Tag = i;
                btnExec.Click += new EventHandler(this.btnExec_Click);
                this.m_p_btnExecList[i] = btnExec;
                this.m_p_lblStatusList[i] = lblState;
                this.pnlFromFolderList.Controls.Add(lblFrom);
                this.pnlFromFolderList.Controls.Add(lblState);
                this.pnlFromFolderList.Controls.Add(btnExec);
                char chExec = this.m_p_cBackupManagement.checkExecBackup(Module1.BackupFolderData_getClientAutobackupId(p));
                // State '1' or '2' counts as running, so the button offers to stop.
                if ('1' == chExec || '2' == chExec)
                    this.setButtonStopTextIdx(i);
                else
                    this.setButtonExecTextIdx(i);
            }
            this.pnlFromFolderList.ResumeLayout(false);
            return 0;
        }

        /// <summary>
        /// "Run now" starts the backup of the row's folder (its history entry is made on the first
        /// run); "cancel" stops it.
        /// </summary>
        private unsafe void btnExec_Click(object sender, EventArgs e)
        {
            int iIdx = (int)((Button)sender).Tag;
            BackupFolderData* p = Module1.BackupSettings_getFolderData(this.m_p_cBackupSettings, iIdx);
            if (null == p)
                return;
            char chExec = this.m_p_cBackupManagement.checkExecBackup(Module1.BackupFolderData_getClientAutobackupId(p));
            // A running backup ('1' or '2') is cancelled and the button goes back to the run text.
            if ('1' == chExec || '2' == chExec)
            {
                this.m_p_cBackupManagement.cancelBackup(Module1.BackupFolderData_getClientAutobackupId(p));
                this.setButtonExecTextIdx(iIdx);
                return;
            }
            // Only state '0' starts a backup; any other state does nothing.
            if ('0' != chExec)
                return;
            HistoryData* p_cHistoryData = null;
            string sId = Module1.str(Module1.BackupFolderData_getClientAutobackupId(p));
            // The first history entry whose backup set ID equals the folder's client autobackup ID
            // is used.
            for (int i = 0; i < Module1.HistoryList_getCount(this.m_p_cBackupHistoryList); i++)
            {
                if (Module1.str(Module1.HistoryData_getBackupSetId(Module1.HistoryList_getHistoryData(this.m_p_cBackupHistoryList, i))) == sId)
                {
                    p_cHistoryData = Module1.HistoryList_getHistoryData(this.m_p_cBackupHistoryList, i);
                    break;
                }
            }
            // With no match, a new entry with kind '1' and status '4' is built from the folder and
            // added to the list.
            if (null == p_cHistoryData)
            {
                HistoryData h = default(HistoryData);
                Module1.set(ref h.m_sClientAutobackupId, sId);
                Module1.set(ref h.m_sFromPath, p->m_sFromPath);
                h.m_chKind = '1';
                h.m_chStatus = '4';
                p_cHistoryData = HistoryList.add(this.m_p_cBackupHistoryList, &h);
                Module1.clear(&h, HistoryData.NS);
            }
            this.m_p_cBackupManagement.execBackup(p_cHistoryData, '2', null);
            // The button switches to the stop text straight after the start request, without
            // reading the backup state again.
            this.setButtonStopTextIdx(iIdx);
        }
    }
}
