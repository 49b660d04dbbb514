/*
 * m_bNotifyToBeSuspended is set by NotifyToBeSuspended and read by the power event handler.
 * Nothing here clears it, so one request covers every later suspend.
 */
using Microsoft.Win32;

namespace DalbeNo {
    /// <summary>
    /// サスペンド・レジューム: サスペンドの前にタイマーと転送を止め (フォルダ一覧が通知を求めていれば
    /// フォルダ一覧の転送も)、レジューム後にタイマーを再開する。
    /// </summary>
    public partial class CBratadexPcSleep {
        // フォルダ一覧がサスペンド前の通知を求めている
        bool m_bNotifyToBeSuspended;

        /// <summary>
        /// サスペンドの前にフォルダ一覧へ通知するよう求める (フォルダ一覧の表示時)
        /// </summary>
        public void NotifyToBeSuspended() {
            m_bNotifyToBeSuspended = true;
        }

        public void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e) {
            VELRINIX.VELRINIXApp app = m_ac as VELRINIX.VELRINIXApp;
            // Power events do nothing unless m_ac is a VELRINIXApp.
            if (null == app) {
                return;
            }
            if (PowerModes.Suspend == e.Mode) {
                VELRINIX.VELRINIXFolderListForm folderList = app.m_p_cFolderListScreen;
                // The folder list is only called when it exists and is not disposed.
                if (m_bNotifyToBeSuspended && null != folderList && !folderList.IsDisposed) {
                    folderList.NotifyToBeSuspended();
                }
                // Background work is suspended whether or not the folder list was told.
                app.suspendBackground();
            }
            else if (PowerModes.Resume == e.Mode) {
                app.resumeBackground();
            }
        }
    }
}
