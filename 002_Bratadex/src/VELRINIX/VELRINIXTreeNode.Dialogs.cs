using System;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXTreeNode
	{
		/// <summary>
		/// The dialogs keep clones of the selected nodes and read their FileData and flags, so a
		/// clone carries its own copies of the current and previous FileData and the flags.
		/// </summary>
		unsafe public override object Clone()
		{
			VELRINIXTreeNode node = (VELRINIXTreeNode)base.Clone();
			node.setFileData(m_p_cFileData);
			if (null != m_p_cOldFileData)
			{
				node.setOldFileData(m_p_cOldFileData);
			}
			node.m_bVirtualManualbackupfolderFlg = m_bVirtualManualbackupfolderFlg;
			node.m_bVirtualAutobackupfolderFlg = m_bVirtualAutobackupfolderFlg;
			node.m_bChildDummyFlg = m_bChildDummyFlg;
			node.m_sTmpImageKey = m_sTmpImageKey;
			return node;
		}
	}
}
