using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using VELRINIXCmd;

namespace VELRINIX
{
    /// <summary>
    /// 自動削除設定状況一覧: 一覧・サムネイルの取得と、一覧のCSV (zip) のPCへの保存
    /// </summary>
    public partial class VELRINIXAutoDeleteListForm
    {
        // 1ページの件数 (行パネルの数)
        private const int PAGE_ROWS = 200;

        // 表示中の各行の応答要素 (m_p_cFileList と同じ並び)
        private List<XElement> m_lstRowXml = new List<XElement>();

        private unsafe void bwGetAutoDeleteList_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            CInterfaceAutoDeleteList api = new CInterfaceAutoDeleteList();
            api.SessionId = CmdUtil.SessionId();
            api.Type = m_chAutoDeleteType;
            api.FileId = m_p_sFileId;
            api.Limit = PAGE_ROWS;
            // Pages start at 1. For example, page 3 gives offset 400.
            api.Offset = (m_iPage - 1) * PAGE_ROWS;
            XElement res = CmdUtil.Request(api);
            long llAllCount;
            // If the header is missing or cannot be parsed, the count is 0. That blanks the page
            // label and disables both paging buttons.
            long.TryParse(Convert.ToString(api.RequestResult.ResponseHeader["X-VELRINIX-Result-All-Count"]), out llAllCount);
            // Folders come before files. m_lstRowXml and m_p_cFileList are both built from
            // lstRows, so row i in one matches row i in the other.
            List<XElement> lstRows = new List<XElement>(res.Elements("folders").Elements("folder"));
            lstRows.AddRange(res.Elements("files").Elements("file"));
            // The worker owns this native list until ReportProgress. After that, ProgressChanged
            // must either store it or free it.
            FileList* pList = Module1.construct_FileList(Module1.@new((uint)sizeof(FileList)));
            foreach (XElement x in lstRows)
            {
                FileData* pData = CmdUtil.FileDataFromXml(x);
                Module1.add_FileList(pList, pData);
                // pData is freed right after it is added, so the list must not keep this pointer.
                Module1.clear_FileData(pData);
                Module1.delete(pData);
            }
            if (bw.CancellationPending)
            {
                Module1._Clear0FileList(pList);
                Module1.delete(pList);
                e.Cancel = true;
                return;
            }
            bw.ReportProgress(100, new object[] { (IntPtr)pList, llAllCount, lstRows });
        }

