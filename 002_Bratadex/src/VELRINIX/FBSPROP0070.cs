/*
 * Provides a Windows Forms screen where the user edits one employee's record in an embedded
 * FBSPROP0070_EmployeeInfo panel and then passes it on to the FBSPROP0071 screen. The caller
 * creates the form and calls Show1 with a session id, terminal auth id, employee id and an
 * optional form to return to. Show1 stores these values, sets up the panel's connection and shows
 * the form. Its first Load then runs GetEmployee, which sends a request built from the stored ids
 * and calls WaitForAsyncCompleted; the result reaches the handler subscribed in the constructor.
 * Next stays disabled until the panel reports its required fields filled, then runs length and
 * format checks before copying the edits into a CEmployee.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VELRINIX {
    public partial class FBSPROP0070 : VELRINIXExForm {
        private PictureBox picWhiteBack;
        private Label lblTitle;
        private PictureBox picAttention;
        private Label lblAttention;
        private FBSPROP0050_ImageButton btnNext;
        private FBSPROP0050_ImageButton btnBack;
        private FBSPROP0070_EmployeeInfo EmployeeInfo;
        /// <summary>
        /// Form that Back reveals again. Show1 sets it only when given a non-null form, so it
        /// otherwise keeps its earlier value, which starts as null.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;
        /// <summary>
        /// Together with the next two fields, holds the values GetEmployee copies into each request
        /// and that child screens receive; the public properties can overwrite them after Show1.
        /// </summary>
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private string m_strEmployeeId;
        /// <summary>
        /// One request object is created in the constructor and reused by every GetEmployee call.
        /// </summary>
        private Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployee m_MyNumberGetEmployee;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Returns false without showing the form when the session id or employee id is null or
        /// empty; the terminal auth id is not checked.
        /// </summary>
        public bool Show1(string strSessionId, string strTerminalAuthId, string strEmployeeId, VELRINIXExForm frmBackTo)
        {
            if (string.IsNullOrEmpty(strSessionId))
            {
                return false;
            }
            else if (string.IsNullOrEmpty(strEmployeeId))
            {
                return false;
            }
            if (frmBackTo != null)
            {
                m_frmBackTo = frmBackTo;
            }

            // The ids are stored before SetConnectSettings runs, so they stay set even when that
            // setup fails and false is returned.
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            m_strEmployeeId = strEmployeeId;
            if (!EmployeeInfo.SetConnectSettings(strSessionId, strTerminalAuthId))
            {
                global::Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                return false;
            }

            btnBack.Enabled = true;
            // Next starts disabled and is switched on only by EmployeeInfo_OnEditChanged.
            btnNext.Enabled = false;
            // Opens at the previous form's position, so moving between screens looks like one
            // window.
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                base.Location = frmBackTo.Location;
                base.setLocation(this.Location);
            }

            // Show raises Load on first display, and Load runs GetEmployee, so the ids must
            // already be stored at this point.
            base.Show();
            base.Activate();
            return true;
        }

        /// <summary>
        /// Returns false only when an id is missing. Otherwise it returns true once the wait ends,
        /// whatever the request's outcome; the result is handled by the retrieved-result handler,
        /// not here.
        /// </summary>
        public bool GetEmployee()
        {
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                return false;
            }
            else if (string.IsNullOrEmpty(m_strEmployeeId))
            {
                return false;
            }

            base.dispProcessingScreen("取得中", true);
            // The fields are copied on every call, so property changes made after Show1 are used.
            m_MyNumberGetEmployee.EmployeeId = m_strEmployeeId;
            m_MyNumberGetEmployee.SessionId = m_strSessionId;
            m_MyNumberGetEmployee.TerminalAuthId = m_strTerminalAuthId;
            m_MyNumberGetEmployee.AsyncRequest();
            m_MyNumberGetEmployee.WaitForAsyncCompleted();
            return true;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // GetEmployee fails here only when Show1 was skipped or a property cleared an id.
            if (!GetEmployee())
            {
                global::Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        private void Form_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks run in order: length, then format. The first nonzero code is shown with the
        /// parameters the panel added to messageParam, and the remaining steps are skipped.
        /// </summary>
        private void btnNext_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            Bratadex.VELRINIXMessageCode retVal;
            List<string> messageParam = null;
            messageParam = new List<string>();
            retVal = EmployeeInfo.ValidLength(ref messageParam);
            if (retVal != 0)
            {
                global::Module1.ShowMessage(retVal, messageParam);
            }
            else
            {
                retVal = EmployeeInfo.ValidFormat(ref messageParam);
                if (retVal != 0)
                {
                    global::Module1.ShowMessage(retVal, messageParam);
                }
                else
                {
                    // GetEdit fills this new object from the panel; a false result shows MEPCZ903
                    // and keeps the user on this screen.
                    Bratadex.Data.CEmployee Employee = new Bratadex.Data.CEmployee();
                    if (!EmployeeInfo.GetEdit(Employee))
                    {
                        global::Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                    }
                    else
                    {
                        // Hidden rather than closed, and passed as the back target, so the next
                        // screen can reveal it again.
                        this.Hide();
                        FBSPROP0071 frmNextForm = new FBSPROP0071();
                        if (!frmNextForm.Show1(m_strSessionId, m_strTerminalAuthId, Employee, this))
                        {
                            // The confirmation screen failed to open (it shows the message): this
                            // screen comes back instead of leaving no window.
                            frmNextForm.Dispose();
                            this.Show();
                            this.Activate();
                        }
                    }
                }
            }
        }

        private void btnBack_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // The confirmation prompt appears only when the sender is exactly an
            // FBSPROP0050_ImageButton; declining it leaves the screen as it is.
            if (sender.GetType() == typeof(FBSPROP0050_ImageButton) && !global::Module1.showConfirmMessage(Bratadex.VELRINIXMessageCode.MWPCP119, null))
                return;

            VELRINIXExForm frmPrevForm = m_frmBackTo;
            // With no back form, or a disposed one, nothing happens and this screen stays open.
            if (frmPrevForm != null && !frmPrevForm.IsDisposed)
            {
                // Exact type comparison, so only an FBSPROP0050 itself, not a subclass, reruns
                // Search(false) before being shown.
                if (m_frmBackTo.GetType() == typeof(FBSPROP0050))
                {
                    (m_frmBackTo as FBSPROP0050).Search(false);
                }

                // Hands this screen's position back before closing, mirroring Show1.
                m_frmBackTo.setLocation(base.Location);
                m_frmBackTo.Location = Location;
                m_frmBackTo.Show();
                m_frmBackTo.Activate();
                base.Close();
            }
        }

        private void EmployeeInfo_OnEditChanged(object sender, EventArgs e)
        {
            bool requireErr = EmployeeInfo.ValidRequired();
            // ValidRequired returning true enables Next; every edit re-evaluates it.
            btnNext.Enabled = requireErr;
        }

        private void EmployeeInfo_OnEmailConfirmationPasteKeyPressed(object sender, EventArgs e)
        {
            List<string> messageParam = new List<string>();
            // The single parameter is inserted into the MEPCP108 message text.
            messageParam.Add("確認用のメールアドレス");
            global::Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCP108, messageParam);
        }

        private void EmployeeInfo_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e)
        {
            // Shows messages raised inside the panel through the same message routine as this
            // form.
            global::Module1.ShowMessage(e.VELRINIXMessageCode, e.MessageParam);
        }

        /// <summary>
        /// Server or Shared sources open FBSPROP0290 by file id when IsPreviewFile is set.
        /// Otherwise, and for Local sources, FBSPROP0280 shows the image of the sender PictureBox.
        /// Any other SourceLocation does nothing.
        /// </summary>
        private void EmployeeInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
        {
            switch (e.SourceLocation)
            {
                case SourceLocation.Server:
                case SourceLocation.Shared:
                    if (e.IsPreviewFile)
                    {
                        (new FBSPROP0290()).Show1(m_strSessionId, m_strTerminalAuthId, e.FileId, null, e.SourceLocation, this);
                    }
                    else
                    {
                        PictureBox aPictureBox = sender as PictureBox;
                        FBSPROP0280 frmVelrinixPic = new FBSPROP0280();
                        frmVelrinixPic.SetSource(aPictureBox.Image, e.SourceLocation);
                        frmVelrinixPic.Show1(m_strSessionId, m_strTerminalAuthId);
                    }

                    break;
                case SourceLocation.Local:
                    {
                        PictureBox aPictureBox = sender as PictureBox;
                        FBSPROP0280 frmVelrinixPic = new FBSPROP0280();
                        frmVelrinixPic.SetSource(aPictureBox.Image, e.SourceLocation);
                        frmVelrinixPic.Show1(m_strSessionId, m_strTerminalAuthId);
                        break;
                    }
            }
        }
        #region 公開プロパティ

        /// <summary>
        /// Read-only; only Show1 sets the back target.
        /// </summary>
        public VELRINIXExForm BackTo
        {
            get
            {
                return m_frmBackTo;
            }
        }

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

        public string EmployeeId
        {
            get
            {
                return m_strEmployeeId;
            }

            set
            {
                m_strEmployeeId = value;
            }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// flag becomes true only after all setup finishes. If anything throws first, the finally
        /// block disposes the half-built form before the exception propagates. Handlers are
        /// attached after InitializeComponent because the controls are created there.
        /// </summary>
        public FBSPROP0070()
        {
            bool flag = false;
            try
            {
                m_strSessionId = null;
                m_strTerminalAuthId = null;
                m_strEmployeeId = null;
                m_frmBackTo = null;
                m_MyNumberGetEmployee = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployee();
                InitializeComponent();
                Load += new System.EventHandler(Form_Load);
                Shown += new System.EventHandler(Form_Shown);
                m_MyNumberGetEmployee.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberGetEmployee_OnAsyncRequestResultRetrieved);
                btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
                btnNext.Command += new Bratadex.Delegate.ButtonCommandHandler(btnNext_OnCommand);
                EmployeeInfo.EditChanged += new System.EventHandler(EmployeeInfo_OnEditChanged);
                EmployeeInfo.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(EmployeeInfo_OnVELRINIXMessage);
                EmployeeInfo.EmailConfirmationPasteKeyPressed += new System.EventHandler(EmployeeInfo_OnEmailConfirmationPasteKeyPressed);
                EmployeeInfo.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(EmployeeInfo_OnVELRINIXFileLinkClicked);
                EmployeeInfo.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(EmployeeInfo_OnPreviewFile);
                flag = true;
            }
            finally
            {
                if (!flag)
                    base.Dispose(true);
            }
        }
        #endregion

        private void DisposeComponents()
        {
            // Copied to a local and null-checked, so disposal is skipped when no container was
            // created.
            System.ComponentModel.Container container = components;
            if (container != null)
            {
                ((IDisposable)container).Dispose();
            }
        }

        /// <summary>
        /// When disposing, base.Dispose runs in finally, so the form is still disposed even if
        /// disposing the components throws. The finalizer path only calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Builds the controls and sets their layout. picWhiteBack hosts the title and attention
        /// labels, and images and the icon load from the form's resources. Layout is suspended
        /// during setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070));
            this.picWhiteBack = new PictureBox();
            this.lblTitle = new Label();
            this.picAttention = new PictureBox();
            this.lblAttention = new Label();
            this.btnNext = new FBSPROP0050_ImageButton();
            this.btnBack = new FBSPROP0050_ImageButton();
            this.EmployeeInfo = new FBSPROP0070_EmployeeInfo();
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).BeginInit();
            this.picWhiteBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.SuspendLayout();
            // 
            // picWhiteBack
            // 
            this.picWhiteBack.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picWhiteBack.BackgroundImage")));
            this.picWhiteBack.Controls.Add(this.lblTitle);
            this.picWhiteBack.Controls.Add(this.picAttention);
            this.picWhiteBack.Controls.Add(this.lblAttention);
            this.picWhiteBack.Location = new System.Drawing.Point(64, 30);
            this.picWhiteBack.Name = "picWhiteBack";
            this.picWhiteBack.Size = new System.Drawing.Size(816, 500);
            this.picWhiteBack.TabIndex = 0;
            this.picWhiteBack.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(129, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "マイナンバー情報\u3000編集";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(21, 39);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 5;
            this.picAttention.TabStop = false;
            // 
            // lblAttention
            // 
            this.lblAttention.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention.ForeColor = System.Drawing.Color.Red;
            this.lblAttention.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAttention.Location = new System.Drawing.Point(61, 40);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(476, 24);
            this.lblAttention.TabIndex = 6;
            this.lblAttention.Text = "※従業員の家族情報を追加登録する場合は、画面下部の「家族情報を追加する」ボタンを押下し、\r\n\u3000 家族人数分の入力欄を表示させてください。";
            this.lblAttention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnNext.ImageHover")));
            this.btnNext.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNext.ImageNormal")));
            this.btnNext.Location = new System.Drawing.Point(744, 532);
            this.btnNext.Margin = new Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(138, 43);
            this.btnNext.TabIndex = 92;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageHover")));
            this.btnBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageNormal")));
            this.btnBack.Location = new System.Drawing.Point(60, 532);
            this.btnBack.Margin = new Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 91;
            // 
            // EmployeeInfo
            // 
            this.EmployeeInfo.AutoScroll = true;
            this.EmployeeInfo.BackColor = System.Drawing.Color.White;
            this.EmployeeInfo.Location = new System.Drawing.Point(72, 119);
            this.EmployeeInfo.Name = "EmployeeInfo";
            this.EmployeeInfo.Size = new System.Drawing.Size(800, 406);
            this.EmployeeInfo.TabIndex = 11;
            // 
            // FBSPROP0070
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.EmployeeInfo);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.picWhiteBack);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0070";
            this.ShowIcon = true;
            this.Text = "自動バックアップ\u3000専用ツール";
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).EndInit();
            this.picWhiteBack.ResumeLayout(false);
            this.picWhiteBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
