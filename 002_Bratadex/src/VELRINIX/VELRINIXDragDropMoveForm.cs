/*
 * Confirms a move of dropped items. On OK it asks the CBratadexDragDropMove object to start the
 * move later on the folder list form for the given drop target, then closes. Ticking the checkbox
 * first turns off this confirmation in the file move settings and saves them. No FileData is
 * copied and no result code is examined here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// ドラッグ＆ドロップによる移動の確認画面。OK で移動の開始を予約して閉じる。
	/// 「次回から確認しない」を選ぶとファイル移動設定の確認フラグを '0' にして保存する。
	/// </summary>
	public unsafe class VELRINIXDragDropMoveForm : VELRINIXExForm
	{
		private Label lblMessage;
		private CheckBox chkNoConfirm;
		private Button btnOK;
		private Button btnCancel;

		private VELRINIXFolderListForm m_frmTarget;		// フォルダ一覧画面
		private int m_nDelayStartTargetCtrl;			// ドロップ先のコントロール
		private FileMoveSettings* m_pFileMoveSettings;	// ファイル移動設定
		private CBratadexDragDropMove m_DragDropMove;	// 移動処理

		public VELRINIXDragDropMoveForm(VELRINIXFolderListForm frmTarget, int nDelayStartTargetCtrl, FileMoveSettings* pFileMoveSettings, CBratadexDragDropMove m_aDragDropMove)
		{
			m_frmTarget = frmTarget;
			m_nDelayStartTargetCtrl = nDelayStartTargetCtrl;
			m_pFileMoveSettings = pFileMoveSettings;
			m_DragDropMove = m_aDragDropMove;

			lblMessage = new Label();
			lblMessage.Location = new Point(24, 20);
			lblMessage.Size = new Size(330, 36);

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
			Name = "VELRINIXDragDropMoveForm";
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Disabled first so a second click cannot schedule the move twice.
			btnOK.Enabled = false;

			// 次回から確認しない
			if (chkNoConfirm.Checked && null != m_pFileMoveSettings)
			{
				// The flag changes only when settings were given. The save's return value is
				// ignored, and the move is scheduled either way.
				m_pFileMoveSettings->m_chIsConfirmDialogFlag = '0';
				Module1.saveSettings(m_pFileMoveSettings);
			}

			// 移動を開始する (画面が閉じた後に開始する)
			m_DragDropMove.DelayStart(m_frmTarget, m_nDelayStartTargetCtrl);

			closeSelf(false);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			closeSelf(false);
		}
	}
}
