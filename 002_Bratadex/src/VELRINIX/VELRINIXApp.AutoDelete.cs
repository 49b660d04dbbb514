/*
 * Starts and stops two 60-second timers for shared-folder and auto-delete notices. The timers are
 * created lazily on the first start and added to components, so they go with that container. The
 * folder timer is toggled directly, the auto-delete one through AutoDelListCSVTimer. The two
 * callbacks handle finished notice commands.
 */
using System;
using System.Runtime.InteropServices;
using VELRINIXCmd;

namespace VELRINIX
{
    partial class VELRINIXApp
    {
        // 共有フォルダ更新通知・自動削除済み通知を確認する間隔 (ミリ秒)
        const int SYNC_NOTICE_INTERVAL = 60000;

        /// <summary>
        /// 共有フォルダ更新通知と自動削除済み通知のタイマーを開始する (ログイン後に呼ぶ)
        /// </summary>
        public void startSyncNoticeTimers()
        {
            // The null checks make repeat starts reuse the timers, so Tick handlers are never
            // attached twice.
            if ( null == this.tmrSyncFolder )
            {
                this.tmrSyncFolder = new System.Windows.Forms.Timer( components );
                this.tmrSyncFolder.Interval = SYNC_NOTICE_INTERVAL;
                this.tmrSyncFolder.Tick += new System.EventHandler( this.tmrSyncFolder_Tick );
            }
            if ( null == this.tmrAutoDelList )
            {
                this.tmrAutoDelList = new System.Windows.Forms.Timer( components );
                this.tmrAutoDelList.Interval = SYNC_NOTICE_INTERVAL;
                this.tmrAutoDelList.Tick += new System.EventHandler( this.tmrAutoDelList_Tick );
            }
            this.tmrSyncFolder.Enabled = true;
            // Switched through the property rather than tmrAutoDelList.Enabled.
            AutoDelListCSVTimer = true;
        }

        /// <summary>
        /// 共有フォルダ更新通知と自動削除済み通知のタイマーを止める (ログアウト時に呼ぶ)
        /// </summary>
        public void stopSyncNoticeTimers()
        {
            // Guarded so stopping before any start does not touch a null timer.
            if ( null != this.tmrSyncFolder )
            {
                this.tmrSyncFolder.Enabled = false;
            }
            AutoDelListCSVTimer = false;
        }

        // 共有フォルダ更新通知の取得完了: 更新されたフォルダを通知情報に加える (一覧が再描画される)
        [return: MarshalAs( UnmanagedType.U1 )]
        bool OnSyncFolderNoticeAPIProgress( ICommand command, object oUserObj, double perc )
        {
            // The command must be a SyncFolderNoticeCmd, or the cast throws InvalidCastException.
            SyncFolderNoticeCmd cCmd = ( SyncFolderNoticeCmd )command;
            SyncFolderNoticeInfo.getInst().addList( cCmd.Folders );
            return true;
        }

        // 自動削除済み通知の取得完了: 削除されたファイルがあれば自動削除一覧を開く (通知画面の表示中は開かない)
        [return: MarshalAs( UnmanagedType.U1 )]
        unsafe bool OnAutoDelListNoticeAPIProgress( ICommand command, object oUserObj, double perc )
        {
            AutoDelListNoticeCmd cCmd = ( AutoDelListNoticeCmd )command;
            // The list opens only when files were deleted, no notice form is showing and the
            // folder list screen exists; true is returned in every case.
            if ( 0 < cCmd.DeletedCount && !isNoticeFormShown() && null != m_p_cFolderListScreen )
            {
                openFolderListScreen( null, null, true );
            }
            return true;
        }
    }
}
