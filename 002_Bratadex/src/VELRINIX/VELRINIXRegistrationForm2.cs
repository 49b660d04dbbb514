/*
 * Runs the second registration screen, where the user enters a new login ID, a new password, a
 * mail address and two secret hints with answers. When the form is shown, it fills in the mail
 * address from the login data and starts a background fetch; the completion event fills both hint
 * combo boxes or handles an error code. Every input change re-runs IsFilled to enable or disable
 * Next. openRegistrationForm3 passes the settings pointers, context, zip thread and registration
 * buffer to the next screen, and closedRegistrationForm3 decides whether this form reappears or
 * closes. m_bAppExit connects these paths to FormClosing, which runs application shutdown only
 * while the flag is true.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Runtime.ExceptionServices;
using DalbeNo;

/**
 * 登録情報入力画面(PRO版新規登録２)
 */

namespace VELRINIX
{
    public partial class VELRINIXRegistrationForm2 : VELRINIXExForm
    {
        // 親クラスへ渡すためのすべてのデータ格納用(暗号化が必要なデータは暗号化してある)
        public ApplicationContext m_ac;         // アプリケーションのコンテキスト情報クラスのインスタンス
        /// <summary>
        /// Supplied by the opener through ZipThread and passed on to the next screen. FormClosing
        /// checks it for a running backup and runs application shutdown only when it is non-null.
        /// </summary>
        public CBratadexZipThread m_BratadexZipThread;    // バックアップ実行用スレッド
        /// <summary>
        /// Created in the constructor and started from the Shown handler. Its
        /// OnQuestionListComposed event delivers the result code and question list to this form.
        /// </summary>
        public Bratadex.VELRINIXThread.CGetQuestionsThread m_GetQuestionsThread;  // 秘密の質問取得スレッド
        /// <summary>
        /// Not filled here; openRegistrationForm3 passes the same reference on to the next screen's
        /// Registration property.
        /// </summary>
        public Bratadex.VELRINIXData.CRegistration m_Registration; // 登録情報(バッファ)
        public VELRINIXExForm m_frm1;
        /// <summary>
        /// Created lazily by openRegistrationForm3. closedRegistrationForm3 disposes it and sets it
        /// back to null, so each opening after a close builds a fresh instance.
        /// </summary>
        public VELRINIXExForm m_frm3;
        /// <summary>
        /// True from construction, which makes a close run the shutdown path in FormClosing.
        /// closedRegistrationForm3 clears it before calling closeSelf, so that hand-off to another
        /// screen does not also shut the application down.
        /// </summary>
        public bool m_bAppExit;  // アプリケーション終了フラグ

        private PictureBox picBack;
        private Label lblTitle;
        private Label lblNotice;
        private Label lblCaution;
        private Panel pnlInputForm;
        private VELRINIXImageButton btnNext;
        private Label lblNewLoginId;
        private TextBox txtNewLoginId;
        private Label lblNewLoginIdComment;
        private Label lblNewPassword;
        private TextBox txtNewPassword;
        private Label lblNewPasswordComment;
        /// <summary>
        /// Paste-blocking box: its OnPasteKeyPressed event shows an error instead of accepting the
        /// paste, and the designer also turns off its shortcuts.
        /// </summary>
        private Bratadex.Ctrl.CBlockPasteTextBox txtNewPasswordConfirmation;
        private Label lblNewPasswordConfirmationComment;
        private Label lblMailAddress;
        private TextBox txtMailAddress;
        /// <summary>
        /// Same paste-blocking control as the password confirmation, so the mail address must be
        /// typed twice rather than copied.
        /// </summary>
        private Bratadex.Ctrl.CBlockPasteTextBox txtMailAddressConfirmation;
        private Label lblMailAddressConfirmationComment;
        private Label lblHint1;
        private ComboBox cmbHint1;
        private Label lblAnswer1;
        private TextBox txtAnswer1;
        private Label lblAnswer1Comment;
        private Label lblHint2;
        private ComboBox cmbHint2;
        private Label lblAnswer2;
        private TextBox txtAnswer2;
        private Label lblAnswer2Comment;
        private PictureBox picQuestion;
        private Label lblWhatIsHint;
        private Label lblHintDescription;
        private PictureBox picAttention;
        /// <summary>
        /// Balloon tip on the new-password box; toolTipPasswordSetting re-applies its delays after
        /// the form is shown.
        /// </summary>
        private ToolTip toolTipPassword;
        /// <summary>
        /// Owns designer-created components such as the tooltip; DisposeComponents releases it.
        /// </summary>
        private IContainer components;

        /**
	     * デフォルトコンストラクタ
	     * <br><b>Histroy:</b><br>
	     * ・2010/08/08 ADD START
	     */
        public VELRINIXRegistrationForm2() : base()
        {
            // Stays false until every step below succeeds. If any step throws, for example a
            // missing resource name making GetManifestResourceStream return null so the Bitmap
            // constructor throws, the finally block disposes the base form before the exception
            // propagates.
            bool bInitialized = false;
            try
            {
                InitializeComponent();

                //背景画像
                this.BackgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("bgForm.png"));
                // Runtime images are read by manifest resource name and replace the images the
                // designer set, so each name must exist in the executing assembly.
                picBack.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("bgRegist.png"));
                //img
                picAttention.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgAttention2.png"));
                
                //figure button
                btnNext.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
                btnNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
                btnNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
                picQuestion.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnQuestion.png"));

