/*
 * A keyword dialog. OK stores the box's text and sets the flag, Cancel clears the flag, and both
 * close through closeSelf(false). After closing, callers check getExecFlg before using getKeyword.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// 詳細検索画面。OK で閉じると getExecFlg が true になり、getKeyword が検索するファイル名またはフォルダ名を返す。
	/// </summary>
	public class VELRINIXAdvancedSearchForm : VELRINIXExForm
	{
		private TextBox txtKeyword;
		private Button btnOK;
		private Button btnCancel;

		private string m_sKeyword;		// 検索キーワード
		private bool m_bExecFlg;		// 実行フラグ

		public VELRINIXAdvancedSearchForm()
		{
			// Stays null unless OK is pressed, so after Cancel getKeyword returns null.
			m_sKeyword = null;
			m_bExecFlg = false;

			txtKeyword = new TextBox();
			txtKeyword.Location = new Point(24, 24);
			txtKeyword.Size = new Size(330, 19);
			txtKeyword.TabIndex = 0;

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
			Controls.Add(txtKeyword);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			// Enter in the keyword box triggers btnOK_Click.
			AcceptButton = btnOK;
			Name = "VELRINIXAdvancedSearchForm";
		}

		public string getKeyword()
		{
			return m_sKeyword;
		}

		public bool getExecFlg()
		{
			return m_bExecFlg;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Stored as typed, so an empty string is possible even though the flag becomes true.
			m_sKeyword = txtKeyword.Text;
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
