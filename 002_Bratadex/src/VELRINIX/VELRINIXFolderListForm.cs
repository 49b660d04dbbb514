/*
 * Handles the closing of the child dialogs that the folder list form opens and the end of a
 * browser edit session, and stores the zip-thread and PC-sleep helpers for other code. Each dialog
 * handler follows one path: do nothing if this form is already disposed, copy the dialog's window
 * position into m_pointLocation, then either close this form with the dialog's reported form ID or
 * reactivate this form and act on the dialog's result flags. The handlers end by disposing the
 * dialog and clearing its field. Follow-up work runs through asyncOfficeFileEdit, openFormD and
 * the openMyNumber screen methods.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

using WINDOWS_WLANEX_VIEWDATA = System.Byte;
using DalbeNo;

namespace VELRINIX
{
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState
    {
        /// <summary>
        /// Public, and also reachable through GetZipThread and SetZipThread below; the code here
        /// only stores and returns the reference and never starts or stops the thread.
        /// </summary>
        public CBratadexZipThread m_BratadexZipThread;
        /// <summary>
        /// Public like the zip thread field, with GetPcSleep and SetPcSleep below as plain
        /// accessors; nothing here calls into the helper itself.
        /// </summary>
        public CBratadexPcSleep m_BratadexPcSleep;

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(オフィス操作画面クローズ(画面[FLOW3001])
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedOfficeNewScreen( object sender, FormClosedEventArgs e )
        {
            // A closed event can still arrive after this form has been disposed, so the whole
            // handler is skipped then and neither the dialog fields nor this window are touched.
            if ( false == IsDisposed )
            {
                // 小画面の画面位置を保持する
                m_pointLocation = m_p_cOfficeNewScreen.getLocation();

                // 親フォームを閉じる場合
                // オープンしたフォームIDが0の場合は、本クラス内で開いた場合のため、閉じない
                if ( ( true == m_p_cOfficeNewScreen.getParentClose() ) &&
                     ( 0 != m_p_cOfficeNewScreen.getOpenFormId() ) )
                {
                    // A nonzero form ID from the dialog goes straight to closeSelf, and the OK
                    // flag is not read on this path, so no file is opened even if it was set; ID 0
                    // means the dialog was opened from here and falls through to reactivation.
                    closeSelf( true , m_p_cOfficeNewScreen.getOpenFormId() );
                }
                else
                {
                    // 自身のウィンドウをアクティブ化する
                    activateSelf();
                    // OKボタン押下時
                    if ( true == m_p_cOfficeNewScreen.getOpenFlg() )
                    {
                        // 資料を開く
                        asyncOfficeFileEdit( m_p_cOfficeNewScreen.getFileId() , "0" );
                    }
                }
                // フォームを解放
                if ( null != m_p_cOfficeNewScreen )
                {
                    // Reached on both branches after every getter above has been read; clearing
                    // the field leaves no reference to the disposed dialog.
                    m_p_cOfficeNewScreen.Dispose();
                    m_p_cOfficeNewScreen = null;
                }
            }
        }
        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(ブラウザクローズ)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        unsafe override public void closedBrowser(BrowserData* p_cBrowserData)
        {
            // The caller must supply a pointer to live BrowserData, since it is handed unchanged
            // to endOfficeEditSession.
            if (false == IsDisposed)
            {
                // A return of 0 means the session ended and nothing more happens. Any nonzero code
                // is shown to the user, except 9006 while the value behind m_p_bForceLogout is
                // nonzero. Codes 9006, 1132 and 1133 then close the folder list with form ID 5
                // whatever that flag holds, while any other code, for example 1000, only shows the
                // error and leaves the form open.
                Int32 s32Ret = Module1.endOfficeEditSession(m_p_cConnectSettings, m_p_cClientData, m_p_cLoginData, p_cBrowserData, this);

                // エラー処理
                if (0 != s32Ret)
                {
                    // ブラウザ連携履歴のクリアに失敗したが、強制ログアウトフラグが有効の場合
                    if ((9006 == s32Ret) &&
                        (0 != *m_p_bForceLogout))
                    {
                        // 処理なし
                    }
                    else
                    {
                        // エラー表示
                        VELRINIXCommon.displayError(s32Ret);
                    }

                    ////////////////////////////////////////////////////////////
                    // ２．ログアウト処理
                    // 画面を閉じる
                    ////////////////////////////////////////////////////////////
                    if (9006 == s32Ret)
                    {
                        // フォルダリストアプリを終了
                        closeSelf(true , 5);
                    }
                    else
                    if (1132 == s32Ret)
                    {
                        // フォルダリストアプリを終了
                        closeSelf(true , 5);
                    }
                    else
                    if (1133 == s32Ret)
                    {
                        // フォルダリストアプリを終了
                        closeSelf(true , 5);
                    }
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(画面[FLOW3014]クローズ)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedOfficeExclusiveControlScreen( object sender, FormClosedEventArgs e )
        {
            // Same close pattern as closedOfficeNewScreen, but the follow-up opens a copy: mode
            // "1" is passed to asyncOfficeFileEdit only when the dialog's copy flag is set,
            // otherwise this form is just reactivated.
            if ( false == IsDisposed )
            {
                // 小画面の画面位置を保持する
                m_pointLocation = m_p_cOfficeExclusiveControlScreen.getLocation();

                // 親フォームを閉じる場合
                // オープンしたフォームIDが0の場合は、本クラス内で開いた場合のため、閉じない
                if ( ( true == m_p_cOfficeExclusiveControlScreen.getParentClose() ) &&
                     ( 0 != m_p_cOfficeExclusiveControlScreen.getOpenFormId() ) )
                {
                    closeSelf( true , m_p_cOfficeExclusiveControlScreen.getOpenFormId() );
                }
                else
                {
                    // 自身のウィンドウをアクティブ化する
                    activateSelf();
                    // OKボタン押下時
                    if ( true == m_p_cOfficeExclusiveControlScreen.getOpenCopyFlg() )
                    {
                        // コピーを開く
                        asyncOfficeFileEdit( m_p_cOfficeExclusiveControlScreen.getFileId() , "1" );
                    }
                }
                // フォームを解放
                if ( null != m_p_cOfficeExclusiveControlScreen )
                {
                    m_p_cOfficeExclusiveControlScreen.Dispose();
                    m_p_cOfficeExclusiveControlScreen = null;
                }
            }
        }
        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(画面[FLOW3024]クローズ)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedOfficeExclusiveControlReEditScreen( object sender, FormClosedEventArgs e )
        {
            // Two result flags are checked in order: the re-edit flag wins and opens the file with
            // mode "2"; only when it is false is the copy flag checked, opening with mode "1".
            // With both flags false the form is only reactivated.
            if ( false == IsDisposed )
            {
                // 小画面の画面位置を保持する
                m_pointLocation = m_p_cOfficeExclusiveControlReEditScreen.getLocation();

                // 親フォームを閉じる場合
                // オープンしたフォームIDが0の場合は、本クラス内で開いた場合のため、閉じない
                if ( ( true == m_p_cOfficeExclusiveControlReEditScreen.getParentClose() ) &&
                     ( 0 != m_p_cOfficeExclusiveControlReEditScreen.getOpenFormId() ) )
                {
                    closeSelf( true , m_p_cOfficeExclusiveControlReEditScreen.getOpenFormId() );
                }
                else
                {
                    // 自身のウィンドウをアクティブ化する
                    activateSelf();
                    // 編集モードを開く場合
                    if ( true == m_p_cOfficeExclusiveControlReEditScreen.getReEditFlg() )
                    {
                        // 編集モードを開く
                        asyncOfficeFileEdit( m_p_cOfficeExclusiveControlReEditScreen.getFileId() , "2" );
                    }
                    else
                    {
                        // コピー編集する場合
                        if ( true == m_p_cOfficeExclusiveControlReEditScreen.getOpenCopyFlg() )
                        {
                            // コピーを開く
                            asyncOfficeFileEdit( m_p_cOfficeExclusiveControlReEditScreen.getFileId() , "1" );
                        }
                    }
                }
                // フォームを解放
                if ( null != m_p_cOfficeExclusiveControlReEditScreen )
                {
                    m_p_cOfficeExclusiveControlReEditScreen.Dispose();
                    m_p_cOfficeExclusiveControlReEditScreen = null;
                }
            }
        }
        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(画面[FLOW3036]クローズ)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedOfficeExclusiveControlFileUpdateScreen( object sender, FormClosedEventArgs e )
        {
            // Here a completed update does not open a file; when the dialog reports an update,
            // another screen is opened through openFormD with the value 31.
            if ( false == IsDisposed )
            {
                // 小画面の画面位置を保持する
                m_pointLocation = m_p_cOfficeExclusiveControlFileUpdateScreen.getLocation();

                // 親フォームを閉じる場合
                // オープンしたフォームIDが0の場合は、本クラス内で開いた場合のため、閉じない
                if ( ( true == m_p_cOfficeExclusiveControlFileUpdateScreen.getParentClose() ) &&
                     ( 0 != m_p_cOfficeExclusiveControlFileUpdateScreen.getOpenFormId() ) )
                {
                    closeSelf( true , m_p_cOfficeExclusiveControlFileUpdateScreen.getOpenFormId() );
                }
                else
                {
                    // 自身のウィンドウをアクティブ化する
                    activateSelf();

                    // 更新操作を行った場合
                    if ( true == m_p_cOfficeExclusiveControlFileUpdateScreen.getFileUpdateFlg() )
                    {
                        // オフィス資料に対する他者排他制御及び情報保護機能の画面(画面ＩＤFLOW3035)を開く
                        openFormD( 31 );
                    }
                }
                // フォームを解放
                if ( null != m_p_cOfficeExclusiveControlFileUpdateScreen )
                {
                    m_p_cOfficeExclusiveControlFileUpdateScreen.Dispose();
                    m_p_cOfficeExclusiveControlFileUpdateScreen = null;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(オフィス資料選択画面クローズ)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedOfficeFileSelectionScreen( object sender, FormClosedEventArgs e )
        {
            // The file selection dialog is given no result flag here, so the only outcomes are
            // closing this form with the dialog's nonzero form ID or reactivating it.
            if ( false == IsDisposed )
            {
                // 小画面の画面位置を保持する
                m_pointLocation = m_p_cOfficeFileSelectionScreen.getLocation();

                // 親フォームを閉じる場合
                // オープンしたフォームIDが0の場合は、本クラス内で開いた場合のため、閉じない
                if ( ( true == m_p_cOfficeFileSelectionScreen.getParentClose() ) &&
                     ( 0 != m_p_cOfficeFileSelectionScreen.getOpenFormId() ) )
                {
                    closeSelf( true , m_p_cOfficeFileSelectionScreen.getOpenFormId() );
                }
                else
                {
                    // 自身のウィンドウをアクティブ化する
                    activateSelf();
                }
                // フォームを解放
                if ( null != m_p_cOfficeFileSelectionScreen )
                {
                    m_p_cOfficeFileSelectionScreen.Dispose();
                    m_p_cOfficeFileSelectionScreen = null;
                }
            }
        }
        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(資料の変換が必要な画面クローズ)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedOfficeUnsupportedFileScreen( object sender, FormClosedEventArgs e )
        {
            // Same two outcomes as the file selection handler: close with a nonzero form ID, or
            // reactivate.
            if ( false == IsDisposed )
            {
                // 小画面の画面位置を保持する
                m_pointLocation = m_p_cOfficeUnsupportedFileScreen.getLocation();

                // 親フォームを閉じる場合
                // オープンしたフォームIDが0の場合は、本クラス内で開いた場合のため、閉じない
                if ( ( true == m_p_cOfficeUnsupportedFileScreen.getParentClose() ) &&
                     ( 0 != m_p_cOfficeUnsupportedFileScreen.getOpenFormId() ) )
                {
                    closeSelf( true , m_p_cOfficeUnsupportedFileScreen.getOpenFormId() );
                }
                else
                {
                    // 自身のウィンドウをアクティブ化する
                    activateSelf();
                }
                // フォームを解放
                if ( null != m_p_cOfficeUnsupportedFileScreen )
                {
                    m_p_cOfficeUnsupportedFileScreen.Dispose();
                    m_p_cOfficeUnsupportedFileScreen = null;
                }
            }
        }
        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(個人共通情報登録 利用者選択画面クローズ)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedVELRINIXProp0010Screen( object sender, FormClosedEventArgs e )
        {
            // Holds the constant true and is only compared with the captured parentClose value
            // further down; nothing in this method changes it.
            Boolean blIsProp0030 = true;
            if ( false == IsDisposed )
            {
                // 小画面の画面位置を保持する
                m_pointLocation = m_p_cProp0010.getLocation();

                // Both values are copied out here because the follow-up test after Dispose can no
                // longer read them from m_p_cProp0010, which is null by then.
                Boolean parentClose = m_p_cProp0010.getParentClose();
                Int32 Form_Id = m_p_cProp0010.getOpenFormId();

                // 個人共通情報登録 利用者選択画面を親フォームとして閉じる場合
                if ( true == m_p_cProp0010.getParentClose() )
                {
                    // オープンした画面IDが0以外の場合、親フォームを閉じる
                    if ( 0 != m_p_cProp0010.getOpenFormId() )
                    {
                        // Uses the captured Form_Id and returns at once, so the dispose,
                        // reactivate and follow-up steps below are not reached on this path.
                        closeSelf(true, Form_Id);
                        return;
                    }
                }

                // フォームを解放
                if ( null != m_p_cProp0010 )
                {
                    m_p_cProp0010.Dispose();
                    m_p_cProp0010 = null;
                }

                this.activateSelf();

                // Reads the values captured before Dispose, because m_p_cProp0010 is already null
                // here. A follow-up screen opens only when the dialog asked to close its parent
                // but the open form ID equalled ScreenID.SCREEN_ID_PROP0045 (45, this screen's own
                // form ID); a nonzero ID has already gone to closeSelf above, so a plain close
                // (ID 0) does not open the screen again.
                if (blIsProp0030 == parentClose && ((int)VELRINIXCommon.ScreenID.SCREEN_ID_PROP0045) == Form_Id)
                {
                    this.openMyNumberProp0010Screen();
                }
            }
        }

        //マイナンバー登録　個人向けトップ画面 クローズメソッド
        public override void closedVELRINIXProp0030Screen(object sender, FormClosedEventArgs e)
        {
            // Unlike the Prop0010 handler there is no closeSelf branch: whatever form ID the
            // dialog reports, this form is reactivated and the dialog is disposed.
            Boolean blIsProp0030 = true;
            if (false == IsDisposed)
            {
                //小画面の画面位置を保持する
                m_pointLocation = m_p_cProp0030.getLocation();

                // Captured before Dispose, because the reopen test runs after m_p_cProp0030 is
                // cleared. Example: parentClose true with ID 49 reopens the screen, while true
                // with 45, or false with 49, ends the handler after reactivation.
                Boolean parentClose = m_p_cProp0030.getParentClose();
                Int32 Form = m_p_cProp0030.getOpenFormId();

                if ( null != m_p_cProp0030 )
                {
                    m_p_cProp0030.Dispose();
                    m_p_cProp0030 = null;
                }

                this.activateSelf();

                // The literal 49 is compared directly, while the Prop0010 handler compares against
                // a ScreenID value; both only reopen their own screen.
                if (blIsProp0030 == parentClose && Form == 49)
                {
                    this.openMyNumberProp0030Screen();
                }
            }
        }

        #region メソッド
        /// <summary>
        /// Returns whatever was last stored, either through SetZipThread or by direct assignment to
        /// the public field; no locking or null check is applied.
        /// </summary>
        public CBratadexZipThread GetZipThread()
        {
            return m_BratadexZipThread;
        }

        /// <summary>
        /// Replaces the stored reference without stopping or disposing any helper that was stored
        /// before.
        /// </summary>
        public void SetZipThread(CBratadexZipThread ZipThread)
        {
            m_BratadexZipThread = ZipThread;
        }

        public CBratadexPcSleep GetPcSleep()
        {
            return m_BratadexPcSleep;
        }

        /// <summary>
        /// Same as SetZipThread: the previous PC-sleep helper, if any, is overwritten without being
        /// released.
        /// </summary>
        public void SetPcSleep(CBratadexPcSleep PcSleep)
        {
            m_BratadexPcSleep = PcSleep;
        }
        #endregion
    }
}
