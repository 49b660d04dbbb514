/*
 * Handles the shared (sync) folder actions and the auto-delete settings of the folder list form.
 * For sync folder create, edit and delete, input is gathered first, then a FileDetailCmd lambda
 * that calls the server API is handed to a SynchronizedExecutor, whose success and error callbacks
 * update the tree and list. Detail lookups and the auto-delete dialogs call CmdUtil.Request
 * directly and report a failed request through ProcessError, using the exception message as the
 * error code. Native FileData pointers cross into callbacks as IntPtr, and the one copy made for
 * deletion is freed by whichever callback runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Bratadex.Http.VELRINIX;
using VELRINIXCmd;

namespace VELRINIX
{
    /// <summary>
    /// フォルダ一覧: 共有フォルダの作成・編集・削除・詳細、自動削除の設定と通知メールの設定
    /// </summary>
    public partial class VELRINIXFolderListForm
    {
        /// <summary>
        /// 自動削除設定状況一覧のクローズ: 位置を保持して解放する (次に開くときは作り直す)
        /// </summary>
        public override void closedAutoDeleteListScreen(object sender, FormClosedEventArgs e)
        {
            // Does nothing once this form has been disposed. Otherwise the list screen's position
            // is saved before that screen is released, so the position outlives the dialog.
            if (false == IsDisposed)
            {
                m_pointLocation = m_p_cAutoDeleteListScreen.getLocation();
                // When the list screen asks its parent to close and names a nonzero form id, this
                // form closes with that id. Otherwise this form is activated again.
                if ((true == m_p_cAutoDeleteListScreen.getParentClose()) &&
                     (0 != m_p_cAutoDeleteListScreen.getOpenFormId()))
                {
                    closeSelf(true, m_p_cAutoDeleteListScreen.getOpenFormId());
                }
                else
                {
                    activateSelf();
                }
                if (null != m_p_cAutoDeleteListScreen)
                {
                    m_p_cAutoDeleteListScreen.Dispose();
                    m_p_cAutoDeleteListScreen = null;
                }
            }
        }

        /// <summary>
        /// 契約者間同期フォルダ (file_type 'd') の一覧では、共有フォルダのメニューを選択中のアイテムから決める
        /// </summary>
        public unsafe void setSyncRightClickMenu(VELRINIXListView listView, S_RIGHT_CLICK_MENU_INFO* pInfo)
        {
            // Only the list of a 'd' folder is handled. Any other folder, or an empty FileData,
            // leaves pInfo as it is.
            if (Module1.isNull_FileData(m_p_cFileListFileData) || 'd' != Module1.getKind_FileData(m_p_cFileListFileData))
            {
                return;
            }
            // 一覧の項目はフォルダ/ファイルの別 ('1'/'2') を種別に、サーバのファイル種別を m_chKind に持つ。
            // メニューの判定はサーバのファイル種別で行うため、種別を入れ替えた写しを渡す
            int iCount = listView.SelectedItems.Count;
            // The copies live on the stack and are valid only during this call. At least one slot
            // is reserved, so with no selection the vector is empty, with begin equal to end.
            FileData* pCopies = stackalloc FileData[Math.Max(1, iCount)];
            FileData** ppItems = stackalloc FileData*[Math.Max(1, iCount)];
            for (int i = 0; i < iCount; i++)
            {
                // Each FileData struct is copied by value, so overwriting m_chFileType below does
                // not touch the list item's own data.
                pCopies[i] = *((VELRINIXListViewItem)listView.SelectedItems[i]).getFileData();
                pCopies[i].m_chFileType = pCopies[i].m_chKind;
                ppItems[i] = &pCopies[i];
            }
            // The vector points into the stack arrays and must not be kept past this method.
            std.FileDataVector vec = new std.FileDataVector { m_ppBegin = ppItems, m_ppEnd = ppItems + iCount };
            checkSyncFolderRightClickMenuEnabled(pInfo, &vec, false);
        }

        /// <summary>
        /// 共有フォルダを作成する (作成後、親フォルダの下にツリーとリストへ加える)
        /// </summary>
        public unsafe void addSyncFolder(FileData* pParentFileData)
        {
            string strFolderName, strMessage;
            int iLimitCapacity;
            decimal dUsedCapacity;
            List<string> lstAccountId;
            // The dialog's results are copied to locals before the using block disposes the form,
            // because the server call runs later inside the command lambda.
            using (VELRINIXSyncFolderInputForm frm = new VELRINIXSyncFolderInputForm(CmdUtil.SessionId()))
            {
                if (DialogResult.OK != frm.ShowDialog(this))
                {
                    return;
                }
                strFolderName = frm.FolderName;
                iLimitCapacity = frm.LimitCapacity;
                dUsedCapacity = frm.UsedCapacity;
                lstAccountId = frm.AccountId;
                strMessage = frm.Message;
            }
            FileDetailCmd cmd = new FileDetailCmd(strSessionId =>
            {
                CInterfaceSyncCreateFolder api = new CInterfaceSyncCreateFolder();
                api.SessionId = strSessionId;
                api.FolderName = strFolderName;
                api.LimitCapacity = iLimitCapacity;
                api.UsedCapacity = dUsedCapacity;
                api.AccountId = lstAccountId;
                api.Message = strMessage;
                // The new folder's file_id from the response is the command's result. A response
                // without file or file_id makes the chained Element calls throw inside the
                // command.
                return (string)CmdUtil.Request(api).Element("file").Element("file_id");
            });
            // The parent pointer travels as IntPtr and is cast back in OnSyncFolderAdded, while
            // the executor's own param argument is ignored. The parent FileData must still be
            // alive when that callback runs.
            IntPtr pParent = (IntPtr)pParentFileData;
            (new SynchronizedExecutor(cmd, (command, param, perc) => OnSyncFolderAdded(command, pParent, perc), new OnAPIError(OnSyncFolderAddErr))).execute();
        }

        // フォルダ作成 作成後
        private unsafe bool OnSyncFolderAdded(ICommand command, object param, double perc)
        {
            FileDetailCmd cmd = (FileDetailCmd)command;
            // When the command yields no FileData nothing is added, but true is still returned.
            if (null != cmd.PFileData)
            {
                addFileDataToTreeList((FileData*)(IntPtr)param, cmd.PFileData);
            }
            return true;
        }

        /// <summary>
        /// 共有フォルダの名前・容量・メンバーを変更する (変更後、ツリーとリストを更新する)
        /// </summary>
        /// <param name="item">対象のリスト項目</param>
        /// <param name="bInput">入力画面を表示する</param>
        public unsafe void editSyncFolder(VELRINIXListViewItem item, bool bInput)
        {
            FileData* pData = item.getFileData();
            string strFileId = Module1.str(Module1.getFileId_FileData(pData));
            string strSessionId = CmdUtil.SessionId();
            XElement file;
            // The current folder details are fetched synchronously, so the dialog is filled before
            // it is shown.
            try
            {
                CInterfaceSyncGetFolderDetail detail = new CInterfaceSyncGetFolderDetail();
                detail.SessionId = strSessionId;
                detail.FileId = strFileId;
                file = CmdUtil.Request(detail).Element("file");
            }
            catch (Exception ex)
            {
                // The exception message is expected to hold a numeric error code, which
                // ProcessError reports before the edit is abandoned.
                ProcessError(Convert.ToInt32(ex.Message));
                return;
            }
            string strFolderName, strMessage;
            int iLimitCapacity;
            decimal dUsedCapacity;
            List<string> lstAccountId;
            using (VELRINIXSyncFolderInputForm frm = new VELRINIXSyncFolderInputForm(strSessionId))
            {
                frm.setFolder(file);
                // With bInput false the dialog is never shown, and the values the form holds after
                // setFolder are sent as they stand.
                if (bInput && DialogResult.OK != frm.ShowDialog(this))
                {
                    return;
                }
                strFolderName = frm.FolderName;
                iLimitCapacity = frm.LimitCapacity;
                dUsedCapacity = frm.UsedCapacity;
                lstAccountId = frm.AccountId;
                strMessage = frm.Message;
            }
            // The success and error callbacks both receive this EditSyncParam, which holds the
            // item and its path. The command returns the unchanged file id.
            EditSyncParam sync = new EditSyncParam(item, Module1.str(Module1.getFilePath_FileData(pData)));
            FileDetailCmd cmd = new FileDetailCmd(sid =>
            {
                CInterfaceSyncEditFolder api = new CInterfaceSyncEditFolder();
                api.SessionId = sid;
                api.FileId = strFileId;
                api.FolderName = strFolderName;
                api.LimitCapacity = iLimitCapacity;
                api.UsedCapacity = dUsedCapacity;
                api.AccountId = lstAccountId;
                api.Message = strMessage;
                CmdUtil.Request(api);
                return strFileId;
            });
            (new SynchronizedExecutor(cmd, (command, param, perc) => OnSyncFolderChanged(command, sync, perc),
                (command, param, ex) => OnSyncFolderChangeErr(command, sync, ex))).execute();
        }

        /// <summary>
        /// 共有フォルダを削除する (作成者) か、共有から抜ける (メンバー)
        /// </summary>
        /// <param name="pFileData">対象フォルダの FileData*</param>
        /// <param name="bConfirm">実行前に確認する</param>
        public unsafe void deleteSyncFolder(IntPtr pFileData, bool bConfirm)
        {
            FileData* pData = (FileData*)pFileData;
            string strFileId = Module1.str(Module1.getFileId_FileData(pData));
            // With bConfirm, the folder name is shown in a warning, and a refusal ends here with
            // nothing sent.
            if (bConfirm && !VELRINIXCommon.displayWarningConfirm(Module1.str(Module1.getFileName_FileData(pData))))
            {
                return;
            }
            // The signed-in account id is read here and compared inside the command with the
            // folder's creator.
            string strAccountId = Module1.str(CEnvironment.GetAccountId(m_p_cLoginData));
            // 一覧の項目は削除で破棄されるため、削除後に使う情報を複製しておく
            FileData* pCopy = Module1.copy_FileData(Module1.construct_FileData(Module1.@new((uint)sizeof(FileData))), pData);
            // The callbacks own this copy: the success path frees it in OnSyncFolderDeleted, and
            // the error lambda frees it after OnSyncFolderDelErr.
            IntPtr pTarget = (IntPtr)pCopy;
            FileDetailCmd cmd = new FileDetailCmd(sid =>
            {
                // 一覧の項目は作成者を持たないため、作成者は詳細から得る (作成者は削除、メンバーは脱退)
                CInterfaceSyncGetFolderDetail detail = new CInterfaceSyncGetFolderDetail();
                detail.SessionId = sid;
                detail.FileId = strFileId;
                // Example: if the folder's account_id equals the signed-in account, the folder is
                // deleted; for any other value, this account withdraws from the share instead.
                if (strAccountId == (string)CmdUtil.Request(detail).Element("file").Element("account_id"))
                {
                    CInterfaceSyncDeleteFolder api = new CInterfaceSyncDeleteFolder();
                    api.SessionId = sid;
                    api.FileId = strFileId;
                    CmdUtil.Request(api);
                }
                else
                {
                    CInterfaceSyncWithdrawal api = new CInterfaceSyncWithdrawal();
                    api.SessionId = sid;
                    api.FileId = strFileId;
                    CmdUtil.Request(api);
                }
                return null;
            });
            // The deleting state is set before the request and cleared in OnSyncFolderDeleted when
            // the request succeeds.
            SetSyncFolderDeleting(true);
            (new SynchronizedExecutor(cmd, (command, param, perc) => OnSyncFolderDeleted(command, pTarget, perc),
                (command, param, ex) => { OnSyncFolderDelErr(command, pTarget, ex); freeFileData(pTarget); return true; })).execute();
        }

        // 自動同期フォルダ削除 削除後
        private unsafe bool OnSyncFolderDeleted(ICommand command, object param, double perc)
        {
            SetSyncFolderDeleting(false);
            // The rows are removed before the copy is freed, because deleteSyncTreeListItem still
            // reads it.
            deleteSyncTreeListItem((FileData*)(IntPtr)param);
            freeFileData((IntPtr)param);
            return true;
        }

        private unsafe void freeFileData(IntPtr p)
        {
            // Clears the FileData contents and then releases the block, undoing construct_FileData
            // over @new. The pointer must not be used afterwards.
            Module1.clear_FileData((FileData*)p);
            Module1.delete((void*)p);
        }

        /// <summary>
        /// 共有フォルダの詳細と共有履歴を表示する
        /// </summary>
        public unsafe void showSyncFolderDetail(VELRINIXListViewItem item)
        {
            XElement file, history;
            try
            {
                CInterfaceSyncGetFolderDetail detail = new CInterfaceSyncGetFolderDetail();
                detail.SessionId = CmdUtil.SessionId();
                detail.FileId = Module1.str(Module1.getFileId_FileData(item.getFileData()));
                // The folder detail and the share history are both loaded before the dialog opens,
                // and the history request carries only the session id.
                file = CmdUtil.Request(detail).Element("file");
                CInterfaceSyncGetHistoryList list = new CInterfaceSyncGetHistoryList();
                list.SessionId = detail.SessionId;
                history = CmdUtil.Request(list);
            }
            catch (Exception ex)
            {
                ProcessError(Convert.ToInt32(ex.Message));
                return;
            }
            using (VELRINIXSyncFolderDetailForm frm = new VELRINIXSyncFolderDetailForm(file, history))
            {
                frm.ShowDialog(this);
            }
        }

        // イベント：メニュークリック>自動削除設定
        public unsafe void tmiAutoDelete_Click(object sender, EventArgs e)
        {
            List<string> lstFileId = new List<string>();
            // Only selected items that carry FileData contribute ids. If there are none, the
            // dialog is not opened.
            foreach (ListViewItem lvi in lvFileList.SelectedItems)
            {
                VELRINIXListViewItem item = lvi as VELRINIXListViewItem;
                if (null != item && null != item.getFileData())
                {
                    lstFileId.Add(Module1.str(Module1.getFileId_FileData(item.getFileData())));
                }
            }
            if (0 == lstFileId.Count)
            {
                return;
            }
            string strSessionId = CmdUtil.SessionId();
            using (VELRINIXAutoDeleteSettingForm frm = new VELRINIXAutoDeleteSettingForm())
            {
                try
                {
                    // 現在の設定 (先頭の設定済み項目) を表示する
                    CInterfaceAutoDeleteDetail detail = new CInterfaceAutoDeleteDetail();
                    detail.SessionId = strSessionId;
                    detail.FileIdList = lstFileId;
                    XElement res = CmdUtil.Request(detail);
                    // Folders are checked before files, and the first entry with auto_delete "1"
                    // fills the form, so a mixed selection shows that one entry's settings. If no
                    // entry has it set, the form keeps its defaults.
                    foreach (XElement x in res.Elements("folders").Elements("folder").Concat(res.Elements("files").Elements("file")))
                    {
                        if ("1" == (string)x.Element("auto_delete"))
                        {
                            frm.AutoDelete = 1;
                            frm.AutoDeleteWarning = ("1" == (string)x.Element("auto_delete_warning")) ? 1 : 0;
                            frm.CountStartDateSet = ("1" == (string)x.Element("count_start_date_set")) ? 1 : 0;
                            frm.CountStartDate = (string)x.Element("count_start_date");
                            // Each flag maps "1" to 1 and anything else, even a missing element,
                            // to 0. For retention_period, Convert.ToInt32 gives 0 for a missing
                            // element and throws on non-numeric text.
                            frm.RetentionPeriodUnit = ("1" == (string)x.Element("retention_period_unit")) ? 1 : 0;
                            frm.RetentionPeriod = Convert.ToInt32((string)x.Element("retention_period"));
                            break;
                        }
                    }
                    if (DialogResult.OK != frm.ShowDialog(this))
                    {
                        return;
                    }
                    // The chosen settings are applied to every collected id in one request.
                    CInterfaceAutoDeleteSetting api = new CInterfaceAutoDeleteSetting();
                    api.SessionId = strSessionId;
                    api.FileIdList = lstFileId;
                    api.AutoDelete = frm.AutoDelete;
                    api.AutoDeleteWarning = frm.AutoDeleteWarning;
                    api.CountStartDateSet = frm.CountStartDateSet;
                    api.CountStartDate = frm.CountStartDate;
                    api.RetentionPeriodUnit = frm.RetentionPeriodUnit;
                    api.RetentionPeriod = frm.RetentionPeriod;
                    // Reaching the end of the try means the setting was saved. Only then does the
                    // list reload after the using block, since cancel and errors both return
                    // early.
                    CmdUtil.Request(api);
                }
                catch (Exception ex)
                {
                    ProcessError(Convert.ToInt32(ex.Message));
                    return;
                }
            }
            // 自動削除バッジを表示し直す
            reloadFileList();
        }

        /// <summary>
        /// 自動削除の事前通知メールの設定画面を表示する (現在の設定を表示し、OKで保存する)
        /// </summary>
        public void ShowAutoDelMailSetForm()
        {
            string strSessionId = CmdUtil.SessionId();
            using (VELRINIXAutoDeleteMailSetForm frm = new VELRINIXAutoDeleteMailSetForm())
            {
                try
                {
                    CInterfaceAutoDeleteMailUserList list = new CInterfaceAutoDeleteMailUserList();
                    list.SessionId = strSessionId;
                    // The request asks for a limit of 100 users, and only each user's email is
                    // passed to the form.
                    list.Limit = 100;
                    XElement res = CmdUtil.Request(list);
                    frm.Notification = ("1" == (string)res.Element("notification")) ? 1 : 0;
                    List<string> lstAddress = new List<string>();
                    foreach (XElement user in res.Elements("users").Elements("user"))
                    {
                        lstAddress.Add((string)user.Element("email"));
                    }
                    frm.AddressList = lstAddress;
                    if (DialogResult.OK != frm.ShowDialog(this))
                    {
                        return;
                    }
                    CInterfaceAutoDeleteMail api = new CInterfaceAutoDeleteMail();
                    api.SessionId = strSessionId;
                    api.Notification = frm.Notification;
                    api.AddressList = frm.AddressList;
                    CmdUtil.Request(api);
                }
                catch (Exception ex)
                {
                    // No return is needed here, because nothing follows the using block.
                    ProcessError(Convert.ToInt32(ex.Message));
                }
            }
        }
    }
}
