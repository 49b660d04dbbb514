/*
 * Shows a marquee progress bar while a download runs and switches to a finished view when the
 * caller passes a result number to changeScreen. The label shows that number itself. The close
 * button stays disabled until a result other than 1 arrives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// ダウンロード中画面。changeScreen で結果の表示に切り替える
	/// (1: ダウンロード中、2: 全て成功、3: 成功と失敗が混在、4: 全て失敗)。
	/// </summary>
	public class VELRINIXDownloadingForm : VELRINIXExForm
	{
		private Label lblStatus;
		private ProgressBar pbDownloading;
		private Button btnClose;

		private string m_sScreenKey;		// 画面キー
		private int m_iScreen;				// 表示中の画面

		public VELRINIXDownloadingForm()
		{
			m_sScreenKey = null;
			m_iScreen = 1;

			lblStatus = new Label();
			lblStatus.Location = new Point(24, 20);
			lblStatus.Size = new Size(330, 20);
			lblStatus.Text = "1";

			pbDownloading = new ProgressBar();
			pbDownloading.Location = new Point(24, 48);
			pbDownloading.Size = new Size(330, 18);
			pbDownloading.Style = ProgressBarStyle.Marquee;

			btnClose = new Button();
			btnClose.Location = new Point(264, 80);
			btnClose.Size = new Size(90, 27);
			btnClose.Text = "OK";
			btnClose.Enabled = false;
			btnClose.Click += new EventHandler(btnClose_Click);

			ClientSize = new Size(378, 124);
			Controls.Add(lblStatus);
			Controls.Add(pbDownloading);
			Controls.Add(btnClose);
			Name = "VELRINIXDownloadingForm";
		}

		public void setScreenKey(string sScreenKey)
		{
			m_sScreenKey = sScreenKey;
		}

		public string getScreenKey()
		{
			return m_sScreenKey;
		}

		/// <summary>
		/// 表示を切り替える。2～4 は完了の表示で、進捗を止めて閉じるボタンを有効にする。
		/// </summary>
		public void changeScreen(int iScreen)
		{
			m_iScreen = iScreen;
			lblStatus.Text = Convert.ToString(iScreen);
			// Any value other than 1 counts as finished: the bar stops animating and fills. For
			// example, changeScreen(3) shows "3", a full bar and an enabled OK button, while
			// changeScreen(1) changes only the label.
			if (1 != iScreen)
			{
				pbDownloading.Style = ProgressBarStyle.Continuous;
				pbDownloading.Value = pbDownloading.Maximum;
				btnClose.Enabled = true;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			closeSelf(false);
		}
	}
}
