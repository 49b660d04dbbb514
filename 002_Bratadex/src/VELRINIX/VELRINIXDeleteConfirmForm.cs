/*
 * Shows the names of the items about to be deleted and records whether the user confirmed.
 * Beforehand the caller hands in tree nodes or list items, a parent folder and a control number,
 * and after the dialog closes it reads them back together with the run flag. setItems keeps
 * clones, so later changes to the caller's nodes do not reach what getItems returns. The parent
 * FileData copy is owned by the form and freed when it is replaced or the form is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// 削除確認画面。OK で閉じると getExecFlg が true になる。
	/// </summary>
	public unsafe class VELRINIXDeleteConfirmForm : VELRINIXExForm
	{
		private ListBox lstItems;
		private Button btnOK;
		private Button btnCancel;

		private object[] m_items;				// 削除するアイテムのコピー
		private FileData* m_p_cParentFileData;	// 削除元フォルダのコピー
		private int m_iFromControl;				// 操作元コントロール
		private bool m_bExecFlg;				// 実行フラグ

		public VELRINIXDeleteConfirmForm()
		{
			m_items = null;
			m_p_cParentFileData = null;
			m_iFromControl = 0;
			m_bExecFlg = false;

			lstItems = new ListBox();
			lstItems.Location = new Point(24, 24);
			lstItems.Size = new Size(330, 100);
			lstItems.TabStop = false;

			btnOK = new Button();
			btnOK.Location = new Point(168, 136);
			btnOK.Size = new Size(90, 27);
			btnOK.Text = "OK";
			btnOK.TabIndex = 0;
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel = new Button();
			btnCancel.Location = new Point(264, 136);
			btnCancel.Size = new Size(90, 27);
			btnCancel.Text = "Cancel";
			btnCancel.TabIndex = 1;
			btnCancel.Click += new EventHandler(btnCancel_Click);

			ClientSize = new Size(378, 180);
			Controls.Add(lstItems);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Name = "VELRINIXDeleteConfirmForm";
		}

		public void setItems(object[] items)
		{
			// Clears the previous items and list first, so after null or an empty array, getItems
			// returns null.
			m_items = null;
			lstItems.Items.Clear();
			if (null == items || 0 >= items.Length)
			{
				return;
			}
			m_items = new object[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				// Only VELRINIXTreeNode and VELRINIXListViewItem are taken. Any other element
				// leaves a null slot in m_items and adds no line, so the array keeps the input's
				// length and order while the list box may be shorter.
				if (items[i] is VELRINIXTreeNode)
				{
					m_items[i] = ((VELRINIXTreeNode)items[i]).Clone();
					lstItems.Items.Add(((VELRINIXTreeNode)items[i]).Text);
				}
				else if (items[i] is VELRINIXListViewItem)
				{
					m_items[i] = ((VELRINIXListViewItem)items[i]).Clone();
					lstItems.Items.Add(((VELRINIXListViewItem)items[i]).Text);
				}
			}
		}

		public object[] getItems()
		{
			return m_items;
		}

		public void setParentFileData(FileData* p_cParentFileData)
		{
			// Frees an earlier copy before taking a new one, and null just clears it.
			if (null != m_p_cParentFileData)
			{
				Module1.clear_FileData(m_p_cParentFileData); Module1.delete(m_p_cParentFileData); m_p_cParentFileData = null;
			}
			if (null != p_cParentFileData)
			{
				m_p_cParentFileData = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
				m_p_cParentFileData->setFileData(p_cParentFileData);
			}
		}

		public FileData* getParentFileData()
		{
			return m_p_cParentFileData;
		}

		public void setFromControl(int iFromControl)
		{
			m_iFromControl = iFromControl;
		}

		public int getFromControl()
		{
			return m_iFromControl;
		}

		public bool getExecFlg()
		{
			return m_bExecFlg;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// OK is disabled so a double click cannot run the handler twice.
			btnOK.Enabled = false;
			m_bExecFlg = true;
			closeSelf(false);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			m_bExecFlg = false;
			closeSelf(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && null != m_p_cParentFileData)
			{
				Module1.clear_FileData(m_p_cParentFileData); Module1.delete(m_p_cParentFileData); m_p_cParentFileData = null;
			}
			base.Dispose(disposing);
		}
	}
}
