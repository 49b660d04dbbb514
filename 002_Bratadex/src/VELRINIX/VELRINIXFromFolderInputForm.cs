using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// Adds a PC folder to back up: the folder is saved in the backup settings as a new folder pair
	/// with the destination folder of the backup area.
	/// </summary>
	public unsafe class VELRINIXFromFolderInputForm : VELRINIXExForm
	{
		private string			m_sToFolderId;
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
			string sToFolderPath = null;
			if (0 < Module1.jzs(this.m_p_cBackupSettings))
			{
				BackupFolderData* p_cFirst = Module1.jzv(this.m_p_cBackupSettings, 0);
				if (string.IsNullOrEmpty(sToFolderId))
					sToFolderId = Module1.str(p_cFirst->m_sToFolderId);
				sToFolderPath = Module1.str(p_cFirst->m_sToFolderPath);
			}
			if (string.IsNullOrEmpty(sToFolderId))
				return 1031;
			BackupFolderData f = default(BackupFolderData);
			Module1.set(ref f.m_sClientAutobackupId, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
			Module1.set(ref f.m_sFromPath, sFromPath);
			Module1.set(ref f.m_sToFolderId, sToFolderId);
			Module1.set(ref f.m_sToFolderPath, sToFolderPath);
			BackupSettings.addFolder(this.m_p_cBackupSettings, &f);
			Module1.clear(&f, BackupFolderData.NS);
			return Module1.jzx(this.m_p_cBackupSettings);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.closeSelf(false);
		}
	}
}
