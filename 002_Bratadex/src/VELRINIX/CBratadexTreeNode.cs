/*
 * Static helpers that change the two folder trees of a VELRINIXFolderListForm, the online storage
 * tree and the security space tree. InitNode resolves a file's client path, picks a tree by the
 * hidden-locker attribute and resets the matching node through AddDummyNode. AddNode and
 * DeleteNode pass the drop to the form's tree methods while both no-processing flags are set, then
 * clear the flags.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

using Bratadex.Http;
using Bratadex.VELRINIX;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;

namespace VELRINIX
{
    class CBratadexTreeNode
    {
		/// <summary>
		/// ノードを初期化します
		/// </summary>
		/// <param name="frmTarget">対象フォーム</param>
		/// <param name="pTargetFileData">対象ノードのFileData</param>
		/// <returns>成否</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool InitNode(Form frmTarget, FileData* pTargetFileData)
		{
			if (frmTarget == null) {
				return false;
			}
			if (frmTarget.IsDisposed) {
				return false;
			}
			if (pTargetFileData == null) {
				return false;
			}
			
			VELRINIXFolderListForm frm = (VELRINIXFolderListForm)frmTarget;

			// Only the first element of the converted path is used. It is matched among the
			// children of the tree's first node, so that node must exist.
			String[] strPathAry = VELRINIXCommon.convertFilePathToClientPath(pTargetFileData, frm.m_p_cLoginData, frm.m_p_cAutobackupfolderList, frm.m_p_cManualbackupfolderList);

			VELRINIXTreeView targetTree;
			// Items with the hidden-locker attribute belong to the security space tree, and
			// everything else to the online storage tree.
			if (FBSPBX.PBX_ATTR_IS_HIDDEN_LOCKER(pTargetFileData)){
				targetTree = frm.trvSecuritySpace;
			}
			else {
				targetTree = frm.trvOnlineStorage;
			}

			if (AddDummyNode(VELRINIXTreeView.findNode(targetTree.Nodes[0].Nodes, strPathAry[0])))
			{
				return true;
			}
			else {
				return false;
			}
		}

		/// <summary>
		/// ノードにダミーノードを追加します
		/// </summary>
		/// <param name="nodeParent"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool AddDummyNode(TreeNode nodeParent)
		{
			if (nodeParent == null) {
				return false;
			}
			VELRINIXTreeNode myTreeNode = (VELRINIXTreeNode) nodeParent;

			// The children are replaced by a single "..." placeholder and the dummy flag is set
			// before collapsing and expanding. The re-expansion therefore sees the node in that
			// state.
			myTreeNode.Nodes.Clear();
			myTreeNode.Nodes.Add("...");
			myTreeNode.setChildDummyFlg(true);
            myTreeNode.Collapse();
            myTreeNode.Expand();
            return true;
		}

		/// <summary>
		/// ノードを追加します
		/// </summary>
		/// <param name="frmTarget">対象フォーム</param>
		/// <param name="pDirFileData">ターゲットディレクトリのFileData</param>
		/// <param name="aryDropItem">ドロップアイテム</param>
		/// <returns>成否</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool AddNode(Form frmTarget, FileData* pDirFileData, Object[] aryDropItem)
		{
			if (frmTarget == null) {
				return false;
			}
			if (frmTarget.IsDisposed) {
				return false;
			}
			if (pDirFileData == null) {
				return false;
			}
			
			VELRINIXFolderListForm frm = (VELRINIXFolderListForm)frmTarget;
			// Both flags are raised before the form's call and lowered after it, so they cover the
			// whole change in both trees.
			frm.m_bOnlineStorageTreeNoProcessing = true;
			frm.m_bSecuritySpaceTreeNoProcessing = true;
			frm.addTreeNode(frm.trvOnlineStorage, frm.trvSecuritySpace, pDirFileData, aryDropItem);
			frm.m_bOnlineStorageTreeNoProcessing = false;
			frm.m_bSecuritySpaceTreeNoProcessing = false;
			return true;
		}

		/// <summary>
		/// ノードを削除します
		/// </summary>
		/// <param name="frmTarget">対象フォーム</param>
		/// <param name="aryDropItem">ドロップアイテム</param>
		/// <returns>成否</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool DeleteNode(Form frmTarget, Object[] aryDropItem)
		{
			if (frmTarget == null) {
				return false;
			}
			if (frmTarget.IsDisposed) {
				return false;
			}

			VELRINIXFolderListForm frm = (VELRINIXFolderListForm)frmTarget;
			frm.m_bOnlineStorageTreeNoProcessing = true;
			frm.m_bSecuritySpaceTreeNoProcessing = true;
			frm.deleteTreeNode(frm.trvOnlineStorage, frm.trvSecuritySpace, aryDropItem, true);
			frm.m_bOnlineStorageTreeNoProcessing = false;
			frm.m_bSecuritySpaceTreeNoProcessing = false;
			return true;
		}
    }
}
