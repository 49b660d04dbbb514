/*
 * Runs a tray-resident Windows Forms application context that owns settings, login, history,
 * notice and folder objects held as raw native pointers, and builds the tray icon, menu, timers
 * and background workers that drive the program. The constructor reads the /e: command-line
 * switch, prepares CommandManager, subscribes completedBackup to BackupCompleted and calls
 * execute. execute creates the native objects in a fixed chain and, if every step succeeds, builds
 * the tray UI and shows the login form. openForm first closes a fixed set of screens through
 * closeAllForm and then opens the requested one; each open method creates its form lazily and
 * hands it the pointers this class holds. Timer ticks and worker completions handle notices,
 * forced logout, installer updates and folder-by-folder backups, while exitApplication and Dispose
 * stop the timers and workers and release everything.
 */
using System;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;
using VELRINIXCmd;

using SHDocVw;
using DalbeNo;

namespace VELRINIX
{
    partial class VELRINIXApp : ApplicationContext, IAppController, ICommandExecutor
    {
        /// <summary>
        /// Raised by searchBackupFolderData for every folder it decides not to back up. The
        /// constructor subscribes completedBackup to it, so raising it reaches the same routine
        /// that execBackup receives as its callback.
        /// </summary>
        public event EventHandler BackupCompleted;

        protected void raiseBackupCompleted( object sender, EventArgs e )
        {
            // The delegate is copied into a local before the null test, so a handler removed on
            // another thread between the test and the call cannot make the call hit null. With no
            // subscribers nothing happens.
            EventHandler handler = BackupCompleted;
            if ( null != handler )
            {
                handler( sender, e );
            }
        }

        /// <summary>
        /// Managed and native resources are released only on an explicit dispose (bDisposing true).
        /// The finally block makes ApplicationContext's own disposal run even when releaseResources
        /// throws part-way through.
        /// </summary>
        unsafe protected override void Dispose( bool bDisposing )
        {
            try {
                if ( bDisposing ) {
                    releaseResources();
                }
            }
            finally {
                base.Dispose( bDisposing );
            }
        }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        public System.ComponentModel.Container components;
        /// <summary>
        /// Tray icon, tray menu items, timers and workers. makeComponent creates most of them;
        /// tmrSyncFolder, tmrAutoDelList, tsmSettings, tsmAutoDeleteList and tsmAutoDeleteMailSet
        /// are not created there, which is why the shutdown code tests the timers for null or
        /// reaches tmrAutoDelList through the AutoDelListCSVTimer property.
        /// </summary>
        public NotifyIcon ntiTaskTray;
        public ContextMenuStrip cmsTaskTrayMenu;
        public ToolStripMenuItem tsmSettings;
        public ToolStripMenuItem tsmWeb;
        public ToolStripMenuItem tsmAdminSettings;
        public ToolStripMenuItem tsmAutoDeleteList;
        public ToolStripMenuItem tsmVersion;
        public ToolStripMenuItem tsmExit;
        public ToolStripMenuItem tmiHistory;
        public ToolStripMenuItem tmiSettings;
        public ToolStripMenuItem tmiAbout;
        public ToolStripMenuItem tmiLogout;
        public System.Windows.Forms.Timer tmrNotice;
        public System.ComponentModel.BackgroundWorker bwNotice;
        public System.Windows.Forms.Timer tmrBackup;
        public System.ComponentModel.BackgroundWorker bwUpdate;
        /// <summary>
        /// Polled by tmrForceLogout_Tick; each tick reads the byte behind m_p_bForceLogout.
        /// </summary>
        public System.Windows.Forms.Timer tmrForceLogout;
        public System.Windows.Forms.Timer tmrSyncFolder;
        public System.Windows.Forms.Timer tmrAutoDelList;
        public ToolStripMenuItem tsmCompressLogAndSettings;
        public ToolStripMenuItem tsmAutoDeleteMailSet;

        /// <summary>
        /// Created and bound to this context in the constructor, then handed to the folder list
        /// screen through SetPcSleep.
        /// </summary>
        public CBratadexPcSleep m_BratadexPcSleep;

        /// <summary>
        /// Static pointers that every instance shares and that other classes reach through the
        /// static getters further down. Each one is created by the make methods that execute calls,
        /// and releaseResources clears it, deletes it and resets it to null.
        /// </summary>
        unsafe public static LoginData* m_p_cLoginData;
        unsafe public static LoginSettings* m_p_cLoginSettings;
        unsafe public static FileMoveSettings *m_p_cFileMoveSettings;
        /// <summary>
        /// Per-instance native objects. The constructor nulls them, and every open method passes
        /// them to the form it creates. releaseResources clears and deletes those that are
        /// non-null.
        /// </summary>
        unsafe public BackupSettings* m_p_cBackupSettings;
        unsafe public WidgetSettings* m_p_cWidgetSettings;
        unsafe public WindowSettings* m_p_cWindowSettings;
        unsafe public OfficeSettings* m_p_cOfficeSettings;
        unsafe public NoticeSettings* m_p_cNoticeSettings;
        unsafe public static ConnectSettings* m_p_cConnectSettings;
        unsafe public ActiveTime* m_p_cActiveTime;
        unsafe public static ClientData* m_p_cClientData;
        /// <summary>
        /// Force-logout flag. A nonzero byte is treated as a pending forced logout by
        /// tmrForceLogout_Tick and by bwLogout_RunWorkerCompleted. Like the bool flag below, it is
        /// released with free rather than delete.
        /// </summary>
        unsafe public byte* m_p_bForceLogout;
        /// <summary>
        /// While the bool behind this pointer is true, cmsTaskTrayMenu_Opening cancels the tray
        /// menu.
        /// </summary>
        unsafe public bool* m_p_bWidgetUploadCancelDialogFlg;
        unsafe public HistoryList* m_p_cBackupHistoryList;
        unsafe public HistoryList* m_p_cRestoreHistoryList;
        unsafe public HistoryList* m_p_cDeleteHistoryList;
        /// <summary>
        /// The backup and restore managers are disposed both by exitApplication and by
        /// releaseResources. Each path nulls the field afterwards, so the second path skips the
        /// Dispose call.
        /// </summary>
        public VELRINIXBackupManagement m_p_cBackupManagement;
        public VELRINIXRestoreManagement m_p_cRestoreManagement;
        /// <summary>
        /// Index into m_p_cNoticeList of the next notice to consider. The constructor sets it to
        /// -1, and at -1 searchDispNoticeForm does nothing.
        /// </summary>
        int m_iDisplayNoticeIdx;
        /// <summary>
        /// Released with destructNoticeList followed by delete.
        /// </summary>
        unsafe NoticeList* m_p_cNoticeList;
        /// <summary>
        /// Folder index used by searchBackupFolderData; -1 means no folder is queued.
        /// searchBackupFolderData resets it to -1 when tmrBackup is off or when the index reaches
        /// the folder count.
        /// </summary>
        public int m_iExecBackupFolderIdx;
        /// <summary>
        /// Passed to each newly created form through setLocation. The three tray menu handlers
        /// reset it to (0,0) before they open a screen.
        /// </summary>
        public Point m_pointLocation;
        public Point m_widgetLocation;
        bool m_bNoticeFirstTime;

        /// <summary>
        /// Native character buffers released with free. bwUpdate_RunWorkerCompleted turns
        /// m_pa_chInstallerPath into a string and starts it as a process.
        /// </summary>
        unsafe public char* m_pa_chInstallerDownloadUrl;
        unsafe public char* m_pa_chInstallerPath;
        /// <summary>
        /// Two id/value pairs read by setIeElementValue. A pair is applied only when both its id
        /// and its value are non-null.
        /// </summary>
        public string m_p_sIeId1;
        public string m_p_sIeValue1;
        public string m_p_sIeId2;
        public string m_p_sIeValue2;

        /// <summary>
        /// Form references. null means the form is not open: an open method creates the form when
        /// its field is null and otherwise only activates it, and a close method or closed handler
        /// disposes the form and nulls the field.
        /// </summary>
        public VELRINIXImageAuthLoginForm m_p_cImageAuthLoginForm;
        public VELRINIXLoginForm m_p_cLoginForm;
        public VELRINIXToFolderInputForm m_p_cToFolderInputForm;
        public VELRINIXFromFolderInputForm m_p_cFromFolderInputForm;
        public VELRINIXBackupTimingInputForm m_p_cBackupTimingInputForm;
        public VELRINIXFoldersForm m_p_cFoldersForm;
        public VELRINIXFolderListForm m_p_cFolderListScreen;
        /// <summary>
        /// Never reused: openNoticeForm disposes any existing notice form before making a new one,
        /// and isNoticeFormShown reads this field.
        /// </summary>
        VELRINIXNoticeForm m_p_cNoticeForm;
        public VELRINIXTerminalAuthKeyInputForm m_p_cTerminalAuthKeyInputScreen;
        public VELRINIXTermOfService m_p_cTermOfService;
        public VELRINIXLoginMailAddressForm m_p_cLoginMailAddressForm;
        public VELRINIXBackupStateForm m_p_cBackupStateScreen;
        public VELRINIXBackupSettingsForm m_p_cBackupSettingsScreen;
        public VELRINIXAboutForm m_p_cAboutScreen;
        public VELRINIXRegistrationForm1 m_p_cRegistrationForm1;

        /// <summary>
        /// Folder data and lists shared with the login, folders and folder list screens.
        /// releaseResources frees them with clear_FileData or _Clear0FileList and then delete.
        /// </summary>
        unsafe public FileData* m_p_cMyfolderData;
        unsafe public FileData* m_p_cGroupfolderData;
        unsafe public FileData* m_p_cSyncfolderData;
        unsafe public FileData* m_p_cAutobackupfolderData;
        unsafe public FileData* m_p_cManualbackupfolderData;
        unsafe public FileList* m_p_cAutobackupfolderList;
        unsafe public FileList* m_p_cManualbackupfolderList;
        bool m_bAutoDelListCSVTimerFlg;
        /// <summary>
        /// One zip worker shared by the tray command, the folder list screen and the registration
        /// form. Its IsBusy check in tsmCompressLogAndSettings_Click keeps the tray command from
        /// starting while a run is still in progress.
        /// </summary>
        public CBratadexZipThread m_BratadexZipThread;

        /// <summary>
        /// Defaults to ORIGINAL with an empty ID; the constructor changes both from a matching /e:
        /// argument.
        /// </summary>
        CompanyMode m_oCompanyMode;
        string m_oCompanyID;

        System.ComponentModel.BackgroundWorker bwLogout;