        private unsafe void bwGetAutoDeleteList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] result = (object[])e.UserState;
            FileList* pList = (FileList*)(IntPtr)result[0];
            // The form has closed, so the list is freed here and nothing is drawn.
            if (IsDisposed)
            {
                Module1._Clear0FileList(pList);
                Module1.delete(pList);
                return;
            }
            // Free the previous page's list before replacing it, or it leaks.
            if (null != m_p_cFileList)
            {
                Module1._Clear0FileList(m_p_cFileList);
                Module1.delete(m_p_cFileList);
            }
            m_p_cFileList = pList;
            m_llResultAllCount = (long)result[1];
            m_lstRowXml = (List<XElement>)result[2];
            dispList();
        }

        // 取得した一覧を行パネルに表示する
        private unsafe void dispList()
        {
            int iCount = Module1._get_Size_FileList(m_p_cFileList);
            pnlHistoryList.SuspendLayout();
            for (int i = 0; i < m_p_cRowList.Count; i++)
            {
                Panel pnlRow = (Panel)m_p_cRowList[i];
                // Row panels are reused across pages. Panels beyond this page's count are hidden.
                if (i >= iCount)
                {
                    pnlRow.Visible = false;
                    continue;
                }
                FileData* pData = Module1.getFileData_FileList(m_p_cFileList, i);
                XElement x = m_lstRowXml[i];
                bool bFolder = 'd' == Module1.getKind_FileData(pData);
                string strName = Module1.str(Module1.getFileName_FileData(pData));
                string strPath = Module1.str(Module1.getFilePath_FileData(pData));
                pnlRow.SetBounds(0, i * 36, pnlHistoryList.Width - Module1.GetSystemMetrics(2), 36);
                setCell((Label)m_p_cFileNameList[i], (Control)m_p_cFileNameTextList[i], 0, 160, strName);
                setCell((Label)m_p_cFilePathList[i], (Control)m_p_cFilePathTextList[i], 159, 140, strPath);
                setCell((Label)m_p_cSaveTimeList[i], (Control)m_p_cSaveTimeTextList[i], 298, 90, Module1.str(pData->m_sSaveTime));
                // The count start date comes from the response only when count_start_date_set is
                // "1". Otherwise the save time is used.
                string strStart = ("1" == (string)x.Element("count_start_date_set")) ? (string)x.Element("count_start_date") : Module1.str(pData->m_sSaveTime);
                setCell((Label)m_p_cCountStartDateList[i], (Control)m_p_cCountStartDateTextList[i], 387, 100, strStart);
                Label lblAutoDeleteDate = (Label)m_p_cAutoDeleteDateList[i];
                // The last column takes whatever width is left in the row.
                setCell(lblAutoDeleteDate, (Control)m_p_cAutoDeleteDateTextList[i], 486, pnlRow.Width - 486, Module1.str(FileDataAccessor.GetAutoDeleteDate(pData)));
                Label lblText2 = (Label)m_p_cAutoDeleteDateText2List[i];
                lblText2.SetBounds(2, 18, lblAutoDeleteDate.Width - 4, 16);
                lblText2.Text = (string)x.Element("auto_delete_days");
                // 名前の列: アイコン (フォルダは押すとフォルダ内の一覧を開く)、自動削除バッジ、名前
                VELRINIXImageButton btnFileNameIcon = (VELRINIXImageButton)m_p_cFileNameIconList[i];
                // 自動サイズでは画像の無いとき (設定前、ホバー画像の無いマウスオーバー中) に6×6に縮み、押せるのは左上の角だけになる
                btnFileNameIcon.AutoSize = false;
                btnFileNameIcon.SetBounds(2, 2, 32, 32);
                btnFileNameIcon.FlatStyle = FlatStyle.Flat;
                btnFileNameIcon.FlatAppearance.BorderSize = 0;
                btnFileNameIcon.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(bFolder ? "icnFolder.png" : "icnFile.png"));
                // Remove the handler before it may be added again, so a reused row never gets two
                // handlers. Removing a handler that is not attached does nothing.
                btnFileNameIcon.Click -= new EventHandler(btnFileNameIcon_Click);
                // Drill-down works only in the top-level list (no file id) of tabs '0' and '1'.
                bool bDrill = bFolder && null == m_p_sFileId && ('0' == m_chAutoDeleteType || '1' == m_chAutoDeleteType);
                if (bDrill)
                {
                    btnFileNameIcon.setParam1(Module1.str(Module1.getFileId_FileData(pData)));
                    btnFileNameIcon.setParam4(strPath);
                    btnFileNameIcon.setParam5(strName);
                    btnFileNameIcon.Click += new EventHandler(btnFileNameIcon_Click);
                }
                btnFileNameIcon.Cursor = bDrill ? Cursors.Hand : Cursors.Default;
                ((PictureBox)m_p_cFileAttachmentBadgeList[i]).Visible = false;
                PictureBox picFileNameBadge = (PictureBox)m_p_cFileNameBadgeList[i];
                picFileNameBadge.SetBounds(24, 22, 12, 12);
                picFileNameBadge.SizeMode = PictureBoxSizeMode.StretchImage;
                picFileNameBadge.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoDeleteBadge.png"));
                ((Control)m_p_cFileNameTextList[i]).SetBounds(38, 2, 118, 32);
                pnlRow.Visible = true;
                if (!bFolder && !string.IsNullOrEmpty(Module1.str(pData->m_sThumbUrl)))
                {
                    asyncGetThumb(m_chAutoDeleteType, m_p_sFileId, m_iPage, btnFileNameIcon);
                }
            }
            pnlHistoryList.ResumeLayout();
            // This rounds up. 401 rows give 3 pages, and 0 rows give 0 pages.
            long llLastPage = (m_llResultAllCount + PAGE_ROWS - 1) / PAGE_ROWS;
            ((TextBox)lblPage).Text = (0 == m_llResultAllCount) ? "" : m_iPage + " / " + llLastPage;
            btnListPrev.Enabled = 1 < m_iPage;
            btnListNext.Enabled = m_iPage < llLastPage;
        }

        private static void setCell(Label lblCell, Control ctlText, int iX, int iWidth, string strText)
        {
            lblCell.SetBounds(iX, 0, iWidth, 36);
            lblCell.BorderStyle = BorderStyle.FixedSingle;
            ctlText.SetBounds(2, 2, iWidth - 4, 16);
            ctlText.Text = strText;
        }

        private unsafe void bwGetThumb_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] argument = (object[])e.Argument;
            VELRINIXImageButton btnFileNameIcon = (VELRINIXImageButton)argument[3];
            string strThumbUrl = null;
            // 行の FileData は UI スレッドで読む
            btnFileNameIcon.Invoke(new MethodInvoker(() => strThumbUrl = thumbUrlOf(btnFileNameIcon)));
            if (m_bGetThumbCancellationPending || string.IsNullOrEmpty(strThumbUrl))
            {
                return;
            }
            CInterfaceThumbUrlDownload api = new CInterfaceThumbUrlDownload();
            api.SessionId = CmdUtil.SessionId();
            api.ThumbUrl = strThumbUrl;
            CRequestResult rr = api.SyncRequest();
            int iCode = CmdUtil.ResultCode(rr);
            if (0 != iCode)
            {
                // A non-zero result code is thrown as the exception message, so the worker reports
                // it as an error.
                throw new Exception(Convert.ToString(iCode));
            }
            Image image = Image.FromStream(new MemoryStream(rr.ByteData.ToArray()));
            ((BackgroundWorker)sender).ReportProgress(100, new object[] { argument[0], argument[1], argument[2], btnFileNameIcon, image });
        }

        // 行のアイコンに対応する FileData のサムネイルURL
        private unsafe string thumbUrlOf(VELRINIXImageButton btnFileNameIcon)
        {
            int i = m_p_cFileNameIconList.IndexOf(btnFileNameIcon);
            FileData* pData = Module1.getFileData_FileList(m_p_cFileList, i);
            return (null == pData) ? null : Module1.str(pData->m_sThumbUrl);
        }

        private void bwGetThumb_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] result = (object[])e.UserState;
            // タブ・フォルダ・ページが要求時のままの場合だけ表示する
            if (IsDisposed || m_bGetThumbCancellationPending
                || (char)result[0] != m_chAutoDeleteType || (string)result[1] != m_p_sFileId || (int)result[2] != m_iPage)
            {
                return;
            }
            VELRINIXImageButton btnFileNameIcon = (VELRINIXImageButton)result[3];
            // The image is copied, scaled to the button's 32×32 size.
            btnFileNameIcon.Image = new Bitmap((Image)result[4], btnFileNameIcon.Size);
        }

        /// <summary>
        /// 自動削除設定状況のCSV (zip) を作成してPCに保存する (完了は OnAPIProgress、失敗は OnAPIError)
        /// </summary>
        private unsafe void autoDelListCSVCmdExecution(SaveFileDialog dlgSave)
        {
            // The CSV is always made for the my-folder's file id, not for the folder currently
            // being drilled into.
            AutoDelListCsvCmd cmd = new AutoDelListCsvCmd(Module1.str(Module1.getFileId_FileData(m_p_cMyfolderData)), dlgSave.FileName);
            (new SynchronizedExecutor(cmd, new OnAPIProgress(OnAPIProgress), new OnAPIError(OnAPIError))).execute();
        }

        /// <summary>
        /// 自動削除設定状況のCSV作成 (開始・完了まで確認・ダウンロード)
        /// </summary>
        public class AutoDelListCsvCmd : ICommand
        {
            // 完了を確認する間隔 (ミリ秒) と回数
            public int PollWait = 1000;
            public int PollCount = 60;

            private string m_strFileId;
            private string m_strFilePath;

            public AutoDelListCsvCmd(string strFileId, string strFilePath)
            {
                m_strFileId = strFileId;
                m_strFilePath = strFilePath;
            }

            public void execute()
            {
                string strSessionId = CmdUtil.SessionId();
                CInterfaceAutoDeleteCsv csv = new CInterfaceAutoDeleteCsv();
                csv.SessionId = strSessionId;
                csv.FileId = m_strFileId;
                csv.SaveFileName = 0;
                // 保存しない (PCへ) 場合はリクエストIDが要る。完了確認もこのIDで行う
                csv.RequestId = Guid.NewGuid().ToString("N");
                // Completion is polled with the request_id the server returns.
                string strRequestId = (string)CmdUtil.Request(csv).Element("request_id");
                // With the defaults, this makes up to 61 checks about 1 second apart, so it gives
                // up after roughly 60 seconds.
                for (int i = 0; ; i++)
                {
                    CInterfaceAutoDeleteCsvUpdate update = new CInterfaceAutoDeleteCsvUpdate();
                    update.SessionId = strSessionId;
                    update.RequestId = strRequestId;
                    XElement request = CmdUtil.Request(update).Element("requests").Element("request");
                    string strStatus = (null == request) ? null : (string)request.Element("status");
                    // Status is checked before the error and retry limit, so a request that
                    // finishes on the last check still succeeds.
                    if ("1" == strStatus)
                    {
                        break;
                    }
                    // A missing request element or a non-zero error_status fails at once, without
                    // waiting out the retries.
                    if (null == request || "0" != (string)request.Element("error_status") || i >= PollCount)
                    {
                        throw new Exception(Convert.ToString(Module1.ERR_COMMUNICATION));
                    }
                    Thread.Sleep(PollWait);
                }
                CInterfaceAutoDeleteCsvDownload download = new CInterfaceAutoDeleteCsvDownload();
                download.SessionId = strSessionId;
                download.FilePath = m_strFilePath;
                int iCode = CmdUtil.ResultCode(download.SyncRequest());
                if (0 != iCode)
                {
                    throw new Exception(Convert.ToString(iCode));
                }
            }
        }

        /// <summary>
        /// GET /service/velrinix/auto_delete/list (type: タブ '0'～'3'、file_id: フォルダ内の一覧)
        /// </summary>
        private class CInterfaceAutoDeleteList : CInterface
        {
            public string SessionId;
            public char Type;
            public string FileId;
            public int Limit;
            public int Offset;

            protected override bool OnRequest()
            {
                if (!base.OnRequest())
                {
                    return false;
                }
                // An empty session id fails before anything is sent.
                if (string.IsNullOrEmpty(SessionId))
                {
                    m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                    return false;
                }
                m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete/list";
                m_RequestParam.RequestMethod = RequestMethod.GET;
                m_RequestParam.AddQuery("type", Type.ToString());
                // When no file id is given, the parameter is left out and the top-level list is
                // returned.
                if (!string.IsNullOrEmpty(FileId))
                {
                    m_RequestParam.AddQuery("file_id", FileId);
                }
                m_RequestParam.AddQuery("limit", Convert.ToString(Limit));
                m_RequestParam.AddQuery("offset", Convert.ToString(Offset));
                m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", SessionId);
                // The header key is registered so that its value shows up in ResponseHeader for
                // the total count.
                m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-All-Count");
                return true;
            }
        }
    }
}
