/*
 * Lets the user pick a destination folder from a tree whose child folders are fetched on
 * background workers. A worker allocates a native FileList with Module1, fills it through
 * VELRINIXOffice, and hands it to RunWorkerCompleted as an IntPtr; that handler builds the child
 * nodes and frees the list. Each worker reports progress code -2 to hide the node's loading icon.
 * The completion handlers leave the tree alone once the form is disposed or
 * m_bFolderListCancellationPending is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
	public partial class VELRINIXOfficeFolderSelectionForm : VELRINIXExForm
	{
		private void VELRINIXOfficeFolderSelectionForm_Load(object sender, EventArgs e)
		{
			initTreeImageList();
			// The manual-backup node loads its folder when it is first expanded.
			LoadFlg = true;
			dispFolderList();
		}

		/// <summary>
		/// 「保存先に指定」: 保存先を返して閉じる。自動削除一覧から開かれた時 (同期フォルダのデータが渡される)
		/// は、自動削除一覧のCSVをそのフォルダに保存する。
		/// </summary>
		private unsafe void autoDelListCmdExecution()
		{
			// The CSV request must succeed before the destination is accepted; on any failure the
			// form exits through errorExitProcess and m_bSaveDestSpecFlg stays unset.
			if (null != m_p_cSyncfolderData)
			{
				CInterfaceAutoDeleteCsv cCsv = new CInterfaceAutoDeleteCsv();
				cCsv.FileId = m_p_sSaveDestFileId;
				cCsv.SessionId = Module1.str(Module1.getjsessionid(m_p_cConnectSettings));
				cCsv.SaveFileName = 1;
				CRequestResult rr = cCsv.SyncRequest();
				// A transport failure is reported as a communication error, while a non-200 answer
				// takes its error code from the response header.
				if (RequestStatus.Success != rr.RequestStatus)
				{
					errorExitProcess(Module1.ERR_COMMUNICATION);
					return;
				}
				if (200 != rr.ResponseStatusCode)
				{
					errorExitProcess(Module1.getErrorCode(rr.ResponseHeader));
					return;
				}
			}
			m_bSaveDestSpecFlg = true;
			closeSelf(false);
		}

		/// <summary>木ﾉｰﾄﾞのﾌｫﾙﾀﾞの下のﾌｫﾙﾀﾞ一覧を取得 (引数: 木ﾉｰﾄﾞ、結果: {木ﾉｰﾄﾞ, ﾌｫﾙﾀﾞ一覧})</summary>
		private unsafe void bwFolderList_DoWork(object sender, DoWorkEventArgs e)
		{
			VELRINIXTreeNode p_cCallerNode = (VELRINIXTreeNode)e.Argument;
			// This list is owned by the worker until it is placed in e.Result; from then on
			// RunWorkerCompleted frees it.
			FileList* p_cFileList = Module1.construct_FileList(Module1.@new((uint)sizeof(FileList)));
			try
			{
				new VELRINIXOffice(m_p_cConnectSettings).getFolderList(p_cCallerNode.getFileData(), p_cFileList);
			}
			catch
			{
				// No result reaches the completion handler on failure, so the list is freed here,
				// and the loading icon is still hidden before rethrowing into e.Error.
				Module1._Clear0FileList(p_cFileList);
				Module1.delete(p_cFileList);
				((BackgroundWorker)sender).ReportProgress(0, new object[] { -2, p_cCallerNode });
				throw;
			}
			((BackgroundWorker)sender).ReportProgress(0, new object[] { -2, p_cCallerNode });
			e.Result = new object[] { p_cCallerNode, (IntPtr)p_cFileList };
		}

		private void bwFolderList_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A progress report can arrive after the form has closed.
			if (false == this.IsDisposed)
			{
				object[] oProgress = (object[])e.UserState;
				if (-2 == (int)oProgress[0])
				{
					hideLoadingTreeIcon((VELRINIXTreeNode)oProgress[1]);
				}
			}
		}

		private unsafe void bwFolderList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (null != e.Error)
			{
				if (false == this.IsDisposed)
				{
					errorExitProcess(VELRINIXCommon.getErrorCode(e.Error));
				}
				return;
			}
			object[] oResult = (object[])e.Result;
			VELRINIXTreeNode p_cCallerNode = (VELRINIXTreeNode)oResult[0];
			FileList* p_cFileList = (FileList*)(IntPtr)oResult[1];
			// Results are dropped when the form is gone or cancelled, but the list is still freed
			// below.
			if (false == this.IsDisposed && false == m_bFolderListCancellationPending)
			{
				// This removes the "..." placeholder that gave the node its expand mark.
				p_cCallerNode.Nodes.Clear();
				for (int i = 0; i < Module1._get_Size_FileList(p_cFileList); i++)
				{
					FileData* p_cFileData = Module1.getFileData_FileList(p_cFileList, i);
					VELRINIXTreeNode newNode = new VELRINIXTreeNode();
					newNode.Text = new string(Module1.getFileName_FileData(p_cFileData));
					newNode.ToolTipText = newNode.Text;
					newNode.ImageKey = "dir";
					newNode.SelectedImageKey = newNode.ImageKey;
					newNode.setFileData(p_cFileData);
					// The placeholder child gives the new folder an expand mark before its own
					// children are fetched.
					newNode.Nodes.Add("...");
					newNode.setChildDummyFlg(true);
					p_cCallerNode.Nodes.Add(newNode);
				}
				p_cCallerNode.setChildDummyFlg(false);
				p_cCallerNode.Expand();
			}
			Module1._Clear0FileList(p_cFileList);
			Module1.delete(p_cFileList);
		}

		/// <summary>手動ﾊﾞｯｸｱｯﾌﾟ（暗号セキュリティ領域）のﾌｫﾙﾀﾞを用意する (引数: 木ﾉｰﾄﾞ)</summary>
		private unsafe void bwSecurityFolderList_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker bw = (BackgroundWorker)sender;
			// Code -1 is reported when there is no manual-backup folder; -2 still follows, so the
			// icon is hidden either way.
			if (null == m_p_cManualbackupfolderData)
			{
				bw.ReportProgress(0, new object[] { -1, e.Argument });
			}
			else if (null == m_p_cVirtualManualbackupfolderData)
			{
				// The copy is made only once and kept in the field, so later runs skip it.
				m_p_cVirtualManualbackupfolderData = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
				Module1.copy_FileData(m_p_cVirtualManualbackupfolderData, m_p_cManualbackupfolderData);
			}
			bw.ReportProgress(0, new object[] { -2, e.Argument });
		}

		private unsafe void bwSecurityFolderList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (false == this.IsDisposed && false == m_bFolderListCancellationPending)
			{
				if (null != e.Error)
				{
					// The error message is expected to hold a numeric error code.
					errorExitProcess(Convert.ToInt32(e.Error.Message));
				}
				else if (null != m_p_cVirtualManualbackupfolderData)
				{
					addAdminFolder();
				}
			}
		}
	}
}
