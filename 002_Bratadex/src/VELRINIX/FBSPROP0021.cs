/*
 * Shows a paged grid of users, 100 per page, so pending changes to each user's MyNumber handling
 * permission can be reviewed and then submitted. Show1 stores the session values, the server's
 * user list and an array of desired check states, then shows the form. Its Load event calls
 * dispScreen, which sets up the pager and fills the first page. dispScreen2 copies one page of
 * users into m_lstMyNumberAuthList, and OnGridRowLayouted reads that list together with the
 * desired-state array to paint each row. The execute button compares desired states with the
 * server's, queues one setting per changed user and sends a single request; when nothing changed,
 * it opens FBSPROP0022 instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public unsafe partial class FBSPROP0021 : VELRINIXExForm
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Form to return to when the back button is pressed; it stays null when Show1 is given no
        /// form.
        /// </summary>
        private VELRINIXExForm m_frmBackTo = null;

        /// <summary>
        /// Zero-based index of the page shown in the grid; OnGridRowLayouted adds this times 100 to
        /// a row index to find that user's desired state.
        /// </summary>
        private int lPageOffset;
        private int lLastPage;

        private Bratadex.CGridSingle gsMyNumberAuthList;

        /// <summary>
        /// Rows of the current page only, rebuilt by dispScreen2 each time the page changes.
        /// </summary>
        private List<Bratadex.Data.CMNMyNumberAuth> m_lstMyNumberAuthList;

        private Bratadex.Http.VELRINIX.CInterfaceMyNumberSetAuth m_MyNumberSetAuthList;
        private Bratadex.Http.ResponseData.CMyNumberAuthListRoot xmlMyNumberAuthList;
        /// <summary>
        /// Desired permission per user, in the same order as Users.User, where 1 means granted and
        /// any other value means not granted.
        /// </summary>
        private int[] ariMyNumberCheckStatus;
        private Bratadex.Http.VELRINIX.CInterfaceGetUserInfo m_GetUserInfo;
        private PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXPictureBox picAttention;
        private VELRINIXLabel lblAttention1;
        private VELRINIXLabel lblAttention2;
        private FBSPROP0050_Page pgPaging;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnExec;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Returns false without showing the form if the session id, the user list or the
        /// desired-state array is missing; the terminal auth id is not checked. The array must have
        /// at least Users.Total entries, because later methods index it up to that count.
        /// </summary>
        public bool Show1(string strSessionId, string strTerminalAuthId, Bratadex.Http.ResponseData.CMyNumberAuthListRoot xmlMyNumberAuthList, int[] ariMyNumberCheckStatus, VELRINIXExForm frmBackTo)
        {
            // パラメータエラーチェック
            if (string.IsNullOrEmpty(strSessionId))
                return false;

            if (null == xmlMyNumberAuthList)
                return false;

            if (null == ariMyNumberCheckStatus)
                return false;

            // Formの設定
            if (null != frmBackTo)
                m_frmBackTo = frmBackTo;

            // 変数取得
            this.m_strSessionId = strSessionId;
            // Kept so every later request can send the same session and terminal auth values.
            this.m_strTerminalAuthId = strTerminalAuthId;
            this.xmlMyNumberAuthList = xmlMyNumberAuthList;
            this.ariMyNumberCheckStatus = ariMyNumberCheckStatus;

            // View-Server接続情報
            this.setConnectSettings(Bratadex.VELRINIX.CParam.m_p_cConnectSettings);

            // クライアント情報
            this.setClientData(Bratadex.VELRINIX.CParam.m_p_cClientData);

            // Login時の情報
            this.setLoginData(Bratadex.VELRINIX.CParam.m_p_cLoginData);

            //表示位置
            if (null != frmBackTo && !frmBackTo.IsDisposed)
                this.setLocation(this.Location = frmBackTo.Location);

            // 表示
            this.Show();
            this.Activate();

            return true;
        }


        /// <summary>
        /// Walks every user up to Users.Total and compares the server value MyNumberAuth with the
        /// desired state. For example, server 0 with desired 1 registers Allocation, server 1 with
        /// desired 0 registers Release, and an equal pair is skipped. It returns 0 in every branch.
        /// </summary>
        private int MyNumberAuthSetting_Request()
        {
            m_MyNumberSetAuthList.SessionId = m_strSessionId;
            m_MyNumberSetAuthList.TerminalAuthId = m_strTerminalAuthId;

            int i;
            int lMax = decimal.ToInt32(this.xmlMyNumberAuthList.Users.Total);

            Bratadex.Http.ResponseData.CMyNumberUser xmlUser;
            int iNewMyNumberCheckStatus;

            // 設定しようとしているUserが変化しているか
            int iMyNumberSettingChanged = 0; // 0:変化なし、1:変化あり

            // 変更しようとしている人
            for (i = 0; i < lMax; ++i)
            {
                xmlUser = this.xmlMyNumberAuthList.Users.User[i];
                iNewMyNumberCheckStatus = this.ariMyNumberCheckStatus[i];

                // Only users whose state differs are sent, so an unchanged list produces no
                // request at all.
                if (xmlUser.MyNumberAuth != iNewMyNumberCheckStatus)
                {
                    if (1 == iNewMyNumberCheckStatus)
                    {
                        m_MyNumberSetAuthList.RegisterAuthSetting(xmlUser.AccountId, Bratadex.Http.VELRINIX.MyNumberAuthSetting.Allocation);
                    }
                    else
                    {
                        m_MyNumberSetAuthList.RegisterAuthSetting(xmlUser.AccountId, Bratadex.Http.VELRINIX.MyNumberAuthSetting.Release);
                    }
                    // Set on any difference, so a single changed user is enough to send the
                    // request.
                    iMyNumberSettingChanged = 1;
                }
            }

            if (1 == iMyNumberSettingChanged)
            {
                // The reply goes to MyNumberAuthSetting_OnAsyncRequestResultRetrieved, registered
                // in the constructor. The processing screen shown by btnExec_Click is not hidden
                // on this path.
                m_MyNumberSetAuthList.AsyncRequest();
                m_MyNumberSetAuthList.WaitForAsyncCompleted();
            }
            else
            {
                // With nothing to send, the processing screen is hidden here, and the next screen
                // gets this form as its back form.
                hideProcessingScreen();
                this.Hide();
                (new FBSPROP0022()).Show1(m_strSessionId, m_strTerminalAuthId, this);
            }

            return 0;
        }

        /// <summary>
        /// Sends the session and terminal auth ids, then blocks until the request finishes; the
        /// result arrives through GetUserInfo_OnAsyncRequestResultRetrieved.
        /// </summary>
        private int GetUserInfo_Request()
        {
            // SessionID
            m_GetUserInfo.SessionId = this.m_strSessionId;
            m_GetUserInfo.TerminalAuthId = this.m_strTerminalAuthId;
            m_GetUserInfo.AsyncRequest();
            m_GetUserInfo.WaitForAsyncCompleted();

            return 0;
        }

        /// <summary>
        /// Sets the pager to pages of 100 using ceiling division, then draws the page at
        /// lPageOffset. For example, 250 users gives 250 / 100 = 2 with a remainder of 50, so the
        /// last page is 3; 200 users gives 2, and 0 users gives 0.
        /// </summary>
        private int dispScreen()
        {
            int lLastPage = 0;
            int lMODPage = 0;

            Int32 lMax = Decimal.ToInt32(xmlMyNumberAuthList.Users.Total);
            lMODPage = 0;
            lMODPage = lMax / 100;
            lLastPage = lMODPage;
            if (0 != (lMax - (lMODPage * 100)))
            {
                lLastPage += 1;
            }
            this.pgPaging.LastPage = lLastPage;
            this.pgPaging.CurrPage = 1;

            // lPageOffset is 0 right after construction, so the first draw shows the first page,
            // matching CurrPage = 1 above.
            return dispScreen2(lPageOffset);
        }
        /// <summary>
        /// Takes a zero-based page number and collects users from index page * 100 until 100 have
        /// been read or the list ends. For example, page 2 of 250 users reads indices 200 to 249,
        /// which is 50 rows.
        /// </summary>
        private int dispScreen2(int lPageNumber)
        {
            Bratadex.Data.CMNMyNumberAuth li;
            Bratadex.Http.ResponseData.CMyNumberUser xmlUser;
            int realNum;
            Int32 lMax = 0;
            Int32 lPageCount = 0;
            Bratadex.Http.ResponseData.CMyNumberAuthListRoot xml = this.xmlMyNumberAuthList;

            // ユーザー総数
            if (null != xml)
                lMax = decimal.ToInt32(xml.Users.Total);

            // 前回分を削除
            this.m_lstMyNumberAuthList.Clear();

            lPageCount = 0;
            realNum = lPageNumber * 100;
            // Stops at once when there are no users, so the grid is composed with zero rows.
            while (0 != lMax && (realNum) < lMax)
            {
                xmlUser = this.xmlMyNumberAuthList.Users.User[(realNum)];
                // A null entry adds no row but still counts toward the 100 read for this page.
                if (null != xmlUser)
                {
                    li = new Bratadex.Data.CMNMyNumberAuth();
                    li.LoginId = xmlUser.LoginId;
                    li.Email = xmlUser.Email;
                    li.Nickname = xmlUser.Nickname;
                    li.MyNumberAuth = xmlUser.MyNumberAuth;

                    this.m_lstMyNumberAuthList.Add(li);
                }

                lPageCount += 1;
                realNum += 1;
                if (lPageCount >= 100)
                    break;
            }
            // The grid is resized to the number of rows collected, then laid out; this is what
            // fires OnGridRowLayouted for each row.
            this.gsMyNumberAuthList.ComposeRows(this.m_lstMyNumberAuthList.Count);
            this.gsMyNumberAuthList.Layout();

            // Execute is only enabled when the user list is not empty.
            if (0 == lMax)
            {
                this.btnExec.Enabled = false;
            }
            else
            {
                this.btnExec.Enabled = true;
            }

            // This holds for any non-negative page number, so the processing screen is hidden and
            // the form repainted after each draw.
            if (1 <= (lPageNumber + 1))
            {
                this.hideProcessingScreen();
                this.Refresh();
            }

            return 0;
        }


        private void Form_Load(object sender, EventArgs e)
        {
            dispScreen();
        }

        private void btnExec_Click(object sender, EventArgs e)
        {
            // The processing screen is shown before the request, because
            // MyNumberAuthSetting_Request blocks while it waits for the reply.
            dispProcessingScreen("処理中", true);
            MyNumberAuthSetting_Request();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Places the previous form where this one is, then hides this form.
            this.m_frmBackTo.setLocation(this.Location);
            this.m_frmBackTo.Location = this.Location;
            this.m_frmBackTo.Show();
            this.m_frmBackTo.Activate();
            this.hideSelf();
        }

        /// <summary>
        /// Fills one grid row from the current page's list. RealRow is the row index within the
        /// page, so rows outside the list are left blank.
        /// </summary>
        private void OnGridRowLayouted(object sender, Bratadex.CGridRowLayoutedEventArgs e)
        {
            Bratadex.CGridRow r = e.RowLayouted;
            Bratadex.Data.CMNMyNumberAuth li;

            String strMyNumberAuthCurrent;
            String strMyNumberAuthNew;

            int realNum = r.RealRow;
            int lCount = this.m_lstMyNumberAuthList.Count;
            if (0 <= realNum && realNum < lCount)
            {
                // Desired states are kept for all users, so the page offset converts this row
                // index to an absolute index; for example, page offset 1 and row 5 reads entry
                // 105.
                int iNewMyNumberAuthCheckStatus = this.ariMyNumberCheckStatus[(this.lPageOffset * 100) + realNum];
                li = this.m_lstMyNumberAuthList[realNum];
                r.Cell[0].Ctrl.Text = li.LoginId;
                r.Cell[1].Ctrl.Text = li.Email;
                r.Cell[2].Ctrl.Text = li.Nickname;

                // The selection column shows the pending state, and a full-width space leaves the
                // cell blank.
                if (1 == iNewMyNumberAuthCheckStatus)
                    strMyNumberAuthNew = "✔";
                else
                    strMyNumberAuthNew = "　";
                r.Cell[3].Ctrl.Text = strMyNumberAuthNew;

                // The last column shows the state the server currently holds, so the two columns
                // differ exactly for the users a submit will change.
                if (1 == li.MyNumberAuth)
                    strMyNumberAuthCurrent = "✔";
                else
                    strMyNumberAuthCurrent = "　";
                r.Cell[4].Ctrl.Text = strMyNumberAuthCurrent;

                ((Bratadex.CGridCellLabel)r.Cell[3].Ctrl).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                ((Bratadex.CGridCellLabel)r.Cell[4].Ctrl).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            }
        }

        private void OnGridRowCommanded(object sender, Bratadex.CGridRowCommandedEventArgs e)
        {
        }

        private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
        {
        }
        private void pgPaging_OnCurrPageChanged(object sender, Bratadex.EventArgs.CPageChangedEventArgs e)
        {
            Debug.WriteLine(string.Format("curr page = {0}", e.NewCurrPage));
            // The pager counts pages from 1, while the offset and dispScreen2 count from 0.
            int tempPageNumber = e.NewCurrPage - 1;
            // Stored before redrawing, because OnGridRowLayouted reads it during the layout that
            // dispScreen2 triggers.
            this.lPageOffset = tempPageNumber;
            this.dispScreen2(tempPageNumber);
        }

        public FBSPROP0021()
        {
            // Stays false if anything in the try block throws, so the finally block disposes the
            // form that was half built.
            bool bComplete = false;

            try
            {
                // Must run first, because the grid is hosted in pictureBox1 and the handlers below
                // attach to controls that this call creates.
                this.InitializeComponent();

                // 送信情報
                this.m_strSessionId = null;     // SessionId
                this.m_strTerminalAuthId = null; // クライアント認証ID
                this.lPageOffset = 0;
                this.lLastPage = 0;

                // 受信情報
                this.m_lstMyNumberAuthList = new List<Bratadex.Data.CMNMyNumberAuth>();

                // Interface
                this.xmlMyNumberAuthList = null;
                this.m_MyNumberSetAuthList = new Bratadex.Http.VELRINIX.CInterfaceMyNumberSetAuth();
                this.m_GetUserInfo = new Bratadex.Http.VELRINIX.CInterfaceGetUserInfo();

                // 一欄情報
                this.gsMyNumberAuthList = new Bratadex.CGridSingle();
                // The five columns match the cell indices 0 to 4 that OnGridRowLayouted writes.
                // The last two use label cells, which that handler casts to CGridCellLabel.
                this.gsMyNumberAuthList.AddCol("ログインID", 100, typeof(Bratadex.CGridCellTextBox));
                this.gsMyNumberAuthList.AddCol("メールアドレス", 180, typeof(Bratadex.CGridCellTextBox));
                this.gsMyNumberAuthList.AddCol("ニックネーム", 180, typeof(Bratadex.CGridCellTextBox));
                this.gsMyNumberAuthList.AddCol("選択", 60, typeof(Bratadex.CGridCellLabel));
                this.gsMyNumberAuthList.AddCol("現在の選択状況", 106, typeof(Bratadex.CGridCellLabel));
                System.Drawing.Color gridBackColor = Color.FromArgb(242, 242, 242);
                this.gsMyNumberAuthList.Grid.Cols[0].BackColor = gridBackColor;
                this.gsMyNumberAuthList.Grid.Cols[1].BackColor = gridBackColor;
                this.gsMyNumberAuthList.Grid.Cols[2].BackColor = gridBackColor;
                this.gsMyNumberAuthList.Grid.Cols[3].BackColor = gridBackColor;
                this.gsMyNumberAuthList.Grid.Cols[4].BackColor = gridBackColor;
                this.gsMyNumberAuthList.Grid.Cols[3].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.gsMyNumberAuthList.Grid.Cols[4].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.gsMyNumberAuthList.Grid.ColHeight = 20;
                this.gsMyNumberAuthList.Grid.RowHeight = 35;
                this.gsMyNumberAuthList.CreateContainer(this.pictureBox1);
                this.gsMyNumberAuthList.Grid.OnGridRowLayouted += this.OnGridRowLayouted;
                this.gsMyNumberAuthList.Grid.OnGridRowCommanded += this.OnGridRowCommanded;
                this.gsMyNumberAuthList.SetSizeAndPosition(new System.Drawing.Point(95, 105), new System.Drawing.Size(622, 344));
                // Starts with an empty grid until Form_Load fills the first page.
                this.gsMyNumberAuthList.ComposeRows(0);
                this.gsMyNumberAuthList.Layout();

                // 戻り画像
                this.btnBack.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                this.btnBack.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));

                // 実行画像
                this.btnExec.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnExec.png"));
                this.btnExec.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnExecOv.png"));

                this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
                this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
                this.pgPaging.CurrPageGotFocus += new System.EventHandler(this.pgPaging_OnCurrPageGotFocus);
                this.pgPaging.CurrPageChanged += new Bratadex.Delegate.CurrPageChangedHandler(this.pgPaging_OnCurrPageChanged);

                // These handlers receive the results of the blocking requests made in
                // MyNumberAuthSetting_Request and GetUserInfo_Request.
                this.m_MyNumberSetAuthList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.MyNumberAuthSetting_OnAsyncRequestResultRetrieved);
                this.m_GetUserInfo.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.GetUserInfo_OnAsyncRequestResultRetrieved);

                bComplete = true;
            }
            finally
            {
                if (!bComplete) base.Dispose(true);
            }
        }

        /// <summary> 使用されているリソースに後処理を実行します。 </summary>
        protected override void Dispose(bool disposing)
        {
            // The finally block runs base.Dispose even if disposing the components throws.
            if (disposing)
            {
                try
                {
                    if (null != this.components) this.components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0021));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIX.VELRINIXLabel();
            this.lblMessage1 = new VELRINIX.VELRINIXLabel();
            this.picAttention = new VELRINIX.VELRINIXPictureBox();
            this.lblAttention1 = new VELRINIX.VELRINIXLabel();
            this.lblAttention2 = new VELRINIX.VELRINIXLabel();
            this.pgPaging = new VELRINIX.FBSPROP0050_Page();
            this.btnBack = new VELRINIX.VELRINIXImageButton();
            this.btnExec = new VELRINIX.VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage1);
            this.pictureBox1.Controls.Add(this.picAttention);
            this.pictureBox1.Controls.Add(this.lblAttention1);
            this.pictureBox1.Controls.Add(this.lblAttention2);
            this.pictureBox1.Location = new System.Drawing.Point(64, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 500);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(682, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "マイナンバー取り扱い権限　設定変更　確認";
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.White;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(21, 37);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(670, 12);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "マイナンバー取り扱い権限の設定を変更します。";
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(21, 61);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 5;
            this.picAttention.TabStop = false;
            // 
            // lblAttention1
            // 
            this.lblAttention1.BackColor = System.Drawing.Color.White;
            this.lblAttention1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(61, 62);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.ReadOnly = true;
            this.lblAttention1.Size = new System.Drawing.Size(600, 12);
            this.lblAttention1.TabIndex = 6;
            this.lblAttention1.TabStop = false;
            this.lblAttention1.Text = "マイナンバー取り扱い権限を付与すると、マイナンバー情報の閲覧ができるようになります。";
            // 
            // lblAttention2
            // 
            this.lblAttention2.BackColor = System.Drawing.Color.White;
            this.lblAttention2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention2.ForeColor = System.Drawing.Color.Red;
            this.lblAttention2.Location = new System.Drawing.Point(61, 80);
            this.lblAttention2.Name = "lblAttention2";
            this.lblAttention2.ReadOnly = true;
            this.lblAttention2.Size = new System.Drawing.Size(600, 12);
            this.lblAttention2.TabIndex = 7;
            this.lblAttention2.TabStop = false;
            this.lblAttention2.Text = "マイナンバー取り扱い権限を解除すると、マイナンバー情報の閲覧ができなくなります。";
            // 
            // pgPaging
            // 
            this.pgPaging.BackColor = System.Drawing.Color.White;
            this.pgPaging.CurrPage = 1;
            this.pgPaging.LastPage = 1;
            this.pgPaging.Location = new System.Drawing.Point(398, 486);
            this.pgPaging.Name = "pgPaging";
            this.pgPaging.Size = new System.Drawing.Size(383, 31);
            this.pgPaging.TabIndex = 31;
            this.pgPaging.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.AutoSize = true;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = null;
            this.btnBack.ImageInvalid = null;
            this.btnBack.ImageNormal = null;
            this.btnBack.Location = new System.Drawing.Point(60, 532);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 91;
            this.btnBack.UseVisualStyleBackColor = false;
            // 
            // btnExec
            // 
            this.btnExec.AutoSize = true;
            this.btnExec.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnExec.BackColor = System.Drawing.Color.Transparent;
            this.btnExec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExec.FlatAppearance.BorderSize = 0;
            this.btnExec.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExec.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExec.Image = ((System.Drawing.Image)(resources.GetObject("btnExec.Image")));
            this.btnExec.ImageHover = null;
            this.btnExec.ImageInvalid = null;
            this.btnExec.ImageNormal = null;
            this.btnExec.Location = new System.Drawing.Point(744, 532);
            this.btnExec.Margin = new System.Windows.Forms.Padding(0);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(138, 43);
            this.btnExec.TabIndex = 92;
            this.btnExec.UseVisualStyleBackColor = false;
            // 
            // FBSPROP0021
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnExec);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pgPaging);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0021";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
