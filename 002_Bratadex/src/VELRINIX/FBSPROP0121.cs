/*
 * Shows a read-only summary of a new collection request and its targets and, on Execute, sends it
 * as a create request. Show1 must run first: it stores the session, state and targets that
 * btnExecute_OnCommand copies into m_MyNumberCreateRequest. The asynchronous result comes back in
 * MyNumberCreateRequest_OnAsyncRequestResultRetrieved. On success that handler closes the input
 * screen, brings up the request list and closes this screen.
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
    /// Confirms a new collection request (FBSPROP0120) and creates it: the targets get the page's address and a password by mail.
    /// </summary>
    public class FBSPROP0121 : VELRINIXExForm
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private VELRINIXExForm m_frmBackTo;
        private PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private TextBox txtDetail;
        private FBSPROP0050_ImageButton btnBack;
        private FBSPROP0050_ImageButton btnExecute;
        /// <summary>
        /// Request fields and targets from the input screen; set only by Show1 and read when
        /// Execute builds the request.
        /// </summary>
        private CMNCollectionState m_CollectionState;
        private List<CMNCollectionTarget> m_lstClcTgt;
        private CInterfaceMyNumberCreateRequest m_MyNumberCreateRequest;

        /// <summary>
        /// Returns false, and shows nothing, when the session ID is null or empty or the state or
        /// target list is null; otherwise it stores them, fills the summary and shows the screen.
        /// </summary>
        public bool Show1(string strSessionId, string strTerminalAuthId, CMNCollectionState CollectionState, List<CMNCollectionTarget> lstClcTgt, VELRINIXExForm frmBackTo)
        {
            if (string.IsNullOrEmpty(strSessionId)) return false;
            if (CollectionState == null || lstClcTgt == null) return false;
            // A null back screen leaves m_frmBackTo as it was; with none set, Back does nothing
            // and a success opens a new list.
            if (frmBackTo != null) m_frmBackTo = frmBackTo;
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_CollectionState = CollectionState;
            m_lstClcTgt = lstClcTgt;
            txtDetail.Text = Describe(CollectionState, lstClcTgt);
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
            m_MyNumberCreateRequest.SessionId = m_strSessionId;
            m_MyNumberCreateRequest.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberCreateRequest.Title = m_CollectionState.Title;
            m_MyNumberCreateRequest.Purpose = m_CollectionState.Purpose;
            m_MyNumberCreateRequest.RequestStart = m_CollectionState.RequestStart;
            m_MyNumberCreateRequest.RequestEnd = m_CollectionState.RequestEnd;
            m_MyNumberCreateRequest.Comment = m_CollectionState.Comment;
            // One employee ID per target, in list order; an empty target list gives an empty
            // EmployeeId list.
            List<string> lstEmployeeId = new List<string>();
            foreach (CMNCollectionTarget target in m_lstClcTgt)
            {
                lstEmployeeId.Add(target.EmployeeId);
            }
            m_MyNumberCreateRequest.EmployeeId = lstEmployeeId;
            // When the send cannot start, the message is shown and the button stays enabled with
            // no processing screen, so the user can press Execute again.
            if (!m_MyNumberCreateRequest.AsyncRequest())
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                return;
            }
            // Disabled while the request is out so it cannot be sent twice; the result handler
            // enables it again on any outcome.
            btnExecute.Enabled = false;
            dispProcessingScreen("処理中", true);
        }

        /// <summary>
        /// The request is created: the input screen closes and the list of requests shows it.
        /// </summary>
        private void MyNumberCreateRequest_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // Both are restored before the check, so after a failed result this screen stays open
            // for another try or Back.
            hideProcessingScreen();
            btnExecute.Enabled = true;
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0121.cpp", "VELRINIX::FBSPROP0121::MyNumberCreateRequest_OnAsyncRequestResultRetrieved", 200, false))
            {
                return;
            }
            VELRINIXExForm frmList = null;
            // The back screen is expected to be the input screen, whose own back screen is taken
            // as the list; each `as` gives null for another type.
            FBSPROP0120 frm0120 = m_frmBackTo as FBSPROP0120;
            if (frm0120 != null)
            {
                frmList = frm0120.BackTo as FBSPROP0100;
                frm0120.Close();
            }
            // A list that still exists is shown here and searched again so the new request
            // appears; otherwise a fresh list opens.
            if (frmList != null && !frmList.IsDisposed)
            {
                ShowAt(frmList);
                ((FBSPROP0100)frmList).Search();
            }
            else
            {
                ShowRequestList();
            }
            Close();
        }

        public FBSPROP0121()
        {
            bool bInit = false;
            try
            {
                InitializeComponent();
                m_MyNumberCreateRequest = new CInterfaceMyNumberCreateRequest();
                btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
                btnExecute.Command += new Bratadex.Delegate.ButtonCommandHandler(btnExecute_OnCommand);
                m_MyNumberCreateRequest.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberCreateRequest_OnAsyncRequestResultRetrieved);
                bInit = true;
            }
            finally
            {
                // If building the form or wiring its handlers throws, the half-built form is
                // disposed and the exception still propagates to the caller.
                if (!bInit) base.Dispose(true);
            }
        }

        private void btnBack_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            VELRINIXExForm frmBackTo = m_frmBackTo;
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                frmBackTo.setLocation(Location);
                frmBackTo.Location = Location;
                frmBackTo.Show();
                frmBackTo.Activate();
                Close();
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
            // A false return from Show1 only shows the message; this screen is closed afterwards
            // either way.
            if (!new FBSPROP0100().Show1(m_strSessionId, m_strTerminalAuthId, this))
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        /// <summary>The request and its targets, one a line, as the confirmation shows them.</summary>
        private static string Describe(CMNCollectionState state, List<CMNCollectionTarget> lstTarget)
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(state.Title)) sb.AppendLine("件名：" + state.Title);
            // Line breaks are made uniform: every \r\n first becomes \n, then every \n becomes
            // \r\n, so "a\nb\r\nc" becomes "a\r\nb\r\nc" and the multiline box breaks each line.
            if (!string.IsNullOrEmpty(state.Purpose)) sb.AppendLine("利用の目的：" + state.Purpose.Replace("\r\n", "\n").Replace("\n", "\r\n"));
            sb.AppendLine("収集期間：" + state.RequestStart + " ～ " + state.RequestEnd);
            sb.AppendLine("コメント：" + state.Comment);
            sb.AppendLine("収集対象者：" + lstTarget.Count);
            foreach (CMNCollectionTarget target in lstTarget)
            {
                sb.AppendLine("  " + target.ControlNumber + "　" + target.Department + "　" + target.Name + "　" + target.Email);
            }
            return sb.ToString();
        }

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
            this.lblTitle.Text = "収集依頼作成　確認";
            this.lblMessage1.BorderStyle = BorderStyle.None;
            this.lblMessage1.Location = new Point(21, 37);
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new Size(670, 12);
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "以下の内容で収集依頼を作成します。";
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
            this.Name = "FBSPROP0121";
            this.Text = "自動バックアップ　専用ツール";
            this.ResumeLayout(false);
        }
    }
}