                //バッファのインスタンス変数初期化
                m_GetQuestionsThread = new Bratadex.VELRINIXThread.CGetQuestionsThread();
                m_Registration = null;
                m_frm1 = null;
                m_frm3 = null;
                // Defaults to closing the application when this form closes; see
                // closedRegistrationForm3 for the one place that clears it.
                m_bAppExit = true;

                //イベントハンドラの定義
                txtNewLoginId.TextChanged += new EventHandler(txtNewLoginId_TextChanged);
                txtNewPassword.TextChanged += new EventHandler(txtNewPassword_TextChanged);
                txtNewPasswordConfirmation.TextChanged += new EventHandler(txtNewPasswordConfirmation_TextChanged);
                txtNewPasswordConfirmation.OnPasteKeyPressed += new EventHandler(txtNewPasswordConfirmation_OnPasteKeyPressed);
                txtMailAddress.TextChanged += new EventHandler(txtMailAddress_TextChanged);
                txtMailAddressConfirmation.TextChanged += new EventHandler(txtMailAddressConfirmation_TextChanged);
                txtMailAddressConfirmation.OnPasteKeyPressed += new EventHandler(txtMailAddressConfirmation_OnPasteKeyPressed);
                cmbHint1.TextChanged += new EventHandler(cmbHint1_TextChanged);
                txtAnswer1.TextChanged += new EventHandler(txtAnswer1_TextChanged);
                cmbHint2.TextChanged += new EventHandler(cmbHint2_TextChanged);
                txtAnswer2.TextChanged += new EventHandler(txtAnswer2_TextChanged);
                // Subscribed before the form can be shown, so the result of the fetch started in
                // the Shown handler is not missed.
                m_GetQuestionsThread.OnQuestionListComposed += new Bratadex.VELRINIXEventHandler.QuestionListComposedHandler(OnQuestionListComposed);
                FormClosing += new FormClosingEventHandler(VELRINIXRegistrationForm2_FormClosing);
                Shown += new EventHandler(VELRINIXRegistrationForm2_Shown);
                bInitialized = true;
            }
            finally
            {
                // base.Dispose(true) runs only on the failure path; after normal construction the
                // form stays alive and is disposed later through the Dispose override.
                if (!bInitialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /**
	     * m_ac アクセサ
	     * <br><b>Note   :</b><br>
	     * ・m_acの取得/設定をする
	     * <br><b>Histroy:</b><br>
	     * ・2010/08/18 ADD START
	     */
        public ApplicationContext ApplicationContext
        {
            get { return this.m_ac; }
            set { this.m_ac = value; }
        }

        /**
	     * m_BratadexZipThread アクセサ
	     * <br><b>Note   :</b><br>
	     * ・m_BratadexZipThreadの取得/設定をする
	     * <br><b>Histroy:</b><br>
	     * ・2010/08/18 ADD START
	     */
        public CBratadexZipThread ZipThread
        {
            // The same reference is handed to the next screen in openRegistrationForm3 and checked
            // with IsBusy in FormClosing.
            get { return this.m_BratadexZipThread; }
            set { this.m_BratadexZipThread = value; }
        }

        /**
	     * m_frm1 アクセサ
	     * <br><b>Note   :</b><br>
	     * ・m_frm1の取得/設定をする
	     * <br><b>Histroy:</b><br>
	     * ・2010/08/18 ADD START
	     */
        public VELRINIXExForm Form1
        {
            get { return this.m_frm1; }
            set { this.m_frm1 = value; }
        }

        /**
	     * m_frm3 アクセサ
	     * <br><b>Note   :</b><br>
	     * ・m_frm3の取得/設定をする
	     * <br><b>Histroy:</b><br>
	     * ・2010/08/12 ADD START
	     */
        public VELRINIXExForm Form3
        {
            get { return this.m_frm3; }
            set { this.m_frm3 = value; }
        }

        /**
         * 必須入力項目が入力されているか確認する
	     * <br><b>param  :</b><br>
	     * ・なし
	     * <br><b>return :</b><br>
	     * ・true:すべて入力されている false:入力されていない項目がある 
         * <br><b>Histroy:</b><br>
         * ・2010/08/08 ADD START
         */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsFilled()
        {
            // Checks run in screen order and the first empty field returns false. Text boxes must
            // have TextLength above zero, and combo boxes need SelectedIndex of zero or more;
            // content, length limits and whether the confirmation matches are not checked here.
            // Example: every box filled but cmbHint2 not chosen gives SelectedIndex -1, so the
            // result is false and Next stays disabled.
            bool bRet = false;

            //新しいログインID
            if (this.txtNewLoginId.TextLength == 0) { return bRet; }

            //新しいパスワード
            if (this.txtNewPassword.TextLength == 0) { return bRet; }

            //新しいパスワード(確認)
            if (this.txtNewPasswordConfirmation.TextLength == 0) { return bRet; }

            //メールアドレス
            if (this.txtMailAddress.TextLength == 0) { return bRet; }

            //メールアドレス(確認)
            if (this.txtMailAddressConfirmation.TextLength == 0) { return bRet; }

            //秘密の質問ヒント１
            if (this.cmbHint1.SelectedIndex < 0) { return bRet; }

            //秘密の質問答え１
            if (this.txtAnswer1.TextLength == 0) { return bRet; }

            //秘密の質問ヒント２
            if (this.cmbHint2.SelectedIndex < 0) { return bRet; }

            //秘密の質問答え２
            if (this.txtAnswer2.TextLength == 0) { return bRet; }

            return bRet = true;
        }

        /**
         * 登録情報入力3を開く
	     * <br><b>param  :</b><br>
	     * ・なし
	     * <br><b>return :</b><br>
	     * ・なし
         * <br><b>Histroy:</b><br>
         * ・2010/08/08 ADD START
         */
        unsafe public void openRegistrationForm3()
        {
            // The next screen is reused if one is still held; otherwise a new one is created here.
            if (this.m_frm3 == null)
            {
                this.m_frm3 = new VELRINIXRegistrationForm3();
            }
            // Order matters: the closed handler is attached and position, pointers and shared
            // objects are copied before showSelf. UpdateCtrlValue runs only after showSelf
            // returns.
            VELRINIXRegistrationForm3 frm3 = (VELRINIXRegistrationForm3)m_frm3;
            frm3.FormClosed += new FormClosedEventHandler(closedRegistrationForm3);
            Point pos = Location;
            frm3.setLocation(pos);
            frm3.setLoginSettings(m_p_cLoginSettings);
            frm3.setLoginData(m_p_cLoginData);
            frm3.setBackupSettings(m_p_cBackupSettings);
            frm3.setWidgetSettings(m_p_cWidgetSettings);
            frm3.setNoticeSettings(m_p_cNoticeSettings);
            frm3.setConnectSettings(m_p_cConnectSettings);
            frm3.setClientData(m_p_cClientData);
            frm3.setForceLogout(m_p_bForceLogout);

            // The back-reference lets the next screen reach this form, and context, zip thread and
            // registration buffer are passed as the same references, not copies.
            frm3.Form2 = this;
            frm3.ApplicationContext = this.m_ac;
            frm3.ZipThread = this.m_BratadexZipThread;
            frm3.Registration = this.m_Registration;

            frm3.showSelf();        // ここで無限ループに突入する
            frm3.UpdateCtrlValue();
        }

        /**
         * ペーストで入力された確認項目用、確認テキストボックスをクリアする
	     * <br><b>param  :</b><br>
	     * ・なし
	     * <br><b>return :</b><br>
	     * ・なし
         * <br><b>Histroy:</b><br>
         * ・2010/08/30 ADD START
         */
        public void EraseConfirmationText()
        {
            // If these boxes held text, clearing them raises TextChanged, so IsFilled returns
            // false and Next becomes disabled until both are typed again.
            this.txtNewPasswordConfirmation.Text = "";
            this.txtMailAddressConfirmation.Text = "";
        }

        private void toolTipPasswordSetting()
        {
            // Repeats the delays the designer already sets on this tooltip; it is called from the
            // Shown handler after the question fetch starts.
            toolTipPassword.AutomaticDelay = 6000;
            toolTipPassword.InitialDelay = 1;
            toolTipPassword.ReshowDelay = 1;

        }

        /**
         * 画面がアクティブになったら発生するイベントハンドラ
	     * <br><b>param  :</b><br>
	     * ・なし
	     * <br><b>return :</b><br>
	     * ・なし
         * <br><b>Histroy:</b><br>
         * ・2010/08/08 ADD START
         */
        unsafe protected void VELRINIXRegistrationForm2_Shown(object sender, EventArgs e)
        {
            // Everything in this handler depends on login data: with a null pointer the mail box
            // stays empty, no question fetch starts, and both hint combos stay empty. Next can
            // then never become enabled.
            LoginData* pLoginData = m_p_cLoginData;
            if (pLoginData != null)
            {
                this.txtMailAddress.Text = new string(Module1.getLoginName(pLoginData));
                // The fetch runs asynchronously; the combo boxes are filled later by
                // OnQuestionListComposed.
                this.m_GetQuestionsThread.AsyncDo(m_p_cConnectSettings, m_p_cClientData, m_p_cLoginData);
                toolTipPasswordSetting();

            }
        }


        /**
         * 画面が閉じられるときに発生するイベントハンドラ
	     * <br><b>param  :</b><br>
	     * ・なし
	     * <br><b>return :</b><br>
	     * ・なし
         * <br><b>Histroy:</b><br>
         * ・2010/08/08 ADD START
         */
        unsafe protected void VELRINIXRegistrationForm2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // False only after closedRegistrationForm3 handed off to another screen, so that close
            // skips the backup check and shutdown.
            if (m_bAppExit != true)    // アプリケーションを閉じずに、途中でフォームが閉じられた
            {
                return;
            }
            
            // バックアップ実行中だったら、警告して、バックアップを終了させる
            CBratadexZipThread ZipThread = m_BratadexZipThread;
            // With no zip thread attached, this handler does nothing more and neither
            // exitApplication is called.
            if (ZipThread != null)
            {
                // If a backup is running, the user must confirm before it is cancelled. Declining
                // returns here without cancelling the backup and without calling exitApplication,
                // and keeps the window open when the user closed it (closeSelf hides it first).
                if (ZipThread.IsBusy() == true)
                {
                    if (VELRINIXCommon.displayWarningConfirm(new string(Module1.getErrorMessage(3103))) != true)
                    {
                        // Cancel follows Visible: a visible window stays open, and a hidden one is
                        // allowed to finish closing.
                        e.Cancel = Visible;
                        return;
                    }
                    // Reached only after the user confirms the warning for code 3103; the running
                    // backup is cancelled before shutdown starts.
                    m_BratadexZipThread.Cancel();
                }

                // アプリケーションを終了する
                ApplicationContext ac = m_ac;
                // The application context is cast to VELRINIXApp so the app-level shutdown runs.
                // With no context, the form's own exitApplication is used.
                if (ac != null)
                {
                    ((VELRINIXApp)ac).exitApplication();
                }
                else
                {
                    exitApplication();
                }
            }
        }

        /**
         * 登録情報入力3が閉じられたら発生するイベントハンドラ
	     * <br><b>param  :</b><br>
	     * ・なし
	     * <br><b>return :</b><br>
	     * ・なし
         * <br><b>Histroy:</b><br>
         * ・ADD START
         */
        protected void closedRegistrationForm3(object sender, FormClosedEventArgs e)
        {
            // The close event can arrive after this form is already disposed; touching Location or
            // m_frm3 then would fail, so nothing is done.
            if (IsDisposed == true)
            {
                return;
            }

            // 次の画面が閉じたら、現画面の位置を次の画面に寄せる
            Point pos = m_frm3.getLocation();
            // This form takes the next screen's final position, so the window does not appear to
            // jump when it reappears or closes.
            Location = pos;

            // 他画面を開いた場合に、この画面を終了させるかどうか判定
            if (m_frm3.getParentClose() == true)
            {
                // 他画面を開いたので、終了フラグを落とす
                m_bAppExit = false;

                //終了指示が画面IDで渡された場合
                if (m_frm3.getOpenFormId() != 0)
                {
                    //初期画面を開くので、アプリを終了しない
                    closeSelf(false,m_frm3.getOpenFormId());  // 他画面呼び出し時なので、呼出し元は閉じずに終了する
                }
                else
                {
                    // A zero form ID means no target screen was named, so the form closes with
                    // true, unlike the form-ID branch above.
                    closeSelf(true);
                }

            }
            else
            {
                // The next screen closed without asking its parent to close, so this form is shown
                // again for further input.
                showSelf();
            }

            // 次の画面を破棄する
            VELRINIXExForm frm = m_frm3;
            // Disposal happens after the decisions above, because they still read position, close
            // flag and form ID from m_frm3. Clearing the field makes the next
            // openRegistrationForm3 create a new screen.
            if (null != frm)
            {
                frm.Dispose();
                m_frm3 = null;
            }
        }


        /**
	     * 新ログインＩＤ：テキスト変更時イベントハンドラ
	     * <br><b>Note   :</b><br>
	     * ・新ログイン情報に変更が入ったら、反映する 
	     * <br><b>Histroy:</b><br>
	     * ・2010/12/21 ADD START
	     */
        protected void txtNewLoginId_TextChanged(object sender, EventArgs e)
        {
            // Every change handler below uses this same one-line rule.
            this.btnNext.Enabled =this.IsFilled();
        }

        /**
	     * 新パスワード：テキスト変更時イベントハンドラ
	     * <br><b>Note   :</b><br>
	     * ・新ログイン情報に変更が入ったら、反映する 
	     * <br><b>Histroy:</b><br>
	     * ・2010/12/21 ADD START
	     */
        protected void txtNewPassword_TextChanged(object sender, EventArgs e)
        {
            this.btnNext.Enabled = this.IsFilled(); ;
        }

        /**
	     * 新パスワード(確認)：テキスト変更時イベントハンドラ
	     * <br><b>Note   :</b><br>
	     * ・新ログイン情報に変更が入ったら、反映する 
	     * <br><b>Histroy:</b><br>
	     * ・2010/12/21 ADD START
	     */
        protected void txtNewPasswordConfirmation_TextChanged(object sender, EventArgs e)
        {
            this.btnNext.Enabled = this.IsFilled();
        }

        /**
	     * 新パスワード(確認)：ペースト入力禁止メッセージ表示イベントハンドラ
	     * <br><b>Note   :</b><br>
	     * ・ペースト入力禁止のメッセージ表示 
	     * <br><b>Histroy:</b><br>
	     * ・2011/04/21 ADD START
	     */
        protected void txtNewPasswordConfirmation_OnPasteKeyPressed(object sender, EventArgs e)
        {
            // Raised by the paste-blocking box when a paste is attempted; the error code shown
            // differs from the mail confirmation box's code.
            VELRINIXCommon.displayError((int)VELRINIXExCode.E_3306);
        }

        /**
	     * メールアドレス：テキスト変更時イベントハンドラ
	     * <br><b>Note   :</b><br>
	     * ・新ログイン情報に変更が入ったら、反映する 
	     * <br><b>Histroy:</b><br>
	     * ・2010/12/21 ADD START
	     */
        protected void txtMailAddress_TextChanged(object sender, EventArgs e)
        {
            this.btnNext.Enabled = this.IsFilled();
        }

        /**
	     * メールアドレス(確認)：テキスト変更時イベントハンドラ
	     * <br><b>Note   :</b><br>
	     * ・新ログイン情報に変更が入ったら、反映する 
	     * <br><b>Histroy:</b><br>
	     * ・2010/12/21 ADD START
	     */
        protected void txtMailAddressConfirmation_TextChanged(object sender, EventArgs e)
        {
            this.btnNext.Enabled = this.IsFilled();
        }

        /**
	     * メールアドレス(確認)：ペースト入力禁止メッセージ表示イベントハンドラ
	     * <br><b>Note   :</b><br>
	     * ・ペースト入力禁止のメッセージ表示 
	     * <br><b>Histroy:</b><br>
	     * ・2010/12/21 ADD START
	     */
        protected void txtMailAddressConfirmation_OnPasteKeyPressed(object sender, EventArgs e)
        {
            // Same mechanism as the password confirmation, with its own error code.
            VELRINIXCommon.displayError((int)VELRINIXExCode.E_3310);
        }

        /**
	     * 秘密の質問ヒント１：テキスト変更時イベントハンドラ
	     * <br><b>Note   :</b><br>
	     * ・新ログイン情報に変更が入ったら、反映する 
	     * <br><b>Histroy:</b><br>
	     * ・2010/12/21 ADD START
	     */
        protected void cmbHint1_TextChanged(object sender, EventArgs e)
        {
            // The combo uses DropDownList style, so its text changes only when the selection
            // changes, which IsFilled reads through SelectedIndex.
            this.btnNext.Enabled = this.IsFilled();
        }

        /**
	     * 秘密の答え１：テキスト変更時イベントハンドラ
	     * <br><b>Note   :</b><br>
	     * ・新ログイン情報に変更が入ったら、反映する 
	     * <br><b>Histroy:</b><br>
	     * ・2010/12/21 ADD START
	     */
        protected void txtAnswer1_TextChanged(object sender, EventArgs e)
        {
            this.btnNext.Enabled = this.IsFilled();
        }

        /**
	     * 秘密の質問ヒント２：テキスト変更時イベントハンドラ
	     * <br><b>Note   :</b><br>
	     * ・新ログイン情報に変更が入ったら、反映する 
	     * <br><b>Histroy:</b><br>
	     * ・2010/12/21 ADD START
	     */
        protected void cmbHint2_TextChanged(object sender, EventArgs e)
        {
            this.btnNext.Enabled = this.IsFilled();
        }

        /**
	     * 秘密の答え２：テキスト変更時イベントハンドラ
	     * <br><b>Note   :</b><br>
	     * ・新ログイン情報に変更が入ったら、反映する 
	     * <br><b>Histroy:</b><br>
	     * ・2010/12/21 ADD START
	     */
        protected void txtAnswer2_TextChanged(object sender, EventArgs e)
        {
            this.btnNext.Enabled = this.IsFilled();
        }

        /**
         * 秘密の質問取得スレッドが終了したら、呼ばれるイベントハンドラ
	     * <br><b>param  :</b><br>
	     * ・なし
	     * <br><b>return :</b><br>
	     * ・なし
         * <br><b>Histroy:</b><br>
         * ・ADD START
         */
        unsafe protected void OnQuestionListComposed(object sender, Bratadex.VELRINIXEventArgs.CQuestionListComposedEventArgs e)
        {
            // On success, the form stays open with both lists filled. The three named error codes
            // show an error and then closeSelf(true, 5). Any other code, including the listed 9xxx
            // codes, only shows the error and leaves the form open with unchanged lists.
            int rc = e.RC;
            switch (rc)
            {
                case (int)VELRINIXExCode.OK:
                    // Both combos are cleared first, so a repeated result replaces entries instead
                    // of appending to them. The same question objects are then added to both lists
                    // in the same order, so both offer identical choices.
                    cmbHint1.Items.Clear();
                    cmbHint2.Items.Clear();
                    int numQues = e.QuestionList.Count;
                    Bratadex.VELRINIXData.CQuestion oQuestion;
                    for (int i = 0; i < numQues; i++)
                    {
                        oQuestion = e.QuestionList[i];
                        cmbHint1.Items.Add(oQuestion);
                        cmbHint2.Items.Add(oQuestion);
                    }
                    break;

                case (int)VELRINIXExCode.E_9006:
                    //強制ログアウト
                    if (0 == *m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(rc);
                    }
                    closeSelf(true, 5);
                    break;

                case (int)VELRINIXExCode.E_1132:
                    // バックアップ情報の取得に失敗
                    VELRINIXCommon.displayError(rc);
                    closeSelf(true, 5);
                    break;
                case (int)VELRINIXExCode.E_1133:
                    // バックアップ情報の取得に失敗
                    VELRINIXCommon.displayError(rc);
                    closeSelf(true, 5);
                    break;

                case (int)VELRINIXExCode.E_9001:
                case (int)VELRINIXExCode.E_9003:
                case (int)VELRINIXExCode.E_9004:
                case (int)VELRINIXExCode.E_9005:
                default:
                    VELRINIXCommon.displayError(rc);
                    break;
            }
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Builds the layout. btnNext starts disabled, both hint combos are DropDownList so a
        /// choice must be picked, the two confirmation boxes have shortcuts turned off, and the
        /// password box gets a balloon tooltip listing the password rules.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXRegistrationForm2));
            this.picBack = new System.Windows.Forms.PictureBox();
            this.btnNext = new VELRINIX.VELRINIXImageButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblNotice = new System.Windows.Forms.Label();
            this.lblCaution = new System.Windows.Forms.Label();
            this.pnlInputForm = new System.Windows.Forms.Panel();
            this.lblHintDescription = new System.Windows.Forms.Label();
            this.lblWhatIsHint = new System.Windows.Forms.Label();
            this.picQuestion = new System.Windows.Forms.PictureBox();
            this.lblAnswer2Comment = new System.Windows.Forms.Label();
            this.txtAnswer2 = new System.Windows.Forms.TextBox();
            this.lblAnswer2 = new System.Windows.Forms.Label();
            this.cmbHint2 = new System.Windows.Forms.ComboBox();
            this.lblHint2 = new System.Windows.Forms.Label();
            this.lblAnswer1Comment = new System.Windows.Forms.Label();
            this.txtAnswer1 = new System.Windows.Forms.TextBox();
            this.lblAnswer1 = new System.Windows.Forms.Label();
            this.cmbHint1 = new System.Windows.Forms.ComboBox();
            this.lblHint1 = new System.Windows.Forms.Label();
            this.lblMailAddressConfirmationComment = new System.Windows.Forms.Label();
            this.txtMailAddressConfirmation = new Bratadex.Ctrl.CBlockPasteTextBox();
            this.txtMailAddress = new System.Windows.Forms.TextBox();
            this.lblMailAddress = new System.Windows.Forms.Label();
            this.lblNewPasswordConfirmationComment = new System.Windows.Forms.Label();
            this.txtNewPasswordConfirmation = new Bratadex.Ctrl.CBlockPasteTextBox();
            this.lblNewPasswordComment = new System.Windows.Forms.Label();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.lblNewLoginIdComment = new System.Windows.Forms.Label();
            this.txtNewLoginId = new System.Windows.Forms.TextBox();
            this.lblNewLoginId = new System.Windows.Forms.Label();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.toolTipPassword = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.pnlInputForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQuestion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.SuspendLayout();
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.Transparent;
            this.picBack.Location = new System.Drawing.Point(72, 30);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(550, 458);
            this.picBack.TabIndex = 0;
            this.picBack.TabStop = false;
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.Enabled = false;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageHover = null;
            this.btnNext.ImageInvalid = null;
            this.btnNext.ImageNormal = null;
            this.btnNext.Location = new System.Drawing.Point(486, 507);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(138, 43);
            this.btnNext.TabIndex = 4;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(90, 50);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(173, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "本登録　基本情報入力";
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNotice.Location = new System.Drawing.Point(100, 80);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(304, 24);
            this.lblNotice.TabIndex = 1;
            this.lblNotice.Text = "お客様がご利用中のログインIDとパスワードは仮登録状態です。\r\n本登録を行いますので、以下の内容を登録してください。";
            // 
            // lblCaution
            // 
            this.lblCaution.AutoSize = true;
            this.lblCaution.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCaution.ForeColor = System.Drawing.Color.Red;
            this.lblCaution.Location = new System.Drawing.Point(150, 120);
            this.lblCaution.Name = "lblCaution";
            this.lblCaution.Size = new System.Drawing.Size(459, 60);
            this.lblCaution.TabIndex = 2;
            this.lblCaution.Text = "ログインIDとパスワードは必ず変更してください。\r\n★パスワードに関する注意事項\r\n・パスワードは他のウェブサイトと同様のものや、他者に類推されやすいもの" +
                "を使用しないでください。\r\n　例)誕生日、自身や家族の名前、辞書に載っている単語　等\r\n・パスワードは定期的に変更を行ってください。" +
                "";
            // 
            // pnlInputForm
            // 
            this.pnlInputForm.AutoScroll = true;
            this.pnlInputForm.BackColor = System.Drawing.Color.White;
            this.pnlInputForm.Controls.Add(this.lblHintDescription);
            this.pnlInputForm.Controls.Add(this.lblWhatIsHint);
            this.pnlInputForm.Controls.Add(this.picQuestion);
            this.pnlInputForm.Controls.Add(this.lblAnswer2Comment);
            this.pnlInputForm.Controls.Add(this.txtAnswer2);
            this.pnlInputForm.Controls.Add(this.lblAnswer2);
            this.pnlInputForm.Controls.Add(this.cmbHint2);
            this.pnlInputForm.Controls.Add(this.lblHint2);
            this.pnlInputForm.Controls.Add(this.lblAnswer1Comment);
            this.pnlInputForm.Controls.Add(this.txtAnswer1);
            this.pnlInputForm.Controls.Add(this.lblAnswer1);
            this.pnlInputForm.Controls.Add(this.cmbHint1);
            this.pnlInputForm.Controls.Add(this.lblHint1);
            this.pnlInputForm.Controls.Add(this.lblMailAddressConfirmationComment);
            this.pnlInputForm.Controls.Add(this.txtMailAddressConfirmation);
            this.pnlInputForm.Controls.Add(this.txtMailAddress);
            this.pnlInputForm.Controls.Add(this.lblMailAddress);
            this.pnlInputForm.Controls.Add(this.lblNewPasswordConfirmationComment);
            this.pnlInputForm.Controls.Add(this.txtNewPasswordConfirmation);
            this.pnlInputForm.Controls.Add(this.lblNewPasswordComment);
            this.pnlInputForm.Controls.Add(this.txtNewPassword);
            this.pnlInputForm.Controls.Add(this.lblNewPassword);
            this.pnlInputForm.Controls.Add(this.lblNewLoginIdComment);
            this.pnlInputForm.Controls.Add(this.txtNewLoginId);
            this.pnlInputForm.Controls.Add(this.lblNewLoginId);
            this.pnlInputForm.Location = new System.Drawing.Point(83, 191);
            this.pnlInputForm.Name = "pnlInputForm";
            this.pnlInputForm.Size = new System.Drawing.Size(529, 289);
            this.pnlInputForm.TabIndex = 3;
            // 
            // lblHintDescription
            // 
            this.lblHintDescription.AutoSize = true;
            this.lblHintDescription.Location = new System.Drawing.Point(53, 352);
            this.lblHintDescription.Name = "lblHintDescription";
            this.lblHintDescription.Size = new System.Drawing.Size(438, 12);
            this.lblHintDescription.TabIndex = 23;
            this.lblHintDescription.Text = "ログインID、パスワードを忘れた場合に備え、秘密のヒントとその答えを2通り登録が可能です。";
            // 
            // lblWhatIsHint
            // 
            this.lblWhatIsHint.AutoSize = true;
            this.lblWhatIsHint.Location = new System.Drawing.Point(53, 332);
            this.lblWhatIsHint.Name = "lblWhatIsHint";
            this.lblWhatIsHint.Size = new System.Drawing.Size(94, 12);
            this.lblWhatIsHint.TabIndex = 22;
            this.lblWhatIsHint.Text = "秘密のヒントとは？";
            // 
            // picQuestion
            // 
            this.picQuestion.BackColor = System.Drawing.Color.White;
            this.picQuestion.Image = ((System.Drawing.Image)(resources.GetObject("picQuestion.Image")));
            this.picQuestion.Location = new System.Drawing.Point(34, 332);
            this.picQuestion.Name = "picQuestion";
            this.picQuestion.Size = new System.Drawing.Size(12, 12);
            this.picQuestion.TabIndex = 41;
            this.picQuestion.TabStop = false;
            // 
            // lblAnswer2Comment
            // 
            this.lblAnswer2Comment.AutoSize = true;
            this.lblAnswer2Comment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblAnswer2Comment.Location = new System.Drawing.Point(390, 302);
            this.lblAnswer2Comment.Name = "lblAnswer2Comment";
            this.lblAnswer2Comment.Size = new System.Drawing.Size(65, 12);
            this.lblAnswer2Comment.TabIndex = 21;
            this.lblAnswer2Comment.Text = "16文字以内";
            // 
            // txtAnswer2
            // 
            this.txtAnswer2.Location = new System.Drawing.Point(111, 295);
            this.txtAnswer2.Name = "txtAnswer2";
            this.txtAnswer2.Size = new System.Drawing.Size(270, 19);
            this.txtAnswer2.TabIndex = 20;
            // 
            // lblAnswer2
            // 
            this.lblAnswer2.AutoSize = true;
            this.lblAnswer2.Location = new System.Drawing.Point(76, 302);
            this.lblAnswer2.Name = "lblAnswer2";
            this.lblAnswer2.Size = new System.Drawing.Size(28, 12);
            this.lblAnswer2.TabIndex = 19;
            this.lblAnswer2.Text = "答え:";
            // 
            // cmbHint2
            // 
            this.cmbHint2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHint2.FormattingEnabled = true;
            this.cmbHint2.Location = new System.Drawing.Point(111, 260);
            this.cmbHint2.Name = "cmbHint2";
            this.cmbHint2.Size = new System.Drawing.Size(270, 20);
            this.cmbHint2.TabIndex = 18;
            // 
            // lblHint2
            // 
            this.lblHint2.AutoSize = true;
            this.lblHint2.Location = new System.Drawing.Point(32, 268);
            this.lblHint2.Name = "lblHint2";
            this.lblHint2.Size = new System.Drawing.Size(72, 12);
            this.lblHint2.TabIndex = 17;
            this.lblHint2.Text = "秘密のヒント2:";
            // 
            // lblAnswer1Comment
            // 
            this.lblAnswer1Comment.AutoSize = true;
            this.lblAnswer1Comment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblAnswer1Comment.Location = new System.Drawing.Point(390, 233);
            this.lblAnswer1Comment.Name = "lblAnswer1Comment";
            this.lblAnswer1Comment.Size = new System.Drawing.Size(65, 12);
            this.lblAnswer1Comment.TabIndex = 16;
            this.lblAnswer1Comment.Text = "16文字以内";
            // 
            // txtAnswer1
            // 
            this.txtAnswer1.Location = new System.Drawing.Point(111, 226);
            this.txtAnswer1.Name = "txtAnswer1";
            this.txtAnswer1.Size = new System.Drawing.Size(270, 19);
            this.txtAnswer1.TabIndex = 15;
            // 
            // lblAnswer1
            // 
            this.lblAnswer1.AutoSize = true;
            this.lblAnswer1.Location = new System.Drawing.Point(76, 233);
            this.lblAnswer1.Name = "lblAnswer1";
            this.lblAnswer1.Size = new System.Drawing.Size(28, 12);
            this.lblAnswer1.TabIndex = 14;
            this.lblAnswer1.Text = "答え:";
            // 
            // cmbHint1
            // 
            this.cmbHint1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHint1.FormattingEnabled = true;
            this.cmbHint1.Location = new System.Drawing.Point(111, 191);
            this.cmbHint1.Name = "cmbHint1";
            this.cmbHint1.Size = new System.Drawing.Size(270, 20);
            this.cmbHint1.TabIndex = 13;
            // 
            // lblHint1
            // 
            this.lblHint1.AutoSize = true;
            this.lblHint1.Location = new System.Drawing.Point(32, 199);
            this.lblHint1.Name = "lblHint1";
            this.lblHint1.Size = new System.Drawing.Size(72, 12);
            this.lblHint1.TabIndex = 12;
            this.lblHint1.Text = "秘密のヒント1:";
            // 
            // lblMailAddressConfirmationComment
            // 
            this.lblMailAddressConfirmationComment.AutoSize = true;
            this.lblMailAddressConfirmationComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblMailAddressConfirmationComment.Location = new System.Drawing.Point(298, 164);
            this.lblMailAddressConfirmationComment.Name = "lblMailAddressConfirmationComment";
            this.lblMailAddressConfirmationComment.Size = new System.Drawing.Size(165, 12);
            this.lblMailAddressConfirmationComment.TabIndex = 11;
            this.lblMailAddressConfirmationComment.Text = "確認のため再度入力してください。";
            // 
            // txtMailAddressConfirmation
            // 
            this.txtMailAddressConfirmation.Location = new System.Drawing.Point(111, 157);
            this.txtMailAddressConfirmation.Name = "txtMailAddressConfirmation";
            this.txtMailAddressConfirmation.ShortcutsEnabled = false;
            this.txtMailAddressConfirmation.Size = new System.Drawing.Size(180, 19);
            this.txtMailAddressConfirmation.TabIndex = 10;
            // 
            // txtMailAddress
            // 
            this.txtMailAddress.Location = new System.Drawing.Point(111, 123);
            this.txtMailAddress.Name = "txtMailAddress";
            this.txtMailAddress.Size = new System.Drawing.Size(180, 19);
            this.txtMailAddress.TabIndex = 9;
            // 
            // lblMailAddress
            // 
            this.lblMailAddress.AutoSize = true;
            this.lblMailAddress.Location = new System.Drawing.Point(33, 130);
            this.lblMailAddress.Name = "lblMailAddress";
            this.lblMailAddress.Size = new System.Drawing.Size(71, 12);
            this.lblMailAddress.TabIndex = 8;
            this.lblMailAddress.Text = "メールアドレス:";
            // 
            // lblNewPasswordConfirmationComment
            // 
            this.lblNewPasswordConfirmationComment.AutoSize = true;
            this.lblNewPasswordConfirmationComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewPasswordConfirmationComment.Location = new System.Drawing.Point(298, 96);
            this.lblNewPasswordConfirmationComment.Name = "lblNewPasswordConfirmationComment";
            this.lblNewPasswordConfirmationComment.Size = new System.Drawing.Size(165, 12);
            this.lblNewPasswordConfirmationComment.TabIndex = 7;
            this.lblNewPasswordConfirmationComment.Text = "確認のため再度入力してください。";
            // 
            // txtNewPasswordConfirmation
            // 
            this.txtNewPasswordConfirmation.Location = new System.Drawing.Point(111, 89);
            this.txtNewPasswordConfirmation.Name = "txtNewPasswordConfirmation";
            this.txtNewPasswordConfirmation.PasswordChar = '*';
            this.txtNewPasswordConfirmation.ShortcutsEnabled = false;
            this.txtNewPasswordConfirmation.Size = new System.Drawing.Size(180, 19);
            this.txtNewPasswordConfirmation.TabIndex = 6;
            // 
            // lblNewPasswordComment
            // 
            this.lblNewPasswordComment.AutoSize = true;
            this.lblNewPasswordComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewPasswordComment.Location = new System.Drawing.Point(298, 62);
            this.lblNewPasswordComment.Name = "lblNewPasswordComment";
            this.lblNewPasswordComment.Size = new System.Drawing.Size(168, 12);
            this.lblNewPasswordComment.TabIndex = 5;
            this.lblNewPasswordComment.Text = "半角英数字のみ 8～32文字以内";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(111, 55);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Size = new System.Drawing.Size(180, 19);
            this.txtNewPassword.TabIndex = 4;
            this.toolTipPassword.SetToolTip(this.txtNewPassword, "・8文字以上32文字以内で入力してください。\r\n・半角英数大小文字の中から複数種類(2種類以上）使用してくだ" +
                    "さい。\r\n・パスワードにログインIDを含まないでください。\r\n・一般的な英単語を含んだパスワードは使用できません。\r\n・同一文字" +
                    "や4つ以上連続する文字を使用しないでください。\r\n　例）0000、1234、abcd　等");
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Location = new System.Drawing.Point(19, 62);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(85, 12);
            this.lblNewPassword.TabIndex = 3;
            this.lblNewPassword.Text = "新しいパスワード:";
            // 
            // lblNewLoginIdComment
            // 
            this.lblNewLoginIdComment.AutoSize = true;
            this.lblNewLoginIdComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblNewLoginIdComment.Location = new System.Drawing.Point(298, 16);
            this.lblNewLoginIdComment.Name = "lblNewLoginIdComment";
            this.lblNewLoginIdComment.Size = new System.Drawing.Size(211, 24);
            this.lblNewLoginIdComment.TabIndex = 2;
            this.lblNewLoginIdComment.Text = "半角英数字と記号(@_-.)が利用可能です。\r\n4～60文字以内";
            // 
            // txtNewLoginId
            // 
            this.txtNewLoginId.Location = new System.Drawing.Point(111, 21);
            this.txtNewLoginId.Name = "txtNewLoginId";
            this.txtNewLoginId.Size = new System.Drawing.Size(180, 19);
            this.txtNewLoginId.TabIndex = 1;
            // 
            // lblNewLoginId
            // 
            this.lblNewLoginId.AutoSize = true;
            this.lblNewLoginId.Location = new System.Drawing.Point(19, 28);
            this.lblNewLoginId.Name = "lblNewLoginId";
            this.lblNewLoginId.Size = new System.Drawing.Size(85, 12);
            this.lblNewLoginId.TabIndex = 0;
            this.lblNewLoginId.Text = "新しいログインID:";
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(100, 134);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAttention.TabIndex = 5;
            this.picAttention.TabStop = false;
            // 
            // toolTipPassword
            // 
            this.toolTipPassword.AutomaticDelay = 6000;
            this.toolTipPassword.AutoPopDelay = 60000;
            this.toolTipPassword.InitialDelay = 1;
            this.toolTipPassword.IsBalloon = true;
            this.toolTipPassword.ReshowDelay = 1;
            this.toolTipPassword.ToolTipTitle = "パスワードに関するルール";
            // 
            // VELRINIXRegistrationForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 556);
            this.Controls.Add(this.picAttention);
            this.Controls.Add(this.pnlInputForm);
            this.Controls.Add(this.lblCaution);
            this.Controls.Add(this.lblNotice);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.picBack);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXRegistrationForm2";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.pnlInputForm.ResumeLayout(false);
            this.pnlInputForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQuestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// On disposing, the owned components are released first, and base.Dispose(true) runs in
        /// the finally block even if that step throws; the early return leaves only the finalizer
        /// path for base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            base.Dispose(false);
             return;
        }

        /// <summary>
        /// The null check covers a form whose InitializeComponent never assigned the container.
        /// </summary>
        private void DisposeComponents()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }
    }
}
