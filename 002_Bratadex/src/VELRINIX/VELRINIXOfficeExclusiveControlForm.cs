/*
 * Tells the user that someone else holds the file and offers to open a copy instead. setNickname
 * puts the holder into the message box, and setFileId and getFileId carry the file's ID through
 * the form for the caller. Either button closes with closeSelf(false). Only the copy button leaves
 * the flag true, and the caller reads it through getOpenCopyFlg once the form is gone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// 他の人が編集中のファイル (openFormD(30))。コピーを開くか、やめる。
    /// </summary>
    public class VELRINIXOfficeExclusiveControlForm : VELRINIXExForm
    {
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage;
        private VELRINIXImageButton btnCancel;
        private VELRINIXImageButton btnOpenCopy;
        private string m_p_sFileId;
        /// <summary>
        /// Starts false and is true only after the copy button; read by the caller after closing.
        /// </summary>
        private bool m_bOpenCopyFlg;

        public VELRINIXOfficeExclusiveControlForm()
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
            btnOpenCopy = new VELRINIXImageButton();
            btnOpenCopy.Text = "コピーを開く";
            btnOpenCopy.Location = new Point(214, 160);
            btnOpenCopy.Size = new Size(138, 43);
            btnOpenCopy.Click += new EventHandler(btnOpenCopy_Click);
            Controls.Add(btnOpenCopy);
            ClientSize = new Size(560, 230);
            Text = "自動バックアップ　専用ツール";
            // Form group 4 is the Office screens' group.
            m_iFormGroup = 4;
            m_bOpenCopyFlg = false;
        }

        public void setFileId(string p_sFileId) { m_p_sFileId = p_sFileId; }
        public string getFileId() { return m_p_sFileId; }
        public bool getOpenCopyFlg() { return m_bOpenCopyFlg; }

        /// <summary>The one who holds the file.</summary>
        public void setNickname(string p_sNickname) { lblMessage.Text = p_sNickname; }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cleared here so a cancel always reports no copy.
            m_bOpenCopyFlg = false;
            closeSelf(false);
        }

        private void btnOpenCopy_Click(object sender, EventArgs e)
        {
            // Set before closing so the caller finds it once the form has closed.
            m_bOpenCopyFlg = true;
            closeSelf(false);
        }
    }
}
