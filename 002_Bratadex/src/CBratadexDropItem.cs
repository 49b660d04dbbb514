/*
 * Lets drag-and-drop code read the current, previous and parent FileData pointers of a dropped
 * object, and record a move on it, without knowing whether it came from the tree or the list.
 * Every method tests the object's exact runtime type against VELRINIXTreeNode and
 * VELRINIXListViewItem and forwards to that item's own getters and setters. SetAfterMovingFileData
 * is the only writer: it shifts the current pointer into the old slot, so GetOldFileData returns
 * what GetFileData returned before the move.
 */
using System.Windows.Forms;

/// <summary>
/// Reads and swaps the FileData of a dragged item; only VELRINIXTreeNode and VELRINIXListViewItem are
/// recognised, anything else yields null or is left untouched.
/// </summary>
internal unsafe class CBratadexDropItem
{
	public CBratadexDropItem()
	{
	}

	//===================================================================================================
	//=== Property
	//===================================================================================================
	// ファイル・フォルダ情報の取得
	public static FileData* GetFileData(object objDropItem)
	{
		if(objDropItem == null)
		{
			return null;
		}
		// GetType() is compared exactly, so a subclass of either item type matches no branch and
		// null is returned.
		FileData* pFileData = null;
		if(objDropItem.GetType() == typeof(VELRINIX.VELRINIXTreeNode))
		{
			pFileData = ((VELRINIX.VELRINIXTreeNode)objDropItem).getFileData();
		}
		else if(objDropItem.GetType() == typeof(VELRINIX.VELRINIXListViewItem))
		{
			pFileData = ((VELRINIX.VELRINIXListViewItem)objDropItem).getFileData();
		}
		return pFileData;
	}

	// ファイル・フォルダ情報の取得
	public static FileData* GetOldFileData(object objDropItem)
	{
		if(objDropItem == null)
		{
			return null;
		}
		FileData* pOldFileData = null;
		if(objDropItem.GetType() == typeof(VELRINIX.VELRINIXTreeNode))
		{
			pOldFileData = ((VELRINIX.VELRINIXTreeNode)objDropItem).getOldFileData();
		}
		else if(objDropItem.GetType() == typeof(VELRINIX.VELRINIXListViewItem))
		{
			pOldFileData = ((VELRINIX.VELRINIXListViewItem)objDropItem).getOldFileData();
		}
		return pOldFileData;
	}

	// 親情報の取得
	public static FileData* GetParentFileData(object objDropItem)
	{
		if(objDropItem == null)
		{
			return null;
		}
		FileData* pParentFileData = null;
		if(objDropItem.GetType() == typeof(VELRINIX.VELRINIXTreeNode))
		{
			// A top-level tree node has a null Parent, so the result stays null; a parent of any
			// other node type makes the explicit cast throw InvalidCastException.
			VELRINIX.VELRINIXTreeNode fbstreeNodeParent = (VELRINIX.VELRINIXTreeNode)((VELRINIX.VELRINIXTreeNode)objDropItem).Parent;
			if(fbstreeNodeParent != null && fbstreeNodeParent.getFileData() != null)
			{
				pParentFileData = fbstreeNodeParent.getFileData();
			}
		}
		else if(objDropItem.GetType() == typeof(VELRINIX.VELRINIXListViewItem))
		{
			VELRINIX.VELRINIXListViewItem fbslstvwItem = (VELRINIX.VELRINIXListViewItem)objDropItem;
			// A list item has no parent of its own, so the parent is asked from the native side
			// using the item's current FileData, and the second call's result is the one returned.
			if(NativeFunctions.getParentFileData(fbslstvwItem.getFileData()) != null)
			{
				pParentFileData = NativeFunctions.getParentFileData(fbslstvwItem.getFileData());
			}
		}
		return pParentFileData;
	}

	// FileData の設定
	public static bool SetAfterMovingFileData(object objDropItem, FileData* pAfterMovingFileData)
	{
		if(objDropItem == null)
		{
			return false;
		}

		// 移動後の情報が設定されていない時は処理は無い
		if(pAfterMovingFileData == null)
		{
			return false;
		}

		// ファイルやフォルダを移動する前に退避させる
		if(objDropItem.GetType() == typeof(VELRINIX.VELRINIXTreeNode))
		{
			VELRINIX.VELRINIXTreeNode fbstreeNode;
			fbstreeNode = (VELRINIX.VELRINIXTreeNode)objDropItem;
			// The old slot must be filled before the overwrite; in the other order both slots
			// would hold the new pointer. A second move replaces the old slot again, so only the
			// most recent previous pointer is kept.
			fbstreeNode.setOldFileData(fbstreeNode.getFileData());
			fbstreeNode.setFileData(pAfterMovingFileData);
		}
		else if(objDropItem.GetType() == typeof(VELRINIX.VELRINIXListViewItem))
		{
			VELRINIX.VELRINIXListViewItem fbslstvwItem;
			fbslstvwItem = (VELRINIX.VELRINIXListViewItem)objDropItem;
			fbslstvwItem.setOldFileData(fbslstvwItem.getFileData());
			fbslstvwItem.setFileData(pAfterMovingFileData);
		}
		// True is also returned when the object is neither item type and nothing was changed.
		return true;
	}
}
