/*
 * Handles the folder list form's context menus, background worker results, timers and Office
 * actions. A menu click calls an operation helper on lvFileList, or on the right-click node of
 * whichever tree has focus. A nonzero result code goes through one shared policy. Code 9006 with
 * the forced-logout flag set closes the form without a message. Any other code is shown first, and
 * codes 9006, 1132 and 1133 then close the form with END_BY_MAXIMUM_LIMIT_TIMES. Worker-completed
 * handlers apply the same policy to a code carried in the exception, and the tree menu's Opening
 * and Closed handlers share saved nodes and per-tree suppression flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SHDocVw;

namespace VELRINIX
{
    public unsafe partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState 
    {
        // イベント：メニュークリック>表示、ポップアップ
        public void cmsRightClickMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // メニューの表示調整
            tagMenuItemInfo mii = new tagMenuItemInfo();        // メニューアイテム情報
            // Collects references to the form's own menu items and separators into mii, so
            // makeRightClickMenu can work on the whole set together with lvFileList's current
            // state in a single call.
            mii.cmsRightClickMenu = cmsRightClickMenu;
            mii.tmiCopy = tmiCopy;
            mii.tmiCut = tmiCut;
            mii.tmiPaste = tmiPaste;
            mii.tmiPreview = tmiPreview;
            mii.tmiRename = tmiRename;
            mii.tmiTagSettings = tmiTagSettings;
            mii.tmiDelete = tmiDelete;
            mii.tmiDownload = tmiDownload;
            mii.tmiGenerationDownload = tmiGenerationDownload;
            mii.tmiProperty = tmiProperty;
            mii.tmiCreateFolder = tmiCreateFolder;
            mii.tmiRestore = tmiRestore;
            mii.tmiOffice = tmiOffice;
            mii.tmiOfficeNew = tmiOfficeNew;
            mii.tmiOfficeEdit = tmiOfficeEdit;
            mii.tmiOfficeCopy = tmiOfficeCopy;
            mii.tmiOfficeUpdate = tmiOfficeUpdate;
            mii.tss1 = tss1;
            mii.tss2 = tss2;
            mii.tss3 = tss3;
            mii.tss4 = tss4;
            mii.tssOffice = tssOffice;
            mii.tmiAutoDelete = tmiAutoDelete;
            mii.tss5 = tss5;
            mii.tmiSyncCreate = tmiSyncCreate;
            mii.tmiSyncEdit = tmiSyncEdit;
            mii.tmiSyncDetail = tmiSyncDetail;
            mii.tmiSyncDelete = tmiSyncDelete;
            mii.tss6 = tss6;

            // makeRightClickMenu gets both the list and mii, and the item count is checked only
            // after it returns. Whatever it leaves in cmsRightClickMenu.Items decides whether the
            // menu is shown at all.
            makeRightClickMenu(lvFileList, mii);
            // When the builder leaves zero items, tss1 is put back into the collection and
            // e.Cancel is set. Setting Cancel in an Opening handler stops WinForms from showing
            // the menu, so an empty popup never appears.
            if (1 > cmsRightClickMenu.Items.Count)
            {
                cmsRightClickMenu.Items.Add(tss1);
                e.Cancel = true;
            }
        }

        // イベント：メニュークリック>コピー
        public void tmiCopy_Click(object sender, EventArgs e)
        {
            // Holds the code returned by the list operation, where VELRINIXCommon.OK means success
            // and any other value is an error code for the shared handling below.
            int sRet;

            // copyInFileList works from lvFileList's current selection and returns a code. On OK
            // this handler does nothing further.
            sRet = copyInFileList(this.lvFileList);
            // The checks run in a fixed order. First comes 9006 with the first element of
            // m_p_bForceLogout equal to 1, which closes silently. Next comes the message, then
            // 9006 again and then 1132/1133, which close after it. For example, 9006 with the flag
            // at 0 shows the message and then closes. Any other non-OK code shows the message and
            // leaves the form open.
            if (VELRINIXCommon.OK != sRet)
            {
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    // closeSelf(true, END_BY_MAXIMUM_LIMIT_TIMES) is the single exit used for
                    // every logout-type code in this file. The return keeps displayError from
                    // running afterwards.
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // Shown before any close below, so the user sees the message even when the form is
                // about to shut.
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    // Reached only when the forced-logout flag is not 1. The same 9006 code still
                    // ends the session, but only after its message has appeared.
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    // 1132 and 1133 take the same close path. The default branch leaves the form
                    // open after the message.
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
            }
        }

        // イベント：メニュークリック>切り取り
        public void tmiCut_Click(object sender, EventArgs e)
        {
            int sRet;

            // cutInFileList acts on lvFileList's selection. Its result goes through the same
            // close-or-display policy as tmiCopy_Click.
            sRet = cutInFileList(this.lvFileList);
            if (VELRINIXCommon.OK != sRet)
            {
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
            }
        }

        // イベント：メニュークリック>貼り付け
        public unsafe void tmiPaste_Click(object sender, EventArgs e)
        {
            int sRet;
            // Paste target: the first selected list item's file data, or the folder currently
            // listed (m_p_cFileListFileData) when nothing is selected. Both branches below pick it
            // the same way.
            FileData* pFileListFileData = null;

            // Starts at OK because some paths below return before any operation assigns a result.
            sRet = VELRINIXCommon.OK;
            // Clipboard内に、ファイルがある
            if (VELRINIXCommonLib.JSCPB_FileExistOnClipboard())
            {
                // Files on the OS clipboard take priority over the in-app source list. Only when
                // the clipboard holds no files is m_a_oSourceFileList used.
                StringCollection scwScw = new StringCollection();
                // Returns without any message when the file drop list cannot be read, even though
                // the clipboard reported files.
                if (!VELRINIXCommonLib.JSCPB_GetFileDropListFromClipboard(ref scwScw))
                {
                    return;
                }
                // 現在選択中のファイル一覧のfiledataか、現在一覧のfiledata
                if (0 < this.lvFileList.SelectedItems.Count)
                {
                    // Only SelectedItems[0] is used, so with several items selected the paste goes
                    // relative to the first one.
                    pFileListFileData = ((VELRINIXListViewItem)this.lvFileList.SelectedItems[0]).getFileData();
                }
                else
                {
                    pFileListFileData = m_p_cFileListFileData;
                }
                // Clipboard内のデータは上書き処理を伴う貼り付けを行う
                m_aryFilePathOnClipboard = new String[scwScw.Count];
                // The paths are copied into the field m_aryFilePathOnClipboard so they outlive
                // this handler. The tag input screen and the asynchronous upload both receive this
                // array.
                scwScw.CopyTo(m_aryFilePathOnClipboard, 0);
                // Reset before the by-ref call so a stale effect from an earlier paste cannot
                // carry over if the call leaves it unchanged.
                m_ddeOnClipboard = DragDropEffects.None;
                // Clipboardに入っているデータがTAG付き登録対象か
                if (VELRINIXCommonLib.JSCPB_GetDataOnClipboard(ref m_ddeOnClipboard))
                {
                    // When pop-up mode is '1' and the target's tag-adding flag is anything but
                    // '5', the tag input screen is opened instead of uploading directly. The
                    // return skips all error handling, since no code has been produced yet.
                    if ('1' == m_p_cWidgetSettings->getIsPopUp() && '5' != fbsdat.JsGetTagAddingFlag(pFileListFileData))
                    {
                        // TAGチェック処理へ
                        openTagInputScreen(m_aryFilePathOnClipboard, pFileListFileData, (int)UploadType.PASTE);
                        return;
                    }
                    // 非同期Uploadを呼び出す
                    sRet = asyncUpload(m_aryFilePathOnClipboard, pFileListFileData, null, (int)UploadType.PASTE);
                    if (VELRINIXCommon.OK == sRet)
                    {
                        return;
                    }
                }
            }
            // FBSコピー元ファイル
            else
            {
                // A null or empty in-app source list means there is nothing cut or copied inside
                // the application, so the paste is silently ignored.
                if (null == m_a_oSourceFileList || 0 >= m_a_oSourceFileList.Length)
                {
                    return;
                }
                if (0 < this.lvFileList.SelectedItems.Count)
                {
                    pFileListFileData = ((VELRINIXListViewItem)this.lvFileList.SelectedItems[0]).getFileData();
                }
                else
                {
                    pFileListFileData = m_p_cFileListFileData;
                }
                // pasteInFileList takes only the target. The sources come from the form's saved
                // cut/copy state.
                sRet = pasteInFileList(pFileListFileData);
                if (VELRINIXCommon.OK == sRet)
                {
                    return;
                }
            }
            // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
            if (9006 == sRet && 1 == m_p_bForceLogout[0])
            {
                closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                return;
            }
            VELRINIXCommon.displayError(sRet);
            // Paste is the only list-menu handler here that calls activateSelf after the message,
            // giving the form the focus back once the dialog closes.
            activateSelf();
            // 同じエラーは表示後に認証解除扱いにする
            if (9006 == sRet)
            {
                closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                return;
            }
            // 強制ログインからの再ログインは認証解除扱いにする
            switch (sRet)
            {
                case 1132:
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    break;
                case 1133:
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    break;
                default:
                    break;
            }
        }

        // イベント：メニュークリック>ファイルプレビュー
        public void tmiPreview_Click(object sender, EventArgs e)
        {
            int sRet;

            // previewInFileList acts on lvFileList's selection. A non-OK result gets the standard
            // close-or-display handling.
            sRet = previewInFileList(this.lvFileList);
            if (VELRINIXCommon.OK != sRet)
            {
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
            }
        }

        // イベント：メニュークリック>名前変更
        public void tmiRename_Click(object sender, EventArgs e)
        {
            int sRet;

            // renameInFileList works on the selected list item. Its code follows the same policy
            // as the other menu handlers.
            sRet = renameInFileList(this.lvFileList);
            if (VELRINIXCommon.OK != sRet)
            {
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
            }
        }

        // イベント：メニュークリック>タグ設定
        public void tmiTagSettings_Click(object sender, EventArgs e)
        {
            int sRet;

            // tagSettingsInFileList returns a code for the selection. Errors raised later in its
            // background worker are reported by bwTagSettings_RunWorkerCompleted instead.
            sRet = tagSettingsInFileList(this.lvFileList);
            if (VELRINIXCommon.OK != sRet)
            {
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
            }
        }

        // イベント：メニュークリック>削除
        public void tmiDelete_Click(object sender, EventArgs e)
        {
            int sRet;

            // deleteInFileList acts on the selection, and its code goes through the shared policy.
            sRet = deleteInFileList(this.lvFileList);
            if (VELRINIXCommon.OK != sRet)
            {
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
            }
        }

        // イベント：メニュークリック>ダウンロード
        public void tmiDownload_Click(object sender, EventArgs e)
        {
            int sRet;

            // Download also receives the currently listed folder as well as the list, unlike the
            // other selection-based operations. Errors that happen during the transfer come
            // through downloadErrored.
            sRet = downloadInFileList(this.lvFileList, m_p_cFileListFileData);
            if (VELRINIXCommon.OK != sRet)
            {
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
            }
        }

        // イベント：メニュークリック>世代指定ダウンロード
        public void tmiGenerationDownload_Click(object sender, EventArgs e)
        {
            int sRet;

            // generationDownloadInFileList works from the list selection. Its non-OK codes are
            // handled identically to the plain download.
            sRet = generationDownloadInFileList(this.lvFileList);
            if (VELRINIXCommon.OK != sRet)
            {
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
            }
        }

        // イベント：メニュークリック>プロパティ
        public void tmiProperty_Click(object sender, EventArgs e)
        {
            int sRet;

            // propertyInFileList returns only a start-up code here. The property screen itself is
            // opened later from bwSize_ProgressChanged.
            sRet = propertyInFileList(this.lvFileList);
            if (VELRINIXCommon.OK != sRet)
            {
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
            }
        }

        // イベント：メニュークリック>フォルダ追加
        public void tmiCreateFolder_Click(object sender, EventArgs e)
        {
            int sRet;

            // Folder creation always targets the listed folder m_p_cFileListFileData and ignores
            // any selected item.
            sRet = createFolderInFileList(m_p_cFileListFileData);
            if (VELRINIXCommon.OK != sRet)
            {
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
            }
        }

        // イベント：メニュークリック>復元
        public void tmiRestore_Click(object sender, EventArgs e)
        {
            int sRet;

            // restoreInFileList acts on the selection, and its code follows the standard policy.
            sRet = restoreInFileList(this.lvFileList);
            if (VELRINIXCommon.OK != sRet)
            {
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
            }
        }

        // イベント：ツリーメニュー>閉じた
        public void cmsTreeRightClickMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Undoes what cmsTreeRightClickMenu_Opening did to whichever tree it acted on. Index 0
            // is trvOnlineStorage and index 1 is trvSecuritySpace.
            VELRINIXTreeView fbstrvTarget = null;

            // 0:オンラインストレージ、1:セキュリティスペース
            for (int i = 0; i < 2; i++)
            {
                if (0 == i)
                {
                    fbstrvTarget = trvOnlineStorage;
                }
                else if (1 == i)
                {
                    fbstrvTarget = trvSecuritySpace;
                }
                // A tree with no recorded right-click node is left alone, so only the tree touched
                // by Opening has its selection restored.
                if (null != fbstrvTarget.getRightClickNode())
                {
                    // Puts back the node that was selected before the right-click, which Opening
                    // saved as the evacuation node.
                    fbstrvTarget.SelectedNode = fbstrvTarget.getEvacuationNode();
                    if (0 == i)
                    {
                        // Cleared only after SelectedNode has been restored, so the suppression
                        // flag is still set while that restore changes the selection.
                        m_bOnlineStorageTreeNoProcessing = false;
                    }
                    else if (1 == i)
                    {
                        m_bSecuritySpaceTreeNoProcessing = false;
                    }
                }
            }
        }

        // イベント：ツリーメニューを開く際に、ノードを選択する
        public void cmsTreeRightClickMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Works on whichever of the two trees has focus. If neither has focus the handler
            // returns before building the menu, and the opening is not cancelled.
            VELRINIXTreeView fbstrv;
            VELRINIXTreeNode fbstrnSelectedNode;
            System.Drawing.Point poMousePositionScreen;
            System.Drawing.Point poMousePositionTree = new System.Drawing.Point();
            System.Drawing.Point poHitTestPoint = new System.Drawing.Point(0, 0);

            // TreeViewのフォーカス状態によって処理対象となるオブジェクトを決める
            if (this.trvOnlineStorage.Focused)
            {
                fbstrv = this.trvOnlineStorage;
            }
            else if (this.trvSecuritySpace.Focused)
            {
                fbstrv = this.trvSecuritySpace;
            }
            else
            {
                // Leaves the menu items as they were from the previous opening.
                return;
            }
            //マウスのスクリーン座標を取得する
            poMousePositionScreen = Control.MousePosition;
            //スクリーン座標をコントロールのクライアント座標に変換する
            poMousePositionTree = fbstrv.PointToClient(poMousePositionScreen);
            // クライアント座標から選択ノードを特定
            fbstrnSelectedNode = (VELRINIXTreeNode)fbstrv.HitTest(poMousePositionTree).Node;
            // カーソルが選択ノードである場合
            if (null != fbstrnSelectedNode)
            {
                // Saves the current selection before it is replaced, so the Closed handler can
                // restore it.
                fbstrv.setEvacuationNode((VELRINIXTreeNode)fbstrv.SelectedNode);
                if (this.trvOnlineStorage.Focused)
                {
                    // The focused tree's suppression flag is raised before SelectedNode changes on
                    // the next lines, so it is already set while that change happens. Closed
                    // clears it again.
                    m_bOnlineStorageTreeNoProcessing = true;
                }
                else if (this.trvSecuritySpace.Focused)
                {
                    m_bSecuritySpaceTreeNoProcessing = true;
                }
                // The node under the cursor becomes the selection and is recorded as the
                // right-click node that the tree copy, cut and paste handlers act on. When the
                // cursor is over no node, none of this runs and the menu builder receives a null
                // node.
                fbstrv.SelectedNode = fbstrnSelectedNode;
                // 選択ノードの退避
                fbstrv.setRightClickNode(fbstrnSelectedNode);
            }
            // ポップアップメニューを出し分ける
            makeTreeRightClickMenu(fbstrv, fbstrnSelectedNode, cmsTreeRightClickMenu, tmiTreeCopy, tmiTreeCut, tmiTreePaste);
        }

        // イベント：ツリーメニュー>コピー
        public void tmiTreeCopy_Click(object sender, EventArgs e)
        {
            // Acts only on the focused tree, using its saved right-click node rather than its
            // current selection. When neither tree is focused nothing happens.
            int sRet;

            if (this.trvOnlineStorage.Focused)
            {
                // Online storage copy. A non-OK code gets the standard policy, and the return
                // afterwards keeps the security space branch from running too.
                sRet = copyInOnlineStorage(this.trvOnlineStorage, this.trvOnlineStorage.getRightClickNode());
                if (VELRINIXCommon.OK != sRet)
                {
                    // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                    if (9006 == sRet && 1 == m_p_bForceLogout[0])
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    VELRINIXCommon.displayError(sRet);
                    // 同じエラーは表示後に認証解除扱いにする
                    if (9006 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    // 強制ログインからの再ログインは認証解除扱いにする
                    switch (sRet)
                    {
                        case 1132:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        case 1133:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        default:
                            break;
                    }
                }
                return;
            }
            if(this.trvSecuritySpace.Focused)
            {
                // Security space copy, with the same error policy as the online storage branch.
                sRet = copyInSecuritySpace(this.trvSecuritySpace, this.trvSecuritySpace.getRightClickNode());
                if (VELRINIXCommon.OK != sRet)
                {
                    // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                    if (9006 == sRet && 1 == m_p_bForceLogout[0])
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    VELRINIXCommon.displayError(sRet);
                    // 同じエラーは表示後に認証解除扱いにする
                    if (9006 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    // 強制ログインからの再ログインは認証解除扱いにする
                    switch (sRet)
                    {
                        case 1132:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        case 1133:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        default:
                            break;
                    }
                }
                return;
            }
        }

        // イベント：ツリーメニュー>切り取り
        public void tmiTreeCut_Click(object sender, EventArgs e)
        {
            // Same structure as tmiTreeCopy_Click, dispatching by focused tree to its cut
            // operation.
            int sRet;

            if (this.trvOnlineStorage.Focused)
            {
                // cutInOnlineStorage receives the node saved when the menu opened, which may
                // differ from the node that is selected once the menu closes.
                sRet = cutInOnlineStorage(this.trvOnlineStorage, this.trvOnlineStorage.getRightClickNode());
                if (VELRINIXCommon.OK != sRet)
                {
                    // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                    if (9006 == sRet && 1 == m_p_bForceLogout[0])
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    VELRINIXCommon.displayError(sRet);
                    // 同じエラーは表示後に認証解除扱いにする
                    if (9006 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    // 強制ログインからの再ログインは認証解除扱いにする
                    switch (sRet)
                    {
                        case 1132:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        case 1133:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        default:
                            break;
                    }
                }
                return;
            }
            if(this.trvSecuritySpace.Focused)
            {
                // Security space cut, handled exactly like the online storage branch.
                sRet = cutInSecuritySpace(this.trvSecuritySpace, this.trvSecuritySpace.getRightClickNode());
                if (VELRINIXCommon.OK != sRet)
                {
                    // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                    if (9006 == sRet && 1 == m_p_bForceLogout[0])
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    VELRINIXCommon.displayError(sRet);
                    // 同じエラーは表示後に認証解除扱いにする
                    if (9006 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    // 強制ログインからの再ログインは認証解除扱いにする
                    switch (sRet)
                    {
                        case 1132:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        case 1133:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        default:
                            break;
                    }
                }
                return;
            }
        }

        // イベント：ツリーメニュー>貼り付け
        public void tmiTreePaste_Click(object sender, EventArgs e)
        {
            // Same focus-based dispatch as the other tree handlers, with paste operating on the
            // saved right-click node.
            int sRet;

            if (this.trvOnlineStorage.Focused)
            {
                // The paste target is the right-clicked online storage node.
                sRet = pasteInOnlineStorage(this.trvOnlineStorage, this.trvOnlineStorage.getRightClickNode());
                if (VELRINIXCommon.OK != sRet)
                {
                    // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                    if (9006 == sRet && 1 == m_p_bForceLogout[0])
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    VELRINIXCommon.displayError(sRet);
                    // 同じエラーは表示後に認証解除扱いにする
                    if (9006 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    // 強制ログインからの再ログインは認証解除扱いにする
                    switch (sRet)
                    {
                        case 1132:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        case 1133:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        default:
                            break;
                    }
                }
                return;
            }
            if (this.trvSecuritySpace.Focused)
            {
                // The paste target is the right-clicked security space node. The error policy is
                // unchanged.
                sRet = pasteInSecuritySpace(this.trvSecuritySpace, this.trvSecuritySpace.getRightClickNode());
                if (VELRINIXCommon.OK != sRet)
                {
                    // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                    if (9006 == sRet && 1 == m_p_bForceLogout[0])
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    VELRINIXCommon.displayError(sRet);
                    // 同じエラーは表示後に認証解除扱いにする
                    if (9006 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        return;
                    }
                    // 強制ログインからの再ログインは認証解除扱いにする
                    switch (sRet)
                    {
                        case 1132:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        case 1133:
                            closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                            break;
                        default:
                            break;
                    }
                }
                return;
            }
        }

        // イベント：メニュークリック>同期設定
        public void tmiSyncCreate_Click(object sender, EventArgs e)
        {
            // フォルダ情報取得遷移
            if (0 == this.lvFileList.SelectedItems.Count)
            {
                // Runs only when nothing is selected in the list, so a sync folder is always added
                // for the folder currently shown. With a selection the click does nothing.
                addSyncFolder(m_p_cFileListFileData);
            }
        }

        // イベント：メニュークリック>同期編集
        public unsafe void tmiSyncEdit_Click(object sender, EventArgs e)
        {
            VELRINIXListViewItem fbslvSelectedItem;

            // Needs a selected list item that also carries file data, and returns silently
            // otherwise.
            fbslvSelectedItem = getSelectedListViewItem(this.lvFileList);
            if ((null == fbslvSelectedItem) || (null == fbslvSelectedItem.getFileData()))
            {
                return;
            }
            // The second argument is passed as true here, the same value tmiSyncDelete_Click
            // passes to deleteSyncFolder.
            editSyncFolder(fbslvSelectedItem, true);
        }

        // イベント：メニュークリック>同期削除
        public unsafe void tmiSyncDelete_Click(object sender, EventArgs e)
        {
            // The selected file data pointer is converted to IntPtr so a zero pointer, meaning no
            // usable selection, can be tested before the delete.
            IntPtr pSelectedFilesFileData = (IntPtr)getSelectedFileData(this.lvFileList);

            if (IntPtr.Zero == pSelectedFilesFileData)
            {
                return;
            }
            deleteSyncFolder(pSelectedFilesFileData, true);
        }

        // イベント：メニュークリック>同期詳細
        public unsafe void tmiSyncDetail_Click(object sender, EventArgs e)
        {
            VELRINIXListViewItem fbslvSelectedItem;

            // Like the sync edit handler, this needs a selected item with file data before opening
            // the detail view.
            fbslvSelectedItem = getSelectedListViewItem(this.lvFileList);
            if ((null == fbslvSelectedItem) || (null == fbslvSelectedItem.getFileData()))
            {
                return;
            }
            showSyncFolderDetail(fbslvSelectedItem);
        }

        // 端末→データセンタ　名称変更完了後処理
        public void bwRename_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the UI thread after the worker ends, by which time
            // the form may already be closed. The IsDisposed guard keeps later UI calls off a
            // disposed form.
            if(this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // The worker reports failure by throwing an exception whose Message is the numeric
                // code, the same convention bwDispError_DoWork uses. Convert.ToInt32 turns it back
                // into that code.
                int sRet = Convert.ToInt32(e.Error.Message);
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
                // After an error the handler stops here, so the cancelled check below applies only
                // to runs that finished without error.
                return;
            }
            // キャンセルボタンが押された場合
            if (e.Cancelled)
            {
                // A cancelled run needs no message. A successful run also reaches the end with
                // nothing more to do.
                return;
            }
        }

        // 端末→データセンター　タグ設定　途中UI描画
        public void bwTagSettings_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only the disposal guard runs, so progress reports from this worker change no UI.
            if(this.IsDisposed)
            {
                return;
            }
        }

        // 端末→データセンター　タグ設定　完了後
        public void bwTagSettings_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if(this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // Parses the numeric code thrown by the tag settings worker and applies the shared
                // close-or-display policy.
                int sRet = Convert.ToInt32(e.Error.Message);
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
                return;
            }
            // キャンセルボタンが押された場合
            if (e.Cancelled)
            {
                return;
            }
        }

        // 端末→データセンタ　ダウンロード完了後処理
        public void bwDownload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if(this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // Unlike the other completed handlers, the download handler reads the code through
                // VELRINIXCommon.getErrorCode instead of parsing e.Error.Message directly.
                int sRet = VELRINIXCommon.getErrorCode(e.Error);
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
                return;
            }
            // キャンセルボタンが押された場合
            if (e.Cancelled)
            {
                return;
            }
        }

        // フォルダ追加完了処理
        public void bwCreateFolder_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if(this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // The folder creation worker's numeric error code gets the standard policy. On
                // success nothing more happens.
                int sRet = Convert.ToInt32(e.Error.Message);
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
                return;
            }
            // キャンセルボタンが押された場合
            if (e.Cancelled)
            {
                return;
            }
        }

        // 指定世代ダウンロード完了後処理
        public void bwRestorePoint_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if(this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // The point-in-time download worker reports its code the same way, through the
                // exception message.
                int sRet = Convert.ToInt32(e.Error.Message);
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
                return;
            }
            // キャンセルボタンが押された場合
            if (e.Cancelled)
            {
                return;
            }
        }

        // プロパティ完了後処理　UI表示
        public void bwSize_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if(this.IsDisposed)
            {
                return;
            }
            // The three-element array is replaced at once by the cast UserState. Element 0 selects
            // the report kind, and only -1 is handled.
            object[] aryState = new object[3];
            aryState = (object[])e.UserState;
            // プロパティパターン
            if (-1 == (int)aryState[0])
            {
                // For kind -1, element 1 is an object array of property values that is passed
                // unchanged to openPropertyScreen. The screen therefore opens from this progress
                // callback on the UI thread, not from the completed handler.
                object[] aryGetProperty = (object[])aryState[1];
                openPropertyScreen(aryGetProperty);
            }
        }

        // プロパティ完了後処理　完了
        public void bwSize_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if(this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // Size worker errors use the shared policy. A successful completion does nothing,
                // because the screen was already opened during progress.
                int sRet = Convert.ToInt32(e.Error.Message);
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
                return;
            }
            // キャンセルボタンが押された場合
            if (e.Cancelled)
            {
                return;
            }
        }

        // TAG一致検索途中経過UI表示処理
        public void bwTag_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if(this.IsDisposed)
            {
                return;
            }
            // UserState layout for kind -1 is element 1 as an object array of file paths and
            // element 2 as a single path string. Other kinds are ignored.
            object[] aryState = new object[3];
            aryState = (object[])e.UserState;

            // プロパティパターン
            if (-1 == (int)aryState[0])
            {
                object[] aryFilePath = (object[])aryState[1];
                String sFilePath = (String)aryState[2];
                // Opens the tag input screen in TAG_SEARCHER mode with both values, from the UI
                // thread that raises ProgressChanged.
                openTagInputScreen(aryFilePath, sFilePath, (int)OpenTagInputScreenType.TAG_SEARCHER);
            }
        }

        // TAG一致検索完了後処理
        public void bwTag_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if(this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // Tag search worker errors get the same numeric-code handling as the other
                // workers.
                int sRet = Convert.ToInt32(e.Error.Message);
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                VELRINIXCommon.displayError(sRet);
                // 同じエラーは表示後に認証解除扱いにする
                if (9006 == sRet)
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    return;
                }
                // 強制ログインからの再ログインは認証解除扱いにする
                switch (sRet)
                {
                    case 1132:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    case 1133:
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                        break;
                    default:
                        break;
                }
                return;
            }
            // キャンセルボタンが押された場合
            if (e.Cancelled)
            {
                return;
            }
        }

        // 定期更新用　サムネイル更新(リスト)
        public void bwFileListThumb_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Element 0 is the report kind. -1 carries a per-item thumbnail request and -2 asks
            // for the list image lists to be reset.
            object[] aryState = (object[])e.UserState;
            object number = aryState[0];

            if (-1 == (int)number)
            {
                // Kind -1 unpacks elements 1 to 5 as two image lists, a string, an int and the
                // target list item, then starts that item's thumbnail update with the last
                // argument true.
                asyncEachFileListThumb((ImageList)aryState[1], (ImageList)aryState[2], (String)aryState[3], (int)aryState[4], (VELRINIXListViewItem)aryState[5], true);
            }
            else if (-2 == (int)number)
            {
                // Kind -2 reinitialises the form's large and small file list image lists.
                initFileListImageList(imlFileListLarge, imlFileListSmall);
            }
        }

        // 定期更新用　サムネイル更新完了(リスト)
        public void bwFileListThumb_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // Same numeric-code policy, written with else branches and no early return so the
                // counter reset below runs on both the error and success paths.
                int sRet = Convert.ToInt32(e.Error.Message);
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                }
                else
                {
                    VELRINIXCommon.displayError(sRet);
                    // 同じエラーは表示後に認証解除扱いにする
                    if (9006 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    }
                    // 強制ログインからの再ログインは認証解除扱いにする
                    else if (1132 == sRet || 1133 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    }
                }
            }
            // Both list thumbnail counters go back to zero each time the batch worker completes.
            // The only exception is a disposed form, which returns first.
            m_iEachFileListThumbStartedCount = 0;
            m_iEachFileListThumbCompletedCount = 0;
        }

        // 定期更新用　サムネイル個別更新完了(リスト)
        public void bwEachFileListThumb_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Only the disposal guard and the existing error read run here, so individual
            // thumbnail failures never reach the shared close-or-display policy.
            if (this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // The converted value is discarded, so a failed single thumbnail shows no message
                // and does not log out. A message that is not numeric (a reply that is not an
                // image) is read without throwing.
                VELRINIXCommon.getErrorCode(e.Error);
            }
        }

        // 定期更新用　サムネイル更新(ツリー)
        public void bwThumb_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Only kind -1 is handled, with element 1 as the image list and element 2 as the tree
            // node whose thumbnail is updated.
            object[] aryState = (object[])e.UserState;

            // プロパティパターン
            if (-1 == (int)aryState[0])
            {
                asyncEachThumb((ImageList)aryState[1], (VELRINIXTreeNode)aryState[2], true);
            }
        }

        // 定期更新用　サムネイル更新完了(ツリー)
        public void bwThumb_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if(this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // Same pattern as the list thumbnail handler: the error policy without early
                // returns, then the counter reset.
                int sRet = Convert.ToInt32(e.Error.Message);
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                }
                else
                {
                    VELRINIXCommon.displayError(sRet);
                    // 同じエラーは表示後に認証解除扱いにする
                    if (9006 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    }
                    // 強制ログインからの再ログインは認証解除扱いにする
                    else if (1132 == sRet || 1133 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    }
                }
            }
            // Zeroes the tree thumbnail counters after every completion on a live form, whether or
            // not there was an error.
            m_iEachThumbStartedCount = 0;
            m_iEachThumbCompletedCount = 0;
        }

        // 定期更新用　サムネイル個別更新完了(ツリー)
        public void bwEachThumb_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // The converted value is discarded, so a failed single tree thumbnail shows no
                // message and does not log out. A message that is not numeric (a reply that is
                // not an image) is read without throwing.
                VELRINIXCommon.getErrorCode(e.Error);
            }
        }

        // ダウンロード開始
        public void downloadStarted(object sender, EventArgs e)
        {
            // Sets the downloading flag before the progress screen opens. This is the flag
            // isDownloading presumably reflects for tmrMessage_Tick.
            m_bIsDownloading = true;
            openDownloadingScreen();
        }

        // ダウンロード完了
        public void downloadCompleted(object sender, VELRINIXEventArgs e)
        {
            // The completion event carries two long values, which are passed to
            // changeDownloadingScreen before the flag is cleared.
            changeDownloadingScreen(e.getLonglongParam1(), e.getLonglongParam2());
            m_bIsDownloading = false;
        }

        // ダウンロードエラー
        public void downloadErrored(object sender, VELRINIXEventArgs e)
        {
            // Passes the event's integer code to asyncDispError instead of showing it here, so the
            // message is produced through the bwDispError worker path.
            asyncDispError(e.getIntParam1());
        }

        // 処理中メッセージの表示更新
        public void tmrMessage_Tick(object sender, EventArgs e)
        {
            // The checks run in a fixed priority order of copying, moving, downloading, uploading,
            // restoring and deleting. When several are active only the first match is shown, so a
            // copy running beside a download shows the copying text.
            if (isCopying(true))
            {
                imgMessage.Visible = true;
                lblMessage.Text = "コピー中です。";
            }
            else if (isMoving())
            {
                imgMessage.Visible = true;
                lblMessage.Text = "移動中です。";
            }
            else if (isDownloading())
            {
                imgMessage.Visible = true;
                lblMessage.Text = "ダウンロード中です。";
            }
            else if (isUploading())
            {
                imgMessage.Visible = true;
                lblMessage.Text = "アップロード中です。";
            }
            else if (isRestoring())
            {
                imgMessage.Visible = true;
                lblMessage.Text = "復元中です。";
            }
            else if (isDeleting())
            {
                imgMessage.Visible = true;
                lblMessage.Text = "削除中です。";
            }
            else
            {
                // With no operation active, the indicator image is hidden and the label emptied on
                // every tick.
                imgMessage.Visible = false;
                lblMessage.Text = "";
            }
        }

        // ツリーの読み込み中アイコンを切り替える
        public void tmrDispLoadingTreeIcon_Tick(object sender, EventArgs e)
        {
            // Timer ticks can still arrive while the form is being torn down, so the handler stops
            // once the form is disposed.
            if (this.IsDisposed)
            {
                return;
            }
            // The node to animate is read from the ticking timer's Tag, so the timer must have its
            // Tag set to a VELRINIXTreeNode before it is started.
            VELRINIXTreeNode fbstrnTarget = (VELRINIXTreeNode)((System.Windows.Forms.Timer)sender).Tag;

            // Moves Running_1 through Running_5 on to the next frame each tick. SelectedImageKey
            // is kept equal to ImageKey so a selected node animates too.
            if (0 == String.Compare("Running_1", fbstrnTarget.ImageKey))
            {
                fbstrnTarget.ImageKey = "Running_2";
                fbstrnTarget.SelectedImageKey = fbstrnTarget.ImageKey;
            }
            else if (0 == String.Compare("Running_2", fbstrnTarget.ImageKey))
            {
                fbstrnTarget.ImageKey = "Running_3";
                fbstrnTarget.SelectedImageKey = fbstrnTarget.ImageKey;
            }
            else if (0 == String.Compare("Running_3", fbstrnTarget.ImageKey))
            {
                fbstrnTarget.ImageKey = "Running_4";
                fbstrnTarget.SelectedImageKey = fbstrnTarget.ImageKey;
            }
            else if (0 == String.Compare("Running_4", fbstrnTarget.ImageKey))
            {
                fbstrnTarget.ImageKey = "Running_5";
                fbstrnTarget.SelectedImageKey = fbstrnTarget.ImageKey;
            }
            else if (0 == String.Compare("Running_5", fbstrnTarget.ImageKey))
            {
                fbstrnTarget.ImageKey = "Running_6";
                fbstrnTarget.SelectedImageKey = fbstrnTarget.ImageKey;
            }
            else
            {
                // Any other key wraps to Running_1, including Running_6 and the node's ordinary
                // icon. For example, Running_6 becomes Running_1 on the next tick, giving a
                // six-frame loop.
                fbstrnTarget.ImageKey = "Running_1";
                fbstrnTarget.SelectedImageKey = fbstrnTarget.ImageKey;
            }
        }

        // エラー表示処理
        public void bwDispError_DoWork(object sender, DoWorkEventArgs e)
        {
            // Element 0 of the argument array is the error code to report.
            int sRet = (int)((object[])e.Argument)[0];

            // An OK code ends the work normally, so the completed handler sees no error and shows
            // nothing.
            if (VELRINIXCommon.OK != sRet)
            {
                // Throwing turns the code into e.Error on the completed handler, since
                // BackgroundWorker catches exceptions from DoWork. The message is the code's
                // decimal string, which the completed handler parses back with Convert.ToInt32.
                throw new Exception(Convert.ToString(sRet));
            }
        }

        // エラー表示　途中UI描画
        public void bwDispError_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        // エラー表示　完了後
        public void bwDispError_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            // 途中でエラーが起きたのか
            if (null != e.Error)
            {
                // Parses the code thrown by bwDispError_DoWork and applies the shared policy. This
                // is where codes passed to asyncDispError, such as download errors, become
                // messages or a logout.
                int sRet = Convert.ToInt32(e.Error.Message);
                // FinalBackupSystemコマンド側で認証情報がクリアされ、セッション情報無しと判定されたエラーは認証解除扱いにする
                if (9006 == sRet && 1 == m_p_bForceLogout[0])
                {
                    closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                }
                else
                {
                    VELRINIXCommon.displayError(sRet);
                    // 同じエラーは表示後に認証解除扱いにする
                    if (9006 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    }
                    // 強制ログインからの再ログインは認証解除扱いにする
                    else if (1132 == sRet || 1133 == sRet)
                    {
                        closeSelf(true, (int)EndMode.END_BY_MAXIMUM_LIMIT_TIMES);
                    }
                }
            }
            // Also zeroes the tree thumbnail counters, the same pair bwThumb_RunWorkerCompleted
            // resets.
            m_iEachThumbStartedCount = 0;
            m_iEachThumbCompletedCount = 0;
        }

        // イベント：メニュークリック>Office>新規作成
        public void tmiOfficeNew_Click(object sender, EventArgs e)
        {
            // With Office settings loaded and no Office authentication required, the new-document
            // form opens directly. Otherwise openFormD(28, ...) opens with mode 1, and both calls
            // pass the listed folder's file id.
            if (null != m_p_cOfficeSettings && !fbsdat.JsIsOfficeAuthRequired(m_p_cOfficeSettings))
            {
                openFormD(29, fbsdat.JsGetFileId(m_p_cFileListFileData));
            }
            else
            {
                openFormD(28, 1, fbsdat.JsGetFileId(m_p_cFileListFileData));
            }
        }

        // イベント：メニュークリック>Office>編集
        public void tmiOfficeEdit_Click(object sender, EventArgs e)
        {
            // Edit, copy and update use the same test. Without authentication, edit and copy run
            // asyncOfficeFileEdit directly, and otherwise they open openFormD(28, 2, ...) with the
            // same file id and edit type.
            if (null != m_p_cOfficeSettings && !fbsdat.JsIsOfficeAuthRequired(m_p_cOfficeSettings))
            {
                // Uses SelectedItems[0], so a list item must be selected when this item is
                // clicked. Edit type "0" is passed, while the copy handler passes "1".
                asyncOfficeFileEdit(fbsdat.JsGetFileId(((VELRINIXListViewItem)this.lvFileList.SelectedItems[0]).getFileData()), "0");
            }
            else
            {
                // Mode 2 is shared with the copy handler. The trailing "0" carries the edit type
                // through the form.
                openFormD(28, 2, fbsdat.JsGetFileId(((VELRINIXListViewItem)this.lvFileList.SelectedItems[0]).getFileData()), "0");
            }
        }

        // イベント：メニュークリック>Office>コピーして編集
        public void tmiOfficeCopy_Click(object sender, EventArgs e)
        {
            if (null != m_p_cOfficeSettings && !fbsdat.JsIsOfficeAuthRequired(m_p_cOfficeSettings))
            {
                // Same as the edit handler except for edit type "1". It also requires a selected
                // list item.
                asyncOfficeFileEdit(fbsdat.JsGetFileId(((VELRINIXListViewItem)this.lvFileList.SelectedItems[0]).getFileData()), "1");
            }
            else
            {
                // Same mode 2 call as edit, with edit type "1".
                openFormD(28, 2, fbsdat.JsGetFileId(((VELRINIXListViewItem)this.lvFileList.SelectedItems[0]).getFileData()), "1");
            }
        }

        // イベント：メニュークリック>Office>更新
        public void tmiOfficeUpdate_Click(object sender, EventArgs e)
        {
            if (null != m_p_cOfficeSettings && !fbsdat.JsIsOfficeAuthRequired(m_p_cOfficeSettings))
            {
                // Update passes no file id on either branch: openFormD(31) directly, or
                // openFormD(28, 3) when authentication is needed.
                openFormD(31);
            }
            else
            {
                openFormD(28, 3);
            }
        }

        // Officeファイル編集の非同期実行
        public void asyncOfficeFileEdit(String p_sFileId, String p_sEditType)
        {
            // RunWorkerAsync throws InvalidOperationException on a busy worker. The IsBusy check
            // instead drops a second edit request silently while one is still running.
            if (bwOfficeFileEdit.IsBusy)
            {
                return;
            }
            // The worker receives the file id at index 0 and the edit type string at index 1.
            object[] aryArgument = new object[2];
            aryArgument[0] = p_sFileId;
            aryArgument[1] = p_sEditType;
            bwOfficeFileEdit.RunWorkerAsync(aryArgument);
        }
    }
}
