/*
 * Handles the closing of each child screen opened from the folder list screen and turns the
 * child's result into the matching asynchronous operation. Most handlers follow the same order.
 * First they keep the child's position in m_pointLocation. If the child asked for it with a
 * nonzero form id, they close this screen too. Otherwise they reactivate this screen and, when the
 * child's exec flag is set, start the operation and pass its start code to dispDialogResultError.
 * Last, they dispose the child and clear its field. The copy settings and cut-paste move handlers
 * stop after the position and activation, and the preview, property and downloading handlers
 * release by screen key.
 */
using System;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// フォルダ一覧画面から開く画面のクローズ処理 (画面の結果を非同期処理へ渡す)
    /// </summary>
    public partial class VELRINIXFolderListForm
    {
        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 非同期処理の開始エラーを表示する。9006 (強制ログアウト中は表示なし)、1132、1133 は画面を閉じる。
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        private unsafe void dispDialogResultError(int iRetCode)
        {
            // A zero start code means the operation began, so nothing is shown and the screen
            // stays open.
            if (0 == iRetCode)
            {
                return;
            }
            // The message is skipped only for 9006 while the value behind m_p_bForceLogout is 1,
            // and reading that pointer is why the method is unsafe. Example: 9006 with the value 0
            // shows the message and brings this screen forward, then still closes below; 9006 with
            // the value 1 closes with no message; 1132 shows and closes; any other nonzero code
            // shows the message and the screen stays open.
            if (9006 != iRetCode || 1 != *m_p_bForceLogout)
            {
                VELRINIXCommon.displayError(iRetCode);
                activateSelf();
            }
            // The close runs after any message is shown, always with true and 5.
            if (9006 == iRetCode || 1132 == iRetCode || 1133 == iRetCode)
            {
                closeSelf(true, 5);
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(名前変更画面クローズ)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedRenameScreen(object sender, FormClosedEventArgs e)
        {
            // Everything, including release of the child, runs only while this screen is not
            // disposed.
            if (false == IsDisposed)
            {
                // 小画面の画面位置を保持する
                m_pointLocation = m_p_cRenameScreen.getLocation();

                // Both conditions are needed: a parent-close request with form id 0 falls to the
                // normal path, so the child's result is still acted on.
                if ((true == m_p_cRenameScreen.getParentClose()) &&
                     (0 != m_p_cRenameScreen.getOpenFormId()))
                {
                    // On this path the child's form id goes to closeSelf and its exec flag is not
                    // checked, so no rename starts.
                    closeSelf(true, m_p_cRenameScreen.getOpenFormId());
                }
                else
                {
                    // This screen is brought forward whether the dialog was confirmed or
                    // cancelled.
                    activateSelf();
                    // OKボタン押下時
                    if (true == m_p_cRenameScreen.getExecFlg())
                    {
                        // asyncRename returns only a start code; the item, new name and source
                        // control are all read from the child before it is disposed below.
                        dispDialogResultError(asyncRename(m_p_cRenameScreen.getItem(), m_p_cRenameScreen.getFileName(), m_p_cRenameScreen.getFromControl()));
                    }
                }
                // フォームを解放
                if (null != m_p_cRenameScreen)
                {
                    // Release runs on both paths and after every getter, so the child is never
                    // read after Dispose; clearing the field drops this form's reference to it.
                    m_p_cRenameScreen.Dispose();
                    m_p_cRenameScreen = null;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(フォルダ作成画面クローズ)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        unsafe override public void closedCreateFolderScreen(object sender, FormClosedEventArgs e)
        {
            if (false == IsDisposed)
            {
                m_pointLocation = m_p_cCreateFolderScreen.getLocation();

                if ((true == m_p_cCreateFolderScreen.getParentClose()) &&
                     (0 != m_p_cCreateFolderScreen.getOpenFormId()))
                {
                    closeSelf(true, m_p_cCreateFolderScreen.getOpenFormId());
                }
                else
                {
                    activateSelf();
                    if (true == m_p_cCreateFolderScreen.getExecFlg())
                    {
                        // The parent folder data, source control and entered name all come from
                        // the child, not from the current list.
                        dispDialogResultError(asyncCreateFolder(m_p_cCreateFolderScreen.getParentFileData(), m_p_cCreateFolderScreen.getFromControl(), m_p_cCreateFolderScreen.getFileName()));
                    }
                }
                if (null != m_p_cCreateFolderScreen)
                {
                    m_p_cCreateFolderScreen.Dispose();
                    m_p_cCreateFolderScreen = null;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(削除確認画面クローズ)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        unsafe override public void closedDeleteConfirmScreen(object sender, FormClosedEventArgs e)
        {
            if (false == IsDisposed)
            {
                m_pointLocation = m_p_cDeleteConfirmScreen.getLocation();

                if ((true == m_p_cDeleteConfirmScreen.getParentClose()) &&
                     (0 != m_p_cDeleteConfirmScreen.getOpenFormId()))
                {
                    closeSelf(true, m_p_cDeleteConfirmScreen.getOpenFormId());
                }
                else
                {
                    activateSelf();
                    if (true == m_p_cDeleteConfirmScreen.getExecFlg())
                    {
                        // The items deleted are the ones the confirmation screen holds, not a
                        // fresh read of the list selection.
                        dispDialogResultError(asyncDelete(m_p_cDeleteConfirmScreen.getItems(), m_p_cDeleteConfirmScreen.getParentFileData(), m_p_cDeleteConfirmScreen.getFromControl()));
                    }
                }
                if (null != m_p_cDeleteConfirmScreen)
                {
                    m_p_cDeleteConfirmScreen.Dispose();
                    m_p_cDeleteConfirmScreen = null;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(タグ入力画面クローズ)
        /// 追加モードはタグ付きでアップロード、編集モードは選択ファイルのタグを設定する。
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        unsafe override public void closedTagInputScreen(object sender, FormClosedEventArgs e)
        {
            if (false == IsDisposed)
            {
                m_pointLocation = m_p_cTagInputScreen.getLocation();

                if ((true == m_p_cTagInputScreen.getParentClose()) &&
                     (0 != m_p_cTagInputScreen.getOpenFormId()))
                {
                    closeSelf(true, m_p_cTagInputScreen.getOpenFormId());
                }
                else
                {
                    activateSelf();
                    if (true == m_p_cTagInputScreen.getExecFlg())
                    {
                        // Only MODE_TAGEDIT sets tags on existing items; every other mode value
                        // takes the upload path with the child's path list, file data, tags and
                        // destination control.
                        if (VELRINIXTagInputForm.MODE_TAGEDIT == m_p_cTagInputScreen.getMode())
                        {
                            dispDialogResultError(asyncTagSettings(m_p_cTagInputScreen.getItems(), m_p_cTagInputScreen.getTags()));
                        }
                        else
                        {
                            dispDialogResultError(asyncUpload(m_p_cTagInputScreen.getPathList(), m_p_cTagInputScreen.getFileData(), m_p_cTagInputScreen.getTags(), m_p_cTagInputScreen.getToControl()));
                        }
                    }
                }
                if (null != m_p_cTagInputScreen)
                {
                    m_p_cTagInputScreen.Dispose();
                    m_p_cTagInputScreen = null;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(コピー設定画面クローズ)
        /// 結果は画面が破棄されるまで待っているコピー処理 (SubCopyFile/SubCopyFolder) が読み、画面も解放する。
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedCopySettingsScreen(object sender, FormClosedEventArgs e)
        {
            if (false == IsDisposed)
            {
                m_pointLocation = m_p_cCopySettingsScreen.getLocation();
                // There is no parent-close check, exec flag or Dispose here, and
                // m_p_cCopySettingsScreen is not cleared, so the copy code can still read the
                // closed screen.
                activateSelf();
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(切り取り・貼り付け移動画面クローズ)
        /// 画面の解放は AfterCutPasteMoveClosed が行う。
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedCutPasteMoveScreen(object sender, FormClosedEventArgs e)
        {
            if (false == IsDisposed)
            {
                m_pointLocation = m_p_cCutPasteMoveScreen.getLocation();
                // As with copy settings, only the position and activation are handled and the
                // field is left set.
                activateSelf();
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(世代指定ダウンロード画面クローズ)
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        unsafe override public void closedGenerationDownloadSettingsScreen(object sender, FormClosedEventArgs e)
        {
            if (false == IsDisposed)
            {
                m_pointLocation = m_p_cGenerationDownloadSettingsScreen.getLocation();

                if ((true == m_p_cGenerationDownloadSettingsScreen.getParentClose()) &&
                     (0 != m_p_cGenerationDownloadSettingsScreen.getOpenFormId()))
                {
                    closeSelf(true, m_p_cGenerationDownloadSettingsScreen.getOpenFormId());
                }
                else
                {
                    activateSelf();
                    if (true == m_p_cGenerationDownloadSettingsScreen.getExecFlg())
                    {
                        // The list data and selected items are read from this screen as they stand
                        // when the dialog closes; only the generation, path and date come from the
                        // child.
                        dispDialogResultError(asyncDownload(m_p_cGenerationDownloadSettingsScreen.getGenerationIndex(),
                                                            m_p_cFileListFileData,
                                                            lvFileList.SelectedItems,
                                                            m_p_cGenerationDownloadSettingsScreen.getDownloadPath(),
                                                            m_p_cGenerationDownloadSettingsScreen.getTargetDate()));
                    }
                }
                if (null != m_p_cGenerationDownloadSettingsScreen)
                {
                    m_p_cGenerationDownloadSettingsScreen.Dispose();
                    m_p_cGenerationDownloadSettingsScreen = null;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(詳細検索画面クローズ) 入力した名前で検索する。
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedAdvancedSearchScreen(object sender, FormClosedEventArgs e)
        {
            if (false == IsDisposed)
            {
                m_pointLocation = m_p_cAdvancedSearchScreen.getLocation();

                if ((true == m_p_cAdvancedSearchScreen.getParentClose()) &&
                     (0 != m_p_cAdvancedSearchScreen.getOpenFormId()))
                {
                    closeSelf(true, m_p_cAdvancedSearchScreen.getOpenFormId());
                }
                else
                {
                    activateSelf();
                    if (true == m_p_cAdvancedSearchScreen.getExecFlg())
                    {
                        // The keyword is written into the normal search box and the search button
                        // handler is called, so advanced search reuses the ordinary search and the
                        // box shows the keyword afterwards.
                        txtSearch.Text = m_p_cAdvancedSearchScreen.getKeyword();
                        btnSearch_Click(this, EventArgs.Empty);
                    }
                }
                if (null != m_p_cAdvancedSearchScreen)
                {
                    m_p_cAdvancedSearchScreen.Dispose();
                    m_p_cAdvancedSearchScreen = null;
                }
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(プレビュー／ファイル詳細画面クローズ) 画面一覧から外して解放する。
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedPreviewScreen(object sender, FormClosedEventArgs e)
        {
            if (false == IsDisposed)
            {
                VELRINIXForm cScreen = (VELRINIXForm)sender;
                // Preview and file detail screens share this handler: the position and close
                // request go through the VELRINIXForm cast, while the key needs the concrete type,
                // and any sender that is not a VELRINIXPreviewForm is cast to
                // VELRINIXFileDetailForm, throwing InvalidCastException for other types.
                string sScreenKey = (sender is VELRINIXPreviewForm) ? ((VELRINIXPreviewForm)sender).getScreenKey() : ((VELRINIXFileDetailForm)sender).getScreenKey();

                m_pointLocation = cScreen.getLocation();
                // These screens have no exec flag and this handler does not call activateSelf.
                if ((true == cScreen.getParentClose()) && (0 != cScreen.getOpenFormId()))
                {
                    closeSelf(true, cScreen.getOpenFormId());
                }
                // The keyed release runs even after closeSelf, so the screen is released on both
                // paths.
                closePreviewScreen(sScreenKey);
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(プロパティ画面クローズ) 画面一覧から外して解放する。
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedPropertyScreen(object sender, FormClosedEventArgs e)
        {
            if (false == IsDisposed)
            {
                VELRINIXPropertyForm cScreen = (VELRINIXPropertyForm)sender;

                m_pointLocation = cScreen.getLocation();
                if ((true == cScreen.getParentClose()) && (0 != cScreen.getOpenFormId()))
                {
                    closeSelf(true, cScreen.getOpenFormId());
                }
                // Release is looked up by the screen's own key, not through a single field as for
                // the dialogs above.
                closePropertyScreen(cScreen.getScreenKey());
            }
        }

        ////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// イベントハンドラ(ダウンロード中画面クローズ) 画面一覧から外して解放する。
        /// </summary>
        ////////////////////////////////////////////////////////////////////////
        override public void closedDownloadingScreen(object sender, FormClosedEventArgs e)
        {
            if (false == IsDisposed)
            {
                VELRINIXDownloadingForm cScreen = (VELRINIXDownloadingForm)sender;

                m_pointLocation = cScreen.getLocation();
                // No parent-close request is checked here; the screen is only released by key.
                closeDownloadingScreen(cScreen.getScreenKey());
            }
        }
    }
}
