using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// Adds a PC folder to back up: the folder is saved in the backup settings as a new folder pair
	/// with a folder of its own under the destination folder of the backup area.
	/// </summary>
	public unsafe class VELRINIXFromFolderInputForm : VELRINIXExForm
	{
		private string			m_sToFolderId;
		private string			m_sToFolderPath;
		private TextBox			txtFromFolder;
		private Button			btnBrowse;
		private Button			btnOK;
		private Button			btnCancel;

		public VELRINIXFromFolderInputForm()
		{
			this.txtFromFolder = new TextBox();
			this.btnBrowse = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.txtFromFolder.Location = new Point(20, 20);
			this.txtFromFolder.Size = new Size(280, 20);
			this.btnBrowse.Location = new Point(306, 18);
			this.btnBrowse.Size = new Size(74, 24);
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.btnOK.Location = new Point(210, 60);
			this.btnOK.Size = new Size(80, 28);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(300, 60);
			this.btnCancel.Size = new Size(80, 28);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(400, 100);
			this.Controls.Add(this.txtFromFolder);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "VELRINIXFromFolderInputForm";
			this.ResumeLayout(false);
		}

		/// <summary>The destination folder just created (otherwise the one of the first folder pair).</summary>
		public void setToFolderId(string sToFolderId)
		{
			this.m_sToFolderId = sToFolderId;
		}

		/// <summary>The path typed for the destination folder just created.</summary>
		public void setToFolderPath(string sToFolderPath)
		{
			this.m_sToFolderPath = sToFolderPath;
		}

		public void setFromFolderPath(string sPath)
		{
			this.txtFromFolder.Text = sPath;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				if (DialogResult.OK == dlg.ShowDialog(this))
					this.txtFromFolder.Text = dlg.SelectedPath;
			}
		}

		/// <summary>
		/// Saves the folder pair and closes the chain back to the window it started from (1). 1123 when the PC folder does not exist, 1031 without a destination.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			int rc = this.addFromFolder(this.txtFromFolder.Text);
			if (0 != rc)
			{
				VELRINIXCommon.displayError(rc);
				return;
			}
			this.closeSelf(true, 1);
		}

		public int addFromFolder(string sFromPath)
		{
			if (string.IsNullOrEmpty(sFromPath) || !Directory.Exists(sFromPath))
				return 1123;
			string sToFolderId = this.m_sToFolderId;
			string sToFolderPath = this.m_sToFolderPath;
			if (0 < Module1.BackupSettings_getFolderCount(this.m_p_cBackupSettings) && string.IsNullOrEmpty(sToFolderId))
			{
				BackupFolderData* p_cFirst = Module1.BackupSettings_getFolderData(this.m_p_cBackupSettings, 0);
				FileData* p_cToFolderFileData = null;
				int iRet = VELRINIXBackupSettingsForm.loadToFolderFileData(p_cFirst, this.m_p_cConnectSettings, ref p_cToFolderFileData);
				if (0 != iRet)
					return iRet;
				if (null != p_cToFolderFileData)
				{
					sToFolderId = Module1.str(p_cToFolderFileData->fileId);
					Module1.clear_FileData(p_cToFolderFileData);
					Module1.delete(p_cToFolderFileData);
				}
				sToFolderPath = Module1.str(p_cFirst->m_sToFolderPath);
			}
			if (string.IsNullOrEmpty(sToFolderId))
				return 1031;
			string sFolderId;
			int rc = createToFolder(sToFolderId, sFromPath, this.m_p_cConnectSettings, out sFolderId);
			if (0 != rc)
				return rc;
			BackupFolderData f = default(BackupFolderData);
			Module1.set(ref f.m_sClientAutobackupId, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
			Module1.set(ref f.m_sFromPath, sFromPath);
			Module1.set(ref f.m_sToFolderId, sFolderId);
			Module1.set(ref f.m_sToFolderPath, sToFolderPath);
			BackupSettings.addFolder(this.m_p_cBackupSettings, &f);
			Module1.clear(&f, BackupFolderData.NS);
			return Module1.saveBackupSettings(this.m_p_cBackupSettings);
		}

		/// <summary>
		/// Creates the folder of its own that a PC folder backs up into, under the destination and
		/// named as the PC folder; when that name is taken (1135), as "name (2)", "name (3)", ...
		/// 0 or the error code.
		/// </summary>
		internal static int createToFolder(string sToFolderId, string sFromPath, ConnectSettings* p_cConnectSettings, out string sFolderId)
		{
			sFolderId = null;
			Bratadex.Http.CRequestResult rr = null;
			int rc = 1135;
			for (int i = 1; 1135 == rc; i++)
			{
				Bratadex.Http.VELRINIX.CInterfaceCreateFolder cCreate = new Bratadex.Http.VELRINIX.CInterfaceCreateFolder();
				cCreate.FileId = sToFolderId;
				cCreate.SessionId = Module1.str(Module1.getjsessionid(p_cConnectSettings));
				cCreate.FolderName = new DirectoryInfo(sFromPath).Name + (1 == i ? "" : " (" + i + ")");
				rr = cCreate.SyncRequest();
				rc = AAutoBackupUploader.ResultCode(rr);
			}
			if (0 == rc)
				sFolderId = ((Bratadex.Http.ResponseData.CCreateFolder)rr.XmlData).FileId;
			return rc;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.closeSelf(false);
		}
	}
}