        unsafe public VELRINIXApp()
        {
            // Stays false unless every step up to the end of the try block completes.
            bool bConstructed = false;
            try
            {
                // Every pointer and form field is nulled before anything can read it, because
                // releaseResources and the open methods decide what to do by testing for null.
                InitializeComponent();
                m_p_cLoginData = null;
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
                m_p_bWidgetUploadCancelDialogFlg = null;
                m_p_cBackupHistoryList = null;
                m_p_cRestoreHistoryList = null;
                m_p_cDeleteHistoryList = null;
                m_p_cBackupManagement = null;
                m_p_cRestoreManagement = null;
                // Both indexes start at -1, the "nothing selected" value that searchDispNoticeForm
                // and searchBackupFolderData test for.
                m_iDisplayNoticeIdx = -1;
                m_iExecBackupFolderIdx = -1;
                m_p_cNoticeList = null;
                m_pointLocation = new Point( 0, 0 );
                m_widgetLocation = new Point( 0, 0 );
                m_pa_chInstallerDownloadUrl = null;
                m_pa_chInstallerPath = null;
                m_p_sIeId1 = null;
                m_p_sIeValue1 = null;
                m_p_sIeId2 = null;
                m_p_sIeValue2 = null;
                m_p_cImageAuthLoginForm = null;
                m_p_cLoginForm = null;
                m_p_cToFolderInputForm = null;
                m_p_cFromFolderInputForm = null;
                m_p_cBackupTimingInputForm = null;
                m_p_cFoldersForm = null;
                m_p_cFolderListScreen = null;
                m_p_cNoticeForm = null;
                m_p_cTerminalAuthKeyInputScreen = null;
                m_p_cRegistrationForm1 = null;
                m_p_cMyfolderData = null;
                m_p_cGroupfolderData = null;
                m_p_cSyncfolderData = null;
                m_p_cAutobackupfolderData = null;
                m_p_cManualbackupfolderData = null;
                m_p_cAutobackupfolderList = null;
                m_p_cManualbackupfolderList = null;

                m_BratadexZipThread = new CBratadexZipThread();

                m_BratadexPcSleep = new CBratadexPcSleep();
                m_BratadexPcSleep.Create( this );

                m_bNoticeFirstTime = true;
                m_bAutoDelListCSVTimerFlg = false;

                // 企業モードの設定.
                m_oCompanyMode = CompanyMode.ORIGINAL;
                m_oCompanyID = "";
                // GetCommandLineArgs puts the executable path at index 0, so the loop starts at 1.
                // Each argument is lower-cased before matching, so /E:RESET matches like /e:reset.
                // Examples: /e:0123 gives MODE with ID "0123"; /e:reset gives TOOLBAR; /e:123 and
                // /e:12345 fail the four-digit rule and are ignored. When several arguments match,
                // the last one sets the mode; /e:0123 followed by /e:reset ends in TOOLBAR with
                // the ID still "0123".
                string[] saArgs = System.Environment.GetCommandLineArgs();
                Regex cRegex = new Regex(@"^/e:(reset|[0-9]{4})$");
                for( int iArgsPos=1; iArgsPos<saArgs.Length; iArgsPos++ ) {
                    Match cMatch = cRegex.Match(saArgs[iArgsPos].ToLower());
                    if(cMatch.Success) {
                        String sCompanyID = cMatch.Groups[1].Value;
                        // ツールバーリセット.
                        if(sCompanyID.Equals("reset")) {
                            this.m_oCompanyMode = CompanyMode.TOOLBAR;
                        }
                        // 企業モード.
                        else {
                            this.m_oCompanyMode = CompanyMode.MODE;
                            this.m_oCompanyID = sCompanyID;
                        }
                    }
                }

                // setup runs before execute and before any form exists. releaseResources calls
                // tearDown as its counterpart.
                CommandManager.getInst().setup();
                // Subscribed once here, so searchBackupFolderData can hand control to
                // completedBackup by raising the event.
                BackupCompleted += new System.EventHandler(completedBackup);
                // Builds the native state and the tray UI, then shows the login form. A nonzero
                // library code is shown to the user and does not throw, so construction still
                // counts as finished.
                execute();
                bConstructed = true;
            }
            finally {
                // Reached only when an exception skipped the bConstructed assignment. The base
                // disposal runs and the exception then leaves the constructor. The call is
                // non-virtual, so this class's Dispose override and releaseResources are not run
                // on this path.
                if ( !bConstructed )
                {
                    base.Dispose( true );
                }
            }
        }

        /// <summary>
        /// Stops timers, asks busy workers to cancel and tears down the command manager before any
        /// native object is freed. It then releases settings, flags, histories, managers, notices,
        /// installer buffers, forms, folder data and finally the component container. Every block
        /// tests for null and nulls the field afterwards, so a repeated call finds nothing left to
        /// release. CancelAsync only requests cancellation and does not wait for the worker to
        /// stop.
        /// </summary>
        unsafe void releaseResources()
        {
            // タイマー
            if ( null != tmrNotice && tmrNotice.Enabled )
            {
                tmrNotice.Enabled = false;
            }
            if ( null != tmrSyncFolder && tmrSyncFolder.Enabled )
            {
                tmrSyncFolder.Enabled = false;
            }
            // The property accepts a null tmrAutoDelList and takes the timer's lock, so no
            // separate null test is needed here.
            AutoDelListCSVTimer = false;
            if ( null != tmrBackup && tmrBackup.Enabled )
            {
                tmrBackup.Enabled = false;
            }
            if ( null != tmrForceLogout && tmrForceLogout.Enabled )
            {
                tmrForceLogout.Enabled = false;
            }
            // スレッド
            if ( null != bwNotice && bwNotice.IsBusy )
            {
                bwNotice.CancelAsync();
            }
            if ( null != bwUpdate && bwUpdate.IsBusy )
            {
                bwUpdate.CancelAsync();
            }
            CommandManager.getInst().tearDown();

            // 設定・ログイン情報の解放.
            if ( null != m_p_cLoginData )
            {
                // Each native object is emptied by its matching clear function before delete
                // releases it. Nulling the static pointers also makes the static getters return
                // null instead of freed memory.
                LibWrapper._Clear0LoginData( m_p_cLoginData );
                LibWrapper.delete( m_p_cLoginData );
                m_p_cLoginData = null;
            }
            if ( null != m_p_cLoginSettings )
            {
                LibWrapper._Clear0LoginSettings( m_p_cLoginSettings );
                LibWrapper.delete( m_p_cLoginSettings );
                m_p_cLoginSettings = null;
            }
            if ( null != m_p_cFileMoveSettings )
            {
                LibWrapper._Clear0FileMoveSettings( m_p_cFileMoveSettings );
                LibWrapper.delete( m_p_cFileMoveSettings );
                m_p_cFileMoveSettings = null;
            }
            if ( null != m_p_cBackupSettings )
            {
                LibWrapper._Clear0BackupSettings( m_p_cBackupSettings );
                LibWrapper.delete( m_p_cBackupSettings );
                m_p_cBackupSettings = null;
            }
            if ( null != m_p_cWidgetSettings )
            {
                LibWrapper._Clear0WidgetSettings( m_p_cWidgetSettings );
                LibWrapper.delete( m_p_cWidgetSettings );
                m_p_cWidgetSettings = null;
            }
            if ( null != m_p_cWindowSettings )
            {
                LibWrapper._Clear0WindowSettings( m_p_cWindowSettings );
                LibWrapper.delete( m_p_cWindowSettings );
                m_p_cWindowSettings = null;
            }
            if ( null != m_p_cOfficeSettings )
            {
                LibWrapper._Clear0OfficeSettings( m_p_cOfficeSettings );
                LibWrapper.delete( m_p_cOfficeSettings );
                m_p_cOfficeSettings = null;
            }
            if ( null != m_p_cNoticeSettings )
            {
                LibWrapper._Clear0NoticeSettings( m_p_cNoticeSettings );
                LibWrapper.delete( m_p_cNoticeSettings );
                m_p_cNoticeSettings = null;
            }
            if ( null != m_p_cConnectSettings )
            {
                LibWrapper._Clear0ConnectSettings( m_p_cConnectSettings );
                LibWrapper.delete( m_p_cConnectSettings );
                m_p_cConnectSettings = null;
            }
            if ( null != m_p_cActiveTime )
            {
                LibWrapper._Clear0ActiveTime( m_p_cActiveTime );
                LibWrapper.delete( m_p_cActiveTime );
                m_p_cActiveTime = null;
            }
            if ( null != m_p_cClientData )
            {
                LibWrapper._Clear0ClientData( m_p_cClientData );
                LibWrapper.delete( m_p_cClientData );
                m_p_cClientData = null;
            }
            if ( null != m_p_bForceLogout )
            {
                LibWrapper.free( m_p_bForceLogout );
                m_p_bForceLogout = null;
            }
            if ( null != m_p_bWidgetUploadCancelDialogFlg )
            {
                LibWrapper.free( m_p_bWidgetUploadCancelDialogFlg );
                m_p_bWidgetUploadCancelDialogFlg = null;
            }

            // 履歴の解放.
            if ( null != m_p_cBackupHistoryList )
            {
                // History lists are emptied with HistoryList_clear before delete.
                LibWrapper.HistoryList_clear( m_p_cBackupHistoryList );
                LibWrapper.delete( m_p_cBackupHistoryList );
                m_p_cBackupHistoryList = null;
            }
            if ( null != m_p_cRestoreHistoryList )
            {
                LibWrapper.HistoryList_clear( m_p_cRestoreHistoryList );
                LibWrapper.delete( m_p_cRestoreHistoryList );
                m_p_cRestoreHistoryList = null;
            }
            if ( null != m_p_cDeleteHistoryList )
            {
                LibWrapper.HistoryList_clear( m_p_cDeleteHistoryList );
                LibWrapper.delete( m_p_cDeleteHistoryList );
                m_p_cDeleteHistoryList = null;
            }
            // The managers are disposed after the history lists are freed.
            if ( null != m_p_cBackupManagement )
            {
                m_p_cBackupManagement.Dispose();
                m_p_cBackupManagement = null;
            }
            if ( null != m_p_cRestoreManagement )
            {
                m_p_cRestoreManagement.Dispose();
                m_p_cRestoreManagement = null;
            }
            if ( null != m_p_cNoticeList )
            {
                // The notice list is torn down with destructNoticeList before delete; any notice
                // pointer taken from it by searchDispNoticeForm points into this list.
                LibWrapper.destructNoticeList( m_p_cNoticeList );
                LibWrapper.delete( m_p_cNoticeList );
                m_p_cNoticeList = null;
            }
            if ( null != m_pa_chInstallerDownloadUrl )
            {
                LibWrapper.free( m_pa_chInstallerDownloadUrl );
                m_pa_chInstallerDownloadUrl = null;
            }
            if ( null != m_pa_chInstallerPath )
            {
                LibWrapper.free( m_pa_chInstallerPath );
                m_pa_chInstallerPath = null;
            }
            // Managed strings need no native release and are simply dropped.
            m_p_sIeId1 = null;
            m_p_sIeValue1 = null;
            m_p_sIeId2 = null;
            m_p_sIeValue2 = null;

            // 画面の破棄.
            if ( null != m_p_cImageAuthLoginForm )
            {
                m_p_cImageAuthLoginForm.Dispose();
                m_p_cImageAuthLoginForm = null;
            }
            if ( null != m_p_cLoginForm )
            {
                m_p_cLoginForm.Dispose();
                m_p_cLoginForm = null;
            }
            if ( null != m_p_cToFolderInputForm )
            {
                m_p_cToFolderInputForm.Dispose();
                m_p_cToFolderInputForm = null;
            }
            if ( null != m_p_cFromFolderInputForm )
            {
                m_p_cFromFolderInputForm.Dispose();
                m_p_cFromFolderInputForm = null;
            }
            if ( null != m_p_cBackupTimingInputForm )
            {
                m_p_cBackupTimingInputForm.Dispose();
                m_p_cBackupTimingInputForm = null;
            }
            if ( null != m_p_cFoldersForm )
            {
                m_p_cFoldersForm.Dispose();
                m_p_cFoldersForm = null;
            }
            if ( null != m_p_cFolderListScreen )
            {
                m_p_cFolderListScreen.Dispose();
                m_p_cFolderListScreen = null;
            }
            if ( null != m_p_cNoticeForm )
            {
                m_p_cNoticeForm.Dispose();
                m_p_cNoticeForm = null;
            }
            if ( null != m_p_cTerminalAuthKeyInputScreen )
            {
                m_p_cTerminalAuthKeyInputScreen.Dispose();
                m_p_cTerminalAuthKeyInputScreen = null;
            }
            if ( null != m_p_cRegistrationForm1 )
            {
                m_p_cRegistrationForm1.Dispose();
                m_p_cRegistrationForm1 = null;
            }

            // フォルダ情報の解放.
            if ( null != m_p_cMyfolderData )
            {
                LibWrapper.clear_FileData( m_p_cMyfolderData );
                LibWrapper.delete( m_p_cMyfolderData );
                m_p_cMyfolderData = null;
            }
            if ( null != m_p_cGroupfolderData )
            {
                LibWrapper.clear_FileData( m_p_cGroupfolderData );
                LibWrapper.delete( m_p_cGroupfolderData );
                m_p_cGroupfolderData = null;
            }
            if ( null != m_p_cSyncfolderData )
            {
                LibWrapper.clear_FileData( m_p_cSyncfolderData );
                LibWrapper.delete( m_p_cSyncfolderData );
                m_p_cSyncfolderData = null;
            }
            if ( null != m_p_cAutobackupfolderData )
            {
                LibWrapper.clear_FileData( m_p_cAutobackupfolderData );
                LibWrapper.delete( m_p_cAutobackupfolderData );
                m_p_cAutobackupfolderData = null;
            }
            if ( null != m_p_cManualbackupfolderData )
            {
                LibWrapper.clear_FileData( m_p_cManualbackupfolderData );
                LibWrapper.delete( m_p_cManualbackupfolderData );
                m_p_cManualbackupfolderData = null;
            }
            if ( null != m_p_cAutobackupfolderList )
            {
                LibWrapper._Clear0FileList( m_p_cAutobackupfolderList );
                LibWrapper.delete( m_p_cAutobackupfolderList );
                m_p_cAutobackupfolderList = null;
            }
            if ( null != m_p_cManualbackupfolderList )
            {
                LibWrapper._Clear0FileList( m_p_cManualbackupfolderList );
                LibWrapper.delete( m_p_cManualbackupfolderList );
                m_p_cManualbackupfolderList = null;
            }
            // The container owns the tray menu, the tray icon and the timers created with it in
            // makeComponent, so this one call disposes all of them.
            if ( null != components )
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Wraps tmrAutoDelList.Enabled with a lock on the timer object, so reads and writes from
        /// different callers are serialised. While the timer does not exist, reading returns false
        /// and writing does nothing.
        /// </summary>
        public virtual Boolean AutoDelListCSVTimer
        {
            get
            {
                if ( null != this.tmrAutoDelList )
                {
                    lock (this.tmrAutoDelList)
                    {
                        return this.tmrAutoDelList.Enabled;
                    }
                }
                return false;
            }
            set
            {
                if ( null != this.tmrAutoDelList )
                {
                    lock (this.tmrAutoDelList)
                    {
                        this.tmrAutoDelList.Enabled = value;
                    }
                }
            }
        }

        unsafe public void cmsTaskTrayMenu_Opening( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // Cancelling Opening keeps the tray menu shut while the flag is true. A null pointer
            // or a false flag lets the menu open.
            if ( null != m_p_bWidgetUploadCancelDialogFlg && ( bool )( *m_p_bWidgetUploadCancelDialogFlg ) )
            {
                e.Cancel = true;
            }
        }

        public void tsmVersion_Click( Object sender, EventArgs e )
        {
        }

        public void tsmAutoDeleteMailSet_Click( Object sender, EventArgs e ) {
            // Acts only when the folder list screen exists and has not been disposed; otherwise
            // the click does nothing.
            if ( null != m_p_cFolderListScreen && ( !m_p_cFolderListScreen.IsDisposed ) )
            {
                m_p_cFolderListScreen.ShowAutoDelMailSetForm();
            }
        }

        public void tsmCompressLogAndSettings_Click( Object sender, EventArgs e ) {
            // FreeOffiveSakura v4.9.3 対応. ログの圧縮+Mail送信をスレッド化する.
            if ( m_BratadexZipThread.IsBusy() )
            {
                VELRINIXCommon.displayError( 3002 );
                return;
            }
            // The owner window is the folder list screen when it exists, otherwise the login form,
            // which can itself be null.
            IWin32Window cParent = m_p_cLoginForm;
            if( null != m_p_cFolderListScreen ) {
                cParent = m_p_cFolderListScreen;
            }
            m_BratadexZipThread.Run( cParent );
            return;
        }

        public void tmiHistory_Click( Object sender, EventArgs e )
        {
            // Moves the next form to the origin. openForm(2) then closes the screens covered by
            // closeAllForm and opens the backup state screen.
            m_pointLocation = new Point( 0, 0 );
            openForm( 2 );

        }
        public void tmiSettings_Click( Object sender, EventArgs e )
        {
            // Same pattern as above: openForm(1) opens the backup settings screen.
            m_pointLocation = new Point( 0, 0 );
            openForm( 1 );
        }
        public void tmiAbout_Click( Object sender, EventArgs e )
        {
            // Same pattern: openForm(7) opens the about screen.
            m_pointLocation = new Point( 0, 0 );
            openForm( 7 );

        }
        unsafe public void tmiLogout_Click( Object sender, EventArgs e )
        {
            // Only one confirmation is shown. If a backup is running it is warning 1057;
            // otherwise, if a restore is running, warning 1062; otherwise a plain yes/no prompt.
            // Declining any of them returns with nothing changed.
            if ( m_p_cBackupManagement != null && m_p_cBackupManagement.checkBackupExec() )
            {
                if ( !VELRINIXCommon.displayWarningConfirm( new string( LibWrapper.getErrorMessage( 1057 ) ) ) )
                {
                    return;
                }
            }
            else if ( m_p_cRestoreManagement != null && m_p_cRestoreManagement.checkRestoreExec() )
            {
                if ( !VELRINIXCommon.displayWarningConfirm( new string( LibWrapper.getErrorMessage( 1062 ) ) ) )
                {
                    return;
                }
            }
            else
            {
                if ( !VELRINIXCommon.displayConfirm( "ログアウトしますか？\n" ) )
                {
                    return;
                }
            }
            // After the user agrees, all backups and restores are cancelled before asyncLogout is
            // called.
            if ( null != m_p_cBackupManagement )
            {
                m_p_cBackupManagement.cancelBackupAll();
            }
            if ( null != m_p_cRestoreManagement )
            {
                m_p_cRestoreManagement.cancelRestoreAll();
            }
            asyncLogout();
        }

        public void bwLogout_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
        }
        unsafe public void bwLogout_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // Only a failed logout is handled here. With c from getErrorCode: when c is not 9006
            // the error is shown, and only 1132 or 1133 go on to afterLogout and the login form
            // (51); any other code returns. When c is 9006 and the force-logout byte is 0, the
            // error is shown and then afterLogout and the login form follow. When c is 9006 and
            // the byte is nonzero, no message appears and afterLogout and the login form follow.
            // The byte is read only when c is 9006, because || short-circuits.
            if ( e.Error != null )
            {
                int iRet = VELRINIXCommon.getErrorCode(e.Error);
                if ( 9006 != iRet || 0 == *m_p_bForceLogout )
                {
                    VELRINIXCommon.displayError( iRet );
                    if( 9006 != iRet )
                    {
                        if ( 1132 == iRet || 1133 == iRet )
                        {
                            afterLogout();
                            openForm( 51 );
                        }
                        return;
                    }
                }
                // ログアウト後とする.
                afterLogout();
                openForm( 51 );
            }
        }

