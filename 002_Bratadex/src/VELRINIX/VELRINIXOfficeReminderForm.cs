/*
 * Shows a notice before Office Online is used, with OK, Cancel and a do-not-show-again box. The
 * caller stores up to three values in the form with setParam1 to setParam3. After the form closes
 * it reads them back, along with getOkFlg and getNotShowAgainFlg, so the operation that called up
 * the notice can go on from them. Both buttons close with closeSelf(false); only OK leaves the
 * flag true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// MS Office Onlineを使う前の注意 (openFormD(28))。閉じた後、フォルダ一覧が Param1 の操作 (1 新規作成、2 編集、3 書き戻し) を続ける。
    /// </summary>
    public class VELRINIXOfficeReminderForm : VELRINIXExForm
    {
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage;
        private VELRINIXImageButton btnCancel;
        private VELRINIXImageButton btnOk;
        private CheckBox chkNotShowAgain;
        /// <summary>
        /// Stored as object and handed back unchanged; the form itself never reads them.
        /// </summary>
        private object m_p_oParam1;
        private object m_p_oParam2;
        private object m_p_oParam3;
        private bool m_bOkFlg;

        public VELRINIXOfficeReminderForm()
        {
            lblTitle = new VELRINIXLabel();
            lblTitle.ReadOnly = true;
            lblTitle.BorderStyle = BorderStyle.None;
            lblTitle.Location = new Point(64, 40);
            lblTitle.Size = new Size(420, 16);
            lblTitle.Text = "MS Office Online";
            Controls.Add(lblTitle);
            lblMessage = new VELRINIXLabel();
            lblMessage.ReadOnly = true;
            lblMessage.BorderStyle = BorderStyle.None;
            lblMessage.Multiline = true;
            lblMessage.Location = new Point(64, 70);
            lblMessage.Size = new Size(420, 60);
            Controls.Add(lblMessage);
            chkNotShowAgain = new CheckBox();
            chkNotShowAgain.Text = "次回から表示しない";
            chkNotShowAgain.Location = new Point(64, 135);
            chkNotShowAgain.Size = new Size(300, 20);
            Controls.Add(chkNotShowAgain);
            btnCancel = new VELRINIXImageButton();
            btnCancel.Text = "キャンセル";
            btnCancel.Location = new Point(64, 160);
            btnCancel.Size = new Size(138, 43);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.Add(btnCancel);
            btnOk = new VELRINIXImageButton();
            btnOk.Text = "OK";
            btnOk.Location = new Point(214, 160);
            btnOk.Size = new Size(138, 43);
            btnOk.Click += new EventHandler(btnOk_Click);
            Controls.Add(btnOk);
            ClientSize = new Size(560, 230);
            Text = "自動バックアップ　専用ツール";
            // Form group 4 is the Office screens' group.
            m_iFormGroup = 4;
            // Starts false, so a close by any path other than OK reads as not confirmed.
            m_bOkFlg = false;
        }

        public void setParam1(object p_oParam1) { m_p_oParam1 = p_oParam1; }
        public void setParam2(object p_oParam2) { m_p_oParam2 = p_oParam2; }
        public void setParam3(object p_oParam3) { m_p_oParam3 = p_oParam3; }
        public object getParam1() { return m_p_oParam1; }
        public object getParam2() { return m_p_oParam2; }
        public object getParam3() { return m_p_oParam3; }
        public bool getOkFlg() { return m_bOkFlg; }
        /// <summary>
        /// Read straight from the check box, so it keeps the box's state even when Cancel was
        /// pressed.
        /// </summary>
        public bool getNotShowAgainFlg() { return chkNotShowAgain.Checked; }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cleared here so a cancel always reports false.
            m_bOkFlg = false;
            closeSelf(false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Set before closing so the caller finds it once the form has closed.
            m_bOkFlg = true;
            closeSelf(false);
        }
    }
}
