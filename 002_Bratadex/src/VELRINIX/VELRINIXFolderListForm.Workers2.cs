/*
 * Runs the folder list's slower server jobs on BackgroundWorkers: restore points, tags, the
 * property screen, thumbnails, logout and error display. Each async method checks its input and
 * whether its worker is busy, then packs the session id and what the job needs into an object
 * array and starts the worker. The worker calls the server synchronously and sends results back
 * through ReportProgress, so UI-thread handlers open screens or set images. generations fetches a
 * file's record and lists its versions, and the tag reader reuses it for that record. Thumbnails
 * get one short-lived worker per item, tracked by started and completed counters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using System.Xml.Linq;

namespace VELRINIX
{
    /// <summary>
    /// The folder list's server jobs (continued): restore points and generations, tags, size,
    /// thumbnails and logout.
    /// </summary>
    public unsafe partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState
    {
        #region 世代（復元ポイント）
        /// <summary>
        /// ファイルの世代一覧（新しい順）：現在の版（世代番号0、保存日時）と過去の世代（target_date, generation_number, file_size）。
        /// </summary>
        private static List<object[]> generations(string sSessionId, string sFileId, bool bSecurity, out object file)
        {
            CRequestResult rr;
            // The security space has its own backup-info request; both answers are read through
            // the same File node.
            if (bSecurity)
            {
                CInterfaceGetSecuritybackupFileInfo c = new CInterfaceGetSecuritybackupFileInfo();
                c.SessionId = sSessionId; c.FileId = sFileId;
                rr = c.SyncRequest();
            }
            else
            {
                CInterfaceGetFile c = new CInterfaceGetFile();
                c.SessionId = sSessionId; c.FileId = sFileId;
                rr = c.SyncRequest();
            }
            check(rr);
            file = prop(rr.XmlData, "File");
            List<object[]> lst = new List<object[]>();
            // The current version comes first with number 0, and a missing FileSize becomes 0.
            // Sizes are boxed as long so generationNumber and bwRestorePoint_DoWork can unbox them
            // directly.
            lst.Add(new object[] { sprop(file, "SaveTime"), 0, Convert.ToInt64(prop(file, "FileSize") ?? 0) });
            // Without an enumerable Generation value, the list holds only the current version.
            IEnumerable gens = prop(prop(file, "Generations"), "Generation") as IEnumerable;
            if (null != gens)
            {
                foreach (object g in gens)
                {
                    long llSize;
                    int iNo;
                    // An unparsable number or size leaves 0, so such a generation looks like the
                    // current version by number.
                    int.TryParse(sprop(g, "GenerationNumber"), out iNo);
                    long.TryParse(sprop(g, "FileSize"), out llSize);
                    lst.Add(new object[] { sprop(g, "TargetDate"), iNo, llSize });
                }
            }
            return lst;
        }

        /// <summary>指定日時（target_date）の世代番号（現在の版は0）</summary>
        private static int generationNumber(string sSessionId, string sFileId, string sTargetDate, out long llSize)
        {
            object file;
            // Always asks with bSecurity false. The first matching date wins, and the current
            // version is checked first, so a target date equal to its SaveTime gives 0.
            foreach (object[] g in generations(sSessionId, sFileId, false, out file))
            {
                if (sTargetDate == (string)g[0])
                {
                    llSize = (long)g[2];
                    return (int)g[1];
                }
            }
            // No version has that date: fails with 1106 as the error text.
            throw new Exception(Convert.ToString(1106));
        }

        /// <summary>iProcMode 1：復元、2：世代を指定してダウンロード</summary>
        public override int asyncLoadRestorePoint(FileData* p_cFileData, int iProcMode)
        {
            // Returns 0 whether it starts or not; a null FileData or a running job just drops the
            // request.
            if (Module1.isNull_FileData(p_cFileData) || bwRestorePoint.IsBusy)
            {
                return 0;
            }
            // The session id is taken here on the UI thread. The worker frees what cloneArg
            // returned unless it hands it on.
            bwRestorePoint.RunWorkerAsync(new object[] { cloneArg(p_cFileData), iProcMode, getSessionId() });
            return 0;
        }

        /// <summary>
        /// 復元ポイント一覧を作る：各世代はファイルのFileDataの写しで、保存日時が世代の日時、サイズが世代のサイズ。
        /// 進捗通知 {-1, FileData, RestorePointList, 処理モード} で画面を開く。
        /// </summary>
        public void bwRestorePoint_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            // arg[0] holds the pointer boxed as IntPtr.
            FileData* p_cFileData = (FileData*)(IntPtr)arg[0];
            RestorePointList* p_cRestorePointList = null;
            try
            {
                object file;
                List<object[]> lst = generations((string)arg[2], new string(p_cFileData->fileId), p_cFileData->m_bSecuritySpace, out file);
                // The native list is allocated and its FileList constructed before any item is
                // added.
                p_cRestorePointList = (RestorePointList*)Module1.@new((uint)sizeof(RestorePointList));
                Module1.construct_FileList(&p_cRestorePointList->m_cFileList);
                // Each version becomes a copy of the file's FileData, with the version's date as
                // SaveTime and its size; the generation number is not kept. A file with three past
                // generations gives four entries, the current one first.
                foreach (object[] g in lst)
                {
                    FileData* p = newFileData();
                    Module1.copy_FileData(p, p_cFileData);
                    Module1.set(ref p->m_sSaveTime, (string)g[0]);
                    p->m_llFileSize = (long)g[2];
                    addOne(&p_cRestorePointList->m_cFileList, p);
                }
                ((BackgroundWorker)sender).ReportProgress(0, new object[] { -1, arg[0], new IntPtr(p_cRestorePointList), arg[1] });
                // Zeroing the argument and the local hands ownership over, so the finally block
                // frees neither the FileData nor the list the handler now uses.
                arg[0] = IntPtr.Zero;
                p_cRestorePointList = null;
            }
            finally
            {
                // If generations or the allocation throws, the FileData and any partly built list
                // are released here, and the error reaches the completion handler.
                freeArg((IntPtr)arg[0]);
                if (null != p_cRestorePointList)
                {
                    Module1._Clear0FileList(&p_cRestorePointList->m_cFileList);
                    Module1.delete(p_cRestorePointList);
                }
            }
        }

        public void bwRestorePoint_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] state = (object[])e.UserState;
            FileData* p_cFileData = (FileData*)(IntPtr)state[1];
            RestorePointList* p_cRestorePointList = (RestorePointList*)(IntPtr)state[2];
            // Nothing opens once the form is disposed.
            if (!IsDisposed)
            {
                // Mode 1 opens restore settings; any other mode opens generation download
                // settings.
                if (1 == (int)state[3])
                {
                    openRestoreSettings2Screen(p_cFileData, p_cRestorePointList);
                }
                else
                {
                    openGenerationDownloadSettingsScreen(p_cFileData, p_cRestorePointList);
                }
            }
        }
        #endregion

        #region タグ
        /// <summary>選択アイテムの現在のタグを取得し、タグ入力画面を開く</summary>
        public override int asyncTag(ListView.SelectedListViewItemCollection items)
        {
            // Returns 0 in every case; an empty selection or a busy worker drops the request.
            if (null == items || 0 == items.Count || bwTag.IsBusy)
            {
                return 0;
            }
            object[] aItems = new object[items.Count];
            string[] asIds = new string[items.Count];
            bool[] abSecurity = new bool[items.Count];
            // Ids and security flags are read here on the UI thread, so the worker never touches
            // list items.
            for (int i = 0; i < items.Count; i++)
            {
                aItems[i] = items[i].Clone();
                ((VELRINIXListViewItem)aItems[i]).setFileData(((VELRINIXListViewItem)items[i]).getFileData());
                asIds[i] = itemFileId(items[i]);
                abSecurity[i] = ((VELRINIXListViewItem)items[i]).getFileData()->m_bSecuritySpace;
            }
            bwTag.RunWorkerAsync(new object[] { aItems, asIds, abSecurity, getSessionId() });
            return 0;
        }

        /// <summary>1件ならそのタグ、複数なら全件に共通のタグを「,」区切りで渡す</summary>
        public void bwTag_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            string[] asIds = (string[])arg[1];
            bool[] abSecurity = (bool[])arg[2];
            // Null means no item has been read yet, which tells the first item apart from an empty
            // intersection.
            List<string> lstCommon = null;
            for (int i = 0; i < asIds.Length; i++)
            {
                object file;
                // Only the File output is used; the version list is discarded, and the tags come
                // from the same record.
                generations((string)arg[3], asIds[i], abSecurity[i], out file);
                List<string> lstTags = new List<string>();
                IEnumerable tags = prop(prop(file, "Tags"), "Tag") as IEnumerable;
                if (null != tags)
                {
                    foreach (object t in tags) { lstTags.Add(sprop(t, "TagName")); }
                }
                // The first item seeds the set, and later items keep only the tags they share, in
                // the first item's order. For example, {x, y, z} then {z, x} gives "x,z", and no
                // common tag gives an empty string.
                lstCommon = (null == lstCommon) ? lstTags : lstCommon.FindAll(lstTags.Contains);
            }
            ((BackgroundWorker)sender).ReportProgress(0, new object[] { -1, arg[0], string.Join(",", (lstCommon ?? new List<string>()).ToArray()) });
        }

        /// <summary>タグ設定：sTags（「,」区切り）を各アイテムのタグとして保存する</summary>
        public override int asyncTagSettings(object[] items, string sTags)
        {
            if (null == items || 0 == items.Length || bwTagSettings.IsBusy)
            {
                return 0;
            }
            string[] asIds = new string[items.Length];
            for (int i = 0; i < items.Length; i++) { asIds[i] = itemFileId(items[i]); }
            List<string> lstTag = new List<string>();
            // Splits on commas, trims each part and drops blanks: " a, ,b ," becomes [a, b].
            // Repeated tags are kept.
            foreach (string t in (sTags ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (0 < t.Trim().Length) { lstTag.Add(t.Trim()); }
            }
            // The same tag list is sent for every item.
            bwTagSettings.RunWorkerAsync(new object[] { asIds, lstTag, getSessionId() });
            return 0;
        }

        public void bwTagSettings_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            // One tag request per file; null ids are skipped.
            foreach (string sFileId in (string[])arg[0])
            {
                if (null == sFileId) { continue; }
                CInterfaceFileOperation cOp = new CInterfaceFileOperation();
                cOp.SessionId = (string)arg[2];
                cOp.FileId = sFileId;
                cOp.Operation = "tag";
                cOp.TagList = (List<string>)arg[1];
                check(cOp.SyncRequest());
            }
        }
        #endregion

        #region プロパティ（容量）
        /// <summary>プロパティ画面を開く（合計サイズはプロパティ画面が取得する）</summary>
        public override int asyncSize(ListView.SelectedListViewItemCollection items)
        {
            // Returns 0 always; an empty selection or a busy worker drops the request.
            if (null == items || 0 == items.Count || bwSize.IsBusy)
            {
                return 0;
            }
            object[] aItems = new object[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                aItems[i] = items[i].Clone();
                ((VELRINIXListViewItem)aItems[i]).setFileData(((VELRINIXListViewItem)items[i]).getFileData());
            }
            bwSize.RunWorkerAsync(new object[] { aItems });
            return 0;
        }

        public void bwSize_DoWork(object sender, DoWorkEventArgs e)
        {
            // No server call: the worker only returns the cloned items with code -1, so the
            // property screen is opened from the progress handler on the UI thread.
            object[] arg = (object[])e.Argument;
            ((BackgroundWorker)sender).ReportProgress(0, new object[] { -1, arg[0] });
        }
        #endregion

        #region サムネイル
        public override void asyncFileListThumb(ImageList imlLarge, ImageList imlSmall, string sFileId, int iPage, ListView.ListViewItemCollection items)
        {
            // While a run is busy, this only asks it to stop and drops the new request; a later
            // call starts a fresh run.
            if (bwFileListThumb.IsBusy)
            {
                m_bThumbCancellationPending = true;
                return;
            }
            // Cleared here so the new run is not cancelled by a stop request meant for the old
            // one.
            m_bThumbCancellationPending = false;
            List<VELRINIXListViewItem> lstItems = new List<VELRINIXListViewItem>();
            foreach (ListViewItem item in items)
            {
                FileData* p = ((VELRINIXListViewItem)item).getFileData();
                // Only items whose thumb URL is non-empty get a thumbnail.
                if (null != p && null != p->m_sThumbUrl && 0 != *p->m_sThumbUrl)
                {
                    lstItems.Add((VELRINIXListViewItem)item);
                }
            }
            // The counters restart with each run; the per-item workers add to them.
            m_iEachFileListThumbStartedCount = 0;
            m_iEachFileListThumbCompletedCount = 0;
            bwFileListThumb.RunWorkerAsync(new object[] { imlLarge, imlSmall, sFileId, iPage, lstItems });
        }

        /// <summary>サムネイルのあるアイテムごとに取得を始める（進捗通知 -1）</summary>
        public void bwFileListThumb_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            foreach (VELRINIXListViewItem item in (List<VELRINIXListViewItem>)arg[4])
            {
                // Checked before each item, so a stop request takes effect between items and marks
                // the run cancelled.
                if (m_bThumbCancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                ((BackgroundWorker)sender).ReportProgress(0, new object[] { -1, arg[0], arg[1], arg[2], arg[3], item });
            }
        }

        public override void asyncEachFileListThumb(ImageList imlLarge, ImageList imlSmall, string sFileId, int iPage, VELRINIXListViewItem item, bool bRetrieveAll)
        {
            FileData* p = (null == item) ? null : item.getFileData();
            if (null == p || null == p->m_sThumbUrl || 0 == *p->m_sThumbUrl)
            {
                return;
            }
            // Counted as started before the worker runs; the progress handler counts completion.
            m_iEachFileListThumbStartedCount++;
            // Each thumbnail gets its own worker, so downloads run side by side and are not
            // limited by bwFileListThumb.IsBusy.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(bwEachThumbDownload_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(bwEachFileListThumb_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwEachFileListThumb_RunWorkerCompleted);
            // The argument order {url, session, item, large list, small list} is what
            // bwEachThumbDownload_DoWork hands back, from the item on, as progress state.
            worker.RunWorkerAsync(new object[] { new string(p->m_sThumbUrl), getSessionId(), item, imlLarge, imlSmall });
        }

        public override void asyncThumb(ImageList imlSmall, TreeNodeCollection items)
        {
            // Only VELRINIXTreeNode children are handled, each with bRetrieveAll true.
            foreach (TreeNode node in items)
            {
                if (node is VELRINIXTreeNode)
                {
                    asyncEachThumb(imlSmall, (VELRINIXTreeNode)node, true);
                }
            }
        }

        public override void asyncEachThumb(ImageList imlSmall, VELRINIXTreeNode node, bool bRetrieveAll)
        {
            FileData* p = (null == node) ? null : node.getFileData();
            if (null == p || null == p->m_sThumbUrl || 0 == *p->m_sThumbUrl)
            {
                return;
            }
            m_iEachThumbStartedCount++;
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(bwEachThumbDownload_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(bwEachThumb_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwEachThumb_RunWorkerCompleted);
            // Tree nodes have no large list, so the fifth slot is null.
            worker.RunWorkerAsync(new object[] { new string(p->m_sThumbUrl), getSessionId(), node, imlSmall, null });
        }

        /// <summary>thumb_url の画像を一時ファイルに取得し、画像として進捗通知で渡す</summary>
        private void bwEachThumbDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;
            // GetTempFileName creates the empty file the download writes to. The finally block
            // deletes it even when the download or the decode throws.
            string sTemp = Path.GetTempFileName();
            try
            {
                CInterfaceThumbUrlDownload c = new CInterfaceThumbUrlDownload();
                c.ThumbUrl = (string)arg[0];
                c.SessionId = (string)arg[1];
                c.FilePath = sTemp;
                check(c.SyncRequest());
                Image img;
                using (FileStream fs = File.OpenRead(sTemp))
                {
                    // Copying into a new Bitmap frees the image from the stream, which
                    // Image.FromStream otherwise needs kept open, so the file can be closed and
                    // deleted.
                    img = new Bitmap(Image.FromStream(fs));
                }
                ((BackgroundWorker)sender).ReportProgress(0, new object[] { arg[2], arg[3], arg[4], img });
            }
            finally
            {
                File.Delete(sTemp);
            }
        }

        private void bwEachFileListThumb_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] state = (object[])e.UserState;
            // Counted even when the item is gone, so completed can catch up with started.
            m_iEachFileListThumbCompletedCount++;
            VELRINIXListViewItem item = (VELRINIXListViewItem)state[0];
            // The item may have left its list view while downloading; then the image is dropped.
            if (IsDisposed || null == item.ListView)
            {
                return;
            }
            // The key comes from the item Name. If the key is already in the list, the new image
            // is not added and the item shows the stored one.
            string sKey = "thumb_" + item.Name;
            ImageList imlLarge = (ImageList)state[1], imlSmall = (ImageList)state[2];
            Image img = (Image)state[3];
            if (!imlLarge.Images.ContainsKey(sKey)) { imlLarge.Images.Add(sKey, img); }
            // The small list is optional.
            if (null != imlSmall && !imlSmall.Images.ContainsKey(sKey)) { imlSmall.Images.Add(sKey, img); }
            item.ImageKey = sKey;
        }

        private void bwEachThumb_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] state = (object[])e.UserState;
            // Counted before the node check, like the list version.
            m_iEachThumbCompletedCount++;
            VELRINIXTreeNode node = (VELRINIXTreeNode)state[0];
            if (IsDisposed || null == node.TreeView)
            {
                return;
            }
            string sKey = "thumb_" + node.Name;
            ImageList imlSmall = (ImageList)state[1];
            if (!imlSmall.Images.ContainsKey(sKey)) { imlSmall.Images.Add(sKey, (Image)state[3]); }
            // Both keys are set so the node shows the thumbnail whether selected or not.
            node.ImageKey = sKey;
            node.SelectedImageKey = sKey;
        }
        #endregion

        #region ログアウト・エラー表示
        public override void asyncLogout()
        {
            // A logout requested while one runs is ignored.
            if (!bwLogout.IsBusy)
            {
                bwLogout.RunWorkerAsync(new object[] { getSessionId() });
            }
        }

        /// <summary>ログアウト：セッションを終える（失敗はコードで完了イベントに渡す）</summary>
        public void bwLogout_DoWork(object sender, DoWorkEventArgs e)
        {
            string sSessionId = (string)((object[])e.Argument)[0];
            // Without a session there is nothing to log out.
            if (string.IsNullOrEmpty(sSessionId))
            {
                return;
            }
            CInterfaceAccount cLogout = new CInterfaceAccount("logout", RequestMethod.POST);
            cLogout.SessionId = sSessionId;
            XElement xReply;
            // A nonzero code is thrown as the error text, so the completion handler receives it as
            // the error.
            int iRC = cLogout.Call(out xReply);
            if (0 != iRC)
            {
                throw new Exception(Convert.ToString(iRC));
            }
            // 正常にログアウトした：ログイン情報を解放する（ログインIDが空なら画面を閉じられる）
            Module1._Clear0LoginData(m_p_cLoginData);
        }

        public override void asyncDispError(int iRC)
        {
            // Each call gets a new worker, so an error can be shown while another display is still
            // running; iRC is its only argument.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(bwDispError_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(bwDispError_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwDispError_RunWorkerCompleted);
            worker.RunWorkerAsync(new object[] { iRC });
        }
        #endregion

        #region 進捗通知（画面の更新なし）
        public void bwDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        #endregion
    }
}
