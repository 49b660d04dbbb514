/*
 * Confirms a move of cut items into a destination folder. On OK it starts the move through the
 * given CBratadexMove, passing a private copy of the destination FileData. Ticking the checkbox
 * first switches off this confirmation in the file move settings and saves them. After the dialog
 * closes, a nonzero result from the move is shown as an error and, for certain codes, also closes
 * the folder list form that started it. The destination copy is freed in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// 切り取り・貼り付けによる移動の確認画面。OK で移動を開始して閉じる。
	/// 「次回から確認しない」を選ぶとファイル移動設定の確認フラグを '0' にして保存する。
	/// </summary>
	public unsafe class VELRINIXCutPasteMoveForm : VELRINIXExForm
	{
		private Label lblMessage;
		private CheckBox chkNoConfirm;
		private Button btnOK;
		private Button btnCancel;

		private Form m_frmTarget;					// フォルダ一覧画面
		private int m_nPasteTargetCtrl;				// 貼り付け先のコントロール
		private FileData* m_pToFileData;			// 貼り付け先のフォルダのコピー
		private FileMoveSettings* m_pFileMoveSettings;	// ファイル移動設定
		private CBratadexMove m_Move;				// 移動処理

		public VELRINIXCutPasteMoveForm(Form frmTarget, int nPasteTargetCtrl, FileData* pToFileData, FileMoveSettings* pFileMoveSettings, CBratadexMove m_aMove)
		{
			m_frmTarget = frmTarget;
			m_nPasteTargetCtrl = nPasteTargetCtrl;
			m_pToFileData = null;
			// The destination is copied, so the caller's FileData may be freed while the dialog is
			// open. With null, the label stays empty and null is passed to Start.
			if (null != pToFileData)
			{
				m_pToFileData = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
				m_pToFileData->setFileData(pToFileData);
			}
			m_pFileMoveSettings = pFileMoveSettings;
			m_Move = m_aMove;

			lblMessage = new Label();
			lblMessage.Location = new Point(24, 20);
			lblMessage.Size = new Size(330, 36);
			if (null != m_pToFileData)
			{
				lblMessage.Text = new String(Module1.getFileName_FileData(m_pToFileData));
			}

			chkNoConfirm = new CheckBox();
			chkNoConfirm.Location = new Point(24, 60);
			chkNoConfirm.AutoSize = true;
			chkNoConfirm.TabIndex = 2;

			btnOK = new Button();
			btnOK.Location = new Point(168, 92);
			btnOK.Size = new Size(90, 27);
			btnOK.Text = "OK";
			btnOK.TabIndex = 0;
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel = new Button();
			btnCancel.Location = new Point(264, 92);
			btnCancel.Size = new Size(90, 27);
			btnCancel.Text = "Cancel";
			btnCancel.TabIndex = 1;
			btnCancel.Click += new EventHandler(btnCancel_Click);

			ClientSize = new Size(378, 136);
			Controls.Add(lblMessage);
			Controls.Add(chkNoConfirm);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Name = "VELRINIXCutPasteMoveForm";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			int iRetCode;

			btnOK.Enabled = false;

			// 次回から確認しない
			if (chkNoConfirm.Checked && null != m_pFileMoveSettings)
			{
				m_pFileMoveSettings->m_chIsConfirmDialogFlag = '0';
				Module1.saveSettings(m_pFileMoveSettings);
			}

			// 移動を開始する (閉じると貼り付け先のコピーが解放されるので、閉じる前に開始する)
			iRetCode = m_Move.Start(m_frmTarget, m_nPasteTargetCtrl, m_pToFileData);
			closeSelf(false);
			if (0 != iRetCode)
			{
				// Code 9006 is not shown when the shared forced-logout flag equals 1, and every
				// other nonzero code is shown.
				if (9006 != iRetCode || 1 != *m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(iRetCode);
				}
				// For codes 9006, 1132 and 1133, the target is cast to VELRINIXForm and closed
				// with closeSelf(true, 5), after any error message.
				if (9006 == iRetCode || 1132 == iRetCode || 1133 == iRetCode)
				{
					((VELRINIXForm)m_frmTarget).closeSelf(true, 5);
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			closeSelf(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && null != m_pToFileData)
			{
				Module1.clear_FileData(m_pToFileData); Module1.delete(m_pToFileData); m_pToFileData = null;
			}
			base.Dispose(disposing);
		}
	}
}
