/*
 * Runs a login screen that takes an ID, a password and the text shown in a captcha image, and lets
 * the user pick a connection mode that reshapes the lower panel. Three BackgroundWorkers do the
 * slow steps. bwImageAuth runs on load and on reload, and on success the captcha is drawn from a
 * native binary buffer. bwLogin performs the login, and bwCheckIpv6Settings runs before it when
 * the stored protocol is '2' or '5', handing off to bwLogin on success. Each completion handler
 * turns a numeric result code into an error dialog, a redraw, a child form, or closing this form
 * and its parent. The protocol character in the connection settings is shared state: the layout
 * methods write and save it, and some login results rewrite it.
 */
namespace VELRINIX
{
    public partial class VELRINIXImageAuthLoginForm : VELRINIXExForm
    {
		private System.Windows.Forms.PictureBox bgLogin;
		private VELRINIXLabel lblMessage;
		private VELRINIXImageButton btnNext;
		private System.Windows.Forms.TextBox txtCaptchaText;
		private VELRINIXLabel lblCaptchaMessage;
		private VELRINIXImageButton btnReload;
		private System.Windows.Forms.PictureBox imgCaptcha;
		private System.Windows.Forms.PictureBox icnForgot;
		private System.Windows.Forms.LinkLabel lnkForgot;
		private System.Windows.Forms.TextBox txtLoginPass;
		private System.Windows.Forms.TextBox txtLoginId;
		private VELRINIXLabel lblLoginPass;
		private VELRINIXLabel lblLoginId;
		private System.ComponentModel.BackgroundWorker bwLogin;
		private System.ComponentModel.BackgroundWorker bwImageAuth;
		private VELRINIXLabel lblAuthModeTitle;
		private VELRINIXImageButton btnIpv6Settings;
		private VELRINIXLabel lblIpv6Message;
		private VELRINIXLabel lblIpv6Title;
		private VELRINIXPictureBox picAttention;
		private System.Windows.Forms.PictureBox bgLoginIpv6;
		private System.ComponentModel.BackgroundWorker bwCheckIpv6Settings;
		private VELRINIX.GUI.MouseOverButton btnLineAuthentication;
		private VELRINIX.GUI.MouseOverButton btnTerminalAuthentication;
		private VELRINIXImageButton btnAiONet;
		private VELRINIXImageButton btnAiOInter;
		private VELRINIXImageButton btnWestOn;
		private VELRINIXImageButton btnAiOOff;
		private VELRINIXImageButton btnAiOOn;
		private VELRINIXImageButton btnWestOff;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Child forms are created lazily, one of each at most, and disposed either when they close
		/// or in releaseResources.
		/// </summary>
		private VELRINIXIpv6SettingsForm m_p_cIpv6SettingsForm = null;
		private VELRINIXLoginLockForm m_p_cLoginLockForm = null;
		/// <summary>
		/// Natively allocated structures owned by this form. A null pointer means nothing is owned,
		/// and releaseResources frees each one with a destruct call followed by delete.
		/// </summary>
		private unsafe ImageAuthData* m_p_cImageAuthData = null;
		private unsafe BinaryData* m_p_cBinaryData = null;
		/// <summary>
		/// Both values start at zero. The remaining time is passed to the login lock form when that
		/// form opens.
		/// </summary>
		int m_iAccountReleaseTime = 0;
		int m_iAccountRemainingTime = 0;
		public unsafe OemDefData* pOemDefData;

