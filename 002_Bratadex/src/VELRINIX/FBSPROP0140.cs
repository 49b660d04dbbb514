/*
 * Shows a read-only summary of one collection request and, on Execute, asks the service to cancel
 * it. Show1 stores the session and request ID and disables Execute. Load, raised when the form is
 * first shown, starts the read; its result fills the summary and decides whether Execute is
 * enabled. The cancel result comes back in MyNumberDeleteRequest_OnAsyncRequestResultRetrieved,
 * which on success closes any progress screen in between and returns to a refreshed request list.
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
    /// Cancels a collection request (from the list FBSPROP0100 or the progress FBSPROP0110).
    /// </summary>
    public class FBSPROP0140 : VELRINIXExForm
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
        /// Set by Show1 before Show, because the Load handler reads it for the request to fetch and
        /// Execute reads it for the one to cancel.
        /// </summary>
        private string m_strRequestID;
        /// <summary>
        /// Two request objects, each with its own result handler wired in the constructor: one
        /// reads the request, the other cancels it.
        /// </summary>
        private CInterfaceMyNumberGetRequest m_MyNumberGetRequest;
        private CInterfaceMyNumberDeleteRequest m_MyNumberDeleteRequest;

        public bool Show1(string strSessionId, string strTerminalAuthId, string strRequestID, VELRINIXExForm frmBackTo)
        {
            // Returns false, showing nothing, when the session ID or the request ID is null or
            // empty.
            if (string.IsNullOrEmpty(strSessionId)) return false;
            if (string.IsNullOrEmpty(strRequestID)) return false;
            if (frmBackTo != null) m_frmBackTo = frmBackTo;
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_strRequestID = strRequestID;
            // Execute starts disabled and is enabled only by the read result, so nothing can be
            // cancelled before the request has been read.
            btnExecute.Enabled = false;
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                Location = frmBackTo.Location;
                setLocation(Location);
            }
            Show();
            Activate();
            return true;
        }

        /// <summary>The request to cancel is read first, so the screen can show what goes.</summary>
        private void Form_Load(object sender, EventArgs e)
        {
            dispProcessingScreen("取得中", true);
            m_MyNumberGetRequest.SessionId = m_strSessionId;
            m_MyNumberGetRequest.TerminalAuthId = m_strTerminalAuthId;
            // Asks for the request named in m_strRequestID, with ascending order and both paging
            // values at zero, and calls WaitForAsyncCompleted before Load returns.
            m_MyNumberGetRequest.RequestId = m_strRequestID;
            m_MyNumberGetRequest.OrderBy = OrderBy.Asc;
            m_MyNumberGetRequest.Limit = 0;
            m_MyNumberGetRequest.Offset = 0;
            m_MyNumberGetRequest.AsyncRequest();
            m_MyNumberGetRequest.WaitForAsyncCompleted();
        }

        private void MyNumberGetRequest_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // The processing screen is hidden before the check; after a failed read, Execute stays
            // disabled from Show1, leaving only Back.
            hideProcessingScreen();
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0140.cpp", "VELRINIX::FBSPROP0140::MyNumberGetRequest_OnAsyncRequestResultRetrieved", 100))
            {
                return;
            }
            Bratadex.Http.ResponseData.CMyNumberRequestRoot xml = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberRequestRoot;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("件名：" + xml.Title);
            sb.AppendLine("収集期間：" + xml.RequestStart + " ～ " + xml.RequestEnd);
            sb.AppendLine("作成日：" + xml.CreateDate);
            // Without employee data the target count line is left out.
            if (xml.Employees != null) sb.AppendLine("収集対象者：" + xml.Employees.Total);
            txtDetail.Text = sb.ToString();
            // A request already cancelled, or one the service will not let go, cannot be cancelled.
            btnExecute.Enabled = (xml.Cancel == 0 && xml.CancelPropriety != 0);
        }

        private void btnExecute_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            m_MyNumberDeleteRequest.SessionId = m_strSessionId;
            m_MyNumberDeleteRequest.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberDeleteRequest.RequestId = m_strRequestID;
            // If the send cannot start, the message shows and Execute stays enabled for another
            // try.
            if (!m_MyNumberDeleteRequest.AsyncRequest())
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                return;
            }
            btnExecute.Enabled = false;
            dispProcessingScreen("処理中", true);
        }

        /// <summary>
        /// The request is cancelled: back to the list of requests (past the progress screen),
        /// read again.
        /// </summary>
        private void MyNumberDeleteRequest_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            hideProcessingScreen();
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0140.cpp", "VELRINIX::FBSPROP0140::MyNumberDeleteRequest_OnAsyncRequestResultRetrieved", 200, false))
            {
                // Unlike after a failed read, a failed cancel enables Execute again so it can be
                // retried.
                btnExecute.Enabled = true;
                return;
            }
            // From the list, m_frmBackTo already is the list; from the progress screen, its BackTo
            // is taken as the list and the progress screen is closed.
            VELRINIXExForm frmList = m_frmBackTo;
            FBSPROP0110 frm0110 = m_frmBackTo as FBSPROP0110;
            if (frm0110 != null)
            {
                frmList = frm0110.BackTo;
                frm0110.Close();
            }
            // A null, disposed or other kind of screen fails this test and a fresh list opens
            // instead; a list shown here is searched again.
            if (frmList is FBSPROP0100 && !frmList.IsDisposed)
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

        public FBSPROP0140()
        {
            bool bInit = false;
            try
            {
                InitializeComponent();
                m_MyNumberGetRequest = new CInterfaceMyNumberGetRequest();
                m_MyNumberDeleteRequest = new CInterfaceMyNumberDeleteRequest();
                this.Load += new EventHandler(Form_Load);
                btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
                btnExecute.Command += new Bratadex.Delegate.ButtonCommandHandler(btnExecute_OnCommand);
                m_MyNumberGetRequest.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberGetRequest_OnAsyncRequestResultRetrieved);
                m_MyNumberDeleteRequest.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberDeleteRequest_OnAsyncRequestResultRetrieved);
                bInit = true;
            }
            finally
            {
                // If construction throws, the half-built form is disposed and the exception still
                // propagates.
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
            // The new list gets this screen as its back screen; this screen is closed right after
            // either way.
            if (!new FBSPROP0100().Show1(m_strSessionId, m_strTerminalAuthId, this))
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        /// <summary>
        /// Fixed layout: a white panel with title, message and scrolling read-only summary, Back at
        /// the lower left and Execute at the lower right.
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
            this.lblTitle.Text = "収集依頼取り消し　確認";
            this.lblMessage1.BorderStyle = BorderStyle.None;
            this.lblMessage1.Location = new Point(21, 37);
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new Size(670, 12);
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "以下の収集依頼を取り消します。";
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
            this.Name = "FBSPROP0140";
            this.Text = "自動バックアップ　専用ツール";
            this.ResumeLayout(false);
        }
    }
}
