/*
 * Handles the background-worker callbacks for editing and finishing Office files, sorts file lists
 * by name, lays out the retrieving indicator, and runs drag-and-drop moves and copies for the
 * folder list form. The Office worker callbacks unpack an object array from the worker and either
 * call back into the form or map an error code to a message and a form close. Copy, move and
 * settings screens are driven modally. The code starts a worker or a form and then pumps
 * Application.DoEvents until bwCopy stops being busy or the form is disposed, and only then reads
 * shared fields. The copy pass sets m_bCopyDuplicatedFlag, m_bCopyExecFlg, m_bCopyRecursiveFlag
 * and m_chCopyBehaviorOption, and the copy methods read them afterwards to decide whether to ask
 * the user and how to re-run the copy.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace VELRINIX
{
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState
    {
        #region プロパティ

        #endregion

        #region メソッド
        #region イベント

        /// <summary>
        /// Acts as a command dispatcher for the Office edit worker: element 0 of the user-state
        /// array is a negative command code and the other elements are its arguments. -1 fetches a
        /// context token for a client path, -2 opens form 30 with two values, -3 opens a browser
        /// for an upload path and a local token path, and -4 and -5 open forms 34 and 35. Any other
        /// code is ignored.
        /// </summary>
        public void bwOfficeFileEdit_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The form may already be closed when a queued progress report arrives, so all work is
            // skipped once it is disposed.
            if (!this.IsDisposed)
            {
                // The casts assume the worker always reports an object array whose first element
                // is a boxed int.
                object[] args = (object[])e.UserState;

                switch ((int)args[0])
                {
                    case -1:
                        VELRINIXOffice cOffice = (VELRINIXOffice)args[1];
                        string strOfficeClientPath = (string)args[2];

                        cOffice.getOfficeContexttoken(strOfficeClientPath);
                        break;
                    case -2:
                        openFormD(30, args[1], args[2]);
                        break;
                    case -3:
                        string strUpOfficePath = (string)args[1];
                        string strLocalTokenPath = (string)args[2];

                        openBrowser(strUpOfficePath, strLocalTokenPath);
                        break;
                    case -4:
                        openFormD(34, args[1]);
                        break;
                    case -5:
                        openFormD(35, args[1]);
                        break;
                }
            }
        }
        /// <summary>
        /// Only the failure case does anything; a successful run leaves the form as it is.
        /// </summary>
        public unsafe void bwOfficeFileEdit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                if (null != e.Error)
                {
                    // The worker reports its failure code as the exception message; a message that
                    // is not a plain integer (a reply that is not the expected XML) gives its HResult.
                    int iResultCode = VELRINIXCommon.getErrorCode(e.Error);

                    // The message is suppressed in two cases: 9006 when the byte behind
                    // m_p_bForceLogout is 1, and 1199 in every case. For example, 9006 with that
                    // byte at 0 still shows its message and then closes the form.
                    if (
                        (VELRINIXCommon.VELRINIX_9006 == iResultCode && 1 == *(byte*)m_p_bForceLogout) ||
                        (VELRINIXCommon.VELRINIX_1199 == iResultCode)
                    )
                    {
                    }
                    else
                    {
                        VELRINIXCommon.displayError(iResultCode);
                    }

                    // 9006, 1132 and 1133 all close the form with closeSelf(true, 5), whether or
                    // not a message was shown.
                    if (VELRINIXCommon.VELRINIX_9006 == iResultCode)
                    {
                        closeSelf(true, 5);
                    }
                    else if (VELRINIXCommon.VELRINIX_1132 == iResultCode)
                    {
                        closeSelf(true, 5);
                    }
                    else if (VELRINIXCommon.VELRINIX_1133 == iResultCode)
                    {
                        closeSelf(true, 5);
                    }
                    else if (VELRINIXCommon.VELRINIX_1199 == iResultCode)
                    {
                        // 1199 opens form 32 in place of a message.
                        openFormD(32);
                    }
                }
            }
        }
        public void bwEndOfficeFile_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                object[] args = (object[])e.UserState;

                switch ((int)args[0])
                {
                    case -1:
                        VELRINIXOffice cOffice = (VELRINIXOffice)args[1];
                        string strOfficeClientPath = (string)args[2];

                        cOffice.getOfficeContexttoken(strOfficeClientPath);
                        break;
                }
            }
        }
        /// <summary>
        /// Mirrors the Office edit completion handler, but it has no 1199 case and it converts the
        /// exception message straight to an int.
        /// </summary>
        public unsafe void bwEndOfficeFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                if (null != e.Error)
                {
                    // The worker is expected to put a numeric error code into the exception
                    // message.
                    int iResultCode = Convert.ToInt32(e.Error.Message);

                    if (!(
                        VELRINIXCommon.VELRINIX_9006 == iResultCode && 1 == *(byte*)m_p_bForceLogout)
                    )
                    {
                        VELRINIXCommon.displayError(iResultCode);
                    }

                    if (VELRINIXCommon.VELRINIX_9006 == iResultCode)
                    {
                        closeSelf(true, 5);
                    }
                    else if (VELRINIXCommon.VELRINIX_1132 == iResultCode)
                    {
                        closeSelf(true, 5);
                    }
                    else if (VELRINIXCommon.VELRINIX_1133 == iResultCode)
                    {
                        closeSelf(true, 5);
                    }
                }
            }
        }
        #endregion


        #region 尾を引く上方へQSORT**
        /// <summary>
        /// Sorts p_FileList[bottom..top] (both ends inclusive) in place by the file name of each
        /// list's first FileData, with the entry at bottom as the pivot. Only the pointers in the
        /// array are swapped, so wk keeps pointing at the pivot's name throughout. Trace for names
        /// B, A, C: j skips B and A (both not greater than B), then stops at C; m drops from 2 to 1
        /// and the scan ends. B and A are swapped to give A, B, C, and the method recurses on (0,0)
        /// and (2,2), which return at once.
        /// </summary>
        public override unsafe void QuickSort(int bottom, int top, FileList** p_FileList)
        {
            int m;
            int j;

            // The pivot name is read before the range is checked, so p_FileList[bottom] has to be
            // valid even when bottom > top.
            char* wk = Module1.getFileName_FileData(Module1.getFileData_FileList(p_FileList[bottom], 0));

            if (bottom <= top)
            {
                j = bottom;
                m = top;

                // A range of zero or one entries needs no work.
                if (bottom < m)
                {
                    while (true)
                    {
                        // CompareGchar returns 0 for "not greater than the pivot", so j moves
                        // right over names equal to or below the pivot.
                        if (CompareGchar(Module1.getFileName_FileData(Module1.getFileData_FileList(p_FileList[j], 0)), wk) == 0)
                        {
                            if (j < m)
                            {
                                j++;
                                continue;
                            }
                        }
                        else
                        {
                            if (j <= m)
                            {
                                // m moves left over names greater than the pivot, stopping once it
                                // crosses j.
                                while (CompareGchar(Module1.getFileName_FileData(Module1.getFileData_FileList(p_FileList[m], 0)), wk) == 1)
                                {
                                    m--;
                                    if (j > m)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        if (j >= m)
                        {
                            break;
                        }

                        // At this point name[j] is above the pivot and name[m] is not, so swapping
                        // them puts both on the correct side.
                        FileList* temp = p_FileList[j];
                        p_FileList[j] = p_FileList[m];
                        p_FileList[m] = temp;
                    }


                    // Swaps the pivot into its final slot m, then sorts the part to its left.
                    if (m > bottom)
                    {
                        FileList* temp;

                        temp = p_FileList[bottom];
                        p_FileList[bottom] = p_FileList[m];
                        p_FileList[m] = temp;

                        QuickSort(bottom, m - 1, p_FileList);
                    }
                    if (m < top)
                    {
                        QuickSort(m + 1, top, p_FileList);
                    }
                }
            }
        }

        /// <summary>
        /// Compares two null-terminated UTF-16 strings by raw code-unit value and returns 1 only
        /// when buf sorts after div. Equal strings, a smaller buf, or a buf that is a prefix of div
        /// all give 0.
        /// </summary>
        public override unsafe int CompareGchar(char* buf, char* div)
        {
            char* div_w;
            int pos;
            int rtn = 0;
            int len_buf;
            int len_div;

            char* buf_w;

            buf_w = buf;
            while (*((short*)buf_w) != 0)
            {
                buf_w++;
            }
            // The byte distance from the start to the terminator is halved to give a count of char
            // units; for "abc" that is 6 bytes, so 3.
            len_buf = ((int)buf_w - (int)buf) >> 1;

            div_w = div;
            while (*((short*)div_w) != 0)
            {
                div_w++;
            }
            len_div = ((int)div_w - (int)div) >> 1;

            int count;
            int i, j;

            // Only the shorter length is compared unit by unit; the terminator of the shorter
            // string then decides the prefix cases.
            if (len_buf < len_div)
            {
                count = len_buf;
            }
            else
            {
                count = len_div;
            }
            div_w = div;
            // pos is the byte offset from div to buf, so adding it to div_w reads the matching
            // unit of buf.
            pos = (int)buf - (int)div;

            while (true)
            {
                // Walks both strings in step through one pointer plus the byte offset between
                // them, counting matching UTF-16 units in rtn; the loop stops at the first
                // differing unit or once rtn reaches the shorter length.
                if (rtn < count && *((ushort*)((byte*)div_w + pos)) == *((ushort*)div_w))
                {
                    rtn++;
                    div_w++;
                }
                // j and i hold the buf and div units at the stop position. If rtn reached count,
                // one of them is the shorter string's null terminator.
                j = *((ushort*)((byte*)div_w + pos));
                i = *((ushort*)div_w);
                if ((j != i) || (rtn >= count))
                {
                    break;
                }
            }

            // Worked cases: "ab" vs "a" stops with j='b', i=0 and gives 1; "a" vs "ab" gives j=0,
            // i='b' and returns 0; "" vs anything gives 0.
            return ((j > i) ? 1 : 0);
        }
        #endregion


        /// <summary>
        /// Switches the waiting panel between two layouts. The search layout has the image higher
        /// and shows the cancel label and button; the retrieval layout is lower and hides them.
        /// </summary>
        public unsafe void adjustRetrieving()
        {
            // The search layout is used only when the list API mode is 2 and the current FileData
            // kind is 'd'.
            if (2 == m_iFileListApiMode && 'd' == Module1.getKind_FileData(m_p_cFileListFileData))
            {
                //picRetrieving,lblRetrievingの位置調整
                picRetrieving.Top = 10;
                lblRetrieving.Top = 100;
                lblRetrieving.Text = "検索中";

                lblSearchCancelDescription.Visible = true;
                btnSearchCancel.Visible = true;
            }
            else
            {
                picRetrieving.Top = 50;
                lblRetrieving.Top = 140;
                lblRetrieving.Text = "取得中";

                lblSearchCancelDescription.Visible = false;
                btnSearchCancel.Visible = false;
            }
        }
        /// <summary>
        /// Cancellation only sets a flag for the running search to notice; the label shows the
        /// cancelling text and the cancel controls are hidden meanwhile.
        /// </summary>
        public void btnSearchCancel_Click(Object sender, EventArgs e)
        {
            this.lblRetrieving.Text = "キャンセル中";
            this.lblSearchCancelDescription.Visible = false;
            this.btnSearchCancel.Visible = false;
            this.m_bSearchSyncOwnerMemberFolderCancellationPending = true;
        }

        /// <summary>
        /// CancelAsync only requests cancellation: it sets CancellationPending, and the worker has
        /// to check that flag and stop. The IsBusy test skips the request when no copy is running.
        /// </summary>
        public void bwCancelCopy()
        {
            BackgroundWorker demoBW = this.bwCopy;

            if (null != demoBW && demoBW.IsBusy)
            {
                // BackgroundWorker.CancelAsync throws InvalidOperationException if the worker does
                // not support cancellation.
                this.bwCopy.CancelAsync();
            }
        }
        public void bwCancelMove()
        {
            BackgroundWorker demoBW = this.bwMove;

            if (null != demoBW && demoBW.IsBusy)
            {
                this.bwMove.CancelAsync();
            }
        }

        #region ドラッグアンドドロップ
        /// <summary>
        /// Opens the drag-and-drop move form once and then blocks, pumping messages, until that
        /// form has been disposed. It always returns 0. If the form already exists it is only
        /// activated, but the wait below still applies. The tree list is disabled while the form is
        /// open; closedDragDropMoveScreen enables it again.
        /// </summary>
        public unsafe int openDragDropMoveScreen(VELRINIXFolderListForm frmTarget, int nDelayStartTargetCtrl, FileMoveSettings* pFileMoveSettings, CBratadexDragDropMove m_aDragDropMove)
        {
            VELRINIXDragDropMoveForm cMainScreen = m_p_cDragDropMoveScreen;

            if (null == cMainScreen)
            {
                m_p_cDragDropMoveScreen = new VELRINIXDragDropMoveForm(frmTarget, nDelayStartTargetCtrl, pFileMoveSettings, m_aDragDropMove);
                m_p_cDragDropMoveScreen.FormClosed += new FormClosedEventHandler(closedDragDropMoveScreen);

                // A saved location of (0,0) counts as "none". In that case the move form is
                // centred on this form: for this form at (100,50) with size 800x600 and a 400x300
                // move form, the result is (100+200, 50+150) = (300,200).
                if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
                {
                    Point tempLocation = this.Location;
                    Size tempSize = this.Size;
                    Size tempMainScreenSize = m_p_cDragDropMoveScreen.Size;
                    Point mainScreenDispLocation;
                    int nMainScreenDispLocationY;

                    Point tempLocation2 = this.Location;
                    Size tempSize2 = this.Size;
                    Size tempMainScreenSize2 = m_p_cDragDropMoveScreen.Size;
                    int nMainScreenDispLocationX;

                    nMainScreenDispLocationY = (tempSize.Height - tempMainScreenSize.Height) / 2;
                    nMainScreenDispLocationX = (tempSize2.Width - tempMainScreenSize2.Width) / 2;
                    mainScreenDispLocation = new Point(tempLocation.X + nMainScreenDispLocationX, tempLocation2.Y + nMainScreenDispLocationY);
                    m_p_cDragDropMoveScreen.setLocation(mainScreenDispLocation);
                }
                else
                {
                    m_p_cDragDropMoveScreen.setLocation(m_pointLocation);
                }

                // The move form gets the same login, settings, history, management, force-logout
                // and backup-timer objects this form holds.
                m_p_cDragDropMoveScreen.setLoginData(m_p_cLoginData);
                m_p_cDragDropMoveScreen.setLoginSettings(m_p_cLoginSettings);
                m_p_cDragDropMoveScreen.setBackupSettings(m_p_cBackupSettings);
                m_p_cDragDropMoveScreen.setWidgetSettings(m_p_cWidgetSettings);
                m_p_cDragDropMoveScreen.setNoticeSettings(m_p_cNoticeSettings);
                m_p_cDragDropMoveScreen.setConnectSettings(m_p_cConnectSettings);
                m_p_cDragDropMoveScreen.setActiveTime(m_p_cActiveTime);
                m_p_cDragDropMoveScreen.setClientData(m_p_cClientData);
                m_p_cDragDropMoveScreen.setForceLogout(m_p_bForceLogout);
                m_p_cDragDropMoveScreen.setBackupHistoryList(m_p_cBackupHistoryList);
                m_p_cDragDropMoveScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
                m_p_cDragDropMoveScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
                m_p_cDragDropMoveScreen.setBackupManagement(m_p_cBackupManagement);
                m_p_cDragDropMoveScreen.setRestoreManagement(m_p_cRestoreManagement);
                m_p_cDragDropMoveScreen.setTmrBackup(this.tmrBackup);

                // Disabled before showSelf so the tree cannot be used while the move is set up.
                setTreeListEnable(false);
                m_p_cDragDropMoveScreen.showSelf();
            }
            else
            {
                cMainScreen.activateSelf();
            }

            // Blocks here until the move form has gone, so callers continue only after the move
            // screen is finished.
            AfterDragDropMoveClosed();

            return 0;
        }
        /// <summary>
        /// Closing the form is queued as a message, so the loop keeps pumping messages until
        /// IsDisposed turns true. Then the reference is disposed and cleared, which lets the next
        /// openDragDropMoveScreen call build a new form.
        /// </summary>
        public void AfterDragDropMoveClosed()
        {
            if (null != m_p_cDragDropMoveScreen)
            {
                //画面を閉じる命令が非同期で流れるので
                if (!m_p_cDragDropMoveScreen.IsDisposed)
                {
                    do
                    {
                        System.Windows.Forms.Application.DoEvents();

                    } while (!m_p_cDragDropMoveScreen.IsDisposed);
                }

                //強制的にDispose
                if (null != m_p_cDragDropMoveScreen)
                {
                    m_p_cDragDropMoveScreen.Dispose();
                    m_p_cDragDropMoveScreen = null;
                }
            }
        }
        /// <summary>
        /// The form may already be disposed when the move form closes, so the tree is enabled again
        /// only while it still exists.
        /// </summary>
        public void closedDragDropMoveScreen(System.Object sender, FormClosedEventArgs e)
        {
            if (!this.IsDisposed)
            {
                setTreeListEnable(true);
            }
        }
        #endregion

        #region リフレッシュ
        /// <summary>
        /// Reloads the file list when the target's file id starts with the id shown in the list,
        /// then rebuilds the target's tree node. A failing reload is returned at once and the tree
        /// is left as it is.
        /// </summary>
        public unsafe int RefreshViews(FileData* pToFileData)
        {
            int nResultCode = VELRINIXCommon.VELRINIX_RC_OK;

            {
                char* pToFileDataPath;
                char* pFileListFileDataPath;
                short nToFileDataPathLength;
                short nFileListFileDataPathLength;


                // The ids are walked one UTF-16 unit at a time; nDiffAddress reads the list's unit
                // at the same index as the target's.
                pToFileDataPath = Module1.getFileId_FileData(pToFileData);
                pFileListFileDataPath = Module1.getFileId_FileData(m_p_cFileListFileData);

                nFileListFileDataPathLength = *((short*)pFileListFileDataPath);
                nToFileDataPathLength = *((short*)pToFileDataPath);

                if (nFileListFileDataPathLength >= nToFileDataPathLength)
                {
                    int nDiffAddress = (int)pFileListFileDataPath - (int)pToFileDataPath;

                    while (true)
                    {
                        // The walk goes on only while the units are equal. For list "A2" against
                        // target "A1", '2' > '1' ends it; a smaller list unit ends it at the
                        // bottom of the loop.
                        if (nFileListFileDataPathLength > nToFileDataPathLength)
                        {
                            break;
                        }
                        // Reaching the list id's terminator with every unit matched means it is a
                        // prefix of the target id (list "A1", target "A1B"), so the displayed list
                        // is reloaded.
                        if (0 == nFileListFileDataPathLength)
                        {
                            nResultCode = reloadFileList();

                            if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
                            {
                                return nResultCode;
                            }

                            break;
                        }

                        pToFileDataPath++;
                        nFileListFileDataPathLength = *((short*)((byte*)pToFileDataPath + nDiffAddress));
                        nToFileDataPathLength = *((short*)pToFileDataPath);

                        if (nFileListFileDataPathLength >= nToFileDataPathLength)
                        {
                            continue;
                        }

                        break;
                    }
                }

            }


            // Element 0 of the converted client path is the key used to find the node.
            String[] strClientPath = VELRINIXCommon.convertFilePathToClientPath(pToFileData, m_p_cLoginData, m_p_cAutobackupfolderList, m_p_cManualbackupfolderList);
            VELRINIXTreeNode lowerNode;
            VELRINIXTreeView cTreeView;

            // Security-space items live in a separate tree from online-storage items.
            if (Module1.isSecuritySpace_FileData(pToFileData))
            {
                cTreeView = trvSecuritySpace;
            }
            else
            {
                cTreeView = trvOnlineStorage;
            }

            // Only the children of the root's first node are searched; if no node matches, the
            // tree is left unchanged.
            lowerNode = VELRINIXTreeView.findNode(cTreeView.Nodes[0].Nodes, strClientPath[0]);

            if (null != lowerNode)
            {
                // The old children are replaced by a single "..." placeholder flagged as dummy, so
                // the node stays expandable and can fill in its contents again.
                lowerNode.Nodes.Clear();
                lowerNode.Nodes.Add("...");
                lowerNode.setChildDummyFlg(true);

                //ノードを閉じて再び展開
                lowerNode.Collapse();
                lowerNode.Expand();
            }

            return nResultCode;
        }
        #endregion


        #region コピー
        /// <summary>
        /// Maps a copy failure code to a message and to a reset of the copy state. The codes listed
        /// first always show their message, clear the forbid, looping, exec and size-check flags,
        /// and reload the list. All other codes go to the default branch.
        /// </summary>
        public override unsafe void CopyErrorHandling(int i_RC)
        {
            switch (i_RC)
            {
                case 404:
                case 1005:
                case 1024:
                case 1106:
                case 1132:
                case 1133:
                case 1167:
                case 1168:
                case 1169:
                case 1181:
                case 1206:
                case 1207:
                case 1208:
                case 1209:
                    VELRINIXCommon.displayError(i_RC);

                    // 1145 is not among the listed cases, so for them this test always passes.
                    if (1145 != i_RC)
                    {
                        m_bCopyForbidFlg = false;
                        m_bCopyLooping = false;
                        m_bCopyExecFlg = false;
                        CheckFileCountSumAndFileSizeSumBwFlg = false;
                        reloadFileList();
                    }
                    break;
                default:
                    // 9006 with the force-logout byte at 1 skips both the message and the flag
                    // reset.
                    if (!(VELRINIXCommon.VELRINIX_9006 == i_RC && 1 == *(byte*)m_p_bForceLogout))
                    {
                        VELRINIXCommon.displayError(i_RC);

                        if (1145 != i_RC)
                        {
                            m_bCopyForbidFlg = false;
                            m_bCopyLooping = false;
                            m_bCopyExecFlg = false;
                            CheckFileCountSumAndFileSizeSumBwFlg = false;
                        }
                    }

                    // The form is activated for every default-case code, including the ones that
                    // then close it.
                    activateSelf();

                    if (VELRINIXCommon.VELRINIX_9006 == i_RC)
                    {
                        closeSelf(true, 5);
                    }
                    else if (VELRINIXCommon.VELRINIX_1132 == i_RC || VELRINIXCommon.VELRINIX_1133 == i_RC)
                    {
                        closeSelf(true, 5);
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies dropped items into a folder. The first pass uses option '3' without overwrite. If
        /// the worker reports a duplicate, the user is asked, or a stored choice is reused when the
        /// recursive flag is already on. The copy is then re-run by that choice. With no duplicate
        /// and copying still allowed, a second pass with option '2' and overwrite runs.
        /// </summary>
        public unsafe int SubCopyFolder(object[] a_DropItems, FileData* p_aToFileData, int i_aFromControl, int i_aToControl, int i_aEndFlg, int i_aFirstModalFlg)
        {
            int nResultCode = VELRINIXCommon.VELRINIX_RC_OK;

            Boolean bCopyFin = true;

            // Any non-OK code returned when starting the copy ends the method before anything else
            // changes.
            nResultCode = asyncCopy(a_DropItems, p_aToFileData, '3', i_aFromControl, i_aToControl, i_aEndFlg, false);
            if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
            {
                return nResultCode;
            }

            // 非同期処理が終わるまで待つ
            if (bCopyFin == bwCopy.IsBusy)
            {
                // RunWorkerCompleted is posted to this thread, and IsBusy turns false only when
                // that post is handled. Without DoEvents this loop would never see the worker
                // finish.
                do
                {
                    Application.DoEvents();

                } while (bCopyFin == bwCopy.IsBusy);
            }

            // 重複がある場合
            if (m_bCopyDuplicatedFlag)
            {
                // 重複ありフラグを戻す
                m_bCopyDuplicatedFlag = false;


                // The settings screen opens only when no recursive choice is stored and copying
                // has not been stopped. Otherwise the stored m_chCopyBehaviorOption is reused.
                if (!m_bCopyRecursiveFlag && bCopyFin == m_bCopyExecFlg)
                {
                    // 設定画面を起動
                    nResultCode = openCopySettingsScreen(a_DropItems, p_aToFileData, i_aFromControl, i_aToControl);

                    // 設定画面が終了するまで待つ
                    if (!m_p_cCopySettingsScreen.IsDisposed)
                    {
                        do
                        {
                            Application.DoEvents();

                        } while (!m_p_cCopySettingsScreen.IsDisposed);
                    }

                    // 設定を反映して問題なく終了した場合
                    if (m_p_cCopySettingsScreen.getExecFlg())
                    {
                        // 設定を退避する
                        m_chCopyBehaviorOption = m_p_cCopySettingsScreen.getOverwriteFlg();
                        // Stores the recursive choice so that later duplicates in the same
                        // operation reuse the option without asking.
                        m_bCopyRecursiveFlag = m_p_cCopySettingsScreen.getCopyRecursiveFlag();
                        m_bCopyExecFlg = true;
                    }
                    else
                    {
                        // Closing the settings screen without confirming stops the copy: the flags
                        // are cleared and the switch below is skipped.
                        m_bCopyForbidFlg = false;
                        m_bCopyExecFlg = false;
                        m_bCopyLooping = false;


                        //2階層目以下の複合コピーから
                        if (0 == i_aFirstModalFlg)
                        {
                            // A first-level call (i_aFirstModalFlg non-zero) does not reload the
                            // list here.
                            reloadFileList();
                        }
                    }

                    // 画面削除
                    if (null != m_p_cCopySettingsScreen)
                    {
                        // The screen is disposed and cleared whichever way it closed, so the next
                        // duplicate opens a new one.
                        m_p_cCopySettingsScreen.Dispose();
                        m_p_cCopySettingsScreen = null;
                    }
                }

                // ここで上書き後の処理
                if (m_bCopyExecFlg)
                {
                    // The option is a char, so 49, 50 and 51 are '1', '2' and '3'.
                    int nOverwriteType = m_chCopyBehaviorOption;

                    switch (nOverwriteType)
                    {
                        // '1' re-runs the copy with option '1' and overwrite, then waits for the
                        // worker to finish.
                        case 49:	//スキップを選択
                            nResultCode = asyncCopy(a_DropItems, p_aToFileData, '1', i_aFromControl, i_aToControl, i_aEndFlg, true);
                            if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
                            {
                                return nResultCode;
                            }

                            // 非同期処理が終わるまで待つ
                            if (bCopyFin == bwCopy.IsBusy)
                            {
                                do
                                {
                                    Application.DoEvents();

                                } while (bCopyFin == bwCopy.IsBusy);
                            }

                            break;
                        // '2' goes through LowerFolderProcessing in place of a single asyncCopy
                        // pass.
                        case 50:	//下位フォルダ複写
                            nResultCode = LowerFolderProcessing(a_DropItems, p_aToFileData, i_aFromControl, i_aToControl, i_aEndFlg);
                            if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
                            {
                                return nResultCode;
                            }

                            break;
                        case 51:	//上書き
                            nResultCode = asyncCopy(a_DropItems, p_aToFileData, '3', i_aFromControl, i_aToControl, i_aEndFlg, true);
                            if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
                            {
                                return nResultCode;
                            }

                            // 非同期処理が終わるまで待つ
                            if (bCopyFin == bwCopy.IsBusy)
                            {
                                do
                                {
                                    Application.DoEvents();

                                } while (bCopyFin == bwCopy.IsBusy);
                            }

                            break;
                        // Any other option, such as '0', does no further copy and returns the
                        // current result.
                        default :
                            if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
                            {
                                return nResultCode;
                            }
                            break;
                    }
                }
            }
            else if (bCopyFin == m_bCopyExecFlg)
            {
                // No duplicate was found, so a pass with option '2' and overwrite runs while
                // copying is still allowed.
                nResultCode = asyncCopy(a_DropItems, p_aToFileData, '2', i_aFromControl, i_aToControl, i_aEndFlg, true);
                if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
                {
                    return nResultCode;
                }

                // 非同期処理が終わるまで待つ
                if (bCopyFin == bwCopy.IsBusy)
                {
                    do
                    {
                        Application.DoEvents();

                    } while (bCopyFin == bwCopy.IsBusy);
                }
            }

            return nResultCode;
        }
        /// <summary>
        /// Copies dropped files. The first pass uses option '3' with overwrite. If the worker
        /// reports a duplicate and a recursive choice is already stored, that option is re-run
        /// unless it is '0'. Otherwise the settings screen is shown and the copy is re-run by the
        /// chosen option.
        /// </summary>
        public unsafe int SubCopyFile(object[] a_DropItems, FileData* p_aToFileData, int i_aFromControl, int i_aToControl, int i_aEndFlg, int i_aFirstModalFlg)
        {
            Boolean bCopyFin = true;
            Boolean bOverwriteFlg = true;
            int nResultCode = VELRINIXCommon.VELRINIX_RC_OK;



            // 上書き対象上位URIを渡してコピー実行
            nResultCode = asyncCopy(a_DropItems, p_aToFileData, '3', i_aFromControl, i_aToControl, i_aEndFlg, bOverwriteFlg);
            // A non-OK code from starting the copy ends the method at once.
            if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
            {
                return nResultCode;
            }


            // 非同期処理が終わるまで待つ
            if (bCopyFin == bwCopy.IsBusy)
            {
                do
                {
                    Application.DoEvents();

                } while (bCopyFin == bwCopy.IsBusy);
            }


            // Without a duplicate, the result of the first pass is returned as it is.
            if (m_bCopyDuplicatedFlag)
            {

                // 重複ありフラグを戻す
                m_bCopyDuplicatedFlag = false;

                // 再帰フラグONと、処理キャンセル以外だったらスキップ
                if (m_bCopyRecursiveFlag && bCopyFin == m_bCopyExecFlg)
                {
                    char chCopyBehaviorOption;

                    chCopyBehaviorOption = m_chCopyBehaviorOption;

                    // '0' means "do nothing", so a stored '0' ends the operation with no further
                    // pass.
                    if ('0' != chCopyBehaviorOption)
                    {
                        nResultCode = asyncCopy(a_DropItems, p_aToFileData, chCopyBehaviorOption, i_aFromControl, i_aToControl, i_aEndFlg, bOverwriteFlg);
                        if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
                        {
                            return nResultCode;
                        }


                        // 非同期処理が終わるまで待つ
                        if (bCopyFin == bwCopy.IsBusy)
                        {
                            do
                            {
                                Application.DoEvents();

                            } while (bCopyFin == bwCopy.IsBusy);
                        }
                    }
                }
                else
                {
                    // 設定画面を起動
                    nResultCode = openCopySettingsScreen(a_DropItems, p_aToFileData, i_aFromControl, i_aToControl);

                    // 設定画面が終了するまで待つ
                    if (!m_p_cCopySettingsScreen.IsDisposed)
                    {
                        do
                        {
                            Application.DoEvents();

                        } while (!m_p_cCopySettingsScreen.IsDisposed);
                    }

                    // 設定を反映して問題なく終了した場合
                    if (m_p_cCopySettingsScreen.getExecFlg())
                    {
                        // 設定を退避する
                        m_chCopyBehaviorOption = m_p_cCopySettingsScreen.getOverwriteFlg();
                        m_bCopyRecursiveFlag = m_p_cCopySettingsScreen.getCopyRecursiveFlag();
                        m_bCopyExecFlg = true;
                    }
                    else
                    {
                        // Closing the screen without confirming clears the copy flags, so no
                        // further pass runs.
                        m_bCopyForbidFlg = false;
                        m_bCopyExecFlg = false;
                        m_bCopyLooping = false;


                        //2階層目以下の複合コピーから
                        if (0 == i_aFirstModalFlg)
                        {
                            reloadFileList();
                        }
                    }

                    // 画面削除
                    if (null != m_p_cCopySettingsScreen)
                    {
                        m_p_cCopySettingsScreen.Dispose();
                        m_p_cCopySettingsScreen = null;
                    }

                    // ここで上書き後の処理
                    if (m_bCopyExecFlg)
                    {
                        // Unlike the folder version, '2' here is a plain asyncCopy with option
                        // '2'. Each pass waits for bwCopy before the method continues.
                        switch (m_chCopyBehaviorOption)
                        {
                            // '0' leaves nothing to copy and reports success.
                            case '0':	//0：何もしない
                                nResultCode = VELRINIXCommon.VELRINIX_RC_OK;
                                break;
                            case '1':	//スキップを選択
                                nResultCode = asyncCopy(a_DropItems, p_aToFileData, '1', i_aFromControl, i_aToControl, i_aEndFlg, bOverwriteFlg);
                                if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
                                {
                                    return nResultCode;
                                }


                                // 非同期処理が終わるまで待つ
                                if (bCopyFin == bwCopy.IsBusy)
                                {
                                    do
                                    {
                                        Application.DoEvents();

                                    } while (bCopyFin == bwCopy.IsBusy);
                                }
                                break;
                            case '2':	//下位フォルダ複写
                                nResultCode = asyncCopy(a_DropItems, p_aToFileData, '2', i_aFromControl, i_aToControl, i_aEndFlg, bOverwriteFlg);
                                if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
                                {
                                    return nResultCode;
                                }


                                // 非同期処理が終わるまで待つ
                                if (bCopyFin == bwCopy.IsBusy)
                                {
                                    do
                                    {
                                        Application.DoEvents();

                                    } while (bCopyFin == bwCopy.IsBusy);
                                }
                                break;
                            case '3':	//上書き
                                nResultCode = asyncCopy(a_DropItems, p_aToFileData, '3', i_aFromControl, i_aToControl, i_aEndFlg, bOverwriteFlg);
                                if (VELRINIXCommon.VELRINIX_RC_OK != nResultCode)
                                {
                                    return nResultCode;
                                }


                                // 非同期処理が終わるまで待つ
                                if (bCopyFin == bwCopy.IsBusy)
                                {
                                    do
                                    {
                                        Application.DoEvents();

                                    } while (bCopyFin == bwCopy.IsBusy);
                                }
                                break;
                            default :
                                break;
                        }
                    }
                }
            }

            return nResultCode;
        }
        #endregion

        #endregion
    }
}
