/*
 * Lets the user choose, for each edited file, whether to save it back or discard it. On load a
 * fresh FileList is allocated, and a worker fills it from the server, throwing when nothing comes
 * back. The progress handler then builds one row per file with Save and Delete buttons and enables
 * Next. proceed writes each choice into the file's FileData, opens the save-destination screen if
 * any file is to be saved or the confirmation screen otherwise, then hides this form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// The choice of each edited file travels with its FileData in the shared file list: m_sFileIdPath
    /// null = delete it; "" = save it, folder not chosen yet; otherwise the ID of the folder to save it
    /// in (m_sFilePath its path as shown). fileId is the edit session's ID.
    /// </summary>
    public partial class VELRINIXOfficeFileSelectionForm : VELRINIXExForm
    {
        private unsafe void VELRINIXOfficeFileSelectionForm_Load(object sender, EventArgs e)
        {
            this.m_p_cFileList = global::Module1.construct_FileList(global::Module1.@new((uint)sizeof(FileList)));
            this.m_pa_htSwitchList = new Hashtable();
            // Next stays disabled until the rows exist, so proceed(null) finds a radio button for
            // every index.
            this.btnNext.Enabled = false;

            this.asyncGetOfficeFileList();
        }

        /// <summary>書き戻しを待つ編集済みファイルの一覧を取得 (無ければ 1183)</summary>
        private unsafe void bwGetOfficeFileList_DoWork(object sender, DoWorkEventArgs e)
        {
            // m_bLockFileExists records whether any listed file is still open in the browser.
            this.m_bLockFileExists = new VELRINIXOffice(m_p_cConnectSettings).getEditedFileList(this.m_p_cFileList);
            if (0 == global::Module1._get_Size_FileList(this.m_p_cFileList))
            {
                // Throwing from DoWork ends the worker with this number as its error, before
                // ReportProgress, so no rows are built.
                throw new Exception("1183");
            }
            ((BackgroundWorker)sender).ReportProgress(0);
        }

        /// <summary>一覧を表示する: ファイルごとに「保存」「削除」を選ぶ (初めは保存)</summary>
        private unsafe void bwGetOfficeFileList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            this.pnlOfficeFileList.Controls.Clear();
            // Cleared together with the panel so index i always points to row i of the list.
            this.m_pa_htSwitchList.Clear();
            for (int i = 0; i < global::Module1._get_Size_FileList(this.m_p_cFileList); i++)
            {
                FileData* p_cFileData = global::Module1.getFileData_FileList(this.m_p_cFileList, i);
                Panel pnlRow = new Panel();
                pnlRow.Location = new Point(0, i * 24);
                pnlRow.Size = new Size(480, 24);
                pnlRow.ForeColor = SystemColors.WindowText;
                Label lblName = new Label();
                lblName.Text = (p_cFileData->m_bExclusion ? "* " : "") + new string(global::Module1.getFileName_FileData(p_cFileData));
                lblName.Location = new Point(0, 4);
                lblName.Size = new Size(300, 18);
                RadioButton rdoSave = new RadioButton();
                rdoSave.Text = "保存";
                // Save starts checked; the two buttons share a row panel and so exclude each
                // other, and only rdoSave needs to be kept.
                rdoSave.Checked = true;
                rdoSave.Location = new Point(310, 2);
                rdoSave.Size = new Size(80, 20);
                RadioButton rdoDelete = new RadioButton();
                rdoDelete.Text = "削除";
                rdoDelete.Location = new Point(390, 2);
                rdoDelete.Size = new Size(80, 20);
                pnlRow.Controls.Add(lblName);
                pnlRow.Controls.Add(rdoSave);
                pnlRow.Controls.Add(rdoDelete);
                this.pnlOfficeFileList.Controls.Add(pnlRow);
                // Keyed by list index; proceed reads it back with the same index.
                this.m_pa_htSwitchList[i] = rdoSave;
            }
            this.btnNext.Enabled = true;
        }

        /// <summary>選択を一覧に書き、保存するものがあれば保存先の指定へ、無ければ実行確認へ進む</summary>
        private unsafe void proceed(bool? bSaveAll)
        {
            bool bSaveExists = false;
            for (int i = 0; i < global::Module1._get_Size_FileList(this.m_p_cFileList); i++)
            {
                FileData* p_cFileData = global::Module1.getFileData_FileList(this.m_p_cFileList, i);
                // With a value, bSaveAll overrides every row: true from Save All, false from
                // Delete All. null reads each row's Save button.
                bool bSave = bSaveAll ?? ((RadioButton)this.m_pa_htSwitchList[i]).Checked;
                // Save stores "" and Delete stores null; the shown path is cleared each time so an
                // earlier choice is not carried over.
                global::Module1.set(ref p_cFileData->m_sFileIdPath, bSave ? "" : null);
                global::Module1.set(ref p_cFileData->m_sFilePath, (string)null);
                bSaveExists |= bSave;
            }
            if (bSaveExists)
            {
                this.openOfficeSaveDestSpecScreen();
            }
            else
            {
                this.openOfficeConfirmExecutionScreen();
            }
            // Hidden rather than closed, after the next screen has been opened.
            this.hideSelf();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.proceed(null);
        }

        private void btnSaveAll_Click(object sender, EventArgs e)
        {
            this.proceed(true);
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            this.proceed(false);
        }
    }
}