        // 通知画面オープンタイマー.
        public void tmrNotice_Tick( object sender, EventArgs e )
        {
            // 通知リスト(全件)を取得する.
            asyncLoadNotice();
        }

        // 共有フォルダスキャン スレッドのタイマー
        public void tmrSyncFolder_Tick(object sender, EventArgs e)
        {
            // Each tick runs one sync-folder notice command to completion on the timer's thread.
            this.ExecSyncFolderNoticeCmd();
        }

        // 自動消し済みリスト通知のタイマー
        public void tmrAutoDelList_Tick(object sender, EventArgs e)
        {
            // The tick is skipped, not deferred: the command runs on a later tick only if the
            // notice form is by then hidden or closed.
            if (isNoticeFormShown()) return;

            this.ExecAutoDelListNoticeCmd();
        }

        public void bwNotice_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
        }

        public void bwUpdate_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
        }

        unsafe public void bwUpdate_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // There are three outcomes. On error, the worker's exception message must be a numeric
            // code, which Convert.ToInt32 turns into the code shown (a message of "12" shows code
            // 12). On cancellation nothing happens. Otherwise the installer path is started as a
            // process before exitApplication ends the message loop.
            if ( e.Error != null )
            {
                VELRINIXCommon.displayError( Convert.ToInt32( e.Error.Message ) );
            }
            else if ( !e.Cancelled )
            {
                // インストーラーを起動.
                Process.Start( new string( m_pa_chInstallerPath ) );
                // 終了.
                exitApplication();
            }
        }

        unsafe public void tmrForceLogout_Tick( object sender, EventArgs e )
        {
            // While the byte stays nonzero, every tick logs out again and reopens the login form.
            if ( null != m_p_bForceLogout && 0 != *m_p_bForceLogout )
            {
                afterLogout();
                openForm( 51 );
            }
            else if ( null != m_p_cBackupManagement && null != m_p_cBackupManagement.getForceDisplayClientAutobackupId() 
                     && 0 < m_p_cBackupManagement.getForceDisplayClientAutobackupId().Length  )
            {
                m_p_cBackupManagement.setForceDisplayClientAutobackupId( null );
            }
        }

        unsafe public void execute()
        {
            // Builds the native state in a fixed chain: data folder, login data, login settings,
            // connect settings, client data, force-logout flag, widget-upload-cancel flag,
            // autobackup folder data and autobackup folder list. Each step runs only if every
            // earlier one returned 0, and the first nonzero code reaches displayError.
            int iRet = LibWrapper.initDataFolder();
            if ( 0 == iRet )
            {
                iRet = makeLoginData();
                if ( 0 == iRet )
                {
                    iRet = makeLoginSettings();
                    if ( 0 == iRet )
                    {
                        iRet = makeConnectSettings();
                        if ( 0 == iRet )
                        {
                            iRet = makeClientData();
                            if ( 0 == iRet )
                            {
                                // setMultiplicity returns no code, so it runs whenever client data
                                // was made and cannot stop the chain.
                                setMultiplicity();
                                iRet = makeForceLogout();
                                if ( 0 == iRet )
                                {
                                    iRet = makeWidgetUploadCancelDialogFlg();
                                    if ( 0 == iRet )
                                    {
                                        iRet = makeAutobackupfolderData();
                                        if ( 0 == iRet )
                                        {
                                            iRet = makeAutobackupfolderList();
                                            if ( 0 == iRet )
                                            {
                                                // Only on full success is the tray UI built and the
                                                // login form (51) shown. The return skips the error
                                                // display below.
                                                makeComponent();
                                                openForm( 51 );
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached with the first nonzero code. No tray icon or menu has been built at this
            // point.
            VELRINIXCommon.displayError( iRet );
        }

        unsafe public void makeComponent()
        {
            // Replaces the container with a fresh one. The tray menu, the tray icon and the timers
            // are registered with it, so disposing it in releaseResources disposes them too. The
            // workers are not registered with it.
            components = new System.ComponentModel.Container();
            this.cmsTaskTrayMenu = new System.Windows.Forms.ContextMenuStrip( components );
            this.tsmWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAdminSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCompressLogAndSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ntiTaskTray = new System.Windows.Forms.NotifyIcon( components );
            this.tmrNotice = new System.Windows.Forms.Timer( components );
            this.bwNotice = new System.ComponentModel.BackgroundWorker();
            this.tmrBackup = new System.Windows.Forms.Timer( components );
            this.bwUpdate = new System.ComponentModel.BackgroundWorker();
            this.tmrForceLogout = new System.Windows.Forms.Timer( components );
            this.tmiHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tmiLogout = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // cmsTaskTrayMenu
            // 
            this.cmsTaskTrayMenu.Items.Add( this.tsmExit );
            this.cmsTaskTrayMenu.Name = "cmsTaskTrayMenu";
            this.cmsTaskTrayMenu.Size = new System.Drawing.Size( 173, 70 );
            // Hooked so the menu can be blocked while the widget upload cancel dialog flag is set.
            this.cmsTaskTrayMenu.Opening += new System.ComponentModel.CancelEventHandler( this.cmsTaskTrayMenu_Opening );
            // 
            // tmiHistory
            // 
            this.tmiHistory.Name = "tmiHistory";
            this.tmiHistory.Size = new System.Drawing.Size( 218, 22 );
            this.tmiHistory.Text = "履歴表示";
            this.tmiHistory.Click += new System.EventHandler( this.tmiHistory_Click );
            // 
            // tmiSettings
            // 
            this.tmiSettings.Name = "tmiSettings";
            this.tmiSettings.Size = new System.Drawing.Size( 218, 22 );
            this.tmiSettings.Text = "自動バックアップ設定";
            this.tmiSettings.Click += new System.EventHandler( this.tmiSettings_Click );
            // 
            // tmiAbout
            // 
            this.tmiAbout.Name = "tmiAbout_Click";
            this.tmiAbout.Size = new System.Drawing.Size( 218, 22 );
            this.tmiAbout.Text = "このツールについて";
            this.tmiAbout.Click += new System.EventHandler( this.tmiAbout_Click );
            // 
            // tmiLogout
            // 
            this.tmiLogout.Name = "tmiLogout";
            this.tmiLogout.Size = new System.Drawing.Size( 218, 22 );
            this.tmiLogout.Text = "ログアウト";
            this.tmiLogout.Click += new System.EventHandler( this.tmiLogout_Click );
            // 
            // tsmVersion
            // 
            this.tsmVersion.Name = "tsmVersion";
            this.tsmVersion.Size = new System.Drawing.Size( 172, 22 );
            // The version text is "v" followed by the string returned by getAppVersion.
            this.tsmVersion.Text = "バージョン：v" + LibWrapper.getAppVersion();
            this.tsmVersion.Click += new System.EventHandler( this.tsmVersion_Click );
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.Size = new System.Drawing.Size( 172, 22 );
            this.tsmExit.Text = "終了する";
            this.tsmExit.Click += new System.EventHandler( this.tsmExit_Click );

            // 
            // tsmCompressLogAndSettings
            // 
            this.tsmCompressLogAndSettings.Name = "tsmCompressLogAndSettings";
            this.tsmCompressLogAndSettings.Size = new System.Drawing.Size( 172, 22 );
            this.tsmCompressLogAndSettings.Text = "ログ・設定ファイルの出力";
            this.tsmCompressLogAndSettings.Click += new System.EventHandler( this.tsmCompressLogAndSettings_Click );

            // 
            // ntiTaskTray
            // 
            this.ntiTaskTray.ContextMenuStrip = this.cmsTaskTrayMenu;
            // Loads the same embedded "app.ico" resource that changeIconNormal uses, so switching
            // back from the upload icon restores this look.
            this.ntiTaskTray.Icon = new System.Drawing.Icon( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "app.ico" ) );
            this.ntiTaskTray.Visible = true;
            this.ntiTaskTray.Text = GlobalOemDefData.getInst().getDialogTitle();
            // A double click on the tray icon goes to ntiTaskTray_mouseDoubleClick.
            this.ntiTaskTray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.ntiTaskTray_mouseDoubleClick );
            // 
            // tmrNotice
            // 
            this.tmrNotice.Enabled = false;
            this.tmrNotice.Tick += new System.EventHandler( this.tmrNotice_Tick );
            // 
            // bwNotice
            // 
            this.bwNotice.DoWork += new System.ComponentModel.DoWorkEventHandler( this.bwNotice_DoWork );
            this.bwNotice.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.bwNotice_ProgressChanged );
            this.bwNotice.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.bwNotice_RunWorkerCompleted );
            // Both workers accept cancellation, so the CancelAsync calls in exitApplication and
            // releaseResources can succeed.
            this.bwNotice.WorkerReportsProgress = true;
            this.bwNotice.WorkerSupportsCancellation = true;
            // 
            // tmrBackup
            // 
            this.tmrBackup.Enabled = false;
            this.tmrBackup.Tick += new System.EventHandler( this.tmrBackup_Tick );
            // 
            // bwUpdate
            // 
            this.bwUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler( this.bwUpdate_DoWork );
            this.bwUpdate.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.bwUpdate_ProgressChanged );
            this.bwUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.bwUpdate_RunWorkerCompleted );
            this.bwUpdate.WorkerReportsProgress = true;
            this.bwUpdate.WorkerSupportsCancellation = true;
            // 
            // tmrForceLogout
            // 
            this.tmrForceLogout.Enabled = false;
            this.tmrForceLogout.Tick += new System.EventHandler( this.tmrForceLogout_Tick );

            // Registers this context with Util only after the timers and workers exist, so code
            // reached through Util finds them created.
            Util.setAppController( this );
            this.makeTaskTrayMenu();
        }

        unsafe public void openForm( int iFormType, string p_sForceDisplayClientAutobackupId, string p_sForceDisplayClientRestoreId, bool bForceDisplayAutoDeleteList)
        {
            // Type 11 with an existing terminal auth key screen only brings that screen forward
            // and leaves every other screen open. Any other call runs closeAllForm first.
            if ( 11 == iFormType && ( null != m_p_cTerminalAuthKeyInputScreen ) )
            {
                openTerminalAuthKeyInputScreen();
            }
            else
            {
                closeAllForm( iFormType );
                // The number picks the method: 10 openImageAuthLoginForm, 51 openLoginForm, 50
                // openToFolderInputForm, 8 openFromFolderInputForm, 9 openBackupTimingInputForm,
                // 12 openFoldersForm, 11 openTerminalAuthKeyInputScreen, 52 openTermOfService, 53
                // openLoginMailAddressForm, 2 openBackupStateScreen, 1 openBackupSettingsScreen, 7
                // openAboutScreen. An unlisted number such as 0 just closes the screens.
                if ( 10 == iFormType )
                {
                    openImageAuthLoginForm();
                }
                else if ( 51 == iFormType )
                {
                    openLoginForm();
                }
                else if ( 50 == iFormType )
                {
                    openToFolderInputForm();
                }
                else if ( 8 == iFormType )
                {
                    openFromFolderInputForm();
                }
                else if ( 9 == iFormType )
                {
                    openBackupTimingInputForm();
                }
                else if ( 12 == iFormType )
                {
                    openFoldersForm();
                }
                else if ( 11 == iFormType )
                {
                    openTerminalAuthKeyInputScreen();
                }
                else
                {

                    if ( 52 == iFormType )
                    {
                        openTermOfService();
                    }
                    else if ( 53 == iFormType )
                    {
                        openLoginMailAddressForm();
                    }
                    else if ( 2 == iFormType )
                    {
                        // Type 2 is the only one that passes an extra argument on, the forced
                        // autobackup id.
                        openBackupStateScreen( p_sForceDisplayClientAutobackupId );
                    }
                    else if ( 1 == iFormType )
                    {
                        openBackupSettingsScreen();
                    }
                    else if ( 7 == iFormType )
                    {
                        openAboutScreen();
                    }

                }

            }
        }

        unsafe public void openForm( int iFormType )
        {
            // Calls the full overload with no forced ids and without forcing the auto-delete list.
            openForm(iFormType, null, null, false);
        }

        unsafe public void openImageAuthLoginForm()
        {
            // Creates the form on first use, subscribes its closed handler, hands over the
            // position and the pointers this class holds, then shows it. An existing form is only
            // activated; its setters do not run again, so pointers replaced since it was created
            // are not passed on.
            if ( null == m_p_cImageAuthLoginForm )
            {
                m_p_cImageAuthLoginForm = new VELRINIXImageAuthLoginForm();
                m_p_cImageAuthLoginForm.FormClosed += closedImageAuthLoginForm;
                m_p_cImageAuthLoginForm.setLocation( m_pointLocation );
                m_p_cImageAuthLoginForm.setLoginData( m_p_cLoginData );
                m_p_cImageAuthLoginForm.setLoginSettings( m_p_cLoginSettings );
                m_p_cImageAuthLoginForm.setConnectSettings( m_p_cConnectSettings );
                m_p_cImageAuthLoginForm.setClientData( m_p_cClientData );
                m_p_cImageAuthLoginForm.setForceLogout( m_p_bForceLogout );
                m_p_cImageAuthLoginForm.setMyfolderData( m_p_cMyfolderData );
                m_p_cImageAuthLoginForm.setGroupfolderData( m_p_cGroupfolderData );
                m_p_cImageAuthLoginForm.setSyncfolderData( m_p_cSyncfolderData );
                m_p_cImageAuthLoginForm.setAutobackupfolderData( m_p_cAutobackupfolderData );
                m_p_cImageAuthLoginForm.setManualbackupfolderData( m_p_cManualbackupfolderData );
                m_p_cImageAuthLoginForm.setAutobackupfolderList( m_p_cAutobackupfolderList );
                m_p_cImageAuthLoginForm.setManualbackupfolderList( m_p_cManualbackupfolderList );
                m_p_cImageAuthLoginForm.showSelf();
            }
            else
            {
                m_p_cImageAuthLoginForm.activateSelf();
            }
        }

        unsafe public void openLoginForm()
        {
            // Same lazy pattern as the image-auth login form, with the same pointers.
            if ( null == m_p_cLoginForm )
            {
                m_p_cLoginForm = new VELRINIXLoginForm();
                m_p_cLoginForm.FormClosed += closedLoginForm;
                m_p_cLoginForm.setLocation( m_pointLocation );
                m_p_cLoginForm.setLoginData( m_p_cLoginData );
                m_p_cLoginForm.setLoginSettings( m_p_cLoginSettings );
                m_p_cLoginForm.setConnectSettings( m_p_cConnectSettings );
                m_p_cLoginForm.setClientData( m_p_cClientData );
                m_p_cLoginForm.setForceLogout( m_p_bForceLogout );
                m_p_cLoginForm.setMyfolderData( m_p_cMyfolderData );
                m_p_cLoginForm.setGroupfolderData( m_p_cGroupfolderData );
                m_p_cLoginForm.setSyncfolderData( m_p_cSyncfolderData );
                m_p_cLoginForm.setAutobackupfolderData( m_p_cAutobackupfolderData );
                m_p_cLoginForm.setManualbackupfolderData( m_p_cManualbackupfolderData );
                m_p_cLoginForm.setAutobackupfolderList( m_p_cAutobackupfolderList );
                m_p_cLoginForm.setManualbackupfolderList( m_p_cManualbackupfolderList );
                m_p_cLoginForm.showSelf();
            }
            else
            {
                m_p_cLoginForm.activateSelf();
            }
        }

        unsafe public void openToFolderInputForm()
        {
            // Auto-login is turned off before the form is either created or activated.
            LibWrapper.setAutoLogin( false );
            if ( null == m_p_cToFolderInputForm )
            {
                m_p_cToFolderInputForm = new VELRINIXToFolderInputForm();
                m_p_cToFolderInputForm.FormClosed += closedToFolderInputForm;
                m_p_cToFolderInputForm.setLocation( m_pointLocation );
                m_p_cToFolderInputForm.setLoginData( m_p_cLoginData );
                m_p_cToFolderInputForm.setBackupSettings( m_p_cBackupSettings );
                m_p_cToFolderInputForm.setWidgetSettings( m_p_cWidgetSettings );
                m_p_cToFolderInputForm.setNoticeSettings( m_p_cNoticeSettings );
                m_p_cToFolderInputForm.setConnectSettings( m_p_cConnectSettings );
                m_p_cToFolderInputForm.setActiveTime( m_p_cActiveTime );
                m_p_cToFolderInputForm.setClientData( m_p_cClientData );
                m_p_cToFolderInputForm.setForceLogout( m_p_bForceLogout );
                m_p_cToFolderInputForm.setRestoreHistoryList( m_p_cRestoreHistoryList );
                m_p_cToFolderInputForm.showSelf();
            }
            else
            {
                m_p_cToFolderInputForm.activateSelf();
            }
        }

        unsafe public void openFromFolderInputForm()
        {
            // Same lazy pattern: a new form gets the settings, client data and force-logout
            // pointers, and an existing one is activated.
            if ( null == m_p_cFromFolderInputForm )
            {
                m_p_cFromFolderInputForm = new VELRINIXFromFolderInputForm();
                m_p_cFromFolderInputForm.FormClosed += closedFromFolderInputForm;
                m_p_cFromFolderInputForm.setLocation( m_pointLocation );
                m_p_cFromFolderInputForm.setLoginData( m_p_cLoginData );
                m_p_cFromFolderInputForm.setBackupSettings( m_p_cBackupSettings );
                m_p_cFromFolderInputForm.setWidgetSettings( m_p_cWidgetSettings );
                m_p_cFromFolderInputForm.setNoticeSettings( m_p_cNoticeSettings );
                m_p_cFromFolderInputForm.setConnectSettings( m_p_cConnectSettings );
                m_p_cFromFolderInputForm.setActiveTime( m_p_cActiveTime );
                m_p_cFromFolderInputForm.setClientData( m_p_cClientData );
                m_p_cFromFolderInputForm.setForceLogout( m_p_bForceLogout );
                m_p_cFromFolderInputForm.showSelf();
            }
            else
            {
                m_p_cFromFolderInputForm.activateSelf();
            }
        }

        unsafe public void openBackupTimingInputForm()
        {
            if ( null == m_p_cBackupTimingInputForm )
            {
                m_p_cBackupTimingInputForm = new VELRINIXBackupTimingInputForm();
                m_p_cBackupTimingInputForm.FormClosed += closedBackupTimingInputForm;
                m_p_cBackupTimingInputForm.setLocation( m_pointLocation );
                m_p_cBackupTimingInputForm.setLoginData( m_p_cLoginData );
                m_p_cBackupTimingInputForm.setBackupSettings( m_p_cBackupSettings );
                m_p_cBackupTimingInputForm.setWidgetSettings( m_p_cWidgetSettings );
                m_p_cBackupTimingInputForm.setNoticeSettings( m_p_cNoticeSettings );
                m_p_cBackupTimingInputForm.setConnectSettings( m_p_cConnectSettings );
                m_p_cBackupTimingInputForm.setActiveTime( m_p_cActiveTime );
                m_p_cBackupTimingInputForm.setClientData( m_p_cClientData );
                m_p_cBackupTimingInputForm.setForceLogout( m_p_bForceLogout );
                // Also receives the backup manager, which may still be null at this point.
                m_p_cBackupTimingInputForm.setBackupManagement( m_p_cBackupManagement );
                m_p_cBackupTimingInputForm.showSelf();
            }
            else
            {
                m_p_cBackupTimingInputForm.activateSelf();
            }
        }

        unsafe public void openFoldersForm()
        {
            if ( null == m_p_cFoldersForm )
            {
                m_p_cFoldersForm = new VELRINIXFoldersForm();
                m_p_cFoldersForm.FormClosed += closedFoldersForm;
                m_p_cFoldersForm.setLocation( m_pointLocation );
                m_p_cFoldersForm.setLoginData( m_p_cLoginData );
                m_p_cFoldersForm.setBackupSettings( m_p_cBackupSettings );
                m_p_cFoldersForm.setWidgetSettings( m_p_cWidgetSettings );
                m_p_cFoldersForm.setNoticeSettings( m_p_cNoticeSettings );
                m_p_cFoldersForm.setConnectSettings( m_p_cConnectSettings );
                m_p_cFoldersForm.setActiveTime( m_p_cActiveTime );
                m_p_cFoldersForm.setClientData( m_p_cClientData );
                m_p_cFoldersForm.setForceLogout( m_p_bForceLogout );
                m_p_cFoldersForm.setMyfolderData( m_p_cMyfolderData );
                m_p_cFoldersForm.setGroupfolderData( m_p_cGroupfolderData );
                m_p_cFoldersForm.setSyncfolderData( m_p_cSyncfolderData );
                m_p_cFoldersForm.setAutobackupfolderData( m_p_cAutobackupfolderData );
                m_p_cFoldersForm.setManualbackupfolderData( m_p_cManualbackupfolderData );
                m_p_cFoldersForm.setAutobackupfolderList( m_p_cAutobackupfolderList );
                m_p_cFoldersForm.setManualbackupfolderList( m_p_cManualbackupfolderList );

                // During auto-login the folders form is set to minimized before showSelf, so it
                // first appears minimized.
                if ( LibWrapper.isAutoLogin() )
                {
                    m_p_cFoldersForm.WindowState = FormWindowState.Minimized;
                }
                m_p_cFoldersForm.showSelf();
            }
            else
            {
                m_p_cFoldersForm.activateSelf();
            }
        }

        unsafe public void openFolderListScreen( string p_sForceDisplayClientAutobackupId, string p_sForceDisplayClientRestoreId, bool bForceDisplayAutoDeleteList)
        {
            // openForm does not call this method. A new screen receives the widest set of
            // pointers, plus the backup timer, tray icon, zip thread and sleep helper. On creation
            // bForceDisplayAutoDeleteList is not consulted.
            if ( null == m_p_cFolderListScreen )
            {
                m_p_cFolderListScreen = new VELRINIXFolderListForm();
                m_p_cFolderListScreen.FormClosed += closedFolderListScreen;
                m_p_cFolderListScreen.setLocation( m_pointLocation );
                m_p_cFolderListScreen.setLoginData( m_p_cLoginData );
                m_p_cFolderListScreen.setLoginSettings( m_p_cLoginSettings );
                m_p_cFolderListScreen.setBackupSettings( m_p_cBackupSettings );
                m_p_cFolderListScreen.setWidgetSettings( m_p_cWidgetSettings );
                m_p_cFolderListScreen.setWindowSettings( m_p_cWindowSettings );
                m_p_cFolderListScreen.setOfficeSettings( m_p_cOfficeSettings );
                m_p_cFolderListScreen.setNoticeSettings( m_p_cNoticeSettings );
                m_p_cFolderListScreen.setConnectSettings( m_p_cConnectSettings );
                m_p_cFolderListScreen.setActiveTime( m_p_cActiveTime );
                m_p_cFolderListScreen.setClientData( m_p_cClientData );
                m_p_cFolderListScreen.setForceLogout( m_p_bForceLogout );
                m_p_cFolderListScreen.setBackupHistoryList( m_p_cBackupHistoryList );
                m_p_cFolderListScreen.setRestoreHistoryList( m_p_cRestoreHistoryList );
                m_p_cFolderListScreen.setDeleteHistoryList( m_p_cDeleteHistoryList );
                m_p_cFolderListScreen.setBackupManagement( m_p_cBackupManagement );
                m_p_cFolderListScreen.setRestoreManagement( m_p_cRestoreManagement );
                m_p_cFolderListScreen.setTmrBackup( tmrBackup );
                // Forced ids are set only when non-null, so passing null leaves the screen's own
                // defaults.
                if ( null != p_sForceDisplayClientAutobackupId )
                {
                    m_p_cFolderListScreen.setForceDisplayClientAutobackupId( p_sForceDisplayClientAutobackupId );
                }
                if ( null != p_sForceDisplayClientRestoreId )
                {
                    m_p_cFolderListScreen.setForceDisplayClientRestoreId( p_sForceDisplayClientRestoreId );
                }
                m_p_cFolderListScreen.setNotifyIcon( ntiTaskTray );
                m_p_cFolderListScreen.SetZipThread( m_BratadexZipThread );
                m_p_cFolderListScreen.SetPcSleep(m_BratadexPcSleep);
                m_p_cFolderListScreen.setMyfolderData( m_p_cMyfolderData );
                m_p_cFolderListScreen.setGroupfolderData( m_p_cGroupfolderData );
                m_p_cFolderListScreen.setSyncfolderData( m_p_cSyncfolderData );
                m_p_cFolderListScreen.setAutobackupfolderData( m_p_cAutobackupfolderData );
                m_p_cFolderListScreen.setManualbackupfolderData( m_p_cManualbackupfolderData );
                m_p_cFolderListScreen.setAutobackupfolderList( m_p_cAutobackupfolderList );
                m_p_cFolderListScreen.setManualbackupfolderList( m_p_cManualbackupfolderList );

                // 非同期実行制御インターフェイス.
                Util.setAsyncExecState( m_p_cFolderListScreen );

                // ICommandExecutorの設定...
                m_p_cFolderListScreen.setCommandExecutor( this );

                // The screen is registered with Util for async execution state, and as the user of
                // this class's ICommandExecutor, before it is first shown.
                m_p_cFolderListScreen.showSelf();
            }
            else
            {
                // For an existing screen the forced ids take priority: if either id is non-null,
                // the ids given are set and the history is shown. Otherwise a true
                // bForceDisplayAutoDeleteList shows the auto-delete list. Otherwise the window is
                // restored to Normal and activated.
                m_p_cFolderListScreen.activateSelf();
                if ( null != p_sForceDisplayClientAutobackupId
                    || null != p_sForceDisplayClientRestoreId )
                {
                    if ( null != p_sForceDisplayClientAutobackupId )
                    {
                        m_p_cFolderListScreen.setForceDisplayClientAutobackupId( p_sForceDisplayClientAutobackupId );
                    }
                    if ( null != p_sForceDisplayClientRestoreId )
                    {
                        m_p_cFolderListScreen.setForceDisplayClientRestoreId( p_sForceDisplayClientRestoreId );
                    }
                    m_p_cFolderListScreen.forceDisplayHistory();
                }
                else if( bForceDisplayAutoDeleteList )
                {
                    m_p_cFolderListScreen.forceDisplayAutoDeleteList();
                }
                else
                {
                    m_p_cFolderListScreen.activateModelessWindow();
                    m_p_cFolderListScreen.WindowState = FormWindowState.Normal;
                    m_p_cFolderListScreen.activateSelf();
                }
            }
        }
        unsafe public void openNoticeForm( NoticeData* pNoticeData )
        {
            // Always replaces the notice form: any open one is closed and disposed, then a new
            // form shows pNoticeData.
            closeNoticeForm();

            m_p_cNoticeForm = new VELRINIXNoticeForm();
            m_p_cNoticeForm.FormClosed += closedNoticeForm;
            m_p_cNoticeForm.setNoticeData( pNoticeData );
            m_p_cNoticeForm.setLoginData( m_p_cLoginData );
            m_p_cNoticeForm.setBackupSettings( m_p_cBackupSettings );
            m_p_cNoticeForm.setWidgetSettings( m_p_cWidgetSettings );
            m_p_cNoticeForm.setNoticeSettings( m_p_cNoticeSettings );
            m_p_cNoticeForm.setConnectSettings( m_p_cConnectSettings );
            m_p_cNoticeForm.setActiveTime( m_p_cActiveTime );
            m_p_cNoticeForm.setClientData( m_p_cClientData );
            m_p_cNoticeForm.setForceLogout( m_p_bForceLogout );
            m_p_cNoticeForm.setRestoreHistoryList( m_p_cRestoreHistoryList );
            m_p_cNoticeForm.showSelf();
        }

        unsafe public void openTerminalAuthKeyInputScreen()
        {
            // Auto-login is turned off on both the create and the activate path.
            LibWrapper.setAutoLogin( false );
            if ( null == m_p_cTerminalAuthKeyInputScreen )
            {
                m_p_cTerminalAuthKeyInputScreen = new VELRINIXTerminalAuthKeyInputForm();
                m_p_cTerminalAuthKeyInputScreen.FormClosed += closedTerminalAuthKeyInputScreen;
                m_p_cTerminalAuthKeyInputScreen.setLocation( m_pointLocation );
                m_p_cTerminalAuthKeyInputScreen.setLoginData( m_p_cLoginData );
                m_p_cTerminalAuthKeyInputScreen.setBackupSettings( m_p_cBackupSettings );
                m_p_cTerminalAuthKeyInputScreen.setWidgetSettings( m_p_cWidgetSettings );
                m_p_cTerminalAuthKeyInputScreen.setNoticeSettings( m_p_cNoticeSettings );
                m_p_cTerminalAuthKeyInputScreen.setConnectSettings( m_p_cConnectSettings );
                m_p_cTerminalAuthKeyInputScreen.setClientData( m_p_cClientData );
                m_p_cTerminalAuthKeyInputScreen.setForceLogout( m_p_bForceLogout );
                m_p_cTerminalAuthKeyInputScreen.showSelf();
            }
            else
            {
                m_p_cTerminalAuthKeyInputScreen.activateSelf();
            }
        }

        unsafe public void openTermOfService()
        {
            // There is no else branch here: calling this while the form exists does nothing, not
            // even activation.
            if ( null == m_p_cTermOfService )
            {
                m_p_cTermOfService = new VELRINIXTermOfService();
                m_p_cTermOfService.FormClosed += closedTermOfService;
                m_p_cTermOfService.setLocation( m_pointLocation );
                m_p_cTermOfService.setLoginData( m_p_cLoginData );
                m_p_cTermOfService.setBackupSettings( m_p_cBackupSettings );
                m_p_cTermOfService.setWidgetSettings( m_p_cWidgetSettings );
                m_p_cTermOfService.setNoticeSettings( m_p_cNoticeSettings );
                m_p_cTermOfService.setConnectSettings( m_p_cConnectSettings );
                m_p_cTermOfService.setClientData( m_p_cClientData );
                m_p_cTermOfService.setForceLogout( m_p_bForceLogout );
                m_p_cTermOfService.showSelf();
            }
        }

        unsafe public void openLoginMailAddressForm()
        {
            // As with the terms of service form, an existing form is left as it is and not
            // activated.
            if ( null == m_p_cLoginMailAddressForm )
            {
                m_p_cLoginMailAddressForm = new VELRINIXLoginMailAddressForm();
                m_p_cLoginMailAddressForm.FormClosed += closedLoginMailAddressForm;
                m_p_cLoginMailAddressForm.setLocation( m_pointLocation );
                m_p_cLoginMailAddressForm.setLoginData( m_p_cLoginData );
                m_p_cLoginMailAddressForm.setBackupSettings( m_p_cBackupSettings );
                m_p_cLoginMailAddressForm.setWidgetSettings( m_p_cWidgetSettings );
                m_p_cLoginMailAddressForm.setNoticeSettings( m_p_cNoticeSettings );
                m_p_cLoginMailAddressForm.setConnectSettings( m_p_cConnectSettings );
                m_p_cLoginMailAddressForm.setClientData( m_p_cClientData );
                m_p_cLoginMailAddressForm.setForceLogout( m_p_bForceLogout );
                m_p_cLoginMailAddressForm.showSelf();
            }
        }

        unsafe public void openBackupStateScreen( string p_sForceDisplayClientAutobackupId )
        {
            // The forced autobackup id is applied only when the form is created. For an existing
            // form the id is ignored and the form is only activated.
            if ( null == m_p_cBackupStateScreen )
            {
                m_p_cBackupStateScreen = new VELRINIXBackupStateForm();
                m_p_cBackupStateScreen.FormClosed += closedBackupStateScreen;
                m_p_cBackupStateScreen.setLocation( m_pointLocation );
                m_p_cBackupStateScreen.setLoginData( m_p_cLoginData );
                m_p_cBackupStateScreen.setLoginSettings( m_p_cLoginSettings );
                m_p_cBackupStateScreen.setBackupSettings( m_p_cBackupSettings );
                m_p_cBackupStateScreen.setWidgetSettings( m_p_cWidgetSettings );
                m_p_cBackupStateScreen.setNoticeSettings( m_p_cNoticeSettings );
                m_p_cBackupStateScreen.setConnectSettings( m_p_cConnectSettings );
                m_p_cBackupStateScreen.setActiveTime( m_p_cActiveTime );
                m_p_cBackupStateScreen.setClientData( m_p_cClientData );
                m_p_cBackupStateScreen.setForceLogout( m_p_bForceLogout );
                m_p_cBackupStateScreen.setBackupHistoryList( m_p_cBackupHistoryList );
                m_p_cBackupStateScreen.setRestoreHistoryList( m_p_cRestoreHistoryList );
                m_p_cBackupStateScreen.setDeleteHistoryList( m_p_cDeleteHistoryList );
                m_p_cBackupStateScreen.setBackupManagement( m_p_cBackupManagement );
                m_p_cBackupStateScreen.setRestoreManagement( m_p_cRestoreManagement );
                m_p_cBackupStateScreen.setTmrBackup( tmrBackup );
                if ( null != p_sForceDisplayClientAutobackupId )
                {
                    m_p_cBackupStateScreen.setForceDisplayClientAutobackupId( p_sForceDisplayClientAutobackupId );
                }
                m_p_cBackupStateScreen.showSelf();
            }
            else
            {
                m_p_cBackupStateScreen.activateSelf();
            }
        }

        unsafe public void openBackupSettingsScreen()
        {
            if ( null == m_p_cBackupSettingsScreen )
            {
                // Gets the same pointers, managers and backup timer as the backup state screen,
                // without a forced id.
                m_p_cBackupSettingsScreen = new VELRINIXBackupSettingsForm();
                m_p_cBackupSettingsScreen.FormClosed += closedBackupSettingsScreen;
                m_p_cBackupSettingsScreen.setLocation( m_pointLocation );
                m_p_cBackupSettingsScreen.setLoginData( m_p_cLoginData );
                m_p_cBackupSettingsScreen.setLoginSettings( m_p_cLoginSettings );
                m_p_cBackupSettingsScreen.setBackupSettings( m_p_cBackupSettings );
                m_p_cBackupSettingsScreen.setWidgetSettings( m_p_cWidgetSettings );
                m_p_cBackupSettingsScreen.setNoticeSettings( m_p_cNoticeSettings );
                m_p_cBackupSettingsScreen.setConnectSettings( m_p_cConnectSettings );
                m_p_cBackupSettingsScreen.setActiveTime( m_p_cActiveTime );
                m_p_cBackupSettingsScreen.setClientData( m_p_cClientData );
                m_p_cBackupSettingsScreen.setForceLogout( m_p_bForceLogout );
                m_p_cBackupSettingsScreen.setBackupHistoryList( m_p_cBackupHistoryList );
                m_p_cBackupSettingsScreen.setRestoreHistoryList( m_p_cRestoreHistoryList );
                m_p_cBackupSettingsScreen.setDeleteHistoryList( m_p_cDeleteHistoryList );
                m_p_cBackupSettingsScreen.setBackupManagement( m_p_cBackupManagement );
                m_p_cBackupSettingsScreen.setRestoreManagement( m_p_cRestoreManagement );
                m_p_cBackupSettingsScreen.setTmrBackup( tmrBackup );
                m_p_cBackupSettingsScreen.showSelf();
            }
            else
            {
                m_p_cBackupSettingsScreen.activateSelf();
            }
        }

        unsafe public void openAboutScreen()
        {

            // Both branches call showSelf, so an existing about screen is shown again rather than
            // activated.
            if ( null == m_p_cAboutScreen )
            {
                m_p_cAboutScreen = new VELRINIXAboutForm();
                m_p_cAboutScreen.FormClosed += closedAboutScreen;
                m_p_cAboutScreen.setLocation( m_pointLocation );
                m_p_cAboutScreen.setLoginData( m_p_cLoginData );
                m_p_cAboutScreen.setLoginSettings( m_p_cLoginSettings );
                m_p_cAboutScreen.setBackupSettings( m_p_cBackupSettings );
                m_p_cAboutScreen.setWidgetSettings( m_p_cWidgetSettings );
                m_p_cAboutScreen.setNoticeSettings( m_p_cNoticeSettings );
                m_p_cAboutScreen.setConnectSettings( m_p_cConnectSettings );
                m_p_cAboutScreen.setActiveTime( m_p_cActiveTime );
                m_p_cAboutScreen.setClientData( m_p_cClientData );
                m_p_cAboutScreen.setForceLogout( m_p_bForceLogout );
                m_p_cAboutScreen.setBackupHistoryList( m_p_cBackupHistoryList );
                m_p_cAboutScreen.setRestoreHistoryList( m_p_cRestoreHistoryList );
                m_p_cAboutScreen.setDeleteHistoryList( m_p_cDeleteHistoryList );
                m_p_cAboutScreen.setBackupManagement( m_p_cBackupManagement );
                m_p_cAboutScreen.setRestoreManagement( m_p_cRestoreManagement );
                m_p_cAboutScreen.setTmrBackup( tmrBackup );
                m_p_cAboutScreen.showSelf();
            }
            else
            {
                m_p_cAboutScreen.showSelf();
            }
        }

        unsafe public void openRegistrationForm1()
        {
            // Each call builds a new registration form with auto-login off, after asking any
            // previous one to close. The form also gets the shared zip thread and this context as
            // its ApplicationContext.
            LibWrapper.setAutoLogin( false );
            closeRegistrationForm1();
            m_p_cRegistrationForm1 = new VELRINIXRegistrationForm1();
            m_p_cRegistrationForm1.FormClosed += closedRegistrationForm1;
            m_p_cRegistrationForm1.setLocation( m_pointLocation );
            m_p_cRegistrationForm1.setLoginSettings( m_p_cLoginSettings );
            m_p_cRegistrationForm1.setLoginData( m_p_cLoginData );
            m_p_cRegistrationForm1.setBackupSettings( m_p_cBackupSettings );
            m_p_cRegistrationForm1.setWidgetSettings( m_p_cWidgetSettings );
            m_p_cRegistrationForm1.setConnectSettings( m_p_cConnectSettings );
            m_p_cRegistrationForm1.setActiveTime( m_p_cActiveTime );
            m_p_cRegistrationForm1.setClientData( m_p_cClientData );
            m_p_cRegistrationForm1.setForceLogout( m_p_bForceLogout );
            m_p_cRegistrationForm1.setRestoreHistoryList( m_p_cRestoreHistoryList );
            m_p_cRegistrationForm1.ZipThread = m_BratadexZipThread;
            m_p_cRegistrationForm1.ApplicationContext = this;
            m_p_cRegistrationForm1.showSelf();
        }

        public void closeRegistrationForm1()
        {
            // Only asks the form to close. The field is neither disposed nor nulled here, and
            // openRegistrationForm1 overwrites it right after.
            if ( null != m_p_cRegistrationForm1 )
            {
                m_p_cRegistrationForm1.closeSelf();
            }
        }

        public void closeImageAuthLoginForm()
        {
            // The field is tested again after closeSelf because a closed handler can run during
            // the close; closedBackupStateScreen, for example, disposes its form and nulls its
            // field itself. On either path the field ends up null.
            if ( null != m_p_cImageAuthLoginForm )
            {
                m_p_cImageAuthLoginForm.closeSelf();
                if ( null != m_p_cImageAuthLoginForm )
                {
                    m_p_cImageAuthLoginForm.Dispose();
                    m_p_cImageAuthLoginForm = null;
                }
            }
        }

        public void closeLoginForm()
        {
            // Same close-then-recheck pattern as closeImageAuthLoginForm.
            if ( null != m_p_cLoginForm )
            {
                m_p_cLoginForm.closeSelf();
                if ( null != m_p_cLoginForm )
                {
                    m_p_cLoginForm.Dispose();
                    m_p_cLoginForm = null;
                }
            }
        }

        public void closeToFolderInputForm()
        {
            // Same close-then-recheck pattern.
            if ( null != m_p_cToFolderInputForm )
            {
                m_p_cToFolderInputForm.closeSelf();
                if ( null != m_p_cToFolderInputForm )
                {
                    m_p_cToFolderInputForm.Dispose();
                    m_p_cToFolderInputForm = null;
                }
            }
        }

        public void closeFromFolderInputForm()
        {
            // Same close-then-recheck pattern.
            if ( null != m_p_cFromFolderInputForm )
            {
                m_p_cFromFolderInputForm.closeSelf();
                if ( null != m_p_cFromFolderInputForm )
                {
                    m_p_cFromFolderInputForm.Dispose();
                    m_p_cFromFolderInputForm = null;
                }
            }
        }

        public void closeBackupTimingInputForm()
        {
            // Same close-then-recheck pattern.
            if ( null != m_p_cBackupTimingInputForm )
            {
                m_p_cBackupTimingInputForm.closeSelf();
                if ( null != m_p_cBackupTimingInputForm )
                {
                    m_p_cBackupTimingInputForm.Dispose();
                    m_p_cBackupTimingInputForm = null;
                }
            }
        }

        public void closeFoldersForm()
        {
            // Same close-then-recheck pattern.
            if ( null != m_p_cFoldersForm )
            {
                m_p_cFoldersForm.closeSelf();
                if ( null != m_p_cFoldersForm )
                {
                    m_p_cFoldersForm.Dispose();
                    m_p_cFoldersForm = null;
                }
            }
        }



        public void closeFolderListScreen()
        {
            if ( null != m_p_cFolderListScreen )
            {
                // The closed handler is unsubscribed before closing, so it does not run on this
                // path and this method alone disposes the screen and nulls the field.
                m_p_cFolderListScreen.FormClosed -= closedFolderListScreen;
                m_p_cFolderListScreen.closeSelf();
                if ( null != m_p_cFolderListScreen )
                {
                    m_p_cFolderListScreen.Dispose();
                    m_p_cFolderListScreen = null;
                }
            }
        }
        public void closeNoticeForm()
        {
            // Same close-then-recheck pattern. openNoticeForm relies on this method to clear the
            // way for a new notice.
            if ( null != m_p_cNoticeForm )
            {
                m_p_cNoticeForm.closeSelf();
                if ( null != m_p_cNoticeForm )
                {
                    m_p_cNoticeForm.Dispose();
                    m_p_cNoticeForm = null;
                }
            }
        }

        public void closeTerminalAuthKeyInputScreen()
        {
            if ( null != m_p_cTerminalAuthKeyInputScreen )
            {
                // Unsubscribes the closed handler first, like closeFolderListScreen, so disposal
                // happens only here.
                m_p_cTerminalAuthKeyInputScreen.FormClosed -= closedTerminalAuthKeyInputScreen;
                m_p_cTerminalAuthKeyInputScreen.closeSelf();
                if ( null != m_p_cTerminalAuthKeyInputScreen )
                {
                    m_p_cTerminalAuthKeyInputScreen.Dispose();
                    m_p_cTerminalAuthKeyInputScreen = null;
                }
            }
        }

        public void closeTermOfService()
        {
            if ( null != m_p_cTermOfService )
            {
                // Same unsubscribe-then-close pattern.
                m_p_cTermOfService.FormClosed -= closedTermOfService;
                m_p_cTermOfService.closeSelf();
                if ( null != m_p_cTermOfService )
                {
                    m_p_cTermOfService.Dispose();
                    m_p_cTermOfService = null;
                }
            }
        }

        public void closeLoginMailAddressForm()
        {
            if ( null != m_p_cLoginMailAddressForm )
            {
                // Same unsubscribe-then-close pattern.
                m_p_cLoginMailAddressForm.FormClosed -= closedLoginMailAddressForm;
                m_p_cLoginMailAddressForm.closeSelf();
                if ( null != m_p_cLoginMailAddressForm )
                {
                    m_p_cLoginMailAddressForm.Dispose();
                    m_p_cLoginMailAddressForm = null;
                }
            }
        }

        public void closeBackupStateScreen()
        {
            if ( null != m_p_cBackupStateScreen )
            {
                // Here closedBackupStateScreen stays subscribed. If it runs during closeSelf it
                // nulls the field, and the second test then skips the Dispose call below.
                m_p_cBackupStateScreen.closeSelf();
                if ( null != m_p_cBackupStateScreen )
                {
                    m_p_cBackupStateScreen.Dispose();
                    m_p_cBackupStateScreen = null;
                }
            }
        }

        public void closeBackupSettingsScreen()
        {
            if ( null != m_p_cBackupSettingsScreen )
            {
                // Same as the backup state screen, with closedBackupSettingsScreen.
                m_p_cBackupSettingsScreen.closeSelf();
                if ( null != m_p_cBackupSettingsScreen )
                {
                    m_p_cBackupSettingsScreen.Dispose();
                    m_p_cBackupSettingsScreen = null;
                }
            }
        }

        public void closeAboutScreen()
        {
            if ( null != m_p_cAboutScreen )
            {
                // Same as the backup state screen, with closedAboutScreen.
                m_p_cAboutScreen.closeSelf();
                if ( null != m_p_cAboutScreen )
                {
                    m_p_cAboutScreen.Dispose();
                    m_p_cAboutScreen = null;
                }
            }
        }

        public void closeAllForm( int iNoCloseFormType )
        {
            // Closes ten screens in a fixed order for any argument. The folder list, notice, terms
            // of service, login mail address and registration screens stay open.
            closeImageAuthLoginForm();
            closeLoginForm();
            closeToFolderInputForm();
            closeFromFolderInputForm();
            closeBackupTimingInputForm();
            closeFoldersForm();
            closeAboutScreen();
            closeBackupSettingsScreen();
            closeBackupStateScreen();
            closeTerminalAuthKeyInputScreen();
        }
        public void closeAllForm()
        {
            // Calls the main overload with 0.
            closeAllForm( 0 );
        }

        public void exitApplication()
        {
            // タイマー
            if ( tmrNotice != null && tmrNotice.Enabled )
            {
                tmrNotice.Enabled = false;
            }
            if ( tmrSyncFolder != null && tmrSyncFolder.Enabled )
            {
                tmrSyncFolder.Enabled = false;
            }
            AutoDelListCSVTimer = false;
            
            if ( tmrBackup != null && tmrBackup.Enabled )
            {
                tmrBackup.Enabled = false;
            }
            if ( tmrForceLogout != null && tmrForceLogout.Enabled )
            {
                tmrForceLogout.Enabled = false;
            }
            // スレッド
            if ( bwNotice != null && bwNotice.IsBusy )
            {
                bwNotice.CancelAsync();
            }
            if ( bwUpdate != null && bwUpdate.IsBusy )
            {
                bwUpdate.CancelAsync();
            }
            // コピー・移動スレッドの終了.
            if( null != m_p_cFolderListScreen )
            {
                m_p_cFolderListScreen.bwCancelCopy();
            }
            if( null != m_p_cFolderListScreen )
            {
                m_p_cFolderListScreen.bwCancelMove();
            }
            // FreeOffice Sakura v4.9.1 対応. バックアップスレッドの終了.
            if( null != m_p_cBackupManagement )
            {
                m_p_cBackupManagement.Dispose();
                m_p_cBackupManagement = null;
            }
            if( null != m_p_cRestoreManagement )
            {
                m_p_cRestoreManagement.Dispose();
                m_p_cRestoreManagement = null;
            }


            // ntiTaskTray must exist, so this method can only run after makeComponent. The icon is
            // hidden first so it does not stay in the notification area. ExitThread then ends this
            // thread's message loop.
            ntiTaskTray.Visible = false;
            System.Windows.Forms.Application.ExitThread();
        }

        unsafe public void closedBackupStateScreen( object sender, FormClosedEventArgs e )
        {
            // Disposes and nulls the field when the screen closes, so the next
            // openBackupStateScreen creates a fresh screen.
            if ( null != m_p_cBackupStateScreen )
            {
                m_p_cBackupStateScreen.Dispose();
                m_p_cBackupStateScreen = null;
            }
        }

        unsafe public void closedBackupSettingsScreen( object sender, FormClosedEventArgs e )
        {
            // Same as closedBackupStateScreen, for the backup settings screen.
            if ( null != m_p_cBackupSettingsScreen )
            {
                m_p_cBackupSettingsScreen.Dispose();
                m_p_cBackupSettingsScreen = null;
            }
        }

        unsafe public virtual void closedAboutScreen( object sender, FormClosedEventArgs e )
        {
            // Same as closedBackupStateScreen, for the about screen. The method is virtual, so a
            // subclass can change this clean-up.
            if ( null != m_p_cAboutScreen )
            {
                m_p_cAboutScreen.Dispose();
                m_p_cAboutScreen = null;
            }
        }

        unsafe public Boolean checkInitializeCompleted()
        {
            // Returns true only when backup settings exist and the library reports them
            // initialized; a null pointer gives false.
            if ( (null != m_p_cBackupSettings) &&
               LibWrapper.BackupSettings__isInitialized( m_p_cBackupSettings ) )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        unsafe public Boolean checkFoldersExists()
        {
            // Returns true when my-folder data exists and its file id has at least one character.
            // A null pointer, a null id or an empty id all give false.
            if ( null != m_p_cMyfolderData
                && null != LibWrapper.getFileId_FileData( m_p_cMyfolderData )
                && 1 <= new string( LibWrapper.getFileId_FileData( m_p_cMyfolderData ) ).Length )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        unsafe public void toggleDispWidget( Boolean bWidgetFlg )
        {
            // The flag is changed in memory before it is saved. When the save returns a nonzero
            // code, the error is shown but the in-memory flag keeps its new value.
            LibWrapper.setDispWidget_WidgetSettings( m_p_cWidgetSettings, bWidgetFlg );
            int iRet = LibWrapper.saveWidgetSettings( m_p_cWidgetSettings );
            if ( 0 != iRet )
            {
                VELRINIXCommon.displayError( iRet );
                return;
            }
        }

        public void asyncUpdate()
        {
            // RunWorkerAsync throws on a busy worker, so a request made while an update is running
            // is ignored instead.
            if ( !bwUpdate.IsBusy )
            {
                bwUpdate.RunWorkerAsync();
            }
        }

        unsafe public void searchDispNoticeForm()
        {
            // Does nothing while the index is -1. Otherwise the search starts at the current index
            // and moves forward.
            if ( m_iDisplayNoticeIdx < 0 )
            {
                return;
            }
            Boolean bFind = false;
            // Skips type '1' notices whose remaining count is 0 or less, unless expired notices
            // are set to be shown, and skips hidden notices; it stops at the first notice that is
            // neither. Example with three notices from index 0: notice 0 is an expired type '1'
            // notice, so the index goes to 1; notice 1 is hidden, so the index goes to 2; notice 2
            // is visible, so the loop breaks and notice 2 is opened.
            while ( m_iDisplayNoticeIdx < LibWrapper.getNoticeCount( m_p_cNoticeList ) )
            {
                NoticeData* pNoticeData = LibWrapper.getNotice( m_p_cNoticeList, m_iDisplayNoticeIdx );
                if ( LibWrapper.getNoticeType( pNoticeData ) == '1' && LibWrapper.getNoticeRemain( pNoticeData ) <= 0 && !LibWrapper.isDispExpiredNotice_NoticeSettings( m_p_cNoticeSettings ) )
                {
                    m_iDisplayNoticeIdx++;
                }
                else
                {
                    bFind = LibWrapper.isNoticeHidden( m_p_cNoticeList, LibWrapper.getNoticeId( pNoticeData ) );
                    if ( !bFind )
                    {
                        break;
                    }
                    m_iDisplayNoticeIdx++;
                }
            }
            // A true bFind means the last notice checked was hidden and the list ran out, so
            // nothing is opened.
            if ( bFind )
            {
                return;
            }
            // The index is left on the opened notice, not moved past it. Nothing is opened when
            // getNotice returns null.
            NoticeData* pOpenNoticeData = LibWrapper.getNotice( m_p_cNoticeList, m_iDisplayNoticeIdx );
            if ( null != pOpenNoticeData )
            {
                openNoticeForm( pOpenNoticeData );
            }
        }



        unsafe public void searchBackupFolderData()
        {
            // Turning off the backup timer drops the queued folder: the index goes back to -1.
            if ( tmrBackup.Enabled == false )
            {
                m_iExecBackupFolderIdx = -1;
                return;
            }
            if ( m_iExecBackupFolderIdx >= 0 )
            {
                VELRINIXBackupManagement backupManager = m_p_cBackupManagement;
                int iExecIdx = m_iExecBackupFolderIdx;
                // An index at or past the folder count ends the run and resets the index to -1.
                // For example, with 3 folders, index 3 stops here.
                if ( iExecIdx >= LibWrapper.BackupSettings_getFolderCount( m_p_cBackupSettings ) )
                {
                    m_iExecBackupFolderIdx = -1;
                    return;
                }
                BackupFolderData* pBackupFolderData = LibWrapper.BackupSettings_getFolderData( m_p_cBackupSettings, iExecIdx );
                char* pchDirPath = LibWrapper.BackupFolderData_getClientAutobackupId( pBackupFolderData );
                if ( pchDirPath != null )
                {
                    // Walks to the terminating zero to tell an empty id from a non-empty one;
                    // pchTail still equals pchDirPath only when the string is empty.
                    char* pchTail = pchDirPath;
                    while ( *pchTail != '\0' )
                    {
                        pchTail++;
                    }
                    if ( pchTail != pchDirPath )
                    {
                        // A backup is started only when checkExecBackup returns '0' and the type
                        // '2' history entry for this id exists with status '4'. Every other case
                        // raises BackupCompleted instead, which reaches completedBackup without
                        // any backup.
                        if ( '0' == backupManager.checkExecBackup( pchDirPath ) )
                        {
                            HistoryData* pHistoryData = LibWrapper.HistoryList_getHistoryData( m_p_cBackupHistoryList, '2', pchDirPath );
                            if ( pHistoryData != null && '4' == LibWrapper.HistoryData__getStatus( pHistoryData ) )
                            {
                                // Before execBackup runs, the history entry gets the folder's
                                // from-path, its status is set to '0' and the history is saved.
                                LibWrapper.HistoryData_setFromPath( pHistoryData, LibWrapper.BackupFolderData_getFromPath( pBackupFolderData ) );
                                LibWrapper.HistoryData_setStatus( pHistoryData, '0' );
                                int iRet = LibWrapper.HistoryList_saveBackupHistory( m_p_cBackupHistoryList, LibWrapper.getAccountId_LoginData( m_p_cLoginData ) );
                                if ( 0 != iRet )
                                {
                                    // A save failure shows the error and returns without backing
                                    // up and without raising BackupCompleted.
                                    VELRINIXCommon.displayError( iRet );
                                    return;
                                }
                                // Starts the backup with mode '1' and passes completedBackup as
                                // the completion handler.
                                backupManager.execBackup( pHistoryData, '1', new System.EventHandler( completedBackup ) );
                            }
                            else
                            {
                                raiseBackupCompleted( this, new System.EventArgs() );
                            }
                        }
                        else
                        {
                            raiseBackupCompleted( this, new System.EventArgs() );
                        }
                    }
                    else
                    {
                        raiseBackupCompleted( this, new System.EventArgs() );
                    }
                }
                else
                {
                    raiseBackupCompleted( this, new System.EventArgs() );
                }
            }
        }


        public Boolean isLeapYear( int nYear )
        {
            // Gregorian rule: divisible by 4 and not by 100, or divisible by 400. For example,
            // 2024 gives true, 1900 gives false and 2000 gives true.
            return ( ( nYear % 4 == 0 && nYear % 100 != 0 ) || nYear % 400 == 0 );
        }

        public void changeIconNormal()
        {
            // Loads "app.ico" from the assembly's embedded resources, the same icon that
            // makeComponent sets.
            Stream cStream = Assembly.GetExecutingAssembly().GetManifestResourceStream( "app.ico" );
            ntiTaskTray.Icon = new System.Drawing.Icon( cStream );
        }
        public void changeIconUpload()
        {
            // Swaps in the embedded "upload.ico"; changeIconNormal switches back.
            Stream cStream = Assembly.GetExecutingAssembly().GetManifestResourceStream( "upload.ico" );
            ntiTaskTray.Icon = new System.Drawing.Icon( cStream );
        }

        public void setIeElementValue( object sender, ref Object e )
        {
            // Gets the COM type registered as "mhtmlfile" and uses it to reach the browser's
            // document through late-bound InvokeMember calls. sender must be an
            // SHDocVw.InternetExplorer, or the cast throws.
            Type objInet = Type.GetTypeFromProgID( "mhtmlfile" );
            SHDocVw.InternetExplorer myIE = ( SHDocVw.InternetExplorer )sender;
            Object document = objInet.InvokeMember( "document",
                System.Reflection.BindingFlags.GetProperty, null,
                myIE, null );
            //idを使って値をセットする
            if ( m_p_sIeId1 != null && m_p_sIeValue1 != null )
            {
                Object[] param1 = new Object[ 1 ];
                param1[ 0 ] = m_p_sIeId1;

                Object result1 = objInet.InvokeMember( "getElementById",
                    BindingFlags.InvokeMethod, null, document, param1 );
                if ( result1 != null )
                {
                    Object[] setParam1 = new Object[ 1 ];
                    setParam1[ 0 ] = m_p_sIeValue1;

                    objInet.InvokeMember( "value", BindingFlags.SetProperty, null, result1, setParam1 );
                }
            }
            // The second pair is handled exactly like the first and does not depend on whether the
            // first was applied.
            if ( m_p_sIeId2 != null && m_p_sIeValue2 != null )
            {
                Object[] param2 = new Object[ 1 ];
                param2[ 0 ] = m_p_sIeId2;

                Object result2 = objInet.InvokeMember( "getElementById",
                    BindingFlags.InvokeMethod, null, document, param2 );
                if ( result2 != null )
                {
                    Object[] setParam2 = new Object[ 1 ];
                    setParam2[ 0 ] = m_p_sIeValue2;

                    objInet.InvokeMember( "value", System.Reflection.BindingFlags.SetProperty, null, result2, setParam2 );
                }
            }
        }

        unsafe public static LoginData* getLoginData()
        {
            // Returns the shared static pointer, which is null before makeLoginData runs and after
            // releaseResources has run.
            return m_p_cLoginData;
        }

        unsafe public static LoginSettings* getLoginSettings()
        {
            return m_p_cLoginSettings;
        }

        unsafe public static ConnectSettings* getConnectSettings()
        {
            return m_p_cConnectSettings;
        }

        unsafe public static ClientData* getClientData()
        {
            return m_p_cClientData;
        }

        unsafe public static FileMoveSettings* getFileMoveSettings()
        {
            return m_p_cFileMoveSettings;
        }

        virtual unsafe public void ExecSyncFolderNoticeCmd()
        {
            // Builds the sync-folder notice command and runs it through SynchronizedExecutor.
            // Progress is reported to OnSyncFolderNoticeAPIProgress. The method is virtual, so a
            // subclass can replace the command.
            VELRINIXCmd.SyncFolderNoticeCmd cCmd = new VELRINIXCmd.SyncFolderNoticeCmd( null );
            ( new VELRINIXCmd.SynchronizedExecutor( cCmd, new VELRINIXCmd.OnAPIProgress( this.OnSyncFolderNoticeAPIProgress ), null ) ).execute();
        }

        virtual unsafe public void ExecAutoDelListNoticeCmd()
        {
            // Same pattern as the sync-folder command, for the auto-delete list notice, with
            // progress going to OnAutoDelListNoticeAPIProgress.
            VELRINIXCmd.AutoDelListNoticeCmd cCmd = new VELRINIXCmd.AutoDelListNoticeCmd( null );
            (new VELRINIXCmd.SynchronizedExecutor(cCmd, new VELRINIXCmd.OnAPIProgress( this.OnAutoDelListNoticeAPIProgress ), null)).execute();
        }

        Boolean isNoticeFormShown()
        {
            // Returns true only when a notice form exists and is visible. tmrAutoDelList_Tick uses
            // it to skip its command.
            return (null != this.m_p_cNoticeForm && this.m_p_cNoticeForm.Visible) ? true : false;
        }
    }
}
