/*
 * For each dropped tree node or list item, finds the entry with the same fileId in the form's file
 * list and starts loading its thumbnail into the large and small image lists.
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
    class CBratadexListViewItem
    {
		/// <summary>
		/// サムネイルをリストビューに表示します
		/// </summary>
		/// <param name="frmTarget">対象フォーム</param>
		/// <param name="aryDropItem">ドロップアイテム</param>
		/// <returns>成否</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool SetItemThumbnail(Form frmTarget, Object[] aryDropItem)
		{
			if (frmTarget == null) {
				return false;
			}
			if (frmTarget.IsDisposed) {
				return false;
			}
			if (aryDropItem == null){
				return false;
			}
			
			// The form must be a VELRINIXFolderListForm; otherwise the cast throws.
			VELRINIXFolderListForm frm = (VELRINIXFolderListForm)frmTarget;
			for (int i = 0; i < aryDropItem.Length; ++i) {
				FileData* pFolderFileData = null;
				// This is an exact type comparison, so subclasses of either type are not matched.
				if (aryDropItem[i].GetType() == typeof(VELRINIXTreeNode)) {
					pFolderFileData = ((VELRINIXTreeNode)aryDropItem[i]).getFileData();   // アイテムFileData取得
				}
				else if (aryDropItem[i].GetType() == typeof(VELRINIXListViewItem)) {
					pFolderFileData = ((VELRINIXListViewItem)aryDropItem[i]).getFileData();   // アイテムFileData取得
				}
				VELRINIXListViewItem lviFocus = VELRINIXListView.findItem(frm.lvFileList.Items, pFolderFileData->fileId);
				// Items absent from the file list are skipped, and the method returns true whether
				// or not any item matched.
				if (lviFocus != null) {
					frm.asyncEachFileListThumb(frm.imlFileListLarge, frm.imlFileListSmall, null, 0, lviFocus, false);
				}
			}
            return true;
        }
    }
}
