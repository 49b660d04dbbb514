/*
 * Builds and runs the folder list window. The constructor allocates native FileData and FileList
 * buffers the form owns, and releaseResources clears and deletes the lists. The Load handler fills
 * the online storage and security space trees, restores saved sizes and selects a first folder.
 * Back, forward, up, page jump, opening items, shortcuts, right-click menus, paste and
 * drag-and-drop feed asyncFileList, CopyOperation, openCutPasteMoveScreen or the drag fields
 * (m_dropItems, m_iSourceControl, m_p_cSourceParentFileData) that drag start shares with the drop
 * handlers. Control ids 1, 2 and 3 name the online storage tree, the security space tree and the
 * file list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// The folder list window's start (constructor, _Load and the trees), its menus, keys, drag
    /// handlers, paste and paging.
    /// </summary>
    public unsafe partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState
    {
        // 同期フォルダ削除中
        private bool m_bSyncFolderDeleting;
        // 親画面から渡されなかったときに本画面で作ったバックアップフォルダ一覧
        private FileList* m_p_cOwnManualbackupfolderList;
        private FileList* m_p_cOwnAutobackupfolderList;

        public VELRINIXFolderListForm()
        {
            // If any step throws, the finally block disposes the half-built base form.
            bool bCreated = false;
            try
            {
                InitializeComponent();
                m_bWindowLoaded = false;
                m_oLastSelectedTreeFileID = "";
                lSelectMode = 0;
                bDispMode = true;
                m_DragDropMove = new CBratadexDragDropMove();
                m_pa_historyList = new ArrayList();
                m_pa_htPreviewScreenList = new Hashtable();
                m_pa_htPropertyScreenList = new Hashtable();
                m_pa_htDownloadingScreenList = new Hashtable();
                // The current folder and the copy source's parent are owned copies (the base
                // class frees them on Dispose).
                m_p_cFileListFileData = newFileData();
                m_p_cSourceParentFileData = newFileData();
                // These three lists are allocated last; releaseResources clears and deletes each
                // of them that is non-null.
                f_LowerCopyFolderList = newFileList();
                f_LowerCopyFileList = newFileList();
                f_LowerCopytoFolderList = newFileList();
                bCreated = true;
            }
            finally
            {
                if (!bCreated)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Allocates raw memory of FileData's size with Module1.@new and runs construct_FileData on
        /// it; the caller owns the returned pointer.
        /// </summary>
        internal static FileData* newFileData()
        {
            return Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
        }

        /// <summary>
        /// Same pattern for FileList; releaseResources undoes it with _Clear0FileList followed by
        /// Module1.delete.
        /// </summary>
        internal static FileList* newFileList()
        {
            return Module1.construct_FileList(Module1.@new((uint)sizeof(FileList)));
        }

        /// <summary>
        /// 後処理（Disposeから呼ばれる）：デザイナのコンポーネントと下位フォルダ一覧を解放する
        /// </summary>
        public void releaseResources()
        {
            // Designer components are disposed once and nulled, so a second call skips them.
            if (null != components)
            {
                components.Dispose();
                components = null;
            }
            // The five native lists are gathered on the stack so one loop can clear and delete
            // each one; null slots, such as lists never allocated, are skipped.
            FileList** lists = stackalloc FileList*[5];
            lists[0] = f_LowerCopyFolderList;
            lists[1] = f_LowerCopyFileList;
            lists[2] = f_LowerCopytoFolderList;
            lists[3] = m_p_cOwnManualbackupfolderList;
            lists[4] = m_p_cOwnAutobackupfolderList;
            for (int i = 0; i < 5; i++)
            {
                if (null != lists[i])
                {
                    Module1._Clear0FileList(lists[i]);
                    Module1.delete(lists[i]);
                }
            }
            // Nulling the fields afterwards makes a repeated call find only nulls, so no list is
            // deleted twice.
            f_LowerCopyFolderList = null;
            f_LowerCopyFileList = null;
            f_LowerCopytoFolderList = null;
            m_p_cOwnManualbackupfolderList = null;
            m_p_cOwnAutobackupfolderList = null;
        }

        #region 画面表示
        /// <summary>
        /// 画面ロード：ツリーの構築、ニックネーム表示、ウィンドウサイズの復元
        /// </summary>
        public void VELRINIXFolderListForm_Load(object sender, EventArgs e)
        {
            int iErrorCode;

            initTreeImageList(imlTreeSmall);
            initFileListImageList(imlFileListLarge, imlFileListSmall);
            initPankuzu(lblBreadcrumbParent, ttBreadcrumbParent, flpBreadcrumb,
                picBreadcrumb1, lblBreadcrumb1, ttBreadcrumb1, picBreadcrumb2, lblBreadcrumb2, ttBreadcrumb2,
                picBreadcrumb3, lblBreadcrumb3, ttBreadcrumb3, picBreadcrumb4, lblBreadcrumb4, ttBreadcrumb4,
                picBreadcrumb5, lblBreadcrumb5, ttBreadcrumb5, picBreadcrumb6, lblBreadcrumb6, ttBreadcrumb6);
            dispNickname(lblNickname);

            // 保存したウィンドウサイズ、列幅を復元する（0はフォームの既定）
            if (null != m_p_cWindowSettings)
            {
                // Each saved value replaces the designer size only when positive; for example, a
                // saved m_iWidth of 0 keeps the default width, while 900 sets Width to 900.
                if (0 < m_p_cWindowSettings->m_iWidth) { Width = m_p_cWindowSettings->m_iWidth; }
                if (0 < m_p_cWindowSettings->m_iHeight) { Height = m_p_cWindowSettings->m_iHeight; }
                if (0 < m_p_cWindowSettings->m_iThumbnailWidth) { clhThumbNail.Width = m_p_cWindowSettings->m_iThumbnailWidth; }
                if (0 < m_p_cWindowSettings->m_iFileNameWidth) { clhFileName.Width = m_p_cWindowSettings->m_iFileNameWidth; }
                if (0 < m_p_cWindowSettings->m_iFileName2Width) { clhFileName2.Width = m_p_cWindowSettings->m_iFileName2Width; }
                if (0 < m_p_cWindowSettings->m_iSettingsInfoWidth) { clhSettingsInfo.Width = m_p_cWindowSettings->m_iSettingsInfoWidth; }
                if (0 < m_p_cWindowSettings->m_iFileSizeWidth) { clhFileSize.Width = m_p_cWindowSettings->m_iFileSizeWidth; }
                if (0 < m_p_cWindowSettings->m_iSaveTimeWidth) { clhSaveTime.Width = m_p_cWindowSettings->m_iSaveTimeWidth; }
            }

            // Mode 0 builds both backup nodes with a dummy child only; no backup folder list is
            // read yet.
            dispOnlineStorageFolderList(trvOnlineStorage);
            dispSecuritySpaceFolderList(trvSecuritySpace, 0, false);

            // The window is marked loaded only after both trees exist, before the message timer
            // starts and before the first folder is selected.
            m_bWindowLoaded = true;
            tmrMessage.Start();
            // 共有フォルダの更新通知で一覧を描き直す（FormClosingで解除する）
            SyncFolderNoticeInfo.getInst().Register(new SyncFolderNoticeInfo.OnUpdate(OnSyncFolderInfoUpdate));

            // 最初はマイフォルダを表示する
            if (0 < trvOnlineStorage.Nodes.Count && 0 < trvOnlineStorage.Nodes[0].Nodes.Count)
            {
                // Nodes[0].Nodes[0] is the first folder that dispOnlineStorageFolderList added, so
                // if m_p_cMyfolderData is null but group folder data exists, the group folder is
                // selected. Setting SelectedNode raises the tree's AfterSelect event.
                trvOnlineStorage.SelectedNode = trvOnlineStorage.Nodes[0].Nodes[0];
            }
            else if (null != m_p_cMyfolderData)
            {
                iErrorCode = asyncFileList(m_p_cMyfolderData, true);
                if (0 != iErrorCode)
                {
                    handleErrorCode(iErrorCode);
                }
            }
        }

        /// <summary>
        /// オンラインストレージツリー：ルート（オンラインストレージ）の下にマイフォルダ、グループフォルダ、契約者間同期フォルダ。
        /// 各ノードの表示名はサーバ上のフォルダ名（FullPathがサーバのパスと一致する）。
        /// </summary>
        private void dispOnlineStorageFolderList(VELRINIXTreeView treeView)
        {
            treeView.Nodes.Clear();
            // The tree is cleared first, so every call rebuilds it from nothing.
            VELRINIXTreeNode root = new VELRINIXTreeNode();
            root.Name = "treeNode";
            root.Text = "オンラインストレージ";
            root.ToolTipText = root.Text;
            root.ImageKey = "OnlineStorage";
            root.SelectedImageKey = root.ImageKey;
            // A folder is added only when its FileData is non-null; with no group folder data, the
            // sync folder becomes the second child and is named treeNodeChild2.
            addRootFolderNode(root, m_p_cMyfolderData, "マイフォルダ", "dir_my");
            addRootFolderNode(root, m_p_cGroupfolderData, "グループフォルダ", "dir_group");
            addRootFolderNode(root, m_p_cSyncfolderData, "契約者間同期フォルダ", "dir_sync");
            treeView.Nodes.Add(root);
            // The root is expanded so the folder nodes are visible immediately.
            root.Expand();
        }

        private void addRootFolderNode(VELRINIXTreeNode root, FileData* p_cFileData, string sDefaultName, string sImageKey)
        {
            if (null == p_cFileData)
            {
                return;
            }
            VELRINIXTreeNode node = new VELRINIXTreeNode();
            // Name counts the children already present, so the first folder added is
            // treeNodeChild1.
            node.Name = "treeNodeChild" + (root.Nodes.Count + 1);
            // A null name, or one whose first character is 0, falls back to the fixed label passed
            // in sDefaultName.
            node.Text = (null != p_cFileData->m_sName && 0 != *p_cFileData->m_sName) ? new string(p_cFileData->m_sName) : sDefaultName;
            node.ToolTipText = node.Text;
            node.ImageKey = sImageKey;
            node.SelectedImageKey = sImageKey;
            node.setFileData(p_cFileData);
            // 子ノードは展開時に取得する
            node.Nodes.Add("...");
            // The flag marks the "..." child as a placeholder rather than a real folder.
            node.setChildDummyFlg(true);
            root.Nodes.Add(node);
        }

        /// <summary>
        /// セキュリティ領域ツリー：ルートの下に手動バックアップ（Index 0）と自動バックアップ（Index 1）。
        /// lSelectMode 1 は手動、2 は自動のバックアップフォルダを一覧（m_p_cManual/AutobackupfolderList）から作り直す。
        /// bDispMode が true なら作り直したノードを展開する。0 は両方を未取得の状態で作る。
        /// </summary>
        public void dispSecuritySpaceFolderList(VELRINIXTreeView treeView, int iSelectMode, bool bDisp)
        {
            // A missing root forces a full rebuild even for mode 1 or 2, after which the code goes
            // on to fill the requested node; mode 0 always rebuilds and returns.
            if (0 == iSelectMode || 0 == treeView.Nodes.Count)
            {
                treeView.Nodes.Clear();
                VELRINIXTreeNode root = new VELRINIXTreeNode();
                root.Name = "treeNode";
                root.Text = "セキュリティ領域（フォルダ）";
                root.ToolTipText = root.Text;
                root.ImageKey = "SecurityArea";
                root.SelectedImageKey = root.ImageKey;
                // Index 0 is manual and index 1 automatic backup; the target lookup below relies
                // on this order.
                string[] asText = { "手動バックアップ", "自動バックアップ" };
                string[] asImage = { "dir_device", "dir_backup" };
                for (int i = 0; i < 2; i++)
                {
                    VELRINIXTreeNode node = new VELRINIXTreeNode();
                    node.Name = "treeNodeChild" + (i + 1);
                    node.Text = asText[i];
                    node.ToolTipText = asText[i];
                    node.ImageKey = asImage[i];
                    node.SelectedImageKey = asImage[i];
                    // FileDataを持たないノードはクリック時にバックアップフォルダを取得する（展開前の子はダミーの印を持つ）
                    VELRINIXTreeNode dummy = new VELRINIXTreeNode();
                    dummy.Text = "...";
                    dummy.setChildDummyFlg(true);
                    node.Nodes.Add(dummy);
                    root.Nodes.Add(node);
                }
                // 根は木に加える前に開く（加えた後では、まだ取得していない子のダミーで展開が取り消される）
                root.Expand();
                treeView.Nodes.Add(root);
                if (0 == iSelectMode)
                {
                    return;
                }
            }

            // Mode 1 selects child 0 and its manual list and copy; any other nonzero mode selects
            // child 1. For example, mode 2 uses m_p_cAutobackupfolderList and
            // m_p_cVirtualAutobackupfolderData.
            VELRINIXTreeNode target = (VELRINIXTreeNode)treeView.Nodes[0].Nodes[1 == iSelectMode ? 0 : 1];
            FileList* p_cList = (1 == iSelectMode) ? m_p_cManualbackupfolderList : m_p_cAutobackupfolderList;
            FileData* p_cVirtual = (1 == iSelectMode) ? m_p_cVirtualManualbackupfolderData : m_p_cVirtualAutobackupfolderData;

            // The flag stays true while the node's children are cleared and re-added, and is reset
            // before the AfterSelect call at the end.
            m_bSecuritySpaceTreeNoProcessing = true;
            target.Nodes.Clear();
            // Clearing the dummy flag records that the real children are now in place.
            target.setChildDummyFlg(false);
            // 取得済みの印としてバックアップフォルダの写しを持たせる（無ければ作る。無いままだと展開のたびに取得し直す。選択でその中を一覧する）
            if (null == p_cVirtual)
            {
                // The copy is allocated once per mode and kept in the matching m_p_cVirtual field,
                // so later calls reuse it instead of allocating again.
                p_cVirtual = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
                Module1.copy_FileData(p_cVirtual, (1 == iSelectMode) ? m_p_cManualbackupfolderData : m_p_cAutobackupfolderData);
                if (1 == iSelectMode) { m_p_cVirtualManualbackupfolderData = p_cVirtual; } else { m_p_cVirtualAutobackupfolderData = p_cVirtual; }
            }
            target.setFileData(p_cVirtual);
            // Each backup folder node takes its FileData from the list and gets its own "..."
            // placeholder child.
            for (int i = 0; i < Module1._get_Size_FileList(p_cList); i++)
            {
                FileData* p_cFolder = Module1.getFileData_FileList(p_cList, i);
                VELRINIXTreeNode node = new VELRINIXTreeNode();
                node.Name = "treeNodeChildChild";
                node.Text = new string(p_cFolder->m_sName);
                // The tooltip uses m_sFilePathWithNickname when present, otherwise the folder
                // name.
                node.ToolTipText = null != p_cFolder->m_sFilePathWithNickname ? new string(p_cFolder->m_sFilePathWithNickname) : node.Text;
                node.ImageKey = (1 == iSelectMode) ? "ManualUserFolder" : "AutoUserFolder";
                node.SelectedImageKey = node.ImageKey;
                node.setFileData(p_cFolder);
                node.Nodes.Add("...");
                node.setChildDummyFlg(true);
                target.Nodes.Add(node);
            }
            if (bDisp)
            {
                target.Expand();
            }
            m_bSecuritySpaceTreeNoProcessing = false;
            // 取得を待っていた選択中のノードは、選び直したときと同じく中を一覧する
            if (target == treeView.SelectedNode)
            {
                trvSecuritySpace_AfterSelect(treeView, new TreeViewEventArgs(target));
            }
        }
        #endregion

        #region エラー処理
        /// <summary>
        /// 非同期処理の開始に失敗したときの共通処理：9006（強制ログアウト中）以外はエラーを表示し、
        /// 9006・1132・1133はウィンドウを閉じてログイン画面に戻る。
        /// </summary>
        private void handleErrorCode(int iErrorCode)
        {
            // The message is suppressed only for 9006 while m_p_bForceLogout[0] is 1. For example,
            // 9006 with the flag at 0 is still shown, and 1132 is always shown before the window
            // closes.
            if (9006 != iErrorCode || 1 != m_p_bForceLogout[0])
            {
                VELRINIXCommon.displayError(iErrorCode);
            }
            if (9006 == iErrorCode || 1132 == iErrorCode || 1133 == iErrorCode)
            {
                closeSelf(true, 5);
            }
        }
        #endregion

        #region ナビゲーション
        public void btnNaviBack_Click(object sender, EventArgs e)
        {
            // m_iDispHistoryIdx indexes m_pa_historyList; back is ignored at index 0, and forward
            // is ignored at the last index (with 3 entries, at index 2).
            if (null != m_pa_historyList && 0 < m_iDispHistoryIdx)
            {
                m_iDispHistoryIdx--;
                gotoHistory();
            }
        }

        public void btnNaviForward_Click(object sender, EventArgs e)
        {
            if (null != m_pa_historyList && m_iDispHistoryIdx < m_pa_historyList.Count - 1)
            {
                m_iDispHistoryIdx++;
                gotoHistory();
            }
        }

        /// <summary>
        /// 一つ上の階層へ戻る（ルートフォルダでは何もしない）
        /// </summary>
        public void btnNaviTop_Click(object sender, EventArgs e)
        {
            if (Module1.isNull_FileData(m_p_cFileListFileData) || null == m_p_cFileListFileData->m_sFileIdPath)
            {
                return;
            }
            // The id path is split on '/', dropping empty parts, and the second-to-last id is used
            // as the parent; for example, "/a/b/c" gives [a, b, c] and goes to b.
            string[] asIds = new string(m_p_cFileListFileData->m_sFileIdPath).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            // With fewer than two ids, such as "/a", there is no parent, so nothing happens.
            if (2 > asIds.Length)
            {
                return;
            }
            // gotoFileId receives a native copy made by Module1.dup; the finally block deletes it
            // even if the call throws.
            char* p_chFileId = (char*)Module1.dup(asIds[asIds.Length - 2]);
            try
            {
                int iErrorCode = gotoFileId(p_chFileId, true);
                if (0 != iErrorCode)
                {
                    handleErrorCode(iErrorCode);
                }
            }
            finally
            {
                Module1.delete(p_chFileId);
            }
        }

        private void gotoHistory()
        {
            // History entries are stored as strings. Each history jump resets to API mode 1 and
            // page 1 before requesting the list.
            char* p_chFileId = Module1.dup((string)m_pa_historyList[m_iDispHistoryIdx]);
            try
            {
                m_iFileListApiMode = 1;
                m_lCurrentPage = 1;
                int iErrorCode = asyncFileList(p_chFileId, false);
                if (0 != iErrorCode)
                {
                    handleErrorCode(iErrorCode);
                }
            }
            finally
            {
                Module1.delete(p_chFileId);
            }
        }

        /// <summary>
        /// ページ指定：入力されたページ番号が1〜最終ページの数字なら、そのページを取得する。
        /// 範囲外や数字でない入力は現在のページ番号に戻して何もしない。
        /// </summary>
        public int pageJump(TextBox txtPage)
        {
            int iPage;
            int iLastPage = m_lLastPage;
            // In API mode 2, with a current folder of kind 'd' and a search index list present,
            // the last page is that list's count instead of m_lLastPage.
            if (2 == m_iFileListApiMode && 'd' == Module1.getKind_FileData(m_p_cFileListFileData) && null != m_p_cSyncOwnerMemberFolderSearchIdxList)
            {
                iLastPage = m_p_cSyncOwnerMemberFolderSearchIdxList.Count;
            }
            // With a last page of 5, input " 3 " is trimmed and accepted, while "0", "6" or "abc"
            // restore the box to the current page and return 0 without a request.
            if (!int.TryParse(txtPage.Text.Trim(), out iPage) || iPage < 1 || iPage > iLastPage)
            {
                txtPage.Text = m_lCurrentPage.ToString();
                return 0;
            }
            // Re-entering the page already shown returns 0 without fetching again.
            if (iPage == m_lCurrentPage)
            {
                return 0;
            }
            // The new page is stored before asyncFileList re-requests the current folder; the
            // error code goes back to the caller rather than to handleErrorCode.
            m_lCurrentPage = iPage;
            return asyncFileList(m_p_cFileListFileData, false);
        }
        #endregion

        #region 右クリックメニュー
        /// <summary>
        /// 一覧の右クリックメニューを、表示中のフォルダと選択中のアイテムから作る
        /// </summary>
        public void makeRightClickMenu(VELRINIXListView listView, tagMenuItemInfo mii)
        {
            S_RIGHT_CLICK_MENU_INFO stInfo = new S_RIGHT_CLICK_MENU_INFO();
            int iSelected = listView.SelectedItems.Count;
            // bFolderShown needs a current folder that is neither null nor a dummy item; without
            // it, paste and create-folder are neither shown nor enabled.
            bool bFolderShown = !Module1.isNull_FileData(m_p_cFileListFileData) && !Module1.isDummyItem_FileData(m_p_cFileListFileData);
            bool bSecurity = bFolderShown && Module1.isSecuritySpace_FileData(m_p_cFileListFileData);
            bool bAllFiles = 0 < iSelected;
            bool bOneFile = 1 == iSelected;
            bool bRoot = false;
            // In a single pass, any item not of type '2' clears bAllFiles. A type '1' item whose
            // kind is neither '0' nor '\0' sets bRoot, which turns off copy, cut, rename, tag
            // setting, delete and auto-delete.
            for (int i = 0; i < iSelected; i++)
            {
                FileData* p = ((VELRINIXListViewItem)listView.SelectedItems[i]).getFileData();
                if ('2' != Module1.getFileType_FileData(p)) { bAllFiles = false; }
                if ('1' == Module1.getFileType_FileData(p) && '0' != Module1.getKind_FileData(p) && '\0' != Module1.getKind_FileData(p)) { bRoot = true; }
            }
            // bOneFile ends true only when exactly one item is selected and it is type '2';
            // preview and generation download depend on it.
            if (bOneFile)
            {
                bOneFile = '2' == Module1.getFileType_FileData(((VELRINIXListViewItem)listView.SelectedItems[0]).getFileData());
            }
            // Paste is enabled when an internal source list exists or the clipboard holds a file
            // drop list, but only inside a shown folder.
            bool bPaste = bFolderShown && ((null != m_a_oSourceFileList && 0 < m_a_oSourceFileList.Length) || Clipboard.ContainsFileDropList());

            // Most entries set the enabled and show flags to the same value, so a disabled entry
            // is also hidden; paste alone is shown without being enabled.
            stInfo.bCopy = stInfo.bCopyShowFlg = (sbyte)(0 < iSelected && !bRoot ? 1 : 0);
            stInfo.bCut = stInfo.bCutShowFlg = (sbyte)(0 < iSelected && !bRoot ? 1 : 0);
            stInfo.bPaste = (sbyte)(bPaste ? 1 : 0);
            stInfo.bPasteShowFlg = (sbyte)(bFolderShown ? 1 : 0);
            stInfo.bPreview = stInfo.bPreviewShowFlg = (sbyte)(bOneFile ? 1 : 0);
            stInfo.bRename = stInfo.bRenameShowFlg = (sbyte)(1 == iSelected && !bRoot ? 1 : 0);
            stInfo.bTagSetting = stInfo.bTagSettingShowFlg = (sbyte)(0 < iSelected && !bRoot && !bSecurity ? 1 : 0);
            stInfo.bDelete = stInfo.bDeleteShowFlg = (sbyte)(0 < iSelected && !bRoot ? 1 : 0);
            stInfo.bDownload = stInfo.bDownloadShowFlg = (sbyte)(0 < iSelected ? 1 : 0);
            stInfo.bGenetationDownload = stInfo.bGenetationDownloadShowFlg = (sbyte)(bOneFile && !bSecurity ? 1 : 0);
            stInfo.bProperty = stInfo.bPropertyShowFlg = (sbyte)(0 < iSelected ? 1 : 0);
            stInfo.bCreateFolder = stInfo.bCreateFolderShowFlg = (sbyte)(bFolderShown && 0 == iSelected ? 1 : 0);
            stInfo.bRestore = stInfo.bRestoreShowFlg = (sbyte)(1 == iSelected && bSecurity ? 1 : 0);
            stInfo.bAutoDelete = stInfo.bAutoDeleteVisible = (sbyte)(0 < iSelected && !bRoot ? 1 : 0);
            // The Office, enable-state and sync helpers each receive the filled structure by
            // pointer and run in this order before mii.setMenuState applies it.
            setOfficeRightClickMenu(&stInfo, bFolderShown, bSecurity, iSelected, bOneFile);

            setRightClickMenuEnabled_Sub(&stInfo);
            setSyncRightClickMenu(listView, &stInfo);
            mii.setMenuState(&stInfo);
        }

        /// <summary>
        /// ツリーの右クリックメニュー：ルートと仮想ノードはコピー・切り取りできない。貼り付けはコピー元があるときだけ。
        /// </summary>
        public void makeTreeRightClickMenu(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode, ContextMenuStrip cmsMenu,
            ToolStripMenuItem tmiMenuCopy, ToolStripMenuItem tmiMenuCut, ToolStripMenuItem tmiMenuPaste)
        {
            FileData* p_cFileData = (null == treeNode) ? null : treeNode.getFileData();
            bool bFolder = null != p_cFileData && !Module1.isNull_FileData(p_cFileData) && !Module1.isVirtual_FileData(p_cFileData);
            // A node counts as root when it or its parent is missing or its parent has no parent;
            // this covers the top node and its direct children such as My Folder or the manual
            // backup node.
            bool bRoot = null == treeNode || null == treeNode.Parent || null == treeNode.Parent.Parent;
            tmiMenuCopy.Enabled = bFolder && !bRoot;
            tmiMenuCut.Enabled = bFolder && !bRoot;
            // Paste ignores bRoot, so a root folder can receive a paste. Unlike the list menu,
            // this check does not look at the clipboard.
            tmiMenuPaste.Enabled = bFolder && null != m_a_oSourceFileList && 0 < m_a_oSourceFileList.Length;
            // The three items are re-added on each call, so the strip holds exactly these entries.
            cmsMenu.Items.Clear();
            cmsMenu.Items.Add(tmiMenuCopy);
            cmsMenu.Items.Add(tmiMenuCut);
            cmsMenu.Items.Add(tmiMenuPaste);
        }
        #endregion

        #region 貼り付け
        /// <summary>
        /// 一覧への貼り付け：フォルダが選択されていればそのフォルダへ、ファイルならば表示中のフォルダへ。
        /// コピー元（種別2）はコピー、切り取り元（種別1）は移動確認画面を開く。
        /// </summary>
        public int pasteInFileList(FileData* p_cToFileData)
        {
            // A null or non-folder target falls back to the folder on display. For example,
            // right-clicking a file pastes next to it.
            if (null == p_cToFileData || '1' != Module1.getFileType_FileData(p_cToFileData))
            {
                p_cToFileData = m_p_cFileListFileData;
            }
            return paste(p_cToFileData, 3);
        }

        public int pasteInOnlineStorage(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
        {
            // A node without FileData, such as the tree's top node, returns OK without pasting.
            if (null == treeNode || null == treeNode.getFileData())
            {
                return VELRINIXCommon.OK;
            }
            return paste(treeNode.getFileData(), 1);
        }

        public int pasteInSecuritySpace(VELRINIXTreeView treeView, VELRINIXTreeNode treeNode)
        {
            if (null == treeNode || null == treeNode.getFileData())
            {
                return VELRINIXCommon.OK;
            }
            return paste(treeNode.getFileData(), 2);
        }

        private int paste(FileData* p_cToFileData, int iToControl)
        {
            int iRetCode = VELRINIXCommon.OK;
            // An empty source list or a null target returns OK without doing anything.
            if (null == m_a_oSourceFileList || 0 >= m_a_oSourceFileList.Length || Module1.isNull_FileData(p_cToFileData))
            {
                return iRetCode;
            }
            // Any source type other than 1 or 2 does nothing and returns OK; a rejected copy or
            // move check also returns OK.
            if (2 == m_iSourceType)
            {
                // コピー
                if (checkCopyable(m_a_oSourceFileList, p_cToFileData, 1))
                {
                    iRetCode = CopyOperation(m_a_oSourceFileList, p_cToFileData, m_iSourceControl, iToControl);
                }
            }
            else if (1 == m_iSourceType)
            {
                // 切り取り → 移動
                if (checkMovable(m_a_oSourceFileList, p_cToFileData, 1))
                {
                    // The cut items are placed in m_dropItems, the same field a drag-and-drop move
                    // fills, before the move screen opens.
                    m_dropItems = m_a_oSourceFileList;
                    iRetCode = openCutPasteMoveScreen(this, iToControl, p_cToFileData, VELRINIXApp.getFileMoveSettings(), m_Move);
                }
            }
            return iRetCode;
        }
        #endregion

        #region 処理中の判定
        public bool isCopying(bool bLooping)
        {
            // Three background workers are checked, and m_bCopyLooping is added only when bLooping
            // is true.
            return bwCopy.IsBusy || bwCheckFileCountSumAndFileSizeSum.IsBusy || bwLowerFolderGetFileList.IsBusy || (bLooping && m_bCopyLooping);
        }

        public bool isMoving()
        {
            return bwMove.IsBusy;
        }

        public bool isDownloading()
        {
            return bwDownload.IsBusy || m_bIsDownloading;
        }

        public bool isUploading()
        {
            return bwUpload.IsBusy;
        }

        public bool isRestoring()
        {
            return null != m_p_cRestoreManagement && m_p_cRestoreManagement.checkRestoreExec();
        }

        public bool isDeleting()
        {
            // The delete also counts as busy while a sync folder delete is flagged through
            // SetSyncFolderDeleting, outside bwDelete.
            return bwDelete.IsBusy || m_bSyncFolderDeleting;
        }

        /// <summary>
        /// ドロップ（アップロード・移動）を始める前の競合チェック
        /// </summary>
        public int CheckConflictionOnUpload()
        {
            return CheckConflicting();
        }

        public void SetSyncFolderDeleting(bool bDeleting)
        {
            m_bSyncFolderDeleting = bDeleting;
            // The trees and list are disabled for as long as the flag is set.
            setTreeListEnable(!bDeleting);
        }
        #endregion

        #region 設定メニュー
        public void tmiAdminSettings_Click(object sender, EventArgs e)
        {
            // A g_cInternetProtocol of '2' picks the IPv6 admin page link; any other value uses
            // IPv4.
            string sUrl = ('2' == Module1.g_cInternetProtocol)
                ? GlobalOemDefData.getInst().getAdminIPv6PageLink()
                : GlobalOemDefData.getInst().getAdminIPv4PageLink();
            // Without login settings, null id and password are passed.
            string sLoginId = (null == m_p_cLoginSettings) ? null : Module1.str(m_p_cLoginSettings->m_sLoginId);
            string sPassword = (null == m_p_cLoginSettings) ? null : Module1.str(m_p_cLoginSettings->m_sPasswd);
            launchIeLoginPage(sUrl, sLoginId, sPassword);
        }

        /// <summary>
        /// ログアウト：バックアップ・復元の実行中は確認のうえ中止し、ログアウトする
        /// </summary>
        public void tmiLogout_Click(object sender, EventArgs e)
        {
            // Only one confirmation is shown. A running backup takes precedence over a running
            // restore, and the plain question is asked only when neither is running.
            if (m_p_cBackupManagement != null && m_p_cBackupManagement.checkBackupExec())
            {
                if (!VELRINIXCommon.displayWarningConfirm(new string(LibWrapper.getErrorMessage(1057))))
                {
                    return;
                }
            }
            else if (m_p_cRestoreManagement != null && m_p_cRestoreManagement.checkRestoreExec())
            {
                if (!VELRINIXCommon.displayWarningConfirm(new string(LibWrapper.getErrorMessage(1062))))
                {
                    return;
                }
            }
            else
            {
                if (!VELRINIXCommon.displayConfirm("ログアウトしますか？\n"))
                {
                    return;
                }
            }
            // After confirmation, both managers cancel all work, whether running or not, before
            // asyncLogout.
            if (null != m_p_cBackupManagement)
            {
                m_p_cBackupManagement.cancelBackupAll();
            }
            if (null != m_p_cRestoreManagement)
            {
                m_p_cRestoreManagement.cancelRestoreAll();
            }
            asyncLogout();
        }
        #endregion

        #region キー操作
        public void lvFileList_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete depends on tmiDelete.Enabled as last set by the menu code, while F2, Ctrl+C
            // and Ctrl+X only check the selection count and Ctrl+V always calls the paste handler.
            if (Keys.Delete == e.KeyCode)
            {
                if (tmiDelete.Enabled && 0 < lvFileList.SelectedItems.Count) { tmiDelete_Click(sender, e); }
            }
            else if (Keys.F2 == e.KeyCode)
            {
                if (1 == lvFileList.SelectedItems.Count) { tmiRename_Click(sender, e); }
            }
            else if (Keys.F5 == e.KeyCode)
            {
                btnReload_Click(sender, e);
            }
            else if (e.Control && Keys.A == e.KeyCode)
            {
                allSelectedFileList(lvFileList);
            }
            else if (e.Control && Keys.C == e.KeyCode)
            {
                if (0 < lvFileList.SelectedItems.Count) { tmiCopy_Click(sender, e); }
            }
            else if (e.Control && Keys.X == e.KeyCode)
            {
                if (0 < lvFileList.SelectedItems.Count) { tmiCut_Click(sender, e); }
            }
            else if (e.Control && Keys.V == e.KeyCode)
            {
                tmiPaste_Click(sender, e);
            }
            else if (Keys.Return == e.KeyCode)
            {
                openSelectedItem();
            }
        }

        public void trvOnlineStorage_KeyDown(object sender, KeyEventArgs e)
        {
            treeKeyDown(trvOnlineStorage, e);
        }

        public void trvSecuritySpace_KeyDown(object sender, KeyEventArgs e)
        {
            treeKeyDown(trvSecuritySpace, e);
        }

        private void treeKeyDown(VELRINIXTreeView treeView, KeyEventArgs e)
        {
            if (!e.Control || null == treeView.SelectedNode)
            {
                return;
            }
            // The right-click node and menu are rebuilt for the selected node, so Ctrl+C/X/V
            // follow the same Enabled rules as the tree's right-click menu.
            treeView.setRightClickNode((VELRINIXTreeNode)treeView.SelectedNode);
            makeTreeRightClickMenu(treeView, (VELRINIXTreeNode)treeView.SelectedNode, cmsTreeRightClickMenu, tmiTreeCopy, tmiTreeCut, tmiTreePaste);
            if (Keys.C == e.KeyCode && tmiTreeCopy.Enabled) { tmiTreeCopy_Click(treeView, e); }
            else if (Keys.X == e.KeyCode && tmiTreeCut.Enabled) { tmiTreeCut_Click(treeView, e); }
            else if (Keys.V == e.KeyCode && tmiTreePaste.Enabled) { tmiTreePaste_Click(treeView, e); }
        }

        /// <summary>
        /// ダブルクリック：フォルダなら開き、ファイルならプレビュー（詳細）を開く
        /// </summary>
        public void lvFileList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                openSelectedItem();
            }
        }

        private void openSelectedItem()
        {
            // Enter and double-click act only when exactly one item is selected.
            if (1 != lvFileList.SelectedItems.Count)
            {
                return;
            }
            FileData* p_cFileData = ((VELRINIXListViewItem)lvFileList.SelectedItems[0]).getFileData();
            int iErrorCode;
            // Type '1' is entered as a folder from page 1 in API mode 1; any other type is
            // previewed.
            if ('1' == Module1.getFileType_FileData(p_cFileData))
            {
                m_iFileListApiMode = 1;
                m_lCurrentPage = 1;
                iErrorCode = asyncFileList(p_cFileData, true);
            }
            else
            {
                iErrorCode = previewInFileList(lvFileList);
            }
            if (0 != iErrorCode)
            {
                handleErrorCode(iErrorCode);
            }
        }

        public void lvFileList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // 選択中の項目数とファイルサイズの合計をステータスに表示する（デザイナの「○○項目を選択　サイズ：○○」）
            long llSize = 0;
            foreach (ListViewItem item in lvFileList.SelectedItems)
            {
                llSize += ((VELRINIXListViewItem)item).getFileData()->m_llFileSize;
            }
            lblStatus.Text = (0 < lvFileList.SelectedItems.Count) ? (lvFileList.SelectedItems.Count + "項目を選択　サイズ：" + llSize.ToString("#,0")) : "";
        }
        #endregion

        #region ドラッグ＆ドロップ
        /// <summary>
        /// 一覧からのドラッグ開始：選択アイテムを移動元として控え、ドラッグを始める
        /// </summary>
        public void lvFileList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Nothing is dragged without a selection or a current folder, because the current
            // folder becomes the source parent.
            if (0 >= lvFileList.SelectedItems.Count || Module1.isNull_FileData(m_p_cFileListFileData))
            {
                return;
            }
            object[] items = new object[lvFileList.SelectedItems.Count];
            for (int i = 0; i < items.Length; i++)
            {
                // Clones are dragged instead of the list's own items, and the FileData pointer is
                // set on each clone explicitly.
                items[i] = lvFileList.SelectedItems[i].Clone();
                ((VELRINIXListViewItem)items[i]).setFileData(((VELRINIXListViewItem)lvFileList.SelectedItems[i]).getFileData());
            }
            startItemDrag(items, m_p_cFileListFileData, 3);
        }

        public void trvOnlineStorage_ItemDrag(object sender, ItemDragEventArgs e)
        {
            treeItemDrag((VELRINIXTreeView)sender, e, 1);
        }

        public void trvSecuritySpace_ItemDrag(object sender, ItemDragEventArgs e)
        {
            treeItemDrag((VELRINIXTreeView)sender, e, 2);
        }

        private void treeItemDrag(VELRINIXTreeView treeView, ItemDragEventArgs e, int iSourceControl)
        {
            // Only nodes at least two levels below the top, with non-virtual FileData and a parent
            // VELRINIXTreeNode that has FileData, can be dragged. For example, a folder under My
            // Folder can be dragged, but My Folder itself cannot.
            VELRINIXTreeNode node = e.Item as VELRINIXTreeNode;
            // ルートフォルダ・仮想ノードはドラッグできない
            if (null == node || null == node.getFileData() || Module1.isVirtual_FileData(node.getFileData()) ||
                null == node.Parent || null == node.Parent.Parent || !(node.Parent is VELRINIXTreeNode))
            {
                return;
            }
            VELRINIXTreeNode parent = (VELRINIXTreeNode)node.Parent;
            if (null == parent.getFileData())
            {
                return;
            }
            VELRINIXTreeNode clone = (VELRINIXTreeNode)node.Clone();
            clone.setFileData(node.getFileData());
            startItemDrag(new object[] { clone }, parent.getFileData(), iSourceControl);
        }

        private void startItemDrag(object[] items, FileData* p_cParentFileData, int iSourceControl)
        {
            // These fields are read by the DragOver and drop handlers: m_dropItems marks an
            // internal drag, and the source parent is set into m_p_cSourceParentFileData.
            m_dropItems = items;
            m_iSourceControl = iSourceControl;
            Module1.setFileData_FileData(m_p_cSourceParentFileData, p_cParentFileData);
            m_bDataFormatsFileDrop = false;
            // DoDragDrop returns only when the drag ends, and it offers Move only.
            DoDragDrop(items, DragDropEffects.Move);
        }

        /// <summary>
        /// 一覧上のドラッグ：PCのファイルはコピー、内部のアイテムは移動。カーソル下のフォルダを選択する
        /// </summary>
        public void lvFileList_DragOver(object sender, DragEventArgs e)
        {
            // Files from outside (FileDrop) are copied, an internal drag moves, and anything else
            // is refused before the selection changes.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (null != m_dropItems)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            Point pt = lvFileList.PointToClient(new Point(e.X, e.Y));
            ListViewItem item = lvFileList.GetItemAt(pt.X, pt.Y);
            // Hovering over a folder selects only that folder as the drop target. Elsewhere the
            // selection is cleared, except during an internal drag over one of the dragged items,
            // which keeps them selected.
            if (null != item && '1' == Module1.getFileType_FileData(((VELRINIXListViewItem)item).getFileData()))
            {
                if (!item.Selected)
                {
                    lvFileList.SelectedItems.Clear();
                    item.Selected = true;
                }
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop) || !isDragged(item))
            {
                lvFileList.SelectedItems.Clear();
            }
        }

        private bool isDragged(ListViewItem item)
        {
            if (null == item || null == m_dropItems)
            {
                return false;
            }
            foreach (object o in m_dropItems)
            {
                VELRINIXListViewItem lvi = o as VELRINIXListViewItem;
                // Items are matched by file id string because m_dropItems holds clones; tree nodes
                // in m_dropItems fail the cast and are skipped.
                if (null != lvi && new string(Module1.getFileId_FileData(lvi.getFileData())) == new string(Module1.getFileId_FileData(((VELRINIXListViewItem)item).getFileData())))
                {
                    return true;
                }
            }
            return false;
        }

        public void trvOnlineStorage_DragOver(object sender, DragEventArgs e)
        {
            treeDragOver((VELRINIXTreeView)sender, e);
        }

        public void trvSecuritySpace_DragOver(object sender, DragEventArgs e)
        {
            treeDragOver((VELRINIXTreeView)sender, e);
        }

        private void treeDragOver(VELRINIXTreeView treeView, DragEventArgs e)
        {
            Point pt = treeView.PointToClient(new Point(e.X, e.Y));
            VELRINIXTreeNode node = treeView.GetNodeAt(pt) as VELRINIXTreeNode;
            // A node without FileData, such as the top node, or one with virtual FileData refuses
            // the drop.
            if (null == node || null == node.getFileData() || Module1.isVirtual_FileData(node.getFileData()))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy
                : (null != m_dropItems ? DragDropEffects.Move : DragDropEffects.None);
            // DragEnterで選択処理を止めているので、ドロップ先として選択するだけになる
            if (treeView.SelectedNode != node)
            {
                treeView.SelectedNode = node;
            }
        }
        #endregion
    }
}
