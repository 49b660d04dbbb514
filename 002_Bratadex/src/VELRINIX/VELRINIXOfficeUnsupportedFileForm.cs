/*
 * Tells the user that a file is of a kind MS Office Online does not open. The window has a title,
 * a message area and an OK button that only closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// MS Office Onlineで開けない種類のファイル (openFormD(32))。
    /// </summary>
    public class VELRINIXOfficeUnsupportedFileForm : VELRINIXExForm
    {
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage;
        private VELRINIXImageButton btnOk;


        public VELRINIXOfficeUnsupportedFileForm()
        {
            lblTitle = new VELRINIXLabel();
            // A read-only, borderless VELRINIXLabel displays its text like a plain label.
            lblTitle.ReadOnly = true;
            lblTitle.BorderStyle = BorderStyle.None;
            lblTitle.Location = new Point(64, 40);
            lblTitle.Size = new Size(420, 16);
            lblTitle.Text = "MS Office Online 対象外のファイル";
            Controls.Add(lblTitle);
            lblMessage = new VELRINIXLabel();
            lblMessage.ReadOnly = true;
            lblMessage.BorderStyle = BorderStyle.None;
            // Multiline lets a long message wrap within the 60-pixel-high area below the title.
            lblMessage.Multiline = true;
            lblMessage.Location = new Point(64, 70);
            lblMessage.Size = new Size(420, 60);
            Controls.Add(lblMessage);

            btnOk = new VELRINIXImageButton();
            btnOk.Text = "OK";
            btnOk.Location = new Point(64, 160);
            btnOk.Size = new Size(138, 43);
            btnOk.Click += new EventHandler(btnOk_Click);
            Controls.Add(btnOk);
            ClientSize = new Size(560, 230);
            Text = "自動バックアップ　専用ツール";
            // Form group 4 is the Office screens' group.
            m_iFormGroup = 4;

        }



        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK is the only answer offered; it just closes the window.
            closeSelf(false);
        }
    }
}
