/*
 * Completion screen of the registration. The caller sets Registration, then calls UpdateCtrlValue
 * to show the new login ID; the button closes the form through closeSelf(true).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// 本登録画面「登録完了」: the new login ID is registered; closing it returns to the login screen,
    /// where the new ID and password log in.
    /// </summary>
    public partial class VELRINIXRegistrationForm4 : VELRINIXExForm
    {
        private Label lblCompleted;
        private Label lblNewLoginIdValue;
        private Button btnClose;
        private Bratadex.VELRINIXData.CRegistration m_Registration;
        /// <summary>
        /// Held only so the caller can store and read it through the Form3 property.
        /// </summary>
        private VELRINIXExForm m_frm3;

        public VELRINIXRegistrationForm4()
        {
            this.lblCompleted = new Label();
            this.lblNewLoginIdValue = new Label();
            this.btnClose = new Button();
            // Layout is suspended while the controls are placed, so it is not redone after each
            // change.
            this.SuspendLayout();
            this.lblCompleted.Location = new Point(40, 40);
            this.lblCompleted.Size = new Size(400, 20);
            this.lblCompleted.Text = "登録が完了しました";
            this.lblNewLoginIdValue.Location = new Point(40, 80);
            this.lblNewLoginIdValue.Size = new Size(400, 20);
            this.btnClose.Location = new Point(180, 130);
            this.btnClose.Size = new Size(120, 28);
            this.btnClose.Text = "ログイン画面へ";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(480, 190);
            this.Controls.Add(this.lblCompleted);
            this.Controls.Add(this.lblNewLoginIdValue);
            this.Controls.Add(this.btnClose);
            this.Name = "VELRINIXRegistrationForm4";
            this.Text = "自動バックアップ専用ツール";
            // false applies no pending layout right away; the fixed positions set above stand.
            this.ResumeLayout(false);
        }

        public Bratadex.VELRINIXData.CRegistration Registration
        {
            get { return this.m_Registration; }
            set { this.m_Registration = value; }
        }

        public VELRINIXExForm Form3
        {
            get { return this.m_frm3; }
            set { this.m_frm3 = value; }
        }

        public void UpdateCtrlValue()
        {
            // The setter does not refresh the label, so this must be called after Registration is
            // set. A null registration shows an empty ID.
            this.lblNewLoginIdValue.Text = (null == m_Registration) ? "" : m_Registration.NewLoginId;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.closeSelf(true);
        }
    }
}
