/*
 * Shows the completion screen after an employee record is registered and routes the user onward
 * from its three buttons. Show1 stores the session id and terminal auth id, places this form over
 * the return form and shows it; each button handler passes those two ids to the screen it opens.
 * The list and file-output buttons first call Module1.closeAllForms, while the button opening
 * FBSPROP0050 keeps this form and hands it over as the return form.
 */
using System;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// 従業員・個人事業主情報の作成完了時の遷移画面クラスです
    /// </summary>
    public partial class FBSPROP0212 : VELRINIXExForm
    {
        /// <summary>
        /// Null from the constructor until Show1 or the properties set them, then passed unchanged
        /// to every screen opened from here.
        /// </summary>
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        /// <summary>
        /// Held for the BackTo property; Show1 replaces it only when given a non-null form.
        /// </summary>
        private VELRINIXExForm m_frmBackTo;

        /// <summary>
        /// 画面を表示します
        /// </summary>
        /// <param name="strSessionId"></param>
        /// <param name="strTerminalAuthId"></param>
        /// <param name="frmBackTo"></param>
        /// <returns></returns>
        public bool Show1(
            string strSessionId,
            string strTerminalAuthId,
            VELRINIXExForm frmBackTo)
        {
            // An empty session id is rejected before any field changes, so the form stays hidden
            // and keeps its earlier ids.
            if (string.IsNullOrEmpty(strSessionId))
                return false;
            if (frmBackTo != null)
                m_frmBackTo = frmBackTo;
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            // Opening at the return form's position makes this screen appear where the previous
            // one was; a disposed form is skipped.
            if (frmBackTo != null &&
                frmBackTo.IsDisposed == false)
            {
                this.Location = frmBackTo.Location;
                this.setLocation(this.Location);
            }
            this.Show();
            this.Activate();
            // Clearing ActiveControl leaves no button focused when the screen appears.
            this.ActiveControl = null;
            return true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FBSPROP0212()
        {
            // If any step throws, the finally block disposes the half-built form and the exception
            // still reaches the caller.
            bool bInit = false;
            try
            {
                // 内容の初期化
                m_frmBackTo = null;
                m_strSessionId = null;
                m_strTerminalAuthId = null;

                //
                // この呼び出しは、Windows フォーム デザイナで必要です。
                //
                InitializeComponent();

                // ロード
                this.Load += new EventHandler(this.Form_Load);
                // コマンドボタン
                this.btnOpen0040.Command += new Bratadex.Delegate.ButtonCommandHandler(btnOpen0040_OnCommand);
                this.btnOpen0050.Command += new Bratadex.Delegate.ButtonCommandHandler(btnOpen0050_OnCommand);
                // Handlers are attached after InitializeComponent, which creates the three
                // buttons.
                this.btnOpen0210.Command += new Bratadex.Delegate.ButtonCommandHandler(btnOpen0210_OnCommand);
                bInit = true;
            }
            finally
            {
                if (bInit == false)
                    this.Dispose(true);
            }
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 「従業員の一覧を見る」ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen0040_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // オープン済みの全ての画面を閉じます
            Module1.closeAllForms();
            // The employee list comes from Module1.getFormInstance rather than a new instance, and is shown
            // with no back-to form, so it has nothing to return to.
            this.Hide();
            // 従業員・個人事業主情報一覧画面を表示
            if (((FBSPROP0040)Module1.getFormInstance(typeof(FBSPROP0040))).Show1(m_strSessionId,
                                                                      m_strTerminalAuthId,
                                                                      null) == false)
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
        }

        /// <summary>
        /// 「雇用保険被保険者資格取得届の作成を開始する」押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen0050_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // No forms are closed here, and this form is passed as the return form, so FBSPROP0050
            // can come back to this completion screen. If Show1 fails, the message is shown and
            // this form stays hidden.
            this.Hide();
            // 事業主情報入力画面を表示
            if (new FBSPROP0050().Show1(m_strSessionId,
                                        m_strTerminalAuthId,
                                        this) == false)
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
        }

        /// <summary>
        /// 「基本情報一括作成ファイルを出力する」押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen0210_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // オープン済みの全ての画面を閉じます
            Module1.closeAllForms();
            // As with the list button, closeAllForms runs before this form is hidden and the next
            // screen is opened.
            this.Hide();
            // ファイル作成設定画面
            FBSPROP0040 frm = (FBSPROP0040)Module1.getFormInstance(typeof(FBSPROP0040));
            // The FBSPROP0040 instance from getFormInstance is not shown here; it is only handed
            // over as the return form of the new FBSPROP0210, so going back from FBSPROP0210 lands
            // on that instance rather than on this screen.
            if (new FBSPROP0210().Show1(m_strSessionId,
                                        m_strTerminalAuthId,
                                        frm) == false)
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
        }

        /// <summary>
        /// 親画面へ内容の引渡しを行う場合にセッションIDを渡す用のプロパティ
        /// </summary>
        public string SessionId
        {
            get
            {
                return m_strSessionId;
            }
            set
            {
                // Changing this before a button press changes the session id handed to the next
                // screen.
                m_strSessionId = value;
            }
        }

        /// <summary>
        /// 端末認証Idを渡す用のプロパティ
        /// </summary>
        public string TerminalAuthId
        {
            get
            {
                return m_strTerminalAuthId;
            }
            set
            {
                // Changing this before a button press changes the terminal auth id handed to the
                // next screen.
                m_strTerminalAuthId = value;
            }
        }

        /// <summary>
        /// 戻る場合の画面を設定します
        /// </summary>
        public VELRINIXExForm BackTo
        {
            get
            {
                return m_frmBackTo;
            }
            set
            {
                // Overrides the stored return form; Show1 replaces it only when given a non-null
                // form.
                m_frmBackTo = value;
            }
        }

    }
}
