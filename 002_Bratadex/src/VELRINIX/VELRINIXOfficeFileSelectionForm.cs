/*
 * Runs one step of a wizard: a BackgroundWorker does its work off the UI thread while a processing
 * screen is shown, and its completion handler turns any failure code into a message and closes
 * this form, passing a follow-up form id for some codes. From here one of three child wizard
 * screens can be opened. Each is created on first use, placed either centred on this form or at
 * the last remembered position, given the shared session objects through setters, and disposed
 * when it closes. m_pointLocation carries the window position from one screen to the next.
 * m_p_cFileList is an unmanaged list pointer that two child screens receive and that this form's
 * Dispose clears and deletes after disposing the children.
 */
namespace VELRINIX
{
    using FileList = global::FileList;
    using Module1 = global::Module1;

    /// <summary>
    /// MS Office Onlineバックアップ済みファイル選択フォーム
    /// </summary>
    public partial class VELRINIXOfficeFileSelectionForm : VELRINIXExForm
    {
        /// <summary>
        /// MS Office Onlineバックアップ実行中ウィザード表示フォーム
        /// </summary>
        private unsafe VELRINIXOfficeConfirmExecutionForm m_p_cOfficeConfirmExecutionScreen;

        /// <summary>
        /// MS Office Onlineバックアップ／リストア完了ウィザード表示フォーム
        /// </summary>
        private unsafe VELRINIXOfficeCompleteForm m_p_cOfficeCompleteScreen;

        /// <summary>
        /// MS Office Online保存先指定ウィザード表示フォーム
        /// </summary>
        private unsafe VELRINIXOfficeSaveDestSpecForm m_p_cOfficeSaveDestSpecScreen;

        /// <summary>
        /// ファイルリスト
        /// </summary>
        private unsafe FileList* m_p_cFileList;

        /// <summary>
        /// LOCKファイルの有無
        /// </summary>
        private bool m_bLockFileExists;

        /// <summary>
        /// Worker started by asyncGetOfficeFileList. It reports progress and accepts cancellation.
        /// The FormClosed handler cancels it if it is still busy, and Shown shows the processing
        /// screen only if it is already running by then.
        /// </summary>
        private global::System.ComponentModel.BackgroundWorker bwGetOfficeFileList;
        private global::System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXImageButton btnNext;
        private VELRINIXLabel lblTitle;
        private VELRINIXImageButton btnSaveAll;
        private VELRINIXImageButton btnDeleteAll;
        private VELRINIXLabel lblMessage1;
        private VELRINIXLabel lblMessage2;
        /// <summary>
        /// AutoScroll is on, so content larger than its 500x203 area gets scrollbars instead of
        /// being clipped.
        /// </summary>
        private global::System.Windows.Forms.Panel pnlOfficeFileList;

        /// <summary>
        /// Starts null in the constructor. Dispose only clears the reference, because Hashtable
        /// does not implement IDisposable and the as-cast there yields null.
        /// </summary>
        private global::System.Collections.Hashtable m_pa_htSwitchList;

