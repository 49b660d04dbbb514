using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
public partial class FBSPROP0230
{
  /// <summary>
  /// The dialog opens at the roots: the online storage and (when a file is chosen) the
  /// security area.
  /// </summary>
  private void FBSPROP0230Form_Load(object sender, EventArgs e)
  {
    this.lPageOffset = 0;
    this.m_nResultAllCount = 0;
    this.ReturnData = null;
    // The breadcrumb trail the folder moves add to (the constructor leaves it unset).
    this.m_LinkList = new List<FBSPROP0230LinkData.CFBSPROP0230LinkData>();
    this.MoveToRoot();
  }

  /// <summary>A folder of the online storage, shown with the processing screen.</summary>
  private void m_GetOnlineDirInfo_AsyncRequestRetrieved1(object sender, CRequestResultRetrievedEventArgs e)
  {
    this.OnlineDirInfoRetrieved(e, true);
  }

  /// <summary>A folder of the online storage reached from the security area's root.</summary>
  private void m_GetOnlineDirInfo_AsyncRequestRetrieved2(object sender, CRequestResultRetrievedEventArgs e)
  {
    this.OnlineDirInfoRetrieved(e, false);
  }

  private void OnlineDirInfoRetrieved(CRequestResultRetrievedEventArgs e, bool bDisp)
  {
    if (this.IsDisposed)
    {
      return;
    }
    if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0230.cpp", "VELRINIX::FBSPROP0230::m_GetOnlineDirInfo_AsyncRequestRetrieved", 690))
    {
      if (this.bReFreshFlg)
      {
        this.hideProcessingScreen();
        this.bReFreshFlg = false;
      }
      return;
    }
    this.m_xmlOnlineDir = e.RequestResult.XmlData as CFileFolderListRoot;
    this.m_lstGetAllList = this.CreateOnlineDataList(bDisp);
    int nCount = 0;
    if (this.m_xmlOnlineDir.Folders != null) nCount += decimal.ToInt32(this.m_xmlOnlineDir.Folders.Count);
    if (this.m_xmlOnlineDir.Files != null) nCount += decimal.ToInt32(this.m_xmlOnlineDir.Files.Count);
    this.m_nResultAllCount = nCount;
    this.InitPaging();
    this.dispScreen();
  }

  /// <summary>A folder of the security area.</summary>
  public void m_GetSecurityDirInfo_AsyncRequestRetrieved(object sender, CRequestResultRetrievedEventArgs e)
  {
    if (this.IsDisposed)
    {
      return;
    }
    if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0230.cpp", "VELRINIX::FBSPROP0230::m_GetSecurityDirInfo_AsyncRequestRetrieved", 750))
    {
      if (this.bReFreshFlg)
      {
        this.hideProcessingScreen();
        this.bReFreshFlg = false;
      }
      return;
    }
    this.m_xmlSecurityDir = e.RequestResult.XmlData as CSecurityFileFolderListRoot;
    this.m_lstGetAllList = this.CreateSecurityDataList();
    int nCount = 0;
    if (this.m_xmlSecurityDir.Folders != null) nCount += decimal.ToInt32(this.m_xmlSecurityDir.Folders.Count);
    if (this.m_xmlSecurityDir.Files != null) nCount += decimal.ToInt32(this.m_xmlSecurityDir.Files.Count);
    this.m_nResultAllCount = nCount;
    this.InitPaging();
    this.dispScreen();
  }

  /// <summary>
  /// Goes to the page typed in the page box: 0 done, 1142 when it is not a page number of the
  /// list.
  /// </summary>
  private int pageJump()
  {
    int nRet = Module1.checkPageNumber(this.txtCurrentPage);
    if (0 != nRet)
    {
      return nRet;
    }
    int nPage;
    if (!int.TryParse(this.txtCurrentPage.Text, out nPage) || nPage < 1 || nPage > this.lPageCount)
    {
      return 1142;
    }
    if (GetBusyThreadIndex() != 0)
    {
      return 0;
    }
    this.lPageOffset = nPage - 1;
    this.Sub_btnPagingClick();
    return 0;
  }

  private void txtCurrentPage_Leave(object sender, EventArgs e)
  {
    if (0 < this.txtCurrentPage.Text.Length
    &&  0 != string.Compare(this.txtCurrentPage.Text, Convert.ToString(lPageOffset + 1), true))
    {
      int nResult = pageJump();
      if (0 != nResult)
      {
        this.txtCurrentPage.Text = Convert.ToString(lPageOffset + 1);
        Prop0230Error_Common1(nResult);
      }
    }
  }

  /// <summary>
  /// The chosen items as the callers read them, one string[] each: path, file id, folder/file
  /// type, preview support, download and thumbnail address.
  /// </summary>
  private object[] ComposeSelectDatas()
  {
    List<object> lstRet = new List<object>();
    foreach (Bratadex.FolderFileListData.CFolderFileListData data in this.m_lstGetAllList)
    {
      if (1 != data.SelectFlg)
      {
        continue;
      }
      lstRet.Add(new string[] {
        data.FilePath,
        data.FileId,
        Convert.ToString(data.FileFolderType),
        Convert.ToString(data.PreviewSupportFile),
        data.PreviewUrl,
        data.ThumbUrl });
    }
    return lstRet.ToArray();
  }

  /// <summary>The chosen file is registered (an ID document).</summary>
  private void btnSelectFileReg_Click(object sender, EventArgs e)
  {
    if (GetBusyThreadIndex() != 0)
    {
      return;
    }
    this.SetSelectDatas(this.ComposeSelectDatas());
    this.closeSelf(false, 9999, false);
  }

  /// <summary>
  /// The chosen files and folders are linked (related files); those linked already are left
  /// out.
  /// </summary>
  private void btnSelectFolderFileReg_Click(object sender, EventArgs e)
  {
    if (GetBusyThreadIndex() != 0)
    {
      return;
    }
    List<object> lstData = new List<object>();
    foreach (object objData in this.ComposeSelectDatas())
    {
      if (!this.DuplicatedFileId(((string[])objData)[1]))
      {
        lstData.Add(objData);
      }
    }
    this.SetSelectDatas(lstData.ToArray());
    this.closeSelf(false, 9999, false);
  }

  /// <summary>
  /// The search (FBSPROP0231) over the same kind of choice; its result comes back through
  /// closedVELRINIXProp0231Screen.
  /// </summary>
  private int openMyNumberProp0231Screen(int nFormId)
  {
    this.m_p_cProp0231 = new FBSPROP0231();
    this.m_p_cProp0231.setLocation(this.Location);
    this.m_p_cProp0231.Location = this.Location;
    int nCount = (this.m_lstRelationFile == null) ? 0 : this.m_lstRelationFile.Count;
    if (!this.m_p_cProp0231.ShowDialog1(this.m_strSessionId, this.m_strTerminalAuthId, this.lCallFlg, nCount, this.m_lstRelationFile))
    {
      return 1;
    }
    // The search screen's result is taken once its dialog has returned: closing this dialog
    // from inside the search screen's own closing left every window disabled.
    this.closedVELRINIXProp0231Screen(this.m_p_cProp0231, new FormClosedEventArgs(CloseReason.None));
    return 0;
  }
}
}
