using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public unsafe partial class VELRINIXBackupStateForm
    {
        private void VELRINIXBackupStateForm_Shown (object sender, EventArgs e)
        {
            this.asyncLoadAutobackupHistory();
        }

        /// <summary>Reads the destination folder of the backup settings from the backup area.</summary>
        private void bwFileDetail_DoWork (object sender, DoWorkEventArgs e)
        {
            if (0 < Module1.jzs(this.m_p_cBackupSettings)) {
                int rc = VELRINIXBackupSettingsForm.loadToFolderFileData(Module1.jzv(this.m_p_cBackupSettings, 0), this.m_p_cConnectSettings, ref this.m_p_cToFolderFileData);
                if (0 != rc) {
                    throw new Exception(Convert.ToString(rc));
                }
            }
        }

        /// <summary>
        /// Builds the rows of one page of the backup history: source folder, file count, state, and
        /// the detail and re-run buttons. 0.
        /// </summary>
        private int dispScreen2 (int iOffset)
        {
            int iCount = Module1.HistoryList_getCount(this.m_p_cBackupHistoryList);
            this.m_p_chStatusList = new char[100];
            this.m_lstReRunButton = new System.Collections.Generic.List<Button>();
            this.pnlHistoryList.SuspendLayout();
            this.pnlHistoryList.Controls.Clear();
            for (int iRow = 0; iRow < 100 && iOffset * 100 + iRow < iCount; iRow++) {
                int iIndex = iOffset * 100 + iRow;
                HistoryData* p = Module1.HistoryList_getHistoryData(this.m_p_cBackupHistoryList, iIndex);
                this.m_p_chStatusList[iRow] = Module1.HistoryData__getStatus(p);
                int y = iRow * 24;
                Label lblFrom = new Label();
                lblFrom.AutoEllipsis = true;
                lblFrom.Location = new Point(0, y + 4);
                lblFrom.Size = new Size(300, 16);
                lblFrom.Text = Module1.str(Module1.HistoryData_getFromPath(p)) ?? "";
                Label lblCount = new Label();
                lblCount.Location = new Point(305, y + 4);
                lblCount.Size = new Size(60, 16);
                lblCount.Text = Convert.ToString(Module1.HistoryData__getCount(p));
                VELRINIXStatusLabel lblState = new VELRINIXStatusLabel(120, 20);
                lblState.Location = new Point(370, y);
                lblState.setStatus(Module1.HistoryData__getStatus(p), Module1.HistoryData__getResult(p));
                Button btnDetail = new Button();
                btnDetail.Location = new Point(495, y);
                btnDetail.Size = new Size(60, 22);
                btnDetail.Text = "詳細";
                btnDetail.Tag = iRow;
                btnDetail.Click += new EventHandler(this.btnDetail_Click);
                Button btnReRun = new Button();
                btnReRun.Location = new Point(560, y);
                btnReRun.Size = new Size(60, 22);
                btnReRun.Text = "再実行";
                btnReRun.Tag = iIndex;
                btnReRun.Visible = '0' != this.m_p_chStatusList[iRow] && '0' == this.m_p_cBackupManagement.checkExecBackup(Module1.iio(p));
                btnReRun.Click += new EventHandler(this.btnReRun_Click);
                this.m_lstReRunButton.Add(btnReRun);
                this.pnlHistoryList.Controls.Add(lblFrom);
                this.pnlHistoryList.Controls.Add(lblCount);
                this.pnlHistoryList.Controls.Add(lblState);
                this.pnlHistoryList.Controls.Add(btnDetail);
                this.pnlHistoryList.Controls.Add(btnReRun);
            }
            this.pnlHistoryList.ResumeLayout(false);
            this.lblCurrentPage.Text = Convert.ToString(iOffset + 1);
            this.lblLastPage.Text = Convert.ToString(Math.Max(1, (iCount + 99) / 100));
            this.hideProcessingScreen();
            return 0;
        }

        /// <summary>Runs the backup of a history row again (as "run now").</summary>
        private void btnReRun_Click (object sender, EventArgs e)
        {
            Button btnReRun = (Button)sender;
            HistoryData* p = Module1.HistoryList_getHistoryData(this.m_p_cBackupHistoryList, (int)btnReRun.Tag);
            if (null != p) {
                btnReRun.Visible = false;
                this.m_p_cBackupManagement.execBackup(p, '2', null);
            }
        }
    }
}
