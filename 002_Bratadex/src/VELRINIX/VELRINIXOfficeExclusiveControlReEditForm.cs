/*
 * Offers three ways out when the user's own edit of the file is still open: resume it, open a
 * copy, or cancel. Each button closes with closeSelf(false). The choice is left in two flags that
 * the caller reads afterwards through getReEditFlg and getOpenCopyFlg; after Cancel both stay
 * false. setFileId and getFileId carry the file's ID through the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// 自分が編集中のファイル (openFormD(34))。編集を再開するか、コピーを開くか、やめる。
    /// </summary>
    public class VELRINIXOfficeExclusiveControlReEditForm : VELRINIXExForm
    {
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage;
        private VELRINIXImageButton btnCancel;
        private VELRINIXImageButton btnReEdit;
        private VELRINIXImageButton btnOpenCopy;
        private string m_p_sFileId;
        /// <summary>
        /// Each button sets at most one of the two flags, so the caller checks them in turn; both
        /// false means cancel.
        /// </summary>
        private bool m_bReEditFlg;
        private bool m_bOpenCopyFlg;

        public VELRINIXOfficeExclusiveControlReEditForm()
        {
            lblTitle = new VELRINIXLabel();
            lblTitle.ReadOnly = true;
            lblTitle.BorderStyle = BorderStyle.None;
            lblTitle.Location = new Point(64, 40);
            lblTitle.Size = new Size(420, 16);
            lblTitle.Text = "MS Office Online 編集中";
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
            btnReEdit = new VELRINIXImageButton();
            btnReEdit.Text = "編集を再開";
            btnReEdit.Location = new Point(214, 160);
            btnReEdit.Size = new Size(138, 43);
            btnReEdit.Click += new EventHandler(btnReEdit_Click);
            Controls.Add(btnReEdit);
            btnOpenCopy = new VELRINIXImageButton();
            btnOpenCopy.Text = "コピーを開く";
            btnOpenCopy.Location = new Point(364, 160);
            btnOpenCopy.Size = new Size(138, 43);
            btnOpenCopy.Click += new EventHandler(btnOpenCopy_Click);
            Controls.Add(btnOpenCopy);
            ClientSize = new Size(560, 230);
            Text = "自動バックアップ　専用ツール";
            // Form group 4 is the Office screens' group.
            m_iFormGroup = 4;
            m_bReEditFlg = false;
            m_bOpenCopyFlg = false;
        }

        public void setFileId(string p_sFileId) { m_p_sFileId = p_sFileId; }
        /// <summary>
        /// Returns the ID given to setFileId, so the caller can go on with the same file after
        /// closing.
        /// </summary>
        public string getFileId() { return m_p_sFileId; }
        public bool getReEditFlg() { return m_bReEditFlg; }
        public bool getOpenCopyFlg() { return m_bOpenCopyFlg; }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel changes neither flag, so both keep the false set in the constructor.
            closeSelf(false);
        }

        private void btnReEdit_Click(object sender, EventArgs e)
        {
            // Set before closing so it is already in place when the caller reads it.
            m_bReEditFlg = true;
            closeSelf(false);
        }

        private void btnOpenCopy_Click(object sender, EventArgs e)
        {
            // Kept apart from m_bReEditFlg so the caller can tell resuming from copying.
            m_bOpenCopyFlg = true;
            closeSelf(false);
        }
    }
}
