/*
 * Shows the last check before edited files are written back or discarded. On load a worker fetches
 * the current edited-file list into m_p_cOfficeUpdateList. The progress handler then lists each
 * chosen file with its destination on the UI thread, marking with "*" those the fresh list shows
 * as open in the browser. A second worker walks the chosen list in order, calling updateFile or
 * deleteFile for each entry, and stops between files when cancellation is asked for.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>Each file's choice is in its FileData (see VELRINIXOfficeFileSelectionForm).</summary>
	public partial class VELRINIXOfficeConfirmExecutionForm : VELRINIX.VELRINIXExForm
	{
		private void VELRINIXOfficeConfirmExecutionForm_Load(object sender, System.EventArgs e)
		{
			asyncGetOfficeFileList();
		}

		/// <summary>今の編集済みファイル一覧 (ブラウザで編集中かを見るため) を取得</summary>
		unsafe private void bwGetOfficeFileList_DoWork(object sender, DoWorkEventArgs e)
		{
			if (null == this.m_p_cOfficeUpdateList)
			{
				// Allocated on the first fetch only; later fetches refill the same structure.
				this.m_p_cOfficeUpdateList = (OfficeUpdateList*)Module1.@new((uint)sizeof(OfficeUpdateList));
			}
			new VELRINIXOffice(m_p_cConnectSettings).getEditedFileList(&this.m_p_cOfficeUpdateList->m_cFileList);
			((BackgroundWorker)sender).ReportProgress(0, new object[] { 0 });
		}

		/// <summary>ファイルごとに保存先 (または削除) を並べ、ブラウザで編集中のものに印を付ける</summary>
		unsafe private void bwGetOfficeFileList_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			// Rows are rebuilt from scratch on every report.
			pnlOfficeFileList.Controls.Clear();
			FileList* p_cNowList = &this.m_p_cOfficeUpdateList->m_cFileList;
			for (int i = 0; i < Module1._get_Size_FileList(this.m_p_cFileList); i++)
			{
				FileData* p_cFileData = Module1.getFileData_FileList(this.m_p_cFileList, i);
				string sId = new string(Module1.getFileId_FileData(p_cFileData));
				bool bLock = false;
				for (int j = 0; j < Module1._get_Size_FileList(p_cNowList); j++)
				{
					FileData* p_cNow = Module1.getFileData_FileList(p_cNowList, j);
					// A file is marked when any fresh entry has the same edit session ID and is
					// open in the browser; a file missing from the fresh list is not marked.
					bLock |= sId == new string(Module1.getFileId_FileData(p_cNow)) && p_cNow->m_bExclusion;
				}
				Label lblRow = new Label();
				// A null m_sFileIdPath means the file will be deleted; otherwise the row shows its
				// destination path, m_sFilePath.
				lblRow.Text = (bLock ? "* " : "") + new string(Module1.getFileName_FileData(p_cFileData)) + " → " +
					(null == p_cFileData->m_sFileIdPath ? "削除" : new string(p_cFileData->m_sFilePath));
				lblRow.Location = new Point(0, i * 22);
				lblRow.Size = new Size(480, 20);
				lblRow.ForeColor = SystemColors.WindowText;
				pnlOfficeFileList.Controls.Add(lblRow);
			}
		}

		/// <summary>各ファイルを保存先に書き戻す、または破棄する</summary>
		unsafe private void bwUpdateOfficeFile_DoWork(object sender, DoWorkEventArgs e)
		{
			VELRINIXOffice cOffice = new VELRINIXOffice(m_p_cConnectSettings);
			for (int i = 0; i < Module1._get_Size_FileList(this.m_p_cFileList); i++)
			{
				// Cancellation is checked only before each file, so a call already under way
				// finishes and files already handled stay done.
				if (((BackgroundWorker)sender).CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				FileData* p_cFileData = Module1.getFileData_FileList(this.m_p_cFileList, i);
				string sEditSessionId = new string(Module1.getFileId_FileData(p_cFileData));
				// Same rule as the row text: null means discard, and any other value is the ID of
				// the target folder.
				if (null == p_cFileData->m_sFileIdPath)
				{
					cOffice.deleteFile(sEditSessionId);
				}
				else
				{
					cOffice.updateFile(sEditSessionId, new string(p_cFileData->m_sFileIdPath));
				}
			}
		}
	}
}
