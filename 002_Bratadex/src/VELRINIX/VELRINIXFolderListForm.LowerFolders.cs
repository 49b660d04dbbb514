/*
 * Copies the contents of a dropped folder, keeps the trees and file list in step with folder
 * edits, and handles the results of background folder-list workers. LowerFolderProcessing starts
 * asyncLowerFolderGetFileList and pumps window messages until bwLowerFolderGetFileList is no
 * longer busy. It then takes the three lists left in f_LowerCopyFolderList, f_LowerCopyFileList
 * and f_LowerCopytoFolderList, puts fresh empty lists in their place, and passes each matching
 * entry to SubCopyFolder or SubCopyFile before freeing the lists it took. The folder edit
 * callbacks receive an EditSyncParam, pass it to UpdateTreeList and record the outcome in it.
 * Error codes from commands and workers follow one rule: the message is shown unless the code is
 * 9006 and the forced-logout flag is set, and codes 9006, 1132 and 1133 then close the form.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace VELRINIX
{
	/// <summary>
	/// フォルダリストフォーム
	/// </summary>
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState
	{
        /// <summary>
        /// 下位フォルダ取得完了デリゲート
        /// </summary>
        public delegate void downloadCompletedDelegate(Object sender, VELRINIXEventArgs e);
        /// <summary>
        /// 下位フォルダ取得エラーデリゲート
        /// </summary>
        public delegate void downloadErroredDelegate(Object sender, VELRINIXEventArgs e);
        /// <summary>
        /// 下位フォルダ取得開始デリゲート
        /// </summary>
        public delegate void downloadStartedDelegate(Object sender, EventArgs e);

        /// <summary>
        /// 編集追随用パラメータ
        /// </summary>
        private class EditSyncParam
        {
            /// <summary>
            /// The list view row that UpdateTreeList rewrites with the new name and FileData.
            /// </summary>
            public VELRINIXListViewItem m_oListViewItem;
            /// <summary>
            /// Old name that UpdateTreeList searches for among the children of the tree's first
            /// root node.
            /// </summary>
            public string m_oFindName;
            /// <summary>
            /// Starts false and becomes true only in OnSyncFolderChanged; OnSyncFolderChangeErr
            /// sets it back to false.
            /// </summary>
            public bool m_bResult;

            public EditSyncParam(VELRINIXListViewItem item, string oFindName)
            {
                m_oListViewItem = item;
                m_oFindName = oFindName;
                m_bResult = false;
            }
        }

        /// <summary>
        /// 編集追随結果
        /// </summary>
        private enum EditSyncResult : int
        {
            /// <summary>
            /// The explicit values fix the integers these members convert to.
            /// </summary>
            Cancel = 0,
            OK = 1,
            NG = 2,
        }

        #region メソッド
        #region メイン処理
        /// <summary>
        /// 下位フォルダの一括保存
        /// </summary>
        /// <param name="a_DropItems">ドロップ情報リスト</param>
        /// <param name="p_aToFileData">移動先ディレクトリの情報</param>
        /// <param name="i_aFromControl">移動前が示すコントロール</param>
        /// <param name="i_aToControl">移動後のコントロール</param>
        /// <param name="i_aEndFlg">終了フラグ</param>
        /// <returns>処理結果</returns>
        public unsafe int LowerFolderProcessing(Object[] a_DropItems, FileData* p_aToFileData, int i_aFromControl, int i_aToControl, int i_aEndFlg)
        {
            // Never changes; the wait loop compares IsBusy with it, so the loop runs while the
            // worker is busy.
            Boolean bContinueFlg = true;
            int ret;
            int i;
            int j;
            // l indexes the destination list; b and c hold the two name lengths and d the smaller
            // of them.
            int l;
            int b;
            int c;
            int d;
            FileList* q_LowerCopyFileList;
            FileList* q_LowerCopyFolderList;
            FileList* q_LowerCopytoFolderList;
            FileData* d_pFileData = null;
            // Destination entry whose name equals the dropped item's name. It stays null when
            // nothing matches and is passed to every SubCopyFolder and SubCopyFile call.
            FileData* m_pContinueFileData = null;
            VELRINIXTreeNode oFTreeNode;
            VELRINIXListViewItem oLVItem;
            // End flag for each copy call. It stays 0 unless i_aEndFlg is 9, and then only the
            // last listed entry gets 9: the last folder when there are no files, otherwise the
            // last file.
            int iEndFlg = 0;

            bool newflag = false;
            FileList* oDownbuf = null;
            FileList* oFilebuf = null;
            FileList* oFolderbuf = null;

            // Three empty lists are allocated first. After the worker finishes they replace the
            // shared fields, so this call owns the filled lists and the next run starts empty.
            oDownbuf = (FileList*)Kernel32.@new((uint)sizeof(FileList));
            // newflag turns true only after the constructor returns, so the finally block frees
            // the raw memory if the constructor throws.
            newflag = false;
            try
            {
                // The constructor runs only on a non-null allocation; a null pointer passes
                // through unchanged.
                if (null != oDownbuf)
                {
                    FileListWithVtable.ctor(oDownbuf);
                }
                newflag = true;
            }
            finally
            {
                if (!newflag)
                {
                    Kernel32.delete(oDownbuf);
                }
            }

            // Same allocate, construct or free pattern, used for the file list.
            oFilebuf = (FileList*)Kernel32.@new((uint)sizeof(FileList));
            newflag = false;
            try
            {
                if (null != oFilebuf)
                {
                    FileListWithVtable.ctor(oFilebuf);
                }
                newflag = true;
            }
            finally
            {
                if (!newflag)
                {
                    Kernel32.delete(oFilebuf);
                }
            }

            // Same pattern, used for the folder list.
            oFolderbuf = (FileList*)Kernel32.@new((uint)sizeof(FileList));
            newflag = false;
            try
            {
                if (null != oFolderbuf)
                {
                    FileListWithVtable.ctor(oFolderbuf);
                }
                newflag = true;
            }
            finally
            {
                if (!newflag)
                {
                    Kernel32.delete(oFolderbuf);
                }
            }


            // ドロップ情報からFileDataを得る
            if(a_DropItems[0].GetType() == typeof(VELRINIXTreeNode))
            {
                // Only the first dropped item is used. GetType is matched exactly, so an item of
                // any other type, including a subclass, leaves d_pFileData null.
                d_pFileData = (a_DropItems[0] as VELRINIXTreeNode).getFileData();
            }
            else if(a_DropItems[0].GetType() == typeof(VELRINIXListViewItem))
            {
                d_pFileData = (a_DropItems[0] as VELRINIXListViewItem).getFileData();
            }

            // フォルダの下位ファイルの一覧取得
            ret = asyncLowerFolderGetFileList(d_pFileData, p_aToFileData);
            // Any listing result other than NO_ERR is returned as it is, before the wait loop.
            if (ret != (int)MID.NO_ERR)	// 一覧取得失敗
            {
                return ret;
            }

            // 下位フォルダ取得終了まで待つ
            if (bContinueFlg == bwLowerFolderGetFileList.IsBusy)
            {
                // DoEvents keeps the UI thread processing queued messages while this method waits,
                // so the form stays responsive until IsBusy turns false.
                do
                {
                    System.Windows.Forms.Application.DoEvents();
                } while (bContinueFlg == bwLowerFolderGetFileList.IsBusy);
            }
            // 一覧取得終了

            // 取得したフォルダファイルリストを格納
            q_LowerCopyFolderList = f_LowerCopyFolderList;
            // The lists filled by the worker are taken into locals, and this method frees them at
            // the end.
            q_LowerCopyFileList = f_LowerCopyFileList;
            q_LowerCopytoFolderList = f_LowerCopytoFolderList;

            // 新しいリストを設定
            f_LowerCopyFolderList = oFolderbuf;
            // Fresh empty lists replace the shared fields, so from here on the fields no longer
            // point at the lists being copied.
            f_LowerCopyFileList = oFilebuf;
            f_LowerCopytoFolderList = oDownbuf;

            // コピーするファイルとフォルダを含むフォルダがコピー先フォルダ配下のフォルダと
            // 同一名かチェック
            for (l = 0; l < FLManager.FL_GetNum(q_LowerCopytoFolderList); l++)
            {
                // Only destination entries whose control data is '1' are compared by name. The
                // folder loop below uses the same mark, and files use '2'.
                if ('1' == (char)FileData.getControlData(FLManager.FL_GetFileData(q_LowerCopytoFolderList, l)))
                {
                    j = 0;
                    // Both name lengths are counted by scanning up to the terminating zero
                    // character.
                    char* pDropName = FileData.getFileName(d_pFileData);
                    char* pDropNameEnd = pDropName;
                    while (0 != *pDropNameEnd)
                    {
                        pDropNameEnd++;
                    }
                    b = (int)(pDropNameEnd - pDropName);
                    char* pToName = FileData.getFileName(FLManager.FL_GetFileData(q_LowerCopytoFolderList, l));
                    char* pToNameEnd = pToName;
                    while (0 != *pToNameEnd)
                    {
                        pToNameEnd++;
                    }
                    c = (int)(pToNameEnd - pToName);
                    d = b < c ? b : c;

                    // Names are compared only when their lengths match, character by character and
                    // case-sensitively. For example, "Docs" against "Docs" gives j = 4 = d and
                    // records the entry, while "Docs" against "docs" stops at j = 0.
                    if (b == c)
                    {
                        while (j < d && pDropName[j] == pToName[j])
                        {
                            j++;
                        }

                        if (j == d)
                        {
                            // Later matches overwrite earlier ones, so if several entries match,
                            // the last one is kept.
                            m_pContinueFileData = FLManager.FL_GetFileData(q_LowerCopytoFolderList, l);
                        }
                    }
                }
            }

            // 選択されたフォルダを含む一覧
            if (FLManager.FL_GetNum(q_LowerCopyFolderList) > 0)
            {
                i = 0;
                for (i = 0; i < FLManager.FL_GetNum(q_LowerCopyFolderList); i++)
                {
                    // 「強制終了」ボタンが押されている
                    if (m_bCopyExecFlg == false)
                    {
                        // m_bCopyExecFlg is read before each entry. Once it is false, this loop
                        // ends, the file loop ends at its first check, and control goes straight
                        // to freeing the lists.
                        break;
                    }

                    // 件数が０かつ一覧が最後かつユーザーキャンセル
                    if (0 == FLManager.FL_GetNum(q_LowerCopyFileList)
                        && 9/*FolderCancel*/ == i_aEndFlg
                        )
                    {
                        // With 3 folders, no files and i_aEndFlg 9, entries 0 and 1 get 0 and
                        // entry 2 gets 9. This test runs before the control-data check, so a
                        // skipped last entry still uses up the 9.
                        iEndFlg = (i == FLManager.FL_GetNum(q_LowerCopyFolderList) - 1) ? 9/*FolderCancel*/ : 0/*Nomal*/;
                    }

                    if ('1' == (char)FileData.getControlData(FLManager.FL_GetFileData(q_LowerCopyFolderList, i)))
                    {
                        // A one-element array holds a clone of the dropped item whose FileData is
                        // replaced by the listed entry, so the copy routine receives each
                        // sub-entry as a dropped item.
                        Object[] a_DropItemData = new Object[1];

                        // Destination values 1 and 2 share one branch. For 3, the two type checks
                        // are separate ifs, but only one of them can match. Any other value leaves
                        // the array slot null.
                        switch (i_aToControl)
                        {
                            case 1/*TreeListSecuritySpace*/:
                                // NO BREAK
                            case 2/*TreeListOnlineSpace*/:
                                if (a_DropItems[0].GetType() == typeof(VELRINIXTreeNode))
                                {					// TreeView
                                    oFTreeNode = (VELRINIXTreeNode)a_DropItems[0];
                                    a_DropItemData[0] = oFTreeNode.Clone();
                                    (a_DropItemData[0] as VELRINIXTreeNode).setFileData(FLManager.FL_GetFileData(q_LowerCopyFolderList, i));
                                }
                                else if (a_DropItems[0].GetType() == typeof(VELRINIXListViewItem))
                                {				// ListView
                                    oLVItem = (VELRINIXListViewItem)a_DropItems[0];
                                    a_DropItemData[0] = oLVItem.Clone();
                                    (a_DropItemData[0] as VELRINIXListViewItem).setFileData(FLManager.FL_GetFileData(q_LowerCopyFolderList, i));
                                };
                                break;
                            case 3/*ListFile*/:
                                if (a_DropItems[0].GetType() == typeof(VELRINIXTreeNode))
                                {					// TreeView
                                    oFTreeNode = (VELRINIXTreeNode)a_DropItems[0];
                                    a_DropItemData[0] = oFTreeNode.Clone();
                                    (a_DropItemData[0] as VELRINIXTreeNode).setFileData(FLManager.FL_GetFileData(q_LowerCopyFolderList, i));
                                };
                                if (a_DropItems[0].GetType() == typeof(VELRINIXListViewItem))
                                {				// ListView
                                    oLVItem = (VELRINIXListViewItem)a_DropItems[0];
                                    a_DropItemData[0] = oLVItem.Clone();
                                    (a_DropItemData[0] as VELRINIXListViewItem).setFileData(FLManager.FL_GetFileData(q_LowerCopyFolderList, i));
                                };
                                break;
                        }

                        // 各フォルダを含む下位ファイルとフォルダのコピー
                        ret = SubCopyFolder(a_DropItemData, m_pContinueFileData, i_aFromControl, i_aToControl, iEndFlg, 0);
                        // The first failure is returned at once, and later entries are not copied.
                        if (ret != (int)MID.NO_ERR)	// 失敗
                        {
                            return ret;
                        }
                    }
                }
            }
            // 選択されたフォルダを含む下位ファイルとフォルダのコピー完了

            // 選択されたファイルを含む一覧
            if (FLManager.FL_GetNum(q_LowerCopyFileList) > 0)
            {
                j = 0;
                for (j = 0; j < FLManager.FL_GetNum(q_LowerCopyFileList); j++)
                {
                    // 「強制終了」ボタンが押されている
                    if (m_bCopyExecFlg == false)
                    {
                        break;
                    }

                    // 一覧が最後かつユーザーキャンセル
                    if (9/*FolderCancel*/ == i_aEndFlg)
                    {
                        // For example, with 2 files and i_aEndFlg 9, file 0 gets 0 and file 1 gets
                        // 9. When i_aEndFlg is 9 this overrides whatever the folder loop left in
                        // iEndFlg.
                        iEndFlg = (j == FLManager.FL_GetNum(q_LowerCopyFileList) - 1) ? 9/*FolderCancel*/ : 0/*Nomal*/;
                    }

                    // File entries are marked '2'. Other entries are skipped, but they still count
                    // in the last-entry test above.
                    if ('2' == (char)FileData.getControlData(FLManager.FL_GetFileData(q_LowerCopyFileList, j)))
                    {
                        Object[] a_DropItemData = new Object[1];
                        switch (i_aToControl)
                        {
                            case 1/*TreeListSecuritySpace*/:
                                // NO BREAK
                            case 2/*TreeListOnlineSpace*/:
                                if (a_DropItems[0].GetType() == typeof(VELRINIXTreeNode))
                                {					// TreeView
                                    oFTreeNode = (VELRINIXTreeNode)a_DropItems[0];
                                    a_DropItemData[0] = oFTreeNode.Clone();
                                    (a_DropItemData[0] as VELRINIXTreeNode).setFileData(FLManager.FL_GetFileData(q_LowerCopyFileList, j));
                                }
                                else if (a_DropItems[0].GetType() == typeof(VELRINIXListViewItem))
                                {				// ListView
                                    oLVItem = (VELRINIXListViewItem)a_DropItems[0];
                                    a_DropItemData[0] = oLVItem.Clone();
                                    (a_DropItemData[0] as VELRINIXListViewItem).setFileData(FLManager.FL_GetFileData(q_LowerCopyFileList, j));
                                };
                                break;
                            case 3/*ListFile*/:
                                if (a_DropItems[0].GetType() == typeof(VELRINIXTreeNode))
                                {					// TreeView
                                    oFTreeNode = (VELRINIXTreeNode)a_DropItems[0];
                                    a_DropItemData[0] = oFTreeNode.Clone();
                                    (a_DropItemData[0] as VELRINIXTreeNode).setFileData(FLManager.FL_GetFileData(q_LowerCopyFileList, j));
                                };
                                if (a_DropItems[0].GetType() == typeof(VELRINIXListViewItem))
                                {				// ListView
                                    oLVItem = (VELRINIXListViewItem)a_DropItems[0];
                                    a_DropItemData[0] = oLVItem.Clone();
                                    (a_DropItemData[0] as VELRINIXListViewItem).setFileData(FLManager.FL_GetFileData(q_LowerCopyFileList, j));
                                };
                                break;
                        }

                        // 各ファイルのコピー
                        ret = SubCopyFile(a_DropItemData, m_pContinueFileData, i_aFromControl, i_aToControl, iEndFlg, 0);
                        if (ret != (int)MID.NO_ERR)	// 失敗
                        {
                            return ret;
                        }
                    }
                }
            }
            // 選択されたファイルを含む下位ファイルのコピー完了

            // 解放
            if (null != q_LowerCopyFolderList)
            {
                // Each taken list is destructed before its memory is released. The fresh lists now
                // in the fields are left for the next run.
                FileListWithVtable.dtor(q_LowerCopyFolderList);
                Kernel32.delete((q_LowerCopyFolderList));
            }

            if (null != q_LowerCopyFileList)
            {
                FileListWithVtable.dtor(q_LowerCopyFileList);
                Kernel32.delete((q_LowerCopyFileList));
            }

            if (null != q_LowerCopytoFolderList)
            {
                FileListWithVtable.dtor(q_LowerCopytoFolderList);
                Kernel32.delete((q_LowerCopytoFolderList));
            }

            // ret is NO_ERR here, because every failure has already returned.
            return ret;
        }
        #endregion


        /// <summary>
        ///コマンドエグゼキュータの登録
        /// </summary>
        /// <param name="pExecutor"></param>
        public void setCommandExecutor(ICommandExecutor pExecutor)
        {
            // The executor is handed only to the file list view.
            lvFileList.setCommandExecutor(pExecutor);
        }

        //ツリー及びリストビューの同期対象アイテムの削除
        private unsafe void deleteSyncTreeListItem(FileData* pFileData)
        {
            //ツリーのアイテム削除
            deleteTreeNode(trvOnlineStorage, pFileData);
            //リストビューアイテム削除
            deleteListViewItem(lvFileList, pFileData);
        }

        // フォルダ作成 エラー時
        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnSyncFolderAddErr(VELRINIXCmd.ICommand command, object param, System.Exception ex)
        {
            // The command's return code goes through ProcessError and true is returned; the
            // exception argument is not read.
            VELRINIXCmd.FileDetailCmd cmd = (VELRINIXCmd.FileDetailCmd)command;
            ProcessError(cmd.ReturnCode);
            return true;
        }

        // フォルダ変更 変更後
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool OnSyncFolderChanged(VELRINIXCmd.ICommand command, object param, double perc)
        {
            EditSyncParam sync;
            VELRINIXCmd.FileDetailCmd cmd = (VELRINIXCmd.FileDetailCmd)command;
            // param is the EditSyncParam attached to the command. The command's new FileData
            // replaces the old data in the matching tree node and list row.
            sync = (EditSyncParam)param;
            UpdateTreeList(sync, cmd.PFileData);
            sync.m_bResult = true;
            return true;
        }

        // フォルダ変更 エラー時
        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnSyncFolderChangeErr(VELRINIXCmd.ICommand command, object param, System.Exception ex)
        {
            VELRINIXCmd.FileDetailCmd cmd = (VELRINIXCmd.FileDetailCmd)command;
            EditSyncParam sync = (EditSyncParam)param;
            ProcessError(cmd.ReturnCode);
            // Marks the edit as failed once the error has been handled.
            sync.m_bResult = false;
            return true;
        }

		/// <summary>
		/// エラー時の処理を行います
		/// </summary>
		/// <param name="iRC">エラーコード</param>
        private unsafe void ProcessError(int iRC)
        {
            // The message is skipped only for code 9006 when the byte at m_p_bForceLogout is 1.
            // Every other code, and 9006 without that flag, is displayed.
            if (9006 != iRC || 1 != *(byte*)m_p_bForceLogout)
            {
				VELRINIXCommon.displayError(iRC);
			}
			// Codes 9006, 1132 and 1133 each call closeSelf(true, 5) after the display step; any
			// other code is only displayed.
			if(9006 == iRC)
			{
                // 強制ログアウト
                closeSelf(true, 5/*System*/);
			}
			else if(1132 == iRC)
			{
                // セット切替発信から一定時間が経過しました。GUIを再起動（標準BD→相互BD）
                closeSelf(true, 5/*System*/);
			}
			else if(1133 == iRC)
			{
				// セット切替復旧発信から一定時間が経過しました。GUIを再起動（相互BD→標準BD）
                closeSelf(true, 5/*System*/);
			}
		}

        /// <summary>
        /// ツリー,リストビューの情報を更新する
        /// </summary>
        /// <param name="param">追随対象のパラメータ</param>
        /// <param name="pData">新しいファイルデータ</param>
        private unsafe void UpdateTreeList(EditSyncParam param, FileData* pData)
        {
            VELRINIXTreeView tree;
            //対象のツリーを設定
            if (FileData.is_security_space_mark(pData))
            {
                // Data carrying the security-space mark updates trvSecuritySpace; all other data
                // updates trvOnlineStorage.
                tree = trvSecuritySpace;
            }
            else
            {
                tree = trvOnlineStorage;
            }

            VELRINIXListViewItem item;
            VELRINIXTreeNode nod;
            //ファイル名
            String fileName = new String(FileData.getFileName(pData));

            //ツリー更新
            nod = VELRINIXTreeView.findNode(tree.Nodes[0].Nodes, param.m_oFindName);

            //ツリーチェック
            if (null != nod)
            {
                // The search uses the old name and covers only the children of the tree's first
                // root node. When nothing matches, only the list row is updated.
                nod.Text = fileName;
                nod.ToolTipText = fileName;
                nod.setFileData(pData);
            }

            //リストビュー更新
            item = param.m_oListViewItem;
            // The row text becomes a fixed value, and the name goes into the tooltip and sub-item
            // 5. That sub-item must exist, or the collection indexer throws.
            item.Text = "　\n　";
            item.ToolTipText = fileName;
            item.SubItems[5].Text = fileName;
            item.setFileData(pData);

            return;
        }

        /// <summary>
        /// ツリー,リストビューの情報を追加する
        /// </summary>
        /// <param name="p_cParentFileData">追加先の親フォルダ情報</param>
        /// <param name="p_cFileData">追加対象のファイル情報</param>
        /// <returns>処理結果</returns>
        private unsafe int addFileDataToTreeList(FileData* p_cParentFileData, FileData* p_cFileData)
        {
            char* buf_cur_path;
            char* dispPath;
            VELRINIXTreeView tree;
            //対象のツリーを設定
            if (FileData.is_security_space_mark(p_cFileData))
            {
                // The target tree is chosen by the new entry's security-space mark, the same way
                // as in UpdateTreeList.
                tree = trvSecuritySpace;
            }
            else
            {
                tree = trvOnlineStorage;
            }

            //ツリーに追加
            addTreeNode(tree, p_cParentFileData, p_cFileData);


            buf_cur_path = FileData.getPath(p_cParentFileData);

            // 今開いている画面が追加先の親フォルダの場合は、ファイル/フォルダを一覧に追加する
            dispPath = FileData.getPath(m_p_cFileListFileData);
            // Steps through both paths while their characters match. A zero reached inside the
            // loop means the strings are equal; for example, "/a/b" against "/a/b" ends at idx 4,
            // while "/a/b" against "/a/c" leaves the loop at idx 3.
            for (int idx = 0; dispPath[idx] == buf_cur_path[idx]; idx++)
            {
                if (0 == dispPath[idx])
                {
                    // In list API mode 2 no row is added even when the paths match, and the method
                    // falls through to NO_ERR.
                    if (2 != m_iFileListApiMode)
                    {
                        //リストビューへのアイテム追加の結果を返却
                        return addListViewItem(lvFileList, p_cFileData);
                    }
                    break;
                }
            }

            // Reached when the paths differ or mode 2 applies; the tree node has already been
            // added in either case.
            return (int)MID.NO_ERR;
        }

		/// <summary>
		/// 自動同期状態情報更新通知
		/// </summary>
		/// <param name="info">自動同期状態情報</param>
		private void OnSyncFolderInfoUpdate(SyncFolderNoticeInfo info)
		{
            // A call from another thread is passed to the UI thread through Invoke, which runs
            // this same method with the same info and then returns. On the UI thread the list view
            // is only repainted.
            if(this.InvokeRequired)
            {
				Object[] oParams = new Object[1];
                oParams[0] = info;
                this.Invoke(new SyncFolderNoticeInfo.OnUpdate(OnSyncFolderInfoUpdate), oParams);
                return;
			}
			lvFileList.Invalidate();
		}

        // 自動同期フォルダ削除 エラー時
        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnSyncFolderDelErr(VELRINIXCmd.ICommand command, object param, System.Exception ex)
        {
            // The deleting state is cleared before the failure message is shown; the command's
            // return code is not read here.
            SetSyncFolderDeleting(false);
            Messages.show(MID.FOLDER_OPERATION_FAILURE, this);
            return true;
        }

        //ツリーリストの有効性設定
        private void setTreeListEnable(bool bEnable)
        {
            trvOnlineStorage.Enabled = bEnable;
            trvSecuritySpace.Enabled = bEnable;
            lvFileList.Enabled = bEnable;
        }
        #region ユーザ領域ディレクトリ一覧取得：非同期処理
        /// <summary>
        /// ユーザ領域ディレクトリ一覧取得：非同期処理（処理中通知）
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void bwGetManualSecuritySpaceFolders_ProgressChanged(
            object sender, ProgressChangedEventArgs e)
        {
            // Progress events that arrive after the form is disposed are ignored.
            if (!IsDisposed)
            {
                // UserState must be an object[] with an int at index 0 and the waiting tree node
                // at index 1. A value of -1 marks the end of initialisation and removes the node's
                // loading icon.
                object[] polyParams = (object[])e.UserState;
                VELRINIXTreeNode oWaitingNode = (VELRINIXTreeNode)polyParams[1];
                // 初期化完了
                if (-1 == (int)polyParams[0])
                {
                    // ローディング解除
                    hideLoadingTreeIcon(oWaitingNode);
                }
            }
        }

        /// <summary>
        /// ユーザ領域ディレクトリ一覧取得：非同期処理（処理完了通知）
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private unsafe void bwGetManualSecuritySpaceFolders_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            int iRet;
            if (!IsDisposed)
            {
                // エラー
                if (null != e.Error)
                {
                    // The error message text carries the numeric code, and Convert.ToInt32 throws
                    // if the text is not a number. Display and closing follow the same rules as
                    // ProcessError.
                    iRet = Convert.ToInt32(e.Error.Message);
                    if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
                    {
                        // エラー表示
                        VELRINIXCommon.displayError(iRet);
                    }
                    if (9006 == iRet)
                    {
                        // 強制ログアウト
                        closeSelf(true, 5/*System*/);
                    }
                    else if (1132 == iRet)
                    {
                        // セット切替発信から一定時間が経過しました。GUIを再起動（標準BD→相互BD）
                        closeSelf(true, 5/*System*/);
                    }
                    else if (1133 == iRet)
                    {
                        // セット切替復旧発信から一定時間が経過しました。GUIを再起動（相互BD→標準BD）
                        closeSelf(true, 5/*System*/);
                    }
                    return;
                }
                // キャンセル
                else if (e.Cancelled)
                {
                    //画面は更新しない
                    return;
                }

                // Reached only on success: the security-space tree is redrawn using the current
                // lSelectMode and bDispMode.
                dispSecuritySpaceFolderList(trvSecuritySpace, lSelectMode, bDispMode);
            }
        }
        #endregion
        #region お試しディレクトリ一覧取得：非同期処理
        /// <summary>
        /// お試しディレクトリ一覧取得：非同期処理（処理中通知）
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void bwGetAutoSecuritySpaceFolders_ProgressChanged(
            object sender, ProgressChangedEventArgs e)
        {
            if (!IsDisposed)
            {
                // Same UserState layout and -1 handling as the manual worker's progress event.
                object[] polyParams = (object[])e.UserState;
                VELRINIXTreeNode oWaitingNode = (VELRINIXTreeNode)polyParams[1];
                // 初期化完了
                if (-1 == (int)polyParams[0])
                {
                    // ローディング解除
                    hideLoadingTreeIcon(oWaitingNode);
                }
            }
        }

        /// <summary>
        /// お試しディレクトリ一覧取得：非同期処理（処理完了通知）
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private unsafe void bwGetAutoSecuritySpaceFolders_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            int iRet;
            if (!IsDisposed)
            {
                // エラー
                if (null != e.Error)
                {
                    // Same error, cancel and success handling as the manual worker's completion;
                    // both redraw trvSecuritySpace.
                    iRet = Convert.ToInt32(e.Error.Message);
                    if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
                    {
                        // エラー表示
                        VELRINIXCommon.displayError(iRet);
                    }
                    if (9006 == iRet)
                    {
                        // 強制ログアウト
                        closeSelf(true, 5/*System*/);
                    }
                    else if (1132 == iRet)
                    {
                        // セット切替発信から一定時間が経過しました。GUIを再起動（標準BD→相互BD）
                        closeSelf(true, 5/*System*/);
                    }
                    else if (1133 == iRet)
                    {
                        // セット切替復旧発信から一定時間が経過しました。GUIを再起動（相互BD→標準BD）
                        closeSelf(true, 5/*System*/);
                    }
                    return;
                }
                // キャンセル
                else if (e.Cancelled)
                {
                    //画面は更新しない
                    return;
                }
                dispSecuritySpaceFolderList(trvSecuritySpace, lSelectMode, bDispMode);
            }
        }
        #endregion
        ///<summary>
        ///<br>Module Name      :  輸送サーバ名を取得する</br>
        ///<br>Note             :  輸送サーバ名を取得する</br>
        ///</summary>
        ///<param name="ipV4">IPv4で接続する場合true</param>
        ///<returns>サーバのURL</returns>
        private string GetTransmissionServerName(bool ipV4)
        {
            // 設定 (appSettings の ServerBaseAddress) があれば、そのアドレスで接続する
            string szBaseAddress = System.Configuration.ConfigurationManager.AppSettings["ServerBaseAddress"];
            // A non-empty ServerBaseAddress setting is returned unchanged, and the ipV4 argument
            // is then ignored.
            if (!string.IsNullOrEmpty(szBaseAddress))
            {
                return szBaseAddress;
            }
            string szHTTPHeader = 
                "https://";
            string szServerName;
            //今回、片方向なのでTCPクライアントサーバ接続でLCが存在していないので、
            //ServerNameで処理する
            if(ipV4)
            {
                // Without the setting, the ipV4 argument only picks which host follows the https
                // scheme.
                szServerName = 
                "www.storage-v4.example";
            }
            else
            {
                szServerName = 
                "www.storage-v6.example";

            }
            string szDirName =
                "";

            // The result is the scheme, the host and an empty directory part joined with no
            // separator.
            return string.Format("{0}{1}{2}", szHTTPHeader, szServerName, szDirName);
        }
        #endregion

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // releaseResources runs inside try so that base disposal always happens, even when cleanup
                // throws.
                try
                {
                    releaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // When disposing is false, only the base class is disposed and releaseResources is
                // skipped.
                base.Dispose(false);
            }
        }
    }
}
