/*
 * Shows a menu of three buttons that each hide this form and open another form, passing the
 * session and terminal IDs with this form as the back form. Show1 stores the IDs, disables the
 * 0050 and 0090 buttons and shows the form. Form_Load then shows the processing screen and makes
 * an employee-list request with Limit 1 and ListDisable 1, whose result goes to the method
 * registered for OnAsyncRequestResultRetrieved. The 0050 and 0090 forms are created once and
 * reused, while a new 0040 form is created on each click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public unsafe partial class FBSPROP0030 : VELRINIXExForm
    {
        /// <summary>
        /// Created on first use and kept, so later clicks show the same instance again.
        /// </summary>
        private VELRINIXExForm m_frm0050;
        private VELRINIXExForm m_frm0090;

        private VELRINIXExForm m_frmBackTo;
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployeeList m_MyNumberGetEmployeeList;

        private void Form_Load(object sender, EventArgs e)
        {
            this.dispProcessingScreen("取得中", true);

            // Uses the IDs stored by Show1, which must run before the form loads.
            this.m_MyNumberGetEmployeeList.SessionId = m_strSessionId;
            this.m_MyNumberGetEmployeeList.TerminalAuthId = m_strTerminalAuthId;
            this.m_MyNumberGetEmployeeList.Offset = 0;
            this.m_MyNumberGetEmployeeList.Limit = 1;
            this.m_MyNumberGetEmployeeList.ListDisable = 1; //リスト表示しない
            this.m_MyNumberGetEmployeeList.AsyncRequest();
            this.m_MyNumberGetEmployeeList.WaitForAsyncCompleted();

            return;
        }
        public FBSPROP0030()
        {
            bool bInitialized = false;

            // If any step throws, the finally block disposes the partly built form and the
            // exception propagates to the caller.
            try
            {
                this.m_strSessionId = null;
                this.m_strTerminalAuthId = null;
                this.InitializeComponent();
                this.m_MyNumberGetEmployeeList = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployeeList();

                //----- ボタン：閉じる
                this.btnClose.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnClose_OnCommand);
                //----- ボタン：0090
                this.btnOpen0090.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnOpen0090_OnCommand);
                //----- ボタン：0050
                this.btnOpen0050.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnOpen0050_OnCommand);
                //----- ボタン：0040
                this.btnOpen0040.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnOpen0040_OnCommand);

                // The result of the request made in Form_Load is handled by this method.
                this.m_MyNumberGetEmployeeList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved); 

                bInitialized = true;
            }
            finally
            {
                if (bInitialized == false)
                {
                    base.Dispose(true);
                }
            }
        }
        private void btnClose_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            this.closeSelf(true);
        }
        private void btnOpen0090_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // Only the first click creates the form. Later clicks call Show1 again on the same
            // instance.
            if (m_frm0090 == null)
            {
                m_frm0090 = new FBSPROP0090();
            }
            this.Hide();
            ((FBSPROP0090)m_frm0090).Show1(m_strSessionId, m_strTerminalAuthId, this);
        }
        private void btnOpen0050_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            if (m_frm0050 == null)
            {
                m_frm0050 = new FBSPROP0050();
            }
            this.Hide();
            ((FBSPROP0050)m_frm0050).Show1(m_strSessionId, m_strTerminalAuthId, this);
        }
        private void btnOpen0040_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // Unlike the 0050 and 0090 forms, a new FBSPROP0040 is created on every click.
            this.Hide();
            new FBSPROP0040().Show1(m_strSessionId, m_strTerminalAuthId, this);
        }

        #region 共通プロパティ

        public string SessionId
        {
            get 
            { 
                return m_strSessionId;
            }
            set 
            { 
                m_strSessionId = value;
            }
        }
        public string TerminalAuthId
        {
            get
            {
                return m_strTerminalAuthId;
            }
            set
            {
                m_strTerminalAuthId = value;
            }
        }
        /// <summary>
        /// The setter accepts null, whereas Show1 keeps the old back form when given null.
        /// </summary>
        public VELRINIXExForm BackTo
        {
            get
            {
                return m_frmBackTo;
            }
            set
            {
                m_frmBackTo = value;
            }
        }
        #endregion 共通プロパティ

        #region 共通メソッド

        public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            //----- マイナンバー権限
            this.btnOpen0050.Enabled = false;
            this.btnOpen0090.Enabled = false;

            // Both buttons are disabled before this check, so an empty session ID returns false
            // with both left disabled and the form not shown.
            if (string.IsNullOrEmpty(strSessionId) == true)
            {
                return false;
            }
            // A null frmBackTo leaves the earlier back form in place.
            if (frmBackTo != null)
            {
                this.m_frmBackTo = frmBackTo;
            }
            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;

            this.setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
            this.setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
            this.setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

            // Places this form at the caller's position. setLocation receives the value read back
            // from Location.
            if ((frmBackTo != null) && (frmBackTo.IsDisposed == false))
            {
                Point pntLocation = frmBackTo.Location;
                this.Location = pntLocation;
                pntLocation = this.Location;
                this.setLocation(pntLocation);
            }
            this.Show();
            this.Activate();

            return true;
        }

        #endregion 共通メソッド
    }
}
