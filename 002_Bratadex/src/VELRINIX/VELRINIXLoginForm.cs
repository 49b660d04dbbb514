/*
 * Runs the login screen of the backup tool. It checks the credentials, picks the connection mode,
 * and hands control to the next screen. On Shown, a stored ID and password are filled in and login
 * starts by itself; otherwise the window is restored for manual entry. For connection modes '2'
 * and '5', bwCheckIpv6Settings runs first and starts bwLogin only if it succeeds; other modes
 * start bwLogin directly. The completion handlers turn result codes into messages, mode changes,
 * child forms or closeSelf calls with a form id. The bottom area shows one of five modes held in
 * m_p_cConnectSettings->m_chConnectDivide, and every mode switch writes that value back through
 * Module1.saveConnectSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXLoginForm : VELRINIXExForm
    {
        private VELRINIXLabel lblMessage;
        private VELRINIXLabel lblLoginId;
        private VELRINIXLabel lblLoginPass;
        private System.Windows.Forms.TextBox txtLoginId;
        private System.Windows.Forms.TextBox txtLoginPass;
        private System.Windows.Forms.LinkLabel lnkForgot;
        private System.ComponentModel.BackgroundWorker bwLogin;
        private VELRINIXImageButton btnNext;
        private System.Windows.Forms.PictureBox bgLogin;
        private System.Windows.Forms.PictureBox icnForgot;
        private VELRINIXLabel lblAuthModeTitle;
        private System.Windows.Forms.PictureBox bgLoginIpv6;
        private VELRINIXPictureBox picAttention;
        private VELRINIXLabel lblIpv6Message;
        private VELRINIXImageButton btnIpv6Settings;
        private System.ComponentModel.BackgroundWorker bwCheckIpv6Settings;
        private VELRINIX.GUI.MouseOverButton btnLineAuthentication;
        private VELRINIX.GUI.MouseOverButton btnTerminalAuthentication;
        private VELRINIXImageButton btnWestOff;
        private VELRINIXImageButton btnAiOOn;
        private VELRINIXImageButton btnAiOOff;
        private VELRINIXImageButton btnWestOn;
        private VELRINIXImageButton btnAiOInter;
        private VELRINIXImageButton btnAiONet;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created on demand by openIpv6SettingsForm and disposed and nulled in
        /// closedIpv6SettingsForm, so at most one instance exists at a time.
        /// </summary>
        private VELRINIXIpv6SettingsForm m_p_cIpv6SettingsForm;
        /// <summary>
        /// Same lifecycle as the IPv6 settings form: created in openLoginLockForm, released in
        /// closedLoginLockForm or Dispose.
        /// </summary>
        private VELRINIXLoginLockForm m_p_cLoginLockForm;
        private VELRINIXLoginMailAddressForm m_p_cLoginMailAddressForm;

        // ログインロック後の残り時間
        private int m_iAccountReleaseTime;
        // 解除までの残り時間
        private int m_iAccountRemainingTime;

        public unsafe OemDefData* pOemDefData;

        // ------------------------------------------
        // 自動生成されたコンストラクタ
        // ------------------------------------------
        public VELRINIXLoginForm()
        {
            // Must run first, because the buttons given images below are only created inside
            // InitializeComponent.
            InitializeComponent();

            // IPv6設定画面
            m_p_cIpv6SettingsForm = null;
            // ログインロック画面
            m_p_cLoginLockForm = null;
            // ログインロック後の残り時間
            m_iAccountReleaseTime = 0;
            // 解除までの残り時間
            m_iAccountRemainingTime = 0;

            // ボタン画像のバインド
            btnNext.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("imgButtonLogin.png"));
            // The designer sets ImageNormal and ImageHover to null for these four buttons, so
            // these assignments after InitializeComponent are the ones that take effect; the
            // images are loaded from manifest resources by name.
            btnNext.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("imgButtonLoginOver.png"));
            btnIpv6Settings.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("imgButtonIpv6Settings.png"));
            btnIpv6Settings.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("imgButtonIpv6SettingsOver.png"));
            btnLineAuthentication.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("imgBtnAuthChngLine.png"));
            btnLineAuthentication.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("imgBtnAuthChngLineOv.png"));
            btnTerminalAuthentication.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("imgBtnAuthChngTerm.png"));
            btnTerminalAuthentication.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("imgBtnAuthChngTermOv.png"));
        }

        /// <summary>
        /// Child forms are disposed before the components container, and base.Dispose runs in
        /// finally, so the base form is still torn down if a child's Dispose throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (m_p_cIpv6SettingsForm != null)
                    {
                        m_p_cIpv6SettingsForm.Dispose();
                        // Nulled so the open methods, which test for null, create a fresh instance
                        // afterwards.
                        m_p_cIpv6SettingsForm = null;
                    }

                    if (m_p_cLoginLockForm != null)
                    {
                        m_p_cLoginLockForm.Dispose();
                        m_p_cLoginLockForm = null;
                    }

                    if (components != null)
                    {
                        components.Dispose();
                    }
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

        // ------------------------------------------
        // 自動生成されたInitializeComponent関数
        //   画面上のコントロールを生成関数
        // ------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIX.VELRINIXLoginForm));
            this.lblMessage = new VELRINIX.VELRINIXLabel();
            this.lblLoginId = new VELRINIX.VELRINIXLabel();
            this.lblLoginPass = new VELRINIX.VELRINIXLabel();
            this.txtLoginId = new System.Windows.Forms.TextBox();
            this.txtLoginPass = new System.Windows.Forms.TextBox();
            this.lnkForgot = new System.Windows.Forms.LinkLabel();
            this.bwLogin = new System.ComponentModel.BackgroundWorker();
            this.btnNext = new VELRINIX.VELRINIXImageButton();
            this.bgLogin = new System.Windows.Forms.PictureBox();
            this.icnForgot = new System.Windows.Forms.PictureBox();
            this.bgLoginIpv6 = new System.Windows.Forms.PictureBox();
            this.picAttention = new VELRINIX.VELRINIXPictureBox();
            this.lblIpv6Message = new VELRINIX.VELRINIXLabel();
            this.btnIpv6Settings = new VELRINIX.VELRINIXImageButton();
            this.bwCheckIpv6Settings = new System.ComponentModel.BackgroundWorker();
            this.lblAuthModeTitle = new VELRINIX.VELRINIXLabel();
            this.btnLineAuthentication = new VELRINIX.GUI.MouseOverButton(this.components);
            this.btnTerminalAuthentication = new VELRINIX.GUI.MouseOverButton(this.components);
            this.btnWestOff = new VELRINIX.VELRINIXImageButton();
            this.btnAiOOn = new VELRINIX.VELRINIXImageButton();
            this.btnAiOOff = new VELRINIX.VELRINIXImageButton();
            this.btnWestOn = new VELRINIX.VELRINIXImageButton();
            this.btnAiOInter = new VELRINIX.VELRINIXImageButton();
            this.btnAiONet = new VELRINIX.VELRINIXImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.bgLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icnForgot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgLoginIpv6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(196, 110);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ReadOnly = true;
            this.lblMessage.Size = new System.Drawing.Size(350, 14);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TabStop = false;
            this.lblMessage.Text = "フレッツ・あずけ～るPROプランにログインしてください";
            this.lblMessage.TextChanged += new System.EventHandler(this.lblMessage_TextChanged);
            // 
            // lblLoginId
            // 
            this.lblLoginId.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLoginId.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblLoginId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
            this.lblLoginId.Location = new System.Drawing.Point(124, 148);
            this.lblLoginId.Name = "lblLoginId";
            this.lblLoginId.ReadOnly = true;
            this.lblLoginId.Size = new System.Drawing.Size(70, 14);
            this.lblLoginId.TabIndex = 1;
            this.lblLoginId.TabStop = false;
            this.lblLoginId.Text = "ログインID";
            // 
            // lblLoginPass
            // 
            this.lblLoginPass.BackColor = System.Drawing.Color.Transparent;
            this.lblLoginPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLoginPass.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblLoginPass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
            this.lblLoginPass.Location = new System.Drawing.Point(124, 175);
            this.lblLoginPass.Name = "lblLoginPass";
            this.lblLoginPass.ReadOnly = true;
            this.lblLoginPass.Size = new System.Drawing.Size(70, 14);
            this.lblLoginPass.TabIndex = 3;
            this.lblLoginPass.TabStop = false;
            this.lblLoginPass.Text = "パスワード";
            // 
            // txtLoginId
            // 
            this.txtLoginId.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtLoginId.Location = new System.Drawing.Point(200, 145);
            this.txtLoginId.Name = "txtLoginId";
            this.txtLoginId.Size = new System.Drawing.Size(340, 21);
            this.txtLoginId.TabIndex = 0;
            // 
            // txtLoginPass
            // 
            this.txtLoginPass.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtLoginPass.Location = new System.Drawing.Point(200, 172);
            this.txtLoginPass.Name = "txtLoginPass";
            this.txtLoginPass.Size = new System.Drawing.Size(340, 21);
            this.txtLoginPass.TabIndex = 1;
            this.txtLoginPass.UseSystemPasswordChar = true;
            // 
            // lnkForgot
            // 
            this.lnkForgot.AutoSize = true;
            this.lnkForgot.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lnkForgot.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(67)))), ((int)(((byte)(186)))));
            this.lnkForgot.Location = new System.Drawing.Point(401, 289);
            this.lnkForgot.Name = "lnkForgot";
            this.lnkForgot.Size = new System.Drawing.Size(195, 12);
            this.lnkForgot.TabIndex = 5;
            this.lnkForgot.TabStop = true;
            this.lnkForgot.Text = "ログインID、パスワードを忘れた方はこちら";
            this.lnkForgot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkForgot_LinkClicked);
            // 
            // bwLogin
            // 
            this.bwLogin.WorkerReportsProgress = true;
            this.bwLogin.WorkerSupportsCancellation = true;
            this.bwLogin.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLogin_DoWork);
            this.bwLogin.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLogin_ProgressChanged);
            this.bwLogin.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLogin_RunWorkerCompleted);
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageHover = null;
            this.btnNext.ImageInvalid = null;
            this.btnNext.ImageNormal = null;
            this.btnNext.Location = new System.Drawing.Point(263, 208);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(158, 43);
            this.btnNext.TabIndex = 3;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // bgLogin
            // 
            this.bgLogin.Image = ((System.Drawing.Image)(resources.GetObject("bgLogin.Image")));
            this.bgLogin.Location = new System.Drawing.Point(64, 89);
            this.bgLogin.Name = "bgLogin";
            this.bgLogin.Size = new System.Drawing.Size(550, 188);
            this.bgLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bgLogin.TabIndex = 17;
            this.bgLogin.TabStop = false;
            // 
            // icnForgot
            // 
            this.icnForgot.Image = ((System.Drawing.Image)(resources.GetObject("icnForgot.Image")));
            this.icnForgot.Location = new System.Drawing.Point(384, 291);
            this.icnForgot.Name = "icnForgot";
            this.icnForgot.Size = new System.Drawing.Size(11, 11);
            this.icnForgot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.icnForgot.TabIndex = 18;
            this.icnForgot.TabStop = false;
            // 
            // bgLoginIpv6
            // 
            this.bgLoginIpv6.Image = ((System.Drawing.Image)(resources.GetObject("bgLoginIpv6.Image")));
            this.bgLoginIpv6.Location = new System.Drawing.Point(66, 343);
            this.bgLoginIpv6.Name = "bgLoginIpv6";
            this.bgLoginIpv6.Size = new System.Drawing.Size(550, 137);
            this.bgLoginIpv6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bgLoginIpv6.TabIndex = 40;
            this.bgLoginIpv6.TabStop = false;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(86, 357);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(50, 50);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 41;
            this.picAttention.TabStop = false;
            // 
            // lblIpv6Message
            // 
            this.lblIpv6Message.BackColor = System.Drawing.Color.Transparent;
            this.lblIpv6Message.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblIpv6Message.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblIpv6Message.Location = new System.Drawing.Point(155, 389);
            this.lblIpv6Message.Multiline = true;
            this.lblIpv6Message.Name = "lblIpv6Message";
            this.lblIpv6Message.ReadOnly = true;
            this.lblIpv6Message.Size = new System.Drawing.Size(380, 30);
            this.lblIpv6Message.TabIndex = 43;
            this.lblIpv6Message.TabStop = false;
            this.lblIpv6Message.Text = "本ツールをIPv6接続でご利用いただく場合、IPv6設定が必要です。\r\nIPv6設定がお済みでな" +
                "い方は、下記の設定ボタンからIPv6設定を行って下さい。";
            // 
            // btnIpv6Settings
            // 
            this.btnIpv6Settings.AutoSize = true;
            this.btnIpv6Settings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnIpv6Settings.BackColor = System.Drawing.Color.White;
            this.btnIpv6Settings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIpv6Settings.FlatAppearance.BorderSize = 0;
            this.btnIpv6Settings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnIpv6Settings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnIpv6Settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIpv6Settings.Image = ((System.Drawing.Image)(resources.GetObject("btnIpv6Settings.Image")));
            this.btnIpv6Settings.ImageHover = null;
            this.btnIpv6Settings.ImageInvalid = null;
            this.btnIpv6Settings.ImageNormal = null;
            this.btnIpv6Settings.Location = new System.Drawing.Point(263, 422);
            this.btnIpv6Settings.Margin = new System.Windows.Forms.Padding(0);
            this.btnIpv6Settings.Name = "btnIpv6Settings";
            this.btnIpv6Settings.Size = new System.Drawing.Size(158, 43);
            this.btnIpv6Settings.TabIndex = 44;
            this.btnIpv6Settings.UseVisualStyleBackColor = false;
            this.btnIpv6Settings.Click += new System.EventHandler(this.btnIpv6Settings_Click);
            // 
            // bwCheckIpv6Settings
            // 
            this.bwCheckIpv6Settings.WorkerReportsProgress = true;
            this.bwCheckIpv6Settings.WorkerSupportsCancellation = true;
            this.bwCheckIpv6Settings.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCheckIpv6Settings_DoWork);
            this.bwCheckIpv6Settings.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwCheckIpv6Settings_ProgressChanged);
            this.bwCheckIpv6Settings.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheckIpv6Settings_RunWorkerCompleted);
            // 
            // lblAuthModeTitle
            // 
            this.lblAuthModeTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblAuthModeTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAuthModeTitle.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblAuthModeTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAuthModeTitle.Location = new System.Drawing.Point(155, 375);
            this.lblAuthModeTitle.Name = "lblAuthModeTitle";
            this.lblAuthModeTitle.ReadOnly = true;
            this.lblAuthModeTitle.Size = new System.Drawing.Size(250, 14);
            this.lblAuthModeTitle.TabIndex = 47;
            this.lblAuthModeTitle.TabStop = false;
            this.lblAuthModeTitle.Text = "端末認証（IPv4）モード";
            // 
            // btnLineAuthentication
            // 
            this.btnLineAuthentication.AutoSize = true;
            this.btnLineAuthentication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnLineAuthentication.BackColor = System.Drawing.Color.White;
            this.btnLineAuthentication.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLineAuthentication.FlatAppearance.BorderSize = 0;
            this.btnLineAuthentication.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnLineAuthentication.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnLineAuthentication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineAuthentication.Image = ((System.Drawing.Image)(resources.GetObject("btnLineAuthentication.Image")));
            this.btnLineAuthentication.ImageHover = null;
            this.btnLineAuthentication.ImageNormal = null;
            this.btnLineAuthentication.Location = new System.Drawing.Point(465, 350);
            this.btnLineAuthentication.Margin = new System.Windows.Forms.Padding(0);
            this.btnLineAuthentication.Name = "btnLineAuthentication";
            this.btnLineAuthentication.Size = new System.Drawing.Size(138, 30);
            this.btnLineAuthentication.TabIndex = 49;
            this.btnLineAuthentication.UseVisualStyleBackColor = false;
            this.btnLineAuthentication.Click += new System.EventHandler(this.btnLineAuthentication_Click);
            // 
            // btnTerminalAuthentication
            // 
            this.btnTerminalAuthentication.AutoSize = true;
            this.btnTerminalAuthentication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTerminalAuthentication.BackColor = System.Drawing.Color.White;
            this.btnTerminalAuthentication.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTerminalAuthentication.FlatAppearance.BorderSize = 0;
            this.btnTerminalAuthentication.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnTerminalAuthentication.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnTerminalAuthentication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTerminalAuthentication.Image = ((System.Drawing.Image)(resources.GetObject("btnTerminalAuthentication.Image")));
            this.btnTerminalAuthentication.ImageHover = null;
            this.btnTerminalAuthentication.ImageNormal = null;
            this.btnTerminalAuthentication.Location = new System.Drawing.Point(465, 350);
            this.btnTerminalAuthentication.Margin = new System.Windows.Forms.Padding(0);
            this.btnTerminalAuthentication.Name = "btnTerminalAuthentication";
            this.btnTerminalAuthentication.Size = new System.Drawing.Size(138, 30);
            this.btnTerminalAuthentication.TabIndex = 50;
            this.btnTerminalAuthentication.UseVisualStyleBackColor = false;
            this.btnTerminalAuthentication.Click += new System.EventHandler(this.btnTerminalAuthentication_Click);
            // 
            // btnWestOff
            // 
            this.btnWestOff.AutoSize = true;
            this.btnWestOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnWestOff.BackColor = System.Drawing.Color.Transparent;
            this.btnWestOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWestOff.FlatAppearance.BorderSize = 0;
            this.btnWestOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnWestOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnWestOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWestOff.Image = ((System.Drawing.Image)(resources.GetObject("btnWestOff.Image")));
            this.btnWestOff.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOff.ImageHover")));
            this.btnWestOff.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOff.ImageInvalid")));
            this.btnWestOff.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOff.ImageNormal")));
            this.btnWestOff.Location = new System.Drawing.Point(206, 483);
            this.btnWestOff.Margin = new System.Windows.Forms.Padding(0);
            this.btnWestOff.Name = "btnWestOff";
            this.btnWestOff.Size = new System.Drawing.Size(266, 43);
            this.btnWestOff.TabIndex = 51;
            this.btnWestOff.UseVisualStyleBackColor = false;
            this.btnWestOff.Click += new System.EventHandler(this.btnWestOff_Click);
            // 
            // btnAiOOn
            // 
            this.btnAiOOn.AutoSize = true;
            this.btnAiOOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAiOOn.BackColor = System.Drawing.Color.Transparent;
            this.btnAiOOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAiOOn.FlatAppearance.BorderSize = 0;
            this.btnAiOOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAiOOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAiOOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAiOOn.Image = ((System.Drawing.Image)(resources.GetObject("btnAiOOn.Image")));
            this.btnAiOOn.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOn.ImageHover")));
            this.btnAiOOn.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOn.ImageInvalid")));
            this.btnAiOOn.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOn.ImageNormal")));
            this.btnAiOOn.Location = new System.Drawing.Point(62, 483);
            this.btnAiOOn.Margin = new System.Windows.Forms.Padding(0);
            this.btnAiOOn.Name = "btnAiOOn";
            this.btnAiOOn.Size = new System.Drawing.Size(266, 43);
            this.btnAiOOn.TabIndex = 52;
            this.btnAiOOn.UseVisualStyleBackColor = false;
            this.btnAiOOn.Click += new System.EventHandler(this.btnAiOOn_Click);
            // 
            // btnAiOOff
            // 
            this.btnAiOOff.AutoSize = true;
            this.btnAiOOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAiOOff.BackColor = System.Drawing.Color.Transparent;
            this.btnAiOOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAiOOff.FlatAppearance.BorderSize = 0;
            this.btnAiOOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAiOOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAiOOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAiOOff.Image = ((System.Drawing.Image)(resources.GetObject("btnAiOOff.Image")));
            this.btnAiOOff.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOff.ImageHover")));
            this.btnAiOOff.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOff.ImageInvalid")));
            this.btnAiOOff.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOOff.ImageNormal")));
            this.btnAiOOff.Location = new System.Drawing.Point(206, 483);
            this.btnAiOOff.Margin = new System.Windows.Forms.Padding(0);
            this.btnAiOOff.Name = "btnAiOOff";
            this.btnAiOOff.Size = new System.Drawing.Size(266, 43);
            this.btnAiOOff.TabIndex = 53;
            this.btnAiOOff.UseVisualStyleBackColor = false;
            this.btnAiOOff.Click += new System.EventHandler(this.btnAiOOff_Click);
            // 
            // btnWestOn
            // 
            this.btnWestOn.AutoSize = true;
            this.btnWestOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnWestOn.BackColor = System.Drawing.Color.Transparent;
            this.btnWestOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWestOn.FlatAppearance.BorderSize = 0;
            this.btnWestOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnWestOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnWestOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWestOn.Image = ((System.Drawing.Image)(resources.GetObject("btnWestOn.Image")));
            this.btnWestOn.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOn.ImageHover")));
            this.btnWestOn.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOn.ImageInvalid")));
            this.btnWestOn.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnWestOn.ImageNormal")));
            this.btnWestOn.Location = new System.Drawing.Point(350, 483);
            this.btnWestOn.Margin = new System.Windows.Forms.Padding(0);
            this.btnWestOn.Name = "btnWestOn";
            this.btnWestOn.Size = new System.Drawing.Size(266, 43);
            this.btnWestOn.TabIndex = 54;
            this.btnWestOn.UseVisualStyleBackColor = false;
            this.btnWestOn.Click += new System.EventHandler(this.btnWestOn_Click);
            // 
            // btnAiOInter
            // 
            this.btnAiOInter.AutoSize = true;
            this.btnAiOInter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAiOInter.BackColor = System.Drawing.Color.White;
            this.btnAiOInter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAiOInter.FlatAppearance.BorderSize = 0;
            this.btnAiOInter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnAiOInter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnAiOInter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAiOInter.Image = ((System.Drawing.Image)(resources.GetObject("btnAiOInter.Image")));
            this.btnAiOInter.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOInter.ImageHover")));
            this.btnAiOInter.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOInter.ImageInvalid")));
            this.btnAiOInter.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnAiOInter.ImageNormal")));
            this.btnAiOInter.Location = new System.Drawing.Point(416, 350);
            this.btnAiOInter.Margin = new System.Windows.Forms.Padding(0);
            this.btnAiOInter.Name = "btnAiOInter";
            this.btnAiOInter.Size = new System.Drawing.Size(186, 30);
            this.btnAiOInter.TabIndex = 55;
            this.btnAiOInter.UseVisualStyleBackColor = false;
            this.btnAiOInter.Click += new System.EventHandler(this.btnAiOInter_Click);
            // 
            // btnAiONet
            // 
            this.btnAiONet.AutoSize = true;
            this.btnAiONet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAiONet.BackColor = System.Drawing.Color.White;
            this.btnAiONet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAiONet.FlatAppearance.BorderSize = 0;
            this.btnAiONet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnAiONet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnAiONet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAiONet.Image = ((System.Drawing.Image)(resources.GetObject("btnAiONet.Image")));
            this.btnAiONet.ImageHover = ((System.Drawing.Bitmap)(resources.GetObject("btnAiONet.ImageHover")));
            this.btnAiONet.ImageInvalid = ((System.Drawing.Bitmap)(resources.GetObject("btnAiONet.ImageInvalid")));
            this.btnAiONet.ImageNormal = ((System.Drawing.Bitmap)(resources.GetObject("btnAiONet.ImageNormal")));
            this.btnAiONet.Location = new System.Drawing.Point(416, 350);
            this.btnAiONet.Margin = new System.Windows.Forms.Padding(0);
            this.btnAiONet.Name = "btnAiONet";
            this.btnAiONet.Size = new System.Drawing.Size(186, 30);
            this.btnAiONet.TabIndex = 56;
            this.btnAiONet.UseVisualStyleBackColor = false;
            this.btnAiONet.Click += new System.EventHandler(this.btnAiONet_Click);
            // 
            // VELRINIXLoginForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(678, 556);
            this.Controls.Add(this.btnAiONet);
            this.Controls.Add(this.btnAiOInter);
            this.Controls.Add(this.btnWestOn);
            this.Controls.Add(this.btnAiOOff);
            this.Controls.Add(this.btnAiOOn);
            this.Controls.Add(this.btnWestOff);
            this.Controls.Add(this.btnTerminalAuthentication);
            this.Controls.Add(this.btnLineAuthentication);
            this.Controls.Add(this.btnIpv6Settings);
            this.Controls.Add(this.lblAuthModeTitle);
            this.Controls.Add(this.lblIpv6Message);
            this.Controls.Add(this.picAttention);
            this.Controls.Add(this.bgLoginIpv6);
            this.Controls.Add(this.icnForgot);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lnkForgot);
            this.Controls.Add(this.txtLoginPass);
            this.Controls.Add(this.txtLoginId);
            this.Controls.Add(this.lblLoginPass);
            this.Controls.Add(this.lblLoginId);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.bgLogin);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXLoginForm";
            this.ShowIcon = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXLoginForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXLoginForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXLoginForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bgLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icnForgot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgLoginIpv6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Lays out the forgot-password link and its icon against the background image, then draws
        /// the bottom area for the stored mode. For example, with a form Width of 694 and the
        /// 550-wide background, iLeft is 72 and iRight is 622. A 195-wide link then starts at 427.
        /// With the 11-wide icon, iWidthMx is -17, so the icon sits at 410.
        /// </summary>
        private void VELRINIXLoginForm_Load(object sender, EventArgs e)
        {
            // 背景画像を中央に表示
            int iLeft = (this.Width - bgLogin.Width) / 2;

            // 「忘れた方はこちら」を右寄せに配置
            int iRight = (this.Width - iLeft);
            // Keeps the link's vertical position and moves only its left edge, so the link ends at
            // the background's right edge.
            Point pointFlabel = new Point(iRight - lnkForgot.Width, lnkForgot.Top);
            lnkForgot.Location = pointFlabel;

            // アイコン配置を調整
            int iSpaceWidth = -6;
            // The negative spacing plus the icon width puts the icon 6 pixels left of the link,
            // with no overlap.
            int iWidthMx = iSpaceWidth - icnForgot.Width;
            Point point = new Point((lnkForgot.Left + iWidthMx), icnForgot.Top);
            icnForgot.Location = point;

            // 下エリア表示制御
            changeDisplayBottomArea();

            // 画面の表示状態をMINIMIZEに設定(画面をちらつかせないため)
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Auto-login needs a non-null and non-empty stored ID and a non-null and non-empty stored
        /// password. Every other case restores the window from the minimized state set in Load. On
        /// auto-login the window stays minimized and is restored only by the failure paths of the
        /// completion handlers. The title is set on every path.
        /// </summary>
        private unsafe void VELRINIXLoginForm_Shown(object sender, EventArgs e)
        {
            // Cleared first, so the flag is true only when the stored credentials were actually
            // used below.
            Module1.setAutoLogin(false);
            // The pointer must be tested before new string(char*), which reads characters up to a
            // terminating null.
            if ((m_p_cLoginSettings->m_sLoginId != null))
            {
                if (new string(m_p_cLoginSettings->m_sLoginId).Length > 0)
                {
                    if ((m_p_cLoginSettings->m_sPasswd != null))
                    {
                        if (new string(m_p_cLoginSettings->m_sPasswd).Length > 0)
                        {
                            txtLoginId.Text = new string(m_p_cLoginSettings->m_sLoginId);
                            txtLoginPass.Text = new string(m_p_cLoginSettings->m_sPasswd);
                            // Set before either worker starts, so the background work sees this as
                            // an automatic login.
                            Module1.setAutoLogin(true);
                            // Modes '2' and '5' need the IPv6 check first; its completion handler
                            // calls asyncLogin only on success.
                            switch (m_p_cConnectSettings->m_chConnectDivide)
                            {
                                case '2':
                                case '5':
                                    {
                                        asyncCheckIpv6Settings();
                                        break;
                                    }
                                default:
                                    {
                                        asyncLogin();
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            this.WindowState = FormWindowState.Normal;
                        }
                    }
                    else
                    {
                        this.WindowState = FormWindowState.Normal;
                    }
                }
                else
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            Text = "自動バックアップ";
            Text += "専用ツール";
        }

        /// <summary>
        /// CancelAsync only requests a stop; bwLogin_RunWorkerCompleted may still fire after
        /// closing, which is why it checks IsDisposed.
        /// </summary>
        private void VELRINIXLoginForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bwLogin != null)
            {
                if (bwLogin.IsBusy)
                {
                    bwLogin.CancelAsync();
                }
            }
        }
        /// <summary>
        /// An empty ID or password makes the click do nothing, with no message. When both are
        /// filled, the processing screen appears and is hidden by the worker completion handlers.
        /// </summary>
        private unsafe void btnNext_Click(object sender, EventArgs e)
        {
            // A manual click is never an automatic login, even if Shown had set the flag earlier.
            Module1.setAutoLogin(false);

            if (txtLoginId.Text.Length > 0 && txtLoginPass.Text.Length > 0)
            {
                // 処理中画面表示
                dispProcessingScreen("ログイン中", false);

                // Same dispatch as in Shown: modes '2' and '5' go through the IPv6 check before
                // logging in.
                switch (m_p_cConnectSettings->m_chConnectDivide)
                {
                    case '2':
                    case '5':
                        {
                            asyncCheckIpv6Settings();
                            break;
                        }
                    default:
                        {
                            asyncLogin();
                            break;
                        }
                }
            }
        }

        private void btnIpv6Settings_Click(object sender, EventArgs e)
        {
            openIpv6SettingsForm();

            // This form stays hidden until closedIpv6SettingsForm decides whether to show it again
            // or close it.
            hideSelf();
        }

        private void bwLogin_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread once bwLogin finishes. A non-zero RC shows a message, switches
        /// mode or opens another form, and then restores the window. RC 0 closes toward the next
        /// screen unless the run was cancelled. Every path ends by hiding the processing screen and
        /// redrawing the bottom area.
        /// </summary>
        unsafe private void bwLogin_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The worker can finish after the form has closed, and then no control may be touched.
            if (!IsDisposed)
            {
                // The as cast yields null for any other result type, and the RC read on the next
                // line relies on a non-null result.
                CALTEVEXWestLineAuthParam lineAuthParam = e.Result as CALTEVEXWestLineAuthParam;

                // The login worker's result must be an CALTEVEXWestLineAuthParam. RC 0 is success,
                // and every non-zero RC is handled as a failure below.
                int rc = lineAuthParam.RC;

                // ログイン失敗
                if (0 != rc)
                {
                    // Code 3400 has two sub-cases read from the login data: login flag '0' with
                    // status '0' closes to form 36; an empty login name with status '0' closes to
                    // form 37. Any other combination only restores the window.
                    if (3400 == rc)
                    {
                        if (Module1.getLoginFlag(m_p_cLoginData) == '0' && Module1.getLoginStatus(m_p_cLoginData) == '0')
                        {
                            // The true argument is passed on every close path in this handler
                            // except the child-form handoffs, which pass false.
                            closeSelf(true, 36);
                        }
                        else if (new string(Module1.getLoginName(m_p_cLoginData)) == "" && Module1.getLoginStatus(m_p_cLoginData) == '0')
                        {
                            closeSelf(true, 37);
                        }
                    }
                    else
                    {
                        // Codes not listed below only show their message, through the default
                        // case.
                        switch (rc)
                        {
                            // case 画面表示あり(ログイン画面へ)
                            case 1002:
                                {
                                    VELRINIXCommon.displayError(rc);
                                    // After the message, the form closes to form id 14; code 1003
                                    // reaches the same form without a message.
                                    closeSelf(true, 14);
                                    break;
                                }

                            case 1003:
                                {
                                    closeSelf(true, 14);
                                    break;
                                }

                            // Code 1138 shows nothing; only the window restore after the switch
                            // applies.
                            case 1138:
                                {
                                    break;
                                }

                            case 1004:
                                {
                                    VELRINIXCommon.displayError(rc);
                                    // The lock form takes over the screen; closedLoginLockForm
                                    // later shows this form again or closes it.
                                    openLoginLockForm();
                                    hideSelf();
                                    break;
                                }

                            // フレッツ未契約
                            case 1230:
                                {
                                    VELRINIXCommon.displayError(rc);
                                    // Only modes '1' and '4' are rewritten, '1' to '3' and '4' to
                                    // '2'; other modes keep their value. The redraw at the end of
                                    // this handler then lays out the new mode.
                                    if ('1' == m_p_cConnectSettings->m_chConnectDivide)
                                    {
                                        m_p_cConnectSettings->m_chConnectDivide = '3';
                                        Module1.saveConnectSettings(m_p_cConnectSettings);
                                    }
                                    else if ('4' == m_p_cConnectSettings->m_chConnectDivide)
                                    {
                                        m_p_cConnectSettings->m_chConnectDivide = '2';
                                        Module1.saveConnectSettings(m_p_cConnectSettings);
                                    }
                                    break;
                                }

                            //アカウント未契約
                            case 1231:
                                {
                                    VELRINIXCommon.displayError(rc);
                                    // Unlike code 1230, this sets mode '2' whatever the current
                                    // mode is.
                                    m_p_cConnectSettings->m_chConnectDivide = '2';
                                    Module1.saveConnectSettings(m_p_cConnectSettings);
                                    break;
                                }

                            // 認証エラー(自社回線)
                            case 4005:
                                {
                                    // The entered credentials are read here because the admin
                                    // branch passes them to launchIeLoginPage along with the URL
                                    // from the result.
                                    string LoginId = txtLoginId.Text;                         // ログインＩＤ
                                    string Password = txtLoginPass.Text;                      // パスワード

                                    // 管理者用URL
                                    if (lineAuthParam.IsAdmin == false)
                                    {
                                        // The result's IsAdmin flag picks the message: 1233 for
                                        // non-admins, or 1232 followed by opening the login page
                                        // for admins.
                                        VELRINIXCommon.displayError(1233);
                                    }
                                    else
                                    {
                                        VELRINIXCommon.displayError(1232);
                                        launchIeLoginPage(lineAuthParam.URL, LoginId, Password);
                                    }

                                    break;
                                }

                            default:
                                {
                                    VELRINIXCommon.displayError(rc);
                                    break;
                                }
                        }
                    }

                    // Makes the form visible after any failure, including an auto-login that
                    // started minimized.
                    this.WindowState = FormWindowState.Normal;
                }
                // ログイン成功
                else if (!e.Cancelled)
                {
                    switch (m_p_cConnectSettings->m_chConnectDivide)
                    {
                        case '2':
                        case '5':
                            {
                                // Modes '2' and '5' close at once without checking the server
                                // name.
                                closeSelf(true);
                                break;
                            }

                        default:
                            {
                                // Settings are reloaded before the check, so the primary server
                                // name is the stored value, not the copy held in memory.
                                Module1.loadConnectSettings(m_p_cConnectSettings);
                                if (m_p_cConnectSettings->m_sPrimaryServerName != null)
                                {
                                    // A null or empty primary server name sends the user to form
                                    // 16 instead of the normal next screen.
                                    if (new string(m_p_cConnectSettings->m_sPrimaryServerName).Length >= 1)
                                    {
                                        closeSelf(true);
                                    }
                                    else
                                    {
                                        closeSelf(true, 16);
                                    }
                                }
                                else
                                {
                                    closeSelf(true, 16);
                                }
                                break;
                            }
                    }
                }

                // Also runs on auto-login, where the processing screen was never shown.
                hideProcessingScreen();
                // After closeSelf this is a no-op because changeDisplayBottomArea checks
                // IsDisposed; otherwise the redraw also saves the connection settings again.
                changeDisplayBottomArea();
            }
        }

        private void bwCheckIpv6Settings_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Completion of the IPv6 check. An error stops the login chain and restores the window.
        /// Cancellation only cleans up. Success starts bwLogin while the processing screen stays up
        /// until that worker finishes.
        /// </summary>
        unsafe private void bwCheckIpv6Settings_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                // 例外エラー
                if (e.Error != null)
                {
                    // The worker must report failure as an exception whose Message is a decimal
                    // code; a non-numeric message makes Convert.ToInt32 throw a FormatException
                    // here.
                    int iErrorCode = Convert.ToInt32(e.Error.Message);

                    // 月額利用料未支払（000009006）
                    if (iErrorCode == 9006 && *(byte*)m_p_bForceLogout == 1)
                    {
                        // ログアウトマシン
                        closeSelf(true, 5);
                    }
                    else
                    {
                        // Reached unless code 9006 arrives with the force-logout byte at 1. Codes
                        // 9006, 1132 and 1133 then close to form 5; any other code is only shown.
                        VELRINIXCommon.displayError(iErrorCode);

                        if (iErrorCode == 9006)
                        {
                            closeSelf(true, 5);
                        }
                        // IPv4処理失敗
                        else if (iErrorCode == 1132)
                        {
                            closeSelf(true, 5);
                        }
                        // IPv6処理失敗
                        else if (iErrorCode == 1133)
                        {
                            closeSelf(true, 5);
                        }

                    }

                    hideProcessingScreen();
                    changeDisplayBottomArea();
                    // Restores the window here because this path may have started as a minimized
                    // auto-login.
                    this.WindowState = FormWindowState.Normal;
                }
                // キャンセル
                else if (e.Cancelled)
                {
                    // This path does not change WindowState.
                    hideProcessingScreen();
                    changeDisplayBottomArea();
                }
                else
                {
                    // The processing screen is left up on purpose; bwLogin_RunWorkerCompleted
                    // hides it.
                    asyncLogin();
                }
            }
        }

        /// <summary>
        /// Switches the bottom area to mode '1', which is saved at once.
        /// </summary>
        private void btnTerminalAuthentication_Click(object sender, EventArgs e)
        {
            sub_changeDisplayBottomArea('1');
        }

        /// <summary>
        /// Switches the bottom area to mode '2'.
        /// </summary>
        private void btnLineAuthentication_Click(object sender, EventArgs e)
        {
            sub_changeDisplayBottomArea('2');
        }

        /// <summary>
        /// The IsBusy test drops a second request instead of letting RunWorkerAsync throw
        /// InvalidOperationException on a busy worker.
        /// </summary>
        private void asyncLogin()
        {
            if (!bwLogin.IsBusy)
            {
                bwLogin.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Same busy guard as asyncLogin, for the IPv6 check worker.
        /// </summary>
        private void asyncCheckIpv6Settings()
        {
            if (!bwCheckIpv6Settings.IsBusy)
            {
                bwCheckIpv6Settings.RunWorkerAsync();
            }
        }

        /// <summary>
        /// A second call while the form is open does nothing. The close handler is attached before
        /// showSelf, so the close is always seen. The child gets this form's position and the same
        /// settings pointers, so changes it makes are visible here.
        /// </summary>
        unsafe private void openIpv6SettingsForm()
        {
            if (m_p_cIpv6SettingsForm == null)
            {
                m_p_cIpv6SettingsForm = new VELRINIXIpv6SettingsForm();

                m_p_cIpv6SettingsForm.FormClosed += new FormClosedEventHandler(closedIpv6SettingsForm);

                Point point = this.Location;
                m_p_cIpv6SettingsForm.setLocation(point);
                m_p_cIpv6SettingsForm.setLoginData(m_p_cLoginData);
                m_p_cIpv6SettingsForm.setBackupSettings(m_p_cBackupSettings);
                m_p_cIpv6SettingsForm.setWidgetSettings(m_p_cWidgetSettings);
                m_p_cIpv6SettingsForm.setNoticeSettings(m_p_cNoticeSettings);

                m_p_cIpv6SettingsForm.setConnectSettings(m_p_cConnectSettings);
                m_p_cIpv6SettingsForm.setClientData(m_p_cClientData);
                m_p_cIpv6SettingsForm.setForceLogout(m_p_bForceLogout);

                m_p_cIpv6SettingsForm.showSelf();
            }
        }

        /// <summary>
        /// The child's position is copied back so this form reappears where the user left the child
        /// window. The child's getParentClose and getOpenFormId then decide: close toward the given
        /// form without the true flag, close with it, or show this form again.
        /// </summary>
        private void closedIpv6SettingsForm(object sender, FormClosedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                // The child is closed but not yet disposed, so its getters can still be called
                // until the Dispose below.
                Point point = m_p_cIpv6SettingsForm.getLocation();
                Location = point;

                if (m_p_cIpv6SettingsForm.getParentClose())
                {
                    // 親画面を閉じて開く画面あり
                    if (0 != m_p_cIpv6SettingsForm.getOpenFormId())
                    {
                        closeSelf(false, m_p_cIpv6SettingsForm.getOpenFormId());
                    }
                    // 親画面を閉じて開く画面なし
                    else
                    {
                        closeSelf(true);
                    }
                }
                else
                {
                    showSelf();
                }

                // Disposed and nulled so the next openIpv6SettingsForm builds a new instance.
                m_p_cIpv6SettingsForm.Dispose();
                m_p_cIpv6SettingsForm = null;
            }
        }

        /// <summary>
        /// Built like openIpv6SettingsForm, but also hands over m_iAccountRemainingTime. Only one
        /// lock form can be open at a time.
        /// </summary>
        unsafe private void openLoginLockForm()
        {
            if (m_p_cLoginLockForm == null)
            {
                m_p_cLoginLockForm = new VELRINIXLoginLockForm();

                m_p_cLoginLockForm.FormClosed += new FormClosedEventHandler(closedLoginLockForm);

                Point point = this.Location;
                m_p_cLoginLockForm.setLocation(point);
                m_p_cLoginLockForm.setLoginData(m_p_cLoginData);
                m_p_cLoginLockForm.setBackupSettings(m_p_cBackupSettings);
                m_p_cLoginLockForm.setWidgetSettings(m_p_cWidgetSettings);
                m_p_cLoginLockForm.setNoticeSettings(m_p_cNoticeSettings);

                m_p_cLoginLockForm.setConnectSettings(m_p_cConnectSettings);
                m_p_cLoginLockForm.setClientData(m_p_cClientData);
                m_p_cLoginLockForm.setForceLogout(m_p_bForceLogout);
                // The value is passed at open time, so a later change to the field does not reach
                // an open lock form.
                m_p_cLoginLockForm.setAccountRemainingTime(m_iAccountRemainingTime);

                m_p_cLoginLockForm.showSelf();
            }
        }

        /// <summary>
        /// Mirrors closedIpv6SettingsForm, but calls dispScreen before showing this form again when
        /// the lock form does not close the parent.
        /// </summary>
        private void closedLoginLockForm(object sender, FormClosedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                Point point = m_p_cLoginLockForm.getLocation();
                Location = point;

                if (m_p_cLoginLockForm.getParentClose())
                {
                    // 親画面を閉じて開く画面あり
                    if (0 != m_p_cLoginLockForm.getOpenFormId())
                    {
                        closeSelf(false, m_p_cLoginLockForm.getOpenFormId());
                    }
                    // 親画面を閉じて開く画面なし
                    else
                    {
                        // ログインロック状態を画面に反映
                        closeSelf(true);
                    }
                }
                else
                {
                    // 画面反映
                    dispScreen();

                    // 本画面を表示
                    showSelf();
                }

                // Released here, so a new lock form can be opened after a later code 1004.
                m_p_cLoginLockForm.Dispose();
                m_p_cLoginLockForm = null;
            }
        }

        /// <summary>
        /// Empty body, so the call from closedLoginLockForm changes nothing on screen.
        /// </summary>
        private void dispScreen()
        {
        }

        /// <summary>
        /// Redraws the bottom area for the stored mode. It runs after worker completion, when
        /// closeSelf may already have disposed the form, hence the IsDisposed check. The redraw
        /// also saves the settings again.
        /// </summary>
        unsafe private void changeDisplayBottomArea()
        {
            if (!IsDisposed)
            {
                sub_changeDisplayBottomArea(m_p_cConnectSettings->m_chConnectDivide);
            }
        }

        /// <summary>
        /// Toggles between modes '1' and '2'; any value other than '1', including '3' to '5',
        /// becomes '1'. The new value is saved first, and the layout is redrawn only if the save
        /// returns 0.
        /// </summary>
        unsafe private void connectChange()
        {
            if ('1' == m_p_cConnectSettings->m_chConnectDivide)
            {
                m_p_cConnectSettings->m_chConnectDivide = '2';
            }
            else
            {
                m_p_cConnectSettings->m_chConnectDivide = '1';
            }

            int iErrorCode;
            iErrorCode = Module1.saveConnectSettings(m_p_cConnectSettings);
            if (0 != iErrorCode)
            {
                // The message is hidden only when the code is 9006 and the force-logout byte is 1;
                // every other error is shown.
                if (9006 != iErrorCode || 1 != *(byte*)m_p_bForceLogout)
                {
                    VELRINIXCommon.displayError(iErrorCode);
                }

                // 月額利用料未支払
                if (9006 == iErrorCode)
                {
                    // ログアウトへ
                    closeSelf(true, 5);

                }
                // IPv4処理失敗
                else if (1132 == iErrorCode)
                {
                    // ログアウトへ
                    closeSelf(true, 5);

                }
                // IPv6処理失敗
                else if (1133 == iErrorCode)
                {
                    // ログアウトへ
                    closeSelf(true, 5);
                }
            }
            else
            {
                // 接続切替
                changeDisplayBottomArea();

                // ログインボタンを選択
                txtLoginId.Focus();
            }
        }

        /// <summary>
        /// Dispatches on the mode character: '1' to '5' each lay out the bottom area, store that
        /// character and save. For example, btnWestOn passes '5', the West layout saves '5',
        /// returns 0, and focus goes to the ID box. An unknown character changes neither layout nor
        /// settings and reports 9005.
        /// </summary>
        unsafe private void sub_changeDisplayBottomArea(char sInternetProtocol)
        {
            int iiErrorCode;
            switch (sInternetProtocol)
            {
                case '1':
                    {
                        iiErrorCode = sub_changeDisplayBottomAreaLayoutIPv4();
                        break;
                    }

                case '2':
                    {
                        iiErrorCode = sub_changeDisplayBottomAreaLayoutIPv6();
                        break;
                    }

                case '3':
                    {
                        iiErrorCode = sub_changeDisplayBottomAreaLayoutAiONW();
                        break;
                    }

                case '4':
                    {
                        iiErrorCode = sub_changeDisplayBottomAreaLayoutAiOIN();
                        break;
                    }

                case '5':
                    {
                        iiErrorCode = sub_changeDisplayBottomAreaLayoutWest();
                        break;
                    }

                default:
                    {
                        // Treated like any other error below: it is displayed, but it is not one
                        // of the codes that close the form.
                        iiErrorCode = 9005;
                        break;
                    }
            }

            // 正常
            if ((0 == iiErrorCode))
            {
                // A save result of 0 counts as success, so focus goes back to the ID box for
                // entry.
                txtLoginId.Focus();
            }
            else if ((9006 == iiErrorCode) &&
                     (1 == *(byte*)m_p_bForceLogout))
            {
                // ログアウトマシン
                closeSelf(true, 5);
            }
            // 異常
            else
            {
                // Codes 9006, 1132 and 1133 also close to form 5 after the message; any other code
                // leaves the form open in the layout already drawn.
                VELRINIXCommon.displayError(iiErrorCode);

                // 月額利用料未支払
                if (9006 == iiErrorCode)
                {
                    closeSelf(true, 5);
                }
                // IPv4処理失敗
                else if (1132 == iiErrorCode)
                {
                    // ログアウトへ
                    closeSelf(true, 5);

                }
                // IPv6処理失敗
                else if (1133 == iiErrorCode)
                {
                    // ログアウトへ
                    closeSelf(true, 5);
                }
            }
        }

        /// <summary>
        /// Leads to mode '3', the same target as btnAiOOn.
        /// </summary>
        private void btnAiONet_Click(object sender, EventArgs e)
        {
            sub_changeDisplayBottomArea('3');
        }

        /// <summary>
        /// Leads to mode '4'.
        /// </summary>
        private void btnAiOInter_Click(object sender, EventArgs e)
        {
            sub_changeDisplayBottomArea('4');
        }

        /// <summary>
        /// Leads to mode '3'; shown in modes '1' and '2'.
        /// </summary>
        private void btnAiOOn_Click(object sender, EventArgs e)
        {
            sub_changeDisplayBottomArea('3');
        }

        /// <summary>
        /// Returns to mode '2'; shown in modes '3' and '4'.
        /// </summary>
        private void btnAiOOff_Click(object sender, EventArgs e)
        {
            sub_changeDisplayBottomArea('2');
        }

        /// <summary>
        /// Leads to mode '5'; shown only in mode '2'.
        /// </summary>
        private void btnWestOn_Click(object sender, EventArgs e)
        {
            sub_changeDisplayBottomArea('5');
        }

        /// <summary>
        /// Returns to mode '2'; shown only in mode '5'.
        /// </summary>
        private void btnWestOff_Click(object sender, EventArgs e)
        {
            sub_changeDisplayBottomArea('2');
        }

        /// <summary>
        /// In mode '1', btnAiOOn is the only bottom toggle visible, so it is centred at x 206; in
        /// mode '2' it moves to x 60 beside btnWestOn at 350. The controls are updated before the
        /// save, so a failed save still leaves this layout on screen.
        /// </summary>
        unsafe private int sub_changeDisplayBottomAreaLayoutIPv4()
        {
            // 端末認証（IPv4）モード
            lblAuthModeTitle.Text = "端末認証（IPv4）モード";
            // An offset of 31 is used when the IPv6 message is hidden; with the designer's Top of
            // 343 this gives 374. The two-line message layouts use 14 instead.
            lblAuthModeTitle.Top = bgLoginIpv6.Top + 31;

            btnAiOOn.Visible = true;
            btnAiOOff.Visible = false;
            btnWestOn.Visible = false;
            btnWestOff.Visible = false;

            btnAiOOn.Left = 206;

            // 回線認証（IPv6）モードへ切替
            btnLineAuthentication.Visible = true;
            //  IPv6メッセージ
            lblIpv6Message.Visible = false;
            // IPv6設定
            btnIpv6Settings.Visible = false;
            // 端末認証（IPv4）モードへ切替
            btnTerminalAuthentication.Visible = false;
            // まるらくオフィス（インターネット）モードへ切替
            btnAiOInter.Visible = false;
            // まるらくオフィス（専用ネットワーク）モードへ切替
            btnAiONet.Visible = false;

            // IPv4で上書き
            m_p_cConnectSettings->m_chConnectDivide = '1';
            // The global mirrors the mode before saving, so it holds the new value even when the
            // save fails.
            Module1.g_cInternetProtocol = m_p_cConnectSettings->m_chConnectDivide;
            // Returns the save result, which sub_changeDisplayBottomArea treats as the error code,
            // 0 meaning success.
            return Module1.saveConnectSettings(m_p_cConnectSettings);
        }
        /// <summary>
        /// Mode '2' is the only layout that shows two bottom toggles, btnAiOOn to '3' and btnWestOn
        /// to '5', together with the IPv6 message, the settings button and the switch back to mode
        /// '1'.
        /// </summary>
        unsafe private int sub_changeDisplayBottomAreaLayoutIPv6()
        {
            // 回線認証（IPv6）モード
            lblAuthModeTitle.Text = "回線認証（IPv6）モード";
            // The smaller offset makes room for lblIpv6Message below the title.
            lblAuthModeTitle.Top = bgLoginIpv6.Top + 14;
            btnAiOOn.Visible = true;
            btnAiOOff.Visible = false;
            btnWestOn.Visible = true;
            btnWestOff.Visible = false;
            // Moved left so it does not overlap btnWestOn, which is visible in this mode.
            btnAiOOn.Left = 60;

            // 回線認証（IPv6）モードへ切替
            btnLineAuthentication.Visible = false;
            //  IPv6メッセージ
            lblIpv6Message.Visible = true;
            // IPv6設定
            btnIpv6Settings.Visible = true;
            // 端末認証（IPv4）モードへ切替
            btnTerminalAuthentication.Visible = true;
            // まるらくオフィス（インターネット）モードへ切替
            btnAiOInter.Visible = false;
            // まるらくオフィス（専用ネットワーク）モードへ切替
            btnAiONet.Visible = false;

            // 線で上書き
            m_p_cConnectSettings->m_chConnectDivide = '2';
            Module1.g_cInternetProtocol = m_p_cConnectSettings->m_chConnectDivide;
            return Module1.saveConnectSettings(m_p_cConnectSettings);
        }
        /// <summary>
        /// Mode '3' shows btnAiOOff to return to '2' and btnAiOInter to go to '4'. btnAiOInter and
        /// btnAiONet share one position, so exactly one of them is visible in this mode and in mode
        /// '4'.
        /// </summary>
        unsafe private int sub_changeDisplayBottomAreaLayoutAiONW()
        {
            // まるらくオフィス（専用ネットワーク）モード
            lblAuthModeTitle.Text = "まるらくオフィス（専用ネットワーク）";
            lblAuthModeTitle.Top = bgLoginIpv6.Top + 31;

            btnAiOOn.Visible = false;
            btnAiOOff.Visible = true;
            btnWestOn.Visible = false;
            btnWestOff.Visible = false;
            // btnAiOOn is hidden here, so this position only matters the next time it is shown.
            btnAiOOn.Left = 60;

            // 回線認証（IPv6）モードへ切替
            btnLineAuthentication.Visible = false;
            //  IPv6メッセージ
            lblIpv6Message.Visible = false;
            // IPv6設定
            btnIpv6Settings.Visible = false;
            // 端末認証（IPv4）モードへ切替
            btnTerminalAuthentication.Visible = false;
            // まるらくオフィス（インターネット）モードへ切替
            btnAiOInter.Visible = true;
            // まるらくオフィス（専用ネットワーク）モードへ切替
            btnAiONet.Visible = false;

            // AIOネットワークで上書き
            m_p_cConnectSettings->m_chConnectDivide = '3';
            Module1.g_cInternetProtocol = m_p_cConnectSettings->m_chConnectDivide;
            return Module1.saveConnectSettings(m_p_cConnectSettings);
        }
        /// <summary>
        /// Mode '4' matches mode '3' except that btnAiONet, leading back to '3', replaces
        /// btnAiOInter at the same spot.
        /// </summary>
        unsafe private int sub_changeDisplayBottomAreaLayoutAiOIN()
        {
            // まるらくオフィス（インターネット）モード
            lblAuthModeTitle.Text = "まるらくオフィス（インターネット）";
            lblAuthModeTitle.Top = bgLoginIpv6.Top + 31;

            btnAiOOn.Visible = false;
            btnAiOOff.Visible = true;
            btnWestOn.Visible = false;
            btnWestOff.Visible = false;
            btnAiOOn.Left = 60;

            // 回線認証（IPv6）モードへ切替
            btnLineAuthentication.Visible = false;
            //  IPv6メッセージ
            lblIpv6Message.Visible = false;
            // IPv6設定
            btnIpv6Settings.Visible = false;
            // 端末認証（IPv4）モードへ切替
            btnTerminalAuthentication.Visible = false;
            // まるらくオフィス（インターネット）モードへ切替
            btnAiOInter.Visible = false;
            // まるらくオフィス（専用ネットワーク）モードへ切替
            btnAiONet.Visible = true;

            // AIOインターネットで上書き
            m_p_cConnectSettings->m_chConnectDivide = '4';
            Module1.g_cInternetProtocol = m_p_cConnectSettings->m_chConnectDivide;
            return Module1.saveConnectSettings(m_p_cConnectSettings);
        }
        /// <summary>
        /// Mode '5' shows only btnWestOff to return to '2', plus the IPv6 message and settings
        /// button. btnWestOff and btnAiOOff share one position, and no layout shows both.
        /// </summary>
        unsafe private int sub_changeDisplayBottomAreaLayoutWest()
        {
            // 回線認証（IPv6）モード
            lblAuthModeTitle.Text = "回線認証（IPv6）モード[西エリア]";
            // Uses the same offset as mode '2' because the IPv6 message is visible here too.
            lblAuthModeTitle.Top = bgLoginIpv6.Top + 14;

            btnAiOOn.Visible = false;
            btnAiOOff.Visible = false;
            btnWestOn.Visible = false;
            btnWestOff.Visible = true;
            btnAiOOn.Left = 60;

            // 回線認証（IPv6）モードへ切替
            btnLineAuthentication.Visible = false;
            //  IPv6メッセージ
            lblIpv6Message.Visible = true;
            // IPv6設定
            btnIpv6Settings.Visible = true;
            // 端末認証（IPv4）モードへ切替
            btnTerminalAuthentication.Visible = false;
            // まるらくオフィス（インターネット）モードへ切替
            btnAiOInter.Visible = false;
            // まるらくオフィス（専用ネットワーク）モードへ切替
            btnAiONet.Visible = false;

            // 西線で上書き
            m_p_cConnectSettings->m_chConnectDivide = '5';
            Module1.g_cInternetProtocol = m_p_cConnectSettings->m_chConnectDivide;
            return Module1.saveConnectSettings(m_p_cConnectSettings);
        }

        /// <summary>
        /// Subscribed in InitializeComponent with an empty body, so changes to the message text
        /// trigger nothing.
        /// </summary>
        private void lblMessage_TextChanged(object sender, EventArgs e)
        {

        }

    }
}
