/*
 * Runs the folder window's server calls on BackgroundWorker threads. Each public async entry point
 * checks its inputs and whether its worker is busy, copies what the job needs (session id, file
 * ids, cloned FileData pointers) into an argument array, and starts the worker. The DoWork
 * handlers make blocking storage requests and turn each response item into a native FileData by
 * reflecting over the response object. They pass lists or pointers to ProgressChanged, which runs
 * on the UI thread and rebuilds the list view, tree nodes or breadcrumb. Native memory travels
 * with the argument or progress state; a sender clears its local slot after handing it on so its
 * finally block does not free it twice. Failed result codes travel as exception messages holding
 * the decimal code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;

namespace VELRINIX
{
    /// <summary>
    /// The folder list's server jobs: the async* overrides start a worker, its DoWork calls the
    /// storage service and throws the result code as its message on an error (the completion
    /// handlers read it back), its ProgressChanged updates the window on the UI thread.
    /// </summary>
    public unsafe partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState
    {
        /// <summary>1ページの表示件数</summary>
        private const int FILE_LIST_LIMIT = 100;

        #region 共通
        /// <summary>
        /// Returns null when no connection settings are held. The async entry points call this on
        /// the UI thread and put the string into the worker arguments, so a worker uses the session
        /// as it was when its job started.
        /// </summary>
        private string getSessionId()
        {
            return (null == m_p_cConnectSettings) ? null : Module1.str(Module1.getjsessionid(m_p_cConnectSettings));
        }

        /// <summary>結果コードが0以外なら、その値をメッセージとする例外で処理を終える（完了イベントが表示する）</summary>
        private static void check(CRequestResult rr)
        {
            // ResultCode turns the request result into an int, and zero means success. Any other
            // value ends the calling worker with an exception whose message is that number in
            // decimal. For example, a result of 1210 becomes the message "1210", which the
            // completion handlers convert back.
            int iCode = VELRINIXCmd.CmdUtil.ResultCode(rr);
            if (0 != iCode)
            {
                throw new Exception(Convert.ToString(iCode));
            }
        }

        /// <summary>
        /// Looks up a public property by name through reflection on the runtime type, so one reader
        /// serves the differently typed response classes. A null object and a missing property both
        /// give null, which lets calls chain: prop(prop(root, "Folders"), "Folder") is null if
        /// either level is absent.
        /// </summary>
        private static object prop(object o, string sName)
        {
            PropertyInfo pi = (null == o) ? null : o.GetType().GetProperty(sName);
            return (null == pi) ? null : pi.GetValue(o, null);
        }

        /// <summary>
        /// Converts any found value with Convert.ToString and leaves null as null. Callers that
        /// compare the result with "1" therefore treat a missing property as false.
        /// </summary>
        private static string sprop(object o, string sName)
        {
            object v = prop(o, sName);
            return (null == v) ? null : Convert.ToString(v);
        }

        /// <summary>
        /// Takes the first character of the property's text, or '\0' when it is missing or empty.
        /// For example, a value "3" gives '3' and a value "12" gives '1'.
        /// </summary>
        private static char cprop(object o, string sName)
        {
            string s = sprop(o, sName);
            return string.IsNullOrEmpty(s) ? '\0' : s[0];
        }

        /// <summary>
        /// 一覧・検索・ファイル情報の応答の1件（フォルダまたはファイル）から FileData を作る。
        /// 種別（m_chFileType）は '1' フォルダ、'2' ファイル。m_chKind はサーバのファイル種別。
        /// </summary>
        internal static FileData* toFileData(object o, bool bFolder)
        {
            // Allocates a new FileData that the caller then owns. Each string field is filled from
            // the response property of the matching name; a missing property passes null to
            // Module1.set.
            FileData* p = newFileData();
            Module1.set(ref p->fileId, sprop(o, "FileId"));
            Module1.set(ref p->m_sAccountId, sprop(o, "AccountId"));
            Module1.set(ref p->m_sFilePath, sprop(o, "FilePath"));
            Module1.set(ref p->m_sFileIdPath, sprop(o, "FileIdPath"));
            Module1.set(ref p->m_sFilePathWithNickname, sprop(o, "FilePathWithNickname"));
            // For a folder the name is FolderName, falling back to FileName when the response has
            // none. For a file both lookups read FileName.
            Module1.set(ref p->m_sName, sprop(o, bFolder ? "FolderName" : "FileName") ?? sprop(o, "FileName"));
            Module1.set(ref p->m_sSaveTime, sprop(o, "SaveTime"));
            Module1.set(ref p->m_sModifiedTime, sprop(o, "ModifiedTime"));
            Module1.set(ref p->m_sExtension, sprop(o, "Extension"));
            Module1.set(ref p->m_sThumbUrl, sprop(o, "ThumbUrl"));
            Module1.set(ref p->m_sPreviewUrl, sprop(o, "PreviewUrl"));
            Module1.set(ref p->m_sNickname, sprop(o, "Nickname"));
            Module1.set(ref p->m_sLoginId, sprop(o, "LoginId"));
            Module1.set(ref p->m_sAutoDeleteDate, sprop(o, "AutoDeleteDate"));
            // A missing FileSize becomes 0; a present one goes through Convert.ToInt64, so it must
            // be numeric.
            object size = prop(o, "FileSize");
            p->m_llFileSize = (null == size) ? 0 : Convert.ToInt64(size);
            // The '1'/'2' type comes from the caller's bFolder argument, not from the response.
            // The server's own file type goes to m_chKind instead.
            p->m_chFileType = bFolder ? '1' : '2';
            p->m_chKind = cprop(o, "FileType");
            p->m_chParentFileType = cprop(o, "ParentFileType");
            p->m_chStorageFolder = cprop(o, "StorageFolder");
            p->m_chStorageSubFolder = cprop(o, "StorageSubFolder");
            p->m_chAutoDeleteState = cprop(o, "AutoDeleteState");
            p->m_chShareStatus = cprop(o, "ShareStatus");
            // Each flag is true only for the exact text "1"; an absent or empty property, or any
            // other value, gives false.
            p->m_bViewOnly = "1" == sprop(o, "ViewOnly");
            p->m_bExclusion = "1" == sprop(o, "Exclusion");
            p->m_bOfficeSupportFile = "1" == sprop(o, "OfficeSupportFile");
            p->m_bPreviewSupportFile = "1" == sprop(o, "PreviewSupportFile");
            p->m_bAutoDeletePropriety = "1" == sprop(o, "AutoDeletePropriety");
            p->m_bAutoDelete = "1" == sprop(o, "AutoDelete");
            // storage_folder 3 はセキュリティ領域。そこに入れるファイルにはタグを付けない（一覧種別 '5'）
            p->m_bSecuritySpace = '3' == p->m_chStorageFolder;
            p->m_chListType = p->m_bSecuritySpace ? '5' : '1';
            return p;
        }

        /// <summary>応答のフォルダ群・ファイル群（Folders.Folder / Files.File）を一覧に加える</summary>
        private static void addItems(object root, FileList* p_cList, bool bFolders, bool bFiles)
        {
            if (bFolders)
            {
                // A missing Folders container, a missing inner Folder property or a non-enumerable
                // value all yield null, and that section is skipped without error. Folders are
                // added before files, so a page keeps that order.
                IEnumerable l = prop(prop(root, "Folders"), "Folder") as IEnumerable;
                if (null != l)
                {
                    foreach (object o in l) { addOne(p_cList, toFileData(o, true)); }
                }
            }
            if (bFiles)
            {
                IEnumerable l = prop(prop(root, "Files"), "File") as IEnumerable;
                if (null != l)
                {
                    foreach (object o in l) { addOne(p_cList, toFileData(o, false)); }
                }
            }
        }

        /// <summary>
        /// Takes over the FileData that toFileData allocated.
        /// </summary>
        private static void addOne(FileList* p_cList, FileData* p)
        {
            // After add_FileList the passed FileData is cleared and released here, so callers must
            // not use that pointer again.
            Module1.add_FileList(p_cList, p);
            Module1.clear_FileData(p);
            Module1.delete(p);
        }

        /// <summary>
        /// Copies the caller's FileData into a new allocation so a worker can read it after the
        /// UI-side object changes or is removed. Every clone must reach freeArg, on whichever
        /// thread finishes with it.
        /// </summary>
        private static IntPtr cloneArg(FileData* p)
        {
            FileData* c = newFileData();
            Module1.copy_FileData(c, p);
            return new IntPtr(c);
        }

        private static void freeArg(IntPtr p)
        {
            // IntPtr.Zero is ignored. This lets finally blocks call freeArg after ownership was
            // handed on and the local slot was cleared.
            if (IntPtr.Zero != p)
            {
                Module1.clear_FileData((FileData*)p);
                Module1.delete((void*)p);
            }
        }

        /// <summary>
        /// Accepts either a tree node or a list-view item, because items for rename, delete, move
        /// and copy can come from either control. Any other object, including null, gives null.
        /// </summary>
        private static FileData* itemFileData(object item)
        {
            if (item is VELRINIXTreeNode) { return ((VELRINIXTreeNode)item).getFileData(); }
            if (item is VELRINIXListViewItem) { return ((VELRINIXListViewItem)item).getFileData(); }
            return null;
        }

        private static string itemFileId(object item)
        {
            FileData* p = itemFileData(item);
            // Gives null when the item has no FileData or no id. The batch workers skip null ids,
            // so such items drop out of a batch without an error.
            return (null == p || null == p->fileId) ? null : new string(p->fileId);
        }

        /// <summary>ファイルIDからファイル情報を取得する（オンラインストレージ、無ければセキュリティ領域）</summary>
        private static FileData* getFileInfo(string sSessionId, string sFileId)
        {
            // Tries the online-storage request first. It counts as found only when the result code
            // is zero and data came back; otherwise the same id is looked up as a security-space
            // file.
            CInterfaceGetFile cGet = new CInterfaceGetFile();
            cGet.SessionId = sSessionId;
            cGet.FileId = sFileId;
            CRequestResult rr = cGet.SyncRequest();
            if (0 == VELRINIXCmd.CmdUtil.ResultCode(rr) && null != rr.XmlData)
            {
                object file = prop(rr.XmlData, "File");
                // An item counts as a folder when FolderFlg is "1" or a FolderName is present.
                return toFileData(file, "1" == sprop(file, "FolderFlg") || null != sprop(file, "FolderName"));
            }
            CInterfaceSecuritybackupFile cSec = new CInterfaceSecuritybackupFile();
            cSec.SessionId = sSessionId;
            cSec.FileId = sFileId;
            CRequestResult rr2 = cSec.SyncRequest();
            // Only the fallback request's failure is thrown; the first request's code is discarded
            // once the fallback runs.
            check(rr2);
            object file2 = prop(rr2.XmlData, "File");
            FileData* p = toFileData(file2, "1" == sprop(file2, "FolderFlg") || null != sprop(file2, "FolderName"));
            // Marked as security space here explicitly, because toFileData sets that flag only
            // from the StorageFolder value.
            p->m_bSecuritySpace = true;
            p->m_chListType = '5';
            return p;
        }
        #endregion

        #region ファイル一覧
        /// <summary>
        /// A null id is ignored and 0 is returned, as on every path here. IntPtr.Zero tells the
        /// worker to fetch the folder's FileData itself through getFileInfo.
        /// </summary>
        public override int asyncFileList(char* pa_chFileId, bool bAddHistoryFlg, int iNewDispMode)
        {
            if (null == pa_chFileId)
            {
                return 0;
            }
            return startFileList(IntPtr.Zero, new string(pa_chFileId), bAddHistoryFlg, iNewDispMode);
        }

        public override int asyncFileList(FileData* p_cFileData, bool bAddHistoryFlg, int iNewDispMode)
        {
            if (Module1.isNull_FileData(p_cFileData))
            {
                return 0;
            }
            // The FileData is cloned so the worker owns its own copy; startFileList frees that
            // clone if the worker is already running.
            return startFileList(cloneArg(p_cFileData), new string(p_cFileData->fileId), bAddHistoryFlg, iNewDispMode);
        }

        private int startFileList(IntPtr pFolder, string sFileId, bool bAddHistoryFlg, int iNewDispMode)
        {
            // Only one listing runs at a time. A request made while the worker is busy is dropped,
            // not queued, and its clone is freed here.
            if (bwFileList.IsBusy)
            {
                freeArg(pFolder);
                return 0;
            }
            adjustRetrieving();
            dispRetrieving(trvOnlineStorage, trvSecuritySpace, lvFileList, txtSearch, pnlSearch, scHeader, slcBody, slcFooter, pnlRetrieving);
            // bwFileList_DoWork reads this array by index: 0 folder pointer, 1 id, 2 history flag,
            // 3 display mode, 4 API mode, 5 page, 6 sort, 7 order, 8 search text, 9 session. The
            // control and field values are read here on the UI thread, so the worker never touches
            // the controls.
            object[] argument = { pFolder, sFileId, bAddHistoryFlg, iNewDispMode, m_iFileListApiMode, m_lCurrentPage,
                                  m_sSort, m_sOrder, txtSearch.Text, getSessionId() };
            bwFileList.RunWorkerAsync(argument);
            return 0;
        }

        /// <summary>
        /// フォルダ一覧（モード1）または名前検索（モード2、表示中のフォルダ配下）の1ページを取得する。
        /// 結果は進捗通知 {0, 表示フォルダ, 一覧, 全件数, 履歴追加, 表示モード} で画面に渡す。
        /// </summary>
        public void bwFileList_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            IntPtr pFolder = (IntPtr)arg[0];
            string sFileId = (string)arg[1];
            int iMode = (int)arg[4];
            // Page numbers below 1 are treated as 1, so the offset is never negative. For example,
            // page 3 gives an offset of (3 - 1) * 100 = 200.
            int iPage = Math.Max(1, (int)arg[5]);
            string sSort = (string)arg[6], sOrder = (string)arg[7], sKeyword = (string)arg[8], sSessionId = (string)arg[9];
            FileList* p_cList = newFileList();
            try
            {
                if (IntPtr.Zero == pFolder)
                {
                    // When the job started with only an id, the folder's FileData is fetched here.
                    // From then on this method owns it like a clone: the finally block frees it
                    // unless it was handed to the UI thread.
                    pFolder = new IntPtr(getFileInfo(sSessionId, sFileId));
                }
                FileData* p_cFolder = (FileData*)pFolder;
                // An unknown or empty sort name falls back to Name, and any order other than
                // "desc" is ascending.
                SortBy eSort = "save_time" == sSort ? SortBy.SaveTime : "modified_time" == sSort ? SortBy.ModifiedTime : "extension" == sSort ? SortBy.Extension : SortBy.Name;
                OrderBy eOrder = "desc" == sOrder ? OrderBy.Desc : OrderBy.Asc;
                CRequestResult rr;
                // Mode 2 searches below the shown folder and is checked before the security flag,
                // so a search sends the same request in either area. Otherwise the folder's
                // m_bSecuritySpace chooses between the security listing and the online listing.
                if (2 == iMode)
                {
                    CInterfaceFileSearch cSearch = new CInterfaceFileSearch();
                    cSearch.SessionId = sSessionId;
                    cSearch.Keyword = sKeyword;
                    cSearch.TargetFolderId = sFileId;
                    cSearch.SortBy = eSort;
                    cSearch.OrderBy = eOrder;
                    cSearch.Limit = FILE_LIST_LIMIT;
                    cSearch.Offset = (iPage - 1) * FILE_LIST_LIMIT;
                    rr = cSearch.SyncRequest();
                }
                else if (p_cFolder->m_bSecuritySpace)
                {
                    CInterfaceGetSecurityFileFolderList cList = new CInterfaceGetSecurityFileFolderList();
                    cList.SessionId = sSessionId;
                    cList.ParentFileId = sFileId;
                    cList.SortBy = eSort;
                    cList.OrderBy = eOrder;
                    cList.Limit = FILE_LIST_LIMIT;
                    cList.Offset = (iPage - 1) * FILE_LIST_LIMIT;
                    rr = cList.SyncRequest();
                }
                else
                {
                    CInterfaceGetFileFolderList cList = new CInterfaceGetFileFolderList();
                    cList.SessionId = sSessionId;
                    cList.ParentFileId = sFileId;
                    cList.SortBy = eSort;
                    cList.OrderBy = eOrder;
                    cList.Limit = FILE_LIST_LIMIT;
                    cList.Offset = (iPage - 1) * FILE_LIST_LIMIT;
                    rr = cList.SyncRequest();
                }
                check(rr);
                addItems(rr.XmlData, p_cList, true, true);
                // Items under a security folder are forced into the security list type, whatever
                // StorageFolder each item reported.
                if (p_cFolder->m_bSecuritySpace)
                {
                    for (int i = 0; i < Module1._get_Size_FileList(p_cList); i++)
                    {
                        Module1.getFileData_FileList(p_cList, i)->m_bSecuritySpace = true;
                        Module1.getFileData_FileList(p_cList, i)->m_chListType = '5';
                    }
                }
                int iAll;
                // The total count comes from a response header. If the header is absent or not an
                // integer, the size of this page is used instead, which is at most 100 and makes
                // the page count 1.
                if (!int.TryParse(Convert.ToString(rr.ResponseHeader["X-VELRINIX-Result-All-Count"]), out iAll))
                {
                    iAll = Module1._get_Size_FileList(p_cList);
                }
                // Cancellation is checked only after the request, so a cancelled job still waits
                // for the server. Its result is then dropped and freed by the finally block. The
                // form's search-sync cancel flag has the same effect as the worker's own flag.
                if (((BackgroundWorker)sender).CancellationPending || m_bSearchSyncOwnerMemberFolderCancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // Progress state by index: 0 tag, 1 folder, 2 list, 3 total count, 4 history flag,
                // 5 display mode, 6 page, 7 API mode, 8 keyword.
                object[] state = { 0, pFolder, new IntPtr(p_cList), iAll, arg[2], arg[3], iPage, iMode, sKeyword };
                // The locals are cleared before reporting, so the finally block leaves the folder
                // and list alone; bwFileList_ProgressChanged frees them.
                pFolder = IntPtr.Zero;
                p_cList = null;
                ((BackgroundWorker)sender).ReportProgress(0, state);
            }
            finally
            {
                // On error or cancellation both the folder and the list are still held here and
                // released; after a hand-off both are already cleared and nothing is freed.
                freeArg(pFolder);
                if (null != p_cList)
                {
                    Module1._Clear0FileList(p_cList);
                    Module1.delete(p_cList);
                }
            }
        }

        /// <summary>取得した一覧を表示し、表示中フォルダ・履歴・ページ・パンくずを更新する</summary>
        public void bwFileList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] state = (object[])e.UserState;
            FileData* p_cFolder = (FileData*)(IntPtr)state[1];
            FileList* p_cList = (FileList*)(IntPtr)state[2];
            try
            {
                // When the form is already disposed nothing is shown, but the finally block still
                // frees the folder and list passed from the worker.
                if (IsDisposed)
                {
                    return;
                }
                int iAll = (int)state[3];
                bool bAddHistoryFlg = (bool)state[4];
                int iNewDispMode = (int)state[5];

                // The shown folder is stored in m_p_cFileListFileData first, because history,
                // breadcrumb and thumbnail loading all read that field afterwards.
                Module1.setFileData_FileData(m_p_cFileListFileData, p_cFolder);
                if (bAddHistoryFlg)
                {
                    addHistory(m_p_cFileListFileData);
                }
                if (1 == iNewDispMode) { lvFileList.View = View.Details; }
                else if (2 == iNewDispMode) { lvFileList.View = View.LargeIcon; }

                // m_aShownFileList keeps the API mode, page and keyword of what is now on screen,
                // in that order.
                m_lCurrentPage = (int)state[6];
                m_aShownFileList = new object[] { state[7], state[6], state[8] };
                // Ceiling division with a minimum of 1. For example, 250 items give (250 + 99) /
                // 100 = 3 pages, 100 items give 1, and 0 items still give 1.
                m_lLastPage = Math.Max(1, (iAll + FILE_LIST_LIMIT - 1) / FILE_LIST_LIMIT);
                txtCurrentPage.Text = m_lCurrentPage.ToString();
                lblLastPage.Text = m_lLastPage.ToString();

                // Filling happens between BeginUpdate and EndUpdate, so the control redraws once
                // per page rather than once per item. Each old item is disposed before the
                // collection is cleared.
                lvFileList.BeginUpdate();
                foreach (ListViewItem item in lvFileList.Items)
                {
                    ((VELRINIXListViewItem)item).Dispose();
                }
                lvFileList.Items.Clear();
                for (int i = 0; i < Module1._get_Size_FileList(p_cList); i++)
                {
                    addListViewItem(lvFileList, Module1.getFileData_FileList(p_cList, i));
                }
                lvFileList.EndUpdate();
                lblStatus.Text = "";
                dispBreadcrumb();
                hideRetrieving(trvOnlineStorage, trvSecuritySpace, lvFileList, txtSearch, pnlSearch, scHeader, slcBody, slcFooter, pnlRetrieving);

                // 大アイコン表示ではサムネイルを取得する
                if (View.LargeIcon == lvFileList.View)
                {
                    asyncFileListThumb(imlFileListLarge, imlFileListSmall, new string(m_p_cFileListFileData->fileId), m_lCurrentPage, lvFileList.Items);
                }
            }
            finally
            {
                // This runs on every path, including the early return for a disposed form, so the
                // worker's memory is released once the UI has handled it.
                freeArg((IntPtr)state[1]);
                Module1._Clear0FileList(p_cList);
                Module1.delete(p_cList);
            }
        }

        /// <summary>一覧に1件追加する：名前、設定情報、サイズ、保存日時</summary>
        public int addListViewItem(VELRINIXListView listView, FileData* p_cFileData)
        {
            VELRINIXListViewItem item = new VELRINIXListViewItem();
            item.setFileData(p_cFileData);
            bool bFolder = '1' == Module1.getFileType_FileData(p_cFileData);
            string sName = Module1.str(p_cFileData->m_sName) ?? "";
            // The item's Name is the file id and its Text is the display name. The columns after
            // the name are the settings marks, the size, the save time, an empty column and the
            // name again.
            item.Name = Module1.str(p_cFileData->fileId);
            item.Text = sName;
            // 設定情報列はFileDataのマーク（共有・自動削除・閲覧制限…）を描画する
            item.SubItems.Add("");
            // Folders show no size. Files use the "#,0" pattern with the current culture's group
            // separator, for example 1234567 shown as 1,234,567.
            item.SubItems.Add(bFolder ? "" : p_cFileData->m_llFileSize.ToString("#,0"));
            item.SubItems.Add(Module1.str(p_cFileData->m_sSaveTime) ?? "");
            item.SubItems.Add("");
            item.SubItems.Add(sName);
            // A folder picks its icon from the server kind, and a file picks its icon from the
            // extension.
            item.ImageKey = bFolder ? folderImageKey(p_cFileData) : fileImageKey(Module1.str(p_cFileData->m_sExtension));
            listView.Items.Add(item);
            return 0;
        }

        private static string folderImageKey(FileData* p)
        {
            // Any unlisted kind, including the '\0' produced when FileType is missing, uses the
            // plain "dir" key.
            switch (p->m_chKind)
            {
                case '1': return "dir_my";
                case '2': return "dir_group";
                case 'd': return "dir_sync";
                case '3': return "dir_device";
                default: return "dir";
            }
        }

        private static string fileImageKey(string sExt)
        {
            // Matching ignores case, and null is treated as no extension. For example, "JPG" gives
            // "image", while a null or unknown extension gives "file".
            switch ((sExt ?? "").ToLowerInvariant())
            {
                case "jpg": case "jpeg": case "png": case "gif": case "bmp": return "image";
                case "doc": case "docx": return "word";
                case "xls": case "xlsx": return "excel";
                case "ppt": case "pptx": return "powerpoint";
                case "pdf": return "pdf";
                case "mp3": case "wav": case "wma": return "sound";
                case "mp4": case "avi": case "mov": case "wmv": return "movie";
                default: return "file";
            }
        }

        /// <summary>パンくず：表示中フォルダのパス（最大5階層をリンク、最後は表示名）</summary>
        private void dispBreadcrumb()
        {
            // All breadcrumb controls are reset first, so a path with no names leaves the bar
            // empty after the early return below.
            initPankuzu(lblBreadcrumbParent, ttBreadcrumbParent, flpBreadcrumb,
                picBreadcrumb1, lblBreadcrumb1, ttBreadcrumb1, picBreadcrumb2, lblBreadcrumb2, ttBreadcrumb2,
                picBreadcrumb3, lblBreadcrumb3, ttBreadcrumb3, picBreadcrumb4, lblBreadcrumb4, ttBreadcrumb4,
                picBreadcrumb5, lblBreadcrumb5, ttBreadcrumb5, picBreadcrumb6, lblBreadcrumb6, ttBreadcrumb6);
            // The display path comes from the client-path conversion, and the ids come from
            // m_sFileIdPath. Both are split on '/' with empty parts dropped, so leading or doubled
            // slashes add no crumbs.
            string sPath = VELRINIXCommon.convertFilePathToClientPath(m_p_cFileListFileData, m_p_cLoginData, m_p_cAutobackupfolderList, m_p_cManualbackupfolderList)[0];
            string[] asNames = sPath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string[] asIds = (null == m_p_cFileListFileData->m_sFileIdPath) ? new string[0]
                : new string(m_p_cFileListFileData->m_sFileIdPath).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (0 == asNames.Length)
            {
                return;
            }
            VELRINIXLinkLabel[] aLinks = { lblBreadcrumb1, lblBreadcrumb2, lblBreadcrumb3, lblBreadcrumb4, lblBreadcrumb5 };
            PictureBox[] aPics = { picBreadcrumb1, picBreadcrumb2, picBreadcrumb3, picBreadcrumb4, picBreadcrumb5, picBreadcrumb6 };
            ToolTip[] aTips = { ttBreadcrumb1, ttBreadcrumb2, ttBreadcrumb3, ttBreadcrumb4, ttBreadcrumb5 };
            // Only the last six names fit: five links plus the final label. For example, 8 names
            // give iFirst = 8 - 1 - 5 = 2, so names 2 to 6 fill the links and name 7 fills the
            // final label. Names 0 and 1 collapse into the "…" label, whose tooltip holds the full
            // path.
            int iFirst = Math.Max(0, asNames.Length - 1 - aLinks.Length);
            if (0 < iFirst)
            {
                lblBreadcrumbParent.Text = "…";
                ttBreadcrumbParent.SetToolTip(lblBreadcrumbParent, sPath);
            }
            int iLink = 0;
            for (int i = iFirst; i < asNames.Length - 1; i++, iLink++)
            {
                aLinks[iLink].Text = asNames[i];
                aTips[iLink].SetToolTip(aLinks[iLink], asNames[i]);
                // IDの並びは名前の並びの末尾に揃える（仮想ノードの名前はIDを持たない）
                int iId = asIds.Length - (asNames.Length - i);
                // For example, with 8 names and 6 ids, name 2 maps to id 6 - (8 - 2) = 0. A name
                // whose index comes out negative has no id, and its link is disabled.
                if (0 <= iId)
                {
                    // The id is copied into a native string only for setFileId and released right
                    // after that call.
                    char* p_chId = Module1.dup(asIds[iId]);
                    aLinks[iLink].setFileId(p_chId);
                    Module1.delete(p_chId);
                }
                aLinks[iLink].setLinkEnabled(0 <= iId);
                aLinks[iLink].Visible = true;
                // The separator picture before a link is shown, except before the very first crumb
                // when nothing was collapsed into "…".
                aPics[iLink].Visible = 0 < iLink || 0 < iFirst;
            }
            lblBreadcrumb6.Text = asNames[asNames.Length - 1];
            ttBreadcrumb6.SetToolTip(lblBreadcrumb6, asNames[asNames.Length - 1]);
            lblBreadcrumb6.Visible = true;
            // The separator before the final label is shown only when at least one link precedes
            // it. aPics has six entries, so iLink = 5 is still a valid index.
            aPics[iLink].Visible = 0 < iLink;
        }
        #endregion

        #region ツリーの展開（フォルダ一覧）
        /// <summary>
        /// Both tree entry points share startTreeFolderList. The flag only chooses which completion
        /// handler the new worker gets; the request type comes from the node's own
        /// m_bSecuritySpace.
        /// </summary>
        public override void asyncOnlineStorageFolderList(VELRINIXTreeNode treeNode)
        {
            startTreeFolderList(treeNode, false);
        }

        public override void asyncSecuritySpaceFolderList(VELRINIXTreeNode treeNode)
        {
            startTreeFolderList(treeNode, true);
        }

        private void startTreeFolderList(VELRINIXTreeNode treeNode, bool bSecurity)
        {
            if (null == treeNode || Module1.isNull_FileData(treeNode.getFileData()))
            {
                return;
            }
            // A new worker is created per expansion, so several folders can load at once, and each
            // completion handler is attached only to its own worker.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(bwTreeFolderList_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(bwTreeFolderList_ProgressChanged);
            if (bSecurity)
            {
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwSecuritySpaceFolderList_RunWorkerCompleted);
            }
            else
            {
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwOnlineStorageFolderList_RunWorkerCompleted);
            }
            // 呼び出し元がローディングアイコンを表示している（完了時に戻す）
            worker.RunWorkerAsync(new object[] { treeNode, new string(treeNode.getFileData()->fileId), treeNode.getFileData()->m_bSecuritySpace, getSessionId() });
        }

        /// <summary>展開するフォルダの配下のフォルダ（全ページ）を取得する</summary>
        private void bwTreeFolderList_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            string sFileId = (string)arg[1];
            bool bSecurity = (bool)arg[2];
            FileList* p_cList = newFileList();
            try
            {
                // Pages through the child folders (Kind is Folder) until a page adds fewer than
                // 100 entries. A folder with exactly 100 child folders therefore costs one more
                // request that returns none.
                for (int iOffset = 0; ; iOffset += FILE_LIST_LIMIT)
                {
                    CRequestResult rr;
                    if (bSecurity)
                    {
                        CInterfaceGetSecurityFileFolderList c = new CInterfaceGetSecurityFileFolderList();
                        c.SessionId = (string)arg[3]; c.ParentFileId = sFileId; c.Kind = Kind.Folder; c.Limit = FILE_LIST_LIMIT; c.Offset = iOffset;
                        rr = c.SyncRequest();
                    }
                    else
                    {
                        CInterfaceGetFileFolderList c = new CInterfaceGetFileFolderList();
                        c.SessionId = (string)arg[3]; c.ParentFileId = sFileId; c.Kind = Kind.Folder; c.Limit = FILE_LIST_LIMIT; c.Offset = iOffset;
                        rr = c.SyncRequest();
                    }
                    check(rr);
                    int iBefore = Module1._get_Size_FileList(p_cList);
                    addItems(rr.XmlData, p_cList, true, false);
                    if (Module1._get_Size_FileList(p_cList) - iBefore < FILE_LIST_LIMIT)
                    {
                        break;
                    }
                }
                // Security results are tagged only after all pages are in, as in the file list.
                for (int i = 0; i < Module1._get_Size_FileList(p_cList); i++)
                {
                    if (bSecurity) { Module1.getFileData_FileList(p_cList, i)->m_bSecuritySpace = true; Module1.getFileData_FileList(p_cList, i)->m_chListType = '5'; }
                }
                ((BackgroundWorker)sender).ReportProgress(0, new object[] { arg[0], new IntPtr(p_cList) });
                // Cleared after reporting, so the list now belongs to
                // bwTreeFolderList_ProgressChanged and the finally block does not free it.
                p_cList = null;
            }
            finally
            {
                // The finally block reports -1 on success and on failure alike, after any list
                // report. This way the node's loading icon is removed even when a request throws.
                if (null != p_cList)
                {
                    Module1._Clear0FileList(p_cList);
                    Module1.delete(p_cList);
                }
                ((BackgroundWorker)sender).ReportProgress(-1, new object[] { arg[0], IntPtr.Zero });
            }
        }

        private void bwTreeFolderList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] state = (object[])e.UserState;
            VELRINIXTreeNode treeNode = (VELRINIXTreeNode)state[0];
            // A -1 report only hides the loading icon; it carries no list to free.
            if (-1 == e.ProgressPercentage)
            {
                if (!IsDisposed) { hideLoadingTreeIcon(treeNode); }
                return;
            }
            FileList* p_cList = (FileList*)(IntPtr)state[1];
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                TreeView treeView = treeNode.TreeView;
                bool bOnline = treeView == trvOnlineStorage;
                // The flag for the tree being rebuilt stays true while its nodes are replaced and
                // the node is expanded, and it is reset afterwards.
                if (bOnline) { m_bOnlineStorageTreeNoProcessing = true; } else { m_bSecuritySpaceTreeNoProcessing = true; }
                // The existing children, including the "..." placeholder, are replaced as a whole.
                treeNode.Nodes.Clear();
                treeNode.setChildDummyFlg(false);
                for (int i = 0; i < Module1._get_Size_FileList(p_cList); i++)
                {
                    FileData* p = Module1.getFileData_FileList(p_cList, i);
                    VELRINIXTreeNode node = new VELRINIXTreeNode();
                    node.Name = "addTreeNode1";
                    node.Text = Module1.str(p->m_sName);
                    node.ToolTipText = node.Text;
                    node.ImageKey = folderImageKey(p);
                    node.SelectedImageKey = node.ImageKey;
                    node.setFileData(p);
                    // Each new child gets a "..." placeholder and its dummy flag, so it shows as
                    // expandable before its own children are fetched.
                    node.Nodes.Add("...");
                    node.setChildDummyFlg(true);
                    treeNode.Nodes.Add(node);
                }
                treeNode.Expand();
                if (bOnline) { m_bOnlineStorageTreeNoProcessing = false; } else { m_bSecuritySpaceTreeNoProcessing = false; }
            }
            finally
            {
                Module1._Clear0FileList(p_cList);
                Module1.delete(p_cList);
            }
        }

        /// <summary>
        /// セキュリティ領域のバックアップフォルダ一覧：手動（引数 "1"）は各アカウントの【手動バックアップ】配下の
        /// 利用者フォルダ、自動（"2"）はセキュリティフォルダ直下の【手動バックアップ】以外の端末フォルダ。
        /// 結果はフォームの一覧（m_p_cManual/AutobackupfolderList）に入れ、完了イベントがツリーを作り直す。
        /// </summary>
        public void bwGetManualSecuritySpaceFolders_DoWork(object sender, DoWorkEventArgs e)
        {
            // Manual and automatic mode share one routine; the mode comes from arg[0], not from
            // which handler ran.
            getSecuritySpaceFolders((BackgroundWorker)sender, e);
        }

        public void bwGetAutoSecuritySpaceFolders_DoWork(object sender, DoWorkEventArgs e)
        {
            getSecuritySpaceFolders((BackgroundWorker)sender, e);
        }

        private void getSecuritySpaceFolders(BackgroundWorker worker, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            // Argument layout: 0 is the mode "1" or "2", 2 the tree node, 3 a FileData pointer
            // freed with freeArg, and any later IntPtr slots are blocks freed with FreeHGlobal.
            bool bManual = "1" == (string)arg[0];
            VELRINIXTreeNode treeNode = (VELRINIXTreeNode)arg[2];
            // Unlike the other workers, this one reads the session on the worker thread.
            string sSessionId = getSessionId();
            FileList* p_cRoots = newFileList();
            FileList* p_cFound = newFileList();
            try
            {
                // No ParentFileId is set, so this request lists the top-level security folders.
                CInterfaceGetSecurityFileFolderList cRoot = new CInterfaceGetSecurityFileFolderList();
                cRoot.SessionId = sSessionId;
                cRoot.Kind = Kind.Folder;
                CRequestResult rr = cRoot.SyncRequest();
                check(rr);
                addItems(rr.XmlData, p_cRoots, true, false);
                for (int i = 0; i < Module1._get_Size_FileList(p_cRoots); i++)
                {
                    FileList* p_cChildren = newFileList();
                    try
                    {
                        securityFolders(sSessionId, new string(Module1.getFileData_FileList(p_cRoots, i)->fileId), p_cChildren);
                        for (int j = 0; j < Module1._get_Size_FileList(p_cChildren); j++)
                        {
                            FileData* p = Module1.getFileData_FileList(p_cChildren, j);
                            // Children of kind '3' are descended into only in manual mode. In
                            // automatic mode every other child is collected instead and retagged
                            // with kind '3'.
                            if ('3' == p->m_chKind)
                            {
                                if (bManual)
                                {
                                    FileList* p_cUsers = newFileList();
                                    securityFolders(sSessionId, new string(p->fileId), p_cUsers);
                                    for (int k = 0; k < Module1._get_Size_FileList(p_cUsers); k++)
                                    {
                                        // Users found this way are marked m_bManualBackupUser
                                        // before they are added to the result.
                                        Module1.getFileData_FileList(p_cUsers, k)->m_bManualBackupUser = true;
                                        Module1.add_FileList(p_cFound, Module1.getFileData_FileList(p_cUsers, k));
                                    }
                                    Module1._Clear0FileList(p_cUsers);
                                    Module1.delete(p_cUsers);
                                }
                            }
                            else if (!bManual)
                            {
                                p->m_chKind = '3';
                                Module1.add_FileList(p_cFound, p);
                            }
                        }
                    }
                    finally
                    {
                        Module1._Clear0FileList(p_cChildren);
                        Module1.delete(p_cChildren);
                    }
                }
                // 一覧を持っていなければ作る（releaseResourcesで解放する）
                if (bManual && null == m_p_cManualbackupfolderList)
                {
                    m_p_cManualbackupfolderList = m_p_cOwnManualbackupfolderList = newFileList();
                }
                if (!bManual && null == m_p_cAutobackupfolderList)
                {
                    m_p_cAutobackupfolderList = m_p_cOwnAutobackupfolderList = newFileList();
                }
                // The results reach the UI only through these form fields; the progress report
                // carries just the tree node.
                Module1.copy_FileList(bManual ? m_p_cManualbackupfolderList : m_p_cAutobackupfolderList, p_cFound);
                lSelectMode = bManual ? 1 : 2;
                bDispMode = true;
            }
            finally
            {
                Module1._Clear0FileList(p_cRoots); Module1.delete(p_cRoots);
                Module1._Clear0FileList(p_cFound); Module1.delete(p_cFound);
                // The pointer slots are freed even when a request threw, so the caller must not
                // free them itself.
                for (int i = 3; i < arg.Length; i++)
                {
                    if (arg[i] is IntPtr && IntPtr.Zero != (IntPtr)arg[i])
                    {
                        if (3 == i) { freeArg((IntPtr)arg[i]); }
                        else { System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)arg[i]); }
                    }
                }
                // The -1 tag and the node are reported on every path, including failures.
                worker.ReportProgress(0, new object[] { -1, treeNode });
            }
        }

        private static void securityFolders(string sSessionId, string sParentId, FileList* p_cList)
        {
            CInterfaceGetSecurityFileFolderList c = new CInterfaceGetSecurityFileFolderList();
            c.SessionId = sSessionId;
            c.ParentFileId = sParentId;
            c.Kind = Kind.Folder;
            // This is one request with a limit of 1000 and no offset, so at most the first 1000
            // child folders are read.
            c.Limit = 1000;
            CRequestResult rr = c.SyncRequest();
            check(rr);
            addItems(rr.XmlData, p_cList, true, false);
            for (int i = 0; i < Module1._get_Size_FileList(p_cList); i++)
            {
                Module1.getFileData_FileList(p_cList, i)->m_bSecuritySpace = true;
                Module1.getFileData_FileList(p_cList, i)->m_chListType = '5';
            }
        }
        #endregion

        #region アップロード
        /// <summary>
        /// PCのファイル・フォルダをアップロードする。フォルダはサーバに作り、ファイルは1件ずつ子ワーカーで送る
        /// （2MiBを超えるファイルは分割して送られる）。同名のファイルは新しい世代になる。
        /// </summary>
        public override int asyncUpload(string[] a_sPathList, FileData* p_cToFileData, string sTags, int iToControl)
        {
            // An empty path list, a missing destination or a running upload makes the call a no-op
            // that still returns 0.
            if (null == a_sPathList || 0 == a_sPathList.Length || Module1.isNull_FileData(p_cToFileData))
            {
                return 0;
            }
            if (bwUpload.IsBusy)
            {
                return 0;
            }
            // The cancel flag and the completed counter are reset before the worker starts,
            // because bwUpload_DoWork waits on that counter.
            m_bUploadCancellationPending = false;
            m_iEachUploadCompletedCount = 0;
            List<string> lstTag = new List<string>();
            if (!string.IsNullOrEmpty(sTags))
            {
                // Tags are split on commas, trimmed, and blank ones dropped. For example, "a, b,,c
                // " gives a, b and c.
                foreach (string t in sTags.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) { if (0 < t.Trim().Length) { lstTag.Add(t.Trim()); } }
            }
            // Argument layout: 0 paths, 1 destination id, 2 tags, 3 target control, 4 session, 5
            // cloned destination FileData that the completion handler refreshes and frees.
            bwUpload.RunWorkerAsync(new object[] { a_sPathList, new string(p_cToFileData->fileId), lstTag, iToControl, getSessionId(), cloneArg(p_cToFileData) });
            return 0;
        }

        public void bwUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            object[] arg = (object[])e.Argument;
            string[] asPath = (string[])arg[0];
            List<string> lstTag = (List<string>)arg[2];
            string sSessionId = (string)arg[4];
            int iStarted = 0;
            try
            {
                // uploadPaths returns how many single-file uploads it handed to the UI thread, and
                // that count is what the finally block waits for.
                iStarted = uploadPaths(worker, asPath, (string)arg[1], lstTag, sSessionId);
            }
            finally
            {
                // 子アップロードの終了を待つ
                while (m_iEachUploadCompletedCount < iStarted)
                {
                    // Polls every 100 ms until m_iEachUploadCompletedCount, which is updated
                    // outside this method, reaches the number started. It also runs after an
                    // exception, so the worker does not complete while child uploads are still
                    // counted as running.
                    System.Threading.Thread.Sleep(100);
                }
                // The argument array becomes the result so the completion handler can reach the
                // cloned destination in slot 5.
                e.Result = arg;
            }
            if (m_bUploadCancellationPending)
            {
                e.Cancel = true;
            }
        }

        private int uploadPaths(BackgroundWorker worker, string[] asPath, string sParentId, List<string> lstTag, string sSessionId)
        {
            int iStarted = 0;
            foreach (string sPath in asPath)
            {
                // Cancellation is checked per entry, including inside the recursion, so no new
                // folder or file starts once it is set.
                if (m_bUploadCancellationPending)
                {
                    break;
                }
                if (Directory.Exists(sPath))
                {
                    CInterfaceCreateFolder cCreate = new CInterfaceCreateFolder();
                    cCreate.SessionId = sSessionId;
                    cCreate.FileId = sParentId;
                    cCreate.FolderName = Path.GetFileName(sPath.TrimEnd(Path.DirectorySeparatorChar));
                    // ExistsFlg is 1 here, whereas creating a folder by hand uses 0. The returned
                    // FileId becomes the parent for this directory's contents.
                    cCreate.ExistsFlg = 1;
                    cCreate.TagList = lstTag;
                    CRequestResult rr = cCreate.SyncRequest();
                    check(rr);
                    string sFolderId = ((CCreateFolder)rr.XmlData).FileId;
                    // Subdirectories come before files, and the walk is depth first, with each
                    // level placed under the folder just created.
                    List<string> lstChild = new List<string>(Directory.GetDirectories(sPath));
                    lstChild.AddRange(Directory.GetFiles(sPath));
                    iStarted += uploadPaths(worker, lstChild.ToArray(), sFolderId, lstTag, sSessionId);
                }
                else if (File.Exists(sPath))
                {
                    // Each file goes to the UI thread with -1 in slot 0, then the path, parent id,
                    // tags, session and a null. bwEachUpload_DoWork reads path, parent id, tags
                    // and session from slots 0 to 3 of its own argument.
                    worker.ReportProgress(0, new object[] { -1, sPath, sParentId, lstTag, sSessionId, null });
                    iStarted++;
                }
            }
            return iStarted;
        }

        public void bwEachUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            // A pending cancel ends a queued single-file upload as cancelled before it sends any
            // request.
            if (m_bUploadCancellationPending)
            {
                e.Cancel = true;
                return;
            }
            object[] arg = (object[])e.Argument;
            CInterfaceUploadFile cUpload = new CInterfaceUploadFile();
            cUpload.FilePath = (string)arg[0];
            cUpload.ParentFileId = (string)arg[1];
            cUpload.Tag = (List<string>)arg[2];
            cUpload.SessionId = (string)arg[3];
            // A failing result code ends this worker, with the code as the exception message.
            check(cUpload.SyncRequest());
        }

        public void bwEachUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>アップロード完了：エラー表示、表示中フォルダなら一覧を更新、フォルダはツリーに加える</summary>
        public void bwUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            if (null != e.Error)
            {
                handleErrorCode(VELRINIXCommon.getErrorCode(e.Error));
            }
            // The result array is read only when the job neither failed nor was cancelled; in the
            // other cases the list is simply reloaded.
            object[] arg = (null == e.Error && !e.Cancelled) ? (object[])e.Result : null;
            if (null != arg)
            {
                FileData* p_cToFileData = (FileData*)(IntPtr)arg[5];
                // The destination was cloned in asyncUpload and is freed after its views are
                // refreshed.
                refreshFolderViews(p_cToFileData);
                freeArg((IntPtr)arg[5]);
            }
            else
            {
                reloadFileList();
            }
        }

        /// <summary>操作先フォルダの表示を更新する：一覧が表示中ならば再取得し、ツリーのノードは再読込の印を付ける</summary>
        private void refreshFolderViews(FileData* p_cFolder)
        {
            if (!Module1.isNull_FileData(p_cFolder))
            {
                // The folder's security flag chooses which tree is updated.
                VELRINIXTreeView treeView = Module1.isSecuritySpace_FileData(p_cFolder) ? trvSecuritySpace : trvOnlineStorage;
                if (0 < treeView.Nodes.Count)
                {
                    string sPath = VELRINIXCommon.convertFilePathToClientPath(p_cFolder, m_p_cLoginData, m_p_cAutobackupfolderList, m_p_cManualbackupfolderList)[0];
                    // The node is searched by client path among the children of the tree's first
                    // root.
                    VELRINIXTreeNode node = VELRINIXTreeView.findNode(treeView.Nodes[0].Nodes, sPath);
                    // An expanded node that is already loaded is fetched again, with its loading
                    // icon shown. A loaded but collapsed node gets its placeholder back and is
                    // collapsed. A node that still holds its placeholder is left alone.
                    if (null != node && !node.getChildDummyFlg() && node.IsExpanded)
                    {
                        dispLoadingTreeIcon(node, new EventHandler(tmrDispLoadingTreeIcon_Tick));
                        if (treeView == trvOnlineStorage) { asyncOnlineStorageFolderList(node); } else { asyncSecuritySpaceFolderList(node); }
                    }
                    else if (null != node && !node.getChildDummyFlg())
                    {
                        CBratadexTreeNode.AddDummyNode(node);
                        node.Collapse();
                    }
                }
            }
            // The file list is reloaded in every case, including a null folder.
            reloadFileList();
        }
        #endregion

        #region フォルダ作成・名前変更・削除
        public override int asyncCreateFolder(FileData* p_cParentFileData, int iFromControl, string sFileName)
        {
            if (Module1.isNull_FileData(p_cParentFileData) || bwCreateFolder.IsBusy)
            {
                return 0;
            }
            // Argument layout: 0 cloned parent, 1 folder name, 2 source control, 3 session.
            bwCreateFolder.RunWorkerAsync(new object[] { cloneArg(p_cParentFileData), sFileName, iFromControl, getSessionId() });
            return 0;
        }

        public void bwCreateFolder_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            FileData* p_cParent = (FileData*)(IntPtr)arg[0];
            try
            {
                CInterfaceCreateFolder cCreate = new CInterfaceCreateFolder();
                cCreate.SessionId = (string)arg[3];
                cCreate.FileId = new string(p_cParent->fileId);
                cCreate.FolderName = (string)arg[1];
                cCreate.ExistsFlg = 0;
                CRequestResult rr = cCreate.SyncRequest();
                // The invalid-argument status is checked before the result code and is mapped to
                // code 1001.
                if (RequestStatus.InvalidArgment == rr.RequestStatus)
                {
                    // フォルダ名が空
                    throw new Exception(Convert.ToString(1001));
                }
                check(rr);
                ((BackgroundWorker)sender).ReportProgress(0, new object[] { arg[0] });
                // Slot 0 is cleared after reporting, so the parent pointer now belongs to
                // bwCreateFolder_ProgressChanged. The finally block frees it only when an error
                // stopped the report.
                arg[0] = IntPtr.Zero;
            }
            finally
            {
                freeArg((IntPtr)arg[0]);
            }
        }

        public void bwCreateFolder_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            IntPtr pParent = (IntPtr)((object[])e.UserState)[0];
            if (!IsDisposed)
            {
                refreshFolderViews((FileData*)pParent);
            }
            // The parent is freed whether or not the form is disposed.
            freeArg(pParent);
        }

        public override int asyncRename(object item, string sFileName, int iFromControl)
        {
            // The file id is read on the UI thread. An item without one, or a call made while a
            // rename is running, is ignored.
            string sFileId = itemFileId(item);
            if (null == sFileId || bwRename.IsBusy)
            {
                return 0;
            }
            // Argument layout: 0 item, 1 id, 2 new name, 3 source control, 4 session. The same
            // array is reported back on success.
            bwRename.RunWorkerAsync(new object[] { item, sFileId, sFileName, iFromControl, getSessionId() });
            return 0;
        }

        public void bwRename_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            CInterfaceFileOperation cOp = new CInterfaceFileOperation();
            cOp.SessionId = (string)arg[4];
            cOp.FileId = (string)arg[1];
            cOp.Operation = "rename";
            cOp.FileName = (string)arg[2];
            check(cOp.SyncRequest());
            ((BackgroundWorker)sender).ReportProgress(0, arg);
        }

        /// <summary>名前変更後：フォルダならツリーを、いずれも一覧を更新する</summary>
        public void bwRename_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            object[] arg = (object[])e.UserState;
            // The item's FileData is read on the UI thread after the rename. For a folder, the
            // parent's views are refreshed, falling back to the folder shown in the list when no
            // parent is returned.
            FileData* p_cFileData = itemFileData(arg[0]);
            if (null != p_cFileData && '1' == Module1.getFileType_FileData(p_cFileData))
            {
                FileData* p_cParent = NativeFunctions.getParentFileData(p_cFileData);
                refreshFolderViews(null != p_cParent ? p_cParent : m_p_cFileListFileData);
                // 名前の変わったフォルダのノードを直す
                VELRINIXTreeView treeView = Module1.isSecuritySpace_FileData(p_cFileData) ? trvSecuritySpace : trvOnlineStorage;
                if (0 < treeView.Nodes.Count)
                {
                    string sPath = VELRINIXCommon.convertFilePathToClientPath(p_cFileData, m_p_cLoginData, m_p_cAutobackupfolderList, m_p_cManualbackupfolderList)[0];
                    VELRINIXTreeNode node = VELRINIXTreeView.findNode(treeView.Nodes[0].Nodes, sPath);
                    if (null != node)
                    {
                        node.Remove();
                        // The parent path is the text before the last '/'. For example, "A/B/C"
                        // gives "A/B", and a path without '/' gives "". The parent found there
                        // gets its placeholder back.
                        VELRINIXTreeNode parent = VELRINIXTreeView.findNode(treeView.Nodes[0].Nodes, sPath.Substring(0, Math.Max(0, sPath.LastIndexOf('/'))));
                        if (null != parent) { CBratadexTreeNode.AddDummyNode(parent); }
                    }
                }
            }
            reloadFileList();
        }

        public override int asyncDelete(object[] items, FileData* p_cParentFileData, int iFromControl)
        {
            if (null == items || 0 == items.Length || bwDelete.IsBusy)
            {
                return 0;
            }
            // Ids are collected on the UI thread; an item without an id stays null, and the worker
            // skips it.
            string[] asIds = new string[items.Length];
            for (int i = 0; i < items.Length; i++) { asIds[i] = itemFileId(items[i]); }
            // Argument layout: 0 items, 1 ids, 2 cloned parent, 3 source control, 4 session.
            bwDelete.RunWorkerAsync(new object[] { items, asIds, cloneArg(p_cParentFileData), iFromControl, getSessionId() });
            return 0;
        }

        public void bwDelete_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            string[] asIds = (string[])arg[1];
            int iError = 0;
            try
            {
                // Every id is tried, even after a failure; only the first non-zero code is kept.
                foreach (string sFileId in asIds)
                {
                    if (null == sFileId) { continue; }
                    CInterfaceFileOperation cOp = new CInterfaceFileOperation();
                    cOp.SessionId = (string)arg[4];
                    cOp.FileId = sFileId;
                    cOp.Operation = "delete";
                    int iCode = VELRINIXCmd.CmdUtil.ResultCode(cOp.SyncRequest());
                    if (0 != iCode && 0 == iError) { iError = iCode; }
                }
            }
            finally
            {
                ((BackgroundWorker)sender).ReportProgress(0, arg);
            }
            // Progress is reported in finally, before the first error is thrown. The tree and list
            // therefore update after a partial delete, and the parent clone is freed.
            if (0 != iError)
            {
                throw new Exception(Convert.ToString(iError));
            }
        }

        /// <summary>削除後：ツリーから消し、一覧を更新する</summary>
        public void bwDelete_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] arg = (object[])e.UserState;
            if (!IsDisposed)
            {
                // Nodes for all the requested items are removed from both trees, including items
                // whose delete failed, and then the list is reloaded.
                deleteTreeNode(trvOnlineStorage, trvSecuritySpace, (object[])arg[0], false);
                reloadFileList();
            }
            // Freed even when the form is disposed.
            freeArg((IntPtr)arg[2]);
        }
        #endregion

        #region 移動
        /// <summary>
        /// 移動：引数 { object[] 移動するアイテム, IntPtr 移動先フォルダのFileData, int 移動元コントロール, int 移動先コントロール }。
        /// 同名のアイテムがある移動先（1210）はそのアイテムを残して続ける。
        /// </summary>
        public override int asyncMove(object[] items, FileData* p_cToFileData, int iFromControl, int iToControl)
        {
            if (null == items || 0 == items.Length || Module1.isNull_FileData(p_cToFileData) || bwMove.IsBusy)
            {
                return 0;
            }
            // Argument layout: 0 items, 1 cloned destination, 2 source control, 3 target control,
            // 4 session.
            bwMove.RunWorkerAsync(new object[] { items, cloneArg(p_cToFileData), iFromControl, iToControl, getSessionId() });
            return 0;
        }

        public void bwMove_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            object[] items = (object[])arg[0];
            FileData* p_cTo = (FileData*)(IntPtr)arg[1];
            // Uses the session in slot 4 when it is a string, and otherwise reads the session
            // here.
            string sSessionId = (arg.Length > 4 && arg[4] is string) ? (string)arg[4] : getSessionId();
            int iError = 0;
            foreach (object item in items)
            {
                // Cancellation is checked before each item; items already moved stay moved.
                if (((BackgroundWorker)sender).CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                // Item ids are read from the UI objects on this worker thread.
                string sFileId = itemFileId(item);
                if (null == sFileId) { continue; }
                CInterfaceFileOperation cOp = new CInterfaceFileOperation();
                cOp.SessionId = sSessionId;
                cOp.FileId = sFileId;
                cOp.Operation = "move";
                cOp.ToFolderId = new string(p_cTo->fileId);
                int iCode = VELRINIXCmd.CmdUtil.ResultCode(cOp.SyncRequest());
                // The first failing code is kept while later items still run. Each item's own code
                // is reported, so the UI can act per item.
                if (0 != iCode && 0 == iError) { iError = iCode; }
                ((BackgroundWorker)sender).ReportProgress(0, new object[] { item, iCode });
            }
            // Result is set before any throw. On failure the completion handler takes the Error
            // path and does not read Result.
            e.Result = arg;
            if (0 != iError)
            {
                throw new Exception(Convert.ToString(iError));
            }
        }

        public void bwMove_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] state = (object[])e.UserState;
            // Only items moved successfully leave the tree; an item whose move failed keeps its
            // node.
            if (!IsDisposed && 0 == (int)state[1])
            {
                deleteTreeNode(trvOnlineStorage, trvSecuritySpace, new object[] { state[0] }, false);
            }
        }

        public void bwMove_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            if (null != e.Error)
            {
                // The exception message is the decimal code thrown by bwMove_DoWork.
                handleErrorCode(Convert.ToInt32(e.Error.Message));
                reloadFileList();
                return;
            }
            // A cancelled move only reloads the list.
            object[] arg = e.Cancelled ? null : (object[])e.Result;
            if (null != arg)
            {
                refreshFolderViews((FileData*)(IntPtr)arg[1]);
                freeArg((IntPtr)arg[1]);
            }
            else
            {
                reloadFileList();
            }
        }
        #endregion

        #region コピー
        /// <summary>
        /// 複写：chOverwriteFlg はコピー設定画面の値。'1' 同名は別名で複写、'2' 同名ファイルは上書き・同名フォルダには中身を複写、'3' 同名は上書き。
        /// 同名の確認がまだ（m_chCopyBehaviorOption が '3' でない）'3' の呼び出しは確認付きで、
        /// 同名があれば複写せずに 1210（m_bCopyDuplicatedFlag）を返す。b_aRecursive が false ならフォルダだけを作る。
        /// </summary>
        public override int asyncCopy(object[] dropItems, FileData* p_cToFileData, char chOverwriteFlg, int iFromControl, int iToControl, int iEndFlg, bool b_aRecursive)
        {
            if (null == dropItems || Module1.isNull_FileData(p_cToFileData) || bwCopy.IsBusy)
            {
                return 0;
            }
            string[] asIds = new string[dropItems.Length];
            for (int i = 0; i < dropItems.Length; i++) { asIds[i] = itemFileId(dropItems[i]); }
            // The check flag is set only for overwrite mode '3' while m_chCopyBehaviorOption is
            // not yet '3'.
            bool bCheck = '3' == chOverwriteFlg && '3' != m_chCopyBehaviorOption;
            m_bCopyLooping = true;
            // Argument layout: 0 ids, 1 destination id, 2 overwrite flag as text, 3 recursive, 4
            // check, 5 session, 6 cloned destination, 7 end flag.
            bwCopy.RunWorkerAsync(new object[] { asIds, new string(p_cToFileData->fileId), chOverwriteFlg.ToString(), b_aRecursive, bCheck, getSessionId(), cloneArg(p_cToFileData), iEndFlg });
            return 0;
        }

        public void bwCopy_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            int iError = 0;
            try
            {
                foreach (string sFileId in (string[])arg[0])
                {
                    if (null == sFileId) { continue; }
                    // Checked before each id; copies already made remain.
                    if (((BackgroundWorker)sender).CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    CInterfaceFileOperation cOp = new CInterfaceFileOperation();
                    cOp.SessionId = (string)arg[5];
                    cOp.FileId = sFileId;
                    cOp.Operation = "copy";
                    cOp.ToFolderId = (string)arg[1];
                    cOp.OverwriteFlg = (string)arg[2];
                    cOp.Recursive = (bool)arg[3];
                    cOp.Check = (bool)arg[4];
                    int iCode = VELRINIXCmd.CmdUtil.ResultCode(cOp.SyncRequest());
                    if (0 != iCode && 0 == iError) { iError = iCode; }
                }
            }
            finally
            {
                ((BackgroundWorker)sender).ReportProgress(0, arg);
            }
            // Progress is reported in finally, so bwCopy_ProgressChanged frees the clone whether
            // or not a copy failed. The first failing code is thrown afterwards.
            if (0 != iError)
            {
                throw new Exception(Convert.ToString(iError));
            }
        }

        /// <summary>複写の1回分が終わった：最後の回（iEndFlg 1）なら表示を更新する</summary>
        public void bwCopy_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] arg = (object[])e.UserState;
            // Views refresh and m_bCopyLooping clears only on the last round (end flag 1) and only
            // while the form is alive; the clone is freed in every round.
            if (!IsDisposed && 1 == (int)arg[7])
            {
                m_bCopyLooping = false;
                refreshFolderViews((FileData*)(IntPtr)arg[6]);
            }
            freeArg((IntPtr)arg[6]);
        }

        /// <summary>
        /// 複写の入口：アイテムごとにフォルダはSubCopyFolder、ファイルはSubCopyFileで複写する（同名の確認は各処理が行う）
        /// </summary>
        public override int CopyLogic(FileData* p_cToFileData, int i_aFromControl, int i_aToControl)
        {
            int iRet = VELRINIXCommon.VELRINIX_RC_OK;
            // Copies the items in m_a_oSourceFileList one at a time; clearing m_bCopyExecFlg stops
            // the loop between items.
            object[] items = m_a_oSourceFileList;
            if (null == items)
            {
                return iRet;
            }
            m_bCopyExecFlg = true;
            m_bCopyForbidFlg = false;
            m_bCopyLooping = true;
            for (int i = 0; i < items.Length && m_bCopyExecFlg; i++)
            {
                FileData* p = itemFileData(items[i]);
                if (null == p) { continue; }
                // The last item gets end flag 1; for example, three items get flags 0, 0 and 1.
                // The index i is passed along as well.
                int iEndFlg = (i == items.Length - 1) ? 1 : 0;
                iRet = ('1' == Module1.getFileType_FileData(p))
                    ? SubCopyFolder(new object[] { items[i] }, p_cToFileData, i_aFromControl, i_aToControl, iEndFlg, i)
                    : SubCopyFile(new object[] { items[i] }, p_cToFileData, i_aFromControl, i_aToControl, iEndFlg, i);
                // The first result other than OK goes to CopyErrorHandling and stops the remaining
                // items, yet the method still returns OK.
                if (VELRINIXCommon.VELRINIX_RC_OK != iRet)
                {
                    CopyErrorHandling(iRet);
                    break;
                }
            }
            m_bCopyLooping = false;
            reloadFileList();
            return VELRINIXCommon.VELRINIX_RC_OK;
        }

        /// <summary>複写対象のファイル数・合計サイズの確認（サーバの容量取得を使う）</summary>
        public override int asyncCheckFileCountSumAndFileSizeSum(object[] items)
        {
            if (null == items || bwCheckFileCountSumAndFileSizeSum.IsBusy)
            {
                return 0;
            }
            string[] asIds = new string[items.Length];
            for (int i = 0; i < items.Length; i++) { asIds[i] = itemFileId(items[i]); }
            // CheckFileCountSumAndFileSizeSum_isBusy reports this flag, not the worker's IsBusy;
            // the flag is set here and read there.
            CheckFileCountSumAndFileSizeSumBwFlg = true;
            bwCheckFileCountSumAndFileSizeSum.RunWorkerAsync(new object[] { asIds, getSessionId() });
            return 0;
        }

        public override bool CheckFileCountSumAndFileSizeSum_isBusy()
        {
            return CheckFileCountSumAndFileSizeSumBwFlg;
        }

        public void bwCheckFileCountSumAndFileSizeSum_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            int iCode = 0;
            // Stops at the first id whose size request fails. The last code, zero when all
            // succeed, is reported and then thrown if it is non-zero.
            foreach (string sFileId in (string[])arg[0])
            {
                if (null == sFileId) { continue; }
                CInterfaceFileOperation cOp = new CInterfaceFileOperation();
                cOp.SessionId = (string)arg[1];
                cOp.FileId = sFileId;
                cOp.Operation = "size";
                iCode = VELRINIXCmd.CmdUtil.ResultCode(cOp.SyncRequest());
                if (0 != iCode) { break; }
            }
            ((BackgroundWorker)sender).ReportProgress(0, iCode);
            if (0 != iCode)
            {
                throw new Exception(Convert.ToString(iCode));
            }
        }

        public void bwCheckFileCountSumAndFileSizeSum_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Stores the reported code in a form field for code on the UI thread to read.
            iCheckFileCountSumAndFileSizeSumCode = (int)e.UserState;
        }

        /// <summary>下位フォルダ複写用：複写元フォルダの配下（フォルダ・ファイル）と複写先フォルダの配下フォルダを取得する</summary>
        public int asyncLowerFolderGetFileList(FileData* p_cFromFileData, FileData* p_cToFileData)
        {
            if (Module1.isNull_FileData(p_cFromFileData) || Module1.isNull_FileData(p_cToFileData) || bwLowerFolderGetFileList.IsBusy)
            {
                return 0;
            }
            // The flag is set before starting. This worker writes the form's lower-copy lists
            // directly instead of reporting them.
            LowerFolderGetFileListFlg = true;
            // Argument layout: 0 source id, 1 destination id, 2 and 3 their security flags, 4
            // session.
            bwLowerFolderGetFileList.RunWorkerAsync(new object[] { new string(p_cFromFileData->fileId), new string(p_cToFileData->fileId),
                p_cFromFileData->m_bSecuritySpace, p_cToFileData->m_bSecuritySpace, getSessionId() });
            return 0;
        }

        public void bwLowerFolderGetFileList_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            string sSessionId = (string)arg[4];
            FileList* p_cFrom = newFileList();
            FileList* p_cTo = newFileList();
            try
            {
                // The source folder contributes both folders and files, and the destination only
                // folders. Each call lists one level only.
                allChildren(sSessionId, (string)arg[0], (bool)arg[2], p_cFrom, true, true);
                allChildren(sSessionId, (string)arg[1], (bool)arg[3], p_cTo, true, false);
                // 呼び出し元は取得が終わるまで待っているので、ここで一覧を入れる
                Module1._Clear0FileList(f_LowerCopyFolderList);
                Module1._Clear0FileList(f_LowerCopyFileList);
                for (int i = 0; i < Module1._get_Size_FileList(p_cFrom); i++)
                {
                    FileData* p = Module1.getFileData_FileList(p_cFrom, i);
                    // Source entries are split by the type char that toFileData set: '1' goes to
                    // the folder list, anything else to the file list.
                    Module1.add_FileList('1' == p->m_chFileType ? f_LowerCopyFolderList : f_LowerCopyFileList, p);
                }
                Module1.copy_FileList(f_LowerCopytoFolderList, p_cTo);
            }
            finally
            {
                Module1._Clear0FileList(p_cFrom); Module1.delete(p_cFrom);
                Module1._Clear0FileList(p_cTo); Module1.delete(p_cTo);
            }
        }

        private static void allChildren(string sSessionId, string sFolderId, bool bSecurity, FileList* p_cList, bool bFolders, bool bFiles)
        {
            // Paging stops on a page shorter than 100. The count is taken before the folder/file
            // filter, so filtering items out never ends paging early.
            for (int iOffset = 0; ; iOffset += FILE_LIST_LIMIT)
            {
                CRequestResult rr;
                if (bSecurity)
                {
                    CInterfaceGetSecurityFileFolderList c = new CInterfaceGetSecurityFileFolderList();
                    c.SessionId = sSessionId; c.ParentFileId = sFolderId; c.Limit = FILE_LIST_LIMIT; c.Offset = iOffset;
                    rr = c.SyncRequest();
                }
                else
                {
                    CInterfaceGetFileFolderList c = new CInterfaceGetFileFolderList();
                    c.SessionId = sSessionId; c.ParentFileId = sFolderId; c.Limit = FILE_LIST_LIMIT; c.Offset = iOffset;
                    rr = c.SyncRequest();
                }
                check(rr);
                FileList* p_cPage = newFileList();
                addItems(rr.XmlData, p_cPage, true, true);
                int iCount = Module1._get_Size_FileList(p_cPage);
                for (int i = 0; i < iCount; i++)
                {
                    FileData* p = Module1.getFileData_FileList(p_cPage, i);
                    // An item counts as security space if the listing was a security listing or
                    // its own StorageFolder said so.
                    p->m_bSecuritySpace = p->m_bSecuritySpace || bSecurity;
                    if (('1' == p->m_chFileType && bFolders) || ('2' == p->m_chFileType && bFiles))
                    {
                        Module1.add_FileList(p_cList, p);
                    }
                }
                Module1._Clear0FileList(p_cPage);
                Module1.delete(p_cPage);
                if (iCount < FILE_LIST_LIMIT)
                {
                    break;
                }
            }
        }

        public void bwLowerFolderGetFileList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        #endregion

        #region ダウンロード
        public override int asyncDownload(FileData* p_cBaseFileData, ListView.SelectedListViewItemCollection items, string sDownloadPath, string p_sTargetDate)
        {
            // This overload passes a generation index of 0.
            return asyncDownload(0, p_cBaseFileData, items, sDownloadPath, p_sTargetDate);
        }

        /// <summary>
        /// 選択したファイル・フォルダをPCのフォルダへダウンロードする（フォルダは配下ごと）。
        /// p_sTargetDate が "NO_PARAM" 以外なら、その日時の世代（1件のファイル）をダウンロードする。
        /// </summary>
        public override int asyncDownload(int iGenerationIndex, FileData* p_cBaseFileData, ListView.SelectedListViewItemCollection items, string sDownloadPath, string p_sTargetDate)
        {
            // No items, no target directory or a running download makes the call a no-op.
            if (null == items || 0 == items.Count || string.IsNullOrEmpty(sDownloadPath) || bwDownload.IsBusy)
            {
                return 0;
            }
            List<IntPtr> lstFiles = new List<IntPtr>();
            foreach (ListViewItem item in items)
            {
                // Each selected item's FileData is cloned so the worker does not depend on the
                // list view. All clones are freed in the worker's finally block.
                lstFiles.Add(cloneArg(((VELRINIXListViewItem)item).getFileData()));
            }
            m_bDownloadCancellationPending = false;
            // Argument layout: 0 clones, 1 target directory, 2 target date, 3 session, 4
            // generation index.
            bwDownload.RunWorkerAsync(new object[] { lstFiles, sDownloadPath, p_sTargetDate, getSessionId(), iGenerationIndex });
            return 0;
        }

        public void bwDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            List<IntPtr> lstFiles = (List<IntPtr>)arg[0];
            string sTargetDate = (string)arg[2];
            string sSessionId = (string)arg[3];
            long llSucceeded = 0, llFailed = 0;
            int iFirstError = 0;
            try
            {
                // Invoke blocks until downloadStarted has run on the UI thread, so the start event
                // comes before any file request.
                Invoke(new downloadStartedDelegate(downloadStarted), new object[] { this, EventArgs.Empty });
                foreach (IntPtr p in lstFiles)
                {
                    if (m_bDownloadCancellationPending)
                    {
                        break;
                    }
                    // Each top-level item is downloaded with the target date. Failures are counted
                    // and the first code is kept while later items continue.
                    int iCode = downloadOne(sSessionId, (FileData*)p, (string)arg[1], sTargetDate, ref llSucceeded, ref llFailed);
                    if (0 != iCode && 0 == iFirstError) { iFirstError = iCode; }
                }
            }
            finally
            {
                foreach (IntPtr p in lstFiles) { freeArg(p); }
                if (!IsDisposed)
                {
                    // While the form still exists, the completion callback is queued with the
                    // success and failure counts, even after an exception.
                    BeginInvoke(new downloadCompletedDelegate(downloadCompleted), new object[] { this, new VELRINIXEventArgs(llSucceeded, llFailed) });
                }
            }
            if (0 != iFirstError)
            {
                throw new Exception(Convert.ToString(iFirstError));
            }
        }

        private int downloadOne(string sSessionId, FileData* p, string sDir, string sTargetDate, ref long llSucceeded, ref long llFailed)
        {
            // The local name is the item name, or the id when the name is missing, joined to the
            // target directory.
            string sName = Module1.str(p->m_sName) ?? Module1.str(p->fileId);
            string sFileId = new string(p->fileId);
            string sDest = Path.Combine(sDir, sName);
            if ('1' == p->m_chFileType)
            {
                // A folder becomes a directory of the same name. Its direct children, listed
                // through allChildren, are each downloaded into it by a recursive call, so nested
                // folders repeat the same steps.
                Directory.CreateDirectory(sDest);
                FileList* p_cChildren = newFileList();
                try
                {
                    allChildren(sSessionId, sFileId, p->m_bSecuritySpace, p_cChildren, true, true);
                    int iFirst = 0;
                    for (int i = 0; i < Module1._get_Size_FileList(p_cChildren) && !m_bDownloadCancellationPending; i++)
                    {
                        // Children get a null target date, so only a top-level file can be
                        // downloaded as a specific generation.
                        int iCode = downloadOne(sSessionId, Module1.getFileData_FileList(p_cChildren, i), sDest, null, ref llSucceeded, ref llFailed);
                        if (0 != iCode && 0 == iFirst) { iFirst = iCode; }
                    }
                    return iFirst;
                }
                catch (Exception ex)
                {
                    // Any exception while listing or downloading children counts one failure. The
                    // message is returned as the code when it is numeric, and ERR_COMMUNICATION
                    // otherwise. The folder itself is never counted as a success.
                    llFailed++;
                    int iCode;
                    return int.TryParse(ex.Message, out iCode) ? iCode : Module1.ERR_COMMUNICATION;
                }
                finally
                {
                    Module1._Clear0FileList(p_cChildren);
                    Module1.delete(p_cChildren);
                }
            }
            CRequestResult rr;
            // An empty date or "NO_PARAM" means the current version is downloaded.
            bool bGeneration = !string.IsNullOrEmpty(sTargetDate) && "NO_PARAM" != sTargetDate;
            if (p->m_bSecuritySpace)
            {
                CInterfaceSecuritybackupDownload c = new CInterfaceSecuritybackupDownload();
                c.SessionId = sSessionId; c.FileId = sFileId; c.FilePath = sDest; c.FileSize = p->m_llFileSize;
                // Security-space downloads send the date directly to the server.
                if (bGeneration) { c.TargetDate = sTargetDate; }
                rr = c.SyncRequest();
            }
            else
            {
                CInterfaceDownloadFile c = new CInterfaceDownloadFile();
                c.SessionId = sSessionId; c.FileId = sFileId; c.FilePath = sDest; c.FileSize = p->m_llFileSize;
                if (bGeneration)
                {
                    long llSize;
                    // Online downloads turn the date into a generation number through
                    // generationNumber and use the size it returns for that generation.
                    c.GenerationNumber = generationNumber(sSessionId, sFileId, sTargetDate, out llSize);
                    c.FileSize = llSize;
                }
                rr = c.SyncRequest();
            }
            int iResult = VELRINIXCmd.CmdUtil.ResultCode(rr);
            // Each file counts once, as a success or a failure depending on its result code.
            if (0 == iResult) { llSucceeded++; } else { llFailed++; }
            return iResult;
        }
        #endregion
    }
}
