using System;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXListViewItem
	{
		/// <summary>
		/// The dialogs keep clones of the selected items and read their FileData, so a clone is an
		/// VELRINIXListViewItem with its own copies of the current and previous FileData.
		/// </summary>
		unsafe public override object Clone()
		{
			VELRINIXListViewItem item = new VELRINIXListViewItem();
			item.Text = Text;
			for (int i = 1; i < SubItems.Count; i++)
			{
				ListViewSubItem sub = SubItems[i];
				item.SubItems.Add(new ListViewSubItem(item, sub.Text, sub.ForeColor, sub.BackColor, sub.Font));
			}
			if (!string.IsNullOrEmpty(ImageKey))
			{
				item.ImageKey = ImageKey;
			}
			else
			{
				item.ImageIndex = ImageIndex;
			}
			item.Tag = Tag;
			item.setFileData(m_p_cFileData);
			if (null != m_p_cOldFileData)
			{
				item.setOldFileData(m_p_cOldFileData);
			}
			return item;
		}
	}
}
