using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// Restore settings: the restore point (generation) of a backed-up item and the PC folder to
	/// restore into; OK adds a restore history entry and starts the restore through the restore
	/// management.
	/// </summary>
	public unsafe class VELRINIXRestoreSettings2Form : VELRINIXExForm
	{
		private string				m_sFileId;
		private string				m_sFilePath;
		private char				m_chFileType;
		private ComboBox			cmbRestorePoint;
		private TextBox				txtToFolder;
		private Button				btnBrowse;
		private Button				btnOK;
		private Button				btnCancel;

		public VELRINIXRestoreSettings2Form(string sFileId, string sFilePath, char chFileType, RestorePointList* p_cRestorePointList)
		{
			this.m_sFileId = sFileId;
			this.m_sFilePath = sFilePath;
			this.m_chFileType = chFileType;
			this.cmbRestorePoint = new ComboBox();
			this.txtToFolder = new TextBox();
			this.btnBrowse = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.cmbRestorePoint.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbRestorePoint.Location = new Point(20, 20);
			this.cmbRestorePoint.Size = new Size(360, 20);
			// The restore points are the save dates of the item's generations; the first is the latest.
			if (null != p_cRestorePointList)
			{
				for (int i = 0; i < Module1._get_Size_FileList(&p_cRestorePointList->m_cFileList); i++)
				{
					this.cmbRestorePoint.Items.Add(Module1.str(Module1.getFileData_FileList(&p_cRestorePointList->m_cFileList, i)->m_sSaveTime) ?? "");
				}
			}
			if (0 < this.cmbRestorePoint.Items.Count)
				this.cmbRestorePoint.SelectedIndex = 0;
			this.txtToFolder.Location = new Point(20, 54);
			this.txtToFolder.Size = new Size(280, 20);
			this.btnBrowse.Location = new Point(306, 52);
			this.btnBrowse.Size = new Size(74, 24);
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.btnOK.Location = new Point(210, 92);
			this.btnOK.Size = new Size(80, 28);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(300, 92);
			this.btnCancel.Size = new Size(80, 28);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(400, 135);
			this.Controls.Add(this.cmbRestorePoint);
			this.Controls.Add(this.txtToFolder);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "VELRINIXRestoreSettings2Form";
			this.ResumeLayout(false);
		}

		/// <summary>The PC folder to restore into (the picker's choice).</summary>
		public void setToFolderPath(string sPath)
		{
			this.txtToFolder.Text = sPath;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				if (DialogResult.OK == dlg.ShowDialog(this))
					this.txtToFolder.Text = dlg.SelectedPath;
			}
		}

		/// <summary>
		/// Adds the restore to the history (its ID, the item, the restore point and the PC folder) and
		/// starts it. 1031 when no PC folder is chosen.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtToFolder.Text) || !System.IO.Directory.Exists(this.txtToFolder.Text))
			{
				VELRINIXCommon.displayError(1031);
				return;
			}
			HistoryData h = default(HistoryData);
			Module1.set(ref h.m_sClientRestoreId, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
			Module1.set(ref h.m_sClientAutobackupId, this.m_sFileId);
			Module1.set(ref h.m_sFilePath, this.m_sFilePath);
			// The latest generation is asked for without a date.
			Module1.set(ref h.m_sMessage, 0 < this.cmbRestorePoint.SelectedIndex ? (string)this.cmbRestorePoint.SelectedItem : "");
			Module1.set(ref h.m_sFromPath, this.txtToFolder.Text);
			h.m_chKind = '1';
			h.m_chStatus = '4';
			HistoryData* p_cHistoryData = HistoryList.add(this.m_p_cRestoreHistoryList, &h);
			Module1.clear(&h, HistoryData.NS);
			Module1.HistoryList_saveRestoreHistory(this.m_p_cRestoreHistoryList, this.m_p_cLoginData->m_sAccountId);
			this.m_p_cRestoreManagement.execRestore(p_cHistoryData, '2', null);
			this.closeSelf(false);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.closeSelf(false);
		}
	}
}
