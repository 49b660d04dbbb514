/*
 * Shows a paged, read-only list of users and whether each holds the My Number handling permission.
 * Show1 stores the session and terminal IDs, places the form over the calling form and shows it.
 * Form_Load then shows the processing screen and makes a request through m_MyNumberGetAuthList,
 * whose result goes to the method registered for OnAsyncRequestResultRetrieved. dispScreen derives
 * the page count from the response total. dispScreen2 copies one 100-user slice of
 * m_xmlMyNumberAuthList into m_lstMyNumberAuthList, which OnGridRowLayouted reads by row index
 * during grid layout. Changing the page in pgPaging rebuilds the slice, and the change button
 * hides this form and opens FBSPROP0020.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public unsafe partial class FBSPROP0010 : VELRINIXExForm
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private VELRINIXExForm m_frmBackTo;
        /// <summary>
        /// Zero-based page index. pgPaging_OnCurrPageChanged stores it, and dispScreen passes it to
        /// dispScreen2.
        /// </summary>
        private int lPageOffset;
        private int lLastPage;

        /// <summary>
        /// Grid rows are filled during layout from m_lstMyNumberAuthList, so the list must hold the
        /// current page before ComposeRows and Layout run.
        /// </summary>
        Bratadex.CGridSingle m_gsMyNumberAuthList;
        List<Bratadex.Data.CMNMyNumberAuth> m_lstMyNumberAuthList;
        Bratadex.Http.VELRINIX.CInterfaceMyNumberGetAuthList m_MyNumberGetAuthList;
        /// <summary>
        /// Holds every user of the response across all pages and is null after construction.
        /// dispScreen2 treats null as zero users, while dispScreen requires it to be non-null.
        /// </summary>
        Bratadex.Http.ResponseData.CMyNumberAuthListRoot m_xmlMyNumberAuthList;

        public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            // A null or empty session ID returns false before any field is changed or the form is
            // shown.
            if (string.IsNullOrEmpty(strSessionId) == true)
            {
                return false;
            }
            // A null frmBackTo keeps whatever back form was set earlier instead of clearing it.
            if (frmBackTo != null)
            {
                m_frmBackTo = frmBackTo;
            }
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            this.setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);
            this.setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);
            this.setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

            // Opens at the caller's position. Location is read back after assignment, so
            // setLocation gets the value the form actually holds.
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
        public FBSPROP0010()
        {
            bool bInitialized = false;

            // If any step throws, bInitialized stays false and the finally block disposes the
            // partly built form. The exception still propagates to the caller.
            try
            {
                this.InitializeComponent();

                m_strSessionId = null;
                m_strTerminalAuthId = null;

                this.lPageOffset = 0;
                this.lLastPage = 0;

                m_lstMyNumberAuthList = new List<Bratadex.Data.CMNMyNumberAuth>();
                m_xmlMyNumberAuthList = null;
                m_MyNumberGetAuthList = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetAuthList();

                m_gsMyNumberAuthList = new Bratadex.CGridSingle();
                        // Column indexes 0 to 3 (login ID, email, nickname, permission label) are
                        // the ones OnGridRowLayouted writes into.
                        m_gsMyNumberAuthList.AddCol("ログインID", 100, typeof(Bratadex.CGridCellTextBox));
                        m_gsMyNumberAuthList.AddCol("メールアドレス", 180, typeof(Bratadex.CGridCellTextBox));
                        m_gsMyNumberAuthList.AddCol("ニックネーム", 180, typeof(Bratadex.CGridCellTextBox));
                        m_gsMyNumberAuthList.AddCol("権限付与状況", 106, typeof(Bratadex.CGridCellLabel));
                        Color backColor = System.Drawing.Color.FromArgb(0xF2, 0xF2, 0xF2);
                        m_gsMyNumberAuthList.Grid.Cols[0].BackColor = backColor;
                        m_gsMyNumberAuthList.Grid.Cols[1].BackColor = backColor;
                        m_gsMyNumberAuthList.Grid.Cols[2].BackColor = backColor;
                        m_gsMyNumberAuthList.Grid.Cols[3].BackColor = backColor;
                        m_gsMyNumberAuthList.Grid.Cols[3].TextAlign = ContentAlignment.MiddleCenter;
                        m_gsMyNumberAuthList.Grid.ColHeight = 20;
                        m_gsMyNumberAuthList.Grid.RowHeight = 35;
                        m_gsMyNumberAuthList.CreateContainer(this.pictureBox1);
                        m_gsMyNumberAuthList.Grid.OnGridRowLayouted += OnGridRowLayouted;
                        m_gsMyNumberAuthList.Grid.OnGridRowCommanded += OnGridRowCommanded;

                Point pntLocation = new Point(127, 105);
                Size sizBody = new Size(563, 344);
                        m_gsMyNumberAuthList.SetSizeAndPosition(pntLocation, sizBody);
                        // Starts with zero rows. Rows appear only after dispScreen2 fills the list
                        // and composes them.
                        m_gsMyNumberAuthList.ComposeRows(0);
                        m_gsMyNumberAuthList.Layout();
                this.btnClose.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClSm.png"));
                this.btnClose.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClSmOv.png"));
                this.btnChange.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSetChng.png"));
                this.btnChange.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSetChngOv.png"));

                this.btnClose.Click += new EventHandler(this.btnClose_Click);
                this.btnChange.Click += new EventHandler(this.btnChange_Click);

                this.pgPaging.CurrPageGotFocus += new EventHandler(this.pgPaging_OnCurrPageGotFocus);
                this.pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler(this.pgPaging_OnCurrPageChanged);
                        
                this.m_MyNumberGetAuthList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberAuthList_OnAsyncRequestResultRetrieved);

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
        /// <summary>
        /// Sends ascending order with Limit and Offset both zero, so no paging is sent with the
        /// request; dispScreen2 slices the stored response instead. WaitForAsyncCompleted is called
        /// right after AsyncRequest, and the method returns 0 on every path.
        /// </summary>
        private int MyNumberAuthList_Request()
        {
            this.m_MyNumberGetAuthList.SessionId = m_strSessionId;
            this.m_MyNumberGetAuthList.TerminalAuthId = m_strTerminalAuthId;
            this.m_MyNumberGetAuthList.OrderBy = Bratadex.Http.VELRINIX.OrderBy.Asc;
            this.m_MyNumberGetAuthList.Limit = 0;
            this.m_MyNumberGetAuthList.Offset = 0;
            this.m_MyNumberGetAuthList.AsyncRequest();
            this.m_MyNumberGetAuthList.WaitForAsyncCompleted();

            return 0;
        }
        /// <summary>
        /// Derives the page count by ceiling division by 100. A total of 250 gives 250 / 100 = 2
        /// full pages with 50 left over, so LastPage is 3; a total of 200 gives 2, and 0 gives 0.
        /// It resets pgPaging to page 1 but then draws the page at lPageOffset.
        /// </summary>
        private int dispScreen()
        {
            int nLastPage = 0;
            int nPageTotal = 0;

            int nTotal = decimal.ToInt32(this.m_xmlMyNumberAuthList.Users.Total);
            nPageTotal = nTotal / 100;
            nLastPage = nPageTotal;
            if ((nTotal - (nPageTotal * 100)) != 0)
            {
                nLastPage += 1;
            }
            this.pgPaging.LastPage = nLastPage;
            this.pgPaging.CurrPage = 1;

            dispScreen2(this.lPageOffset);

            return 0;
        }
        /// <summary>
        /// Rebuilds m_lstMyNumberAuthList for the zero-based page lPageNumber. It starts at user
        /// index lPageNumber * 100 and stops after 100 indexes or at the total, so page index 1 of
        /// 250 users copies indexes 100 to 199.
        /// </summary>
        private int dispScreen2(int lPageNumber)
        {
            Bratadex.Data.CMNMyNumberAuth stMyNumberAuth;
            Bratadex.Http.ResponseData.CMyNumberUser user;

            int nUserTotal = 0;
            Bratadex.Http.ResponseData.CMyNumberAuthListRoot cXmlRoot = this.m_xmlMyNumberAuthList;
            if (null != cXmlRoot)
            {
                nUserTotal = decimal.ToInt32(cXmlRoot.Users.Total);
            }
            this.m_lstMyNumberAuthList.Clear();

            int ictr = 0;
            int iSt = 0; 
            iSt = (int)(lPageNumber * 100);
            // ictr counts indexes visited, not users added. A null entry is skipped but still uses
            // one of the 100 slots, so a page can show fewer than 100 rows.
            while ((nUserTotal != 0) && (iSt < nUserTotal))
            {
                user = m_xmlMyNumberAuthList.Users.User[iSt];
                if (null != user)
                {
                    stMyNumberAuth = new Bratadex.Data.CMNMyNumberAuth();
                    stMyNumberAuth.LoginId = user.LoginId;
                    stMyNumberAuth.Email = user.Email;
                    stMyNumberAuth.Nickname = user.Nickname;
                    stMyNumberAuth.MyNumberAuth = user.MyNumberAuth;

                    this.m_lstMyNumberAuthList.Add(stMyNumberAuth);
                }

                ictr++;
                iSt++;

                if (ictr >= 100)
                {
                    break;
                }
            }
            // The list is complete before rows are composed because OnGridRowLayouted reads it
            // during Layout.
            m_gsMyNumberAuthList.ComposeRows(this.m_lstMyNumberAuthList.Count);
            m_gsMyNumberAuthList.Layout();

            // With zero users the change button is disabled.
            if (0 == nUserTotal)
            {
                btnChange.Enabled = false;
            }
            else
            {
                btnChange.Enabled = true;
            }

            // True for any non-negative page index, so the processing screen shown by Form_Load is
            // hidden and the form repainted after each page is drawn.
            if (1 <= (lPageNumber + 1))
            {
                this.hideProcessingScreen();
                this.Refresh();
            }

            return 0;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // The processing screen stays up until dispScreen2 hides it.
            this.dispProcessingScreen("取得中", true);
            this.MyNumberAuthList_Request();
        }
        private void btnChange_Click(object sender, EventArgs e)
        {   
            // This form is passed as the back form. A new FBSPROP0020 is created on every click.
            this.Hide();
            new FBSPROP0020().Show1(m_strSessionId, m_strTerminalAuthId, this);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.closeSelf(true);
        }
        private void OnGridRowLayouted(object sender, Bratadex.CGridRowLayoutedEventArgs e)
        {
            Bratadex.CGridRow row = e.RowLayouted;
            // RealRow indexes into the current page's list. Rows outside that range are left
            // unchanged.
            int ictr = row.RealRow;
            string strAuth = "";
            int icnt = m_lstMyNumberAuthList.Count;
            if ((0 <= ictr) && (ictr < icnt))
            {
                Bratadex.Data.CMNMyNumberAuth lstuser = m_lstMyNumberAuthList[ictr];
                row.Cell[0].Ctrl.Text = lstuser.LoginId;
                row.Cell[1].Ctrl.Text = lstuser.Email;
                row.Cell[2].Ctrl.Text = lstuser.Nickname;
                // A MyNumberAuth of zero shows a full-width space, and any other value shows a
                // check mark.
                if (lstuser.MyNumberAuth == 0)
                {
                    strAuth = "　";
                }
                else
                {
                    strAuth = "✔";
                }
                row.Cell[3].Ctrl.Text = strAuth;

                (row.Cell[3].Ctrl as Bratadex.CGridCellLabel).TextAlign = ContentAlignment.MiddleCenter;
            }
        }
        private void OnGridRowCommanded(object sender, Bratadex.CGridRowCommandedEventArgs e)
        {
        }
        void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
        {
        }
        void pgPaging_OnCurrPageChanged(object sender, Bratadex.EventArgs.CPageChangedEventArgs e)
        {
            Debug.WriteLine(string.Format("curr page = {0}", e.NewCurrPage));

            // NewCurrPage is one-based: page 3 becomes offset 2, which shows users 200 to 299.
            // Storing the offset in lPageOffset makes a later dispScreen call draw the same page.
            int newdat = e.NewCurrPage - 1;
            this.lPageOffset = newdat;
            this.dispScreen2(newdat);
        }
    }
}
