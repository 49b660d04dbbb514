/*
 * Fetches the server's notices while a user is logged in, shows them one at a time, and can
 * download an installer that a notice offers. It also stops and restarts the background timers
 * around a suspend. startNotice arms tmrNotice with a short first interval, and asyncLoadNotice
 * runs bwNotice. That worker's DoWork builds an unmanaged NoticeList of the unread notices, and
 * RunWorkerCompleted swaps it in and opens the first notice to show. Closing a notice form marks
 * its ID read, then either moves to the next index or stores the installer URL and path that
 * bwUpdate_DoWork downloads to. m_cReadNoticeIds links these steps and is emptied at each login.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// お知らせの取得・表示、お知らせからのアップデート、サスペンド時のタイマー停止
    /// </summary>
    partial class VELRINIXApp
    {
        // お知らせ取得の間隔 (ミリ秒): ログイン直後の1回目と、2回目以降
        const int NOTICE_FIRST_INTERVAL = 1000;
        /// <summary>
        /// 30 * 60 * 1000 = 1,800,000 ms, so after the first fetch the notices are fetched every 30
        /// minutes; asyncLoadNotice switches the timer to this on its first run.
        /// </summary>
        const int NOTICE_INTERVAL = 30 * 60 * 1000;

        // ログイン中に表示して閉じた (既読の) お知らせのID
        readonly HashSet<string> m_cReadNoticeIds = new HashSet<string>();

        // サスペンド前に動いていたタイマー
        List<System.Windows.Forms.Timer> m_cSuspendedTimers;
        /// <summary>
        /// The AutoDelListCSVTimer value recorded by the first suspendBackground; resumeBackground
        /// puts it back.
        /// </summary>
        bool m_bSuspendedAutoDelListCSVTimer;

        /// <summary>
        /// お知らせの取得を開始する (ログイン時)
        /// </summary>
        public void startNotice()
        {
            // The flag makes the next asyncLoadNotice replace the 1-second first interval with the
            // 30-minute one.
            m_bNoticeFirstTime = true;
            // Each login starts with no read IDs, so notices closed in an earlier session can be
            // shown again.
            m_cReadNoticeIds.Clear();
            tmrNotice.Interval = NOTICE_FIRST_INTERVAL;
            tmrNotice.Enabled = true;
        }

        /// <summary>
        /// お知らせの取得を終了し、表示中のお知らせを閉じる (ログアウト時)
        /// </summary>
        public void stopNotice()
        {
            tmrNotice.Enabled = false;
            // A running fetch is asked to stop. DoWork checks CancellationPending only after the
            // request returns, and RunWorkerCompleted drops a cancelled result.
            if ( bwNotice.IsBusy )
            {
                bwNotice.CancelAsync();
            }
            closeNoticeForm();
        }

        unsafe string getNoticeSessionId()
        {
            // Null until the connect settings exist; otherwise the session id saved in them.
            return ( null == m_p_cConnectSettings ) ? null : Module1.str( Module1.getjsessionid( m_p_cConnectSettings ) );
        }

        /// <summary>
        /// お知らせ一覧取得非同期処理 (お知らせの表示中と取得中は何もしない)
        /// </summary>
        public void asyncLoadNotice()
        {
            // Skipping while a notice form is open keeps m_iDisplayNoticeIdx pointing into the
            // list that form came from, because a completed fetch would replace the list and reset
            // the index to 0.
            if ( bwNotice.IsBusy || null != m_p_cNoticeForm )
            {
                return;
            }
            if ( m_bNoticeFirstTime )
            {
                m_bNoticeFirstTime = false;
                tmrNotice.Interval = NOTICE_INTERVAL;
            }
            // The read IDs are copied, so the worker filters against a snapshot while
            // closedNoticeForm can still add to the live set on the UI thread.
            bwNotice.RunWorkerAsync( new object[] { getNoticeSessionId(), new HashSet<string>( m_cReadNoticeIds ) } );
        }

        /// <summary>
        /// お知らせ一覧取得 (既読のものを除いた NoticeList を e.Result に返す)
        /// </summary>
        unsafe public void bwNotice_DoWork( object sender, DoWorkEventArgs e )
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            object[] args = (object[])e.Argument;
            HashSet<string> cRead = (HashSet<string>)args[1];

            CInterfaceNotice cNotice = new CInterfaceNotice();
            cNotice.SessionId = (string)args[0];
            cNotice.Uri = "notice/list";
            CRequestResult rr = cNotice.SyncRequest();
            // A non-zero error code leaves the worker as the exception message text;
            // RunWorkerCompleted turns it back into a number with Convert.ToInt32.
            int iRet = cNotice.ErrorCode( rr );
            if ( 0 != iRet )
            {
                throw new Exception( iRet.ToString() );
            }
            // Cancellation is checked before any unmanaged memory is allocated, so a cancelled run
            // leaves nothing to free.
            if ( bw.CancellationPending )
            {
                e.Cancel = true;
                return;
            }
            List<XElement> cItems;
            try
            {
                // A response without a notices element gives an empty list rather than an error;
                // notices whose notice_id is in the read set are left out.
                XElement cNotices = XElement.Parse( rr.XmlString ).Element( "notices" );
                cItems = ( null == cNotices ) ? new List<XElement>()
                    : cNotices.Elements( "notice" ).Where( x => !cRead.Contains( (string)x.Element( "notice_id" ) ?? "" ) ).ToList();
            }
            catch ( System.Xml.XmlException )
            {
                // Malformed XML is reported as the communication error code, so the completion
                // handler still receives a number.
                throw new Exception( Module1.ERR_COMMUNICATION.ToString() );
            }

            // The list is unmanaged memory that m_p_cNoticeList owns once RunWorkerCompleted
            // stores it.
            NoticeList* pList = (NoticeList*)Module1.@new( (uint)sizeof( NoticeList ) );
            // At least one NoticeData is allocated so the array pointer is usable even when there
            // are no notices: 0 items still allocates sizeof(NoticeData), with m_iCount set to 0.
            pList->m_pNotices = (NoticeData*)Module1.@new( (uint)( Math.Max( 1, cItems.Count ) * sizeof( NoticeData ) ) );
            pList->m_iCount = cItems.Count;
            for ( int i = 0; i < cItems.Count; i++ )
            {
                XElement x = cItems[i];
                NoticeData* p = &pList->m_pNotices[i];
                Module1.set( ref p->m_sNoticeId, (string)x.Element( "notice_id" ) ?? "" );
                Module1.set( ref p->m_sMessage, (string)x.Element( "message" ) ?? "" );
                Module1.set( ref p->m_sTransition, (string)x.Element( "transition" ) ?? "" );
                Module1.set( ref p->m_sSharePage, (string)x.Element( "share_page" ) ?? "" );
                Module1.set( ref p->m_sInstaller, (string)x.Element( "installer" ) ?? "" );
                string sKind = (string)x.Element( "kind" ) ?? "";
                // Only the first character of kind is kept; a missing or empty kind gives '\0'.
                p->m_chType = ( 0 < sKind.Length ) ? sKind[0] : '\0';
                int iRemain;
                // A missing or non-numeric remain becomes 0.
                p->m_iRemain = int.TryParse( (string)x.Element( "remain" ), out iRemain ) ? iRemain : 0;
                // Only the exact text "1" sets the flag; any other value, or no element, gives
                // false.
                p->m_bChecked = "1" == (string)x.Element( "check" );
                p->m_bUpdate = "1" == (string)x.Element( "update" );
            }
            // e.Result is an object, so the pointer is passed as an IntPtr and cast back in
            // RunWorkerCompleted.
            e.Result = (IntPtr)pList;
        }

        /// <summary>
        /// お知らせ一覧取得完了: 一覧を入れ替えて、最初に表示すべきお知らせを開く
        /// </summary>
        unsafe public void bwNotice_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            if ( null != e.Error )
            {
                int iRet = Convert.ToInt32( e.Error.Message );
                // A 9006 is not shown while the forced-logout flag is set; any other code, or a
                // 9006 without that flag, is displayed.
                if ( 9006 != iRet || null == m_p_bForceLogout || 0 == *m_p_bForceLogout )
                {
                    VELRINIXCommon.displayError( iRet );
                }
                return;
            }
            if ( e.Cancelled )
            {
                return;
            }
            NoticeList* pList = (NoticeList*)(IntPtr)e.Result;
            if ( null != m_p_cNoticeList )
            {
                // The previous list is destructed and freed before the new one is stored, so only
                // one list is owned at a time.
                LibWrapper.destructNoticeList( m_p_cNoticeList );
                LibWrapper.delete( m_p_cNoticeList );
            }
            m_p_cNoticeList = pList;
            // Display restarts at the first notice of the new list.
            m_iDisplayNoticeIdx = 0;
            // If stopNotice disabled the timer while the fetch was finishing, the list is kept but
            // no form opens.
            if ( tmrNotice.Enabled )
            {
                searchDispNoticeForm();
            }
        }

        /// <summary>
        /// お知らせ画面が閉じた: 既読にして、アップデートなら開始し、そうでなければ次のお知らせを開く
        /// </summary>
        unsafe public void closedNoticeForm( object sender, FormClosedEventArgs e )
        {
            VELRINIXNoticeForm cForm = m_p_cNoticeForm;
            if ( null == cForm )
            {
                return;
            }
            // The field is cleared before Dispose so a repeated close event returns early and
            // asyncLoadNotice can fetch again; the update flag is read before the form is
            // disposed.
            m_p_cNoticeForm = null;
            bool bUpdate = cForm.getUpdateFlg();
            cForm.Dispose();

            // m_iDisplayNoticeIdx still points at the notice this form showed; a null result ends
            // the sequence here.
            NoticeData* pNoticeData = LibWrapper.getNotice( m_p_cNoticeList, m_iDisplayNoticeIdx );
            if ( null == pNoticeData )
            {
                return;
            }
            string sNoticeId = Module1.str( LibWrapper.getNoticeId( pNoticeData ) );
            // Marking the ID read here keeps later fetches from returning this notice, because
            // DoWork filters by these IDs.
            m_cReadNoticeIds.Add( sNoticeId );
            if ( bUpdate )
            {
                // Path.GetFileName drops any directory part of the installer value. An empty name
                // falls back to the notice ID: notice 123 without an installer is written to the
                // temp folder as 123.
                string sInstaller = Path.GetFileName( Module1.str( NoticeData.getInstaller( pNoticeData ) ) ?? "" );
                // The previous strings are freed before the new copies are stored; these two
                // fields are what bwUpdate_DoWork reads.
                LibWrapper.free( m_pa_chInstallerDownloadUrl );
                LibWrapper.free( m_pa_chInstallerPath );
                m_pa_chInstallerDownloadUrl = Module1.dup( "notice/" + sNoticeId + "/installer" );
                m_pa_chInstallerPath = Module1.dup( Path.Combine( Path.GetTempPath(), 0 < sInstaller.Length ? sInstaller : sNoticeId ) );
                // An update ends the notice sequence; the remaining notices are not opened after
                // it.
                asyncUpdate();
                return;
            }
            // After stopNotice no further notice is opened.
            if ( !tmrNotice.Enabled )
            {
                return;
            }
            // searchDispNoticeForm continues from the next index.
            m_iDisplayNoticeIdx++;
            searchDispNoticeForm();
        }

        /// <summary>
        /// The libc chmod, called only under the Unix platform check in bwUpdate_DoWork.
        /// </summary>
        [System.Runtime.InteropServices.DllImport( "libc", SetLastError = true )]
        static extern int chmod( string pathname, uint mode );

        /// <summary>
        /// インストーラーのダウンロード (m_pa_chInstallerDownloadUrl から m_pa_chInstallerPath へ)
        /// </summary>
        unsafe public void bwUpdate_DoWork( object sender, DoWorkEventArgs e )
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            CInterfaceNotice cNotice = new CInterfaceNotice();
            cNotice.SessionId = getNoticeSessionId();
            cNotice.Uri = Module1.str( m_pa_chInstallerDownloadUrl );
            // A binary request returns its body in ByteData, which is written to the file as it
            // is.
            cNotice.Binary = true;
            CRequestResult rr = cNotice.SyncRequest();
            int iRet = cNotice.ErrorCode( rr );
            if ( 0 != iRet )
            {
                throw new Exception( iRet.ToString() );
            }
            // Cancellation is checked only after the download finishes, so a cancelled run writes
            // no file.
            if ( bw.CancellationPending )
            {
                e.Cancel = true;
                return;
            }
            try
            {
                File.WriteAllBytes( Module1.str( m_pa_chInstallerPath ), rr.ByteData.ToArray() );
                // Under Mono a written file has no execute bit, which Process.Start needs to run the installer.
                if ( PlatformID.Unix == Environment.OSVersion.Platform )
                {
                    chmod( Module1.str( m_pa_chInstallerPath ), 0x1ED ); // 0755
                }
            }
            catch ( Exception )
            {
                // Any exception while writing the file becomes the file error code, which is
                // carried as the message text as above.
                throw new Exception( Module1.ERR_FILE.ToString() );
            }
        }

        /// <summary>
        /// サスペンド: タイマーを止め、動いている処理を取り消す
        /// </summary>
        public void suspendBackground()
        {
            // 二度目のサスペンドは止めたタイマーの一覧を残す (止まっているタイマーで上書きするとレジュームで何も再開しない)
            if ( null == m_cSuspendedTimers )
            {
                m_cSuspendedTimers = new List<System.Windows.Forms.Timer>();
                m_bSuspendedAutoDelListCSVTimer = AutoDelListCSVTimer;
            }
            // Only timers that were running are stopped and recorded, so a resume does not start a
            // timer that was off before the suspend.
            foreach ( System.Windows.Forms.Timer tmr in new[] { tmrNotice, tmrSyncFolder, tmrBackup, tmrForceLogout } )
            {
                if ( null != tmr && tmr.Enabled )
                {
                    tmr.Enabled = false;
                    m_cSuspendedTimers.Add( tmr );
                }
            }
            // The auto-delete CSV timer is a property rather than one of these timers, so its
            // earlier state is kept in its own flag.
            AutoDelListCSVTimer = false;
            if ( null != bwNotice && bwNotice.IsBusy )
            {
                bwNotice.CancelAsync();
            }
            if ( null != bwUpdate && bwUpdate.IsBusy )
            {
                bwUpdate.CancelAsync();
            }
            // Running backups and restores are cancelled; resumeBackground restarts timers only,
            // not these.
            if ( null != m_p_cBackupManagement )
            {
                m_p_cBackupManagement.cancelBackupAll();
            }
            if ( null != m_p_cRestoreManagement )
            {
                m_p_cRestoreManagement.cancelRestoreAll();
            }
        }

        /// <summary>
        /// レジューム: サスペンド前に動いていたタイマーを再開する
        /// </summary>
        public void resumeBackground()
        {
            // Without an earlier suspend there is nothing to restore.
            if ( null == m_cSuspendedTimers )
            {
                return;
            }
            foreach ( System.Windows.Forms.Timer tmr in m_cSuspendedTimers )
            {
                tmr.Enabled = true;
            }
            AutoDelListCSVTimer = m_bSuspendedAutoDelListCSVTimer;
            // Clearing the list ends the suspended state, so the next suspendBackground records a
            // fresh set.
            m_cSuspendedTimers = null;
        }
    }
}
