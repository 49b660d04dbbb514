/*
 * Shows a login-lock notice giving the minutes left until the lock lifts. The caller sets the time
 * with setAccountRemainingTime before the form loads, and the Load handler writes that number into
 * the message label once. The constructor builds the controls and the return button's images,
 * disposing the form if any step throws.
 */
using System;
using System.Drawing;

namespace VELRINIX
{
    /// <summary>
    /// ログインロック通知画面
    /// </summary>
    public class VELRINIXLoginLockForm : VELRINIXExForm
    {
        /// <summary>背景画像</summary>
        private System.Windows.Forms.PictureBox bgLogin;
        /// <summary>ログイン画面へ戻るボタン</summary>
        private VELRINIX.VELRINIXImageButton btnToLogin;
        /// <summary>ロック解除までの残り時間メッセージ</summary>
        private VELRINIX.VELRINIXLabel lblCaptchaMessage;
        private VELRINIX.VELRINIXLabel lblMessage;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Remaining lock minutes; stays 0 if never set, so the message then reads 0 minutes.
        /// </summary>
        private int m_iAccountRemainingTime;
        /// <summary>
        /// コンストラクタ処理
        /// </summary>
        public VELRINIXLoginLockForm()
        {
            // Stays true until every constructor step has succeeded, so an exception from
            // InitializeComponent or the image loading leaves the half-built form disposed by the
            // finally block.
            bool dispose = true;
    try
            {
                //
                // Windows フォーム デザイナ サポートに必要です。
                //
                this.InitializeComponent();
                this.m_iAccountRemainingTime = 0;
                //
                // ボタン背景画像設定
                //
                this.btnToLogin.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonToLogin.png"));
                this.btnToLogin.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonToLoginOver.png"));
                dispose = false;
            }
            finally
            {
                if(dispose) this.Dispose();
            }
        }

        /// <summary>
        /// アカウントロック解除残り時間を設定する
        /// </summary>
        /// <param name="iAccountRemainingTime">残り時間</param>
        public void setAccountRemainingTime(int iAccountRemainingTime)
        {
            // Only read in the Load handler, so a call after the form has loaded does not change
            // the shown text.
            m_iAccountRemainingTime = iAccountRemainingTime;
        }

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if( components != null )
                        components.Dispose();
                }
                finally
                {
                    // Base cleanup sits in finally so it still runs if disposing the component
                    // container throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #region Windows フォーム デザイナ生成コード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXLoginLockForm));
            this.bgLogin = new System.Windows.Forms.PictureBox();
            this.btnToLogin = new VELRINIX.VELRINIXImageButton();
            this.lblCaptchaMessage = new VELRINIX.VELRINIXLabel();
            this.lblMessage = new VELRINIX.VELRINIXLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bgLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // bgLogin
            // 
            this.bgLogin.Image = ((System.Drawing.Image)(resources.GetObject("bgLogin.Image")));
            this.bgLogin.Location = new System.Drawing.Point(64, 40);
            this.bgLogin.Name = "bgLogin";
            this.bgLogin.Size = new System.Drawing.Size(550, 222);
            this.bgLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bgLogin.TabIndex = 18;
            this.bgLogin.TabStop = false;
            // 
            // btnToLogin
            // 
            this.btnToLogin.AutoSize = true;
            this.btnToLogin.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnToLogin.BackColor = System.Drawing.Color.White;
            this.btnToLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToLogin.FlatAppearance.BorderSize = 0;
            this.btnToLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnToLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnToLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToLogin.Image = ((System.Drawing.Image)(resources.GetObject("btnToLogin.Image")));
            this.btnToLogin.ImageHover = null;
            this.btnToLogin.ImageInvalid = null;
            this.btnToLogin.ImageNormal = null;
            this.btnToLogin.Location = new System.Drawing.Point(268, 198);
            this.btnToLogin.Margin = new System.Windows.Forms.Padding(0);
            this.btnToLogin.Name = "btnToLogin";
            this.btnToLogin.Size = new System.Drawing.Size(158, 43);
            this.btnToLogin.TabIndex = 19;
            this.btnToLogin.UseVisualStyleBackColor = false;
            this.btnToLogin.Click += new System.EventHandler(this.btnToLogin_Click);
            // 
            // lblCaptchaMessage
            // 
            this.lblCaptchaMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblCaptchaMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCaptchaMessage.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblCaptchaMessage.Location = new System.Drawing.Point(208, 119);
            this.lblCaptchaMessage.Multiline = true;
            this.lblCaptchaMessage.Name = "lblCaptchaMessage";
            this.lblCaptchaMessage.ReadOnly = true;
            this.lblCaptchaMessage.Size = new System.Drawing.Size(270, 30);
            this.lblCaptchaMessage.TabIndex = 24;
            this.lblCaptchaMessage.TabStop = false;
            this.lblCaptchaMessage.Text = "入力されたログインIDはロックされています。\r\nロックは「__TIME__分」後に解除されます。";
            this.lblCaptchaMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(85, 61);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ReadOnly = true;
            this.lblMessage.Size = new System.Drawing.Size(100, 14);
            this.lblMessage.TabIndex = 25;
            this.lblMessage.TabStop = false;
            this.lblMessage.Text = "ログインロック中";
            // 
            // VELRINIXLoginLockForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblCaptchaMessage);
            this.Controls.Add(this.btnToLogin);
            this.Controls.Add(this.bgLogin);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXLoginLockForm";
            this.ShowIcon = true;
            this.Text = "自動バックアップ専用ツール";
            this.Load += new System.EventHandler(this.VELRINIXLoginLockForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bgLogin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// フォーム表示イベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VELRINIXLoginLockForm_Load(object sender, System.EventArgs e)
        {
            // For example, a value of 30 turns the second line into "ロックは「30分」後に解除されます。"; the
            // placeholder is gone afterwards, so the number is only written once.
            lblCaptchaMessage.Text = lblCaptchaMessage.Text.Replace("__TIME__", Convert.ToString(this.m_iAccountRemainingTime));
        }

        /// <summary>
        /// ログインボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToLogin_Click(object sender, System.EventArgs e)
        {
            closeSelf(false);
        }
    }
}
