/*
 * Tracks which entries of a ListView should show an update badge for the folder currently shown.
 * setParentFolder records the shown folder's file id. When that id changes, or when
 * PrepareToReload reserved a reload, it clears the remembered badge ids and, for kind 'd', asks
 * the ICommandExecutor given by setCommandExecutor to run its notice command. hasUpdated answers
 * per file id from the shared SyncFolderNoticeInfo and remembers every id it answered true for. A
 * badge therefore stays on after the shared info stops reporting that id, until the next reset.
 * findItem is a static helper that looks items up by the file id in each item's FileData.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace VELRINIX
{
    public class VELRINIXListView : ListView
    {
        /// <summary>
        /// Id of the folder last passed to setParentFolder, or null when none is set. The != test
        /// against it compares string values, not references.
        /// </summary>
        private string m_oParentFileID;

        // バッジを表示するFileIDを記録しておく変数。
        private HashSet<string> m_oUpdateBadgeIDs;

        // コマンド実行クラスのインタフェース。
        private ICommandExecutor m_pExecutor;

        // 親フォルダ情報を再取得予定フラグ。
        private bool m_bReload;

        // 更新バッジを表示するFileIDの記録をリセットする。
        private void ResetUpdateBadgeIDs()
        {
            m_oUpdateBadgeIDs.Clear();
        }
        
        // コマンド実行クラスにコマンド実行を要求する。
        private void ExecSyncFolderNoticeCmd()
        {
            m_pExecutor.ExecSyncFolderNoticeCmd();
        }

        public VELRINIXListView()
        {
            try
            {
                m_oUpdateBadgeIDs = new HashSet<string>();
                // Starts null, and ExecSyncFolderNoticeCmd calls it without a check, so
                // setCommandExecutor must run before any setParentFolder call that would send a
                // request.
                m_pExecutor = null;
                m_oParentFileID = null;
                m_bReload = false;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Returns the first item whose file id matches pa_chFileId character by character up to
        /// the terminating 0. It returns null for a null collection, a null id or no match. Items
        /// with no FileData, no id or an empty id are skipped. Every item is cast to
        /// VELRINIXListViewItem, so the collection must hold only that type.
        /// </summary>
        unsafe public static VELRINIXListViewItem findItem(ListViewItemCollection items,Char *pa_chFileId)
        {
            if(null == items)
            {
                return null;
            }
            if(!(0 != (Int32)pa_chFileId))
            {
                return null;
            }

            int i_pos;
            VELRINIXListViewItem o_listitem;
            o_listitem = null;
            for(i_pos=0;i_pos<items.Count;i_pos++)
            {
                VELRINIXListViewItem o_item;
                o_item = (VELRINIXListViewItem)items[i_pos];
                if((null != o_item)
                  &&(!(0 == (Int32)(o_item.getFileData())))
                  &&(!(0 == (Int32)global::Module1.getFileId_FileData(o_item.getFileData()))))
                {
                    Char *pa_chItemId;
                    pa_chItemId = global::Module1.getFileId_FileData(o_item.getFileData());

                    // 空のファイルIDは対象外
                    if(0 == pa_chItemId[0])
                    {
                        continue;
                    }

                    // ファイルIDを先頭から比較
                    int i_idx;
                    // The loop runs while both strings agree and leaves at the first differing
                    // character. For example, "AB" against "AB" reaches index 2, where both are 0,
                    // and matches; "AB" against "ABC" stops at index 2 because 0 differs from 'C'.
                    for(i_idx = 0; pa_chItemId[i_idx] == pa_chFileId[i_idx]; i_idx++)
                    {
                        if(0 == pa_chItemId[i_idx])		//終端文字で一致
                        {
                            o_listitem = o_item;
                            break;
                        }
                    }
                    // Leaves the outer loop as well, so the first matching item wins.
                    if(null != o_listitem)
                    {
                        break;
                    }
                }
            }
            return o_listitem;
        }

        // 親フォルダ情報を設定します。
        public unsafe void setParentFolder(FileData* pData)
        {
            // ファイル情報がない場合。
            if (!(0 != (Int32)pData))
            {
                // これまで取得している親フォルダ等の情報をリセットする。
                m_oParentFileID = null;
                // The folder is forgotten, so the next non-null call counts as a change and sends
                // a request for kind 'd'. The reload reservation is kept because this path returns
                // before it is cleared.
                ResetUpdateBadgeIDs();
                return;
            }

            // ファイル種別が'd'であるかどうかのフラグ。
            bool bFileDocument;
            // Kind 'd' decides whether a notice request is sent, both on an id change and on a
            // reserved reload.
            bFileDocument = ('d' == global::Module1.getKind_FileData(pData));

            // 親フォルダのファイルIDをStringで取得する。
            string sParentFileID;
            sParentFileID = new String(global::Module1.getFileId_FileData(pData));

            // 親フォルダのファイルIDが取得済みの情報から変更されている場合。
            if (m_oParentFileID != sParentFileID)
            {
                global::SyncFolderNoticeInfo.getInst().removeIfShown(sParentFileID);

                // ファイルIDを更新し、バッジ情報をリセットする。
                m_oParentFileID = sParentFileID;
                ResetUpdateBadgeIDs();

                // ファイル種別が'd'である場合。
                if (bFileDocument)
                {
                    // 要求を出す。
                    ExecSyncFolderNoticeCmd();
                }
            }

            // ファイルIDが同じだが親フォルダ情報を再取得する予定がある場合。
            else if (m_bReload && bFileDocument)
            {
                // 更新バッジを表示する情報のリストを破棄する。
                ResetUpdateBadgeIDs();
                
                // 親フォルダのバッジ情報を要求する。
                ExecSyncFolderNoticeCmd();
            }

            // A reserved reload is cleared on every non-null call, whether or not it led to a
            // request. For example, a reload reserved while a folder of another kind is shown is
            // dropped.
            m_bReload = false;
        }

        // 更新バッジを表示するかどうかを返す。
        [return: System.Runtime.InteropServices.MarshalAsAttribute(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool hasUpdated(string fileID)
        {
            // 同期フォルダ通知情報で更新されている場合。
            if (SyncFolderNoticeInfo.getInst().isUpdated(fileID))
            {
                // 更新バッジのリストに保存して、表示フラグを返す。
                m_oUpdateBadgeIDs.Add(fileID);
                return true;
            }

            // 既に更新バッジのリストに保存されている場合。
            else if (m_oUpdateBadgeIDs.Contains(fileID))
            {
                // Ids kept from an earlier true answer stay badged until setParentFolder resets
                // the set.
                return true;
            }

            return false;
        }

        // コマンド実行クラスを設定する。
        public void setCommandExecutor(ICommandExecutor pExecutor)
        {
            m_pExecutor = pExecutor;
        }
        
        ///<summary>
        /// 親フォルダ情報を再読み込みの予約をしている旨の情報を設定します。
        ///</summary>
        public void PrepareToReload()
        {
            // Takes effect only at the next setParentFolder call with the same id and kind 'd'; a
            // changed id sends a request anyway.
            m_bReload = true;
        }
    }
}
