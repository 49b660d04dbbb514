/*
 * Shows a paged grid of users with their My Number handling authority and records which ones the
 * operator ticks before moving to the next screen. Show1 stores the session, terminal key and
 * return form, then shows the form. Its Load handler shows a busy screen and sends one
 * asynchronous list request, whose result event is wired in the constructor. dispScreen sets the
 * pager from the total, and dispScreen2 copies one 100-user page from the received XML into a list
 * that the row layout handler reads by index. Tick states are kept in one array indexed by
 * absolute user position, so choices survive page changes and are passed with the XML to the next
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Bratadex;
using Bratadex.VELRINIX;
using Bratadex.EventArgs;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.Data;

namespace VELRINIX
{
    public unsafe partial class FBSPROP0020 : VELRINIXExForm
    {
		private string m_strSessionId; // ログインセッションID
		private string m_strTerminalAuthId; // 端末認証キー
        /// <summary>
        /// Only replaced when Show1 gets a non-null form, so a null argument keeps any earlier
        /// return target; btnBack_Click does nothing while this is null.
        /// </summary>
        private VELRINIXExForm m_frmBackTo; // 戻り先フォーム

        /// <summary>
        /// Zero-based, while the pager control counts from 1; every absolute index is built as this
        /// value times 100 plus the row.
        /// </summary>
        private Int32 lPageOffset; // 現在ページ番号
        private Int32 lLastPage; // 最終ページ
        private CGridSingle gsMyNumberAuthList; // [グリッド - ユーザ一覧]
        private List<CMNMyNumberAuth> m_lstMyNumberAuthList; // 事前状態：マイナンバー取扱権限の情報
        private CInterfaceMyNumberGetAuthList m_MyNumberGetAuthList; // インターフェース[マイナンバー取り扱いユーザ一覧取得]
        private CMyNumberAuthListRoot xmlMyNumberAuthList; // マイナンバー取扱権限設定情報のXMLの内容
        /// <summary>
        /// Indexed by absolute user position (page offset times 100 plus row), where 1 means ticked
        /// and any other value unticked. It must have an entry for every user index the grid can
        /// show.
        /// </summary>
        private Int32[] ariMyNumberCheckStatus; // 2016.10.04 追加：現在の選択状況のチェックボックスの状態

        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private FBSPROP0050_Page pgPaging;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnNext;
        private System.ComponentModel.Container components = null;

        //----------------------------------------


		/*
		 * 画面を表示する
		 */
		public bool Show1(string strSessionId
                        , string strTerminalAuthId
                        , VELRINIXExForm frmBackTo)
		{

			// Returns false before storing anything, so the form is neither set up nor shown.
			if (string.IsNullOrEmpty(strSessionId))
			{
				// 必須引数なし
				return false;
			}

            if (null != frmBackTo)
            {
                m_frmBackTo = frmBackTo;
            }

			// These must be set before Show, because showing the form for the first time raises
			// Load, which builds the request from them.
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;

			this.setConnectSettings( CParam.m_p_cConnectSettings );
			this.setClientData( CParam.m_p_cClientData );
			this.setLoginData( CParam.m_p_cLoginData );

            // The position is copied only from a return form that still exists, so the new window
            // opens where the previous one was.
            if ((null != frmBackTo) && (!frmBackTo.IsDisposed))
            {
                this.Location = frmBackTo.Location;
                setLocation(this.Location);
            }

			this.Show();
			this.Activate();

			return true;
		}

		/*
		 * ウィンドウ読み込み
		 */
        private void Form_Load(object sender, EventArgs e)
		{

           // 処理中画面
            this.dispProcessingScreen("取得中", true);

            // マイナンバー取り扱いユーザ一覧
            this.MyNumberAuthList_Request();
		}


        /*
         * 「マイナンバー取り扱いユーザ一覧」リクエスト
         */
        private Int32 MyNumberAuthList_Request()
        {
            // リクエストの作成
            m_MyNumberGetAuthList.SessionId = m_strSessionId;
            // All users are fetched in ascending order with one request; paging on this screen is
            // done locally from the received XML.
            m_MyNumberGetAuthList.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberGetAuthList.OrderBy = OrderBy.Asc;
            m_MyNumberGetAuthList.Limit = 0;
            m_MyNumberGetAuthList.Offset = 0;

            // リクエスト送信
            m_MyNumberGetAuthList.AsyncRequest();

            // データ受信固めて待つ
            m_MyNumberGetAuthList.WaitForAsyncCompleted();

            return 0;
        }

        /*
		 * 画面表示
		 */
        private Int32 dispScreen()
		{

            // The page size of 100 is also hard-coded in dispScreen2 and both grid handlers, so
            // all of them must change together.
            Int32 lLimit = 100; // 画面の最大表示件数
            // Needs the XML result to be stored already; decimal.ToInt32 throws if the total is
            // outside the Int32 range.
            Int32 lTotal = decimal.ToInt32(this.xmlMyNumberAuthList.Users.Total);
            // Rounds up, e.g. 250 users give 2 full pages plus a remainder of 50, so 3 pages; 0
            // users give 0 pages.
            Int32 lPageCount = lTotal / lLimit;
            if (lTotal - (lPageCount * lLimit) != 0)
            {
                lPageCount++;
            }
            this.pgPaging.LastPage = lPageCount;
            this.pgPaging.CurrPage = 1;

            // Shows the page for the stored offset, which is not reset here even though the pager
            // is set to page 1.
            this.dispScreen2(this.lPageOffset);

			return 0;
		}
        /*
        * 画面表示その２
        */
        private Int32 dispScreen2(Int32 lPageNumber)
        {

            Int32 lTotal;
            CMNMyNumberAuth ClsAuth;
            Int32 lGridCount;
            Int32 lLimit = 100; // 画面の最大表示件数
            // Index of the first user on this page, e.g. page offset 2 starts at user 200.
            Int32 lGetUser = lLimit * lPageNumber;

            CMyNumberAuthListRoot controller = this.xmlMyNumberAuthList;
            // With no XML stored the total stays 0, so the loop below stops at once and the grid
            // is cleared.
            lTotal = 0;
            if (null != controller)
            {
                lTotal = decimal.ToInt32(controller.Users.Total);
            }

            lGridCount = 0;

            this.m_lstMyNumberAuthList.Clear();

            // Stops at the end of the users or after 100 slots. E.g. 250 users at offset 2 copy
            // indices 200 to 249, giving 50 rows.
            while( true)
            {
                if( lTotal <= lGetUser)
                {
                    break;
                }
                if (lLimit <= lGridCount)
                {
                    break;
                }

                ClsAuth = new CMNMyNumberAuth();

                CMyNumberUser user = this.xmlMyNumberAuthList.Users.User[lGetUser];
                // A null entry adds no row but still uses one of the 100 slots and advances the
                // index.
                if (!object.ReferenceEquals(null, user))
                {
                    ClsAuth.LoginId = user.LoginId;
                    ClsAuth.Email = user.Email;
                    ClsAuth.Nickname = user.Nickname;
                    ClsAuth.MyNumberAuth = user.MyNumberAuth;
                    this.m_lstMyNumberAuthList.Add(ClsAuth);
                }

                lGridCount++;
                lGetUser++;
            }


            // The list must be filled before the rows are composed, because the row layout handler
            // looks up each row in it by index.
            this.gsMyNumberAuthList.ComposeRows(this.m_lstMyNumberAuthList.Count);
            this.gsMyNumberAuthList.Layout(); // 画面描画

            //------------------------
            if (0 == lTotal)
            {
                // Next is disabled only when there are no users at all.
                this.btnNext.Enabled = false;
            }
            else
            {
                this.btnNext.Enabled = true;
            }

            // True for any page offset of 0 or more, so the busy screen from Form_Load is hidden
            // after each page is drawn.
            if (1 <= lPageNumber + 1)
            {
                this.hideProcessingScreen();

                this.Refresh();
            }

            return 0;
        }


        /*
		 * 次へボタンをクリック
		 */
		private void btnNext_Click(object sender, EventArgs e)
		{
			// 自画面を非表示
			this.Hide();

            // ボリュームバックアップ取得先確認画面
            FBSPROP0021 frmStart = new FBSPROP0021();
            // The tick-state array object itself is passed on, together with this form as the
            // return target of the next screen.
            frmStart.Show1(m_strSessionId
                        , m_strTerminalAuthId
                        , xmlMyNumberAuthList
                        , ariMyNumberCheckStatus
                        , this
                        );
        }

		/*
		 * 戻るボタンをクリック
		 */
		private void btnBack_Click(object sender, EventArgs e)
        {
            if (null == this.m_frmBackTo)
            {
                return;
            }
            // 戻り先の位置設定
            this.m_frmBackTo.setLocation(this.Location);
            // Both the helper and the Location property are set on the return form, as Show1 does
            // for this form.
            this.m_frmBackTo.Location = this.Location;
            // 親を表示
            m_frmBackTo.Show();
            m_frmBackTo.Activate();

			// This form is hidden only after the return form has been shown and activated.
			hideSelf();
		}


        /*
         * [グリッド] 行描画イベント
         */
        private void OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
        {

            int lPosition;

            CGridRow row_layouted = e.RowLayouted;
            // Rows outside the filled list are left unchanged, which guards the list lookup below.
            int lRowIndex = row_layouted.RealRow;
            int lGridRows = this.m_lstMyNumberAuthList.Count;
            if ((0 <= lRowIndex) && (lRowIndex < lGridRows))
            {
                CMNMyNumberAuth pcAuth = this.m_lstMyNumberAuthList[lRowIndex];
                // Cell indices follow the AddCol order in the constructor: 0 login ID, 1 email, 2
                // nickname, 3 check box, 4 current status label.
                row_layouted.Cell[0].Ctrl.Text = pcAuth.LoginId;
                row_layouted.Cell[1].Ctrl.Text = pcAuth.Email;
                row_layouted.Cell[2].Ctrl.Text = pcAuth.Nickname;
                string myNumberAuthString;
                // Only the value 1 shows a check mark; any other value shows a full-width space,
                // which displays blank.
                if (pcAuth.MyNumberAuth == 1)
                {
                    myNumberAuthString = "✔";
                }
                else
                {
                    myNumberAuthString = "　";
                }
                row_layouted.Cell[4].Ctrl.Text = myNumberAuthString;
                (row_layouted.Cell[4].Ctrl as CGridCellLabel).TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // E.g. row 5 on page offset 2 reads entry 205, so a tick made on an earlier visit
                // to that page is drawn again.
                lPosition = this.lPageOffset * 100 + lRowIndex;
                byte liMyNumberCheckStatus = (this.ariMyNumberCheckStatus[lPosition] == 1 ? (byte)1 : (byte)0);
                (row_layouted.Cell[3].Ctrl as CGridCellCheckBox).CheckBox.Checked = (liMyNumberCheckStatus != 0);
            }
        }

        /*
        * [グリッド] 行操作イベント
        */
        private void OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
            int lPosition;
            int lTmpCheckStatus;

            // Uses the same absolute index as the layout handler, so a tick stays with its user
            // when the page changes.
            lPosition = e.RowCommanded.RealRow + (this.lPageOffset * 100);
            // Any command other than CheckOn stores 0.
            lTmpCheckStatus = (e.Command == GridRowCommand.CheckOn ? 1 : 0);
            this.ariMyNumberCheckStatus[lPosition] = lTmpCheckStatus;
        }

        /*
		 * [ページ遷移] マウスボタン押下
		 */
        private void pgPaging_OnCurrPageGotFocus(object sender, EventArgs e)
        {
        }

        /*
         * [ページ遷移] ページ変更
         */
        private void pgPaging_OnCurrPageChanged(object sender, CPageChangedEventArgs e)
        {
            // Debug.WriteLine writes output only in builds with DEBUG defined.
            System.Diagnostics.Debug.WriteLine(string.Format("curr page = {0}", e.NewCurrPage));

            // The pager reports pages from 1, while the stored offset counts from 0.
            Int32 lSetPageOffset = e.NewCurrPage - 1;
            this.lPageOffset = lSetPageOffset;
            this.dispScreen2(lSetPageOffset);
        }


        //----------------------------------------
        public FBSPROP0020()
        {
            // Stays false if any step below throws, so the finally block disposes the form before
            // the exception leaves the constructor.
            bool lIsFinish = false;
            try
            {
                InitializeComponent();

			    //      SessionIdの初期値はNULL
			    //      TerminalAuthIdの初期値はNULL
                m_strSessionId = null;
                m_strTerminalAuthId = null;
                this.lPageOffset = 0;       // ページ番号初期化
                this.lLastPage = 0;         // 最終ページ番号初期化
                this.m_lstMyNumberAuthList = new List<CMNMyNumberAuth>();
                // dispScreen2 treats a null XML as zero users.
                this.xmlMyNumberAuthList = null;  // Xml保管域クリア

                // サーバ通信機能
                m_MyNumberGetAuthList = new CInterfaceMyNumberGetAuthList();


                //----- 「グリッド」の初期処理
                // 列情報の登録
                gsMyNumberAuthList = new CGridSingle();
                // The order of these calls fixes the cell indices that OnGridRowLayouted uses.
                gsMyNumberAuthList.AddCol("ログインID", 100, typeof(CGridCellTextBox));
                gsMyNumberAuthList.AddCol("メールアドレス", 180, typeof(CGridCellTextBox));
                gsMyNumberAuthList.AddCol("ニックネーム", 180, typeof(CGridCellTextBox));
                gsMyNumberAuthList.AddCol("選択", 060, typeof(CGridCellCheckBox));
                gsMyNumberAuthList.AddCol("現在の選択状況", 106, typeof(CGridCellLabel));
                // 背景色の設定
                System.Drawing.Color backColor = Color.FromArgb(242, 242, 242);
                gsMyNumberAuthList.Grid.Cols[0].BackColor = backColor;
                gsMyNumberAuthList.Grid.Cols[1].BackColor = backColor;
                gsMyNumberAuthList.Grid.Cols[2].BackColor = backColor;
                gsMyNumberAuthList.Grid.Cols[3].BackColor = backColor;
                gsMyNumberAuthList.Grid.Cols[4].BackColor = backColor;
                // センタリングの設定
                gsMyNumberAuthList.Grid.Cols[3].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                gsMyNumberAuthList.Grid.Cols[4].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 行高の設定
                gsMyNumberAuthList.Grid.ColHeight = 20;
                gsMyNumberAuthList.Grid.RowHeight = 35;
                // コンテナにセット
                gsMyNumberAuthList.CreateContainer(this.pictureBox1);
                // イベントハンドラ登録
                gsMyNumberAuthList.Grid.OnGridRowLayouted += OnGridRowLayouted; // 行レイアウト
                gsMyNumberAuthList.Grid.OnGridRowCommanded += OnGridRowCommanded; // 行コマンド（チェックボックス操作）

                // 位置、サイズの設定
                Point gridPosition = new Point(95, 105);
                Size gridSize = new Size(622, 344);
                // The grid starts with no rows until a page is shown.
                gsMyNumberAuthList.SetSizeAndPosition(gridPosition, gridSize);

                // 行の追加
                this.gsMyNumberAuthList.ComposeRows(0);
                // 画面描画
                gsMyNumberAuthList.Layout();
                //----------------------------------------

                // [戻る] ボタンの画像設定
		        btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
		        // The images are read from manifest resources by name.
		        btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
		
		        // [次へ] ボタンの画像設定
		        btnNext.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
		        btnNext.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));

		        // [戻る] ボタンのクリックイベントハンドラ登録
		        btnBack.Click += btnBack_Click;
		
		        // [次へ] ボタンのクリックイベントハンドラ登録
		        btnNext.Click += btnNext_Click;

                // [ページ遷移] マウスボタン押下
                pgPaging.CurrPageGotFocus += pgPaging_OnCurrPageGotFocus;
                // [ページ遷移] ページ変更
                pgPaging.CurrPageChanged += pgPaging_OnCurrPageChanged;

                // 「マイナンバー取扱いユーザ一覧取得」イベントハンドラ登録
                m_MyNumberGetAuthList.OnAsyncRequestResultRetrieved += MyNumberAuthList_OnAsyncRequestResultRetrieved;

                // Reached only when every step above has succeeded.
                lIsFinish = true;
            }
            finally
            {
                if (false == lIsFinish)
                {
                    base.Dispose(true);
                }
            }
        }

        //----------------------------------------

        private void ReleaseComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0020));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.pgPaging = new FBSPROP0050_Page();
            this.btnBack = new VELRINIXImageButton();
            this.btnNext = new VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // pictureBox1
            //
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage1);
            this.pictureBox1.Location = new System.Drawing.Point(64, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 500);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            //
            // lblTitle
            //
            ((System.Windows.Forms.TextBoxBase)this.lblTitle).BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(682, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = false;
            ((System.Windows.Forms.TextBox)this.lblTitle).Text = "マイナンバー取り扱い権限　設定変更";
            //
            // lblMessage1
            //
            ((System.Windows.Forms.TextBoxBase)this.lblMessage1).BackColor = System.Drawing.Color.White;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(21, 37);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(670, 12);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.TabStop = false;
            ((System.Windows.Forms.TextBox)this.lblMessage1).Text = "マイナンバー取り扱い権限を付与するログインIDを選択し、「次へ」ボタンを選択してください。";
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
            ((System.Windows.Forms.ButtonBase)this.btnBack).AutoSize = true;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ((System.Windows.Forms.ButtonBase)this.btnBack).BackColor = System.Drawing.Color.Transparent;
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
            // btnNext
            //
            ((System.Windows.Forms.ButtonBase)this.btnNext).AutoSize = true;
            this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ((System.Windows.Forms.ButtonBase)this.btnNext).BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageHover = null;
            this.btnNext.ImageInvalid = null;
            this.btnNext.ImageNormal = null;
            this.btnNext.Location = new System.Drawing.Point(744, 532);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(138, 43);
            this.btnNext.TabIndex = 92;
            this.btnNext.UseVisualStyleBackColor = false;
            //
            // FBSPROP0020
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ((System.Windows.Forms.Form)this).BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pgPaging);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0020";
            this.ShowIcon = true;
            ((System.Windows.Forms.Form)this).Text = "自動バックアップ　専用ツール";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, and the finally block
            // makes sure the base class is disposed even if releasing them throws.
            if (disposing)
            {
                try
                {
                    this.ReleaseComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
