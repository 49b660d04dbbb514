/*
 * A Windows Forms base window that keeps unmanaged pointers to shared settings, history and folder
 * data, lets callers read and replace them through get/set pairs, and records how it was hidden or
 * closed so its owner can read that back. hideSelf and closeSelf store a form id and a
 * parent-close flag, which getOpenFormId and getParentClose then return. setLocation clamps a
 * requested position into a stored point, and Load is what moves the form there unless
 * m_bNoSetLocation is set. A white overlay with a loading image and optional text is built by
 * dispProcessingScreen, relabelled by changeProcessingScreenMessage, and torn down by
 * hideProcessingScreen, which also runs when the form is first shown. launchIe copies a URL and up
 * to two id/value pairs into fields, then a BackgroundWorker opens Internet Explorer, whose
 * DocumentComplete handler writes those values into the matching page elements.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;

using SHDocVw;
using System.Runtime.ExceptionServices;

namespace VELRINIX
{
    public partial class VELRINIXForm : Form
    {
        /** 読み込んだ時点でエラーがないか否か
         * 2：読み込み処理未完成  1：エラー  0：エラーなし
        **/
        public int m_iLoadErrorFlg;
        /// <summary>
        /// Set by the hideSelf/closeSelf overloads and returned by getParentClose; Load sets it to
        /// true, so a form closed any other way still reports true.
        /// </summary>
        public bool m_bParentClose;
        /// <summary>
        /// Gates both mouse handlers: while false, the form cannot be dragged by its client area.
        /// </summary>
        public bool m_bFormMoved;
        /// <summary>
        /// Only returned by getFormGroup; the constructor starts it at 0 and nothing here changes
        /// it.
        /// </summary>
        public int m_iFormGroup;
        /// <summary>
        /// Holds a positive id from hideSelf/closeSelf, or 0 when the id given was zero or
        /// negative; id 5 also forces m_bParentClose to true.
        /// </summary>
        public int m_iOpenFormId;
        /// <summary>
        /// Target position already clamped by setLocation; Load copies it to Location unless
        /// m_bNoSetLocation is true.
        /// </summary>
        public Point m_pointLocation;

        /// <summary>
        /// Each pointer holds an address the caller passes in; the setters copy the address, not
        /// the data, so the pointee must stay alive and in place while the form uses it. Dispose
        /// only nulls the fields and never touches the pointees.
        /// </summary>
        public unsafe LoginSettings* m_p_cLoginSettings;
        public unsafe FileMoveSettings* m_p_cFileMoveSettings;
        public unsafe BackupSettings* m_p_cBackupSettings;
        public unsafe WidgetSettings* m_p_cWidgetSettings;
        public unsafe WindowSettings* m_p_cWindowSettings;
        public unsafe OfficeSettings* m_p_cOfficeSettings;
        public unsafe NoticeSettings* m_p_cNoticeSettings;
        public unsafe ConnectSettings* m_p_cConnectSettings;
        public unsafe ActiveTime* m_p_cActiveTime;
        public unsafe ClientData* m_p_cClientData;
        /// <summary>
        /// Pointer to a byte, so any later change to the shared byte is seen by whoever reads
        /// through getForceLogout without calling the setter again.
        /// </summary>
        public unsafe byte* m_p_bForceLogout;
        public unsafe HistoryList* m_p_cBackupHistoryList;
        public unsafe HistoryList* m_p_cRestoreHistoryList;
        public unsafe HistoryList* m_p_cDeleteHistoryList;
        public unsafe LoginData* m_p_cLoginData;
        public unsafe FileData* m_p_cMyfolderData;
        public unsafe FileData* m_p_cGroupfolderData;
        public unsafe FileData* m_p_cSyncfolderData;
        public unsafe FileData* m_p_cAutobackupfolderData;
        public unsafe FileData* m_p_cManualbackupfolderData;
        public unsafe FileList* m_p_cAutobackupfolderList;
        public unsafe FileList* m_p_cManualbackupfolderList;

        /** コントロールボックスを非表示にするか否か
         * true：非表示にする  false：表示する
        **/
        public bool m_bHideControlBox;
        /** フォームの位置が指定されているか否か
         * false：指定されている true：指定されていない
        **/
        public bool m_bNoSetLocation;

        /** 表示されているフォーム
        **/
        public VELRINIXForm m_p_cVisibleForm;
        /// <summary>
        /// Must be set with setNotifyIcon before changeIconNormal or changeIconUpload is called,
        /// since both dereference it directly.
        /// </summary>
        public NotifyIcon notifyIcon;

        /// <summary>
        /// Unlike the structure pointers, these two buffers are handed to Module1.free in Dispose
        /// when non-null, so storing a buffer here also passes its release to this form.
        /// </summary>
        public unsafe char* m_pa_chSessionId;
        public unsafe char* m_pa_chAccountId;

        /// <summary>
        /// Stays null in the shown code; Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Client-area point where the left button went down; the drag handler moves the form by
        /// the cursor's offset from this anchor.
        /// </summary>
        Point m_pointTmpLocation;
        /// <summary>
        /// Overlay panel with its picture and label children; each is null whenever no overlay
        /// exists, and that null is how dispProcessingScreen, hideProcessingScreen and Dispose tell
        /// whether to dispose.
        /// </summary>
        private System.Windows.Forms.Panel m_p_pnlProcessingScreen;
        private System.Windows.Forms.PictureBox m_p_picLoading;
        private System.Windows.Forms.Label m_p_lblProcessingScreen;

        /// <summary>
        /// Runs bwLaunchIe_DoWork off the UI thread; it is created and wired to its three handlers
        /// in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwLaunchIe;
        /// <summary>
        /// Snapshot written by launchIe and read by the worker (URL) and by setIeElementValue (URL
        /// plus both id/value pairs); a pair is either both null or both set.
        /// </summary>
        private string m_p_sIeUrl = null;
        private string m_p_sIeId1 = null;
        private string m_p_sIeValue1 = null;
        private string m_p_sIeId2 = null;
        private string m_p_sIeValue2 = null;
        /// <summary>
        /// Stored by setTmrBackup and kept as a public field for other code to reach.
        /// </summary>
        public System.Windows.Forms.Timer tmrBackup;

        /// <summary>
        /// Builds the designer components first, then puts every field into a known empty state;
        /// m_iLoadErrorFlg starts at 2 until something records a load result.
        /// </summary>
        unsafe public VELRINIXForm()
        {
            InitializeComponent();

            m_iLoadErrorFlg = 2;
            m_bParentClose = false;
            m_bFormMoved = false;
            m_iFormGroup = 0;
            m_iOpenFormId = 0;
            m_pointLocation = new Point(0, 0);

            m_p_cLoginSettings = null;
            m_p_cFileMoveSettings = null;
            m_p_cBackupSettings = null;
            m_p_cWidgetSettings = null;
            m_p_cWindowSettings = null;
            m_p_cOfficeSettings = null;
            m_p_cNoticeSettings = null;
            m_p_cConnectSettings = null;
            m_p_cActiveTime = null;
            m_p_cClientData = null;
            m_p_bForceLogout = null;
            m_p_cBackupHistoryList = null;
            m_p_cRestoreHistoryList = null;
            m_p_cDeleteHistoryList = null;
            m_p_cLoginData = null;
            m_p_cMyfolderData = null;
            m_p_cGroupfolderData = null;
            m_p_cSyncfolderData = null;
            m_p_cAutobackupfolderData = null;
            m_p_cManualbackupfolderData = null;
            m_p_cAutobackupfolderList = null;
            m_p_cManualbackupfolderList = null;

            m_p_cVisibleForm = null;

            m_bHideControlBox = false;
            m_bNoSetLocation = false;

            m_pointTmpLocation = new Point(0, 0);

            m_p_pnlProcessingScreen = null;
            m_p_picLoading = null;
            m_p_lblProcessingScreen = null;

            m_p_sIeUrl = null;
            m_p_sIeId1 = null;
            m_p_sIeValue1 = null;
            m_p_sIeId2 = null;
            m_p_sIeValue2 = null;

            if (m_bHideControlBox == true)
            {
                this.ControlBox = false;
            }

            // Load assigns the same title again when the form is loaded.
            this.Text = "自動バックアップ専用ツール";
        }

        //Dispose 関数
        [HandleProcessCorruptedStateExceptions]
        unsafe protected override void Dispose(Boolean disposing)
        {
            // Managed cleanup runs only when disposing is true; a finalizer call goes straight to
            // base.Dispose.
            if ( disposing )
            {
                // The try/finally makes base.Dispose run even if a child Dispose or one of the
                // Module1.free calls throws; the attribute lets this method see corrupted-state
                // exceptions that the runtime would otherwise not pass through it.
                try
                {
                    // Only the stored addresses are dropped; the structures they point to belong
                    // to whoever supplied them and are left as they are.
                    m_p_cLoginSettings = null;
                    m_p_cBackupSettings = null;
                    m_p_cWidgetSettings = null;
                    m_p_cWindowSettings = null;
                    m_p_cOfficeSettings = null;
                    m_p_cNoticeSettings = null;
                    m_p_cConnectSettings = null;
                    m_p_cActiveTime = null;
                    m_p_cClientData = null;
                    m_p_bForceLogout = null;
                    m_p_cBackupHistoryList = null;
                    m_p_cRestoreHistoryList = null;
                    m_p_cDeleteHistoryList = null;
                    m_p_cLoginData = null;
                    m_p_cMyfolderData = null;
                    m_p_cGroupfolderData = null;
                    m_p_cSyncfolderData = null;
                    m_p_cAutobackupfolderData = null;
                    m_p_cManualbackupfolderData = null;
                    m_p_cAutobackupfolderList = null;
                    m_p_cManualbackupfolderList = null;

                    m_p_cVisibleForm = null;

                    // Each control is disposed and then nulled, so a later hideProcessingScreen or
                    // dispProcessingScreen call does not dispose it again.
                    if ( null != m_p_picLoading )
                    {
                        m_p_picLoading.Dispose();
                        m_p_picLoading = null;
                    }

                    if ( null != m_p_lblProcessingScreen )
                    {
                        m_p_lblProcessingScreen.Dispose();
                        m_p_lblProcessingScreen = null;
                    }

                    if ( null != m_p_pnlProcessingScreen )
                    {
                        m_p_pnlProcessingScreen.Dispose();
                        m_p_pnlProcessingScreen = null;
                    }

                    if ( null != m_p_sIeUrl )
                    {
                        m_p_sIeUrl = null;
                    }

                    if ( null != m_p_sIeId1 )
                    {
                        m_p_sIeId1 = null;
                    }

                    if ( null != m_p_sIeValue1 )
                    {
                        m_p_sIeValue1 = null;
                    }

                    if ( null != m_p_sIeId2 )
                    {
                        m_p_sIeId2 = null;
                    }

                    if ( null != m_p_sIeValue2 )
                    {
                        m_p_sIeValue2 = null;
                    }

                    // Non-null buffers go to Module1.free and are nulled straight away, so a
                    // second Dispose does not pass the same pointer again.
                    if ( null != m_pa_chSessionId )
                    {
                        Module1.free(m_pa_chSessionId);
                        m_pa_chSessionId = null;
                    }

                    if ( null != m_pa_chAccountId )
                    {
                        Module1.free(m_pa_chAccountId);
                        m_pa_chAccountId = null;
                    }

                    if ( components != null )
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }

        /*
        * マウスボタンが押された際の処理
        */
        protected void VELRINIXForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The anchor is recorded only when dragging is enabled and the left button is among
            // the pressed buttons; other buttons leave the old anchor in place.
            if ( true == m_bFormMoved )
            {  /* フォームの移動が許可されている場合に処理を行う */
                if ( (int)(e.Button & System.Windows.Forms.MouseButtons.Left) == (int)System.Windows.Forms.MouseButtons.Left )
                {  /* 左マウスボタンである場合のみ座標を退避させる */
                    m_pointTmpLocation.X = e.X;
                    m_pointTmpLocation.Y = e.Y;
                }
            }
        }
        /*
        * マウスが移動された際の処理
        */
        protected void VELRINIXForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ( true == m_bFormMoved )
            {  /* フォームの移動が許可されている場合に処理を行う */
                if ( (int)(e.Button & System.Windows.Forms.MouseButtons.Left) == (int)System.Windows.Forms.MouseButtons.Left )
                {  /* 左マウスボタンである場合のみフォームを移動させる */
                    // The form moves by the cursor's offset from the anchor: a press at (10,5)
                    // followed by a move to (25,8) shifts it 15 right and 3 down. Since the form
                    // follows the cursor, e.X/e.Y are measured from the moved form, so the same
                    // anchor stays valid for the whole drag.
                    this.Left = this.Left + (e.X - m_pointTmpLocation.X);
                    this.Top  = this.Top  + (e.Y - m_pointTmpLocation.Y);
                }
            }
        }

        /*
        * 親ウィンドウから子ウィンドウの終了を指示されているか否か
        * 引数：
        * 返値：	true：指示されている   false：指示されていない
        */
        unsafe public bool getParentClose()
        {
            // Lets the owner decide, after this window hides or closes, whether it should close
            // too.
            return m_bParentClose;
        }

        /*
        * ウィンドウグループを取得する
        * 引数：
        * 返値：	ウィンドウグループ
        */
        unsafe public int getFormGroup()
        {
            return m_iFormGroup;
        }

        /*
        * 開くべきフォームＩＤを取得する
        * 引数：
        * 返値：	開くべきフォームＩＤ
        */
        unsafe public int getOpenFormId()
        {
            return m_iOpenFormId;
        }

        /*
        * ウィンドウを表示する。
        * 引数：
        * 返値：
        */
        unsafe public void showSelf()
        {
            // Shows the window without activating it; activateSelf also gives it focus.
            Show();
        }

        /*
        * ウィンドウを非表示にする。
        * 引数：
        * 返値：
        */
        unsafe public void hideSelf()
        {
            this.Hide();
        }

        /*
        * ウィンドウを指定した親ウィンドウの終了可否、終了理由情報で非表示状態にする。
        * 引数：	v_bParentClose：親ウィンドウの終了可否
        * 			v_iOpenFormId：終了理由情報
        * 返値：
        */
        unsafe public void hideSelf(bool bParentClose, int iOpenFormId)
        {
            // Ids of zero or below are stored as 0, so -1 from the shorter overloads means no id.
            if ( 0 < iOpenFormId )
            {
                m_iOpenFormId = iOpenFormId;
            }
            else
            {
                m_iOpenFormId = 0;
            }

            // Id 5 overrides the flag: hideSelf(false, 5) stores id 5 and m_bParentClose true,
            // while hideSelf(false, 3) stores 3 and false.
            if ( 5 == iOpenFormId )
            {
                m_bParentClose = true;
            }
            else
            {
                m_bParentClose = bParentClose;
            }

            // Only hides the window; the form and its stored pointers stay alive for a later
            // showSelf or activateSelf.
            hideSelf();
        }

        /*
        * ウィンドウを指定した親ウィンドウの終了可否で非表示状態にする。
        * 引数：	v_bParentClose：親ウィンドウの終了可否
        * 返値：
        */
        unsafe public void hideSelf(bool bParentClose)
        {
            // Passes -1, which hideSelf stores as id 0.
            hideSelf(bParentClose, -1);
        }

        /*
        * 非表示状態のウィンドウを表示する。
        * 引数：
        * 返値：
        */
        unsafe public void activateSelf()
        {
            // Show alone may leave the window behind others; Activate then brings it forward and
            // gives it input focus.
            Show();
            Activate();
        }

        /*
        * ウィンドウを指定した親ウィンドウの終了可否、終了理由情報でクローズ（破棄）する。
        * 引数：	v_bParentClose：親ウィンドウの終了可能の有無
        * 			v_iOpenFormId：終了理由情報
        * 			iHideSelf：自信を非表示にしてから終了する
        * 返値：
        */
        unsafe public void closeSelf(bool bParentClose, int iOpenFormId, bool bHideSelf)
        {
            // Same id rule as hideSelf: zero or below becomes 0, and 5 forces m_bParentClose to
            // true.
            if ( 0 < iOpenFormId )
            {
                m_iOpenFormId = iOpenFormId;
            }
            else
            {
                m_iOpenFormId = 0;
            }

            if ( 5 == iOpenFormId )
            {
                m_bParentClose = true;
            }
            else
            {
                m_bParentClose = bParentClose;
            }

            // Hiding first takes the window off screen before Close raises the closing events and
            // disposes the form.
            if ( true == bHideSelf )
            {
                hideSelf();
            }

            // After Close the form is disposed, but the stored id and flag stay readable through
            // the getters, which only return fields.
            Close();
        }

        /*
        * ウィンドウを指定した親ウィンドウの終了可否、終了理由情報でクローズ（破棄）する。
        * 引数：	v_bParentClose：親ウィンドウの終了可能の有無
        * 				v_iOpenFormId：終了理由情報
        * 返値：
        */
        unsafe public void closeSelf(bool bParentClose, int iOpenFormId)
        {
            // Three-argument form with hiding before close.
            closeSelf(bParentClose, iOpenFormId, true);
        }

        /*
        * ウィンドウを指定した親ウィンドウの終了可否で破棄する。
        * 引数：	v_bParentClose：親ウィンドウの終了可能の有無
        * 返値：
        */
        unsafe public void closeSelf(bool bParentClose)
        {
            closeSelf(bParentClose, -1);
        }

        /*
        * ウィンドウを指定した親ウィンドウの終了可否、終了理由情報でクローズ（破棄）する。
        * 引数：
        * 返値：
        */
        unsafe public void closeSelf()
        {
            // Closes with no parent-close request and id 0.
            closeSelf(false, -1);
        }

        /*
        * ウィンドウの位置を指定する。
        * 引数：	v_pointLocation：ウィンドウの座標
        * 返値：
        */
        unsafe public void setLocation(Point pointLocation)
        {
            int iX;
            int iY;

            // Negative or zero coordinates become 0 first, so the left and top edges are never
            // placed off screen.
            if ( 0 < pointLocation.X )
            {
                iX = pointLocation.X;
            }
            else
            {
                iX = 0;
            }

            if ( 0 < pointLocation.Y )
            {
                iY = pointLocation.Y;
            }
            else
            {
                iY = 0;
            }

            int iScreenWidth;
            int iScreenHeight;
            // Uses the working area of the screen showing this form, which excludes the taskbar.
            iScreenWidth  = Screen.GetWorkingArea(this).Width;
            iScreenHeight = Screen.GetWorkingArea(this).Height;

            // When the right edge would pass the working area, the form is pulled back to fit:
            // with a width of 1920, a form 684 wide and X 1500, 1500+684 exceeds 1920, so X
            // becomes 1920-684 = 1236. A form wider than the area gets X 0.
            if ( (Size.Width + iX) > iScreenWidth )
            {
                iX = iScreenWidth - Size.Width;

                if ( 0 > iX )
                {
                    iX = 0;
                }
            }

            // Same clamp vertically; a form taller than the working area gets Y 0.
            if ( (Size.Height + iY) > iScreenHeight )
            {
                iY = iScreenHeight - Size.Height;

                if ( 0 > iY )
                {
                    iY = 0;
                }
            }

            // Only the stored target changes; the form itself moves when Load applies this point.
            m_pointLocation.X = iX;
            m_pointLocation.Y = iY;
        }

        /*
        * ウィンドウの位置を取得する。
        * 引数：
        * 返値：ウィンドウの座標
        */
        unsafe public Point getLocation()
        {
            // Returns the live window position, which can differ from the point stored by
            // setLocation.
            return Location;
        }

        /*
        * ログイン情報を取得する
        * 引数：	なし
        * 返値：	ログイン情報
        */
        unsafe public LoginData* getLoginData()
        {
            return m_p_cLoginData;
        }

        /*
        * ログイン情報を設定する
        * 引数：	p_cLoginData：ログイン情報
        * 返値：	なし
        */
        unsafe public void setLoginData(LoginData* p_cLoginData)
        {
            // The setters in this block all store the caller's address as given, and the getters
            // return it unchanged, so every reader shares one instance of each structure.
            m_p_cLoginData = p_cLoginData;
        }

        /*
        * ログイン情報設定情報を設定する
        * 引数：	p_cLoginSettings：ログイン情報設定情報
        * 返値：	なし
        */
        unsafe public void setLoginSettings(LoginSettings* p_cLoginSettings)
        {
            m_p_cLoginSettings = p_cLoginSettings;
        }

        /*
        * ログイン情報設定情報を参照する&取得する
        * 引数：	なし
        * 返値：	ログイン情報設定情報
        */
        unsafe public LoginSettings* getLoginSettings()
        {
            return m_p_cLoginSettings;
        }

        /*
        * バックアップ設定情報を設定する
        * 引数：	p_cBackupSettings：バックアップ設定情報
        * 返値：	なし
        */
        unsafe public void setBackupSettings(BackupSettings* p_cBackupSettings)
        {
            m_p_cBackupSettings = p_cBackupSettings;
        }

        /*
        * バックアップ設定情報を参照する&取得する
        * 引数：	なし
        * 返値：	バックアップ設定情報
        */
        unsafe public BackupSettings* getBackupSettings()
        {
            return m_p_cBackupSettings;
        }

        /*
        * タスクトレイ設定情報を設定する
        * 引数：	p_cWidgetSettings：タスクトレイ設定情報
        * 返値：	なし
        */
        unsafe public void setWidgetSettings(WidgetSettings* p_cWidgetSettings)
        {
            m_p_cWidgetSettings = p_cWidgetSettings;
        }

        /*
        * タスクトレイ設定情報を参照する&取得する
        * 引数：	なし
        * 返値：	タスクトレイ設定情報
        */
        unsafe public WidgetSettings* getWidgetSettings()
        {
            return m_p_cWidgetSettings;
        }

        /*
        * ウィンドウ表示設定情報を設定する
        * 引数：	p_cWindowSettings：ウィンドウ表示設定情報
        * 返値：	なし
        */
        unsafe public void setWindowSettings(WindowSettings* p_cWindowSettings)
        {
            m_p_cWindowSettings = p_cWindowSettings;
        }

        /*
        * ウィンドウ表示設定情報を参照する&取得する
        * 引数：	なし
        * 返値：	ウィンドウ表示設定情報
        */
        unsafe public WindowSettings* getWindowSettings()
        {
            return m_p_cWindowSettings;
        }

        /*
        * Office設定情報を設定する
        * 引数：	p_cOfficeSettings：Office設定情報
        * 返値：	なし
        */
        unsafe public void setOfficeSettings(OfficeSettings* p_cOfficeSettings)
        {
            m_p_cOfficeSettings = p_cOfficeSettings;
        }

        /*
        * Office設定情報を参照する&取得する
        * 引数：	なし
        * 返値：	Office設定情報
        */
        unsafe public OfficeSettings* getOfficeSettings()
        {
            return m_p_cOfficeSettings;
        }

        /*
        * お知らせ設定情報を設定する
        * 引数：	p_cNoticeSettings：お知らせ設定情報
        * 返値：	なし
        */
        unsafe public void setNoticeSettings(NoticeSettings* p_cNoticeSettings)
        {
            m_p_cNoticeSettings = p_cNoticeSettings;
        }

        /*
        * お知らせ設定情報を参照する&取得する
        * 引数：	なし
        * 返値：	お知らせ設定情報
        */
        unsafe public NoticeSettings* getNoticeSettings()
        {
            return m_p_cNoticeSettings;
        }

        /*
        * 接続設定情報を設定する
        * 引数：	p_cConnectSettings：接続設定情報
        * 返値：	なし
        */
        unsafe public void setConnectSettings(ConnectSettings* p_cConnectSettings)
        {
            m_p_cConnectSettings = p_cConnectSettings;
        }

        /*
        * 接続設定情報を参照する&取得する
        * 引数：	なし
        * 返値：	接続設定情報
        */
        unsafe public ConnectSettings* getConnectSettings()
        {
            return m_p_cConnectSettings;
        }

        /*
        * 稼動時間情報を設定する
        * 引数：	p_cActiveTime：稼働時間情報
        * 返値：	なし
        */
        unsafe public void setActiveTime(ActiveTime* p_cActiveTime)
        {
            m_p_cActiveTime = p_cActiveTime;
        }

        /*
        * 稼動時間情報を参照する&取得する
        * 引数：	なし
        * 返値：	稼働時間情報
        */
        unsafe public ActiveTime* getActiveTime()
        {
            return m_p_cActiveTime;
        }

        /*
        * クライアント情報を設定する
        * 引数：	p_cClientData：クライアント情報
        * 返値：	なし
        */
        unsafe public void setClientData(ClientData* p_cClientData)
        {
            m_p_cClientData = p_cClientData;
        }

        /*
        * クライアント情報を参照する&取得する
        * 引数：	なし
        * 返値：	クライアント情報
        */
        unsafe public ClientData* getClientData()
        {
            return m_p_cClientData;
        }

        /*
        * 強制ログアウトフラグをセットする
        * 引数：	p_bForceLogout：強制ログアウトフラグ
        * 返値：	なし
        */
        unsafe public void setForceLogout(byte* p_bForceLogout)
        {
            // The byte is shared through its address, so it can be set in one place and checked
            // through any form holding the pointer.
            m_p_bForceLogout = p_bForceLogout;
        }

        /*
        * 強制ログアウトフラグを参照する
        * 引数：	なし
        * 返値：	強制ログアウトフラグ
        */
        unsafe public byte* getForceLogout()
        {
            return m_p_bForceLogout;
        }

        /*
        * バックアップ履歴情報を設定する
        * 引数：	p_cBackupHistoryList：バックアップ履歴一覧情報
        * 返値：	なし
        */
        unsafe public void setBackupHistoryList(HistoryList* p_cBackupHistoryList)
        {
            m_p_cBackupHistoryList = p_cBackupHistoryList;
        }

        /*
        * バックアップ履歴情報を参照する&取得する
        * 引数：	なし
        * 返値：	バックアップ履歴一覧情報
        */
        unsafe public HistoryList* getBackupHistoryList()
        {
            return m_p_cBackupHistoryList;
        }

        /*
        * リストア履歴情報を設定する
        * 引数：	p_cRestoreHistoryList：リストア履歴一覧情報
        * 返値：	なし
        */
        unsafe public void setRestoreHistoryList(HistoryList* p_cRestoreHistoryList)
        {
            m_p_cRestoreHistoryList = p_cRestoreHistoryList;
        }

        /*
        * リストア履歴情報を参照する&取得する
        * 引数：	なし
        * 返値：	リストア履歴一覧情報
        */
        unsafe public HistoryList* getRestoreHistoryList()
        {
            return m_p_cRestoreHistoryList;
        }

        /*
        * 削除履歴情報を設定する
        * 引数：	p_cDeleteHistoryList：削除履歴一覧情報
        * 返値：	なし
        */
        unsafe public void setDeleteHistoryList(HistoryList* p_cDeleteHistoryList)
        {
            m_p_cDeleteHistoryList = p_cDeleteHistoryList;
        }

        /*
        * 削除履歴情報を参照する&取得する
        * 引数：	なし
        * 返値：	削除履歴一覧情報
        */
        unsafe public HistoryList* getDeleteHistoryList()
        {
            return m_p_cDeleteHistoryList;
        }

        /*
        * マイフォルダ情報を設定する
        * 引数：	p_cFileData：マイフォルダ情報
        * 返値：	なし
        */
        unsafe public void setMyfolderData(FileData* p_cFileData)
        {
            m_p_cMyfolderData = p_cFileData;
        }

        /*
        * マイフォルダ情報を参照する&取得する
        * 引数：	なし
        * 返値：	マイフォルダ情報
        */
        unsafe public FileData* getMyfolderData()
        {
            return m_p_cMyfolderData;
        }

        /*
        * グループフォルダ情報を設定する
        * 引数：	p_cFileData：グループフォルダ情報
        * 返値：	なし
        */
        unsafe public void setGroupfolderData(FileData* p_cFileData)
        {
            m_p_cGroupfolderData = p_cFileData;
        }

        /*
        * グループフォルダ情報を参照する&取得する
        * 引数：	なし
        * 返値：	グループフォルダ情報
        */
        unsafe public FileData* getGroupfolderData()
        {
            return m_p_cGroupfolderData;
        }

        /*
        * 同期フォルダ情報を設定する
        * 引数：	p_cFileData：同期フォルダ情報
        * 返値：	なし
        */
        unsafe public void setSyncfolderData(FileData* p_cFileData)
        {
            m_p_cSyncfolderData = p_cFileData;
        }

        /*
        * 同期フォルダ情報を参照する&取得する
        * 引数：	なし
        * 返値：	同期フォルダ情報
        */
        unsafe public FileData* getSyncfolderData()
        {
            return m_p_cSyncfolderData;
        }

        /*
        * 自動バックアップフォルダ情報を設定する
        * 引数：	p_cFileData：自動バックアップフォルダ情報
        * 返値：	なし
        */
        unsafe public void setAutobackupfolderData(FileData* p_cFileData)
        {
            m_p_cAutobackupfolderData = p_cFileData;
        }

        /*
        * 自動バックアップフォルダ情報を参照する&取得する
        * 引数：	なし
        * 返値：	自動バックアップフォルダ情報
        */
        unsafe public FileData* getAutobackupfolderData()
        {
            return m_p_cAutobackupfolderData;
        }

        /*
        * 任意バックアップフォルダ情報を設定する
        * 引数：	p_cFileData：任意バックアップフォルダ情報
        * 返値：	なし
        */
        unsafe public void setManualbackupfolderData(FileData* p_cFileData)
        {
            m_p_cManualbackupfolderData = p_cFileData;
        }

        /*
        * 任意バックアップフォルダ情報を参照する&取得する
        * 引数：	なし
        * 返値：	任意バックアップフォルダ情報
        */
        unsafe public FileData* getManualbackupfolderData()
        {
            return m_p_cManualbackupfolderData;
        }

        /*
        * 自動バックアップ対象フォルダ情報を設定する
        * 引数：	p_cFileList：自動バックアップ対象フォルダ情報
        * 返値：	なし
        */
        unsafe public void setAutobackupfolderList( FileList* p_cFileList )
        {
            m_p_cAutobackupfolderList = p_cFileList;
        }

        /*
        * 自動バックアップ対象フォルダ情報を参照する&取得する
        * 引数：	なし
        * 返値：	自動バックアップ対象フォルダ情報
        */
        unsafe public FileList* getAutobackupfolderList()
        {
            return m_p_cAutobackupfolderList;
        }

        /*
        * 任意バックアップ対象フォルダ情報を設定する
        * 引数：	p_cFileList：任意バックアップ対象フォルダ情報
        * 返値：	なし
        */
        unsafe public void setManualbackupfolderList( FileList* p_cFileList )
        {
            m_p_cManualbackupfolderList = p_cFileList;
        }

        /*
        * 任意バックアップ対象フォルダ情報を参照する&取得する
        * 引数：	なし
        * 返値：	任意バックアップ対象フォルダ情報
        */
        unsafe public FileList* getManualbackupfolderList()
        {
            return m_p_cManualbackupfolderList;
        }

        /// <summary>
        /// タスクトレイアイコン
        /// </summary>
        public void setNotifyIcon(NotifyIcon notifyIcon)
        {
            this.notifyIcon = notifyIcon;
        }


        /// <summary>
        /// タスクトレイアイコン
        /// </summary>
        public void changeIconNormal()
        {
            // Loads the icon embedded under the manifest name "app.ico"; a new Icon object is
            // created on every call.
            notifyIcon.Icon = new System.Drawing.Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("app.ico"));
        }

        /// <summary>
        /// タスクトレイアイコン
        /// </summary>
        public void changeIconUpload()
        {
            // Loads the embedded "upload.ico" in the same way; changeIconNormal switches back.
            notifyIcon.Icon = new System.Drawing.Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("upload.ico"));
        }

        /// <summary>
        /// タイマーオブジェクトをセットする。
        /// </summary>
        public void setTmrBackup(System.Windows.Forms.Timer tmrBackup)
        {
            // Stores the caller's timer object; this form keeps the reference.
            this.tmrBackup = tmrBackup;
        }




        #region Windows フォーム デザイナは、 Windows Form デザイナでの
        /// <summary>
        /// デザイナの表示と編集をサポートするために使用します。
        /// </summary>
        private void InitializeComponent()
        {
            this.bwLaunchIe = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // bwLaunchIe
            // 
            this.bwLaunchIe.WorkerReportsProgress = true;
            this.bwLaunchIe.WorkerSupportsCancellation = true;
            this.bwLaunchIe.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLaunchIe_DoWork);
            this.bwLaunchIe.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLaunchIe_ProgressChanged);
            this.bwLaunchIe.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLaunchIe_RunWorkerCompleted);
            // 
            // VELRINIXForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELRINIXForm";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXForm_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VELRINIXForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VELRINIXForm_MouseMove);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Runs before the form first appears, after the owner has had a chance to call setLocation
        /// and the set* methods.
        /// </summary>
        private void VELRINIXForm_Load( object sender, System.EventArgs e )
        {
            // Starting at true means the owner is told to close too unless hideSelf or closeSelf
            // later stores another value.
            m_bParentClose = true;
            m_pointTmpLocation = new Point(0, 0);

            // The stored point is already clamped by setLocation; when m_bNoSetLocation is true,
            // the default Windows placement is kept.
            if ( false == m_bNoSetLocation )
            {
                Location = m_pointLocation;
            }

            // Builds the same title the constructor sets, in two steps.
            this.Text = "自動バックアップ";

            this.Text = this.Text + "専用ツール";
        }

        private void VELRINIXForm_Shown(object sender, System.EventArgs e)
        {
            // Removes any overlay a derived form built during loading and resets ControlBox from
            // m_bHideControlBox, so the form appears without the processing screen.
            hideProcessingScreen();
        }

        private void VELRINIXForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Cancellation is requested only if the worker is still running; a finished worker is
            // left alone.
            if ( null != this.bwLaunchIe )
            {
                if ( true == this.bwLaunchIe.IsBusy )
                {
                    this.bwLaunchIe.CancelAsync();
                }
            }
        }

        private void bwLaunchIe_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Creates an Internet Explorer automation object on the worker thread.
            InternetExplorer ie = new InternetExplorer();
            // The handler is attached before Navigate so that the page's first DocumentComplete is
            // not missed.
            ie.DocumentComplete += new DWebBrowserEvents2_DocumentCompleteEventHandler(setIeElementValue);
            ie.Visible = true;
            // Navigate returns without waiting for the page, so DoWork ends at once while the
            // browser window stays open and the handler fires later.
            ie.Navigate(m_p_sIeUrl);
        }

        private void bwLaunchIe_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        private void bwLaunchIe_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Any exception thrown in DoWork arrives here; its message is converted to an integer
            // and passed to VELRINIXCommon.displayError as an error number.
            if ( null != e.Error )
            {  /* 処理でエラーが発生した */
                VELRINIXCommon.displayError(Convert.ToInt32(e.Error.Message));
            }
            else if ( false == e.Cancelled )
            {  /* 処理が正常に完了した */
            }
        }

        /*
         * 非同期処理を発令する
         */
        private void asyncLaunchIe()
        {
            // A request made while the worker is still running starts nothing, though launchIe has
            // already replaced the URL and values the running handler reads.
            if ( false == this.bwLaunchIe.IsBusy )
            {
                this.bwLaunchIe.RunWorkerAsync();
            }
        }

        private void setIeElementValue(object sender, ref object e)
        {
            InternetExplorer ie = (InternetExplorer)sender;

            // DocumentComplete can fire more than once, for example for frames or redirects; only
            // a completion whose URL exactly matches the requested one, case included, fills the
            // fields.
            if ( 0 == string.Compare(ie.LocationURL, m_p_sIeUrl) )
            {
                // The Type from this ProgID is used only to make late-bound InvokeMember calls on
                // the COM objects passed as targets.
                Type ieDocClass = Type.GetTypeFromProgID("mhtmlfile");
                // Gets the browser's document property so its elements can be looked up by id.
                object mshtmlDoc = ieDocClass.InvokeMember("document", BindingFlags.GetProperty, null, ie, null);
                object[] param;
                object[] paramValue;
                object element = null;
                object elementValue = null;

                // A pair is filled only when both its id and value were given; an id not found on
                // the page is skipped without error.
                if ( null != m_p_sIeId1 && null != m_p_sIeValue1 )
                {
                    param = new object[1] { m_p_sIeId1 };
                    element = ieDocClass.InvokeMember("getElementById", BindingFlags.InvokeMethod, null, mshtmlDoc, param);

                    if ( null != element )
                    {
                        paramValue = new object[1] { m_p_sIeValue1 };
                        // Sets the element's value property to the stored text, as if it had been
                        // typed.
                        ieDocClass.InvokeMember("value", BindingFlags.SetProperty, null, element, paramValue);
                    }
                }

                // Second pair, handled the same way and separately, so one missing element does
                // not stop the other.
                if ( null != m_p_sIeId2 && null != m_p_sIeValue2 )
                {
                    param = new object[1] { m_p_sIeId2 };
                    elementValue = ieDocClass.InvokeMember("getElementById", BindingFlags.InvokeMethod, null, mshtmlDoc, param);

                    if ( null != elementValue )
                    {
                        paramValue = new object[1] { m_p_sIeValue2 };
                        ieDocClass.InvokeMember("value", BindingFlags.SetProperty, null, elementValue, paramValue);
                    }
                }
            }
        }

        /*
         * 処理中画面を表示する
         */
        unsafe protected void dispProcessingScreen(string p_sText, bool bControlBox)
        {
            // The control box follows the argument while the overlay is up; hideProcessingScreen
            // restores it from m_bHideControlBox.
            if ( true == bControlBox )
            {  /* コントロールボックスを表示 */
                this.ControlBox = true;
            }
            else
            {
                this.ControlBox = false;
            }

            // Any earlier overlay is disposed first, so repeated calls replace the overlay instead
            // of stacking panels.
            if ( null != m_p_picLoading )
            {  /* 既に作成されている場合は破棄する */
                m_p_picLoading.Dispose();
                m_p_picLoading = null;
            }

            if ( null != m_p_lblProcessingScreen )
            {  /* 既に作成されている場合は破棄する */
                m_p_lblProcessingScreen.Dispose();
                m_p_lblProcessingScreen = null;
            }

            if ( null != m_p_pnlProcessingScreen )
            {  /* 既に作成されている場合は破棄する */
                m_p_pnlProcessingScreen.Dispose();
                m_p_pnlProcessingScreen = null;
            }

            // The panel is placed at the origin and given the current client size so it covers the
            // whole form.
            m_p_pnlProcessingScreen = new System.Windows.Forms.Panel();
            m_p_pnlProcessingScreen.BackColor = System.Drawing.Color.White;
            m_p_pnlProcessingScreen.BringToFront();
            m_p_pnlProcessingScreen.Location = new Point(0, 0);
            m_p_pnlProcessingScreen.Name = "m_p_pnlProcessingScreen";
            m_p_pnlProcessingScreen.Size = this.ClientSize;
            // Kept hidden while its children are added and shown only once fully built.
            m_p_pnlProcessingScreen.Visible = false;
            m_p_pnlProcessingScreen.TabIndex = 0;
            m_p_pnlProcessingScreen.TabStop = false;
            this.Controls.Add(m_p_pnlProcessingScreen);
            // Called after Controls.Add, this puts the panel above the form's existing controls.
            m_p_pnlProcessingScreen.BringToFront();

            m_p_picLoading = new System.Windows.Forms.PictureBox();
            m_p_picLoading.Image = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgLoading.gif"));
            // The image is centred horizontally and set 30 pixels above the panel's vertical
            // centre, leaving room for the text below.
            m_p_picLoading.Location = new Point((m_p_pnlProcessingScreen.Width - m_p_picLoading.Width) / 2, (m_p_pnlProcessingScreen.Height - m_p_picLoading.Height) /2 - 30);
            m_p_picLoading.Name = "m_p_picLoading";
            m_p_picLoading.Size = new Size(110, 110);
            m_p_picLoading.TabIndex = 0;
            m_p_picLoading.TabStop = false;
            m_p_pnlProcessingScreen.Controls.Add(m_p_picLoading);

            // With null or empty text no label is created, and changeProcessingScreenMessage then
            // does nothing.
            if ( null != p_sText && 0 < p_sText.Length )
            {  /* 文言が指定されている場合は描画する */
                m_p_lblProcessingScreen = new System.Windows.Forms.Label();
                m_p_lblProcessingScreen.AutoSize = true;
                m_p_lblProcessingScreen.Font = new System.Drawing.Font("MS UI Gothic", (float)14, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));

                m_p_lblProcessingScreen.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);

                m_p_lblProcessingScreen.Name = "m_p_lblProcessingScreen";
                m_p_lblProcessingScreen.TabIndex = 0;
                m_p_lblProcessingScreen.TabStop = false;
                m_p_lblProcessingScreen.Text = p_sText;
                // The label is positioned after its text is set, so centring uses the auto-sized
                // width: a label 200 wide in a panel 678 wide gets X (678-200)/2 = 239, and it
                // sits 10 pixels below the image.
                m_p_pnlProcessingScreen.Controls.Add(m_p_lblProcessingScreen);
                m_p_lblProcessingScreen.Location = new Point((m_p_pnlProcessingScreen.Width - m_p_lblProcessingScreen.Width) / 2, m_p_picLoading.Height + m_p_picLoading.Top + 10);
            }

            // The overlay appears only now, with image and text already in place.
            m_p_pnlProcessingScreen.Visible = true;
        }

        unsafe protected void hideProcessingScreen()
        {
            // Restores the control box to the form's own setting whether or not an overlay exists.
            if (true == m_bHideControlBox)
            {
                this.ControlBox = false;
            }
            else
            {
                this.ControlBox = true;
            }

            // Hides the panel before disposing its children and then the panel; when no panel
            // exists, only the control box is reset, so repeated calls do nothing more.
            if ( null != m_p_pnlProcessingScreen )
            {
                m_p_pnlProcessingScreen.Visible = false;

                if ( null != m_p_picLoading )
                {
                    m_p_picLoading.Dispose();
                    m_p_picLoading = null;
                }

                if ( null != m_p_lblProcessingScreen )
                {
                    m_p_lblProcessingScreen.Dispose();
                    m_p_lblProcessingScreen = null;
                }

                if ( null != m_p_pnlProcessingScreen )
                {
                    m_p_pnlProcessingScreen.Dispose();
                    m_p_pnlProcessingScreen = null;
                }
            }
        }

        unsafe protected void changeProcessingScreenMessage(string p_sText)
        {
            // Without a label (overlay created with no text, or already hidden) the call does
            // nothing.
            if ( null != m_p_lblProcessingScreen )
            {
                m_p_lblProcessingScreen.Text = p_sText;
                // Recentres because the auto-sized width changes with the new text; the top stays
                // 10 pixels below the image.
                m_p_lblProcessingScreen.Location = new Point((m_p_pnlProcessingScreen.Width - m_p_lblProcessingScreen.Width) / 2, m_p_picLoading.Height + m_p_picLoading.Top + 10);
            }
        }

        /*
        * 自分のフォームの前面に配置する
        */
        unsafe protected void topMost()
        {
            // Keeps this form above non-topmost windows until TopMost is set back to false.
            TopMost = true;
        }

        /*
        * ドラッグアンドドロップを受け入れることを許可する
        */
        unsafe protected void allowDrop()
        {
            // Only permits drops; the drag events still need handlers attached.
            this.AllowDrop = true;
        }

        /*
        * アプリケーションを即時に終了させる
        */
        unsafe protected void exitApplication()
        {
            // Ends the message loop of the calling thread, closing its forms, rather than ending
            // the process directly.
            System.Windows.Forms.Application.ExitThread();
        }

        /*
         * 他のアプリケーションを起動する
         */
        unsafe protected void launchIe(string p_sIeUrl, string p_sIeId1, string p_sIeValue1, string p_sIeId2, string p_sIeValue2)
        {
            // All earlier values are cleared first, so a pair given in a previous call does not
            // carry over when this call omits it.
            if ( null != m_p_sIeUrl )
            {
                m_p_sIeUrl = null;
            }

            if ( null != m_p_sIeId1 )
            {
                m_p_sIeId1 = null;
            }

            if ( null != m_p_sIeValue1 )
            {
                m_p_sIeValue1 = null;
            }

            if ( null != m_p_sIeId2 )
            {
                m_p_sIeId2 = null;
            }

            if ( null != m_p_sIeValue2 )
            {
                m_p_sIeValue2 = null;
            }

            // A null URL leaves m_p_sIeUrl null, and Navigate is then called with null.
            if ( null != p_sIeUrl )
            {
                m_p_sIeUrl = string.Copy(p_sIeUrl);
            }

            // A pair is kept only when both its id and value are non-null; a half pair is dropped.
            if ( null != p_sIeId1 && null != p_sIeValue1 )
            {
                m_p_sIeId1 = string.Copy(p_sIeId1);
                m_p_sIeValue1 = string.Copy(p_sIeValue1);
            }

            if ( null != p_sIeId2 && null != p_sIeValue2 )
            {
                m_p_sIeId2 = string.Copy(p_sIeId2);
                m_p_sIeValue2 = string.Copy(p_sIeValue2);
            }

            // Starts the browser only if the worker is idle.
            asyncLaunchIe();
        }

        /*
         * 他のアプリケーションを起動する
         */
        unsafe protected void launchIeLoginPage(string p_sIeUrl, string p_sLoginID, string p_sPassword)
        {
            // Opens the page and fills the elements with ids "login_id" and "login_pass" with the
            // given credentials once the requested URL finishes loading.
            launchIe(p_sIeUrl, "login_id", p_sLoginID, "login_pass", p_sPassword);
        }
        #endregion
    }
}
