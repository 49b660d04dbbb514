/*
 * Builds the program's unmanaged state at start and after each login, and keeps the tray menu in
 * line with the login state. It also routes each screen's close to the next screen and drives the
 * scheduled auto-backup rounds. The make* steps allocate native structures with Module1.@new and
 * return a status code, 0 meaning success. Each closed* handler records the window location and
 * reads the form's parent-close flag and next form id. It then disposes the form and nulls its
 * field before choosing what opens next, so a repeated close event returns early. Logging out goes
 * through afterLogout and then form 51. The folders form closing with a non-zero id enables
 * tmrForceLogout, which the menu treats as the logged-in flag. tmrBackup_Tick and completedBackup
 * walk the backup folders through m_iExecBackupFolderIdx, where -1 means no round is running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIX;

namespace VELRINIX
{
    // The start, the tray and login: the make* chain, the tray menu, the closed* handlers of the
    // screens VELRINIXApp opens, logout and the scheduled auto-backup.
    partial class VELRINIXApp
    {
        // ------------------------------------------------------------------
        // make* chain (execute)
        // ------------------------------------------------------------------
        unsafe int makeLoginData()
        {
            // The LoginData is allocated and constructed in one step; this step has nothing that
            // fails, so it returns 0.
            m_p_cLoginData = Module1._ctor0LoginData( ( LoginData* )Module1.@new( ( uint )sizeof( LoginData ) ) );
            return 0;
        }

        unsafe int makeLoginSettings()
        {
            m_p_cLoginSettings = ( LoginSettings* )Module1.@new( ( uint )sizeof( LoginSettings ) );
            // The load result becomes this step's status, and the allocated settings stay in the
            // field whatever it is.
            return LoginSettings.load( m_p_cLoginSettings );
        }

        unsafe int makeConnectSettings()
        {
            m_p_cConnectSettings = Module1._ctor0ConnectSettings( ( ConnectSettings* )Module1.@new( ( uint )sizeof( ConnectSettings ) ) );
            // The connect settings are constructed first and then loaded from storage.
            int iRet = Module1.loadConnectSettings( m_p_cConnectSettings );
            // The connect divide value is copied to the global after the load, whether or not the
            // load succeeded.
            Module1.g_cInternetProtocol = m_p_cConnectSettings->m_chConnectDivide;
            return iRet;
        }

        unsafe int makeClientData()
        {
            m_p_cClientData = ClientData.make( ( ClientData* )Module1.@new( ( uint )sizeof( ClientData ) ) );
            // Every call before the folder list (login, registration, ...) goes to this server:
            // the ServerBaseAddress setting, else the service's host names.
            string szBaseAddress = System.Configuration.ConfigurationManager.AppSettings[ "ServerBaseAddress" ];
            // An empty or missing ServerBaseAddress falls back to the built-in host names; a set
            // value is used for both the IPv4 and the IPv6 address.
            CInterface.DomainIpv4 = string.IsNullOrEmpty( szBaseAddress ) ? "https://www.storage-v4.example" : szBaseAddress;
            CInterface.DomainIpv6 = string.IsNullOrEmpty( szBaseAddress ) ? "https://www.storage-v6.example" : szBaseAddress;
            // This runs after the client data exists, because the user agent is built from it.
            setInterfaceParam( m_p_cConnectSettings, m_p_cClientData );
            return 0;
        }

        /// <summary>
        /// The shared parameters of every service call: the user agent, and the protocol and proxy of
        /// the connect settings (taken again before each login, as the IPv6 settings may change them).
        /// </summary>
        unsafe public static void setInterfaceParam( ConnectSettings* pConnectSettings, ClientData* pClientData )
        {
            if ( null != pClientData )
            {
                // The agent string carries the client data's app version, OS version and screen
                // size; a 1920 by 1080 screen ends it with [1920x1080].
                CInterface.UserAgent = string.Format( "azu-pro-client/{0} ({1}; {2} {3}; [{4}x{5}])",
                    new String( Module1.getAppVersion_ClientData( pClientData ) ), "CALTEVEX east", "Windows",
                    new String( Module1.getOsVersion_ClientData( pClientData ) ), Module1.getScreenWidth_ClientData( pClientData ), Module1.getScreenHeight_ClientData( pClientData ) );
            }
            if ( null != pConnectSettings )
            {
                // The protocol is copied on every call, so a changed connect setting takes effect
                // at the next login.
                CInterface.Protocol = Module1.getProtocol_ConnectSettings( pConnectSettings );
                // Protocol '2' clears the proxy. Otherwise proxy mode '3' sets host:port, so host
                // proxy.local with port 8080 gives "proxy.local:8080". Any other mode leaves
                // ProxyName as it was.
                if ( '2' == Module1.getProtocol_ConnectSettings( pConnectSettings ) )
                {
                    CInterface.ProxyName = null;
                }
                else if ( '3' == Module1.getProxyMode_ConnectSettings( pConnectSettings ) )
                {
                    CInterface.ProxyName = string.Format( "{0}:{1}", new String( Module1.getProxyHostName_ConnectSettings( pConnectSettings ) ), new String( Module1.getProxyPort_ConnectSettings( pConnectSettings ) ) );
                }
            }
        }

        /// <summary>The number of connections run side by side (uploads of the backup run in parallel).</summary>
        void setMultiplicity()
        {
            // ServicePointManager.DefaultConnectionLimit caps concurrent connections per host
            // process-wide, so setting 8 lets up to eight requests to the same server run at once.
            System.Net.ServicePointManager.DefaultConnectionLimit = 8;
        }

        unsafe int makeForceLogout()
        {
            // A one-byte flag in unmanaged memory whose pointer is handed to CInterfaceAccount and
            // to both managers, so all of them read and write the same byte; 0 means no forced
            // logout.
            m_p_bForceLogout = ( byte* )Module1.@new( sizeof( byte ) );
            *m_p_bForceLogout = 0;
            CInterfaceAccount.ForceLogout = m_p_bForceLogout;
            return 0;
        }

        unsafe int makeWidgetUploadCancelDialogFlg()
        {
            // The same pattern for the widget upload cancel dialog flag, which starts false.
            m_p_bWidgetUploadCancelDialogFlg = ( bool* )Module1.@new( sizeof( bool ) );
            *m_p_bWidgetUploadCancelDialogFlg = false;
            return 0;
        }

        unsafe int makeAutobackupfolderData()
        {
            // The auto-backup folder data is allocated and constructed before login, unlike the
            // account folders made in makeAccountData.
            m_p_cAutobackupfolderData = Module1.construct_FileData( Module1.@new( ( uint )sizeof( FileData ) ) );
            return 0;
        }

        unsafe int makeAutobackupfolderList()
        {
            m_p_cAutobackupfolderList = ( FileList* )Module1.@new( ( uint )sizeof( FileList ) );
            return 0;
        }

        /// <summary>
        /// After a login: the settings, histories and folders of the account, and the backup and
        /// restore managers, made once and kept until the program ends.
        /// </summary>
        unsafe int makeAccountData()
        {
            int iRet = 0;
            // The structures are allocated only on the first login; later logins reuse them and
            // only reload their contents.
            if ( null == m_p_cBackupSettings )
            {
                m_p_cBackupSettings = ( BackupSettings* )Module1.@new( ( uint )sizeof( BackupSettings ) );
                m_p_cWidgetSettings = ( WidgetSettings* )Module1.@new( ( uint )sizeof( WidgetSettings ) );
                m_p_cWindowSettings = ( WindowSettings* )Module1.@new( ( uint )sizeof( WindowSettings ) );
                m_p_cOfficeSettings = ( OfficeSettings* )Module1.@new( ( uint )sizeof( OfficeSettings ) );
                m_p_cNoticeSettings = ( NoticeSettings* )Module1.@new( ( uint )sizeof( NoticeSettings ) );
                m_p_cFileMoveSettings = ( FileMoveSettings* )Module1.@new( ( uint )sizeof( FileMoveSettings ) );
                m_p_cActiveTime = ( ActiveTime* )Module1.@new( ( uint )sizeof( ActiveTime ) );
                m_p_cMyfolderData = Module1.construct_FileData( Module1.@new( ( uint )sizeof( FileData ) ) );
                m_p_cGroupfolderData = Module1.construct_FileData( Module1.@new( ( uint )sizeof( FileData ) ) );
                m_p_cSyncfolderData = Module1.construct_FileData( Module1.@new( ( uint )sizeof( FileData ) ) );
                m_p_cManualbackupfolderData = Module1.construct_FileData( Module1.@new( ( uint )sizeof( FileData ) ) );
                m_p_cManualbackupfolderList = ( FileList* )Module1.@new( ( uint )sizeof( FileList ) );
                m_p_cBackupHistoryList = ( HistoryList* )Module1.@new( ( uint )sizeof( HistoryList ) );
                m_p_cRestoreHistoryList = ( HistoryList* )Module1.@new( ( uint )sizeof( HistoryList ) );
                m_p_cDeleteHistoryList = ( HistoryList* )Module1.@new( ( uint )sizeof( HistoryList ) );
            }
            // Each load runs only while all earlier ones returned 0, so iRet ends holding the
            // first failure and the later loads are skipped.
            if ( 0 == iRet ) iRet = BackupSettings.load( m_p_cBackupSettings );
            if ( 0 == iRet ) iRet = WidgetSettings.load( m_p_cWidgetSettings );
            if ( 0 == iRet ) iRet = WindowSettings.load( m_p_cWindowSettings );
            if ( 0 == iRet ) iRet = OfficeSettings.load( m_p_cOfficeSettings );
            if ( 0 == iRet ) iRet = NoticeSettings.load( m_p_cNoticeSettings );
            if ( 0 == iRet ) iRet = FileMoveSettings.load( m_p_cFileMoveSettings );
            if ( 0 == iRet ) iRet = ActiveTime.load( m_p_cActiveTime );
            // The three history lists are loaded per account, using the logged-in account's ID.
            char* pchAccountId = Module1.getAccountId_LoginData( m_p_cLoginData );
            if ( 0 == iRet ) iRet = HistoryList.load( m_p_cBackupHistoryList, pchAccountId, HistoryList.BACKUP );
            if ( 0 == iRet ) iRet = HistoryList.load( m_p_cRestoreHistoryList, pchAccountId, HistoryList.RESTORE );
            if ( 0 == iRet ) iRet = HistoryList.load( m_p_cDeleteHistoryList, pchAccountId, HistoryList.DELETE );
            // On failure the managers are left untouched, and openFormAfterLogin shows the code
            // and returns to form 51.
            if ( 0 != iRet )
            {
                return iRet;
            }
            // Each manager object is created once. Its setters run on every login, so it always
            // holds the structures and tray icon loaded for the current account.
            if ( null == m_p_cBackupManagement )
            {
                m_p_cBackupManagement = new VELRINIXBackupManagement();
            }
            m_p_cBackupManagement.setLoginData( m_p_cLoginData );
            m_p_cBackupManagement.setBackupSettings( m_p_cBackupSettings );
            m_p_cBackupManagement.setWidgetSettings( m_p_cWidgetSettings );
            m_p_cBackupManagement.setNoticeSettings( m_p_cNoticeSettings );
            m_p_cBackupManagement.setConnectSettings( m_p_cConnectSettings );
            m_p_cBackupManagement.setClientData( m_p_cClientData );
            m_p_cBackupManagement.setForceLogout( m_p_bForceLogout );
            m_p_cBackupManagement.setBackupHistoryList( m_p_cBackupHistoryList );
            m_p_cBackupManagement.setNotifyIcon( ntiTaskTray );
            if ( null == m_p_cRestoreManagement )
            {
                m_p_cRestoreManagement = new VELRINIXRestoreManagement();
            }
            m_p_cRestoreManagement.setLoginData( m_p_cLoginData );
            m_p_cRestoreManagement.setBackupSettings( m_p_cBackupSettings );
            m_p_cRestoreManagement.setWidgetSettings( m_p_cWidgetSettings );
            m_p_cRestoreManagement.setNoticeSettings( m_p_cNoticeSettings );
            m_p_cRestoreManagement.setConnectSettings( m_p_cConnectSettings );
            m_p_cRestoreManagement.setClientData( m_p_cClientData );
            m_p_cRestoreManagement.setForceLogout( m_p_bForceLogout );
            m_p_cRestoreManagement.setRestoreHistoryList( m_p_cRestoreHistoryList );
            m_p_cRestoreManagement.setNotifyIcon( ntiTaskTray );
            return 0;
        }

        // ------------------------------------------------------------------
        // Tray
        // ------------------------------------------------------------------
        /// <summary>
        /// The tray menu of the current state: history, auto-backup settings and logout while a user
        /// is logged in (the forced-logout watch runs), and for an administrator the auto-delete mail
        /// notice settings, as in the folder list's menu; about, the version, the log export and exit always.
        /// </summary>
        unsafe public void makeTaskTrayMenu()
        {
            // tmrForceLogout doubles as the logged-in flag: closedFoldersForm enables it after
            // login and afterLogout disables it.
            bool bLoggedIn = this.tmrForceLogout.Enabled;
            // The menu is rebuilt from scratch, so the order of items is exactly the order of the
            // Add calls below.
            this.cmsTaskTrayMenu.Items.Clear();
            if ( bLoggedIn )
            {
                this.cmsTaskTrayMenu.Items.Add( this.tmiHistory );
                this.cmsTaskTrayMenu.Items.Add( this.tmiSettings );
                // Only connect user type '0' gets the extra item; it is created on first need and
                // the same item is reused in later rebuilds.
                if ( null != m_p_cLoginData && '0' == m_p_cLoginData->getConnectUserType() )
                {
                    if ( null == this.tsmAutoDeleteMailSet )
                    {
                        this.tsmAutoDeleteMailSet = new ToolStripMenuItem();
                        this.tsmAutoDeleteMailSet.Name = "tsmAutoDeleteMailSet";
                        this.tsmAutoDeleteMailSet.Size = new System.Drawing.Size( 218, 22 );
                        this.tsmAutoDeleteMailSet.Text = "自動削除事前メール通知設定";
                        this.tsmAutoDeleteMailSet.Click += new System.EventHandler( this.tsmAutoDeleteMailSet_Click );
                    }
                    this.cmsTaskTrayMenu.Items.Add( this.tsmAutoDeleteMailSet );
                }
                this.cmsTaskTrayMenu.Items.Add( new ToolStripSeparator() );
            }
            this.cmsTaskTrayMenu.Items.Add( this.tmiAbout );
            this.cmsTaskTrayMenu.Items.Add( this.tsmVersion );
            this.cmsTaskTrayMenu.Items.Add( this.tsmCompressLogAndSettings );
            this.cmsTaskTrayMenu.Items.Add( new ToolStripSeparator() );
            if ( bLoggedIn )
            {
                this.cmsTaskTrayMenu.Items.Add( this.tmiLogout );
            }
            this.cmsTaskTrayMenu.Items.Add( this.tsmExit );
        }

        public void tsmExit_Click( object sender, EventArgs e )
        {
            exitApplication();
        }

        unsafe public void ntiTaskTray_mouseDoubleClick( object sender, MouseEventArgs e )
        {
            // The folder list takes precedence, then the image-code login, then the login screen.
            // Form 51 opens only when none of the checked screens is open.
            if ( null != m_p_cFolderListScreen )
            {
                openFolderListScreen( null, null, false );
            }
            else if ( null != m_p_cImageAuthLoginForm )
            {
                m_p_cImageAuthLoginForm.WindowState = FormWindowState.Normal;
                m_p_cImageAuthLoginForm.activateSelf();
            }
            else if ( null != m_p_cLoginForm )
            {
                m_p_cLoginForm.WindowState = FormWindowState.Normal;
                m_p_cLoginForm.activateSelf();
            }
            else if ( null == m_p_cFoldersForm && null == m_p_cRegistrationForm1 && null == m_p_cTermOfService
                && null == m_p_cLoginMailAddressForm && null == m_p_cTerminalAuthKeyInputScreen )
            {
                openForm( 51 );
            }
        }

        // ------------------------------------------------------------------
        // Logout
        // ------------------------------------------------------------------
        unsafe public void asyncLogout()
        {
            // The worker is created on the first logout and reused after that.
            if ( null == bwLogout )
            {
                bwLogout = new BackgroundWorker();
                bwLogout.WorkerReportsProgress = true;
                bwLogout.DoWork += new DoWorkEventHandler( this.bwLogout_DoWork );
                bwLogout.ProgressChanged += new ProgressChangedEventHandler( this.bwLogout_ProgressChanged );
                bwLogout.RunWorkerCompleted += new RunWorkerCompletedEventHandler( this.bwLogout_RunWorkerCompleted );
            }
            // A logout still in progress is not started a second time.
            if ( bwLogout.IsBusy )
            {
                return;
            }
            // The session ends on the server in the background; the user is back at login at once.
            bwLogout.RunWorkerAsync( Module1.str( Module1.getjsessionid( m_p_cConnectSettings ) ) );
            // This runs after the session id has been handed to the worker, because afterLogout
            // clears it from the connect settings.
            afterLogout();
            openForm( 51 );
        }

        public void bwLogout_DoWork( object sender, DoWorkEventArgs e )
        {
            // The server-side logout is a POST on the worker thread; its XML result is not used.
            CInterfaceAccount cLogout = new CInterfaceAccount( "logout", Bratadex.Http.RequestMethod.POST );
            cLogout.SessionId = e.Argument as string;
            System.Xml.Linq.XElement x;
            int iRet = cLogout.Call( out x );
            // A non-zero result ends the worker with the code as the exception message, the same
            // convention as the notice workers.
            if ( 0 != iRet )
            {
                throw new Exception( iRet.ToString() );
            }
        }

        /// <summary>Back to the state before login: timers stopped, screens closed, session and saved login cleared.</summary>
        unsafe public void afterLogout()
        {
            // Stops the notice fetch and closes an open notice before the screens are closed.
            stopNotice();
            stopSyncNoticeTimers();
            // The timers are disabled before makeTaskTrayMenu, so the rebuilt menu is the
            // logged-out one.
            if ( null != tmrForceLogout ) tmrForceLogout.Enabled = false;
            if ( null != tmrBackup ) tmrBackup.Enabled = false;
            makeTaskTrayMenu();
            // -1 ends any running backup round, so completedBackup ignores a late completion and
            // tmrBackup_Tick may start a fresh round.
            m_iExecBackupFolderIdx = -1;
            closeFolderListScreen();
            closeAllForm();
            closeTermOfService();
            closeLoginMailAddressForm();
            // The session id and the saved login are cleared and both are written back to storage;
            // the login data in memory is then cleared.
            Module1._setjsessionid( m_p_cConnectSettings, null );
            Module1.saveConnectSettings( m_p_cConnectSettings );
            LoginSettings.set( m_p_cLoginSettings, null, null );
            LoginSettings.save( m_p_cLoginSettings );
            Module1._Clear0LoginData( m_p_cLoginData );
            *m_p_bForceLogout = 0;
        }

        // ------------------------------------------------------------------
        // closed* handlers of the screens openForm opens
        // ------------------------------------------------------------------
        /// <summary>
        /// The screen that a close id of the login screens leads to. 0: logged in (account data,
        /// then the folders). 36: first login, the ID registration. 37: no mail address yet, the
        /// terms then the mail address. 14: wrong ID or password, the image-code login. 16: no
        /// server for this PC yet, the terminal authentication key. 5: back to login.
        /// </summary>
        unsafe public void openFormAfterLogin( bool bParentClose, int iOpenFormId )
        {
            // A close that did not come from the parent and names no next screen does nothing.
            if ( !bParentClose && 0 == iOpenFormId )
            {
                return;
            }
            switch ( iOpenFormId )
            {
                case 0:
                    {
                        // A 9006 of an earlier, refused login does not log this one out.
                        *m_p_bForceLogout = 0;
                        // Account data is loaded before any logged-in screen opens; on failure the
                        // code is shown and form 51 opens instead of 12.
                        int iRet = makeAccountData();
                        if ( 0 != iRet )
                        {
                            VELRINIXCommon.displayError( iRet );
                            openForm( 51 );
                            return;
                        }
                        openForm( 12 );
                        break;
                    }
                case 36: openRegistrationForm1(); break;
                case 37: openForm( 52 ); break;
                case 14: openForm( 10 ); break;
                case 16: openForm( 11 ); break;
                case 5:
                    afterLogout();
                    openForm( 51 );
                    break;
                // Any other id opens that form directly.
                default: openForm( iOpenFormId ); break;
            }
        }

        unsafe public void closedLoginForm( object sender, FormClosedEventArgs e )
        {
            if ( null == m_p_cLoginForm )
            {
                return;
            }
            // m_pointLocation takes this window's position before the form is disposed.
            m_pointLocation = m_p_cLoginForm.getLocation();
            bool bParentClose = m_p_cLoginForm.getParentClose();
            int iOpenFormId = m_p_cLoginForm.getOpenFormId();
            // The field is nulled before openFormAfterLogin, so the next screen may be a new login
            // form and a repeated close event returns early.
            m_p_cLoginForm.Dispose();
            m_p_cLoginForm = null;
            openFormAfterLogin( bParentClose, iOpenFormId );
        }

        unsafe public void closedImageAuthLoginForm( object sender, FormClosedEventArgs e )
        {
            if ( null == m_p_cImageAuthLoginForm )
            {
                return;
            }
            m_pointLocation = m_p_cImageAuthLoginForm.getLocation();
            bool bParentClose = m_p_cImageAuthLoginForm.getParentClose();
            int iOpenFormId = m_p_cImageAuthLoginForm.getOpenFormId();
            m_p_cImageAuthLoginForm.Dispose();
            m_p_cImageAuthLoginForm = null;
            // From the image-code login, 14 would lead back to itself: it stays on its own screen.
            openFormAfterLogin( bParentClose, iOpenFormId );
        }

        unsafe public void closedTerminalAuthKeyInputScreen( object sender, FormClosedEventArgs e )
        {
            if ( null == m_p_cTerminalAuthKeyInputScreen )
            {
                return;
            }
            m_pointLocation = m_p_cTerminalAuthKeyInputScreen.getLocation();
            bool bParentClose = m_p_cTerminalAuthKeyInputScreen.getParentClose();
            int iOpenFormId = m_p_cTerminalAuthKeyInputScreen.getOpenFormId();
            m_p_cTerminalAuthKeyInputScreen.Dispose();
            m_p_cTerminalAuthKeyInputScreen = null;
            // Authenticated (the terminal-auth ID saved): on to the folders as after a login; cancelled
            // or closed by the window's box: logged out, back to a login window that waits.
            if ( bParentClose && ( 0 != iOpenFormId || !string.IsNullOrEmpty( Module1.str( Module1.getsequeceid( m_p_cConnectSettings ) ) ) ) )
            {
                // A parent close with id 0 goes on as a login only if a sequence id is saved in
                // the connect settings; a non-zero id is routed as it is.
                openFormAfterLogin( true, iOpenFormId );
            }
            else
            {
                // Every other case, including a close without the parent flag, logs out.
                asyncLogout();
            }
        }

        unsafe public void closedTermOfService( object sender, FormClosedEventArgs e )
        {
            if ( null == m_p_cTermOfService )
            {
                return;
            }
            m_pointLocation = m_p_cTermOfService.getLocation();
            bool bParentClose = m_p_cTermOfService.getParentClose();
            int iOpenFormId = m_p_cTermOfService.getOpenFormId();
            m_p_cTermOfService.Dispose();
            m_p_cTermOfService = null;
            // Agreed: the mail address next while the account has none; closed by the window's box
            // (not agreed): logged out, back to login.
            if ( 37 == iOpenFormId || ( bParentClose && 0 == iOpenFormId && string.IsNullOrEmpty( Module1.str( Module1.getLoginName( m_p_cLoginData ) ) ) ) )
            {
                // Id 37, or a parent close with id 0 while the login name is still empty, opens
                // form 53.
                openForm( 53 );
            }
            else if ( !bParentClose )
            {
                asyncLogout();
            }
            else
            {
                // A parent close with any other id is first mapped by openFormIdOfTerminalKey and
                // then routed as after a login.
                openFormAfterLogin( bParentClose, openFormIdOfTerminalKey( iOpenFormId ) );
            }
        }

        unsafe public void closedLoginMailAddressForm( object sender, FormClosedEventArgs e )
        {
            if ( null == m_p_cLoginMailAddressForm )
            {
                return;
            }
            m_pointLocation = m_p_cLoginMailAddressForm.getLocation();
            bool bParentClose = m_p_cLoginMailAddressForm.getParentClose();
            int iOpenFormId = m_p_cLoginMailAddressForm.getOpenFormId();
            m_p_cLoginMailAddressForm.Dispose();
            m_p_cLoginMailAddressForm = null;
            // Stored (the address in the login data): on as after a login; closed by the window's box:
            // logged out, back to login.
            if ( 0 == iOpenFormId && string.IsNullOrEmpty( Module1.str( Module1.getLoginName( m_p_cLoginData ) ) ) )
            {
                // Id 0 with the login name still empty means no address was stored.
                asyncLogout();
            }
            else
            {
                // Otherwise the id goes through openFormIdOfTerminalKey and the usual routing,
                // including a close without the parent flag.
                openFormAfterLogin( bParentClose, openFormIdOfTerminalKey( iOpenFormId ) );
            }
        }

        unsafe public void closedRegistrationForm1( object sender, FormClosedEventArgs e )
        {
            if ( null == m_p_cRegistrationForm1 )
            {
                return;
            }
            m_pointLocation = m_p_cRegistrationForm1.getLocation();
            bool bParentClose = m_p_cRegistrationForm1.getParentClose();
            int iOpenFormId = m_p_cRegistrationForm1.getOpenFormId();
            m_p_cRegistrationForm1.Dispose();
            m_p_cRegistrationForm1 = null;
            // Registered: the new ID logs in again from the login screen.
            if ( bParentClose && 0 == iOpenFormId )
            {
                afterLogout();
                openForm( 51 );
            }
            else
            {
                // Any other close is routed like a login screen's close.
                openFormAfterLogin( bParentClose, iOpenFormId );
            }
        }

        unsafe public void closedFoldersForm( object sender, FormClosedEventArgs e )
        {
            if ( null == m_p_cFoldersForm )
            {
                return;
            }
            m_pointLocation = m_p_cFoldersForm.getLocation();
            bool bParentClose = m_p_cFoldersForm.getParentClose();
            int iOpenFormId = m_p_cFoldersForm.getOpenFormId();
            m_p_cFoldersForm.Dispose();
            m_p_cFoldersForm = null;
            // A parent close with 5 logs out; id 0 ends here without starting any timer.
            if ( bParentClose && 5 == iOpenFormId )
            {
                afterLogout();
                openForm( 51 );
                return;
            }
            if ( 0 == iOpenFormId )
            {
                return;
            }
            // Logged in: the forced-logout watch, the auto-backup timer, the notices and the
            // shared-folder and auto-delete notices run from here on.
            tmrForceLogout.Interval = 1000;
            // tmrForceLogout ticks every second and, once enabled, marks the logged-in state for
            // makeTaskTrayMenu; tmrBackup ticks every 60,000 ms, so a round can start at most once
            // a minute.
            tmrForceLogout.Enabled = true;
            tmrBackup.Interval = 60000;
            tmrBackup.Enabled = true;
            // Rebuilt after the timers are enabled, so the logged-in items appear.
            makeTaskTrayMenu();
            if ( 19 == iOpenFormId )
            {
                // The backup destination must be chosen again first.
                openForm( 50 );
            }
            else
            {
                openFolderListScreen( null, null, false );
            }
            // Notices and the shared-folder timers start after the first logged-in screen is
            // opened.
            startNotice();
            startSyncNoticeTimers();
        }

        unsafe public void closedFolderListScreen( object sender, FormClosedEventArgs e )
        {
            if ( null == m_p_cFolderListScreen )
            {
                return;
            }
            m_pointLocation = m_p_cFolderListScreen.getLocation();
            bool bParentClose = m_p_cFolderListScreen.getParentClose();
            int iOpenFormId = m_p_cFolderListScreen.getOpenFormId();
            m_p_cFolderListScreen.Dispose();
            m_p_cFolderListScreen = null;
            // 5 logs out, any other non-zero id opens that form, and 0 opens nothing.
            if ( 5 == iOpenFormId )
            {
                afterLogout();
                openForm( 51 );
            }
            else if ( 0 != iOpenFormId )
            {
                openForm( iOpenFormId );
            }
        }

        unsafe public void closedToFolderInputForm( object sender, FormClosedEventArgs e )
        {
            if ( null == m_p_cToFolderInputForm )
            {
                return;
            }
            m_pointLocation = m_p_cToFolderInputForm.getLocation();
            bool bParentClose = m_p_cToFolderInputForm.getParentClose();
            int iOpenFormId = m_p_cToFolderInputForm.getOpenFormId();
            m_p_cToFolderInputForm.Dispose();
            m_p_cToFolderInputForm = null;
            // The three setting forms share their routing in closedInputForm.
            closedInputForm( bParentClose, iOpenFormId );
        }

        unsafe public void closedFromFolderInputForm( object sender, FormClosedEventArgs e )
        {
            if ( null == m_p_cFromFolderInputForm )
            {
                return;
            }
            m_pointLocation = m_p_cFromFolderInputForm.getLocation();
            bool bParentClose = m_p_cFromFolderInputForm.getParentClose();
            int iOpenFormId = m_p_cFromFolderInputForm.getOpenFormId();
            m_p_cFromFolderInputForm.Dispose();
            m_p_cFromFolderInputForm = null;
            closedInputForm( bParentClose, iOpenFormId );
        }

        unsafe public void closedBackupTimingInputForm( object sender, FormClosedEventArgs e )
        {
            if ( null == m_p_cBackupTimingInputForm )
            {
                return;
            }
            m_pointLocation = m_p_cBackupTimingInputForm.getLocation();
            bool bParentClose = m_p_cBackupTimingInputForm.getParentClose();
            int iOpenFormId = m_p_cBackupTimingInputForm.getOpenFormId();
            m_p_cBackupTimingInputForm.Dispose();
            m_p_cBackupTimingInputForm = null;
            closedInputForm( bParentClose, iOpenFormId );
        }

        /// <summary>The first auto-backup settings (to-folder 50, from-folder 8, timing 9): the next step, or the folder list.</summary>
        unsafe void closedInputForm( bool bParentClose, int iOpenFormId )
        {
            // 5 logs out and 50, 8 or 9 open that step. Any other id opens the folder list after a
            // parent close; otherwise nothing opens.
            if ( 5 == iOpenFormId )
            {
                afterLogout();
                openForm( 51 );
            }
            else if ( 50 == iOpenFormId || 8 == iOpenFormId || 9 == iOpenFormId )
            {
                openForm( iOpenFormId );
            }
            else if ( bParentClose )
            {
                openFolderListScreen( null, null, false );
            }
        }

        // ------------------------------------------------------------------
        // Scheduled auto-backup
        // ------------------------------------------------------------------
        /// <summary>Every minute: the folders are backed up one after another, starting at the first.</summary>
        unsafe public void tmrBackup_Tick( object sender, EventArgs e )
        {
            // No round starts before the backup manager and settings exist, or while auto-backup
            // is disabled.
            if ( null == m_p_cBackupManagement || null == m_p_cBackupSettings || !Module1.BackupSettings__isEnabled( m_p_cBackupSettings ) )
            {
                return;
            }
            // A running round (index 0 or more) is not overlapped, and an empty folder list starts
            // nothing.
            if ( m_iExecBackupFolderIdx >= 0 || 0 >= LibWrapper.BackupSettings_getFolderCount( m_p_cBackupSettings ) )
            {
                return;
            }
            // Due entries are marked waiting before the round starts, so searchBackupFolderData
            // finds them.
            markScheduledBackups();
            // The round starts at folder 0; completedBackup moves the index on.
            m_iExecBackupFolderIdx = 0;
            searchBackupFolderData();
        }

        /// <summary>One folder is done (or skipped): on to the next; after the last, the round ends.</summary>
        unsafe public void completedBackup( object sender, EventArgs e )
        {
            // A completion arriving after afterLogout set the index to -1 is ignored.
            if ( m_iExecBackupFolderIdx < 0 )
            {
                return;
            }
            m_iExecBackupFolderIdx++;
            // With 3 folders, completions move the index 0→1→2; the third completion reaches 3,
            // which is not below the count, so the index returns to -1 and the round ends.
            if ( null == m_p_cBackupSettings || m_iExecBackupFolderIdx >= LibWrapper.BackupSettings_getFolderCount( m_p_cBackupSettings ) )
            {
                m_iExecBackupFolderIdx = -1;
                return;
            }
            searchBackupFolderData();
        }
    }
}
