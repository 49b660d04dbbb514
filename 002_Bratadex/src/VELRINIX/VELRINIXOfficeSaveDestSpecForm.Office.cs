/*
 * Lists each file to be saved with its save destination and a button to choose one, and turns on
 * Next once every listed file has a destination. Load builds one row per entry of the shared list
 * whose m_sFileIdPath is set, and keys each row's destination label by the file's unique ID in
 * m_pa_htSaveDestList. dispSaveDest reads m_sFilePath back into those labels. When the folder
 * selection screen closes, this form either closes too, or writes the chosen folder into the
 * matching entries and redraws. The screen is then released.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// The folder of each file to save is written into its FileData of the shared list (m_sFileIdPath
	/// the folder's ID, m_sFilePath its path); see VELRINIXOfficeFileSelectionForm.
	/// </summary>
	public partial class VELRINIXOfficeSaveDestSpecForm : VELRINIXExForm
	{
		/// <summary>ファイルごとに保存先と「保存先指定」ボタンを並べる (一意ID = 編集のID)</summary>
		unsafe private void VELRINIXOfficeSaveDestSpecForm_Load(object sender, System.EventArgs e)
		{
			// Rows are keyed by unique file ID. If two entries shared an ID, the later row's label
			// would replace the earlier one, and the earlier label would never be updated.
			m_pa_htSaveDestList = new Hashtable();
			pnlOfficeFileList.Controls.Clear();
			int iRow = 0;
			for (int i = 0; i < Module1._get_Size_FileList(m_p_cFileList); i++)
			{
				FileData* p_cFileData = Module1.getFileData_FileList(m_p_cFileList, i);
				// An entry without a folder ID gets no row. Both dispSaveDest and the close
				// handler pass over such entries too.
				if (null == p_cFileData->m_sFileIdPath)
				{
					continue;
				}
				string sUniqueId = new string(Module1.getFileId_FileData(p_cFileData));
				Label lblName = new Label();
				lblName.Text = new string(Module1.getFileName_FileData(p_cFileData));
				// iRow counts only the rows shown, so skipped entries leave no gaps. For example,
				// the third row (iRow 2) has its name at y=100, its destination at y=124 and its
				// button at y=100.
				lblName.Location = new Point(0, iRow * 48 + 4);
				lblName.Size = new Size(340, 18);
				lblName.ForeColor = SystemColors.WindowText;
				Label lblDest = new Label();
				lblDest.Location = new Point(0, iRow * 48 + 24);
				lblDest.Size = new Size(340, 18);
				lblDest.ForeColor = SystemColors.WindowText;
				VELRINIXImageButton btnEachSaveDestSpec = new VELRINIXImageButton();
				btnEachSaveDestSpec.Text = "保存先指定";
				btnEachSaveDestSpec.Location = new Point(350, iRow * 48 + 4);
				btnEachSaveDestSpec.Size = new Size(120, 36);
				btnEachSaveDestSpec.ForeColor = SystemColors.WindowText;
				// Param1 holds the same unique ID that keys this row's label in the table.
				btnEachSaveDestSpec.setParam1(sUniqueId);
				btnEachSaveDestSpec.Click += new EventHandler(btnEachSaveDestSpec_Click);
				pnlOfficeFileList.Controls.Add(lblName);
				pnlOfficeFileList.Controls.Add(lblDest);
				pnlOfficeFileList.Controls.Add(btnEachSaveDestSpec);
				m_pa_htSaveDestList[sUniqueId] = lblDest;
				iRow++;
			}
			dispSaveDest();
		}

		/// <summary>保存先を表示し、すべて決まっていれば「次へ」を有効にする</summary>
		unsafe private void dispSaveDest()
		{
			bool bAllSpecified = true;
			for (int i = 0; i < Module1._get_Size_FileList(m_p_cFileList); i++)
			{
				FileData* p_cFileData = Module1.getFileData_FileList(m_p_cFileList, i);
				// The Hashtable indexer gives null for a missing key, so an entry without a row
				// does not affect bAllSpecified.
				Label lblDest = (Label)m_pa_htSaveDestList[new string(Module1.getFileId_FileData(p_cFileData))];
				if (null == lblDest)
				{
					continue;
				}
				lblDest.Text = Module1.str(p_cFileData->m_sFilePath) ?? "";
				// With paths "C:\a", "" and "C:\b", the result is false and Next stays disabled.
				// With no rows at all, it stays true and Next is enabled.
				bAllSpecified &= 0 < lblDest.Text.Length;
			}
			btnNext.Enabled = bAllSpecified;
		}

		/// <summary>
		/// Office保存先フォルダ選択画面クローズ: 指定されたフォルダを、一意IDのファイル (一括指定の時は保存する
		/// すべてのファイル) の保存先にする
		/// </summary>
		unsafe private void closedOfficeFolderSelectionScreen(object sender, FormClosedEventArgs e)
		{
			// The screen's close event can arrive after this form has been disposed, so nothing is
			// touched then.
			if (this.IsDisposed)
			{
				return;
			}
			VELRINIXOfficeFolderSelectionForm cScreen = m_p_cOfficeFolderSelectionScreen;
			m_pointLocation = cScreen.getLocation();
			// The folder screen asked for its parent to close too. A non-zero form ID is passed on
			// to closeSelf.
			if (cScreen.getParentClose())
			{
				if (0 != cScreen.getOpenFormId())
				{
					closeSelf(true, cScreen.getOpenFormId());
				}
				else
				{
					closeSelf(true);
				}
			}
			else
			{
				// Without a chosen folder the destinations are left unchanged, but the form is
				// still shown again.
				if (cScreen.getSaveDestSpecFlg())
				{
					string sUniqueId = cScreen.getUniqueId();
					for (int i = 0; i < Module1._get_Size_FileList(m_p_cFileList); i++)
					{
						FileData* p_cFileData = Module1.getFileData_FileList(m_p_cFileList, i);
						// A null unique ID means bulk selection: every entry that has a folder ID
						// gets the folder. Otherwise only the entry with that ID does.
						if (null != p_cFileData->m_sFileIdPath && (null == sUniqueId || sUniqueId == new string(Module1.getFileId_FileData(p_cFileData))))
						{
							Module1.set(ref p_cFileData->m_sFileIdPath, cScreen.getSaveDestFileId());
							Module1.set(ref p_cFileData->m_sFilePath, cScreen.getSaveDestFilePath());
						}
					}
					dispSaveDest();
				}
				showSelf();
			}
			// The reference is cleared before Dispose, so this form keeps no handle to a disposed
			// screen.
			m_p_cOfficeFolderSelectionScreen = null;
			cScreen.Dispose();
		}
	}
}
