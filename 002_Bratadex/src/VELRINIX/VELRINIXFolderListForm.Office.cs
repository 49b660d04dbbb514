/*
 * Drives Office Online editing from the folder list. setOfficeRightClickMenu turns the menu
 * entries on from the licence, the view and the selection. closedOfficeReminderScreen resumes the
 * chosen action once the reminder is accepted. The edit worker asks the server to start an edit,
 * reports refusals as codes -2, -4 and -5, has the token page written with code -1, and hands on
 * the edit address with code -3. openBrowser keeps each Internet Explorer window with its session
 * in m_lstOfficeBrowser, and the timer ends the edit of any window that is closed or leaves its
 * pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SHDocVw;

namespace VELRINIX
{
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState
    {
        /// <summary>An open Office Online browser: the edit session it belongs to and its addresses.</summary>
        private class OfficeBrowser
        {
            /// <summary>
            /// Polled by tmrBrowserMonitoring_Tick through Visible and LocationURL.
            /// </summary>
            public InternetExplorer Ie;
            /// <summary>
            /// UpOfficePath is the prefix an address may start with and still count as open.
            /// LocalTokenPath is the other allowed page and is deleted when the window counts as
            /// closed. EditSessionId goes to closedBrowser.
            /// </summary>
            public string EditSessionId, UpOfficePath, LocalTokenPath;
        }

        /// <summary>
        /// Entries are added only by openBrowser and removed only by the timer tick, once their
        /// window counts as closed.
        /// </summary>
        private List<OfficeBrowser> m_lstOfficeBrowser = new List<OfficeBrowser>();

        /// <summary>The edit session the edit worker opened last (read by openBrowser on the UI thread).</summary>
        private string m_sOfficeEditSessionId;


        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 一覧の右クリックメニュー「MS Office Online」: オンラインストレージのフォルダを表示中に出す。
        /// 新規作成は選択なし、編集とコピーして編集はファイル1つの選択 (開けるかはサーバが答える)、
        /// 更新はいつでも。
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        public unsafe void setOfficeRightClickMenu(S_RIGHT_CLICK_MENU_INFO* p_stInfo, bool bFolderShown, bool bSecurity, int iSelected, bool bOneFile)
        {
            // The menu is the Office Online licence's: shown only when the login reply carries office_license.
            bool bLicensed = null != m_p_cLoginData && '1' == m_p_cLoginData->m_byOfficeLicense;
            // 1 only when licensed, a folder is shown and it is not the security space. For
            // example, a licensed user viewing the security space gets 0, and every Office entry
            // stays hidden.
            sbyte bShow = (sbyte)(bLicensed && bFolderShown && !bSecurity ? 1 : 0);
            p_stInfo->bOfficeMenu = p_stInfo->bOfficeShowFlg = bShow;
            p_stInfo->bOfficeNewShowFlg = p_stInfo->bOfficeEditShowFlg = p_stInfo->bOfficeCopyShowFlg = p_stInfo->bOfficeUpdateShowFlg = bShow;
            // New is enabled only with nothing selected: with iSelected 2 it is 0 even when bShow
            // is 1.
            p_stInfo->bOfficeNew = (sbyte)(0 == iSelected ? bShow : 0);
            // Edit and copy-and-edit need exactly one file, as bOneFile reports; update follows
            // bShow alone.
            p_stInfo->bOfficeEdit = p_stInfo->bOfficeCopy = (sbyte)(bOneFile ? bShow : 0);
            p_stInfo->bOfficeUpdate = bShow;
            // The designer hides the entry and its separator until this shows them.
            tmiOffice.Visible = tssOffice.Visible = 0 != bShow;
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// MS Office Onlineファイル編集 (引数: ファイルID, 編集種別 "0" 原本 "1" コピー "2" 再編集)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        public unsafe void bwOfficeFileEdit_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            object[] aryArgument = (object[])e.Argument;
            string sFileId = (string)aryArgument[0];
            string sEditType = (string)aryArgument[1];

            VELRINIXOffice cOffice = new VELRINIXOffice(m_p_cConnectSettings);
            string sEditSessionId;
            string sNickname;
            // Held, re-edit and not-written-back each end the job with a negative code, and the
            // holder's nickname goes only with held. Any other status carries on.
            switch (cOffice.startEdit(sFileId, sEditType, out sEditSessionId, out sNickname))
            {
                case VELRINIXOffice.STATUS_HELD:
                    bw.ReportProgress(0, new object[] { -2, sFileId, sNickname });
                    return;
                case VELRINIXOffice.STATUS_REEDIT:
                    bw.ReportProgress(0, new object[] { -4, sFileId });
                    return;
                case VELRINIXOffice.STATUS_NOT_WRITTEN_BACK:
                    bw.ReportProgress(0, new object[] { -5, sFileId });
                    return;
            }
            // Cancellation is checked only after the server has answered, so a cancelled job can
            // already have started an edit session.
            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // The token page is written on the UI thread, then the browser opens it there.
            string sLocalTokenPath = Path.Combine(Path.GetTempPath(), "VELRINIXOffice_" + sEditSessionId + ".html");
            bw.ReportProgress(0, new object[] { -1, cOffice, sLocalTokenPath });
            // If the token page does not come, the job fails with the ERR_FILE code as its error
            // text, and -3 is never reported.
            if (false == cOffice.waitOfficeContexttoken(sLocalTokenPath))
            {
                throw new Exception(Module1.ERR_FILE.ToString());
            }
            // Set before the -3 report, so openBrowser, which copies this field into the new
            // entry, sees the session this worker just opened.
            m_sOfficeEditSessionId = sEditSessionId;
            bw.ReportProgress(0, new object[] { -3, cOffice.getEditUrl(), sLocalTokenPath });
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// ブラウザ (Internet Explorer) でトークンのページを開き、編集アドレスへ進ませる。閉じられたかは
        /// tmrBrowserMonitoring が見る。
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        public void openBrowser(string strUpOfficePath, string strLocalTokenPath)
        {
            OfficeBrowser cBrowser = new OfficeBrowser();
            cBrowser.Ie = new InternetExplorer();
            cBrowser.EditSessionId = m_sOfficeEditSessionId;
            cBrowser.UpOfficePath = strUpOfficePath;
            cBrowser.LocalTokenPath = strLocalTokenPath;
            // Shown before navigating, because the timer treats a hidden window as closed.
            cBrowser.Ie.Visible = true;
            cBrowser.Ie.Navigate(strLocalTokenPath);
            m_lstOfficeBrowser.Add(cBrowser);
            // Enabled on every open; nothing here turns it off when the list empties.
            tmrBrowserMonitoring.Enabled = true;
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Office Onlineのブラウザの監視: 閉じられた (見えない、壊れた) か、トークンのページと編集アドレス
        /// から離れたブラウザは、その編集を終える (closedBrowser)。
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        public unsafe void tmrBrowserMonitoring_Tick(object sender, EventArgs e)
        {
            // Loops over a copy because closed entries are removed from the list inside the loop.
            foreach (OfficeBrowser cBrowser in m_lstOfficeBrowser.ToArray())
            {
                bool bClosed;
                try
                {
                    string sLocation = cBrowser.Ie.LocationURL ?? "";
                    // A window stays open while it is visible and on either the local token page
                    // or an address starting with the edit address. Browsing to any other address
                    // ends the edit.
                    bClosed = !cBrowser.Ie.Visible ||
                        (sLocation != cBrowser.LocalTokenPath && !sLocation.StartsWith(cBrowser.UpOfficePath));
                }
                catch (Exception)
                {
                    // A browser window that was closed no longer answers.
                    bClosed = true;
                }
                if (bClosed)
                {
                    // The entry leaves the list before closedBrowser runs, so a later tick cannot
                    // end the same session twice.
                    m_lstOfficeBrowser.Remove(cBrowser);
                    File.Delete(cBrowser.LocalTokenPath);
                    BrowserData cBrowserData;
                    // closedBrowser takes the session id as a native string; dup makes one, and it
                    // is freed right after the call returns.
                    cBrowserData.m_sBrowserId = Module1.dup(cBrowser.EditSessionId);
                    closedBrowser(&cBrowserData);
                    Module1.delete(cBrowserData.m_sBrowserId);
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(オフィス注意画面クローズ): OKなら Param1 の操作を続ける
        /// (1 新規作成 (Param2 親フォルダID)、2 編集 (Param2 ファイルID、Param3 編集種別)、3 書き戻し)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public unsafe void closedOfficeReminderScreen(object sender, FormClosedEventArgs e)
        {
            if (false == IsDisposed)
            {
                VELRINIXOfficeReminderForm cReminder = m_p_cOfficeReminderScreen;
                // Keeps where the reminder was, so the next screen can open there.
                m_pointLocation = cReminder.getLocation();
                m_p_cOfficeReminderScreen = null;

                // When closing the reminder asked the parent to close with a form to open, this
                // form closes itself with that id and no action is run.
                if ((true == cReminder.getParentClose()) && (0 != cReminder.getOpenFormId()))
                {
                    closeSelf(true, cReminder.getOpenFormId());
                }
                else
                {
                    activateSelf();
                    if (true == cReminder.getOkFlg())
                    {
                        // Not-show-again is recorded only when settings are loaded, and it is
                        // saved at once.
                        if (cReminder.getNotShowAgainFlg() && null != m_p_cOfficeSettings)
                        {
                            m_p_cOfficeSettings->m_bReminderOff = true;
                            OfficeSettings.save(m_p_cOfficeSettings);
                        }
                        // Any Param1 other than 1, 2 or 3 does nothing beyond the settings save
                        // above.
                        switch ((int)cReminder.getParam1())
                        {
                            case 1:
                                openFormD(29, cReminder.getParam2());
                                break;
                            case 2:
                                asyncOfficeFileEdit((string)cReminder.getParam2(), (string)cReminder.getParam3());
                                break;
                            case 3:
                                openFormD(31);
                                break;
                        }
                    }
                }
                // Disposed on every path that passes the IsDisposed check.
                cReminder.Dispose();
            }
        }
    }
}
