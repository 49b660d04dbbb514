/*
 * A confirmation screen for resetting a collection target's password. Show1 stores the session,
 * terminal auth id, request id, target and return form, fills the detail box and shows the screen
 * at the return form's position. Execute sends the asynchronous reset with those stored values, so
 * Show1 must come first. On success the screen hides and opens FBSPROP0261 with itself as the
 * return. When that closes, the return form is shown at this screen's position, and if it is
 * FBSPROP0110 its Request is called. Back hides this screen and shows the return form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Bratadex.Data;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    /// <summary>
    /// Resets a collection target's password (from the progress FBSPROP0110); the new one is mailed.
    /// </summary>
    public class FBSPROP0260 : VELRINIXExForm
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Replaced only when Show1 gets a non-null form, so a later call with null keeps the
        /// previous one.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;
        private PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private TextBox txtDetail;
        private FBSPROP0050_ImageButton btnBack;
        private FBSPROP0050_ImageButton btnExecute;
        private string m_strRequestID;
        private CMNCollectionTarget m_Target;
        /// <summary>
        /// Created once in the constructor, with its result event wired there, and reused for every
        /// target.
        /// </summary>
        private CInterfaceMyNumberResetRequestPassword m_MyNumberResetRequestPassword;

        /// <summary>
        /// The progress screen keeps this screen and shows it again for the next target.
        /// </summary>
        public bool Show1(string strSessionId, string strTerminalAuthId, string strRequestID, CMNCollectionTarget Target, VELRINIXExForm frmBackTo)
        {
            // Returns false without showing anything when the session or request id is empty or
            // Target is null; the fields then keep their earlier values.
            if (string.IsNullOrEmpty(strSessionId)) return false;
            if (string.IsNullOrEmpty(strRequestID) || Target == null) return false;
            if (frmBackTo != null) m_frmBackTo = frmBackTo;
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_strRequestID = strRequestID;
            m_Target = Target;
            // CRLF separates the lines because the multiline TextBox breaks lines on "\r\n".
            txtDetail.Text = "社員・管理番号：" + Target.ControlNumber + "\r\n部署：" + Target.Department + "\r\n氏名：" + Target.Name + "\r\nメールアドレス：" + Target.Email;
            // Re-enabled because a reset for an earlier target left it disabled.
            btnExecute.Enabled = true;
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                Location = frmBackTo.Location;
                setLocation(Location);
            }
            Show();
            Activate();
            return true;
        }

        private void btnExecute_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            m_MyNumberResetRequestPassword.SessionId = m_strSessionId;
            m_MyNumberResetRequestPassword.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberResetRequestPassword.RequestId = m_strRequestID;
            m_MyNumberResetRequestPassword.EmployeeId = m_Target.EmployeeId;
            // When AsyncRequest returns false, only the error message shows: the button stays
            // enabled and no processing screen appears.
            if (!m_MyNumberResetRequestPassword.AsyncRequest())
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                return;
            }
            // Disabled so a second reset cannot be sent while one is pending; the result handler
            // enables it again on every outcome.
            btnExecute.Enabled = false;
            dispProcessingScreen("処理中", true);
        }

        /// <summary>
        /// The password is reset: the done screen (FBSPROP0261) follows; when it closes, the
        /// progress screen shows again.
        /// </summary>
        private void MyNumberResetRequestPassword_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            hideProcessingScreen();
            btnExecute.Enabled = true;
            // On failure the screen stays up with Execute enabled, so the user can retry.
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0260.cpp", "VELRINIX::FBSPROP0260::MyNumberResetRequestPassword_OnAsyncRequestResultRetrieved", 200, false))
            {
                return;
            }
            // Hidden rather than closed: this form stays alive to handle frm0261's FormClosed and
            // to be reused for the next target.
            Hide();
            FBSPROP0261 frm0261 = new FBSPROP0261();
            frm0261.FormClosed += new FormClosedEventHandler(frm0261_FormClosed);
            if (!frm0261.Show1(m_strSessionId, m_strTerminalAuthId, this))
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        /// <summary>
        /// Uses this screen's Location, which is kept while the screen is hidden. If the return
        /// form is gone, nothing is shown.
        /// </summary>
        private void frm0261_FormClosed(object sender, FormClosedEventArgs e)
        {
            VELRINIXExForm frmBackTo = m_frmBackTo;
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                ShowAt(frmBackTo);
                if (frmBackTo is FBSPROP0110)
                {
                    ((FBSPROP0110)frmBackTo).Request();
                }
            }
        }

        public FBSPROP0260()
        {
            // If any step throws, the finally disposes the form before the exception leaves the
            // constructor.
            bool bInit = false;
            try
            {
                InitializeComponent();
                m_MyNumberResetRequestPassword = new CInterfaceMyNumberResetRequestPassword();
                btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
                btnExecute.Command += new Bratadex.Delegate.ButtonCommandHandler(btnExecute_OnCommand);
                m_MyNumberResetRequestPassword.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberResetRequestPassword_OnAsyncRequestResultRetrieved);
                bInit = true;
            }
            finally
            {
                if (!bInit) base.Dispose(true);
            }
        }

        /// <summary>
        /// Does nothing when there is no live return form, so the screen stays up.
        /// </summary>
        private void btnBack_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            VELRINIXExForm frmBackTo = m_frmBackTo;
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                // Both setLocation and Location are set, the same pair ShowAt uses.
                frmBackTo.setLocation(Location);
                frmBackTo.Location = Location;
                frmBackTo.Show();
                frmBackTo.Activate();
                Hide();
            }
        }

        /// <summary>Shows frm at this screen's place.</summary>
        private void ShowAt(VELRINIXExForm frm)
        {
            frm.setLocation(Location);
            frm.Location = Location;
            frm.Show();
            frm.Activate();
        }

        private void ShowRequestList()
        {
            // Opens the request list with this screen as its return; a false Show1 gives the
            // generic error message.
            if (!new FBSPROP0100().Show1(m_strSessionId, m_strTerminalAuthId, this))
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        /// <summary>
        /// Button art is read from manifest resources by name; a missing name yields a null stream,
        /// on which Bitmap throws, and the constructor then disposes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.txtDetail = new TextBox();
            this.btnBack = new FBSPROP0050_ImageButton();
            this.btnExecute = new FBSPROP0050_ImageButton();
            this.SuspendLayout();
            // Placeholder art of the buttons (the same manifest pictures the other MyNumber screens load).
            this.btnBack.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
            this.btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
            this.btnBack.Image = this.btnBack.ImageNormal;
            this.btnExecute.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecute.png"));
            this.btnExecute.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecuteOver.png"));
            this.btnExecute.Image = this.btnExecute.ImageNormal;
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage1);
            this.pictureBox1.Controls.Add(this.txtDetail);
            this.pictureBox1.Location = new Point(64, 30);
            this.pictureBox1.Size = new Size(816, 370);
            this.lblTitle.BorderStyle = BorderStyle.None;
            this.lblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new Point(10, 14);
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new Size(682, 12);
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "収集パスワードリセット　確認";
            this.lblMessage1.BorderStyle = BorderStyle.None;
            this.lblMessage1.Location = new Point(21, 37);
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new Size(670, 12);
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "以下の収集対象者の収集パスワードをリセットします。";
            this.txtDetail.Location = new Point(21, 60);
            this.txtDetail.Multiline = true;
            this.txtDetail.ReadOnly = true;
            this.txtDetail.ScrollBars = ScrollBars.Vertical;
            this.txtDetail.Size = new Size(770, 290);
            this.btnBack.Location = new Point(60, 416);
            this.btnBack.Size = new Size(138, 43);
            this.btnExecute.Location = new Point(746, 416);
            this.btnExecute.Size = new Size(138, 43);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(944, 602);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0260";
            this.Text = "自動バックアップ　専用ツール";
            this.ResumeLayout(false);
        }
    }
}
