/*
 * Adds to VELRINIXForm references to a backup manager and a restore manager, two force-display
 * ids, and a registry of download progress forms that every instance shares. openDownloadingForm
 * takes the next number from a static counter as a key, centers a new VELRINIXDownloadingCSVForm
 * over this form and records it in the static table. changeDownloadingForm later switches that
 * same form to a result screen. Either closeDownloadingForm or the download form's own FormClosed
 * event then removes and disposes it. When the table becomes empty the counter goes back to 0, so
 * keys start again at "1".
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace VELRINIX
{
	public class VELRINIXExForm : VELRINIXForm
	{
	#region Public Member Variables
		/// <summary>
		/// Supplied from outside through setBackupManagement; this class only stores and clears the
		/// reference and does not dispose the object it points to.
		/// </summary>
		protected VELRINIXBackupManagement		m_p_cBackupManagement;
	
		protected VELRINIXRestoreManagement		m_p_cRestoreManagement;

		// クライアントバックアップID（強制表示関連）
		protected string					m_p_sForceDisplayClientAutobackupId;

		// クライアント復元ID（強制表示関連）
		protected string					m_p_sForceDisplayClientRestoreId;

		// 各画面のフォームキー
		protected static int				m_lScreenKeyMax = 0;

		// ダウンロード中フォーム格納用ハッシュテーブル
		protected static Hashtable			m_htDownloadingCSVFormList;
		/// <summary>
		/// Key of the download form most recently opened by this instance. changeDownloadingForm
		/// looks up only this key, while the static counter and table above are shared by all
		/// instances.
		/// </summary>
		protected string					sDownloadingCSVKey;

	#endregion

	#region Public Method
		public VELRINIXExForm()
		{
			// If any step below throws, bIsSuccess stays false and the finally block disposes the
			// base form before the exception continues outward.
			bool bIsSuccess = false;

			try
			{
				// バックアップ管理クラス
				this.m_p_cBackupManagement = null;

				// 復元管理クラス
				this.m_p_cRestoreManagement = null;

				// クライアントバックアップID（強制表示関連）
				this.m_p_sForceDisplayClientAutobackupId = null;

				// クライアント復元ID（強制表示関連）
				this.m_p_sForceDisplayClientRestoreId = null;

				// フォームキー用
				if (m_htDownloadingCSVFormList == null)
				{
					// The table is static, so only the first instance constructed creates it and
					// later instances reuse the same one.
					m_htDownloadingCSVFormList = new Hashtable();
				}
				this.sDownloadingCSVKey = null;
				
				bIsSuccess = true;
			}
			finally
			{
				// エラーのときはクラスを開放する
				if (!bIsSuccess) {
					base.Dispose(true);
				}
			}
		}

		public void setBackupManagement(VELRINIXBackupManagement p_cBackupManagement)
		{
			this.m_p_cBackupManagement = p_cBackupManagement;
		}

		public VELRINIXBackupManagement getBackupManagement()
		{
			return this.m_p_cBackupManagement;
		}

		public void setRestoreManagement(VELRINIXRestoreManagement p_cRestoreManagement)
		{
			this.m_p_cRestoreManagement = p_cRestoreManagement;
		}

		public VELRINIXRestoreManagement getRestoreManagement()
		{
			return this.m_p_cRestoreManagement;
		}

		/**
		* クライアントバックアップID（強制表示関連）
		* データが無い場合はnullで設定する
		* @param p_sForceDisplayClientAutobackupId クライアントバックアップID
		*/
		public void setForceDisplayClientAutobackupId(string p_sForceDisplayClientAutobackupId)
		{
			// Clearing first means a null argument resets the id, because the copy below is then
			// skipped.
			if (null != this.m_p_sForceDisplayClientAutobackupId) {
				this.m_p_sForceDisplayClientAutobackupId = null;
			}
			if (null != p_sForceDisplayClientAutobackupId) {
				// string.Copy stores a separate string instance rather than the caller's
				// reference.
				this.m_p_sForceDisplayClientAutobackupId = string.Copy(p_sForceDisplayClientAutobackupId);
			}
		}

		/**
		* クライアントバックアップID（強制表示関連）
		* データが無い場合はnullで返却する
		* @return m_p_sForceDisplayClientAutobackupId クライアントバックアップID
		*/
		public string getForceDisplayClientAutobackupId()
		{
			return this.m_p_sForceDisplayClientAutobackupId;
		}

		/**
		* クライアント復元ID（強制表示関連）
		* データが無い場合はnullで設定する
		* @param p_sForceDisplayClientRestoreId クライアント復元ID
		*/
		public void setForceDisplayClientRestoreId(string p_sForceDisplayClientRestoreId)
		{
			// As in the backup variant, a null argument leaves the field null.
			if (null != this.m_p_sForceDisplayClientRestoreId) {
				this.m_p_sForceDisplayClientRestoreId = null;
			}
			if (null != p_sForceDisplayClientRestoreId) {
				this.m_p_sForceDisplayClientRestoreId = (string)p_sForceDisplayClientRestoreId;
			}
		}

		/**
		* クライアント復元ID（強制表示関連）
		* データが無い場合はnullで返却する
		* @return m_p_sForceDisplayClientRestoreId クライアント復元ID
		*/
		public string getForceDisplayClientRestoreId()
		{
			return this.m_p_sForceDisplayClientRestoreId;
		}

	#endregion

	#region Protected Method
		// 後始末(参照のnull設定)
		private void clean_objects()
		{
			// Only the references are dropped; the management objects themselves are not disposed
			// here.
			this.m_p_cBackupManagement			= null;

			this.m_p_cRestoreManagement			= null;

			// クライアントバックアップID（強制表示関連）
			if (null != this.m_p_sForceDisplayClientAutobackupId) {
				this.m_p_sForceDisplayClientAutobackupId = null;
			}

			// クライアント復元ID（強制表示関連）
			if (null != this.m_p_sForceDisplayClientRestoreId) {
				this.m_p_sForceDisplayClientRestoreId = null;
			}
		}

		/**
	     * ダウンロード実行中フォームを表示する
	     * @return 0: 正常終了
	     */
		protected int openDownloadingForm()
		{
			// The counter is static, so each call gets a key one above the last one opened by any
			// instance. For example, two windows opening downloads in turn get "1" and "2".
			m_lScreenKeyMax++;
			this.sDownloadingCSVKey = Convert.ToString(m_lScreenKeyMax);

			// If a form is already registered under the key, it is only brought forward with
			// activateSelf and no new form is created.
			if (!m_htDownloadingCSVFormList.ContainsKey(sDownloadingCSVKey))
			{
				// FormClosed is wired to closedDownloadingForm so that a user closing this form
				// also removes it from the static table.
				VELRINIXDownloadingCSVForm cDownloadingCSVForm = new VELRINIXDownloadingCSVForm();

				// ダウンロード中フォーム
				cDownloadingCSVForm.FormClosed += new FormClosedEventHandler(closedDownloadingForm);

				// ダウンロード中フォームの位置
				int					iHeight;
				int					iWidth;
				// ダウンロード中フォームの場所 左上
				Point				cDownloadingCSVPoint;
				
				// 画面中央にきて欲しいので差分を求めてFormサイズの半分
				iHeight	= (Size.Height	- cDownloadingCSVForm.Size.Height ) / 2;
				// Example: this form at 800x600 and a download form at 300x100 give iWidth
				// (800-300)/2 = 250 and iHeight (600-100)/2 = 250. The top-left corner then lands
				// 250 pixels right and down from this form's Location. A download form larger than
				// this form gives negative offsets.
				iWidth	= (Size.Width	- cDownloadingCSVForm.Size.Width  ) / 2;
				cDownloadingCSVPoint = new Point(this.Location.X + iWidth, this.Location.Y + iHeight);

				// フォーム位置設定
				cDownloadingCSVForm.setLocation(cDownloadingCSVPoint);
				// フォームキー設定
				cDownloadingCSVForm.setScreenKey(sDownloadingCSVKey);
				// フォーム表示
				cDownloadingCSVForm.showSelf();

				// フォームをテーブルに登録
				m_htDownloadingCSVFormList[sDownloadingCSVKey] = cDownloadingCSVForm;
			}
			else
			{
				((VELRINIXDownloadingCSVForm)m_htDownloadingCSVFormList[sDownloadingCSVKey]).activateSelf();
			}
			// The result is 0 in both branches.
			return 0;
		}

		/**
		 * ダウンロードCSVフォームを成功/失敗表示に切り替える。
		 * @param bSuccess 成功ならtrue、失敗ならfalseを指定する。
		 */
		protected void changeDownloadingForm(bool bSuccess)
		{
			// The lookup uses this instance's latest key. Nothing is done when this form opened no
			// download form or that form has already been closed.
			if (m_htDownloadingCSVFormList != null && m_htDownloadingCSVFormList.Count > 0
				&& sDownloadingCSVKey != null && m_htDownloadingCSVFormList[sDownloadingCSVKey] != null)
			{
				// フォームが最小化されていたら戻す
				VELRINIXDownloadingCSVForm cDownloadingCSVForm = (VELRINIXDownloadingCSVForm)m_htDownloadingCSVFormList[sDownloadingCSVKey];
				// Restoring a minimized form before activateSelf lets the user see the switched
				// screen.
				if (FormWindowState.Minimized == cDownloadingCSVForm.WindowState)
				{
					cDownloadingCSVForm.WindowState = FormWindowState.Normal;
				}
				cDownloadingCSVForm.activateSelf();
				int	iCtrlNum;
				// Screen number 3 is passed on failure and 2 on success; changeScreen decides what
				// each shows.
				if (!bSuccess)
				{
					iCtrlNum = 3;
				}
				else
				{
					iCtrlNum = 2;
				}
				cDownloadingCSVForm.changeScreen(iCtrlNum);
			}
			return;
		}

		/**
		 * ダウンロード実行中フォームを閉じる
		 * @param sScreenKey 閉じるフォームのキー
		 * @return 0: 正常終了
		 */
		protected int closeDownloadingForm(string sScreenKey)
		{
			// Detaching the handler before closeSelf keeps closedDownloadingForm from handling
			// this form's FormClosed event. The entry is then disposed, nulled and removed here.
			// An unknown key skips straight to the counter check.
			if (m_htDownloadingCSVFormList.ContainsKey(sScreenKey))
			{
				((VELRINIXDownloadingCSVForm)m_htDownloadingCSVFormList[sScreenKey]).FormClosed -= new FormClosedEventHandler(closedDownloadingForm);
				((VELRINIXDownloadingCSVForm)m_htDownloadingCSVFormList[sScreenKey]).closeSelf();

				if (m_htDownloadingCSVFormList[sScreenKey] != null)
				{
					if (m_htDownloadingCSVFormList[sScreenKey] as IDisposable != null)
					{
						(m_htDownloadingCSVFormList[sScreenKey] as IDisposable).Dispose();
					}

					m_htDownloadingCSVFormList[sScreenKey] = null;
				}

				m_htDownloadingCSVFormList.Remove(sScreenKey);
			}

			// Once no download form remains for any instance, the counter resets and the next key
			// is "1" again.
			if (m_htDownloadingCSVFormList.Count == 0)
			{
				m_lScreenKeyMax = 0;
			}

			return 0;
		}

		/**
	     * ダウンロード実行中フォームが閉じられた時に呼ばれる処理
	     */
		protected void closedDownloadingForm(Object sender, FormClosedEventArgs e)
		{
			// When this owning form is already disposed, nothing is removed and the closed form
			// stays in the table.
			if (!IsDisposed)
			{
				string sScreenKey;

				// The key comes from the closed form itself rather than from sDownloadingCSVKey,
				// which may already refer to a later download form of this instance.
				sScreenKey = ((VELRINIXDownloadingCSVForm)sender).getScreenKey();

				if (m_htDownloadingCSVFormList.ContainsKey(sScreenKey))
				{
					if (m_htDownloadingCSVFormList[sScreenKey] != null)
					{
						if (m_htDownloadingCSVFormList[sScreenKey] as IDisposable != null)
						{
							(m_htDownloadingCSVFormList[sScreenKey] as IDisposable).Dispose();
						}

						m_htDownloadingCSVFormList[sScreenKey] = null;
					}

					m_htDownloadingCSVFormList.Remove(sScreenKey);
				}

				// Same counter reset as in closeDownloadingForm.
				if (m_htDownloadingCSVFormList.Count == 0)
				{
					m_lScreenKeyMax = 0;
				}
			}
		}

		// 壊れた状態のExceptionは回収させる
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool A_0)
		{
			// clean_objects runs only for an explicit Dispose. The finally block makes
			// base.Dispose(true) run even if clean_objects throws.
			if (A_0)
			{
				try
				{
					// Managed
					// Manage Begin
					{
						this.clean_objects();
					}
					// Manage End
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Unmanaged
				// Unmanage Begin
				{
				}
				// Unmanage End

				base.Dispose(false);
			}
		}
	#endregion
	}
}
