/*
 * Search dialog over the online storage, the security area and contractors' shared folders. When
 * the contractor list arrives, dispFirstScreen resets the form. Before a search,
 * btnSearchClickBeforCheck turns the two date pickers into strBeDateTime and strAfDateTime.
 * Results come back a page of 100 at a time, and each page resets the paging controls and the
 * selection buttons. Replies that arrive after a cancel flag is set, or after the form is
 * disposed, are dropped. bReFreshFlg marks a shown processing screen, which the first handler to
 * finish hides.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bratadex.FolderFileListData;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    public partial class FBSPROP0231
    {
        /// <summary>
        /// The search form as it opens: the online storage (my and group folder) chosen, the
        /// shared folders of the contractors in their list, the date lists filled, no result yet.
        /// </summary>
        void dispFirstScreen()
        {
            // Only names go in, in list order, so combo index i matches entry i of
            // m_lstContractDataList. A null list leaves the combo empty.
            cmbSoftFomat.Items.Clear();
            if (m_lstContractDataList != null)
            {
                foreach (CFolderFileListData data in m_lstContractDataList)
                {
                    cmbSoftFomat.Items.Add(data.Name);
                }
            }
            FillDate(cmbSaveBeforeYear, cmbSaveBeforeMonth, cmbSaveBeforeDay);
            FillDate(cmbSaveAfterYear, cmbSaveAfterMonth, cmbSaveAfterDay);
            rdbOnlinedir.Checked = true;
            // The click handler is called by hand because setting Checked from code does not raise
            // Click.
            Prop0231RadioButton_Click(rdbOnlinedir, EventArgs.Empty);
            lstFileList.Controls.Clear();
            // The dialog starts as one empty page with every paging control off until a result
            // arrives.
            lPageOffset = 0;
            lPageCount = 1;
            txtCurrentPage.Text = "1";
            txtCurrentPage.Enabled = false;
            lblLastPage.Text = "1";
            btnPagingFirst.Enabled = false;
            btnPagingForword.Enabled = false;
            btnPagingNext.Enabled = false;
            btnPagingLast.Enabled = false;
            // An lCallFlg of 2 shows the single-file register button, and any other value shows
            // the link button. Both start disabled.
            btnSelectFileReg.Visible = (2 == lCallFlg);
            btnSelectFileReg.Enabled = false;
            btnSelectFolderFileReg.Visible = (2 != lCallFlg);
            btnSelectFolderFileReg.Enabled = false;
        }

        static void FillDate(ComboBox cmbYear, ComboBox cmbMonth, ComboBox cmbDay)
        {
            cmbYear.Items.Clear();
            cmbMonth.Items.Clear();
            cmbDay.Items.Clear();
            // Index 0 ("-") means no choice, so SelectedIndex 0 below puts every picker on "none".
            cmbYear.Items.Add("-");
            for (Int32 i = 2010; i <= DateTime.Now.Year; i++) cmbYear.Items.Add(String.Format("{0:D4}", i));
            cmbMonth.Items.Add("-");
            for (Int32 i = 1; i <= 12; i++) cmbMonth.Items.Add(String.Format("{0:D2}", i));
            cmbDay.Items.Add("-");
            // Days run 1 to 31 for every month, so a day that does not exist, such as 02/31, is
            // only caught when ReadDate parses the date.
            for (Int32 i = 1; i <= 31; i++) cmbDay.Items.Add(String.Format("{0:D2}", i));
            cmbYear.SelectedIndex = 0;
            cmbMonth.SelectedIndex = 0;
            cmbDay.SelectedIndex = 0;
        }

        /// <summary>The date chosen as "yyyy-MM-dd", null for none; false when it is incomplete or does not exist.</summary>
        static Boolean ReadDate(ComboBox cmbYear, ComboBox cmbMonth, ComboBox cmbDay, out String strDate)
        {
            strDate = null;
            if (!Module1.isDateSelected(cmbYear, cmbMonth, cmbDay))
            {
                // With no date picked, that end of the range is open: the result is true with a
                // null string.
                return true;
            }
            DateTime date;
            // A part left on "-", or a combination the parse rejects such as 2023/02/30, makes the
            // date incomplete.
            if (cmbYear.SelectedIndex <= 0 || cmbMonth.SelectedIndex <= 0 || cmbDay.SelectedIndex <= 0
            ||  !DateTime.TryParse(cmbYear.Text + "/" + cmbMonth.Text + "/" + cmbDay.Text, out date))
            {
                return false;
            }
            // The fixed yyyy-MM-dd form lets an ordinal string comparison follow date order.
            strDate = date.ToString("yyyy-MM-dd");
            return true;
        }

        /// <summary>
        /// Checks the saved-date range before a search and keeps it for the request: 0, or 1142
        /// when a date is incomplete or the range runs backwards.
        /// </summary>
        Int32 btnSearchClickBeforCheck()
        {
            String strBefore;
            String strAfter;
            if (!ReadDate(cmbSaveBeforeYear, cmbSaveBeforeMonth, cmbSaveBeforeDay, out strBefore)
            ||  !ReadDate(cmbSaveAfterYear, cmbSaveAfterMonth, cmbSaveAfterDay, out strAfter))
            {
                return 1142;
            }
            // The saved-before date may not be later than the saved-after date; equal dates pass.
            // For example, 2020-05-01 against 2020-04-30 compares greater than 0 and gives 1142.
            if (strBefore != null && strAfter != null && String.CompareOrdinal(strBefore, strAfter) > 0)
            {
                return 1142;
            }
            // The bounds are widened to whole days, so equal dates cover that full day from
            // 00:00:00 to 23:59:59. A null end stays null.
            strBeDateTime = strBefore == null ? null : strBefore + " 00:00:00";
            strAfDateTime = strAfter == null ? null : strAfter + " 23:59:59";
            return 0;
        }

        /// <summary>Goes to the page typed in the page box: 0 done, 1142 when it is not a page of the result.</summary>
        Int32 pageJump()
        {
            Int32 nRet = Module1.checkPageNumber(txtCurrentPage);
            if (0 != nRet)
            {
                // A nonzero result from Module1.checkPageNumber is passed back unchanged.
                return nRet;
            }
            Int32 nPage;
            // With 3 pages, "0" or "4" gives 1142, and so does text that is not a whole number.
            if (!Int32.TryParse(txtCurrentPage.Text, out nPage) || nPage < 1 || nPage > lPageCount)
            {
                return 1142;
            }
            if (0 != GetBusyThreadIndex())
            {
                // While a request is busy the jump is skipped, but 0 is still returned, so the
                // caller shows no error.
                return 0;
            }
            // Pages count from 1 and offsets from 0, so page 3 is offset 2. Sub_btnPagingClick's
            // result becomes the return value.
            lPageOffset = nPage - 1;
            return Sub_btnPagingClick();
        }

        /// <summary>The tag choice (FBSPROP0232) over the tags typed so far; closedVELRINIXProp0232Screen takes them back.</summary>
        Int32 openMyNumberProp0232Screen(Int32 nFormId)
        {
            m_p_cProp0232 = new FBSPROP0232();
            // The close handler is attached before the dialog is shown, so the chosen tags are
            // read back when it closes. A false ShowDialog1 returns 1.
            m_p_cProp0232.FormClosed += new FormClosedEventHandler(closedVELRINIXProp0232Screen);
            m_p_cProp0232.SetInputTagList(txtInputTag.Text);
            m_p_cProp0232.Location = Location;
            m_p_cProp0232.setLocation(Location);
            if (!m_p_cProp0232.ShowDialog1(m_strSessionId, m_strTerminalAuthId))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>The contractors' shared folders: the third search target.</summary>
        void Prop0231GetContractorList_AsyncRequestRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (IsDisposed || bContractorCancelFlg)
            {
                // Clearing the cancel flag here means a cancel drops only this one reply.
                bContractorCancelFlg = false;
                return;
            }
            // A fresh list is made even when the request fails, so dispFirstScreen then shows no
            // contractors rather than an earlier list.
            m_lstContractDataList = new List<CFolderFileListData>();
            if (CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0231.cpp", "VELRINIX::FBSPROP0231::Prop0231GetContractorList_AsyncRequestRetrieved", 1860))
            {
                xmlContractList = e.RequestResult.XmlData as CFileFolderListRoot;
                ComposeSyncItemDataList(m_lstContractDataList, xmlContractList);
            }
            dispFirstScreen();
            if (bReFreshFlg)
            {
                HideProcessing();
                bReFreshFlg = false;
            }
        }

        /// <summary>One page of the search result.</summary>
        void Prop0231SerchList_AsyncRequestRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (IsDisposed || bSearchCancelFlg)
            {
                bSearchCancelFlg = false;
                return;
            }
            if (bReFreshFlg)
            {
                // The processing screen is hidden before the result check, so a failed search does
                // not leave it on screen.
                HideProcessing();
                bReFreshFlg = false;
            }
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0231.cpp", "VELRINIX::FBSPROP0231::Prop0231SerchList_AsyncRequestRetrieved", 1890))
            {
                return;
            }
            xmlSearchList = e.RequestResult.XmlData as CFileSearchRoot;
            m_lstSearchList = new List<CFolderFileListData>();
            ComposeItemDataList(m_lstSearchList, xmlSearchList);
            // Only lSearchMode 0 recounts folders plus files. Any other mode keeps the
            // m_nSearchResultCount already stored.
            if (0 == lSearchMode)
            {
                m_nSearchResultCount = 0;
                if (xmlSearchList.Folders != null) m_nSearchResultCount += decimal.ToInt32(xmlSearchList.Folders.Count);
                if (xmlSearchList.Files != null) m_nSearchResultCount += decimal.ToInt32(xmlSearchList.Files.Count);
            }
            // Pages hold 100 items, rounded up: 250 items give 3 pages. 0 items give 0, which is
            // raised to 1. lLastPage is the zero-based last offset.
            lPageCount = (m_nSearchResultCount + 99) / 100;
            if (lPageCount < 1) lPageCount = 1;
            lLastPage = lPageCount - 1;
            txtCurrentPage.Text = Convert.ToString(lPageOffset + 1);
            txtCurrentPage.Enabled = (1 < lPageCount);
            lblLastPage.Text = Convert.ToString(lPageCount);
            // For example, at offset 0 of 3 pages, first and back are off while next and last are
            // on.
            btnPagingFirst.Enabled = btnPagingForword.Enabled = (0 < lPageOffset);
            btnPagingNext.Enabled = btnPagingLast.Enabled = (lPageOffset + 1 < lPageCount);
            // Each new page turns both selection buttons off.
            btnSelectFileReg.Enabled = false;
            btnSelectFolderFileReg.Enabled = false;
            dispFileList(lstFileList, m_lstSearchList);
        }

        /// <summary>The account's own manual-backup folder is known: the search in it goes on.</summary>
        void GetManualbackupFolder_OnAsyncRequestResultRetrieved(object sender, FBSPROP0231_GetManualbackupFolderEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            FBSPROP0231_GetSelfManualbackupFolderData data = e.Data;
            // Folder 1 takes priority over folder 2. When both are null,
            // m_strManualbackupFolderFileId keeps whatever value it had before.
            if (data.ManualBackupFolder1 != null)
            {
                m_strManualbackupFolderFileId = data.ManualBackupFolder1.FileId;
            }
            else if (data.ManualBackupFolder2 != null)
            {
                m_strManualbackupFolderFileId = data.ManualBackupFolder2.FileId;
            }
            if (String.IsNullOrEmpty(m_strManualbackupFolderFileId))
            {
                if (bReFreshFlg)
                {
                    HideProcessing();
                    bReFreshFlg = false;
                }
                // Without an id the search stops. A request result, if one came, is still passed
                // through IsSuccess so its outcome is reported; the return value is ignored.
                if (data.RequestResult != null)
                {
                    CMyNumberResultCheck.IsSuccess(data.RequestResult, "FBSPROP0231.cpp", "VELRINIX::FBSPROP0231::GetManualbackupFolder_OnAsyncRequestResultRetrieved", 2390, false);
                }
                return;
            }
            // The search resumes with btnSearchExce(0) once the folder id is known.
            btnSearchExce(0);
        }

        /// <summary>
        /// The chosen items, one string[] each: path, file id, folder/file type, preview support,
        /// download and thumbnail address.
        /// </summary>
        Object[] ComposeSelectDatas(Boolean bSkipLinked)
        {
            List<Object> lstRet = new List<Object>();
            // A null result list gives an empty array.
            if (m_lstSearchList != null)
            {
                foreach (CFolderFileListData data in m_lstSearchList)
                {
                    // Items whose SelectFlg is not 1 are always dropped. With bSkipLinked set,
                    // items are also dropped when Sub_RepeatedCheck returns false for their file
                    // id.
                    if (1 != data.SelectFlg || (bSkipLinked && !Sub_RepeatedCheck(data.FileId)))
                    {
                        continue;
                    }
                    // The field order is fixed for readers of the array: index 1 holds the file
                    // id.
                    lstRet.Add(new String[] {
                        data.FilePath,
                        data.FileId,
                        Convert.ToString(data.FileFolderType),
                        Convert.ToString(data.PreviewSupportFile),
                        data.PreviewUrl,
                        data.ThumbUrl });
                }
            }
            return lstRet.ToArray();
        }

        /// <summary>The chosen file is registered (an ID document).</summary>
        void btnSelectFileReg_Click(object sender, EventArgs e)
        {
            // A click while a request is busy is ignored and the dialog stays open.
            if (0 == GetBusyThreadIndex())
            {
                SetSelectDatas(ComposeSelectDatas(false));
                closeSelf(false, 9999, false);
            }
        }

        /// <summary>The chosen files and folders are linked; those linked already are left out.</summary>
        void btnSelectFolderFileReg_Click(object sender, EventArgs e)
        {
            if (0 == GetBusyThreadIndex())
            {
                SetSelectDatas(ComposeSelectDatas(true));
                closeSelf(false, 9999, false);
            }
        }
    }
}
