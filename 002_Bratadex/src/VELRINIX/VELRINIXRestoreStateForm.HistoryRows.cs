using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXRestoreStateForm
    {
        private void VELRINIXRestoreStateForm_Shown(object sender, EventArgs e)
        {
            this.asyncLoadRestoreHistory();
        }

        /// <summary>
        /// Builds the rows of one page of the restore history: the item, the PC folder, state and the
        /// detail button. 0.
        /// </summary>
        private unsafe int dispScreen2(int iOffset)
        {
            int iCount = Module1.HistoryList_getCount(this.m_p_cRestoreHistoryList);
            this.m_p_chStatusList = new char[ROW_MAX];
            this.pnlHistoryList.SuspendLayout();
            this.pnlHistoryList.Controls.Clear();
            for (int iRow = 0; iRow < ROW_MAX && iOffset * ROW_MAX + iRow < iCount; iRow++)
            {
                HistoryData* p = Module1.HistoryList_getHistoryData(this.m_p_cRestoreHistoryList, iOffset * ROW_MAX + iRow);
                this.m_p_chStatusList[iRow] = Module1.HistoryData__getStatus(p);
                int y = iRow * 24;
                Label lblStart = new Label();
                lblStart.Location = new Point(0, y + 4);
                lblStart.Size = new Size(78, 16);
                lblStart.Text = VELRINIXBackupStateForm.dateText(p->m_llStartTime, "MM/dd HH:mm");
                Label lblEnd = new Label();
                lblEnd.Location = new Point(79, y + 4);
                lblEnd.Size = new Size(78, 16);
                lblEnd.Text = VELRINIXBackupStateForm.dateText(p->m_llEndTime, "MM/dd HH:mm");
                VELRINIXLabel lblFrom = new VELRINIXLabel();
                lblFrom.MouseEnter += new EventHandler(this.ToolTipMouseOver);
                lblFrom.Location = new Point(158, y + 4);
                lblFrom.Size = new Size(194, 16);
                lblFrom.Text = Module1.str(p->m_sFilePath) ?? "";
                VELRINIXLabel lblTo = new VELRINIXLabel();
                lblTo.MouseEnter += new EventHandler(this.ToolTipMouseOver);
                lblTo.Location = new Point(353, y + 4);
                lblTo.Size = new Size(194, 16);
                lblTo.Text = Module1.str(Module1.HistoryData_getFromPath(p)) ?? "";
                VELRINIXStatusLabel lblState = new VELRINIXStatusLabel(120, 20);
                lblState.Location = new Point(548, y);
                lblState.setStatus(VELRINIXBackupStateForm.statusLabelOf(Module1.HistoryData__getStatus(p), FBSRESID.LBLSTATUS_RESTORING), Module1.HistoryData__getResult(p));
                Button btnDetail = new Button();
                btnDetail.Location = new Point(673, y);
                btnDetail.Size = new Size(60, 22);
                btnDetail.Text = "詳細";
                btnDetail.Tag = iRow;
                btnDetail.Click += new EventHandler(this.btnDetail_Click);
                this.pnlHistoryList.Controls.Add(lblStart);
                this.pnlHistoryList.Controls.Add(lblEnd);
                this.pnlHistoryList.Controls.Add(lblFrom);
                this.pnlHistoryList.Controls.Add(lblTo);
                this.pnlHistoryList.Controls.Add(lblState);
                this.pnlHistoryList.Controls.Add(btnDetail);
            }
            this.pnlHistoryList.ResumeLayout(false);
            this.lblCurrentPage.Text = Convert.ToString(iOffset + 1);
            this.lblLastPage.Text = Convert.ToString(Math.Max(1, (iCount + ROW_MAX - 1) / ROW_MAX));
            this.hideProcessingScreen();
            return 0;
        }
    }
}
