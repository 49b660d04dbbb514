/*
 * Asks for the name of a new folder and holds it, along with a private copy of the parent folder's
 * FileData and a caller-set control number, until the caller reads them back after the dialog
 * closes. OK stores the typed text and sets the run flag, and Cancel clears the flag. The parent
 * copy is allocated through Module1 and freed when it is replaced or the form is disposed, so a
 * pointer from getParentFileData is valid only until then.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// フォルダ作成画面。OK で閉じると getExecFlg が true になり、getFileName が作成するフォルダ名を返す。
	/// </summary>
	public unsafe class VELRINIXCreateFolderForm : VELRINIXExForm
	{
		private TextBox txtFolderName;
		private Button btnOK;
		private Button btnCancel;

		private FileData* m_p_cParentFileData;	// 作成先フォルダのコピー
		private int m_iFromControl;				// 操作元コントロール
		private string m_sFileName;				// フォルダ名
		private bool m_bExecFlg;				// 実行フラグ

		public VELRINIXCreateFolderForm()
		{
			m_p_cParentFileData = null;
			m_iFromControl = 0;
			m_sFileName = null;
			m_bExecFlg = false;

			txtFolderName = new TextBox();
			txtFolderName.Location = new Point(24, 24);
			txtFolderName.Size = new Size(330, 19);
			// Caps the name at 255 characters. The text is not checked here, so an empty name is
			// returned as it stands.
			txtFolderName.MaxLength = 255;
			txtFolderName.TabIndex = 0;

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
			Controls.Add(txtFolderName);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			Name = "VELRINIXCreateFolderForm";
		}

		public void setParentFileData(FileData* p_cParentFileData)
		{
			// Frees any earlier copy first, so a second call does not leak, and passing null just
			// clears the copy.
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

		public string getFileName()
		{
			return m_sFileName;
		}

		public bool getExecFlg()
		{
			return m_bExecFlg;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Disabling OK stops a second click from running this handler again while the form
			// closes.
			btnOK.Enabled = false;
			m_sFileName = txtFolderName.Text;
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