		/// <summary>
		/// If anything in setup throws, the catch calls the base Dispose directly, which bypasses
		/// releaseResources, and then rethrows.
		/// </summary>
		public unsafe VELRINIXImageAuthLoginForm()
		{
			try
			{
				InitializeComponent();
				m_p_cIpv6SettingsForm = null;
				m_p_cLoginLockForm = null;
				this.m_p_cImageAuthData = null;
				this.m_p_cBinaryData = null;
				this.m_iAccountReleaseTime = 0;
				this.m_iAccountRemainingTime = 0;
				// The designer sets ImageNormal and ImageHover to null for these five buttons, so
				// these embedded manifest resources are the only normal and hover images they get.
				btnNext.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonLogin.png"));
				btnNext.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonLoginOver.png"));
				btnReload.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonReload.png"));
				btnReload.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonReloadOver.png"));
				btnIpv6Settings.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonIpv6Settings.png"));
				btnIpv6Settings.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonIpv6SettingsOver.png"));
				btnLineAuthentication.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnAuthChngLine.png"));
				btnLineAuthentication.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnAuthChngLineOv.png"));
				btnTerminalAuthentication.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnAuthChngTerm.png"));
				btnTerminalAuthentication.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnAuthChngTermOv.png"));
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Release order is child forms, then the native structures, then the designer components.
		/// Each field is set to null after it is freed, so a second call does nothing for those
		/// fields.
		/// </summary>
		private unsafe void releaseResources()
		{
			if (null != m_p_cIpv6SettingsForm)
			{
				m_p_cIpv6SettingsForm.Dispose();
				m_p_cIpv6SettingsForm = null;
			}
			if (null != m_p_cLoginLockForm)
			{
				m_p_cLoginLockForm.Dispose();
				m_p_cLoginLockForm = null;
			}
			if (null != m_p_cImageAuthData)
			{
				// The pointer is copied to a local before the destruct and delete calls, and the
				// field is cleared afterwards so it is never left pointing at freed memory.
				ImageAuthData* imageAuthData = m_p_cImageAuthData;
				global::Module1.destructImageAuthData(imageAuthData);
				global::Module1.delete(imageAuthData);
				m_p_cImageAuthData = null;
			}
			if (null != m_p_cBinaryData)
			{
				BinaryData* binaryData = m_p_cBinaryData;
				global::Module1.destructBinaryData(binaryData);
				global::Module1.delete(binaryData);
				m_p_cBinaryData = null;
			}
			if (components != null)
			{
				components.Dispose();
			}
		}

		/// <summary>
		/// The finally block makes sure base disposal still happens if releaseResources throws. The
		/// non-disposing path skips releaseResources completely, so native memory is freed only
		/// through an explicit Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					releaseResources();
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

		/// <summary>
		/// Some controls share a location and are shown one at a time by the layout methods: both
		/// authentication buttons sit at (465,420), btnAiONet and btnAiOInter at (417,420), and
		/// btnAiOOff and btnWestOff at (206,553).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXImageAuthLoginForm));
			this.bgLogin = new System.Windows.Forms.PictureBox();
			this.lblMessage = new VELRINIXLabel();
			this.btnNext = new VELRINIXImageButton();
			this.txtCaptchaText = new System.Windows.Forms.TextBox();
			this.lblCaptchaMessage = new VELRINIXLabel();
			this.btnReload = new VELRINIXImageButton();
			this.imgCaptcha = new System.Windows.Forms.PictureBox();
			this.icnForgot = new System.Windows.Forms.PictureBox();
			this.lnkForgot = new System.Windows.Forms.LinkLabel();
			this.txtLoginPass = new System.Windows.Forms.TextBox();
			this.txtLoginId = new System.Windows.Forms.TextBox();
			this.lblLoginPass = new VELRINIXLabel();
			this.lblLoginId = new VELRINIXLabel();
			this.bwLogin = new System.ComponentModel.BackgroundWorker();
			this.bwImageAuth = new System.ComponentModel.BackgroundWorker();
			this.btnIpv6Settings = new VELRINIXImageButton();
			this.lblIpv6Message = new VELRINIXLabel();
			this.lblIpv6Title = new VELRINIXLabel();
			this.picAttention = new VELRINIXPictureBox();
			this.bgLoginIpv6 = new System.Windows.Forms.PictureBox();
			this.bwCheckIpv6Settings = new System.ComponentModel.BackgroundWorker();
			this.lblAuthModeTitle = new VELRINIXLabel();
			this.btnLineAuthentication = new VELRINIX.GUI.MouseOverButton(this.components);
			this.btnTerminalAuthentication = new VELRINIX.GUI.MouseOverButton(this.components);
			this.btnAiONet = new VELRINIXImageButton();
			this.btnAiOInter = new VELRINIXImageButton();
			this.btnWestOn = new VELRINIXImageButton();
			this.btnAiOOff = new VELRINIXImageButton();
			this.btnAiOOn = new VELRINIXImageButton();
			this.btnWestOff = new VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)(this.bgLogin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCaptcha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icnForgot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bgLoginIpv6)).BeginInit();
			this.SuspendLayout();
			bgLogin.Image = ((global::System.Drawing.Image)(resources.GetObject("bgLogin.Image")));
			bgLogin.Location = new System.Drawing.Point(64, 15);
			bgLogin.Name = "bgLogin";
			bgLogin.Size = new System.Drawing.Size(550, 335);
			bgLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			bgLogin.TabIndex = 18;
			bgLogin.TabStop = false;
			lblMessage.BackColor = System.Drawing.Color.Transparent;
			lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			lblMessage.Location = new System.Drawing.Point(196, 28);
			lblMessage.Name = "lblMessage";
			lblMessage.ReadOnly = true;
			lblMessage.Size = new System.Drawing.Size(350, 14);
			lblMessage.TabIndex = 19;
			lblMessage.TabStop = false;
			lblMessage.Text = "フレッツ・あずけ～るPROプランにログインしてください";
			lblMessage.Visible = false;
			btnNext.AutoSize = true;
			btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnNext.BackColor = System.Drawing.Color.White;
			btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
			btnNext.FlatAppearance.BorderSize = 0;
			btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnNext.Image = ((global::System.Drawing.Image)(resources.GetObject("btnNext.Image")));
			btnNext.ImageHover = null;
			btnNext.ImageInvalid = null;
			btnNext.ImageNormal = null;
			btnNext.Location = new System.Drawing.Point(265, 281);
			btnNext.Margin = new System.Windows.Forms.Padding(0);
			btnNext.Name = "btnNext";
			btnNext.Size = new System.Drawing.Size(158, 43);
			btnNext.TabIndex = 3;
			btnNext.UseVisualStyleBackColor = false;
			btnNext.Click += new System.EventHandler(btnNext_Click);
			txtCaptchaText.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			txtCaptchaText.Location = new System.Drawing.Point(258, 244);
			txtCaptchaText.Name = "txtCaptchaText";
			txtCaptchaText.Size = new System.Drawing.Size(180, 21);
			txtCaptchaText.TabIndex = 2;
			lblCaptchaMessage.BackColor = System.Drawing.Color.Transparent;
			lblCaptchaMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lblCaptchaMessage.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			lblCaptchaMessage.Location = new System.Drawing.Point(219, 208);
			lblCaptchaMessage.Multiline = true;
			lblCaptchaMessage.Name = "lblCaptchaMessage";
			lblCaptchaMessage.ReadOnly = true;
			lblCaptchaMessage.Size = new System.Drawing.Size(270, 30);
			lblCaptchaMessage.TabIndex = 34;
			lblCaptchaMessage.TabStop = false;
			lblCaptchaMessage.Text = "不正なログインを防ぐため、認証を行います。\r\n上の画像にある文字を半角で入力してください。";
			btnReload.AutoSize = true;
			btnReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnReload.BackColor = System.Drawing.Color.White;
			btnReload.Cursor = System.Windows.Forms.Cursors.Hand;
			btnReload.FlatAppearance.BorderSize = 0;
			btnReload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			btnReload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnReload.Image = ((global::System.Drawing.Image)(resources.GetObject("btnReload.Image")));
			btnReload.ImageHover = null;
			btnReload.ImageInvalid = null;
			btnReload.ImageNormal = null;
			btnReload.Location = new System.Drawing.Point(404, 130);
			btnReload.Margin = new System.Windows.Forms.Padding(0);
			btnReload.Name = "btnReload";
			btnReload.Size = new System.Drawing.Size(64, 68);
			btnReload.TabIndex = 4;
			btnReload.UseVisualStyleBackColor = false;
			btnReload.Click += new System.EventHandler(btnReload_Click);
			imgCaptcha.Location = new System.Drawing.Point(235, 130);
			imgCaptcha.Name = "imgCaptcha";
			imgCaptcha.Size = new System.Drawing.Size(163, 60);
			imgCaptcha.TabIndex = 33;
			imgCaptcha.TabStop = false;
			icnForgot.Image = ((global::System.Drawing.Image)(resources.GetObject("icnForgot.Image")));
			icnForgot.Location = new System.Drawing.Point(384, 363);
			icnForgot.Name = "icnForgot";
			icnForgot.Size = new System.Drawing.Size(11, 11);
			icnForgot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			icnForgot.TabIndex = 30;
			icnForgot.TabStop = false;
			lnkForgot.AutoSize = true;
			lnkForgot.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			lnkForgot.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(67)))), ((int)(((byte)(186)))));
			lnkForgot.Location = new System.Drawing.Point(401, 361);
			lnkForgot.Name = "lnkForgot";
			lnkForgot.Size = new System.Drawing.Size(195, 12);
			lnkForgot.TabIndex = 5;
			lnkForgot.TabStop = true;
			lnkForgot.Text = "ログインID、パスワードを忘れた方はこちら";
			lnkForgot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lnkForgot_LinkClicked);
			txtLoginPass.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			txtLoginPass.Location = new System.Drawing.Point(200, 91);
			txtLoginPass.Name = "txtLoginPass";
			txtLoginPass.Size = new System.Drawing.Size(340, 21);
			txtLoginPass.TabIndex = 1;
			txtLoginPass.UseSystemPasswordChar = true;
			txtLoginId.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			txtLoginId.Location = new System.Drawing.Point(200, 64);
			txtLoginId.Name = "txtLoginId";
			txtLoginId.Size = new System.Drawing.Size(340, 21);
			txtLoginId.TabIndex = 0;
			lblLoginPass.BackColor = System.Drawing.Color.Transparent;
			lblLoginPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lblLoginPass.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			lblLoginPass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
			lblLoginPass.Location = new System.Drawing.Point(124, 94);
			lblLoginPass.Name = "lblLoginPass";
			lblLoginPass.ReadOnly = true;
			lblLoginPass.Size = new System.Drawing.Size(70, 14);
			lblLoginPass.TabIndex = 38;
			lblLoginPass.TabStop = false;
			lblLoginPass.Text = "パスワード";
			lblLoginId.BackColor = System.Drawing.Color.Transparent;
			lblLoginId.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lblLoginId.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			lblLoginId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
			lblLoginId.Location = new System.Drawing.Point(124, 67);
			lblLoginId.Name = "lblLoginId";
			lblLoginId.ReadOnly = true;
			lblLoginId.Size = new System.Drawing.Size(70, 14);
			lblLoginId.TabIndex = 37;
			lblLoginId.TabStop = false;
			lblLoginId.Text = "ログインID";
			bwLogin.WorkerReportsProgress = true;
			bwLogin.WorkerSupportsCancellation = true;
			bwLogin.DoWork += new System.ComponentModel.DoWorkEventHandler(bwLogin_DoWork);
			bwLogin.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bwLogin_ProgressChanged);
			bwLogin.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwLogin_RunWorkerCompleted);
			bwImageAuth.WorkerReportsProgress = true;
			bwImageAuth.WorkerSupportsCancellation = true;
			bwImageAuth.DoWork += new System.ComponentModel.DoWorkEventHandler(bwImageAuth_DoWork);
			bwImageAuth.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bwImageAuth_ProgressChanged);
			bwImageAuth.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwImageAuth_RunWorkerCompleted);
			btnIpv6Settings.AutoSize = true;
			btnIpv6Settings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnIpv6Settings.BackColor = System.Drawing.Color.White;
			btnIpv6Settings.Cursor = System.Windows.Forms.Cursors.Hand;
			btnIpv6Settings.FlatAppearance.BorderSize = 0;
			btnIpv6Settings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			btnIpv6Settings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			btnIpv6Settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnIpv6Settings.Image = ((global::System.Drawing.Image)(resources.GetObject("btnIpv6Settings.Image")));
			btnIpv6Settings.ImageHover = null;
			btnIpv6Settings.ImageInvalid = null;
			btnIpv6Settings.ImageNormal = null;
			btnIpv6Settings.Location = new System.Drawing.Point(264, 492);
			btnIpv6Settings.Margin = new System.Windows.Forms.Padding(0);
			btnIpv6Settings.Name = "btnIpv6Settings";
			btnIpv6Settings.Size = new System.Drawing.Size(158, 43);
			btnIpv6Settings.TabIndex = 49;
			btnIpv6Settings.UseVisualStyleBackColor = false;
			btnIpv6Settings.Click += new System.EventHandler(btnIpv6Settings_Click);
			lblIpv6Message.BackColor = System.Drawing.Color.Transparent;
			lblIpv6Message.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lblIpv6Message.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			lblIpv6Message.Location = new System.Drawing.Point(156, 459);
			lblIpv6Message.Multiline = true;
			lblIpv6Message.Name = "lblIpv6Message";
			lblIpv6Message.ReadOnly = true;
			lblIpv6Message.Size = new System.Drawing.Size(380, 30);
			lblIpv6Message.TabIndex = 48;
			lblIpv6Message.TabStop = false;
			lblIpv6Message.Text = "本ツールをIPv6接続でご利用いただく場合、IPv6設定が必要です。\r\nIPv6設定がお済みでない方は、下記の設定ボタンからIPv6設定を行って下さい。";
			lblIpv6Title.BackColor = System.Drawing.Color.Transparent;
			lblIpv6Title.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lblIpv6Title.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			lblIpv6Title.Location = new System.Drawing.Point(156, 427);
			lblIpv6Title.Name = "lblIpv6Title";
			lblIpv6Title.ReadOnly = true;
			lblIpv6Title.Size = new System.Drawing.Size(0, 14);
			lblIpv6Title.TabIndex = 47;
			lblIpv6Title.TabStop = false;
			lblIpv6Title.Text = "回線認証（IPv6）モード";
			picAttention.BackColor = System.Drawing.Color.White;
			picAttention.Image = ((global::System.Drawing.Image)(resources.GetObject("picAttention.Image")));
			picAttention.Location = new System.Drawing.Point(87, 427);
			picAttention.Name = "picAttention";
			picAttention.Size = new System.Drawing.Size(50, 50);
			picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picAttention.TabIndex = 46;
			picAttention.TabStop = false;
			bgLoginIpv6.Image = ((global::System.Drawing.Image)(resources.GetObject("bgLoginIpv6.Image")));
			bgLoginIpv6.Location = new System.Drawing.Point(67, 413);
			bgLoginIpv6.Name = "bgLoginIpv6";
			bgLoginIpv6.Size = new System.Drawing.Size(550, 137);
			bgLoginIpv6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			bgLoginIpv6.TabIndex = 45;
			bgLoginIpv6.TabStop = false;
			bwCheckIpv6Settings.WorkerReportsProgress = true;
			bwCheckIpv6Settings.WorkerSupportsCancellation = true;
			bwCheckIpv6Settings.DoWork += new System.ComponentModel.DoWorkEventHandler(bwCheckIpv6Settings_DoWork);
			bwCheckIpv6Settings.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bwCheckIpv6Settings_ProgressChanged);
			bwCheckIpv6Settings.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwCheckIpv6Settings_RunWorkerCompleted);
			lblAuthModeTitle.BackColor = System.Drawing.Color.Transparent;
			lblAuthModeTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lblAuthModeTitle.Font = new System.Drawing.Font("MS UI Gothic", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			lblAuthModeTitle.ForeColor = System.Drawing.SystemColors.WindowText;
			lblAuthModeTitle.Location = new System.Drawing.Point(156, 445);
			lblAuthModeTitle.Name = "lblAuthModeTitle";
			lblAuthModeTitle.ReadOnly = true;
			lblAuthModeTitle.Size = new System.Drawing.Size(250, 14);
			lblAuthModeTitle.TabIndex = 50;
			lblAuthModeTitle.TabStop = false;
			lblAuthModeTitle.Text = "端末認証（IPv4）モード";
			btnLineAuthentication.AutoSize = true;
			btnLineAuthentication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnLineAuthentication.BackColor = System.Drawing.Color.White;
			btnLineAuthentication.Cursor = System.Windows.Forms.Cursors.Hand;
			btnLineAuthentication.FlatAppearance.BorderSize = 0;
			btnLineAuthentication.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			btnLineAuthentication.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			btnLineAuthentication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnLineAuthentication.Image = ((global::System.Drawing.Image)(resources.GetObject("btnLineAuthentication.Image")));
			btnLineAuthentication.ImageHover = null;
			btnLineAuthentication.ImageNormal = null;
			btnLineAuthentication.Location = new System.Drawing.Point(465, 420);
			btnLineAuthentication.Margin = new System.Windows.Forms.Padding(0);
			btnLineAuthentication.Name = "btnLineAuthentication";
			btnLineAuthentication.Size = new System.Drawing.Size(138, 30);
			btnLineAuthentication.TabIndex = 54;
			btnLineAuthentication.UseVisualStyleBackColor = false;
			btnLineAuthentication.Click += new System.EventHandler(btnLineAuthentication_Click);
			btnTerminalAuthentication.AutoSize = true;
			btnTerminalAuthentication.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnTerminalAuthentication.BackColor = System.Drawing.Color.White;
			btnTerminalAuthentication.Cursor = System.Windows.Forms.Cursors.Hand;
			btnTerminalAuthentication.FlatAppearance.BorderSize = 0;
			btnTerminalAuthentication.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			btnTerminalAuthentication.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			btnTerminalAuthentication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnTerminalAuthentication.Image = ((global::System.Drawing.Image)(resources.GetObject("btnTerminalAuthentication.Image")));
			btnTerminalAuthentication.ImageHover = null;
			btnTerminalAuthentication.ImageNormal = null;
			btnTerminalAuthentication.Location = new System.Drawing.Point(465, 420);
			btnTerminalAuthentication.Margin = new System.Windows.Forms.Padding(0);
			btnTerminalAuthentication.Name = "btnTerminalAuthentication";
			btnTerminalAuthentication.Size = new System.Drawing.Size(138, 30);
			btnTerminalAuthentication.TabIndex = 55;
			btnTerminalAuthentication.UseVisualStyleBackColor = false;
			btnTerminalAuthentication.Click += new System.EventHandler(btnTerminalAuthentication_Click);
			btnAiONet.AutoSize = true;
			btnAiONet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnAiONet.BackColor = System.Drawing.Color.White;
			btnAiONet.Cursor = System.Windows.Forms.Cursors.Hand;
			btnAiONet.FlatAppearance.BorderSize = 0;
			btnAiONet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			btnAiONet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			btnAiONet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnAiONet.Image = ((global::System.Drawing.Image)(resources.GetObject("btnAiONet.Image")));
			btnAiONet.ImageHover = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiONet.ImageHover")));
			btnAiONet.ImageInvalid = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiONet.ImageInvalid")));
			btnAiONet.ImageNormal = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiONet.ImageNormal")));
			btnAiONet.Location = new System.Drawing.Point(417, 420);
			btnAiONet.Margin = new System.Windows.Forms.Padding(0);
			btnAiONet.Name = "btnAiONet";
			btnAiONet.Size = new System.Drawing.Size(186, 30);
			btnAiONet.TabIndex = 57;
			btnAiONet.UseVisualStyleBackColor = false;
			btnAiONet.Click += new System.EventHandler(btnAiONet_Click);
			btnAiOInter.AutoSize = true;
			btnAiOInter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnAiOInter.BackColor = System.Drawing.Color.White;
			btnAiOInter.Cursor = System.Windows.Forms.Cursors.Hand;
			btnAiOInter.FlatAppearance.BorderSize = 0;
			btnAiOInter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			btnAiOInter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			btnAiOInter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnAiOInter.Image = ((global::System.Drawing.Image)(resources.GetObject("btnAiOInter.Image")));
			btnAiOInter.ImageHover = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiOInter.ImageHover")));
			btnAiOInter.ImageInvalid = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiOInter.ImageInvalid")));
			btnAiOInter.ImageNormal = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiOInter.ImageNormal")));
			btnAiOInter.Location = new System.Drawing.Point(417, 420);
			btnAiOInter.Margin = new System.Windows.Forms.Padding(0);
			btnAiOInter.Name = "btnAiOInter";
			btnAiOInter.Size = new System.Drawing.Size(186, 30);
			btnAiOInter.TabIndex = 58;
			btnAiOInter.UseVisualStyleBackColor = false;
			btnAiOInter.Click += new System.EventHandler(btnAiOInter_Click);
			btnWestOn.AutoSize = true;
			btnWestOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnWestOn.BackColor = System.Drawing.Color.Transparent;
			btnWestOn.Cursor = System.Windows.Forms.Cursors.Hand;
			btnWestOn.FlatAppearance.BorderSize = 0;
			btnWestOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			btnWestOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			btnWestOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnWestOn.Image = ((global::System.Drawing.Image)(resources.GetObject("btnWestOn.Image")));
			btnWestOn.ImageHover = ((global::System.Drawing.Bitmap)(resources.GetObject("btnWestOn.ImageHover")));
			btnWestOn.ImageInvalid = ((global::System.Drawing.Bitmap)(resources.GetObject("btnWestOn.ImageInvalid")));
			btnWestOn.ImageNormal = ((global::System.Drawing.Bitmap)(resources.GetObject("btnWestOn.ImageNormal")));
			btnWestOn.Location = new System.Drawing.Point(352, 553);
			btnWestOn.Margin = new System.Windows.Forms.Padding(0);
			btnWestOn.Name = "btnWestOn";
			btnWestOn.Size = new System.Drawing.Size(266, 43);
			btnWestOn.TabIndex = 59;
			btnWestOn.UseVisualStyleBackColor = false;
			btnWestOn.Click += new System.EventHandler(btnWestOn_Click);
			btnAiOOff.AutoSize = true;
			btnAiOOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnAiOOff.BackColor = System.Drawing.Color.Transparent;
			btnAiOOff.Cursor = System.Windows.Forms.Cursors.Hand;
			btnAiOOff.FlatAppearance.BorderSize = 0;
			btnAiOOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			btnAiOOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			btnAiOOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnAiOOff.Image = ((global::System.Drawing.Image)(resources.GetObject("btnAiOOff.Image")));
			btnAiOOff.ImageHover = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiOOff.ImageHover")));
			btnAiOOff.ImageInvalid = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiOOff.ImageInvalid")));
			btnAiOOff.ImageNormal = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiOOff.ImageNormal")));
			btnAiOOff.Location = new System.Drawing.Point(206, 553);
			btnAiOOff.Margin = new System.Windows.Forms.Padding(0);
			btnAiOOff.Name = "btnAiOOff";
			btnAiOOff.Size = new System.Drawing.Size(266, 43);
			btnAiOOff.TabIndex = 60;
			btnAiOOff.UseVisualStyleBackColor = false;
			btnAiOOff.Click += new System.EventHandler(btnAiOOff_Click);
			btnAiOOn.AutoSize = true;
			btnAiOOn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnAiOOn.BackColor = System.Drawing.Color.Transparent;
			btnAiOOn.Cursor = System.Windows.Forms.Cursors.Hand;
			btnAiOOn.FlatAppearance.BorderSize = 0;
			btnAiOOn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			btnAiOOn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			btnAiOOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnAiOOn.Image = ((global::System.Drawing.Image)(resources.GetObject("btnAiOOn.Image")));
			btnAiOOn.ImageHover = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiOOn.ImageHover")));
			btnAiOOn.ImageInvalid = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiOOn.ImageInvalid")));
			btnAiOOn.ImageNormal = ((global::System.Drawing.Bitmap)(resources.GetObject("btnAiOOn.ImageNormal")));
			btnAiOOn.Location = new System.Drawing.Point(62, 553);
			btnAiOOn.Margin = new System.Windows.Forms.Padding(0);
			btnAiOOn.Name = "btnAiOOn";
			btnAiOOn.Size = new System.Drawing.Size(266, 43);
			btnAiOOn.TabIndex = 61;
			btnAiOOn.UseVisualStyleBackColor = false;
			btnAiOOn.Click += new System.EventHandler(btnAiOOn_Click);
			btnWestOff.AutoSize = true;
			btnWestOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			btnWestOff.BackColor = System.Drawing.Color.Transparent;
			btnWestOff.Cursor = System.Windows.Forms.Cursors.Hand;
			btnWestOff.FlatAppearance.BorderSize = 0;
			btnWestOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			btnWestOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			btnWestOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnWestOff.Image = ((global::System.Drawing.Image)(resources.GetObject("btnWestOff.Image")));
			btnWestOff.ImageHover = ((global::System.Drawing.Bitmap)(resources.GetObject("btnWestOff.ImageHover")));
			btnWestOff.ImageInvalid = ((global::System.Drawing.Bitmap)(resources.GetObject("btnWestOff.ImageInvalid")));
			btnWestOff.ImageNormal = ((global::System.Drawing.Bitmap)(resources.GetObject("btnWestOff.ImageNormal")));
			btnWestOff.Location = new System.Drawing.Point(206, 553);
			btnWestOff.Margin = new System.Windows.Forms.Padding(0);
			btnWestOff.Name = "btnWestOff";
			btnWestOff.Size = new System.Drawing.Size(266, 43);
			btnWestOff.TabIndex = 62;
			btnWestOff.UseVisualStyleBackColor = false;
			btnWestOff.Click += new System.EventHandler(btnWestOff_Click);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.ClientSize = new System.Drawing.Size(678, 602);
			this.Controls.Add(this.btnWestOff);
			this.Controls.Add(this.btnAiOOn);
			this.Controls.Add(this.btnAiOOff);
			this.Controls.Add(this.btnWestOn);
			this.Controls.Add(this.btnAiOInter);
			this.Controls.Add(this.btnAiONet);
			this.Controls.Add(this.btnTerminalAuthentication);
			this.Controls.Add(this.btnLineAuthentication);
			this.Controls.Add(this.btnIpv6Settings);
			this.Controls.Add(this.lblAuthModeTitle);
			this.Controls.Add(this.lblIpv6Message);
			this.Controls.Add(this.lblIpv6Title);
			this.Controls.Add(this.picAttention);
			this.Controls.Add(this.bgLoginIpv6);
			this.Controls.Add(this.txtLoginPass);
			this.Controls.Add(this.txtLoginId);
			this.Controls.Add(this.lblLoginPass);
			this.Controls.Add(this.lblLoginId);
			this.Controls.Add(this.txtCaptchaText);
			this.Controls.Add(this.lblCaptchaMessage);
			this.Controls.Add(this.btnReload);
			this.Controls.Add(this.imgCaptcha);
			this.Controls.Add(this.icnForgot);
			this.Controls.Add(this.lnkForgot);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.bgLogin);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "VELRINIXImageAuthLoginForm";
			this.ShowIcon = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(VELRINIXImageAuthLoginForm_FormClosed);
			this.Load += new System.EventHandler(VELRINIXImageAuthLoginForm_Load);
			this.Shown += new System.EventHandler(VELRINIXImageAuthLoginForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.bgLogin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgCaptcha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icnForgot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bgLoginIpv6)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Right-aligns the forgot link with the background's right edge. For example, a Width of
		/// 694 and a bgLogin width of 550 give a margin of 72, so the link ends at x=622. The icon
		/// is then placed its own width plus 6 px to the left of the link.
		/// </summary>
		private void VELRINIXImageAuthLoginForm_Load(object sender, System.EventArgs e)
		{
			int num = (this.Width - bgLogin.Width) / 2;
			int x = this.Width - num;
			System.Drawing.Point location = new System.Drawing.Point(x - lnkForgot.Width, lnkForgot.Top);
			lnkForgot.Location = location;
			int x2 = -6 - icnForgot.Width;
			location = new System.Drawing.Point(lnkForgot.Left + x2, icnForgot.Top);
			icnForgot.Location = location;
			// The bottom layout is applied and saved before the captcha fetch starts.
			changeDisplayBottomArea();
			asyncImageAuth();
		}

		private void VELRINIXImageAuthLoginForm_Shown(object sender, System.EventArgs e)
		{
			// The title is built by concatenating two string pieces.
			Text = "自動バックアップ";
			Text += "専用ツール";
		}

		/// <summary>
		/// Cancellation is only requested here. The completion handlers check IsDisposed, so a
		/// worker that finishes after the form is gone does not touch any controls.
		/// </summary>
		private void VELRINIXImageAuthLoginForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (null != bwLogin && bwLogin.IsBusy)
			{
				bwLogin.CancelAsync();
			}
			if (null != bwImageAuth && bwImageAuth.IsBusy)
			{
				bwImageAuth.CancelAsync();
			}
		}

		private void btnReload_Click(object sender, System.EventArgs e)
		{
			asyncImageAuth();
		}

		/// <summary>
		/// Nothing happens unless all three text boxes are non-empty. Protocols '2' and '5' go
		/// through the IPv6 settings check first, and that check starts the login on success.
		/// </summary>
		private unsafe void btnNext_Click(object sender, System.EventArgs e)
		{
			if (0 < txtLoginId.Text.Length && 0 < txtLoginPass.Text.Length && 0 < txtCaptchaText.Text.Length)
			{
				dispProcessingScreen("ログイン中", bControlBox: false);
				if ('2' != global::Module1.getInternetProtocol(m_p_cConnectSettings) && '5' != global::Module1.getInternetProtocol(m_p_cConnectSettings))
				{
					asyncLogin();
				}
				else
				{
					asyncCheckIpv6Settings();
				}
			}
		}

		private void btnIpv6Settings_Click(object sender, System.EventArgs e)
		{
			openIpv6SettingsForm();
			hideSelf();
		}

		private void bwLogin_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			_ = base.IsDisposed;
		}

		/// <summary>
		/// A zero RC means success. Every path falls through to hide the processing screen and
		/// re-apply the bottom layout, even after closeSelf has run.
		/// </summary>
		private unsafe void bwLogin_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (base.IsDisposed)
			{
				return;
			}
			CALTEVEXWestLineAuthParam calteVexWestLineAuthParam = e.Result as CALTEVEXWestLineAuthParam;
			int rC = calteVexWestLineAuthParam.RC;
			if (rC != 0)
			{
				// Code 3400 closes with form id 36 or 37 depending on the login flag, status and
				// name. If neither condition matches, the form stays open.
				if (rC == 3400)
				{
					if (global::Module1.getLoginFlag(m_p_cLoginData) == '0' && global::Module1.getLoginStatus(m_p_cLoginData) == '0')
					{
						closeSelf(bParentClose: true, 36);
					}
					else if (new string(global::Module1.getLoginName(m_p_cLoginData)) == "" && global::Module1.getLoginStatus(m_p_cLoginData) == '0')
					{
						closeSelf(bParentClose: true, 37);
					}
				}
				else if (4005 == rC)
				{
					string loginId = txtLoginId.Text;
					string loginPass = txtLoginPass.Text;
					if (calteVexWestLineAuthParam.IsAdmin)
					{
						VELRINIXCommon.displayError(1232);
						launchIeLoginPage(calteVexWestLineAuthParam.URL, loginId, loginPass);
					}
					else
					{
						VELRINIXCommon.displayError(1233);
					}
					dispScreen();
				}
				else
				{
					// Errors are shown for every code except 1138, and except 9006 when the
					// force-logout flag is set.
					if (1138 != rC && (9006 != rC || 0 == *m_p_bForceLogout))
					{
						VELRINIXCommon.displayError(rC);
					}
					if (1002 == rC || 1003 == rC || 1005 == rC)
					{
						dispScreen();
					}
					else if (1004 == rC)
					{
						openLoginLockForm();
						hideSelf();
					}
					else if (9006 == rC || 1132 == rC || 1133 == rC)
					{
						closeSelf(bParentClose: true, 5);
					}
					else if (1230 == rC)
					{
						// Code 1230 moves protocol '1' to '3' and '4' to '2', saves the change,
						// then closes with id 5. Any other protocol value is left unchanged.
						if (global::Module1.getInternetProtocol(m_p_cConnectSettings) == '1')
						{
							global::Module1.setInternetProtocol(m_p_cConnectSettings, '3');
							global::Module1.saveConnectSettings(m_p_cConnectSettings);
						}
						else if (global::Module1.getInternetProtocol(m_p_cConnectSettings) == '4')
						{
							global::Module1.setInternetProtocol(m_p_cConnectSettings, '2');
							global::Module1.saveConnectSettings(m_p_cConnectSettings);
						}
						closeSelf(bParentClose: true, 5);
					}
					else if (1231 == rC)
					{
						// Code 1231 forces protocol '2' but keeps the form open, so the
						// changeDisplayBottomArea call at the end re-lays the panel out in mode
						// '2'.
						global::Module1.setInternetProtocol(m_p_cConnectSettings, '2');
						global::Module1.saveConnectSettings(m_p_cConnectSettings);
					}
				}
			}
			else if (!e.Cancelled)
			{
				// After a successful login with protocols other than '2' and '5', the settings are
				// reloaded. An empty or null connect value closes with form id 16 instead of plain
				// closing.
				if ('2' != global::Module1.getInternetProtocol(m_p_cConnectSettings) && '5' != global::Module1.getInternetProtocol(m_p_cConnectSettings))
				{
					global::Module1.loadConnectSettings(m_p_cConnectSettings);
					char* connectValue = global::Module1.getConnectSettingsValue(m_p_cConnectSettings);
					if (null != connectValue && '\0' != *connectValue)
					{
						closeSelf(bParentClose: true);
					}
					else
					{
						closeSelf(bParentClose: true, 16);
					}
				}
				else
				{
					closeSelf(bParentClose: true);
				}
			}
			hideProcessingScreen();
			changeDisplayBottomArea();
		}

		private void bwImageAuth_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			_ = base.IsDisposed;
		}

		private unsafe void bwImageAuth_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (!base.IsDisposed)
			{
				if (null != e.Error)
				{
					// The worker reports failures by throwing with the numeric error code as the
					// exception message. A non-numeric message gives the exception's HResult.
					int num = VELRINIXCommon.getErrorCode(e.Error);
					// Uses the same rule as the login handler: error 9006 stays silent while the
					// force-logout flag is set.
					if (9006 != num || 0 == *m_p_bForceLogout)
					{
						VELRINIXCommon.displayError(num);
					}
					if (9006 == num)
					{
						closeSelf(bParentClose: true, 5);
					}
					else if (1132 == num)
					{
						closeSelf(bParentClose: true, 5);
					}
					else if (1133 == num)
					{
						closeSelf(bParentClose: true, 5);
					}
				}
				else if (!e.Cancelled)
				{
					// A successful fetch draws the new captcha image. A cancelled run only hides
					// the processing screen.
					dispScreen();
				}
				hideProcessingScreen();
			}
		}

		private void bwCheckIpv6Settings_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			_ = base.IsDisposed;
		}

		private unsafe void bwCheckIpv6Settings_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (base.IsDisposed)
			{
				return;
			}
			if (null != e.Error)
			{
				// The error message is parsed directly as the numeric error code.
				int num = System.Convert.ToInt32(e.Error.Message);
				if (9006 != num || 0 == *m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(num);
				}
				if (9006 == num)
				{
					closeSelf(bParentClose: true, 5);
				}
				else if (1132 == num)
				{
					closeSelf(bParentClose: true, 5);
				}
				else if (1133 == num)
				{
					closeSelf(bParentClose: true, 5);
				}
				hideProcessingScreen();
				changeDisplayBottomArea();
			}
			else if (e.Cancelled)
			{
				hideProcessingScreen();
				changeDisplayBottomArea();
			}
			else
			{
				// On success the processing screen stays up, and bwLogin's completion handler
				// hides it.
				asyncLogin();
			}
		}

		/// <summary>
		/// Each layout method returns the result of saving the settings, where 0 means success. An
		/// unknown protocol character skips the layout and is reported as error 9005. Codes 9006,
		/// 1132 and 1133 close with form id 5.
		/// </summary>
		private unsafe void sub_changeDisplayBottomArea(char sInternetProtocol)
		{
			int num;
			switch (sInternetProtocol)
			{
			case '1':
				num = sub_changeDisplayBottomAreaLayoutIPv4();
				break;
			case '2':
				num = sub_changeDisplayBottomAreaLayoutIPv6();
				break;
			case '3':
				num = sub_changeDisplayBottomAreaLayoutAiONW();
				break;
			case '4':
				num = sub_changeDisplayBottomAreaLayoutAiOIN();
				break;
			case '5':
				num = sub_changeDisplayBottomAreaLayoutWest();
				break;
			default:
				num = 9005;
				break;
			}
			if (0 == num)
			{
				txtLoginId.Focus();
				return;
			}
			if (9006 != num || 0 == *m_p_bForceLogout)
			{
				VELRINIXCommon.displayError(num);
			}
			if (9006 == num)
			{
				closeSelf(bParentClose: true, 5);
			}
			else if (1132 == num)
			{
				closeSelf(bParentClose: true, 5);
			}
			else if (1133 == num)
			{
				closeSelf(bParentClose: true, 5);
			}
		}

		/// <summary>
		/// The terminal button switches to mode '1' and the line button to mode '2'. Each click
		/// re-lays the panel out and saves the choice.
		/// </summary>
		private void btnTerminalAuthentication_Click(object sender, System.EventArgs e)
		{
			sub_changeDisplayBottomArea('1');
		}

		private void btnLineAuthentication_Click(object sender, System.EventArgs e)
		{
			sub_changeDisplayBottomArea('2');
		}

		/// <summary>
		/// The IsBusy guard means repeated clicks are ignored while a run is in progress. The same
		/// pattern applies to the other two start methods.
		/// </summary>
		private void asyncLogin()
		{
			if (!bwLogin.IsBusy)
			{
				bwLogin.RunWorkerAsync();
			}
		}

		private void asyncImageAuth()
		{
			if (!bwImageAuth.IsBusy)
			{
				bwImageAuth.RunWorkerAsync();
			}
		}

		private void asyncCheckIpv6Settings()
		{
			if (!bwCheckIpv6Settings.IsBusy)
			{
				bwCheckIpv6Settings.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Passes this form's position and the shared settings pointers to the child, so changes
		/// made there act on the same data. A second call while the child is open does nothing.
		/// </summary>
		private unsafe void openIpv6SettingsForm()
		{
			if (null == m_p_cIpv6SettingsForm)
			{
				m_p_cIpv6SettingsForm = new VELRINIXIpv6SettingsForm();
				m_p_cIpv6SettingsForm.FormClosed += closedIpv6SettingsForm;
				m_p_cIpv6SettingsForm.setLocation(Location);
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
		/// The child's position is copied back first. If the child asks its parent to close, a
		/// non-zero form id closes this form without its parent, and a zero id closes both.
		/// Otherwise this form is shown again. The child is disposed last.
		/// </summary>
		private void closedIpv6SettingsForm(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (!base.IsDisposed)
			{
				Location = m_p_cIpv6SettingsForm.getLocation();
				if (m_p_cIpv6SettingsForm.getParentClose())
				{
					if (0 != m_p_cIpv6SettingsForm.getOpenFormId())
					{
						closeSelf(bParentClose: false, m_p_cIpv6SettingsForm.getOpenFormId());
					}
					else
					{
						closeSelf(bParentClose: true);
					}
				}
				else
				{
					showSelf();
				}
				if (null != m_p_cIpv6SettingsForm)
				{
					m_p_cIpv6SettingsForm.Dispose();
					m_p_cIpv6SettingsForm = null;
				}
			}
		}

		/// <summary>
		/// Passes the remaining account time along with the shared settings pointers. The field is
		/// only assigned when it is declared and in the constructor, so the lock form receives 0.
		/// </summary>
		private unsafe void openLoginLockForm()
		{
			if (null == m_p_cLoginLockForm)
			{
				m_p_cLoginLockForm = new VELRINIXLoginLockForm();
				m_p_cLoginLockForm.FormClosed += closedLoginLockForm;
				m_p_cLoginLockForm.setLocation(Location);
				m_p_cLoginLockForm.setLoginData(m_p_cLoginData);
				m_p_cLoginLockForm.setBackupSettings(m_p_cBackupSettings);
				m_p_cLoginLockForm.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cLoginLockForm.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cLoginLockForm.setConnectSettings(m_p_cConnectSettings);
				m_p_cLoginLockForm.setClientData(m_p_cClientData);
				m_p_cLoginLockForm.setForceLogout(m_p_bForceLogout);
				m_p_cLoginLockForm.setAccountRemainingTime(m_iAccountRemainingTime);
				m_p_cLoginLockForm.showSelf();
			}
		}

		/// <summary>
		/// Unlike the IPv6 settings child, a normal close of the lock form does not re-show this
		/// form; it closes this form and its parent with id 5.
		/// </summary>
		private void closedLoginLockForm(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (!base.IsDisposed)
			{
				Location = m_p_cLoginLockForm.getLocation();
				if (m_p_cLoginLockForm.getParentClose())
				{
					if (0 != m_p_cLoginLockForm.getOpenFormId())
					{
						closeSelf(bParentClose: false, m_p_cLoginLockForm.getOpenFormId());
					}
					else
					{
						closeSelf(bParentClose: true);
					}
				}
				else
				{
					closeSelf(bParentClose: true, 5);
				}
				if (null != m_p_cLoginLockForm)
				{
					m_p_cLoginLockForm.Dispose();
					m_p_cLoginLockForm = null;
				}
			}
		}

		/// <summary>
		/// Copies getBinarySize bytes from the native buffer into a managed array two bytes longer,
		/// leaving the last two bytes zero. ImageConverter then decodes the array into the captcha
		/// picture.
		/// </summary>
		private unsafe void dispScreen()
		{
			byte[] array = new byte[(int)global::Module1.getBinarySize(m_p_cBinaryData) + 2];
			System.Runtime.InteropServices.Marshal.Copy(new System.IntPtr(global::Module1.getBinaryBuffer(m_p_cBinaryData)), array, 0, (int)global::Module1.getBinarySize(m_p_cBinaryData));
			System.Drawing.ImageConverter imageConverter = new System.Drawing.ImageConverter();
			imgCaptcha.Image = (System.Drawing.Image)imageConverter.ConvertFrom(array);
			if (null != imageConverter)
			{
				(imageConverter as System.IDisposable)?.Dispose();
			}
		}

		/// <summary>
		/// Re-applies the layout for the stored protocol. The disposed check stops this from
		/// running from a late worker callback after the form is gone.
		/// </summary>
		private unsafe void changeDisplayBottomArea()
		{
			if (!base.IsDisposed)
			{
				sub_changeDisplayBottomArea(global::Module1.getInternetProtocol(m_p_cConnectSettings));
			}
		}

		/// <summary>
		/// Toggles '1' to '2'. Any other value, including '3', '4' and '5', becomes '1'. A failed
		/// save shows the error, with the usual 9006 suppression, and closes with id 5 on 9006,
		/// 1132 or 1133.
		/// </summary>
		private unsafe void connectChange()
		{
			if ('1' == global::Module1.getInternetProtocol(m_p_cConnectSettings))
			{
				global::Module1.setInternetProtocol(m_p_cConnectSettings, '2');
			}
			else
			{
				global::Module1.setInternetProtocol(m_p_cConnectSettings, '1');
			}
			int num = global::Module1.saveConnectSettings(m_p_cConnectSettings);
			if (0 != num)
			{
				if (9006 != num || 0 == *m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(num);
				}
				if (9006 == num || 1132 == num || 1133 == num)
				{
					closeSelf(bParentClose: true, 5);
				}
			}
			else
			{
				changeDisplayBottomArea();
				txtLoginId.Focus();
			}
		}

		private void btnAiONet_Click(object sender, System.EventArgs e)
		{
			sub_changeDisplayBottomArea('3');
		}

		private void btnAiOInter_Click(object sender, System.EventArgs e)
		{
			sub_changeDisplayBottomArea('4');
		}

		/// <summary>
		/// btnAiOOn selects mode '3', the same as btnAiONet. Both "Off" buttons return to mode '2'.
		/// </summary>
		private void btnAiOOn_Click(object sender, System.EventArgs e)
		{
			sub_changeDisplayBottomArea('3');
		}

		private void btnAiOOff_Click(object sender, System.EventArgs e)
		{
			sub_changeDisplayBottomArea('2');
		}

		private void btnWestOn_Click(object sender, System.EventArgs e)
		{
			sub_changeDisplayBottomArea('5');
		}

		private void btnWestOff_Click(object sender, System.EventArgs e)
		{
			sub_changeDisplayBottomArea('2');
		}

		/// <summary>
		/// Each layout method sets button visibility for its mode, writes the protocol character,
		/// mirrors it into the global g_cInternetProtocol, saves the settings and returns the save
		/// result. Modes '1', '3' and '4' place the title 31 px below the panel top, while '2' and
		/// '5' place it 14 px below.
		/// </summary>
		private unsafe int sub_changeDisplayBottomAreaLayoutIPv4()
		{
			lblAuthModeTitle.Text = "端末認証（IPv4）モード";
			lblAuthModeTitle.Top = bgLoginIpv6.Top + 31;
			btnAiOOn.Visible = true;
			btnAiOOff.Visible = false;
			btnWestOn.Visible = false;
			btnWestOff.Visible = false;
			// In IPv4 mode btnAiOOn moves to x=206, into the slot btnAiOOff uses. The other
			// layouts move it back to x=60.
			btnAiOOn.Left = 206;
			btnLineAuthentication.Visible = true;
			lblIpv6Message.Visible = false;
			btnIpv6Settings.Visible = false;
			btnTerminalAuthentication.Visible = false;
			btnAiOInter.Visible = false;
			btnAiONet.Visible = false;
			global::Module1.setInternetProtocol(m_p_cConnectSettings, '1');
			// The value is read back through the getter rather than copied from the literal, so
			// the global holds whatever the settings actually store.
			global::Module1.g_cInternetProtocol = global::Module1.getInternetProtocol(m_p_cConnectSettings);
			return global::Module1.saveConnectSettings(m_p_cConnectSettings);
		}

		private unsafe int sub_changeDisplayBottomAreaLayoutIPv6()
		{
			lblAuthModeTitle.Text = "回線認証（IPv6）モード";
			lblAuthModeTitle.Top = bgLoginIpv6.Top + 14;
			btnAiOOn.Visible = true;
			btnAiOOff.Visible = false;
			btnWestOn.Visible = true;
			btnWestOff.Visible = false;
			// Mode '2' is the only layout that shows both btnAiOOn and btnWestOn, so btnAiOOn
			// moves left to make room.
			btnAiOOn.Left = 60;
			btnLineAuthentication.Visible = false;
			lblIpv6Message.Visible = true;
			btnIpv6Settings.Visible = true;
			btnTerminalAuthentication.Visible = true;
			btnAiOInter.Visible = false;
			btnAiONet.Visible = false;
			global::Module1.setInternetProtocol(m_p_cConnectSettings, '2');
			global::Module1.g_cInternetProtocol = global::Module1.getInternetProtocol(m_p_cConnectSettings);
			return global::Module1.saveConnectSettings(m_p_cConnectSettings);
		}

		private unsafe int sub_changeDisplayBottomAreaLayoutAiONW()
		{
			lblAuthModeTitle.Text = "まるらくオフィス（専用ネットワーク）";
			lblAuthModeTitle.Top = bgLoginIpv6.Top + 31;
			btnAiOOn.Visible = false;
			// The two AiO modes differ only in the title and in which of btnAiOInter or btnAiONet
			// is visible, so each mode's button switches to the other mode.
			btnAiOOff.Visible = true;
			btnWestOn.Visible = false;
			btnWestOff.Visible = false;
			btnAiOOn.Left = 60;
			btnLineAuthentication.Visible = false;
			lblIpv6Message.Visible = false;
			btnIpv6Settings.Visible = false;
			btnTerminalAuthentication.Visible = false;
			btnAiOInter.Visible = true;
			btnAiONet.Visible = false;
			global::Module1.setInternetProtocol(m_p_cConnectSettings, '3');
			global::Module1.g_cInternetProtocol = global::Module1.getInternetProtocol(m_p_cConnectSettings);
			return global::Module1.saveConnectSettings(m_p_cConnectSettings);
		}

		private unsafe int sub_changeDisplayBottomAreaLayoutAiOIN()
		{
			lblAuthModeTitle.Text = "まるらくオフィス（インターネット）";
			lblAuthModeTitle.Top = bgLoginIpv6.Top + 31;
			btnAiOOn.Visible = false;
			btnAiOOff.Visible = true;
			btnWestOn.Visible = false;
			btnWestOff.Visible = false;
			btnAiOOn.Left = 60;
			btnLineAuthentication.Visible = false;
			lblIpv6Message.Visible = false;
			btnIpv6Settings.Visible = false;
			btnTerminalAuthentication.Visible = false;
			btnAiOInter.Visible = false;
			btnAiONet.Visible = true;
			global::Module1.setInternetProtocol(m_p_cConnectSettings, '4');
			global::Module1.g_cInternetProtocol = global::Module1.getInternetProtocol(m_p_cConnectSettings);
			return global::Module1.saveConnectSettings(m_p_cConnectSettings);
		}

		private unsafe int sub_changeDisplayBottomAreaLayoutWest()
		{
			lblAuthModeTitle.Text = "回線認証（IPv6）モード[西エリア]";
			lblAuthModeTitle.Top = bgLoginIpv6.Top + 14;
			btnAiOOn.Visible = false;
			btnAiOOff.Visible = false;
			btnWestOn.Visible = false;
			// Mode '5' keeps the IPv6 settings controls visible and shows only btnWestOff, which
			// returns the panel to mode '2'.
			btnWestOff.Visible = true;
			btnAiOOn.Left = 60;
			btnLineAuthentication.Visible = false;
			lblIpv6Message.Visible = true;
			btnIpv6Settings.Visible = true;
			btnTerminalAuthentication.Visible = false;
			btnAiOInter.Visible = false;
			btnAiONet.Visible = false;
			global::Module1.setInternetProtocol(m_p_cConnectSettings, '5');
			global::Module1.g_cInternetProtocol = global::Module1.getInternetProtocol(m_p_cConnectSettings);
			return global::Module1.saveConnectSettings(m_p_cConnectSettings);
		}
    }
}
