/*
 * Asks whether to go on to saving a file that was edited but not yet written back, or to stop.
 * Both buttons close the form with closeSelf(false). Only the save button sets m_bFileUpdateFlg,
 * and the caller reads the choice through getFileUpdateFlg after the form has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// 編集済みでまだ書き戻していないファイル (openFormD(35))。書き戻しに進むか、やめる。
    /// </summary>
    public class VELRINIXOfficeExclusiveControlFileUpdateForm : VELRINIXExForm
    {
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage;
        private VELRINIXImageButton btnCancel;
        private VELRINIXImageButton btnFileUpdate;
        private string m_p_sFileId;
        /// <summary>
        /// Starts false, so a close by any path other than the save button reads as not going on.
        /// </summary>
        private bool m_bFileUpdateFlg;

        public VELRINIXOfficeExclusiveControlFileUpdateForm()
        {
            lblTitle = new VELRINIXLabel();
            lblTitle.ReadOnly = true;
            lblTitle.BorderStyle = BorderStyle.None;
            lblTitle.Location = new Point(64, 40);
            lblTitle.Size = new Size(420, 16);
            lblTitle.Text = "MS Office Online 編集済み";
            Controls.Add(lblTitle);
            lblMessage = new VELRINIXLabel();
            lblMessage.ReadOnly = true;
            lblMessage.BorderStyle = BorderStyle.None;
            lblMessage.Multiline = true;
            lblMessage.Location = new Point(64, 70);
            lblMessage.Size = new Size(420, 60);
            Controls.Add(lblMessage);

            btnCancel = new VELRINIXImageButton();
            btnCancel.Text = "キャンセル";
            btnCancel.Location = new Point(64, 160);
            btnCancel.Size = new Size(138, 43);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.Add(btnCancel);
            btnFileUpdate = new VELRINIXImageButton();
            btnFileUpdate.Text = "保存へ進む";
            btnFileUpdate.Location = new Point(214, 160);
            btnFileUpdate.Size = new Size(138, 43);
            btnFileUpdate.Click += new EventHandler(btnFileUpdate_Click);
            Controls.Add(btnFileUpdate);
            ClientSize = new Size(560, 230);
            Text = "自動バックアップ　専用ツール";
            // Form group 4 is the Office screens' group.
            m_iFormGroup = 4;
            m_bFileUpdateFlg = false;
        }

        public void setFileId(string p_sFileId) { m_p_sFileId = p_sFileId; }
        /// <summary>
        /// Read after the form closes to decide whether to go on to saving.
        /// </summary>
        public bool getFileUpdateFlg() { return m_bFileUpdateFlg; }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves the flag at false, as set in the constructor.
            closeSelf(false);
        }

        private void btnFileUpdate_Click(object sender, EventArgs e)
        {
            // The flag is set before closing so it is already in place when the caller reads it.
            m_bFileUpdateFlg = true;
            closeSelf(false);
        }
    }
}
