/*
 * Builds in code the screen shown when saving or deleting is done: a title, a message box and a
 * close button. setDispError puts a "*" in the message when some files were still open in the
 * browser. The close button calls closeSelf(true); among these screens it is the only one that
 * passes true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// MS Office Onlineファイルの保存・削除の完了。閉じると書き戻しの画面がすべて閉じる。
    /// </summary>
    public class VELRINIXOfficeCompleteForm : VELRINIXExForm
    {
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage;
        private VELRINIXImageButton btnClose;


        public VELRINIXOfficeCompleteForm()
        {
            lblTitle = new VELRINIXLabel();
            lblTitle.ReadOnly = true;
            lblTitle.BorderStyle = BorderStyle.None;
            lblTitle.Location = new Point(64, 40);
            lblTitle.Size = new Size(420, 16);
            lblTitle.Text = "MS Office Online 完了";
            Controls.Add(lblTitle);
            lblMessage = new VELRINIXLabel();
            lblMessage.ReadOnly = true;
            lblMessage.BorderStyle = BorderStyle.None;
            lblMessage.Multiline = true;
            lblMessage.Location = new Point(64, 70);
            lblMessage.Size = new Size(420, 60);
            Controls.Add(lblMessage);

            btnClose = new VELRINIXImageButton();
            btnClose.Text = "閉じる";
            btnClose.Location = new Point(64, 160);
            btnClose.Size = new Size(138, 43);
            btnClose.Click += new EventHandler(btnClose_Click);
            Controls.Add(btnClose);
            ClientSize = new Size(560, 230);
            Text = "自動バックアップ　専用ツール";
            // Form group 4 is the Office screens' group.
            m_iFormGroup = 4;

        }

        /// <summary>true: some files were still being edited in the browser (the lock): shown with the lists' "*" mark.</summary>
        public void setDispError(bool bDispError)
        {
            // Each call replaces the message, so the last call decides, and false clears it.
            lblMessage.Text = bDispError ? "*" : "";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Passes true where the choice screens pass false.
            closeSelf(true);
        }
    }
}
