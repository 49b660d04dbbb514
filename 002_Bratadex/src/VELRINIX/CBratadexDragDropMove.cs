/*
 * Runs a drag-and-drop move one timer interval after the drop, so the form's drop handling
 * finishes first. DelayStart hooks this object to the form's tmrDragDropMove and starts the timer.
 * The first Tick unhooks and stops it, picks the destination folder from the control named by the
 * stored number, and hands the form's m_dropItems to asyncMove. A failing code is shown, and some
 * codes close the form.
 */
using System;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// ドラッグ＆ドロップによる移動。ドロップ処理が終わってから (tmrDragDropMove の間隔の後に) 移動を開始する。
	/// 移動元はドラッグしたアイテム (m_dropItems / m_iSourceControl)
	/// </summary>
	public unsafe class CBratadexDragDropMove
	{
		private VELRINIXFolderListForm m_frmTarget;		// フォルダ一覧画面
		private int m_nDelayStartTargetCtrl;			// ドロップ先のコントロール

		public CBratadexDragDropMove()
		{
			m_frmTarget = null;
			m_nDelayStartTargetCtrl = 0;
		}

		/// <summary>
		/// 移動の開始を予約する
		/// </summary>
		/// <param name="frmTarget">フォルダ一覧画面</param>
		/// <param name="nDelayStartTargetCtrl">ドロップ先のコントロール (1: オンラインストレージツリー、2: セキュリティスペースツリー、3: ファイル一覧)</param>
		public void DelayStart(VELRINIXFolderListForm frmTarget, int nDelayStartTargetCtrl)
		{
			// Unhooks from the form still pending, so repeated calls leave one Tick handler.
			if (null != m_frmTarget)
			{
				m_frmTarget.tmrDragDropMove.Tick -= new EventHandler(tmrDragDropMove_Tick);
			}
			m_frmTarget = frmTarget;
			m_nDelayStartTargetCtrl = nDelayStartTargetCtrl;

			m_frmTarget.tmrDragDropMove.Tick += new EventHandler(tmrDragDropMove_Tick);
			m_frmTarget.tmrDragDropMove.Start();
		}

		private void tmrDragDropMove_Tick(object sender, EventArgs e)
		{
			VELRINIXFolderListForm frm = m_frmTarget;
			FileData* pToFileData = null;
			int iRetCode;

			// Stopped and unhooked first, so each DelayStart gives at most one move.
			frm.tmrDragDropMove.Stop();
			frm.tmrDragDropMove.Tick -= new EventHandler(tmrDragDropMove_Tick);
			m_frmTarget = null;

			if (frm.IsDisposed)
			{
				return;
			}

			// ドロップ先のフォルダ
			switch (m_nDelayStartTargetCtrl)
			{
				case 1:
					if (null != frm.trvOnlineStorage.SelectedNode)
					{
						pToFileData = ((VELRINIXTreeNode)frm.trvOnlineStorage.SelectedNode).getFileData();
					}
					break;
				case 2:
					if (null != frm.trvSecuritySpace.SelectedNode)
					{
						pToFileData = ((VELRINIXTreeNode)frm.trvSecuritySpace.SelectedNode).getFileData();
					}
					break;
				default:
					if (0 < frm.lvFileList.SelectedItems.Count)
					{
						pToFileData = ((VELRINIXListViewItem)frm.lvFileList.SelectedItems[0]).getFileData();
					}
					else
					{
						// With nothing selected in the list, the folder the list shows is the
						// destination.
						pToFileData = frm.m_p_cFileListFileData;
					}
					break;
			}
			if (null == pToFileData)
			{
				return;
			}

			iRetCode = frm.asyncMove(frm.m_dropItems, pToFileData, frm.m_iSourceControl, m_nDelayStartTargetCtrl);
			if (0 != iRetCode)
			{
				// Code 9006 with the forced-logout flag at 1 shows no message; 9006, 1132 and 1133
				// close the form with 5.
				if (9006 != iRetCode || 1 != *frm.m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(iRetCode);
					frm.activateSelf();
				}
				if (9006 == iRetCode || 1132 == iRetCode || 1133 == iRetCode)
				{
					frm.closeSelf(true, 5);
				}
			}
		}
	}
}
