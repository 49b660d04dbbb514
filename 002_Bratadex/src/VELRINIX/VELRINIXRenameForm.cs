/*
 * Rename dialog. The caller sets the item, the current name and the source control before showing
 * it. Load puts the name in the text box. OK stores the edited text and sets the exec flag, and
 * Cancel clears the flag. After the close, the caller reads getExecFlg, getFileName and getItem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// 名前変更画面。OK で閉じると getExecFlg が true になり、getFileName が新しい名前を返す。
	/// </summary>
	public unsafe class VELRINIXRenameForm : VELRINIXExForm
	{
		private TextBox txtFileName;
		private Button btnOK;
		private Button btnCancel;

		private object m_item;				// 対象のアイテムのコピー
		private string m_sFileName;			// ファイル名
		private int m_iFromControl;			// 操作元コントロール
		private bool m_bExecFlg;			// 実行フラグ

		public VELRINIXRenameForm()
		{
			m_item = null;
			m_sFileName = null;
			m_iFromControl = 0;
			m_bExecFlg = false;

			txtFileName = new TextBox();
			txtFileName.Location = new Point(24, 24);
			txtFileName.Size = new Size(330, 19);
			// 255 characters is the longest name the box accepts.
			txtFileName.MaxLength = 255;
			txtFileName.TabIndex = 0;

			btnOK = new Button();
			btnOK.Location = new Point(168, 64);
			btnOK.Size = new Size(90, 27);
			btnOK.Text = "OK";
			btnOK.TabIndex = 1;
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel = new Button();
			btnCancel.Location = new Point(264, 64);
			btnCancel.Size = new Size(90, 27);
			btnCancel.Text = "Cancel";
			btnCancel.TabIndex = 2;
			btnCancel.Click += new EventHandler(btnCancel_Click);

			ClientSize = new Size(378, 110);
			Controls.Add(txtFileName);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			// Pressing Enter acts as OK.
			AcceptButton = btnOK;
			Name = "VELRINIXRenameForm";
			Load += new EventHandler(VELRINIXRenameForm_Load);
		}

		public void setItem(object item)
		{
			// Reset first, so an item that is neither type leaves null instead of the previous
			// item.
			m_item = null;
			if (item is VELRINIXTreeNode)
			{
				// A clone is kept, so later changes to the original node do not reach getItem.
				m_item = ((VELRINIXTreeNode)item).Clone();
			}
			else if (item is VELRINIXListViewItem)
			{
				m_item = ((VELRINIXListViewItem)item).Clone();
			}
		}

		public object getItem()
		{
			return m_item;
		}

		public void setFileName(string sFileName)
		{
			m_sFileName = sFileName;
		}

		public string getFileName()
		{
			return m_sFileName;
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

		private void VELRINIXRenameForm_Load(object sender, EventArgs e)
		{
			// Load runs at the first show, so setFileName has to come before that.
			txtFileName.Text = m_sFileName;
			// The whole name is selected, so typing replaces it.
			txtFileName.SelectAll();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Disabled at once, so a second click cannot run before the close.
			btnOK.Enabled = false;
			// The text is taken as typed; an empty name is not rejected here.
			m_sFileName = txtFileName.Text;
			m_bExecFlg = true;
			closeSelf(false);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			m_bExecFlg = false;
			closeSelf(false);
		}
	}
}