        /// <summary>
        /// フォーム生成
        /// </summary>
        public unsafe VELRINIXOfficeFileSelectionForm() : base()
        {
            // Stays false until every step below has run, so the finally block can tell an
            // exception apart from normal completion without catching it.
            bool succeeded = false;

            try
            {
                // Must come first, because the image assignments below use btnSaveAll,
                // btnDeleteAll and btnNext, which InitializeComponent creates; until then they are
                // null.
                InitializeComponent();

                // Child screens and the file list start empty. Each open method creates its screen
                // only while the matching field is null, and Dispose skips null fields.
                this.m_p_cOfficeConfirmExecutionScreen = null;
                this.m_p_cOfficeCompleteScreen         = null;
                this.m_p_cOfficeSaveDestSpecScreen     = null;
                this.m_p_cFileList                     = null;
                this.m_bLockFileExists                 = false;
                this.m_pa_htSwitchList                 = null;
                // フォーム群の設定
                this.m_iFormGroup = 4;

                // Images are read from manifest resources by exact name. If a name is not found,
                // GetManifestResourceStream returns null, the Bitmap constructor throws, and the
                // finally block below cleans up. The save-all and delete-all buttons get no
                // ImageInvalid here, and only btnNext gets a disabled image.
                this.btnSaveAll.ImageNormal = new global::System.Drawing.Bitmap(global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSaveAll.png"));
                this.btnSaveAll.ImageHover = new global::System.Drawing.Bitmap(global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSaveAllOver.png"));
                this.btnDeleteAll.ImageNormal = new global::System.Drawing.Bitmap(global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDeleteAll.png"));
                this.btnDeleteAll.ImageHover = new global::System.Drawing.Bitmap(global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnDeleteAllOver.png"));
                this.btnNext.ImageNormal = new global::System.Drawing.Bitmap(global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
                this.btnNext.ImageHover = new global::System.Drawing.Bitmap(global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
                this.btnNext.ImageInvalid = new global::System.Drawing.Bitmap(global::System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext2.png"));

                succeeded = true;
            }
            finally
            {
                // On any exception the base form is disposed before the exception propagates,
                // since the caller never receives a reference it could dispose. base.Dispose calls
                // the base implementation directly and bypasses this class's override; the fields
                // that override releases are still null at this point.
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 表示
        /// </summary>
        public unsafe new void activateSelf()
        {
            // Forwards activation to an open child instead of this form. The completion screen
            // takes precedence over the save-destination screen, and only when neither exists does
            // the base form activate itself. Because this method hides the base one with new, a
            // call through a VELRINIXExForm reference runs the base version instead.
            VELRINIXOfficeCompleteForm m_p_cOfficeCompleteScreen = this.m_p_cOfficeCompleteScreen;

            if (null != (global::System.Object)m_p_cOfficeCompleteScreen)
            {
                m_p_cOfficeCompleteScreen.activateSelf();
            }
            else
            {
                VELRINIXOfficeSaveDestSpecForm m_p_cOfficeSaveDestSpecScreen = this.m_p_cOfficeSaveDestSpecScreen;

                if (null != (global::System.Object)m_p_cOfficeSaveDestSpecScreen)
                {
                    m_p_cOfficeSaveDestSpecScreen.activateSelf();
                }
                else
                {
                    base.activateSelf();
                }
            }
        }

        /// <summary>
        /// MS Office Onlineバックアップ実行中ウィザード表示画面を開く
        /// </summary>
        private unsafe void openOfficeConfirmExecutionScreen()
        {
            // Created only once. While the field is non-null, a second call just activates the
            // existing screen, so repeated calls do not open duplicates and do not rerun the
            // setters.
            if (null == (global::System.Object)this.m_p_cOfficeConfirmExecutionScreen)
            {
                this.m_p_cOfficeConfirmExecutionScreen = new VELRINIXOfficeConfirmExecutionForm();

                // Subscribed before showing so closedOfficeConfirmExecutionScreen learns when the
                // user closes the child; closeOfficeConfirmExecutionScreen removes the
                // subscription again before closing the child itself.
                this.m_p_cOfficeConfirmExecutionScreen.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.closedOfficeConfirmExecutionScreen);

                // A position of (0,0) means nothing has been remembered yet, so the child is
                // centred over this form. Once any child has closed, its location is stored in
                // m_pointLocation and reused. A genuine window position of exactly (0,0) is
                // therefore treated as unset.
                if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
                {
                    global::System.Drawing.Point point = Location;
                    global::System.Drawing.Point location = point;
                    global::System.Drawing.Size size = Size;
                    global::System.Drawing.Size size2 = size;
                    global::System.Drawing.Size size3 = m_p_cOfficeConfirmExecutionScreen.Size;
                    global::System.Drawing.Size size4 = size3;
                    // Each offset is half the size difference, using the outer Size of both forms.
                    // Example: this form 700x480 at (100,50) and a 500x300 child give width
                    // (700-500)/2 = 100 and height (480-300)/2 = 90, so the child goes to
                    // (200,140). Integer division truncates toward zero, so a child one pixel
                    // larger gives an offset of 0, while a much larger one gives a negative offset
                    // and overhangs the left and top edges.
                    int height = (size2.Height - size4.Height) / 2;

                    global::System.Drawing.Point point2 = Location;
                    global::System.Drawing.Point location2 = point2;
                    global::System.Drawing.Size size5 = Size;
                    global::System.Drawing.Size size6 = size5;
                    global::System.Drawing.Size size7 = m_p_cOfficeConfirmExecutionScreen.Size;
                    global::System.Drawing.Size size8 = size7;
                    int width = (size6.Width - size8.Width) / 2;
                    global::System.Drawing.Point point3 = new global::System.Drawing.Point(location2.X + width, location.Y + height);

                    this.m_p_cOfficeConfirmExecutionScreen.setLocation(point3);
                }
                else
                {
                    this.m_p_cOfficeConfirmExecutionScreen.setLocation(m_pointLocation);
                }

                // All setters run before showSelf, so the values are in place when the child first
                // displays.
                this.m_p_cOfficeConfirmExecutionScreen.setLoginData(m_p_cLoginData);
                this.m_p_cOfficeConfirmExecutionScreen.setLoginSettings(m_p_cLoginSettings);
                this.m_p_cOfficeConfirmExecutionScreen.setBackupSettings(m_p_cBackupSettings);
                this.m_p_cOfficeConfirmExecutionScreen.setWidgetSettings(m_p_cWidgetSettings);
                this.m_p_cOfficeConfirmExecutionScreen.setNoticeSettings(m_p_cNoticeSettings);
                this.m_p_cOfficeConfirmExecutionScreen.setConnectSettings(m_p_cConnectSettings);
                this.m_p_cOfficeConfirmExecutionScreen.setActiveTime(m_p_cActiveTime);
                this.m_p_cOfficeConfirmExecutionScreen.setClientData(m_p_cClientData);
                this.m_p_cOfficeConfirmExecutionScreen.setForceLogout(m_p_bForceLogout);
                this.m_p_cOfficeConfirmExecutionScreen.setBackupHistoryList(m_p_cBackupHistoryList);
                this.m_p_cOfficeConfirmExecutionScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
                this.m_p_cOfficeConfirmExecutionScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
                this.m_p_cOfficeConfirmExecutionScreen.setBackupManagement(m_p_cBackupManagement);
                this.m_p_cOfficeConfirmExecutionScreen.setRestoreManagement(m_p_cRestoreManagement);
                this.m_p_cOfficeConfirmExecutionScreen.setTmrBackup(tmrBackup);
                // m_p_cFileList is passed as a raw pointer to the same list. This form's Dispose
                // clears and deletes that list, after first disposing the child screens.
                this.m_p_cOfficeConfirmExecutionScreen.setFileList(m_p_cFileList);
                this.m_p_cOfficeConfirmExecutionScreen.setLockFileExists(m_bLockFileExists);

                this.m_p_cOfficeConfirmExecutionScreen.showSelf();
            }
            else
            {
                this.m_p_cOfficeConfirmExecutionScreen.activateSelf();
            }
        }


        /// <summary>
        /// MS Office Onlineバックアップ実行中ウィザード表示画面を閉じる
        /// </summary>
        /// <returns>常に0</returns>
        private unsafe int closeOfficeConfirmExecutionScreen()
        {
            // Does nothing when no screen is open; either way the result is 0.
            if (null != (global::System.Object)this.m_p_cOfficeConfirmExecutionScreen)
            {
                // Unsubscribes before closing so the FormClosed handler does not run for this
                // close; otherwise it would re-show or close this form, depending on the child's
                // getParentClose. A new delegate instance still removes the earlier subscription,
                // because delegates compare by target and method.
                this.m_p_cOfficeConfirmExecutionScreen.FormClosed -= new global::System.Windows.Forms.FormClosedEventHandler(this.closedOfficeConfirmExecutionScreen);

                this.m_p_cOfficeConfirmExecutionScreen.closeSelf();

                // Checked again because closeSelf runs in between. The screen is then disposed and
                // the field cleared, so the next open call builds a new one.
                if (null != (global::System.Object)this.m_p_cOfficeConfirmExecutionScreen)
                {
                    ((global::System.IDisposable)m_p_cOfficeConfirmExecutionScreen).Dispose();

                    this.m_p_cOfficeConfirmExecutionScreen = null;
                }
            }

            return 0;
        }

        /// <summary>
        /// MS Office Onlineバックアップ実行中ウィザード表示フォームclosedイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">クローズ イベント データ</param>
        private unsafe void closedOfficeConfirmExecutionScreen(object sender, global::System.Windows.Forms.FormClosedEventArgs e)
        {
            // フォームが閉じられている場合は、処理を終了
            if (!this.IsDisposed)
            {
                // Remembers where the user left the child, so the next child screen opens at the
                // same spot instead of being re-centred.
                this.m_pointLocation = this.m_p_cOfficeConfirmExecutionScreen.getLocation();

                // The child decides what happens next. If it asks its parent to close, this form
                // closes too, passing on the child's form id when that id is nonzero; otherwise
                // this form is shown again.
                if (this.m_p_cOfficeConfirmExecutionScreen.getParentClose())
                {
                    if (0 != this.m_p_cOfficeConfirmExecutionScreen.getOpenFormId())
                    {
                        this.closeSelf(true, this.m_p_cOfficeConfirmExecutionScreen.getOpenFormId());

                    }
                    else
                    {
                        this.closeSelf(true);
                    }
                }
                else
                {
                    this.showSelf();
                }

                // Re-checked because closeSelf or showSelf above run first. Disposing and clearing
                // here means a later open call creates a fresh screen rather than reusing a closed
                // one.
                if (null != (global::System.Object)this.m_p_cOfficeConfirmExecutionScreen)
                {
                    ((global::System.IDisposable)m_p_cOfficeConfirmExecutionScreen).Dispose();

                    this.m_p_cOfficeConfirmExecutionScreen = null;
                }
            }
        }

        /// <summary>
        /// MS Office Onlineバックアップ／リストア完了ウィザード表示画面を開く
        /// </summary>
        /// <param name="bDispError">エラー表示</param>
        /// <returns>常に0</returns>
        private unsafe int openOfficeCompleteScreen(bool bDispError)
        {
            // Created only when absent. If a screen already exists it is just activated, and
            // bDispError is ignored in that case.
            if (null == (global::System.Object)this.m_p_cOfficeCompleteScreen)
            {
                this.m_p_cOfficeCompleteScreen = new VELRINIXOfficeCompleteForm();

                this.m_p_cOfficeCompleteScreen.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.closedOfficeCompleteScreen);

                // Uses the same centring rule and arithmetic as the confirmation screen when no
                // position has been remembered.
                if ((0 == this.m_pointLocation.X) && (0 == this.m_pointLocation.Y))
                {
                    global::System.Drawing.Point point = Location;
                    global::System.Drawing.Point location = point;
                    global::System.Drawing.Size size = Size;
                    global::System.Drawing.Size size2 = size;
                    global::System.Drawing.Size size3 = m_p_cOfficeCompleteScreen.Size;
                    global::System.Drawing.Size size4 = size3;
                    int height = (size2.Height - size4.Height) / 2;

                    global::System.Drawing.Point point2 = Location;
                    global::System.Drawing.Point location2 = point2;
                    global::System.Drawing.Size size5 = Size;
                    global::System.Drawing.Size size6 = size5;
                    global::System.Drawing.Size size7 = m_p_cOfficeCompleteScreen.Size;
                    global::System.Drawing.Size size8 = size7;
                    int width = (size6.Width - size8.Width) / 2;
                    global::System.Drawing.Point point3 = new global::System.Drawing.Point(location2.X + width, location.Y + height);

                    this.m_p_cOfficeCompleteScreen.setLocation(point3);
                }
                else
                {
                    this.m_p_cOfficeCompleteScreen.setLocation(this.m_pointLocation);
                }

                this.m_p_cOfficeCompleteScreen.setLoginData(m_p_cLoginData);
                this.m_p_cOfficeCompleteScreen.setLoginSettings(m_p_cLoginSettings);
                this.m_p_cOfficeCompleteScreen.setBackupSettings(m_p_cBackupSettings);
                this.m_p_cOfficeCompleteScreen.setWidgetSettings(m_p_cWidgetSettings);
                this.m_p_cOfficeCompleteScreen.setNoticeSettings(m_p_cNoticeSettings);
                this.m_p_cOfficeCompleteScreen.setConnectSettings(m_p_cConnectSettings);
                this.m_p_cOfficeCompleteScreen.setActiveTime(m_p_cActiveTime);
                this.m_p_cOfficeCompleteScreen.setClientData(m_p_cClientData);
                this.m_p_cOfficeCompleteScreen.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cOfficeCompleteScreen.setBackupHistoryList(m_p_cBackupHistoryList);
                this.m_p_cOfficeCompleteScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
                this.m_p_cOfficeCompleteScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
                this.m_p_cOfficeCompleteScreen.setBackupManagement(m_p_cBackupManagement);
                this.m_p_cOfficeCompleteScreen.setRestoreManagement(m_p_cRestoreManagement);
                this.m_p_cOfficeCompleteScreen.setTmrBackup(tmrBackup);
                // Only this screen receives bDispError, and unlike the other two it gets no file
                // list or lock flag.
                this.m_p_cOfficeCompleteScreen.setDispError(bDispError);

                this.m_p_cOfficeCompleteScreen.showSelf();
            }
            else
            {
                this.m_p_cOfficeCompleteScreen.activateSelf();
            }

            // Always 0, including when an existing screen was only activated.
            return 0;
        }


        /// <summary>
        /// MS Office Onlineバックアップ／リストア完了ウィザード表示画面を閉じる
        /// </summary>
        /// <returns>常に0</returns>
        private unsafe int closeOfficeCompleteScreen()
        {
            if (null != (global::System.Object)this.m_p_cOfficeCompleteScreen)
            {
                // Removed first so that closing the screen here does not run
                // closedOfficeCompleteScreen.
                this.m_p_cOfficeCompleteScreen.FormClosed -= new global::System.Windows.Forms.FormClosedEventHandler(this.closedOfficeCompleteScreen);

                this.m_p_cOfficeCompleteScreen.closeSelf();

                if (null != (global::System.Object)this.m_p_cOfficeCompleteScreen)
                {
                    ((global::System.IDisposable)m_p_cOfficeCompleteScreen).Dispose();

                    this.m_p_cOfficeCompleteScreen = null;
                }
            }

            return 0;
        }

        /// <summary>
        /// MS Office Onlineバックアップ／リストア完了ウィザード表示フォームclosedイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">クローズ イベント データ</param>
        private unsafe void closedOfficeCompleteScreen(object sender, global::System.Windows.Forms.FormClosedEventArgs e)
        {
            // フォームが閉じられている場合は、処理を終了
            if (!this.IsDisposed)
            {
                // Keeps the child's last position for whichever screen opens next.
                this.m_pointLocation = this.m_p_cOfficeCompleteScreen.getLocation();

                // Same decision as for the confirmation screen: close this form, with the child's
                // form id when it is nonzero, or show this form again.
                if (this.m_p_cOfficeCompleteScreen.getParentClose())
                {
                    if (0 != this.m_p_cOfficeCompleteScreen.getOpenFormId())
                    {
                        this.closeSelf(true, this.m_p_cOfficeCompleteScreen.getOpenFormId());
                    }
                    else
                    {
                        this.closeSelf(true);
                    }
                }
                else
                {
                    this.showSelf();
                }

                // Re-checked after the calls above, then disposed and cleared so
                // openOfficeCompleteScreen builds a new screen next time.
                if (null != (global::System.Object)this.m_p_cOfficeCompleteScreen)
                {
                    ((global::System.IDisposable)m_p_cOfficeCompleteScreen).Dispose();

                    this.m_p_cOfficeCompleteScreen = null;
                }
            }
        }

        /// <summary>
        /// MS Office Online保存先指定ウィザード表示画面を開く
        /// </summary>
        private unsafe void openOfficeSaveDestSpecScreen()
        {
            // Created only when absent. Otherwise the open screen is activated and none of the
            // setters below run again, so it keeps the values it was given when it was first
            // opened.
            if (null == (global::System.Object)this.m_p_cOfficeSaveDestSpecScreen)
            {
                this.m_p_cOfficeSaveDestSpecScreen = new VELRINIXOfficeSaveDestSpecForm();

                this.m_p_cOfficeSaveDestSpecScreen.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.closedOfficeSaveDestSpecScreen);

                if ((0 == m_pointLocation.X) && (0 == m_pointLocation.Y))
                {
                    global::System.Drawing.Point point = Location;
                    global::System.Drawing.Point location = point;
                    global::System.Drawing.Size size = Size;
                    global::System.Drawing.Size size2 = size;
                    global::System.Drawing.Size size3 = m_p_cOfficeSaveDestSpecScreen.Size;
                    global::System.Drawing.Size size4 = size3;
                    int height = (size2.Height - size4.Height) / 2;

                    global::System.Drawing.Point point2 = Location;
                    global::System.Drawing.Point location2 = point2;
                    global::System.Drawing.Size size5 = Size;
                    global::System.Drawing.Size size6 = size5;
                    global::System.Drawing.Size size7 = m_p_cOfficeSaveDestSpecScreen.Size;
                    global::System.Drawing.Size size8 = size7;
                    int width = (size6.Width - size8.Width) / 2;
                    global::System.Drawing.Point point3 = new global::System.Drawing.Point(location2.X + width, location.Y + height);

                    this.m_p_cOfficeSaveDestSpecScreen.setLocation(point3);
                }
                else
                {
                    this.m_p_cOfficeSaveDestSpecScreen.setLocation(m_pointLocation);
                }

                this.m_p_cOfficeSaveDestSpecScreen.setLoginData(m_p_cLoginData);
                this.m_p_cOfficeSaveDestSpecScreen.setLoginSettings(m_p_cLoginSettings);
                this.m_p_cOfficeSaveDestSpecScreen.setBackupSettings(m_p_cBackupSettings);
                this.m_p_cOfficeSaveDestSpecScreen.setWidgetSettings(m_p_cWidgetSettings);
                this.m_p_cOfficeSaveDestSpecScreen.setNoticeSettings(m_p_cNoticeSettings);
                this.m_p_cOfficeSaveDestSpecScreen.setConnectSettings(m_p_cConnectSettings);
                this.m_p_cOfficeSaveDestSpecScreen.setActiveTime(m_p_cActiveTime);
                this.m_p_cOfficeSaveDestSpecScreen.setClientData(m_p_cClientData);
                this.m_p_cOfficeSaveDestSpecScreen.setForceLogout(m_p_bForceLogout);
                this.m_p_cOfficeSaveDestSpecScreen.setBackupHistoryList(m_p_cBackupHistoryList);
                this.m_p_cOfficeSaveDestSpecScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
                this.m_p_cOfficeSaveDestSpecScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
                this.m_p_cOfficeSaveDestSpecScreen.setBackupManagement(m_p_cBackupManagement);
                this.m_p_cOfficeSaveDestSpecScreen.setRestoreManagement(m_p_cRestoreManagement);
                this.m_p_cOfficeSaveDestSpecScreen.setTmrBackup(tmrBackup);
                // Only this screen also receives the folder data and folder lists, on top of the
                // session state, file list and lock flag that the confirmation screen gets.
                this.m_p_cOfficeSaveDestSpecScreen.setMyfolderData(m_p_cMyfolderData);
                this.m_p_cOfficeSaveDestSpecScreen.setGroupfolderData(m_p_cGroupfolderData);
                this.m_p_cOfficeSaveDestSpecScreen.setAutobackupfolderData(m_p_cAutobackupfolderData);
                this.m_p_cOfficeSaveDestSpecScreen.setManualbackupfolderData(m_p_cManualbackupfolderData);
                this.m_p_cOfficeSaveDestSpecScreen.setAutobackupfolderList(m_p_cAutobackupfolderList);
                this.m_p_cOfficeSaveDestSpecScreen.setManualbackupfolderList(m_p_cManualbackupfolderList);
                this.m_p_cOfficeSaveDestSpecScreen.setFileList(m_p_cFileList);
                this.m_p_cOfficeSaveDestSpecScreen.setLockFileExists(m_bLockFileExists);

                this.m_p_cOfficeSaveDestSpecScreen.showSelf();
            }
            else
            {
                this.m_p_cOfficeSaveDestSpecScreen.activateSelf();
            }
        }

        /// <summary>
        /// MS Office Online保存先指定表示画面を閉じる
        /// </summary>
        /// <returns>常に0</returns>
        private unsafe int closeOfficeSaveDestSpecScreen()
        {
            if (null != (global::System.Object)this.m_p_cOfficeSaveDestSpecScreen)
            {
                // Unsubscribes first so that closing the screen here does not run
                // closedOfficeSaveDestSpecScreen.
                this.m_p_cOfficeSaveDestSpecScreen.FormClosed -= new global::System.Windows.Forms.FormClosedEventHandler(this.closedOfficeSaveDestSpecScreen);

                this.m_p_cOfficeSaveDestSpecScreen.closeSelf();

                // Checked again after closeSelf, then disposed and cleared.
                if (null != (global::System.Object)this.m_p_cOfficeSaveDestSpecScreen)
                {
                    ((global::System.IDisposable)m_p_cOfficeSaveDestSpecScreen).Dispose();

                    this.m_p_cOfficeSaveDestSpecScreen = null;
                }
            }
            // Always 0, whether or not a screen was open.
            return 0;
        }

        /// <summary>
        /// MS Office Online保存先指定フォームclosedイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">クローズ イベント データ</param>
        private unsafe void closedOfficeSaveDestSpecScreen(object sender, global::System.Windows.Forms.FormClosedEventArgs e)
        {
            // フォームが閉じられている場合は、処理を終了
            if (!this.IsDisposed)
            {
                // Stores the child's position for the next screen before deciding whether this
                // form closes or reappears.
                this.m_pointLocation = this.m_p_cOfficeSaveDestSpecScreen.getLocation();

                // Closes this form when the child asks for it, passing the child's form id if it
                // is nonzero; otherwise this form is shown again.
                if (this.m_p_cOfficeSaveDestSpecScreen.getParentClose())
                {
                    if (0 != this.m_p_cOfficeSaveDestSpecScreen.getOpenFormId())
                    {
                        this.closeSelf(true, this.m_p_cOfficeSaveDestSpecScreen.getOpenFormId());

                    }
                    else
                    {
                        this.closeSelf(true);
                    }
                }
                else
                {
                    this.showSelf();
                }

                // Re-checked after closeSelf or showSelf, then disposed and cleared so the next
                // open call creates a new screen.
                if (null != (global::System.Object)this.m_p_cOfficeSaveDestSpecScreen)
                {
                    ((global::System.IDisposable)m_p_cOfficeSaveDestSpecScreen).Dispose();

                    this.m_p_cOfficeSaveDestSpecScreen = null;
                }
            }
        }

        /// <summary>
        /// 「バックアップ制御から編集後のファイル一覧を取得」バックグラウンドワーカーを開始
        /// </summary>
        private void asyncGetOfficeFileList()
        {
            // RunWorkerAsync throws InvalidOperationException on a busy worker, so a call made
            // while a run is in progress is ignored rather than starting a second run.
            if (!this.bwGetOfficeFileList.IsBusy)
            {
                // DoWork runs on a thread-pool thread. When the worker is started from the UI
                // thread, ProgressChanged and RunWorkerCompleted are raised back on that thread,
                // so the handlers may touch controls.
                this.bwGetOfficeFileList.RunWorkerAsync();
            }
        }

        /// <summary>
        /// ファイル一覧取得バックグラウンドワーカー・RunWorkerCompletedイベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">RunWorkerCompletedイベント データ</param>
        private unsafe void bwGetOfficeFileList_RunWorkerCompleted(object sender, global::System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // フォームが閉じられている場合は、処理を終了
            if (!this.IsDisposed)
            {
                // Any failure of the background file-list load arrives here with its message
                // holding a numeric error code, or, when the message is not a plain integer, with
                // the exception's HResult as the code.
                if (null != e.Error)
                {
                    // A successful or cancelled run leaves e.Error null, so in that case this
                    // handler only hides the processing screen; e.Result is not read. An exception
                    // thrown in DoWork arrives here instead of being rethrown.
                    int errorCode = VELRINIXCommon.getErrorCode(e.Error);

                    // For 9006 this form always closes with follow-up id 5. The error message is
                    // shown only when the force-logout flag, read through the m_p_bForceLogout
                    // pointer, is zero.
                    if (9006 == errorCode)
                    {
                        // Dereferences the shared flag, so the pointer must refer to live memory
                        // when the worker finishes. Any nonzero value counts as set.
                        if (0 != *this.m_p_bForceLogout)
                        {
                            this.closeSelf(true, 5);
                        }
                        else
                        {
                            VELRINIXCommon.displayError(errorCode);

                            this.closeSelf(true, 5);
                        }
                    }
                    else if (1183 == errorCode)
                    {
                        // Code 1183 is treated as information rather than an error. The text comes
                        // from Module1.getErrorMessage for the same code, and the screen closes without naming
                        // a follow-up form.
                        VELRINIXCommon.displayInfo(new string(global::Module1.getErrorMessage(1183)));

                        this.closeSelf(true);
                    }
                    else
                    {
                        // 上記以外のエラーの場合、エラーメッセージ表示
                        VELRINIXCommon.displayError(errorCode);

                        // Codes 1132 and 1133 close with follow-up id 5 like 9006, but always
                        // after the message has been shown. Every other code closes without an id.
                        if (1132 == errorCode)
                        {
                            this.closeSelf(true, 5);
                        }
                        else if (1133 == errorCode)
                        {
                            this.closeSelf(true, 5);
                        }
                        else
                        {
                            this.closeSelf(true);
                        }
                    }
                }

                // 処理中表示を消す
                this.hideProcessingScreen();
            }
        }
    }
}
