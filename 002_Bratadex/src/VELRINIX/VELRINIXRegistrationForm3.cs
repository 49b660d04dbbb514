/*
 * Shows the confirmation step of a registration flow: a read-only panel listing the login ID, a
 * masked password, the mail address and two hint questions with their answers, all taken from
 * m_Registration by UpdateCtrlValue, so Registration must be set before that call. The back button
 * shows the form held in Form2 again and hides this one, while the register button hands the
 * registration to a background thread. openRegistrationForm4 passes position, settings and the
 * registration to the next form, and when that form closes it decides whether this form reappears
 * or closes itself. Closing this window otherwise ends the application, after asking first if a
 * zip job is still running.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalbeNo;

namespace VELRINIX
{
  /// <summary>
  /// 本登録画面「登録内容確認」のフォームクラス
  /// </summary>
  public partial class VELRINIXRegistrationForm3 : VELRINIXExForm
  {
    /// <summary>
    /// Stored as given; the closing handler casts it to VELRINIXApp to end the application.
    /// </summary>
    public ApplicationContext m_ac;
    /// <summary>
    /// Checked in the closing handler: when it is non-null and busy, closing needs the user's
    /// confirmation and cancels the job.
    /// </summary>
    public CBratadexZipThread m_BratadexZipThread;
    public Bratadex.VELRINIXData.CRegistration m_Registration;
    public Bratadex.VELRINIXThread.CRegistrationThread m_RegistrationThread;
    public VELRINIXExForm m_frm2;
    /// <summary>
    /// Created on demand by openRegistrationForm4, then disposed and cleared when that form closes,
    /// so each opening after a close builds a fresh form.
    /// </summary>
    public VELRINIXExForm m_frm4;
    /// <summary>
    /// True makes closing this window end the application; it is cleared only when the next form
    /// closes and asks its parent to close, so that hand-off does not exit.
    /// </summary>
    public bool m_bAppExit;

    /// <summary>
    /// 初期化処理
    /// </summary>
    public VELRINIXRegistrationForm3()
    {
      // If any step throws, including a Bitmap built from a missing manifest resource (a null
      // stream), the form is disposed and the exception rethrown, so the caller gets no half-built
      // form.
      try
      {
        //
        // Windows フォーム デザイナ サポートに必要です。
        //
        InitializeComponent();

        //
        // イメージ設定
        //
        // [フォーム]
        this.BackgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("bgForm.png"));
        this.picBack.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("bgRegistComplete.png"));
        // [戻るボタン]
        this.btnBack.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
        // ImageNormal is loaded from the same resource as Image, but as a separate Bitmap.
        this.btnBack.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
        this.btnBack.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
        // [登録ボタン]
        this.btnRegister.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));
        this.btnRegister.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegistOver.png"));
        this.btnRegister.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));
        // [セパレータ]
        this.picLine1.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgLine.png"));
        this.picLine2.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgLine.png"));
        this.picLine3.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgLine.png"));
        this.picLine4.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgLine.png"));
        this.picLine5.Image = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgLine.png"));

        //
        // メンバ変数初期化
        //
        this.m_Registration = null;
        this.m_RegistrationThread = new Bratadex.VELRINIXThread.CRegistrationThread();
        this.m_frm2 = null;
        this.m_frm4 = null;
        this.m_bAppExit = true;

        //
        // イベントハンドラ登録
        //
        this.btnBack.Click += new EventHandler(this.btnBack_Click);
        this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
        this.FormClosing += new FormClosingEventHandler(this.VELRINIXRegistrationForm3_FormClosing);
        this.Shown += new EventHandler(this.VELRINIXRegistrationForm3_Shown);
        // The outcome of the asynchronous registration started by the register button arrives
        // through this event, not through the click handler.
        this.m_RegistrationThread.OnRegistrationCompleted += new Bratadex.VELRINIXEventHandler.RegistrationCompletedHandler(this.OnRegistrationCompleted);
      }
      catch (Exception)
      {
        base.Dispose(true);
        // A bare throw keeps the original stack trace after the cleanup above.
        throw;
      }
    }
    /// <summary>
    /// プロパティ (ApplicationContext)
    /// </summary>
    public ApplicationContext ApplicationContext
    {
      get { return this.m_ac; }
      set { this.m_ac = value; }
    }
    /// <summary>
    /// プロパティ (ZipThread)
    /// </summary>
    public CBratadexZipThread ZipThread
    {
      get { return this.m_BratadexZipThread; }
      set { this.m_BratadexZipThread = value; }
    }
    /// <summary>
    /// プロパティ (Registration)
    /// </summary>
    public Bratadex.VELRINIXData.CRegistration Registration
    {
      get { return this.m_Registration; }
      set { this.m_Registration = value; }
    }
    /// <summary>
    /// プロパティ (Form2)
    /// </summary>
    public VELRINIXExForm Form2
    {
      get { return this.m_frm2; }
      set { this.m_frm2 = value; }
    }
    /// <summary>
    /// プロパティ (Form4)
    /// </summary>
    public VELRINIXExForm Form4
    {
      get { return this.m_frm4; }
      set { this.m_frm4 = value; }
    }
    /// <summary>
    /// 登録内容をコントロールに反映
    /// </summary>
    public void UpdateCtrlValue()
    {
      // With no registration every value label is blanked, so calling this also clears the
      // designer's placeholder text.
      if (null == m_Registration)
      {
        this.lblNewLoginIdValue.Text = "";
        this.lblNewPasswordValue.Text = "";
        this.lblMailAddressValue.Text = "";
        this.lblHint1Value.Text = "";
        this.lblAnswer1Value.Text = "";
        this.lblHint2Value.Text = "";
        this.lblAnswer2Value.Text = "";
      }
      else
      {
        this.lblNewLoginIdValue.Text = m_Registration.NewLoginId;
        // Only the password's length is shown: for "abc12", PadLeft on an empty string gives
        // "*****". NewPassword must be non-null here, or reading Length throws.
        string sPasswordMask = "".PadLeft(m_Registration.NewPassword.Length, '*');
        this.lblNewPasswordValue.Text = sPasswordMask;
        this.lblMailAddressValue.Text = m_Registration.MailAddress;
        // A missing question shows as an empty hint, while its answer is still shown as stored.
        if (null != m_Registration.Question1)
        {
          this.lblHint1Value.Text = m_Registration.Question1.Title;
        }
        else
        {
          this.lblHint1Value.Text = "";
        }
        this.lblAnswer1Value.Text = m_Registration.Answer1;
        if (null != m_Registration.Question2)
        {
          this.lblHint2Value.Text = m_Registration.Question2.Title;
        }
        else
        {
          this.lblHint2Value.Text = "";
        }
        this.lblAnswer2Value.Text = m_Registration.Answer2;
      }

    }
    /// <summary>
    /// 本登録画面「登録完了」
    /// </summary>
    unsafe public void openRegistrationForm4()
    {
      // An existing m_frm4 is reused, otherwise one is created; the cast below throws if Form4 was
      // set to a different kind of form.
      if (null == m_frm4)
      {
        m_frm4 = new VELRINIXRegistrationForm4();
      }

      VELRINIXRegistrationForm4 form4 = (VELRINIXRegistrationForm4)m_frm4;
      // closedRegistrationForm4 copies the position back, decides what this form does next and
      // disposes m_frm4.
      form4.FormClosed += new FormClosedEventHandler(this.closedRegistrationForm4);
      // The next form opens where this one stands and receives the same settings and data objects
      // this form holds.
      Point pt = this.Location;
      form4.setLocation(pt);
      form4.setLoginSettings(this.m_p_cLoginSettings);
      form4.setLoginData(this.m_p_cLoginData);
      form4.setBackupSettings(m_p_cBackupSettings);
      form4.setWidgetSettings(m_p_cWidgetSettings);
      form4.setNoticeSettings(m_p_cNoticeSettings);
      form4.setConnectSettings(this.m_p_cConnectSettings);
      form4.setClientData(this.m_p_cClientData);
      form4.setForceLogout(this.m_p_bForceLogout);
      form4.Registration = this.m_Registration;
      form4.Form3 = this;
      // The values are filled in after the form is shown.
      form4.showSelf();
      form4.UpdateCtrlValue();
    }
    /// <summary>
    /// VELRINIXRegistrationForm2を戻るボタンで戻った時のデータ
    /// </summary>
    private void VELRINIXRegistrationForm2Back()
    {
      // m_frm2 must be a VELRINIXRegistrationForm2 or the cast throws. Its confirmation text is
      // erased before it is shown again.
      VELRINIXRegistrationForm2 _form2 = (VELRINIXRegistrationForm2)m_frm2;
      _form2.EraseConfirmationText();
      _form2.showSelf();
      // Hiding rather than closing keeps the closing handler, and with it the application exit,
      // from running.
      this.hideSelf();
    }

    /// <summary>
    /// ウィンドウ表示イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void VELRINIXRegistrationForm3_Shown(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// ウィンドウを閉じるイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    unsafe protected void VELRINIXRegistrationForm3_FormClosing(object sender, FormClosingEventArgs e)
    {
      // When false, the close is part of a hand-off from the next form, so nothing more happens
      // here.
      if (true == this.m_bAppExit)
      {
        if (null != this.m_BratadexZipThread)
        {
          if (true == this.m_BratadexZipThread.IsBusy())
          {
            // Declining the warning cancels the close and leaves the zip job running; accepting
            // cancels the job before the application exits.
            if (VELRINIXCommon.displayWarningConfirm(R.S2_P3014) == false)
            {
              e.Cancel = true;
              return;
            }
            m_BratadexZipThread.Cancel();
          }

          // If m_ac is null the cast yields null and the form exits by itself. Any non-null value
          // must be a VELRINIXApp or the cast throws.
          VELRINIXApp _App = (VELRINIXApp)m_ac;
          if (null != _App)
          {
            _App.exitApplication();
          }
          else
          {
            this.exitApplication();
          }
        }
      }
    }
    /// <summary>
    /// 戻るボタンイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnBack_Click(object sender, EventArgs e)
    {
      //
      // ウィンドウ切り替え(←)
      //
      VELRINIXRegistrationForm2Back();
    }
    /// <summary>
    /// 登録ボタンイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    unsafe protected void btnRegister_Click(object sender, EventArgs e)
    {
      //
      // 本登録更新処理
      //
      m_RegistrationThread.AsyncDo(this.m_p_cConnectSettings, this.m_p_cClientData, this.m_p_cLoginData, this.m_Registration);
    }
    /// <summary>
    /// 本登録'登録完了'画面クローズイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void closedRegistrationForm4(object sender, FormClosedEventArgs e)
    {
      // The handler can run after this form has been disposed; in that case position, visibility
      // and m_frm4 are left untouched.
      if (this.IsDisposed == false)
      {
        // The position the user gave the next form carries back to this one.
        this.Location = m_frm4.getLocation();
        if (true == m_frm4.getParentClose())
        {
          // Cleared first so the close below does not end the application through the closing
          // handler.
          m_bAppExit = false;

          // A non-zero open-form id from the next form goes with the close; 0 selects the plain
          // closeSelf(true) path.
          if (0 != m_frm4.getOpenFormId())
          {
            this.closeSelf(false, m_frm4.getOpenFormId());
          }
          else
          {
            this.closeSelf(true);
          }
        }
        else
        {
          // The next form closed without asking its parent to close, so this form becomes visible
          // again.
          this.showSelf();
        }

        if (null != m_frm4)
        {
          // Disposed and cleared so openRegistrationForm4 creates a fresh form next time.
          m_frm4.Dispose();
          m_frm4 = null;
        }
      }

    }
  }
}
