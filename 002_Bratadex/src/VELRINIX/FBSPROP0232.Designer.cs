namespace VELRINIX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// FBSPROP0232
    /// </summary>
    public partial class FBSPROP0232 : VELRINIXExForm
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnAddTag;
        private Panel panel1;
        private Label lblTitle;
        private Panel pnlTagList;
        private Container components;
        private Bratadex.CGridSingle gsTagList;

        private Bratadex.Http.VELRINIX.CInterfaceGetTag m_GetTagList;
        private Bratadex.Http.ResponseData.CTagRoot xmlTagList;

        private CheckBox[] a_chkSelectTagList;

        private string m_StrInputTag;
        private string m_StrOutputTag;

        private string[] m_InputTagList;

        private bool bReFreshFlg;

        /// <summary>
        /// 本画面をダイアログ型式で呼び出す。
        /// </summary>
        /// <param name="strSessionId">セッションID</param>
        /// <returns>
        /// 処理できた場合は<c>true</c> (正常に画面遷移できた場合、戻り地は無しです)
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShowDialog1(string strSessionId, string strTerminalAuthId)
        {
            if (string.IsNullOrEmpty(strSessionId))
                return false;

            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;

            this.ShowDialog();

            return true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0232()
            : base()
        {
            try
            {
                this.InitializeComponent();

                this.bReFreshFlg = false;

                gsTagList = null;

                m_GetTagList = null;
                xmlTagList = null;
                this.a_chkSelectTagList = null;
                this.m_StrInputTag = null;
                this.m_StrOutputTag = null;

                this.m_InputTagList = null;

                this.btnBack.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
                this.btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));

                this.btnAddTag.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonAddTag.png"));
                this.btnAddTag.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonAddTagOver.png"));

                this.gsTagList = new Bratadex.CGridSingle();

                this.m_GetTagList = new Bratadex.Http.VELRINIX.CInterfaceGetTag();

                this.m_GetTagList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(this.Prop0232GetTagList_AsyncRequestRetrieved);

            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// ローカルデータの解放
        /// </summary>
        private void FreeLocalData()
        {
            int index;
            Container container;
            CheckBox chkSelectTag;
            CheckBox[] chkSelectTagList;

            if (this.m_InputTagList != null)
            {
                if (null != m_InputTagList) this.m_InputTagList = null;
            }

            chkSelectTagList = this.a_chkSelectTagList;
            if (chkSelectTagList != null)
            {
                index = 0;
                if (0 < chkSelectTagList.Length)
                {
                    do
                    {
                        chkSelectTag = this.a_chkSelectTagList[index];
                        if (null != chkSelectTag)
                        {
                            chkSelectTag.Dispose();
                        }
                        index = index + 1;
                    }
                    while (index < chkSelectTagList.Length);
                }

                if (null != a_chkSelectTagList) this.a_chkSelectTagList = null;
            }

            container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0232));


            this.btnBack = new VELRINIXImageButton();
            this.btnAddTag = new VELRINIXImageButton();
            this.panel1 = new Panel();
            this.pnlTagList = new Panel();
            this.lblTitle = new Label();


            this.panel1.SuspendLayout();
            this.SuspendLayout();


            this.btnBack.AutoSize = true;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.BackColor = Color.Transparent;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBack.Cursor = Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Image = ((Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = null;
            this.btnBack.ImageInvalid = null;
            this.btnBack.ImageNormal = null;
            this.btnBack.Location = new System.Drawing.Point(253, 452);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 0;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);


            this.btnAddTag.AutoSize = true;
            this.btnAddTag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddTag.BackColor = Color.Transparent;
            this.btnAddTag.Cursor = Cursors.Hand;
            this.btnAddTag.FlatAppearance.BorderSize = 0;
            this.btnAddTag.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAddTag.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnAddTag.FlatStyle = FlatStyle.Flat;
            this.btnAddTag.Image = ((Image)(resources.GetObject("btnAddTag.Image")));
            this.btnAddTag.ImageHover = null;
            this.btnAddTag.ImageInvalid = null;
            this.btnAddTag.ImageNormal = null;
            this.btnAddTag.Location = new System.Drawing.Point(505, 452);
            this.btnAddTag.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddTag.Name = "btnAddTag";
            this.btnAddTag.Size = new System.Drawing.Size(208, 43);
            this.btnAddTag.TabIndex = 1;
            this.btnAddTag.UseVisualStyleBackColor = false;
            this.btnAddTag.Click += new System.EventHandler(this.btnAddTag_Click);


            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImage = ((Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.pnlTagList);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Location = new System.Drawing.Point(253, 116);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 330);
            this.panel1.TabIndex = 2;
            // 
            // pnlTagList
            // 
            this.pnlTagList.AutoScroll = true;
            this.pnlTagList.BackColor = System.Drawing.Color.White;
            this.pnlTagList.BorderStyle = BorderStyle.FixedSingle;
            this.pnlTagList.Location = new Point(33, 63);
            this.pnlTagList.Name = "pnlTagList";
            this.pnlTagList.Size = new System.Drawing.Size(400, 240);
            this.pnlTagList.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new Point(24, 22);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(60, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "タグ選択";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new Size(944, 602);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnAddTag);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0232";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            this.Load += new System.EventHandler(this.VELRINIXProp0232Form_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// SetInputTagList処理
        /// </summary>
        public void SetInputTagList(string SetInputTag)
        {
            m_StrInputTag = SetInputTag;
        }

        /// <summary>
        /// GetInputTagList処理
        /// </summary>
        public string GetInputTagList()
        {

            return this.m_StrOutputTag;

        }

        /// <summary>
        /// 戻るボタンがクリックされた際の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.closeVELRINIXProp0232(false, 76);
        }

        /// <summary>
        /// 追加ボタンがクリックされた際の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnAddTag_Click(object sender, EventArgs e)
        {
            bool i = true;


            int m_index;

            int m_length1;
            int m_length3;

            m_length1 = this.m_InputTagList.Length;

            m_index = 0;

            if (0 < m_length1)
            {
                do
                {


                    if (null != this.m_InputTagList[m_index])
                    {

                        if (null == this.m_StrOutputTag)
                        {
                            this.m_StrOutputTag = this.m_InputTagList[m_index];
                        }
                        else
                        {
                            this.m_StrOutputTag = this.m_StrOutputTag + "," + this.m_InputTagList[m_index];
                        }
                    }

                    m_index = m_index + 1;

                }
                while (m_index < m_length1);
            }

            m_length3 = a_chkSelectTagList.Length;

            m_index = 0;

            if (0 < m_length3)
            {
                do
                {


                    if (a_chkSelectTagList[m_index].Checked == i)
                    {

                        if (null == this.m_StrOutputTag)
                        {
                            this.m_StrOutputTag = this.a_chkSelectTagList[m_index].Text;
                        }
                        else
                        {
                            this.m_StrOutputTag = this.m_StrOutputTag + "," + this.a_chkSelectTagList[m_index].Text;
                        }
                    }

                    m_index = m_index + 1;

                }
                while (m_index < m_length3);
            }

            this.closeVELRINIXProp0232(true, 76);
        }

        /// <summary>
        /// 現画面を閉じます。
        /// </summary>
        private void closeVELRINIXProp0232([MarshalAs(UnmanagedType.U1)] bool bClickFlg,
                                                                         int lNextDispId)
        {

            this.closeSelf(bClickFlg, lNextDispId, false);
        }


        /// <summary>
        /// 共通的なエラー処理を行う。
        /// </summary>
        /// <param name="lErrorCode">エラーコード</param>
        private void Prop0232Error_Common1(int lErrorCode)
        {
            unsafe
            {

                if (true == this.bReFreshFlg)
                {
                    //非表示モードに戻す
                    this.hideProcessingScreen();

                    this.bReFreshFlg = false;
                }

                //エラーメッセージを表示する。
                if (9006 != lErrorCode || 1 != *(byte*)m_p_bForceLogout)
                {

                    VELRINIXCommon.displayError(lErrorCode);
                }

                if (9006 == lErrorCode)
                {
                    //自システムダイアログを閉じる
                    this.closeSelf(true, 5);
                }

                else if (1132 == lErrorCode || 1133 == lErrorCode)
                {
                    //自システムダイアログを閉じる
                    this.closeSelf(true, 5);
                }



            }
        }



        /// <summary>
        /// 「同期/非同期サーバーデータ取得結果」イベントに対してのイベントハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void Prop0232GetTagList_AsyncRequestRetrieved(object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e)
        {
            int lErrCode = 0;

            xmlTagList = null;

            //非同期で処理結果を取得
            Bratadex.Http.CRequestResult result = e.RequestResult;

            int nStatus = result.ResponseStatusCode;

            if (Bratadex.Http.RequestStatus.Success != result.RequestStatus)
            {
                OnResponseError(0, 0);
                return;
            }

            if (200 != nStatus)
            {
                // 個別エラー情報取得
                lErrCode = Module1.getErrorCode(result.ResponseHeader);

                OnResponseError(result.ResponseStatusCode, lErrCode);

                return;
            }

            if (null != result.XmlData)
            {
                xmlTagList = result.XmlData as Bratadex.Http.ResponseData.CTagRoot;
            }
            else
            {
                xmlTagList = null;
            }
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">マネージリソースを解放する場合は<c>true</c></param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.FreeLocalData();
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
