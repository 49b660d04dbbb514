/*
 * Dialog for downloading one generation of a file. The caller passes the file and its restore
 * points, the user picks a save time and a target folder, and the caller reads the choice through
 * the getters after the form closes. Both buttons close with closeSelf(false), so getExecFlg, not
 * the close call, tells whether OK finished.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// 世代を指定してダウンロードする画面。復元ポイント (世代) を選び、保存先フォルダを指定して OK で閉じる。
	/// </summary>
	public unsafe class VELRINIXGenerationDownloadSettingsForm : VELRINIXExForm
	{
		private Label lblFilePath;
		private ListBox lstGeneration;
		private Button btnOK;
		private Button btnCancel;

		private string m_sFromFileId;		// 対象ファイルID
		private string m_sFromFilePath;		// 対象ファイルパス
		private char m_chFolderFlg;			// ファイル種別
		/// <summary>
		/// Parallel to the list box items, so index i holds the text of item i.
		/// </summary>
		private string[] m_a_sTargetDate;	// 世代ごとの保存日時
		/// <summary>
		/// Stays -1 until OK completes, so getTargetDate returns null after a cancel.
		/// </summary>
		private int m_iGenerationIndex;		// 選択した世代
		private string m_sDownloadPath;		// 保存先フォルダ
		private bool m_bExecFlg;			// 実行フラグ

		public VELRINIXGenerationDownloadSettingsForm()
		{
			m_sFromFileId = null;
			m_sFromFilePath = null;
			m_chFolderFlg = '\0';
			m_a_sTargetDate = new string[0];
			m_iGenerationIndex = -1;
			m_sDownloadPath = null;
			m_bExecFlg = false;

			lblFilePath = new Label();
			lblFilePath.Location = new Point(24, 16);
			lblFilePath.Size = new Size(330, 20);
			// Keeps a '&' in a file path shown as itself instead of as a mnemonic underline.
			lblFilePath.UseMnemonic = false;

			lstGeneration = new ListBox();
			lstGeneration.Location = new Point(24, 40);
			lstGeneration.Size = new Size(330, 160);
			lstGeneration.TabIndex = 0;

			btnOK = new Button();
			btnOK.Location = new Point(168, 212);
			btnOK.Size = new Size(90, 27);
			btnOK.Text = "OK";
			btnOK.TabIndex = 1;
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel = new Button();
			btnCancel.Location = new Point(264, 212);
			btnCancel.Size = new Size(90, 27);
			btnCancel.Text = "Cancel";
			btnCancel.TabIndex = 2;
			btnCancel.Click += new EventHandler(btnCancel_Click);

			ClientSize = new Size(378, 256);
			Controls.Add(lblFilePath);
			Controls.Add(lstGeneration);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Name = "VELRINIXGenerationDownloadSettingsForm";
		}

		public void setFromFileId(string sFromFileId)
		{
			m_sFromFileId = sFromFileId;
		}

		public string getFromFileId()
		{
			return m_sFromFileId;
		}

		public void setFromFilePath(string sFromFilePath)
		{
			m_sFromFilePath = sFromFilePath;
			lblFilePath.Text = sFromFilePath;
		}

		public void setFolderFlg(char chFolderFlg)
		{
			m_chFolderFlg = chFolderFlg;
		}

		/// <summary>
		/// 復元ポイントの一覧を表示する。一覧は呼び出し元が保持するため、保存日時だけを写す。
		/// </summary>
		public void setRestorePointList(RestorePointList* p_cRestorePointList)
		{
			lstGeneration.Items.Clear();
			// A null list leaves the box empty, and OK then does nothing.
			if (null == p_cRestorePointList)
			{
				m_a_sTargetDate = new string[0];
				return;
			}
			FileList* p_cFileList = &p_cRestorePointList->m_cFileList;
			int iCount = Module1._get_Size_FileList(p_cFileList);
			m_a_sTargetDate = new string[iCount];
			for (int i = 0; i < iCount; i++)
			{
				FileData* p_cFileData = Module1.getFileData_FileList(p_cFileList, i);
				char* pSaveTime = FileDataAccessor.GetSaveTime(p_cFileData);
				// A restore point without a save time still gets an empty entry, which keeps the
				// array in step with the list box.
				m_a_sTargetDate[i] = (null == pSaveTime) ? "" : new String(pSaveTime);
				lstGeneration.Items.Add(m_a_sTargetDate[i]);
			}
			if (0 < iCount)
			{
				// Preselects the first entry so OK works without a click; an empty list leaves
				// SelectedIndex at -1.
				lstGeneration.SelectedIndex = 0;
			}
		}

		public int getGenerationIndex()
		{
			return m_iGenerationIndex;
		}

		public string getTargetDate()
		{
			// The bounds check also covers a list replaced by a shorter one after OK.
			return (0 <= m_iGenerationIndex && m_iGenerationIndex < m_a_sTargetDate.Length) ? m_a_sTargetDate[m_iGenerationIndex] : null;
		}

		public string getDownloadPath()
		{
			return m_sDownloadPath;
		}

		public bool getExecFlg()
		{
			return m_bExecFlg;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// With nothing selected the dialog stays open.
			if (0 > lstGeneration.SelectedIndex)
			{
				return;
			}

			// 保存先フォルダを指定する
			using (FolderBrowserDialog fbd = new FolderBrowserDialog())
			{
				// Cancelling the folder browser keeps the dialog open and records nothing.
				if (DialogResult.OK != fbd.ShowDialog(this))
				{
					return;
				}
				m_sDownloadPath = fbd.SelectedPath;
			}

			// The index and the flag are set only after a folder was chosen, so a true getExecFlg
			// always comes with a download path.
			m_iGenerationIndex = lstGeneration.SelectedIndex;
			m_bExecFlg = true;
			closeSelf(false);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Clears the flag so the caller treats the dialog as cancelled.
			m_bExecFlg = false;
			closeSelf(false);
		}
	}
}
