/*
 * Shows the list of backup runs, one page of up to 100 rows at a time. Showing the window starts
 * the history load; dispScreen2 builds each row from the history list using the date, size and
 * state formatters here. The formatters are also called by VELRINIXBackupState2Form. A row's
 * re-run button passes that history entry back to the management to run again in mode '2'.
 */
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
            // Only the first folder pair is read, and nothing is read when no pairs exist; a
            // failing code is thrown as the exception message.
            if (0 < Module1.BackupSettings_getFolderCount(this.m_p_cBackupSettings)) {
                int rc = VELRINIXBackupSettingsForm.loadToFolderFileData(Module1.BackupSettings_getFolderData(this.m_p_cBackupSettings, 0), this.m_p_cConnectSettings, ref this.m_p_cToFolderFileData);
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
            // Both are rebuilt for each page; the status array holds the state of each of the
            // page's up to 100 rows.
            this.m_p_chStatusList = new char[100];
            this.m_lstReRunButton = new System.Collections.Generic.List<Button>();
            this.pnlHistoryList.SuspendLayout();
            this.pnlHistoryList.Controls.Clear();
            // iOffset is a zero-based page number. Example: 250 entries with iOffset 2 give
            // entries 200–249, which is 50 rows.
            for (int iRow = 0; iRow < 100 && iOffset * 100 + iRow < iCount; iRow++) {
                int iIndex = iOffset * 100 + iRow;
                HistoryData* p = Module1.HistoryList_getHistoryData(this.m_p_cBackupHistoryList, iIndex);
                this.m_p_chStatusList[iRow] = Module1.HistoryData__getStatus(p);
                int y = iRow * 24;
                Label lblStart = new Label();
                lblStart.Location = new Point(0, y + 4);
                lblStart.Size = new Size(70, 16);
                lblStart.Text = dateText(p->m_llStartTime, "MM/dd HH:mm");
                Label lblEnd = new Label();
                lblEnd.Location = new Point(71, y + 4);
                lblEnd.Size = new Size(70, 16);
                lblEnd.Text = dateText(p->m_llEndTime, "MM/dd HH:mm");
                VELRINIXLabel lblFrom = new VELRINIXLabel();
                lblFrom.MouseEnter += new EventHandler(this.ToolTipMouseOver);
                lblFrom.Location = new Point(142, y + 4);
                lblFrom.Size = new Size(230, 16);
                lblFrom.Text = Module1.str(Module1.HistoryData_getFromPath(p)) ?? "";
                Label lblCount = new Label();
                lblCount.Location = new Point(374, y + 4);
                lblCount.Size = new Size(78, 16);
                lblCount.Text = Convert.ToString(Module1.HistoryData__getCount(p));
                Label lblSize = new Label();
                lblSize.Location = new Point(453, y + 4);
                lblSize.Size = new Size(48, 16);
                lblSize.Text = sizeText(p->m_llSize);
                VELRINIXStatusLabel lblState = new VELRINIXStatusLabel(120, 20);
                lblState.Location = new Point(502, y);
                lblState.setStatus(statusLabelOf(Module1.HistoryData__getStatus(p), FBSRESID.LBLSTATUS_RUNNING), Module1.HistoryData__getResult(p));
                Button btnDetail = new Button();
                btnDetail.Location = new Point(627, y);
                btnDetail.Size = new Size(60, 22);
                btnDetail.Text = "詳細";
                btnDetail.Tag = iRow;
                btnDetail.Click += new EventHandler(this.btnDetail_Click);
                Button btnReRun = new Button();
                btnReRun.Location = new Point(692, y);
                btnReRun.Size = new Size(60, 22);
                btnReRun.Text = "再実行";
                // The detail button's tag holds the row within the page, while this tag holds the
                // index in the whole history list, which btnReRun_Click uses directly.
                btnReRun.Tag = iIndex;
                // Shown only for a run that is not in state '0' and for which the management's
                // check returns '0'.
                btnReRun.Visible = '0' != this.m_p_chStatusList[iRow] && '0' == this.m_p_cBackupManagement.checkExecBackup(Module1.HistoryData_getBackupSetId(p));
                btnReRun.Click += new EventHandler(this.btnReRun_Click);
                this.m_lstReRunButton.Add(btnReRun);
                this.pnlHistoryList.Controls.Add(lblStart);
                this.pnlHistoryList.Controls.Add(lblEnd);
                this.pnlHistoryList.Controls.Add(lblFrom);
                this.pnlHistoryList.Controls.Add(lblCount);
                this.pnlHistoryList.Controls.Add(lblSize);
                this.pnlHistoryList.Controls.Add(lblState);
                this.pnlHistoryList.Controls.Add(btnDetail);
                this.pnlHistoryList.Controls.Add(btnReRun);
            }
            this.pnlHistoryList.ResumeLayout(false);
            this.lblCurrentPage.Text = Convert.ToString(iOffset + 1);
            // Example: 250 entries give a last page of 3, and an empty list still shows 1.
            this.lblLastPage.Text = Convert.ToString(Math.Max(1, (iCount + 99) / 100));
            this.hideProcessingScreen();
            return 0;
        }

        /// <summary>A run's time (UTC seconds) as local time in that format; empty when not set.</summary>
        internal static string dateText (long llTime, string sFormat)
        {
            // Example: 86400 is 1970-01-02 00:00 UTC, shown in local time.
            return 0 == llTime ? "" : DateTimeOffset.FromUnixTimeSeconds(llTime).LocalDateTime.ToString(sFormat);
        }

        /// <summary>A size in the units that fit the 50-pixel size column (B, KB, MB, GB, TB, one decimal past B).</summary>
        internal static string sizeText (long llSize)
        {
            string[] asUnit = { "B", "KB", "MB", "GB", "TB" };
            double dSize = llSize;
            int i = 0;
            // Example: 1536 gives 1.5KB and 1023 gives 1023B. Units stop at TB, so 2048 TB shows
            // as 2048.0TB.
            for (; 1024 <= dSize && i < 4; i++) dSize /= 1024;
            return 0 == i ? llSize + asUnit[0] : dSize.ToString("f1") + asUnit[i];
        }

        /// <summary>The state label of a run's state ('0' running, '1' done, '2' interrupted, '4' waiting).</summary>
        internal static int statusLabelOf (char chStatus, int iRunning)
        {
            // The caller supplies the label for a running entry; any other state, such as '3',
            // gives 0.
            return '0' == chStatus ? iRunning : '1' == chStatus ? FBSRESID.LBLSTATUS_FINISHED : '2' == chStatus ? FBSRESID.LBLSTATUS_UNFINISHED : '4' == chStatus ? FBSRESID.LBLSTATUS_WAITING : 0;
        }

        /// <summary>Runs the backup of a history row again (as "run now").</summary>
        private void btnReRun_Click (object sender, EventArgs e)
        {
            Button btnReRun = (Button)sender;
            HistoryData* p = Module1.HistoryList_getHistoryData(this.m_p_cBackupHistoryList, (int)btnReRun.Tag);
            if (null != p) {
                // The button is hidden before the run starts, so a second click cannot start the
                // same run again.
                btnReRun.Visible = false;
                this.m_p_cBackupManagement.execBackup(p, '2', null);
            }
        }
    }
}
