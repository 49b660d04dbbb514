using System;
using System.ComponentModel;

namespace VELRINIX
{
	public partial class VELRINIXToFolderInputForm
	{
		/// <summary>
		/// The name to propose: when the destination is being changed, the name of the present
		/// destination folder; otherwise this PC's name (-1).
		/// </summary>
		private unsafe void bwFileDetail_DoWork(object sender, DoWorkEventArgs e)
		{
			BackupSettings* p_cBackupSettings = this.m_p_cBackupSettings;
			if (null != p_cBackupSettings && BackupSettings.isChangeToFolderMode(p_cBackupSettings) && 0 < Module1.BackupSettings_getFolderCount(p_cBackupSettings))
			{
				int rc = VELRINIXBackupSettingsForm.loadToFolderFileData(Module1.BackupSettings_getFolderData(p_cBackupSettings, 0), this.m_p_cConnectSettings, ref this.m_p_cToFolderFileData);
				if (0 != rc)
					throw new Exception(Convert.ToString(rc));
				return;
			}
			((BackgroundWorker)sender).ReportProgress(0, new object[] { -1 });
		}

		/// <summary>
		/// Creates the destination folder under the backup area (1135 when a folder of that name
		/// exists). When the destination is being changed, every folder pair moves to a folder of
		/// its own under it, and its next run compares with nothing.
		/// </summary>
		private unsafe void bwCreateFolder_DoWork(object sender, DoWorkEventArgs e)
		{
			string sSessionId = Module1.str(Module1.getjsessionid(this.m_p_cConnectSettings));
			string sName = null;
			this.Invoke(new System.Windows.Forms.MethodInvoker(delegate { sName = this.txtFolderName.Text; }));
			Bratadex.Http.VELRINIX.CInterfaceUploadFolder cRoot = new Bratadex.Http.VELRINIX.CInterfaceUploadFolder();
			cRoot.SessionId = sSessionId;
			cRoot.TargetFolder = Bratadex.Http.VELRINIX.FolderType.Backup;
			Bratadex.Http.CRequestResult rr = cRoot.SyncRequest();
			int rc = AAutoBackupUploader.ResultCode(rr);
			if (0 != rc)
				throw new Exception(Convert.ToString(rc));
			Bratadex.Http.VELRINIX.CInterfaceCreateFolder cCreate = new Bratadex.Http.VELRINIX.CInterfaceCreateFolder();
			cCreate.FileId = ((Bratadex.Http.ResponseData.CUploadFolder)rr.XmlData).FileId;
			cCreate.SessionId = sSessionId;
			cCreate.FolderName = sName;
			rr = cCreate.SyncRequest();
			rc = AAutoBackupUploader.ResultCode(rr);
			if (0 != rc)
				throw new Exception(Convert.ToString(rc));
			this.m_p_sToFolderId = ((Bratadex.Http.ResponseData.CCreateFolder)rr.XmlData).FileId;
			BackupSettings* p_cBackupSettings = this.m_p_cBackupSettings;
			if (null != p_cBackupSettings && BackupSettings.isChangeToFolderMode(p_cBackupSettings))
			{
				for (int i = 0; i < Module1.BackupSettings_getFolderCount(p_cBackupSettings); i++)
				{
					BackupFolderData* p = Module1.BackupSettings_getFolderData(p_cBackupSettings, i);
					string sFolderId;
					rc = VELRINIXFromFolderInputForm.createToFolder(this.m_p_sToFolderId, Module1.str(p->m_sFromPath), this.m_p_cConnectSettings, out sFolderId);
					if (0 != rc)
						throw new Exception(Convert.ToString(rc));
					Module1.set(ref p->m_sToFolderId, sFolderId);
					Module1.set(ref p->m_sToFolderPath, sName);
					// The previous run's detail describes the old destination: the next run uploads every file anew.
					Module1.saveFile(Module1.str(this.m_p_cLoginData->m_sAccountId), "BackupDetail_" + Module1.str(p->m_sClientAutobackupId) + ".txt", "");
				}
				rc = Module1.saveBackupSettings(p_cBackupSettings);
				if (0 != rc)
					throw new Exception(Convert.ToString(rc));
			}
		}

		/// <summary>Leaves the destination as it is and closes the first setup.</summary>
		private void btnSkip_Click(object sender, EventArgs e)
		{
			this.closeSelf(false);
		}
	}
}
