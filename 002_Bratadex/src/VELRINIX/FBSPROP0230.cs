/*
 * Runs a modal picker in which the user browses online storage and the security area page by page
 * and picks files or folders to register. ShowDialog1 or ShowDialog2 store the session and set
 * lCallFlg. After that, each navigation event (list double-click, breadcrumb link, up button,
 * paging buttons, the search form's result) clears the list panel and starts one listing. That
 * listing is an online or security HTTP request of 100 items per page, or, for the manual backup
 * folder, a BackgroundWorker that waits until m_GetFolders has filled native lists held in CParam.
 * The position is shared through m_LinkList, lClickRoot, lPageOffset and strPageMoveFileId, and
 * the items on show are kept in m_lstGetAllList, which InitPaging, dispScreen and dispFileList
 * turn into page controls and an owner-drawn list view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

namespace VELRINIX
{
#region "FBSPROP0230 class"
/// <summary>フロパティ0230（オンラインストレージ登録）</summary>
public partial class FBSPROP0230 : VELRINIXExForm
{
  /// <summary>
  /// Focus target that ComposeLinkDataList, SetLastPathNode and dispFileList move the keyboard
  /// focus to after they rebuild the breadcrumb or the list.
  /// </summary>
  private TextBox txtDummy;
  private PictureBox picAttention;
  private System.Windows.Forms.Label lblAttention;

  /// <summary>
  /// When disposing is true the components are released first. The finally block then runs
  /// base.Dispose(true) even though the try block returns, so the base class is still disposed if
  /// DisposeComponents throws. The trailing base.Dispose(false) is reached only when disposing is
  /// false.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      try
      {
        DisposeComponents();
        return;
      }
      finally
      {
        base.Dispose(true);
      }
    }
    base.Dispose(false);
  }

  /// <summary>
  /// components is created by InitializeComponent; the null test lets disposal run on a form whose
  /// construction stopped before that assignment.
  /// </summary>
  private void DisposeComponents()
  {
    if (components != null)
    {
      components.Dispose();
    }
  }

  /// <summary>
  /// Fetches the manual backup folder data. GetFolders_OnAsyncRequestRetrieved copies each result
  /// into CParam.m_p_cManualbackupfolderData and CParam.m_p_cManualbackupfolderList, and the IsBusy
  /// and IsEmpty calls on this object gate new fetches and the waiting worker.
  /// </summary>
  private FBSPROP0230_GetFolders m_GetFolders;
  /// <summary>
  /// Waits in the background until the shared manual backup list has content, after which its
  /// completion handler builds the list from it; GetBusyThreadIndex reports it as 6.
  /// </summary>
  private BackgroundWorker       m_bwDispManualbackupFolder;
  /// <summary>
  /// Replaced by a new request object on every RequestOnlineDirInfo call, after a still-busy
  /// predecessor is cancelled. Once set, it refers to the latest online listing, which
  /// GetBusyThreadIndex and CancelAsync inspect.
  /// </summary>
  private Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList
                                 m_GetOnlineDirInfo;
  /// <summary>
  /// Has the same life cycle as m_GetOnlineDirInfo, for security area listings, and is replaced on
  /// every RequestSecurityDirInfo1 call.
  /// </summary>
  private Bratadex.Http.VELRINIX.CInterfaceGetSecurityFileFolderList
                                 m_GetSecurityDirInfo;
  /// <summary>
  /// Parsed online listing read by CreateOnlineDataList; while it is null that method returns an
  /// empty list.
  /// </summary>
  private Bratadex.Http.ResponseData.CFileFolderListRoot
                                 m_xmlOnlineDir;
  /// <summary>
  /// Parsed security listing read by CreateSecurityDataList; while it is null that method returns
  /// an empty list.
  /// </summary>
  private Bratadex.Http.ResponseData.CSecurityFileFolderListRoot
                                 m_xmlSecurityDir;
  /// <summary>
  /// Sent with every listing request and every item download. ShowDialog1 and ShowDialog2 refuse to
  /// open the form when it is null or empty.
  /// </summary>
  private string                 m_strSessionId;
  private string                 m_strTerminalAuthId;
  /// <summary>
  /// Set only by ShowDialog2 and searched by DuplicatedFileId. It stays null after ShowDialog1, and
  /// DuplicatedFileId then reports no duplicates.
  /// </summary>
  private List<Bratadex.Data.CEmployeeRelationFile>
                                 m_lstRelationFile;
  private int                    m_nRelationFile;

  /// <summary>
  /// Copied from the CParam globals by ShowDialog1 and ShowDialog2; m_pLoginData supplies the key
  /// that CreateManualBackupFolderDataList filters on. The form only borrows these pointers, and
  /// nothing here frees them.
  /// </summary>
  unsafe private ConnectSettings*
                m_pConnnectSettings;
  unsafe private LoginData*
                m_pLoginData;
  unsafe private ClientData*
                m_pClientData;

  /// <summary>
  /// Tells which tree the current position belongs to: 0 for online storage, 1 for the security
  /// area including the manual backup folder. ComposeLinkDataList and the double-click handler set
  /// it, and MoveTo, MoveOnRelativePath and Sub_btnPagingClick choose the request type from it.
  /// </summary>
  private int                    lClickRoot;
  /// <summary>
  /// Caller mode, 2 after ShowDialog1 and 3 after ShowDialog2. Mode 2 shows the file register
  /// button, the security area root and the extension and size rules. Mode 3 shows the folder
  /// register button and hides folders of FileType "d".
  /// </summary>
  private int                    lCallFlg;
  /// <summary>
  /// Zero-based page index: requests ask for offset lPageOffset * 100, and the page box shows
  /// lPageOffset + 1.
  /// </summary>
  private int                    lPageOffset; // 0:先頭ページ
  /// <summary>
  /// Number of pages for m_nResultAllCount at 100 items per page; InitPaging raises it to 1 when
  /// there are no results.
  /// </summary>
  private int                    lPageCount;
  /// <summary>
  /// Total item count of the current folder, reset to 0 before each new folder listing and read by
  /// InitPaging.
  /// </summary>
  private int                    m_nResultAllCount;
  /// <summary>
  /// True while the processing screen shown through dispProcessingScreen is up. Each place that
  /// hides the screen clears it, and CancelAsync hides the screen only when it is set.
  /// </summary>
  private bool                   bReFreshFlg;
  private bool                   bbwProp0230Securityflg;
  /// <summary>
  /// Set by CancelAsync when it cancels a busy online request.
  /// </summary>
  private bool                   bRootCancelFlg;
  /// <summary>
  /// Set by CancelAsync when it cancels a security request, and cleared again by
  /// RequestSecurityDirInfo1 before its next request.
  /// </summary>
  private bool                   bSecurityCancelFlg;                 // 一覧取得中止フラグ
  private bool                   bDownlodCancelFlg;
  private bool                   bSecurityDownlodCancelFlg;          // 表示ファイル情報取得中止フラグ
  private bool                   bThumbUrlDownlodCancelFlg;          // サムネイルURL取得中止フラグ
  /// <summary>
  /// Zero-based index of the last page and the upper bound for the next and last page buttons; for
  /// 250 results InitPaging gives 2, so the valid offsets are 0 to 2.
  /// </summary>
  private int                    lLastPage;
  /// <summary>
  /// File id of the folder on show, re-requested by Sub_btnPagingClick when the page changes. It is
  /// empty for the online storage, security area and manual backup roots.
  /// </summary>
  private string                 strPageMoveFileId;

  /// <summary>
  /// Breadcrumb path from the root to the current folder, one entry per node. SetLastPathNode and
  /// ComposeLinkDataList rebuild it, and LayoutPankuzu draws its last six entries.
  /// </summary>
  private List<FBSPROP0230LinkData.CFBSPROP0230LinkData>
                                 m_LinkList;
  /// <summary>
  /// Selection handed back to the caller through GetSelectDatas; only SetSelectDatas assigns it,
  /// using data from the search form.
  /// </summary>
  private object[]               ReturnData;
  /// <summary>
  /// Items of the folder on show, replaced as a whole on each root view, manual backup view or
  /// listing refresh. The double-click and selection handlers look items up in it by FileId and by
  /// index.
  /// </summary>
  private List<Bratadex.FolderFileListData.CFolderFileListData>
                                 m_lstGetAllList;

  private Panel panel1;

  /// <summary>
  /// Search form opened by btnSearchFile_Click. closedVELRINIXProp0231Screen reads its result, then
  /// disposes it and sets this field back to null.
  /// </summary>
  private FBSPROP0231            m_p_cProp0231;

  private System.Windows.Forms.Label lblTitle;
  private System.Windows.Forms.Label lblMessage1;
  private System.Windows.Forms.Panel pnlBreadcrum;
  private System.Windows.Forms.PictureBox picBreadcrumb1;
  private System.Windows.Forms.PictureBox picBreadcrumb2;
  private System.Windows.Forms.PictureBox picBreadcrumb3;
  private System.Windows.Forms.PictureBox picBreadcrumb4;
  private System.Windows.Forms.PictureBox picBreadcrumb5;
  private System.Windows.Forms.PictureBox picBreadcrumb6;
  private System.Windows.Forms.Label lblBreadcrumbParent;
  private VELRINIXLinkLabel lblBreadcrumb1;
  private VELRINIXLinkLabel lblBreadcrumb2;
  private VELRINIXLinkLabel lblBreadcrumb3;
  private VELRINIXLinkLabel lblBreadcrumb4;
  private VELRINIXLinkLabel lblBreadcrumb5;
  private VELRINIXLinkLabel lblBreadcrumb6;
  private VELRINIXImageLabelButton btnPagingLast;
  private VELRINIXImageLabelButton btnPagingNext;
  private VELRINIXImageLabelButton btnPagingForword;
  private VELRINIXImageLabelButton btnPagingFirst;
  private ToolTip ttlblBreadcrumbParent;
  private ToolTip ttlblBreadcrumb1;
  private ToolTip ttlblBreadcrumb2;
  private ToolTip ttlblBreadcrumb3;
  private ToolTip ttlblBreadcrumb4;
  private ToolTip ttlblBreadcrumb5;
  private ToolTip ttlblBreadcrumb6;
  private VELRINIXImageLabelButton btnUpReturn;
  private Panel lstFileList;
  private VELRINIXImageButton btnSearchFile;
  private VELRINIXImageButton btnClose;
  private VELRINIXImageButton btnSelectFileReg;
  private VELRINIXImageButton btnSelectFolderFileReg;
  /// <summary>
  /// Its DoWork only sleeps 500 ms, and its completion either shows the root list or reports an
  /// error code; GetBusyThreadIndex reports it as 1.
  /// </summary>
  private BackgroundWorker bwProp0230Worker;
  private System.Windows.Forms.TextBox txtCurrentPage;
  private System.Windows.Forms.Label lblPageSeparator;
  private System.Windows.Forms.Label lblLastPage;
  /// <summary>
  /// Icon list whose 15 entries are keyed 0 to 14 in InitializeComponent. CreateImageList rebuilds
  /// the same 15 icons in the same order, so image indexes keep pointing at the same icon.
  /// </summary>
  private System.Windows.Forms.ImageList imgFileLarge;
  private System.ComponentModel.IContainer components;

  /// <summary>
  /// Wires up the manual backup fetch and its waiting worker, resets the position and flags, and
  /// loads the normal and hover images for the buttons from embedded resources. Any exception
  /// disposes the base form and is rethrown, so construction fails as a whole.
  /// </summary>
  public unsafe FBSPROP0230()
  {
    try
    {
      InitializeComponent();

      // 手動バックアップフォルダ情報取得
      m_GetFolders = new FBSPROP0230_GetFolders();
      // Registered before any request can be made, so the result of the first fetch is copied into
      // CParam.
      m_GetFolders.AsyncRequestRetrieved   += GetFolders_OnAsyncRequestRetrieved;

      m_bwDispManualbackupFolder = new System.ComponentModel.BackgroundWorker();
      // Cancellation support lets DispManualbackupFolder_OnDoWork leave its polling loop through
      // CancellationPending, and the completion handler skips the list build when e.Cancelled is
      // set.
      m_bwDispManualbackupFolder.WorkerSupportsCancellation = true;
      m_bwDispManualbackupFolder.DoWork      += DispManualbackupFolder_OnDoWork;
      m_bwDispManualbackupFolder.RunWorkerCompleted   += DispManualbackupFolder_OnRunWorkerCompleted;

      // Every position field and flag starts at its empty value. m_LinkList stays null here and
      // must be assigned before any breadcrumb method runs, because those methods read
      // m_LinkList.Count.
      this.lClickRoot                   = 0;
      this.lCallFlg                     = 0;
      this.lPageOffset                  = 0;
      this.m_nResultAllCount            = 0;
      this.bReFreshFlg                  = false;
      this.bRootCancelFlg               = false;
      this.bSecurityCancelFlg           = false;
      this.bDownlodCancelFlg            = false;
      this.bSecurityDownlodCancelFlg    = false;
      this.bThumbUrlDownlodCancelFlg    = false;
      this.lLastPage                    = 0;
      this.lPageCount                   = 0;
      this.m_p_cProp0231                = null;
      this.m_lstGetAllList              = null;
      this.m_LinkList                   = null;
      this.ReturnData                   = null;
      this.m_pConnnectSettings          = null;
      this.m_pLoginData                 = null;
      this.m_pClientData                = null;
      this.strPageMoveFileId            = null;

      // Each resource name must be embedded in the executing assembly. GetManifestResourceStream
      // returns null for an unknown name, the Bitmap constructor then throws, and the catch below
      // turns that into disposal and a rethrow.
      this.btnPagingFirst.ImageNormal   = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingFirst.png"));
      this.btnPagingFirst.ImageHover    = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingFirstOver.png"));

      this.btnPagingForword.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBack.png"));
      this.btnPagingForword.ImageHover  = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackOver.png"));

      this.btnPagingNext.ImageNormal    = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNext.png"));
      this.btnPagingNext.ImageHover     = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextOver.png"));

      this.btnPagingLast.ImageNormal    = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingLast.png"));
      this.btnPagingLast.ImageHover     = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingLastOver.png"));

      this.btnClose.ImageNormal      = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClSm.png"));
      this.btnClose.ImageHover       = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClSmOv.png"));
      this.btnSelectFileReg.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFl.png"));
      this.btnSelectFileReg.ImageHover  = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFlOv.png"));
      this.btnSelectFolderFileReg.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFlFd.png"));
      this.btnSelectFolderFileReg.ImageHover  = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFlFdOv.png"));
      this.btnSearchFile.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelSrchBkFl.png"));
      this.btnSearchFile.ImageHover  = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelSrchBkFlOv.png"));
      this.btnUpReturn.ImageNormal      = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnBkToTp.png"));
      this.btnUpReturn.ImageHover       = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnBkToTpOv.png"));

      // Created last so that the list exists for MoveToRoot and for the Clear calls that come
      // before each replacement.
      this.m_lstGetAllList              = new List<Bratadex.FolderFileListData.CFolderFileListData>();
    }
    catch
    {
      // Releases what InitializeComponent had already created before the exception leaves the
      // constructor.
      base.Dispose(true);
      throw;
    }
  }

  /// <summary>
  /// Thin forwarders to Module1's native allocation, construction, copy and accessor routines, used
  /// by the manual backup code paths.
  /// </summary>
  private static unsafe void*
    NativeNew(uint size) => Module1.@new(size);

  private static unsafe void
    NativeDelete(void* pointer) => Module1.delete(pointer);

  /// <summary>
  /// Constructs the object in place on memory obtained from NativeNew;
  /// GetFolders_OnAsyncRequestRetrieved frees the block itself if construction throws.
  /// </summary>
  private static unsafe FileData*
    ConstructFileData(void* memory) => Module1.construct_FileData(memory);

  /// <summary>
  /// Copies source into an existing destination object, as happens each time a manual backup fetch
  /// completes.
  /// </summary>
  private static unsafe FileData*
    AssignFileData(FileData* destination, FileData* source) => Module1.copy_FileData(destination, source);

  private static unsafe FileList*
    ConstructFileList(void* memory) => Module1.construct_FileList(memory);

  private static unsafe FileList*
    AssignFileList(FileList* destination, FileList* source) => Module1.copy_FileList(destination, source);

  /// <summary>
  /// Count and indexed item access, which CreateManualBackupFolderDataList walks from 0 to count -
  /// 1.
  /// </summary>
  private static unsafe int
    GetFileListCount(FileList* fileList) => Module1._get_Size_FileList(fileList);

  private static unsafe FileData*
    GetFileListItem(FileList* fileList, int index) => Module1.getFileData_FileList(fileList, index);

  /// <summary>
  /// Both return a null-terminated char pointer, which callers wrap with new string(char*) before
  /// comparing.
  /// </summary>
  private static unsafe char*
    GetLoginDataKey(LoginData* loginData) => Module1.getAccountId_LoginData(loginData);

  private static unsafe char*
    GetFileDataKey(FileData* fileData) => Module1.getAccountId_FileData(fileData);

  /// <summary>
  /// Blocking sleep that bwProp0230Disp_DoWork uses on the worker thread.
  /// </summary>
  private static void
    Sleep(uint dwMilliseconds) => Module1.Sleep(dwMilliseconds);
  /// <summary>
  /// 画面の情報設定を行う（ログインユーザ連携1）
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool ShowDialog1(string strSessionId, string strTerminalAuthId)
  {
    // An empty session id returns false at once without showing the form. Otherwise the call
    // returns true after the modal dialog closes, whatever the user did.
    if (string.IsNullOrEmpty(strSessionId))
    {
      return false;
    }
    m_strSessionId       = strSessionId;
    m_strTerminalAuthId  = strTerminalAuthId;

    // Mode 2 stores no relation list, so DuplicatedFileId finds no duplicates.
    this.lCallFlg = 2;
    this.m_nRelationFile = 0;

    // The pointers are taken before ShowDialog so that CreateManualBackupFolderDataList, which
    // runs while the dialog is open, can read m_pLoginData.
    this.m_pConnnectSettings = Bratadex.VELRINIX.CParam.m_p_cConnectSettings;
    this.m_pLoginData        = Bratadex.VELRINIX.CParam.m_p_cLoginData;
    this.m_pClientData       = Bratadex.VELRINIX.CParam.m_p_cClientData;

    // Blocks until the form closes; the result is then read with GetSelectDatas.
    ShowDialog();

    return true;
  }

  /// <summary>
  /// 画面の情報設定を行う（ログインユーザ連携2）
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool ShowDialog2(string strSessionId,
                                 string strTerminalAuthId,
                                 int nRelationFile,
                                 List<Bratadex.Data.CEmployeeRelationFile> lstRelationFile)
  {
    // Same contract as ShowDialog1: an empty session id returns false without showing anything.
    if (string.IsNullOrEmpty(strSessionId))
    {
      return false;
    }
    m_strSessionId       = strSessionId;
    m_strTerminalAuthId  = strTerminalAuthId;

    // Mode 3 switches the form to folder registration and hides folders of FileType "d" from
    // listings.
    this.lCallFlg = 3;
    this.m_nRelationFile = nRelationFile;

    this.m_pConnnectSettings = Bratadex.VELRINIX.CParam.m_p_cConnectSettings;
    this.m_pLoginData        = Bratadex.VELRINIX.CParam.m_p_cLoginData;
    this.m_pClientData       = Bratadex.VELRINIX.CParam.m_p_cClientData;

    // Kept by reference, so DuplicatedFileId sees the caller's list as it stands at the time of
    // each check.
    this.m_lstRelationFile = lstRelationFile;

    // Blocks until the form closes.
    ShowDialog();

    return true;
  }

  /// <summary>検索結果一覧への移動</summary>
  /// <param name="strFileId">ファイルID</param>
  /// <param name="strFilePath">パス（ファイル名称）</param>
  /// <param name="strFileIdPath">パス（ファイルID）</param>
  public void MoveTo(string strFileId, string strFilePath, string strFileIdPath)
  {
    // Any empty argument leaves the form untouched. Only strFileId is used below; in
    // closedVELRINIXProp0231Screen the paths have already been turned into m_LinkList by
    // ComposeLinkDataList just before this call.
    if (string.IsNullOrEmpty(strFileId)
    ||  string.IsNullOrEmpty(strFilePath)
    ||  string.IsNullOrEmpty(strFileIdPath))
    {
      return;
    }
    // Remembered so that later paging requests reload this folder.
    this.strPageMoveFileId    = strFileId;
    btnPagingLast.Enabled     = false;
    btnPagingNext.Enabled     = false;
    btnPagingForword.Enabled  = false;
    btnPagingFirst.Enabled    = false;
    btnPagingLast.Enabled     = false;
    btnPagingNext.Enabled     = false;
    btnPagingForword.Enabled  = false;
    btnPagingFirst.Enabled    = false;
    btnSelectFileReg.Enabled  = false;
    btnSelectFolderFileReg.Enabled  = false;

    // The old list view is removed before the request starts, so its items cannot be clicked while
    // the new listing runs.
    if (this.lstFileList.Controls.Count != 0)
    {
      this.lstFileList.Controls.Clear();
    }
    // A jump always starts on the first page of the target folder.
    this.lPageOffset = 0;
    this.m_nResultAllCount = 0;
    // ComposeLinkDataList set lClickRoot from the path prefix. A value of 1 sends a security
    // listing, which shows the processing screen; any other value sends an online listing with the
    // processing screen.
    if (1 == this.lClickRoot)
    {
      this.RequestSecurityDirInfo2(strFileId, false);
      return;
    }
    this.RequestOnlineDirInfo(strFileId, true, false);
  }

  ///=========================================================================
  ///  機　能： リンクデータオブジェクトを作成する。
  ///  備　考:
  ///   戻り値  なし
  ///=========================================================================
  public void ComposeLinkData(string strFileId, string strFileFolderType, string strName, string strFilePath, FBSPROP0230LinkData.CFBSPROP0230LinkData ld)
  {
    // A null ld is ignored. The three root labels are recognised when they arrive as strFileId and
    // produce a node with no id or path and FileFolderType 0. Any other id produces a folder node
    // with FileType "9".
    if (ld != null)
    {
      const    string  _c_LINK_ONLINE_STRAGE  = @"オンラインストレージ";
      const    string  _c_LINK_SECURITY_AREA  = @"セキュリティ領域(フォルダ)";
      const    string  _c_LINK_MANUAL_BACKUP  = "手動バックアップ";

      // The comparison is case-sensitive, so a label that differs in any character falls through
      // to the folder branch.
      if( string.Compare(strFileId,_c_LINK_ONLINE_STRAGE,false)==0)
      {
        ld.FileFolderType = 0;
        ld.FileId         = null;
        ld.Name           = _c_LINK_ONLINE_STRAGE;
        // FileType "1" marks the online root and "3" marks the security area roots, the same
        // values the double-click handler assigns to these labels.
        ld.FileType       = "1";
        ld.FilePath       = null;
      }
      else if(string.Compare(strFileId,_c_LINK_SECURITY_AREA,false)==0 )
      {
        ld.FileFolderType = 0;
        ld.FileId         = null;
        ld.Name           = _c_LINK_SECURITY_AREA;
        ld.FileType       = "3";
        ld.FilePath       = null;
      }
      else if(string.Compare(strFileId,_c_LINK_MANUAL_BACKUP,false)==0 )
      {
        ld.FileFolderType = 0;
        ld.FileId         = null;
        ld.Name           = _c_LINK_MANUAL_BACKUP;
        ld.FileType       = "3";
        ld.FilePath       = null;
      }
      else
      {
        // If strFileFolderType is null or not an integer, TryParse fails and ld keeps the
        // FileFolderType it already had; ComposeLinkDataList passes "1" or "3" here.
        int nFileFolderType = 0;
        
        if(int.TryParse(strFileFolderType, out nFileFolderType))
        {
          ld.FileFolderType = nFileFolderType;
        }
        ld.FileId         = strFileId;
        ld.Name           = strName;
        ld.FileType       = "9";
        ld.FilePath       = strFilePath;
      }
    }
  }
  ///=========================================================================
  ///  機　能： パスからリンクリストを作成する。
  ///  引　数 ： なし
  ///  戻り値  なし
  ///=========================================================================
  public void ComposeLinkDataList(string strFilePath,string strFileIdPath,List<FBSPROP0230LinkData.CFBSPROP0230LinkData> lstLd)
  {
    // Example: strFilePath "//マイフォルダ/A/B" with id path "//x/y/z" yields the online root plus nodes
    // マイフォルダ, A and B. Their ids are x, y and z, and their paths are "//マイフォルダ", "//マイフォルダ/A" and
    // "//マイフォルダ/A/B".
    const    string  _c_LINK_ONLINE_STRAGE  = @"オンラインストレージ";
    const    string  _c_LINK_SECURITY_AREA  = @"セキュリティ領域(フォルダ)";
    const    string  _c_LINK_MANUAL_BACKUP  = "手動バックアップ";


    int                          i, j;
    string                       tmpFilePath;
    int                          nLength;
    FBSPROP0230LinkData.CFBSPROP0230LinkData ld;
    string                       strFileType;
    string[]                     arrLinkFilePath;
    string[]                     arrLinkFileIdPath;
    const string pathManualBackup
      = @"//セキュリティフォルダ/【手動バックアップ】";
    const string pathSecurityFolder
      = @"//セキュリティフォルダ";
    const string pathTypeMyyShare
      = @"//契約者間同期フォルダ";
    const string pathTypeMyyGroup
      = @"//グループフォルダ";
    const string pathTypeMyyPersonal
      = @"//マイフォルダ";
    const string pathGetOnline
      = @"//オンラインストレージ";


    //------------------------------------------------------------
    // リンクリスト用パスを作成
    // ルートディレクトリを初期リンクリストに適用
    //------------------------------------------------------------
    lstLd.Clear();
    // Prefixes are tested from the most specific down. The manual backup path also starts with the
    // security folder path, so it has to be checked first. j counts the leading path segments that
    // the fixed root nodes added here replace, and tmpFilePath is the path those segments stand
    // for.
    if (strFilePath.IndexOf(pathManualBackup) == 0)
    {
      //--------------------------------------
      // セキュリティフォルダと手動バックアップフォルダを挿入
      //--------------------------------------
      ld = new FBSPROP0230LinkData.CFBSPROP0230LinkData();
      ComposeLinkData(_c_LINK_SECURITY_AREA, null, null, null, ld);
      lstLd.Add(ld);

      ld = new FBSPROP0230LinkData.CFBSPROP0230LinkData();
      ComposeLinkData(_c_LINK_MANUAL_BACKUP, null, null, null, ld);
      lstLd.Add(ld);
      // The two fixed nodes stand for the first two segments, so the loop starts at index 2;
      // lClickRoot 1 sends later requests to the security listing.
      j = 2;
      tmpFilePath = pathManualBackup;
      lClickRoot  = 1;
    }
    else if (strFilePath.IndexOf(pathSecurityFolder) == 0)
    {
      ld = new FBSPROP0230LinkData.CFBSPROP0230LinkData();
      ComposeLinkData(_c_LINK_SECURITY_AREA, null, null, null, ld);
      lstLd.Add(ld);
      j = 1;
      tmpFilePath = pathSecurityFolder;
      lClickRoot  = 1;
    }
    else if (strFilePath.IndexOf(pathTypeMyyShare) == 0)
    {
      //------------------------------
      // ルートディレクトリを挿入
      //------------------------------
      ld = new FBSPROP0230LinkData.CFBSPROP0230LinkData();
      ComposeLinkData(_c_LINK_ONLINE_STRAGE, null, null, null, ld);
      lstLd.Add(ld);
      // The share, group and personal roots are real folders and are kept as nodes. With j = 0 the
      // first segment becomes the first folder node under the online root, and its path is rebuilt
      // from an empty prefix.
      j = 0;
      tmpFilePath = "";
      lClickRoot  = 0;
    }
    else if (strFilePath.IndexOf(pathTypeMyyGroup) == 0)
    {
      //------------------------------
      // ルートディレクトリを挿入
      //------------------------------
      ld = new FBSPROP0230LinkData.CFBSPROP0230LinkData();
      ComposeLinkData(_c_LINK_ONLINE_STRAGE, null, null, null, ld);
      lstLd.Add(ld);
      j = 0;
      tmpFilePath = "";
      lClickRoot  = 0;
    }
    else if (strFilePath.IndexOf(pathTypeMyyPersonal) == 0)
    {
      //------------------------------
      // ルートディレクトリを挿入
      //------------------------------
      ld = new FBSPROP0230LinkData.CFBSPROP0230LinkData();
      ComposeLinkData(_c_LINK_ONLINE_STRAGE, null, null, null, ld);
      lstLd.Add(ld);
      j = 0;
      tmpFilePath = "";
      lClickRoot  = 0;
    }
    else
    {
      //------------------------------
      // ルートディレクトリを挿入
      //------------------------------
       ld = new FBSPROP0230LinkData.CFBSPROP0230LinkData();
       ComposeLinkData(_c_LINK_ONLINE_STRAGE, null, null, null, ld);
       lstLd.Add(ld);
       // Any other path is treated as online storage, with its first segment replaced by the
       // online root node.
       j = 1;
       tmpFilePath = pathGetOnline;
       lClickRoot  = 0;
    }

    // Both paths must be at least two characters long, or Substring throws. The leading "//" is
    // dropped before the path is split on '/'.
    string linkFilePath = strFilePath.Substring(2);
    string linkFileIdPath = strFileIdPath.Substring(2);
    char[] separator1 = new char[] { '/' };
    arrLinkFilePath = linkFilePath.Split(separator1);
    char[] separator2 = new char[] { '/' };
    arrLinkFileIdPath = linkFileIdPath.Split(separator2);
    // Folder nodes get FileFolderType 3 under the security folder and 1 elsewhere, through
    // ComposeLinkData's TryParse. This includes the manual backup path, which starts with the
    // security folder path.
    strFileType = "1";
    if (strFilePath.IndexOf(pathSecurityFolder) == 0)
    {
      strFileType = "3";
    }
    // The id path is indexed in step with the name path, so it needs at least as many segments, or
    // the loop throws IndexOutOfRangeException.
    nLength         = arrLinkFilePath.Length;

    for (i = j; i < nLength; i++)
    {    
      //------------------------------
      // リンクリスト用パスを作成
      //------------------------------
      string  tmpFileType   = arrLinkFileIdPath[i];
      string  tmpName       = arrLinkFilePath[i];

      // Only index 0 gets the "//" separator; that index is reached only when j is 0 and the
      // prefix is empty.
      if (i == 0)
      {
        tmpFilePath = tmpFilePath + "//" + tmpName;
      }
      else
      {
        tmpFilePath = tmpFilePath + "/" + tmpName;
      }

      ld = new FBSPROP0230LinkData.CFBSPROP0230LinkData();
      // The id segment is passed as ComposeLinkData's strFileId, so an id segment equal to a root
      // label becomes a root node instead of a folder node.
      ComposeLinkData(tmpFileType, strFileType, tmpName, tmpFilePath, ld);
      lstLd.Add(ld);
    }

    txtDummy.Focus();
    // Redraws the six breadcrumb slots from the list just built.
    LayoutPankuzu();
    return;
  }
  ///=========================================================================
  ///  機　能： パンくずリストの表示初期化を行う。
  ///  引　数 ： なし
  ///  戻り値  なし
  ///=========================================================================
  public void InitPankuzu()
  {
    // MoveToRoot calls this before building the root list, and LayoutPankuzu later sets visibility
    // again for the nodes actually in m_LinkList.
    lblBreadcrumbParent.Visible = false;

    System.Drawing.Point tenMarkerLocation = new System.Drawing.Point(8,8);
    picBreadcrumb1.Location = tenMarkerLocation;
    picBreadcrumb1.Visible = true;
    picBreadcrumb2.Visible = false;
    picBreadcrumb3.Visible = false;
    picBreadcrumb4.Visible = false;
    picBreadcrumb5.Visible = false;
    picBreadcrumb6.Visible = false;
    lblBreadcrumb1.Visible = false;
    lblBreadcrumb2.Visible = false;
    lblBreadcrumb3.Visible = false;
    lblBreadcrumb4.Visible = false;
    lblBreadcrumb5.Visible = false;
    lblBreadcrumb6.Visible = false;
    lblBreadcrumb1.setLinkEnabled(false);
    lblBreadcrumb2.setLinkEnabled(false);
    lblBreadcrumb3.setLinkEnabled(false);
    lblBreadcrumb4.setLinkEnabled(false);
    lblBreadcrumb5.setLinkEnabled(false);
    lblBreadcrumb6.setLinkEnabled(false);
    lblBreadcrumb1.Text = "";
    lblBreadcrumb2.Text = "";
    lblBreadcrumb3.Text = "";
    lblBreadcrumb4.Text = "";
    lblBreadcrumb5.Text = "";
    lblBreadcrumb6.Text = "";
    return;
  }
  ///=========================================================================
  ///  機　能： ページ情報の表示初期化を行う。
  ///  備　考:
  ///  引　数 ： なし
  ///  戻り値  なし
  ///=========================================================================
  public void InitPaging()
  {
    //------------------------------
    // ファイル一覧画面
    //------------------------------
    int nResultAllCount = this.m_nResultAllCount;

    // Worked example: 250 items give 250 / 100 = 2 full pages, and the remainder of 50 adds one
    // more, so lPageCount is 3 and lLastPage is 2. With 200 items, lPageCount is 2 and lLastPage
    // is 1.
    if (0 != nResultAllCount)
    {
      int nPageCount = nResultAllCount / 100;

      this.lPageCount = nPageCount;
      this.lLastPage = nPageCount - 1;
      this.txtCurrentPage.Enabled = true;

      if ((nResultAllCount - (nPageCount * 100)) != 0)
      {
        this.lPageCount = this.lPageCount + 1;
        this.lLastPage = this.lLastPage + 1;
      }
    }
    else
    {
      // With no results there are zero pages and the page box is disabled. lPageCount is then
      // raised to 1 below, so the label reads 1 of 1.
      this.lPageCount = 0;
      this.lLastPage = 0;
      this.txtCurrentPage.Enabled = false;
    }

    //------------------------------
    // ページ遷移ボタンの初期化
    // ページ番号を1で開始する。
    //------------------------------

    // 最低値を変数内で保持
    if (0 == this.lPageCount)
    {
      // Pages are counted from 1 even for an empty folder, so this method never sets lblLastPage
      // to 0.
      this.lPageCount = 1;
    }

    // Offsets are zero-based, so page index 0 is shown as 1.
    txtCurrentPage.Text = System.Convert.ToString((lPageOffset + 1));
    lblLastPage.Text = System.Convert.ToString(lPageCount);
    return;
  }

  /// <summary>
  /// オンラインディレクトリ情報を取得する
  /// </summary>
  /// <param name="bDisp">取得中画面を表示するフラグ</param>
  public void RequestOnlineDirInfo(string  strFileId
                                  ,bool bDisp
                                  ,bool bPaging)
  {
    // With bDisp true the processing screen is shown and bReFreshFlg is set, so a later hide knows
    // that the screen is up.
    const    bool _c_DISP_ON       = true;
    if (_c_DISP_ON == bDisp)
    {
      bReFreshFlg = true;
      dispProcessingScreen("取得中", _c_DISP_ON);
    }
    //------------------------------
    // ディレクトリ情報取得
    //------------------------------
    Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList onlineReq =
      m_GetOnlineDirInfo;
    if (onlineReq != null)
    {
      // A still-running earlier request is cancelled before the field is pointed at the new one;
      // after the replacement the old object is no longer reachable from this form.
      if (onlineReq.IsAsyncBusy())
      {
        m_GetOnlineDirInfo.AsyncCancel();
      }
    }
    // Because each call creates a fresh object, the handlers added below never pile up on a reused
    // request.
    Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList newOnlineReq =
      new Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList();
    m_GetOnlineDirInfo = newOnlineReq;

    newOnlineReq.SessionId = m_strSessionId;
    m_GetOnlineDirInfo.TerminalAuthId = m_strTerminalAuthId;

    // The handler depends on bDisp. m_GetOnlineDirInfo_AsyncRequestRetrieved1 serves requests that
    // showed the processing screen here, and m_GetOnlineDirInfo_AsyncRequestRetrieved2 serves
    // those that did not, such as the empty-id case of RequestSecurityDirInfo2.
    if (bDisp)
    {
      m_GetOnlineDirInfo.OnAsyncRequestResultRetrieved
        += new Bratadex.Http.Thread.RequestResultRetrievedHandler(
          m_GetOnlineDirInfo_AsyncRequestRetrieved1);
    }
    else
    {
      m_GetOnlineDirInfo.OnAsyncRequestResultRetrieved
        += new Bratadex.Http.Thread.RequestResultRetrievedHandler(
          m_GetOnlineDirInfo_AsyncRequestRetrieved2);
    }
    m_GetOnlineDirInfo.ParentFileId
      = strFileId;
    m_GetOnlineDirInfo.OrderBy
      = Bratadex.Http.VELRINIX.OrderBy.Asc;
    m_GetOnlineDirInfo.SortBy
      = Bratadex.Http.VELRINIX.SortBy.Default;
    // The page size of 100 matches InitPaging and dispFileList; page index 3 requests items from
    // offset 300.
    m_GetOnlineDirInfo.Limit
      = 100;
    m_GetOnlineDirInfo.Offset
      = (this.lPageOffset * 100);
    m_GetOnlineDirInfo.Kind
      = Bratadex.Http.VELRINIX.Kind.All;
    m_GetOnlineDirInfo.SecretDisable
      = 1;
    m_GetOnlineDirInfo.ViewOnlyDisable
      = 0;
    m_GetOnlineDirInfo.FilePlacementViewOnlyDisable
      = 0;
    m_GetOnlineDirInfo.FtpDisable
      = 0;
    m_GetOnlineDirInfo.SyncRootDisable
      = 0;
    m_GetOnlineDirInfo.SyncStopDisable
      = 1;
    m_GetOnlineDirInfo.SyncWithdrawalDisable
      = 1;
    m_GetOnlineDirInfo.SyncPlanfreeDisable
      = 1;
    // Returns at once; the result arrives through the handler registered above.
    m_GetOnlineDirInfo.AsyncRequest();
  }
  /// <summary>
  /// セキュリティフォルダディレクトリ情報を取得する
  /// </summary>
  public void RequestSecurityDirInfo1(string  strFileId
                                     ,bool bPaging)
  {
    //------------------------------
    // ファイル一覧取得
    //------------------------------
    Bratadex.Http.VELRINIX.CInterfaceGetSecurityFileFolderList securityReq = 
      m_GetSecurityDirInfo;
    if (securityReq != null)
    {
      // A busy earlier security request is cancelled before it is replaced, just as on the online
      // path.
      if (securityReq.IsAsyncBusy())
      {
        m_GetSecurityDirInfo.AsyncCancel();
      }
    }
    // A new object per call keeps the single handler below from being added twice to one request.
    Bratadex.Http.VELRINIX.CInterfaceGetSecurityFileFolderList newSecurityReq =
      new Bratadex.Http.VELRINIX.CInterfaceGetSecurityFileFolderList();

    m_GetSecurityDirInfo = newSecurityReq;

    newSecurityReq.SessionId = m_strSessionId;
    m_GetSecurityDirInfo.TerminalAuthId = m_strTerminalAuthId;

    // Security listings have only this one result handler, with no processing-screen variant;
    // RequestSecurityDirInfo2 shows the screen before calling here.
    m_GetSecurityDirInfo.OnAsyncRequestResultRetrieved
      += new Bratadex.Http.Thread.RequestResultRetrievedHandler(
          this.m_GetSecurityDirInfo_AsyncRequestRetrieved);
    m_GetSecurityDirInfo.ParentFileId
      = strFileId;
    m_GetSecurityDirInfo.OrderBy
      = Bratadex.Http.VELRINIX.OrderBy.Asc;
    m_GetSecurityDirInfo.SortBy
      = Bratadex.Http.VELRINIX.SortBy.Default;
    m_GetSecurityDirInfo.Limit
      = 100;
    // Same paging arithmetic as the online request: offset = lPageOffset * 100.
    m_GetSecurityDirInfo.Offset
      = (this.lPageOffset * 100);
    m_GetSecurityDirInfo.Kind
      = Bratadex.Http.VELRINIX.Kind.All;
    m_GetSecurityDirInfo.FromDatetime = "";
    m_GetSecurityDirInfo.ToDatetime = "";
      
    // A cancel made through CancelAsync sets this flag. The next call clears the flag and then
    // sends the new security listing request as usual.
    if (bSecurityCancelFlg)
    {
      bSecurityCancelFlg = false;
    }
    m_GetSecurityDirInfo.AsyncRequest();
  }
  ///=========================================================================
  ///  機　能： ファイル一覧、及びページ情報を取得し、初期化を行う。
  ///  引　数 ： なし
  ///  戻り値  なし
  ///=========================================================================
  public void RequestSecurityDirInfo2(string  strFileId
                                     ,bool bPaging)
  {
    // The processing screen goes up and the list is cleared here, for both branches below.
    bReFreshFlg = true;
    dispProcessingScreen("取得中", true);
    if (this.lstFileList.Controls.Count != 0)
    {
      this.lstFileList.Controls.Clear();
    }
    // A null or empty id is sent as an online listing instead. bDisp is false because the
    // processing screen is already up, which also selects the Retrieved2 handler.
    if (string.IsNullOrEmpty(strFileId))
    {
      RequestOnlineDirInfo(strFileId, false, bPaging);
      return;
    }
    this.RequestSecurityDirInfo1(strFileId, bPaging);
  }
  ///=========================================================================
  ///  機　能： オンラインリストデータリストを作成する
  ///  備　考:
  ///  引　数 ： なし
  ///  戻り値  作成したオンラインリストデータリスト
  ///=========================================================================
  public List<Bratadex.FolderFileListData.CFolderFileListData> CreateOnlineDataList(bool bDisp)
  {
    // Folders come first, in response order, followed by all files; folders are filtered, files
    // never are.
    int index;
    int count;
    List<Bratadex.FolderFileListData.CFolderFileListData> ltCreateFileList =
      new List<Bratadex.FolderFileListData.CFolderFileListData>();

    Bratadex.Http.ResponseData.CFileFolderListRoot xmlOnlineDir =
      m_xmlOnlineDir;
    if (xmlOnlineDir == null)
    {
      return ltCreateFileList;
    }
    if (xmlOnlineDir.Folders != null
    &&  xmlOnlineDir.Folders.Folder != null)
    {
      count = xmlOnlineDir.Folders.Folder.Count;
      for (index = 0; index < count; ++index)
      {
        Bratadex.Http.ResponseData.CFileFolderListFolder folder
          = xmlOnlineDir.Folders.Folder[index];
        // With bDisp true, folders of FileType "3" are left out; with bDisp false they are kept.
        if (bDisp)
        {
          if ("3" == (folder.FileType))
          {
            continue;
          }
        }
        // In mode 3 (ShowDialog2), folders of FileType "d" are left out whatever bDisp is.
        if (3 == lCallFlg)
        {
          if ("d" == (folder.FileType))
          {
            continue;
          }
        }
        Bratadex.FolderFileListData.CFolderFileListData foldLsit
          = new Bratadex.FolderFileListData.CFolderFileListData(folder);
        ltCreateFileList.Add(foldLsit);
      }
    }

    if (xmlOnlineDir.Files != null && xmlOnlineDir.Files.File != null)
    {
      int nFileCount = xmlOnlineDir.Files.File.Count;
      for (int i = 0 ; i < nFileCount ; i ++)
      {
        Bratadex.FolderFileListData.CFolderFileListData FileLsit
          = new Bratadex.FolderFileListData.CFolderFileListData(xmlOnlineDir.Files.File[i]);
        ltCreateFileList.Add(FileLsit);
      }
    }

    // A response with no Folders and no Files still returns a new empty list rather than null.
    return ltCreateFileList;
  }
  ///=========================================================================
  /// 機　能： リストデータリストを作成する。
  /// 備　考:
  /// 引　数: なし
  /// 戻り値: リストデータリストを戻す。
  ///=========================================================================
  public List<Bratadex.FolderFileListData.CFolderFileListData> CreateSecurityDataList()
  {
    int index;
    int count;
    List<Bratadex.FolderFileListData.CFolderFileListData> ltCreateFileList =
      new List<Bratadex.FolderFileListData.CFolderFileListData>();
    Bratadex.Http.ResponseData.CSecurityFileFolderListRoot xmlSecurityDir =
      m_xmlSecurityDir;
    // A null response gives an empty list. Otherwise folders are added before files, as in
    // CreateOnlineDataList.
    if (xmlSecurityDir == null)
    {
      return ltCreateFileList;
    }
    // フォルダ分の編集処理

    if (xmlSecurityDir.Folders != null
    && xmlSecurityDir.Folders.Folder != null)
    {
      count = xmlSecurityDir.Folders.Folder.Count;
      index = 0;
      while (index < count)
      {
        Bratadex.Http.ResponseData.CSecurityFileFolderListFolder folder
          = xmlSecurityDir.Folders.Folder[index];
        // Unlike the online version, folders of FileType "3" are always skipped here; there is no
        // bDisp switch.
        if ("3" == (folder.FileType))
        {
          ++index;
        }
        else
        {
          // In mode 3, folders of FileType "d" are also skipped.
          if (3 == lCallFlg)
          {
            if ("d" == (folder.FileType))
            {
              ++index;
              continue;
            }
          }
          Bratadex.FolderFileListData.CFolderFileListData foldLsit
            = new Bratadex.FolderFileListData.CFolderFileListData(folder);
          ltCreateFileList.Add(foldLsit);
          ++index;
        }
      }
    }
    // Files are all kept, in response order.
    if (xmlSecurityDir.Files != null
    &&  xmlSecurityDir.Files.File != null)
    {
      count = xmlSecurityDir.Files.File.Count;
      index = 0;
      while (index < count)
      {
        Bratadex.FolderFileListData.CFolderFileListData FileLsit
          = new Bratadex.FolderFileListData.CFolderFileListData(xmlSecurityDir.Files.File[index]);
        ltCreateFileList.Add(FileLsit);
        ++index;
      }
    }
    return ltCreateFileList;
  }
  /// <summary>
  /// 連携済みファイルIDの重複チェック
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public bool DuplicatedFileId(string strFileId)
  {
    // A null list counts as empty, so the result is false. The comparison is case-sensitive, and
    // the first match returns true.
    List<Bratadex.Data.CEmployeeRelationFile> lstRelationFile =
      m_lstRelationFile;

    int count = 0;
    if (lstRelationFile != null)
    {
      count = lstRelationFile.Count;
    }
    for (int index = 0; index < count; ++index)
    {
      // The count came from the local copy while the item is read from m_lstRelationFile; both
      // refer to the same list.
      if (string.Compare(m_lstRelationFile[index].FileId,
                         strFileId,
                         false) == 0)
      {
        return true;
      }
    }
    return false;
  }
  /// <summary>ルート画面への移動</summary>
  public void MoveToRoot()
  {
    // リンクリスト初期化
    if (null != m_LinkList && 0 != m_LinkList.Count)
    {
      // The path is emptied, so the next double-click starts a new breadcrumb from its root node.
      m_LinkList.Clear();
    }
    InitPankuzu();
    // Mode 2 shows the disabled file register button, and other modes show the disabled folder
    // register button. The same pattern recurs in MoveToSecurityRoot, dispScreen and the selection
    // handler.
    if (2 == lCallFlg)
    {
      this.btnSelectFileReg.Enabled = false;
      this.btnSelectFileReg.Visible = true;
      this.btnSelectFolderFileReg.Visible = false;
    }
    else
    {
      this.btnSelectFileReg.Visible = false;
      this.btnSelectFolderFileReg.Enabled = false;
      this.btnSelectFolderFileReg.Visible = true;
    }
    btnUpReturn.Enabled = false;

    this.btnPagingFirst.Enabled = false;
    this.btnPagingForword.Enabled = false;
    this.btnPagingLast.Enabled = false;
    this.btnPagingNext.Enabled = false;
    // The root view is a single page, so paging is disabled and the label reads 1.
    this.txtCurrentPage.Text = System.Convert.ToString(lPageOffset + 1);
    this.txtCurrentPage.Enabled = false;
    this.lblLastPage.Text = System.Convert.ToString(1);

    this.lstFileList.Controls.Clear();
    int k;
    // k selects the ListViewItemFor value passed to FBSPROP0230_ListView: 0 in mode 2, 1
    // otherwise.
    if (this.lCallFlg != 2)
    {
      k = 1;
    }
    else
    {
      k = 0;
    }

    FBSPROP0230_ListView lv = new FBSPROP0230_ListView((ListViewItemFor)k, imgFileLarge);
    lv.Width = this.lstFileList.Width;
    lv.Height = this.lstFileList.Height;

    // Every list view built in this form gets the same three handlers and owner drawing, so
    // Lv_OnDrawItem paints each item.
    lv.MouseDoubleClick += Lv_OnMouseDoubleClick;
    lv.ItemSelectionChanged += Lv_OnItemSelectionChanged;
    lv.OwnerDraw = true;
    lv.DrawItem += Lv_OnDrawItem;
    
    // The list is cleared and replaced, then filled with the FolderFile of each root item shown,
    // so m_lstGetAllList holds exactly the items on show.
    m_lstGetAllList.Clear();
    m_lstGetAllList = new List<Bratadex.FolderFileListData.CFolderFileListData>();
    FBSPROP0230_ListViewItem lv_Onlinestorageitem = new FBSPROP0230_ListViewItem(0, 1, "オンラインストレージ", 0);
    lv.Items.Add(lv_Onlinestorageitem);
    m_lstGetAllList.Add(lv_Onlinestorageitem.FolderFile);
    // The security area root is offered only in mode 2.
    if (2 == lCallFlg)
    {
      FBSPROP0230_ListViewItem lv_Securitytemp = new FBSPROP0230_ListViewItem(1, 3, "セキュリティ領域(フォルダ)", 1);
      lv.Items.Add(lv_Securitytemp);
      m_lstGetAllList.Add(lv_Securitytemp.FolderFile);
    }

    this.lstFileList.Controls.Add(lv);
    // The processing screen is hidden only if one was shown, and the flag is cleared so it is not
    // hidden twice.
    if (this.bReFreshFlg)
    {
      this.hideProcessingScreen();
      this.bReFreshFlg = false;
    }
  }
  /// <summary>
  /// Shows the security area root, a single manual backup folder item, with the register buttons
  /// reset and paging disabled. Unlike MoveToRoot it leaves m_LinkList and the breadcrumb alone;
  /// both callers have already set the path with SetLastPathNode.
  /// </summary>
  public void MoveToSecurityRoot()
  {
    if (2 == lCallFlg)
    {
      btnSelectFileReg.Enabled = false;
      btnSelectFileReg.Visible = true;
      btnSelectFolderFileReg.Visible = false;
    }
    else
    {
      btnSelectFileReg.Visible = false;
      btnSelectFolderFileReg.Enabled = false;
      btnSelectFolderFileReg.Visible = true;
    }
    btnPagingFirst.Enabled = false;
    btnPagingForword.Enabled = false;
    btnPagingLast.Enabled = false;
    btnPagingNext.Enabled = false;
    txtCurrentPage.Text = System.Convert.ToString(lPageOffset + 1);
    txtCurrentPage.Enabled = false;
    lblLastPage.Text = System.Convert.ToString(1);

    lstFileList.Controls.Clear();
    int k;
    if (lCallFlg != 2)
    {
      k = 1;
    }
    else
    {
      k = 0;
    }

    FBSPROP0230_ListView listView = new FBSPROP0230_ListView((ListViewItemFor)k, imgFileLarge);
    listView.Width = lstFileList.Width;
    listView.Height = lstFileList.Height;

    listView.MouseDoubleClick += Lv_OnMouseDoubleClick;
    listView.ItemSelectionChanged += Lv_OnItemSelectionChanged;
    listView.OwnerDraw = true;
    listView.DrawItem += Lv_OnDrawItem;

    FBSPROP0230_ListViewItem lv_Manualbackupfolderitem = new FBSPROP0230_ListViewItem(0, 3, "手動バックアップ", 5);
    listView.Items.Add(lv_Manualbackupfolderitem);
    lstFileList.Controls.Add(listView);

    // m_lstGetAllList is replaced after the view is added and holds only the manual backup item.
    m_lstGetAllList.Clear();
    m_lstGetAllList = new List<Bratadex.FolderFileListData.CFolderFileListData>();
    m_lstGetAllList.Add(lv_Manualbackupfolderitem.FolderFile);
    if (bReFreshFlg)
    {
      hideProcessingScreen();
      bReFreshFlg = false;
    }
  }
  ///========================================================================
  /// 機　能： 相対パスフォルダに移動する。
  /// 引　数: パンくずの位置(1～6), -1:一つ上の階層
  /// 戻り値: なし
  ///========================================================================
  public void MoveOnRelativePath(int nLastIndexOfPathNode)
  {
    const string _c_SEQURITY_AREA  = "セキュリティ領域(フォルダ)";
    const string _c_MANUAL_BACKUP  = "手動バックアップ";

    FBSPROP0230LinkData.CFBSPROP0230LinkData ld;
    string                       strName;
    string                       strFileId;
    int                          nLinkCount;
    int                          nPathNodeNumber;

    //------------------------------------------
    // リンクの数を求め、移動するパスの位置・情報を取得する
    //------------------------------------------
    nLinkCount = m_LinkList.Count;
    // Maps the argument to an index in m_LinkList; -1 selects the parent of the last node, so 4
    // nodes give index 2. Breadcrumb slots pass 6 for the first label down to 1 for the sixth.
    // With at most 6 nodes the index is 6 - n, so the first label gives 0. With more nodes the
    // slots show the last six entries and the index is count - n, so 8 nodes and the first label
    // give 8 - 6 = 2.
    if (-1 == nLastIndexOfPathNode)
    {
      nPathNodeNumber = (nLinkCount - 2);
    }
    else if (6 < nLinkCount)
    {
      nPathNodeNumber = (nLinkCount - nLastIndexOfPathNode);
    }
    else
    {
      nPathNodeNumber = (6 - nLastIndexOfPathNode);
    }
      
    ld              = m_LinkList[nPathNodeNumber];
    int  nFileFolderType = ld.FileFolderType;
    strFileId       = ld.FileId;
    string strFilePath = ld.FilePath;
    string strFileType = ld.FileType;
    strName         = ld.Name;        
    // The target becomes the folder that paging reloads.
    strPageMoveFileId = strFileId;

    if (this.lstFileList.Controls.Count != 0)
    {
      this.lstFileList.Controls.Clear();
    }
    // Trims m_LinkList back to the target node and redraws the breadcrumb before any request
    // starts.
    SetLastPathNode(nFileFolderType, strFileId, strFilePath, strFileType, strName);

    // In the security tree the two fixed root labels are handled locally, while any other node is
    // listed from the server at page 1.
    if (1 == this.lClickRoot)
    {
      if (string.Compare(strName, _c_SEQURITY_AREA, false) != 0
      && string.Compare(strName, _c_MANUAL_BACKUP, false) != 0)
      {
        //-----------------------
        // セキュリティフォルダ
        //-----------------------

        this.lPageOffset = 0;
        this.m_nResultAllCount = 0;
        this.RequestSecurityDirInfo2(strFileId, false);
      }
      else if (string.Compare(strName, _c_SEQURITY_AREA, false) == 0)
      {
        // The security area root is built from fixed items, so any processing screen is hidden
        // before its view is drawn.
        bReFreshFlg = false;
        hideProcessingScreen();
        MoveToSecurityRoot();
      }
      else
      {
        //-----------------------
        // 手動バックアップフォルダ
        //-----------------------
        // 複数ディレクトリ情報取得
        if (!this.m_bwDispManualbackupFolder.IsBusy)
        {
          // The manual backup list is built from the shared native list. If the waiting worker is
          // already running, no second run starts, and the running one's completion builds the
          // list.
          this.m_bwDispManualbackupFolder.RunWorkerAsync();
        }
      }
    }
    else
    {
      // In the online tree a fresh listing always starts from the first page.
      this.lPageOffset = 0;
      this.m_nResultAllCount = 0;
      RequestOnlineDirInfo(strFileId, true, false);
    }
  }
  ///========================================================================
  /// 機　能： 現在稼動中のスレッドのうち、最初に見つかったインデックスを
  ///         返す。
  ///         0:スレッド無し
  /// 引　数 ： なし
  /// 戻り値  実行中スレッドIndex。0:スレッド無しを返す。
  ///========================================================================
  public int GetBusyThreadIndex()
  {
    // Checks in a fixed order and returns the first busy one: 1 for bwProp0230Worker, 3 for
    // m_GetFolders, 6 for the manual backup worker, 4 for the online request and 5 for the
    // security request. If both HTTP requests are busy, the result is 4. Every caller here only
    // tests for zero or nonzero.
    Bratadex.Http.VELRINIX.CInterfaceGetSecurityFileFolderList securityReq =
      m_GetSecurityDirInfo;
    Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList onlineReq =
      m_GetOnlineDirInfo;
    BackgroundWorker tmpProp0230Worker = bwProp0230Worker;
    if (tmpProp0230Worker != null)
    {
      if (tmpProp0230Worker.IsBusy)
      {
        return 1;
      }
    }
    if (m_GetFolders != null && m_GetFolders.IsBusy())
    {
      return 3;
    }
    BackgroundWorker bwManual = m_bwDispManualbackupFolder;
    if (bwManual != null)
    {
      if (bwManual.IsBusy)
      {
        return 6;
      }
    }
    if (onlineReq != null)
    {
      if (onlineReq.IsAsyncBusy())
      {
        return 4;
      }
    }
    if (securityReq != null)
    {
      if (securityReq.IsAsyncBusy())
      {
        return 5;
      }
    }
    return 0;
  }

  /// <summary>
  /// Draws the last six nodes of m_LinkList into six marker-and-label slots. They flow left to
  /// right from x 8 and wrap once to a second row at y 21 when a slot would reach x 400.
  /// </summary>
  public void LayoutPankuzu()
  {
    CLinkControl[] arrCLinkControl = {
      new CLinkControl(this.picBreadcrumb1, this.lblBreadcrumb1, this.ttlblBreadcrumb1),
      new CLinkControl(this.picBreadcrumb2, this.lblBreadcrumb2, this.ttlblBreadcrumb2),
      new CLinkControl(this.picBreadcrumb3, this.lblBreadcrumb3, this.ttlblBreadcrumb3),
      new CLinkControl(this.picBreadcrumb4, this.lblBreadcrumb4, this.ttlblBreadcrumb4),
      new CLinkControl(this.picBreadcrumb5, this.lblBreadcrumb5, this.ttlblBreadcrumb5),
      new CLinkControl(this.picBreadcrumb6, this.lblBreadcrumb6, this.ttlblBreadcrumb6)
    };

    int                     i;
    int                     j;
    int                     nMarkPositionX = 0;     // ノード表示初期位置
    int                     nMarkPositionY = 0;
    int                     nLinkCount;     // パスノードの数
    int                     nVoidCount;     // 空ノードの数
    FBSPROP0230LinkData.CFBSPROP0230LinkData ld;

    //-----------------------------
    // 文字列エリア初期化
    //-----------------------------
    for (i = 0; i < 6; i++)
    {
      // All slots are blanked first, leaving only the first marker and label visible, so slots
      // beyond the node count end up hidden.
      arrCLinkControl[i].Label.Text = "";
      arrCLinkControl[i].ToolTip.SetToolTip(arrCLinkControl[i].Label, "");
      arrCLinkControl[i].Marker.Visible = (i == 0);
      arrCLinkControl[i].Label.Visible  = (i == 0);
      arrCLinkControl[i].Label.setLinkEnabled(false);
    }

    nLinkCount    = m_LinkList.Count;
    
    // nVoidCount is the number of leading nodes that do not fit: 8 nodes leave 2 hidden, while 5
    // nodes give -5, which is clamped to 0 below.
    nVoidCount = m_LinkList.Count - 6;

    // 表示しきれないノードの数（0未満は0とする）
    int nMiddleValue;
    if (nVoidCount >= 0)
    {
      nMiddleValue = nVoidCount;
    }
    else
    {
      nMiddleValue = 0;
    }
    nVoidCount = nMiddleValue;

    // With 7 or more nodes the "…" label is shown at the start, and the slots begin at x 28
    // instead of 8 to leave room for it.
    if (nLinkCount >= 7)
    {
      this.lblBreadcrumbParent.Visible = true;
      nMarkPositionX  = 28;
      nMarkPositionY  = 8;
    }
    else
    {
      this.lblBreadcrumbParent.Visible = false;
      nMarkPositionX  = 8;
      nMarkPositionY  = 8;
    }

    bool bIsSecondLine = false;

    // i is the slot and nVoidCount + i is the node. j is chosen so that j + nVoidCount + i equals
    // i - 1, the previous slot. Each new node turns the slot before it into a clickable link while
    // its own label stays disabled, so only the last node is not a link.
    for (i = 0, j = (-1 - nVoidCount); (nVoidCount + i) < nLinkCount; i++)
    {
      ld    = m_LinkList[(nVoidCount + i)];
      string strName;
      string strTooltip;

      // Names longer than 10 characters are cut to 10 plus an ellipsis, with the full name as the
      // tooltip. A 12-character name therefore shows its first 10 characters and "…".
      int minimumNameLength = 10;
      if (ld.Name.Length > minimumNameLength)
      {
        strName    = ld.Name.Substring(0, minimumNameLength) + "…";
        strTooltip = ld.Name;
      }
      else
      {
        strName    = ld.Name;
        strTooltip = "";
      }

        //---------------------------------
        // パスラベルの情報設定
        //---------------------------------
        this.btnUpReturn.Enabled = true;
        // Drawing any node enables btnUpReturn above; from the second slot on, the previous label
        // becomes a link.
        if (i > 0)
        {
          arrCLinkControl[(j + (nVoidCount + i))].Label.setLinkEnabled(true);
        }
        arrCLinkControl[i].Marker.Visible = true;
        arrCLinkControl[i].Label.Visible = true;
        arrCLinkControl[i].Label.setLinkEnabled(false);
        arrCLinkControl[i].Label.Text = strName;
        arrCLinkControl[i].ToolTip.SetToolTip(arrCLinkControl[i].Label, strTooltip);

        //----------------------------
        // パンくずリストの改行処理
        //----------------------------
        if (!bIsSecondLine)
        {
            // The wrap test adds the marker width, one pixel and the label width to the current x.
            // Once the row has wrapped, no further wrap is tried, so later slots keep extending
            // the second row.
            int marginSpacing = arrCLinkControl[i].Marker.Width + 1;
            if (arrCLinkControl[i].Label.Width + marginSpacing + nMarkPositionX >= 400)
            {
              if (nLinkCount >= 7)
              {
                nMarkPositionX = 28;
                nMarkPositionY = 21;
              }
              else
              {
                nMarkPositionX = 8;
                nMarkPositionY = 21;
              }
              bIsSecondLine = true;
            }
        }

        // The marker and then the label are placed at the running x, and each advances it by its
        // width plus one pixel.
        arrCLinkControl[i].Marker.Location
          = new System.Drawing.Point(nMarkPositionX, nMarkPositionY);
        nMarkPositionX = (arrCLinkControl[i].Marker.Width
                        + (nMarkPositionX + 1));
        
        arrCLinkControl[i].Label.Location
          = new System.Drawing.Point(nMarkPositionX, nMarkPositionY);
        nMarkPositionX = (arrCLinkControl[i].Label.Width
                        + (nMarkPositionX + 1));

      if (i >= 6)
      {
        break;
      }
    }
    return;
  }
///=============================================================================
/// 関 数 名： CreateImageList
/// 引　　数： なし
/// 戻 り 値： なし
/// 処理説明： イメージリスト設定
/// 備　　考:  未設定
///=============================================================================
  public void CreateImageList()
  {
    // Rebuilds exactly 15 icons in the order keyed in InitializeComponent, so ImageIndex values 0
    // to 14 keep meaning the same icon. Nothing happens while imgFileLarge is null, and
    // dispFileList calls this when more than 15 images are present.
    if (imgFileLarge != null)
    {
      imgFileLarge.Images.Clear();

      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorage.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityArea.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolder.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolder.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderRoot.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolder.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolder.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFile.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcel.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWord.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdf.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpoint.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovie.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSound.png"))); 
      imgFileLarge.Images.Add(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImage.png"))); 
    }
  }

  //============================================================================
  ///  機　能： パスにノードを追加する
  ///  引　数： 追加するノードのファイル情報
  ///  戻り値： なし
  //============================================================================
  public void SetLastPathNode(int nFileFolderType, string strFileId, string strFilePath, string strFileType, string strName)
  {
    int                     i;
    int                     j;
    FBSPROP0230LinkData.CFBSPROP0230LinkData ld;

    // Finds the first existing node that matches the new one, comparing by Name when that node has
    // no FileId and by FileId otherwise. It removes that node and everything after it, then
    // appends the new node. Example: [online root, A, B, C] and a node for A give [online root,
    // A]; a node not yet present is simply appended.
    int nLinkCount = m_LinkList.Count;
    if (nLinkCount != 0)
    {
      j = -1;
      for (i = 0; i < nLinkCount; ++i)
      {
        ld = m_LinkList[i];
        if (ld != null)
        {
          if (string.IsNullOrEmpty(ld.FileId))
          {
            if (string.Compare(strName, ld.Name, false) == 0)
            {
              j = m_LinkList.IndexOf(ld);
              break;
            }
          }
          else
          {
            if (string.Compare(strFileId, ld.FileId, false) == 0)
            {
              j = m_LinkList.IndexOf(ld);
              break;
            }
          }
        }
      }
      if (j != -1)
      {
        m_LinkList.RemoveRange(j, (nLinkCount - j));
      }
    }
    // The appended node carries exactly the given values. A null or empty strFileId makes later
    // matches against it compare by name.
    ld = new FBSPROP0230LinkData.CFBSPROP0230LinkData();
    ld.FileFolderType = nFileFolderType;
    ld.FileId         = strFileId;
    ld.FilePath       = strFilePath;
    ld.FileType       = strFileType;
    ld.Name           = strName;
    m_LinkList.Add(ld);
    txtDummy.Focus();
    LayoutPankuzu();
  }
///=============================================================================
/// 関 数 名： CancelAsync
/// 引　　数： なし
/// 戻 り 値： なし
/// 処理説明： 非同期処理のキャンセル
/// 備　　考:  未設定
///=============================================================================
  public void CancelAsync()
  {
    // bReFlg is the constant true, so the final test only checks whether the processing screen is
    // marked as shown.
    bool bReFlg = true;
    //------------------------------
    // 取得中断
    //------------------------------
    Bratadex.Http.VELRINIX.CInterfaceGetSecurityFileFolderList securityReq =
      m_GetSecurityDirInfo;
    Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList onlineReq =
      m_GetOnlineDirInfo;
    // Only the two HTTP listings are cancelled here, each flagged in its own cancel field; the
    // BackgroundWorkers and m_GetFolders keep running.
    if (onlineReq != null)
    {
      if (onlineReq.IsAsyncBusy())
      {
        bRootCancelFlg = true;
        m_GetOnlineDirInfo.AsyncCancel();
      }
    }
    if (securityReq != null)
    {
      if (securityReq.IsAsyncBusy())
      {
        bSecurityCancelFlg = true;
        m_GetSecurityDirInfo.AsyncCancel();
      }
    }
    //------------------------------
    // 画面初期化
    //------------------------------
    if (bReFlg == this.bReFreshFlg)
    {
      // The flag is cleared together with the hide, so code that checks bReFreshFlg afterwards
      // skips its own hide.
      this.bReFreshFlg = false;
      this.hideProcessingScreen();
    }
  }

  //===========================================================================
  /// 機　能： マニュアルバックアップ用リストデータリストを作成する
  //  備　考:
  //  引　数 ： 格納先リスト、ファイルリスト
  //  戻り値  なし
  //============================================================================
  public unsafe void CreateManualBackupFolderDataList(
    List<Bratadex.FolderFileListData.CFolderFileListData> lstData,
    FileList* pFileList)
  {
    // A null target list or native list adds nothing. Entries are appended in native order; null
    // items are skipped, and only entries whose GetFileDataKey string equals the GetLoginDataKey
    // string of m_pLoginData are kept.
    if (lstData != null)
    {
      if (pFileList != null)
      {
        int count = GetFileListCount(pFileList);

        // Read once, outside the loop. m_pLoginData must already be set, which ShowDialog1 and
        // ShowDialog2 do before showing the form.
        string strBackupDir
          = new string(GetLoginDataKey(this.m_pLoginData));

        for (int index = 0; index < count; ++index)
        {
          FileData* pFileData = GetFileListItem(pFileList, index);
          if (pFileData != null)
          {
            if (string.Compare(
                  new string(GetFileDataKey(pFileData)),
                  strBackupDir,
                  false) == 0)
            {
              Bratadex.FolderFileListData.CFolderFileListData data
                = new Bratadex.FolderFileListData.CFolderFileListData(
                    pFileData);
              lstData.Add(data);
            }
          }
        }
      }
    }
  }

  ///=========================================================================
  /// 機　能： ファイル(フォルダ)情報取得非同期処理 RetrieveCompleted
  /// 引　数:
  /// 戻り値:
  /// 機　能：
  ///=========================================================================
  public unsafe void GetFolders_OnAsyncRequestRetrieved(object sender, FBSPROP0230_GetFoldersEventArgs e)
  {
    // Results that arrive after the form has begun disposing are dropped.
    if (!this.Disposing && !this.IsDisposed)
    {
      // A nonzero RC goes to the common error handler, which closes the form for some codes, and
      // then the root list is shown.
      int nRC = e.Status.RC;
      if (nRC != 0)
      {
        this.Prop0230Error_Common1(nRC);
        MoveToRoot();
        return;
      }
      // The shared native objects in CParam are created once, on the first successful fetch. Later
      // fetches copy into the same objects, so any code that reads CParam sees the newest data.
      if (Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderData == null)
      {
        // 200 raw bytes are allocated and constructed in place. bCreate1 is set only after
        // construction returns or when the allocation came back null, so if ConstructFileData
        // throws, the finally block frees the block.
        void* pNew1 = NativeNew(200);
        bool bCreate1 = false;
        try
        {
          if (pNew1 != null)
          {
            FileData* pData = ConstructFileData(pNew1);
            bCreate1 = true;
            Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderData = pData;
          }
          else
          {
            Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderData = null;
            bCreate1 = true;
          }
        }
        finally
        {
          if (!bCreate1)
          {
            NativeDelete(pNew1);
          }
        }
      }
      // Copies the event's folder data into the shared object.
      AssignFileData(
        Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderData,
        e.Data.ManualbackupfolderData);

      // Same create-once pattern for the list, with a 48-byte block.
      if (Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderList == null)
      {
        void* pNew2 = NativeNew(48);
        bool bCreate2 = false;
        try
        {
          if (pNew2 != null)
          {
            FileList* pList = ConstructFileList(pNew2);
            bCreate2 = true;
            Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderList = pList;
          }
          else
          {
            Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderList = null;
            bCreate2 = true;
          }
        }
        finally
        {
          if (!bCreate2)
          {
            NativeDelete(pNew2);
          }
        }
      }
      // After this copy, IsEmpty on the shared list can turn false, which ends the polling in
      // DispManualbackupFolder_OnDoWork.
      AssignFileList(
        Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderList,
        e.Data.ManualbackupfolderList);

      return;
    }
  }

  ///=========================================================================
  /// 機　能： マニュアルバックアップフォルダ情報取得
  /// 引　数:
  /// 戻り値:
  ///=========================================================================
  public unsafe void DispManualbackupFolder_OnDoWork(object sender, DoWorkEventArgs e)
  {
    // Runs on the worker thread and leaves e.Result unset; the completion handler reads the shared
    // list itself.
    System.ComponentModel.BackgroundWorker worker =
      sender as System.ComponentModel.BackgroundWorker;

    // This loop polls every 500 ms until the shared manual-backup list has content, the worker
    // is cancelled, or no fetch was running during the last wait.
    if (m_GetFolders.IsEmpty(Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderList))
    {
      while (!worker.CancellationPending)
      {
        // The busy state is sampled before the wait, so a fetch that completes during the 500 ms
        // still gets one more emptiness check. Example: a fetch that finishes after 300 ms is seen
        // by the IsEmpty test at 500 ms.
        bool bFetching = m_GetFolders.IsBusy();
        Application.DoEvents();
        System.Threading.Thread.Sleep(500);
        if (!m_GetFolders.IsEmpty(Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderList))
        {
          break;
        }
        // No fetch was running at the start of this round and the list is still empty. The worker
        // ends, and the completion handler builds the list from whatever the shared list holds,
        // possibly nothing.
        if (!bFetching)
        {
          break;
        }
      }
    }
  }
  ///=========================================================================
  /// 機　能： マニュアルバックアップフォルダ情報取得完了
  /// 引　数:
  /// 戻り値:
  ///=========================================================================
  public unsafe void DispManualbackupFolder_OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
  {
    // A cancelled run leaves the view as it is.
    if(!e.Cancelled)
    {
      if (!this.Disposing && !this.IsDisposed)
      {
        // Every matching entry goes into m_lstGetAllList and counts toward the total, while
        // dispFileList shows at most the first 100.
        m_lstGetAllList.Clear();
        m_lstGetAllList = new List<Bratadex.FolderFileListData.CFolderFileListData>();

        this.CreateManualBackupFolderDataList(
          m_lstGetAllList, Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderList);

        this.m_nResultAllCount = m_lstGetAllList.Count;

        // Starts on the first page and hides the processing screen before InitPaging and
        // dispScreen redraw the page controls and the list.
        this.lPageOffset = 0;

        bReFreshFlg = false;
        hideProcessingScreen();
        this.InitPaging();
        this.dispScreen();
      }
    }
  }

  ///=========================================================================
  ///  機　能： ListViewのダブルクリックイベント
  ///  引　数 ： なし
  ///  戻り値  なし
  ///=========================================================================
  public unsafe void Lv_OnMouseDoubleClick(object sender, MouseEventArgs e)
  {
    // If anything is busy, CancelAsync runs first; it stops the two HTTP listings and hides the
    // processing screen.
    if (GetBusyThreadIndex() != 0)
    {
      CancelAsync();
    }
    FBSPROP0230_ListView Lv = sender as FBSPROP0230_ListView;
    Point ptCurrPos = e.Location;
    // A double-click on empty space hits no item and does nothing.
    FBSPROP0230_ListViewItem targetItem = Lv.HitTest(ptCurrPos).Item as FBSPROP0230_ListViewItem;
    if (targetItem != null)
    {
      string strFileId = string.Empty;
      string strFileName = string.Empty;
      string strFilePath = string.Empty;

      int nFileFolderType = 0;
      int tmpClickRoot = lClickRoot;
      string strFileType = string.Empty;

      int count2;
      // The text of sub-item 2 is matched both against the three root labels and against FileId
      // values.
      if (targetItem.SubItems[2].Text.Length != 0)
      {
        strFileId = targetItem.SubItems[2].Text;
      }
      // Root labels open a fixed view with no id. Online storage switches the tree to 0, the
      // security area and manual backup switch it to 1, and strPageMoveFileId is cleared.
      if (string.Compare(strFileId, "オンラインストレージ", false) == 0)
      {
        strFileId = string.Empty;
        strFileName = "オンラインストレージ";
        strFileType = "1";

        tmpClickRoot = 0;
        strPageMoveFileId = string.Empty;
      }
      else if (string.Compare(strFileId, "セキュリティ領域(フォルダ)", false) == 0)
      {
        strFileId = string.Empty;
        strFileName = "セキュリティ領域(フォルダ)";
        strFileType = "3";

        tmpClickRoot = 1;
        strPageMoveFileId = string.Empty;
      }
      else if (string.Compare(strFileId, "手動バックアップ", false) == 0)
      {
        strFileId = string.Empty;
        strFileName = "手動バックアップ";
        strFileType = "3";

        tmpClickRoot = 1;
        strPageMoveFileId = string.Empty;
      }
      else
      {
        // Other items are looked up in m_lstGetAllList by FileId to get their type, path and name.
        bool bFound = false;
        count2 = m_lstGetAllList.Count;
        for (int index = 0; index < count2; ++index)
        {
          Bratadex.FolderFileListData.CFolderFileListData folderFile
            = m_lstGetAllList[index];
          if (string.Compare(folderFile.FileId, strFileId, false) == 0)
          {
            nFileFolderType = folderFile.FileFolderType;
            strFileId = folderFile.FileId;
            strFilePath = folderFile.FilePath;
            strFileType = folderFile.FileType;
            strFileName = folderFile.FolderName;

            // Items of FileFolderType 2 or 4 are not opened; these are the types whose extension
            // and size the selection handler checks in mode 2.
            switch (nFileFolderType)
            {
              case 2:
              case 4:
                {
                  return;
                }
            }
            strPageMoveFileId = strFileId;
            bFound = true;
            break;
          }
        }
        // An id not found in m_lstGetAllList leaves everything as it was.
        if (!bFound)
        {
          return;
        }
      }

      // From here the navigation is committed: the tree flag is updated, every navigation and
      // register button is disabled, and the list stays cleared until the new content arrives.
      this.lClickRoot = tmpClickRoot;
      btnUpReturn.Enabled = false;
      btnPagingLast.Enabled = false;
      btnPagingNext.Enabled = false;
      btnPagingForword.Enabled = false;
      btnPagingFirst.Enabled = false;
      btnPagingLast.Enabled = false;
      btnPagingNext.Enabled = false;
      btnPagingForword.Enabled = false;
      btnPagingFirst.Enabled = false;
      btnSelectFileReg.Enabled = false;
      btnSelectFolderFileReg.Enabled = false;
      if (this.lstFileList.Controls.Count != 0)
      {
        this.lstFileList.Controls.Clear();
      }

      // Both branches first record the node with SetLastPathNode, so the breadcrumb changes before
      // any request starts.
      if (lClickRoot == 1)
      {
        SetLastPathNode(nFileFolderType, strFileId, strFilePath, strFileType, strFileName);

        if (string.Compare(strFileName, "セキュリティ領域(フォルダ)", false) != 0
            && string.Compare(strFileName, "手動バックアップ", false) != 0)
        {
          //-----------------------
          // セキュリティフォルダ
          //-----------------------
          this.lPageOffset = 0;
          this.m_nResultAllCount = 0;
          RequestSecurityDirInfo2(strFileId, false);
        }
        else
        {
          //-----------------------
          // 手動バックアップフォルダ
          //-----------------------
          bReFreshFlg = true;
          dispProcessingScreen("取得中", true);

          // 複数ディレクトリ情報非同期取得
          if (m_GetFolders.IsEmpty(Bratadex.VELRINIX.CParam.m_p_cManualbackupfolderList) && !m_GetFolders.IsBusy())
          {
            // A fetch of the shared manual backup data starts only when the shared list is empty
            // and no fetch is running. It is started on entering the security area root as well as
            // the manual backup folder.
            m_GetFolders.AsyncRequest(
              Bratadex.VELRINIX.CParam.m_p_cConnectSettings,
              Bratadex.VELRINIX.CParam.m_p_cClientData,
              Bratadex.VELRINIX.CParam.m_p_cLoginData);
          }
          // The security area root is drawn at once, and the processing screen shown just above is
          // hidden again.
          if (string.Compare(strFileName, "セキュリティ領域(フォルダ)", false) == 0)
          {
            bReFreshFlg = false;
            hideProcessingScreen();
            MoveToSecurityRoot();
          }
          else
          {
            // 複数ディレクトリ情報非同期取得
            if (!m_bwDispManualbackupFolder.IsBusy)
            {
              // For manual backup, the waiting worker's completion builds the list once the shared
              // data is present and hides the processing screen.
              this.m_bwDispManualbackupFolder.RunWorkerAsync();
            }
          }
        }
      }
      else
      {
        // In the online tree the node is recorded, the page is reset to 1 and the folder is listed
        // with the processing screen.
        SetLastPathNode(nFileFolderType, strFileId, strFilePath, strFileType, strFileName);

        this.lPageOffset = 0;
        this.m_nResultAllCount = 0;
        RequestOnlineDirInfo(strFileId, true, false);
      }
    }
  }

  ///=========================================================================
  ///  機　能： ListViewのItem変更イベント
  ///  引　数 ： なし
  ///  戻り値  なし
  ///=========================================================================
  public void Lv_OnItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
  {
    // nFileSizeGB stays 0, so the size tests below compare FileSize with 0.
    int nFileSizeGB = 0;
    bool bFileCheck = true;

    // Selection changes during any busy operation are ignored, and the register buttons stay as
    // they are.
    if (GetBusyThreadIndex() == 0)
    {
      Bratadex.FolderFileListData.CFolderFileListData structFolderFile;
      string sExtension;
      int count2;
      int count1;
      FBSPROP0230_ListView Lv = sender as FBSPROP0230_ListView;
      // An empty selection resets the current mode's register button to disabled.
      if (Lv.SelectedItems.Count == 0)
      {
        if (this.lCallFlg == 2)
        {
          this.btnSelectFileReg.Enabled = false;
          this.btnSelectFileReg.Visible = true;
          this.btnSelectFolderFileReg.Visible = false;
        }
        else
        {
          this.btnSelectFileReg.Visible = false;
          this.btnSelectFolderFileReg.Enabled = false;
          this.btnSelectFolderFileReg.Visible = true;
        }
      }
      else
      {
        // All SelectFlg values are cleared first; each selected item is then set to 1 as it passes
        // the checks below.
        count2 = m_lstGetAllList.Count;

        count1 = 0;
        if (0 < count2)
        {
          do
          {
            m_lstGetAllList[count1].SelectFlg = 0;
            count1 = count1 + 1;
          }
          while (count1 < count2);
        }

        // Each selected item is checked in turn, and any item that changes the button overrides
        // earlier ones. An item that disables the button and returns stops the loop.
        count2 = Lv.SelectedItems.Count;
        count1 = 0;
        if (0 < count2)
        {
          do
          {
            structFolderFile = ((FBSPROP0230_ListViewItem)Lv.SelectedItems[count1]).FolderFile;

            // StorageSubFolder "6" disables registration in both modes.
            bool tmpStorageSubFolder = (string.Compare(structFolderFile.StorageSubFolder, "6", false) == 0);
            switch (this.lCallFlg)
            {
              case 2:
              {
                // Mode 2 judges only items of FileFolderType 2 or 4; other types leave the button
                // unchanged.
                if (structFolderFile.FileFolderType == 2
                ||  structFolderFile.FileFolderType == 4)
                {
                  if (tmpStorageSubFolder)
                  {
                    btnSelectFileReg.Enabled = false;
                    return;
                  }
                  else
                  {
                    sExtension = structFolderFile.Extension;
                    // Case-insensitive whitelist of twelve extensions. Example: "Report.PDF"
                    // matches pdf, so a nonzero size enables the button, while "data.zip" disables
                    // it.
                    if ((string.Compare("jpeg", sExtension, true) != 0) 
                    &&  (string.Compare("jpg", sExtension, true) != 0) 
                    &&  (string.Compare("gif", sExtension, true) != 0) 
                    &&  (string.Compare("png", sExtension, true) != 0) 
                    &&  (string.Compare("doc", sExtension, true) != 0) 
                    &&  (string.Compare("docx", sExtension, true) != 0) 
                    &&  (string.Compare("ppt", sExtension, true) != 0) 
                    &&  (string.Compare("pptx", sExtension, true) != 0) 
                    &&  (string.Compare("xls", sExtension, true) != 0) 
                    &&  (string.Compare("xlsx", sExtension, true) != 0) 
                    &&  (string.Compare("pdf", sExtension, true) != 0) 
                    &&  (string.Compare("txt", sExtension, true) != 0) )
                    {
                      btnSelectFileReg.Enabled = false;
                    }
                    else
                    {
                      // Zero-size files keep the button disabled.
                      decimal nFileSize = (decimal)nFileSizeGB;
                      if (structFolderFile.FileSize == nFileSize)
                      {
                        btnSelectFileReg.Enabled = false;
                      }
                      else
                      {
                        btnSelectFileReg.Enabled = true;
                      }
                    }
                  }
                }
                break;
              }
              case 3:
              {
                // Mode 3 rejects items whose FileType is one of the listed values, whose parent
                // FileType is "8", or whose StorageSubFolder is "6". bFileCheck is true, so the
                // last test is just tmpStorageSubFolder. A rejection disables the button and stops
                // the loop.
                if ("1" == structFolderFile.FileType
                ||  "2" == structFolderFile.FileType
                ||  "3" == structFolderFile.FileType
                ||  "4" == structFolderFile.FileType
                ||  "5" == structFolderFile.FileType
                ||  "7" == structFolderFile.FileType
                ||  "a" == structFolderFile.FileType
                ||  "b" == structFolderFile.FileType
                ||  "c" == structFolderFile.FileType
                ||  "d" == structFolderFile.FileType
                ||  "8" == structFolderFile.ParentFileType
                ||  (bFileCheck == tmpStorageSubFolder))
                {
                  this.btnSelectFolderFileReg.Enabled = false;
                  return;
                }
                else
                {
                  this.btnSelectFolderFileReg.Enabled = true;
                }
                break;
              }
            }
            // Reached only by items that did not return early, so an item that disabled the button
            // is not flagged.
            structFolderFile.SelectFlg = 1;
            count1 = count1 + 1;
          }
          while (count1 < count2);
        }
      }
    }
    return;
  }

  public void Lv_OnDrawItem(object sender, DrawListViewItemEventArgs e)
  {
    // nFileSizeGB stays 0, so zero-size files are grayed as in the selection rules.
    int nFileSizeGB = 0;

    ListView Lv = sender as ListView;
    // In Details view this handler paints nothing and turns default drawing off.
    if (Lv.View == View.Details)
    {
      e.DrawDefault = false;
    }
    else if (Lv.View == View.LargeIcon)
    {
      // In large icon view the icon is centered horizontally 2 px below the item top, with the
      // name centered under it.
      FBSPROP0230_ListViewItem item = e.Item as FBSPROP0230_ListViewItem;
      Bratadex.FolderFileListData.CFolderFileListData structFolderFile = item.FolderFile;

      // アイテム位置
      Point itemPt = item.Bounds.Location;
      // サイズ
      Size wItem = item.Bounds.Size;

      // センタリング
      int offsetHalfPixel = (wItem.Width - Lv.LargeImageList.ImageSize.Width) / 2;
      // Example: an item 100 px wide with a 32 px icon gives an offset of (100 - 32) / 2 = 34.
      int imgX1 = itemPt.X + offsetHalfPixel;
      int imgY1 = item.Bounds.Location.Y + 2;

      // 枠のサイズ
      int iconWidth = Lv.LargeImageList.ImageSize.Width + 2;
      // The frame is 2 px larger than the icon and starts 1 px up and to the left, leaving a 1 px
      // border around the image.
      int iconHeight = Lv.LargeImageList.ImageSize.Height + 2;

      // The text is centered on the item's horizontal middle, 21 px below the bottom of the icon.
      float txtX = itemPt.X + (item.Bounds.Width / 2);
      float txtY = imgY1 + Lv.LargeImageList.ImageSize.Height + 21;

      // テキスト描画
      String txt;
      // Names longer than 7 characters show 7 plus an ellipsis, so a 9-character name shows its
      // first 7 characters and "…".
      if (7 < structFolderFile.Name.Length)
      {
        txt = structFolderFile.Name.Substring(0, 7) + "…";
      }
      else
      {
        txt = structFolderFile.Name;
      }
      StringFormat sf = new StringFormat();
      sf.Alignment = StringAlignment.Center;
      sf.LineAlignment = StringAlignment.Center;
      e.Graphics.MeasureString(txt, item.Font, 1000, sf);
      RectangleF area = e.Bounds;
      Color backgroundColor;
      // The background is the highlight color when selected, white when the list is enabled, and
      // the control color when it is disabled; selected text uses the highlight text color.
      if (item.Selected)
      {
        backgroundColor = SystemColors.MenuHighlight;
      }
      else if (Lv.Enabled)
      {
        backgroundColor = Color.White;
      }
      else
      {
        backgroundColor = SystemColors.Control;
      }
      Color textBackcolor;
      if (item.Selected)
      {
        textBackcolor = SystemColors.HighlightText;
      }
      else
      {
        textBackcolor = item.ForeColor;
      }

      // In mode 2, files of FileFolderType 2 or 4 with an extension outside the whitelist or a
      // size of zero are painted dark gray, matching the gray marker described by lblAttention;
      // this overrides the selection colors.
      if (lCallFlg == 2)
      {
        if (structFolderFile.FileFolderType == 2
            || structFolderFile.FileFolderType == 4)
        {
          string tmpExtension = structFolderFile.Extension;
          if ((string.Compare("jpeg", tmpExtension, true) != 0) 
          &&  (string.Compare("jpg", tmpExtension, true) != 0) 
          &&  (string.Compare("gif", tmpExtension, true) != 0) 
          &&  (string.Compare("png", tmpExtension, true) != 0) 
          &&  (string.Compare("doc", tmpExtension, true) != 0) 
          &&  (string.Compare("docx", tmpExtension, true) != 0) 
          &&  (string.Compare("ppt", tmpExtension, true) != 0) 
          &&  (string.Compare("pptx", tmpExtension, true) != 0) 
          &&  (string.Compare("xls", tmpExtension, true) != 0) 
          &&  (string.Compare("xlsx", tmpExtension, true) != 0) 
          &&  (string.Compare("pdf", tmpExtension, true) != 0) 
          &&  (string.Compare("txt", tmpExtension, true) != 0) )
          {
            backgroundColor = SystemColors.ControlDark;
            textBackcolor = SystemColors.InactiveCaptionText;
          }

          decimal nFileSize = (decimal)nFileSizeGB;
          if (structFolderFile.FileSize == nFileSize)
          {
            backgroundColor = SystemColors.ControlDark;
            textBackcolor = SystemColors.InactiveCaptionText;
          }
        }
      }
      // Default drawing is off. The background, frame, icon and text are painted in that order, so
      // each one covers the previous.
      e.DrawDefault = false;
      e.Graphics.FillRectangle(new SolidBrush(backgroundColor), area);

      // 枠描画
      Color rectColor = Color.FromArgb(204, 204, 204);
      e.Graphics.FillRectangle(new SolidBrush(rectColor), imgX1 - 1, imgY1 - 1, iconWidth, iconHeight);

      // ImageIndex must be a valid index into the list view's LargeImageList, or the indexer
      // throws.
      Image myImage = Lv.LargeImageList.Images[item.ImageIndex];
      e.Graphics.DrawImage(myImage, imgX1, imgY1);
      e.Graphics.DrawString(txt, item.Font, new SolidBrush(textBackcolor), txtX, txtY, sf);
    }
  }

  /// <summary>
  /// コンポーネントを初期化する
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    ComponentResourceManager resources = new ComponentResourceManager(typeof(FBSPROP0230));
    this.panel1 = new System.Windows.Forms.Panel();
    this.lblTitle = new System.Windows.Forms.Label();
    this.lblMessage1 = new System.Windows.Forms.Label();
    this.pnlBreadcrum = new System.Windows.Forms.Panel();
    this.picBreadcrumb6 = new System.Windows.Forms.PictureBox();
    this.picBreadcrumb4 = new System.Windows.Forms.PictureBox();
    this.picBreadcrumb5 = new System.Windows.Forms.PictureBox();
    this.picBreadcrumb3 = new System.Windows.Forms.PictureBox();
    this.picBreadcrumb1 = new System.Windows.Forms.PictureBox();
    this.picBreadcrumb2 = new System.Windows.Forms.PictureBox();
    this.lblBreadcrumbParent = new System.Windows.Forms.Label();
    this.lblBreadcrumb6 = new VELRINIXLinkLabel();
    this.lblBreadcrumb4 = new VELRINIXLinkLabel();
    this.lblBreadcrumb5 = new VELRINIXLinkLabel();
    this.lblBreadcrumb3 = new VELRINIXLinkLabel();
    this.lblBreadcrumb1 = new VELRINIXLinkLabel();
    this.lblBreadcrumb2 = new VELRINIXLinkLabel();
    this.btnUpReturn = new VELRINIXImageLabelButton();
    this.btnPagingLast = new VELRINIXImageLabelButton();
    this.btnPagingNext = new VELRINIXImageLabelButton();
    this.btnPagingForword = new VELRINIXImageLabelButton();
    this.btnPagingFirst = new VELRINIXImageLabelButton();
    this.txtCurrentPage = new System.Windows.Forms.TextBox();
    this.lblPageSeparator = new System.Windows.Forms.Label();
    this.lblLastPage = new System.Windows.Forms.Label();
    this.lstFileList = new System.Windows.Forms.Panel();
    this.btnSearchFile = new VELRINIXImageButton();
    this.ttlblBreadcrumbParent = new System.Windows.Forms.ToolTip(this.components);
    this.ttlblBreadcrumb1 = new System.Windows.Forms.ToolTip(this.components);
    this.ttlblBreadcrumb2 = new System.Windows.Forms.ToolTip(this.components);
    this.ttlblBreadcrumb3 = new System.Windows.Forms.ToolTip(this.components);
    this.ttlblBreadcrumb4 = new System.Windows.Forms.ToolTip(this.components);
    this.ttlblBreadcrumb5 = new System.Windows.Forms.ToolTip(this.components);
    this.ttlblBreadcrumb6 = new System.Windows.Forms.ToolTip(this.components);
    this.btnClose = new VELRINIXImageButton();
    this.btnSelectFileReg = new VELRINIXImageButton();
    this.btnSelectFolderFileReg = new VELRINIXImageButton();
    this.bwProp0230Worker = new System.ComponentModel.BackgroundWorker();
    this.imgFileLarge = new System.Windows.Forms.ImageList(this.components);
    this.txtDummy = new System.Windows.Forms.TextBox();
    this.lblAttention = new System.Windows.Forms.Label();
    this.picAttention = new System.Windows.Forms.PictureBox();
    this.panel1.SuspendLayout();
    this.pnlBreadcrum.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb6)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb4)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb5)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb3)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb1)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb2)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
    this.SuspendLayout();

    // 
    // panel1
    // 
    this.panel1.BackColor = Color.Transparent;
    this.panel1.BackgroundImage = (Image)resources.GetObject("panel1.BackgroundImage");
    this.panel1.Controls.Add(this.picAttention);
    this.panel1.Controls.Add(this.lblAttention);
    this.panel1.Controls.Add(this.lblTitle);
    this.panel1.Controls.Add(this.lblMessage1);
    this.panel1.Controls.Add(this.pnlBreadcrum);
    this.panel1.Controls.Add(this.btnUpReturn);
    this.panel1.Controls.Add(this.btnPagingLast);
    this.panel1.Controls.Add(this.btnPagingNext);
    this.panel1.Controls.Add(this.btnPagingForword);
    this.panel1.Controls.Add(this.btnPagingFirst);
    this.panel1.Controls.Add(this.txtCurrentPage);
    this.panel1.Controls.Add(this.lblPageSeparator);
    this.panel1.Controls.Add(this.lblLastPage);
    this.panel1.Controls.Add(this.lstFileList);
    this.panel1.Controls.Add(this.btnSearchFile);
    this.panel1.Location = new System.Drawing.Point(0x40, 30);
    this.panel1.Name = "panel1";
    this.panel1.Size = new System.Drawing.Size(816, 500);
    this.panel1.TabIndex = 0;
    // 
    // lblTitle
    // 
    this.lblTitle.AutoSize = true;
    this.lblTitle.BackColor = Color.Transparent;
    this.lblTitle.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
    this.lblTitle.Location = new System.Drawing.Point(10, 14);
    this.lblTitle.Name = "lblTitle";
    this.lblTitle.Size = new System.Drawing.Size(69, 12);
    this.lblTitle.TabIndex = 1;
    this.lblTitle.Text = "ファイル登録";
    this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
    // 
    // lblMessage1
    // 
    this.lblMessage1.AutoSize = true;
    this.lblMessage1.BackColor = Color.Transparent;
    this.lblMessage1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
    this.lblMessage1.Location = new System.Drawing.Point(0x15, 0x25);
    this.lblMessage1.Name = "lblMessage1";
    this.lblMessage1.Size = new System.Drawing.Size(0xb7, 12);
    this.lblMessage1.TabIndex = 2;
    this.lblMessage1.Text = "登録したいファイルを選択してください。";
    this.lblMessage1.TextAlign = ContentAlignment.MiddleLeft;
    // 
    // pnlBreadcrum
    // 
    this.pnlBreadcrum.BackColor = Color.White;
    this.pnlBreadcrum.Controls.Add(this.picBreadcrumb6);
    this.pnlBreadcrum.Controls.Add(this.picBreadcrumb4);
    this.pnlBreadcrum.Controls.Add(this.picBreadcrumb5);
    this.pnlBreadcrum.Controls.Add(this.picBreadcrumb3);
    this.pnlBreadcrum.Controls.Add(this.picBreadcrumb1);
    this.pnlBreadcrum.Controls.Add(this.picBreadcrumb2);
    this.pnlBreadcrum.Controls.Add(this.lblBreadcrumbParent);
    this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb6);
    this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb4);
    this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb5);
    this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb3);
    this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb1);
    this.pnlBreadcrum.Controls.Add(this.lblBreadcrumb2);
    this.pnlBreadcrum.Location = new System.Drawing.Point(0x20, 0x39);
    this.pnlBreadcrum.Name = "pnlBreadcrum";
    this.pnlBreadcrum.Size = new System.Drawing.Size(600, 0x28);
    this.pnlBreadcrum.TabIndex = 2;
    // 
    // picBreadcrumb6
    // 
    this.picBreadcrumb6.Image = (Image)resources.GetObject("picBreadcrumb6.Image");
    this.picBreadcrumb6.Location = new System.Drawing.Point(240, 0x15);
    this.picBreadcrumb6.Name = "picBreadcrumb6";
    this.picBreadcrumb6.Size = new System.Drawing.Size(11, 11);
    this.picBreadcrumb6.SizeMode = PictureBoxSizeMode.AutoSize;
    this.picBreadcrumb6.TabIndex = 0xca;
    this.picBreadcrumb6.TabStop = false;
    // 
    // picBreadcrumb4
    // 
    this.picBreadcrumb4.Image = (Image)resources.GetObject("picBreadcrumb4.Image");
    this.picBreadcrumb4.InitialImage = (Image)resources.GetObject("picBreadcrumb4.InitialImage");
    this.picBreadcrumb4.Location = new System.Drawing.Point(0x1c, 0x15);
    this.picBreadcrumb4.Name = "picBreadcrumb4";
    this.picBreadcrumb4.Size = new System.Drawing.Size(11, 11);
    this.picBreadcrumb4.SizeMode = PictureBoxSizeMode.AutoSize;
    this.picBreadcrumb4.TabIndex = 0xc7;
    this.picBreadcrumb4.TabStop = false;
    // 
    // picBreadcrumb5
    // 
    this.picBreadcrumb5.Image = (Image)resources.GetObject("picBreadcrumb5.Image");
    this.picBreadcrumb5.Location = new System.Drawing.Point(0x86, 0x15);
    this.picBreadcrumb5.Name = "picBreadcrumb5";
    this.picBreadcrumb5.Size = new System.Drawing.Size(11, 11);
    this.picBreadcrumb5.SizeMode = PictureBoxSizeMode.AutoSize;
    this.picBreadcrumb5.TabIndex = 200;
    this.picBreadcrumb5.TabStop = false;
    // 
    // picBreadcrumb3
    // 
    this.picBreadcrumb3.Image = (Image)resources.GetObject("picBreadcrumb3.Image");
    this.picBreadcrumb3.Location = new System.Drawing.Point(240, 8);
    this.picBreadcrumb3.Name = "picBreadcrumb3";
    this.picBreadcrumb3.Size = new System.Drawing.Size(11, 11);
    this.picBreadcrumb3.SizeMode = PictureBoxSizeMode.AutoSize;
    this.picBreadcrumb3.TabIndex = 0xc4;
    this.picBreadcrumb3.TabStop = false;
    // 
    // picBreadcrumb1
    // 
    this.picBreadcrumb1.Image = (Image)resources.GetObject("picBreadcrumb1.Image");
    this.picBreadcrumb1.InitialImage = (Image)resources.GetObject("picBreadcrumb1.InitialImage");
    this.picBreadcrumb1.Location = new System.Drawing.Point(0x1c, 8);
    this.picBreadcrumb1.Name = "picBreadcrumb1";
    this.picBreadcrumb1.Size = new System.Drawing.Size(11, 11);
    this.picBreadcrumb1.SizeMode = PictureBoxSizeMode.AutoSize;
    this.picBreadcrumb1.TabIndex = 0xc1;
    this.picBreadcrumb1.TabStop = false;
    // 
    // picBreadcrumb2
    // 
    this.picBreadcrumb2.Image = (Image)resources.GetObject("picBreadcrumb2.Image");
    this.picBreadcrumb2.Location = new System.Drawing.Point(0x86, 8);
    this.picBreadcrumb2.Name = "picBreadcrumb2";
    this.picBreadcrumb2.Size = new System.Drawing.Size(11, 11);
    this.picBreadcrumb2.SizeMode = PictureBoxSizeMode.AutoSize;
    this.picBreadcrumb2.TabIndex = 0xc2;
    this.picBreadcrumb2.TabStop = false;
    // 
    // lblBreadcrumbParent
    // 
    this.lblBreadcrumbParent.AutoSize = true;
    this.lblBreadcrumbParent.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
    this.lblBreadcrumbParent.Location = new System.Drawing.Point(8, 7);
    this.lblBreadcrumbParent.Margin = new System.Windows.Forms.Padding(0);
    this.lblBreadcrumbParent.Name = "lblBreadcrumbParent";
    this.lblBreadcrumbParent.Size = new System.Drawing.Size(0x11, 12);
    this.lblBreadcrumbParent.TabIndex = 0;
    this.lblBreadcrumbParent.Text = "…";
    // 
    // lblBreadcrumb6
    // 
    this.lblBreadcrumb6.AutoSize = true;
    this.lblBreadcrumb6.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
    this.lblBreadcrumb6.LinkColor = Color.FromArgb(12, 0x43, 0xba);
    this.lblBreadcrumb6.Location = new System.Drawing.Point(0xfb, 20);
    this.lblBreadcrumb6.Margin = new System.Windows.Forms.Padding(0);
    this.lblBreadcrumb6.Name = "lblBreadcrumb6";
    this.lblBreadcrumb6.Size = new System.Drawing.Size(0x5f, 12);
    this.lblBreadcrumb6.TabIndex = 1;
    this.lblBreadcrumb6.TabStop = true;
    this.lblBreadcrumb6.Text = "123456789012345";
    this.lblBreadcrumb6.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
    // 
    // lblBreadcrumb4
    // 
    this.lblBreadcrumb4.AutoSize = true;
    this.lblBreadcrumb4.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
    this.lblBreadcrumb4.LinkColor = Color.FromArgb(12, 0x43, 0xba);
    this.lblBreadcrumb4.Location = new System.Drawing.Point(0x27, 20);
    this.lblBreadcrumb4.Margin = new System.Windows.Forms.Padding(0);
    this.lblBreadcrumb4.Name = "lblBreadcrumb4";
    this.lblBreadcrumb4.Size = new System.Drawing.Size(0x5f, 12);
    this.lblBreadcrumb4.TabIndex = 5;
    this.lblBreadcrumb4.TabStop = true;
    this.lblBreadcrumb4.Text = "123456789012345";
    this.lblBreadcrumb4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
    // 
    // lblBreadcrumb5
    // 
    this.lblBreadcrumb5.AutoSize = true;
    this.lblBreadcrumb5.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
    this.lblBreadcrumb5.LinkColor = Color.FromArgb(12, 0x43, 0xba);
    this.lblBreadcrumb5.Location = new System.Drawing.Point(0x91, 20);
    this.lblBreadcrumb5.Margin = new System.Windows.Forms.Padding(0);
    this.lblBreadcrumb5.Name = "lblBreadcrumb5";
    this.lblBreadcrumb5.Size = new System.Drawing.Size(0x5f, 12);
    this.lblBreadcrumb5.TabIndex = 3;
    this.lblBreadcrumb5.TabStop = true;
    this.lblBreadcrumb5.Text = "123456789012345";
    this.lblBreadcrumb5.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
    // 
    // lblBreadcrumb3
    // 
    this.lblBreadcrumb3.AutoSize = true;
    this.lblBreadcrumb3.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
    this.lblBreadcrumb3.LinkColor = Color.FromArgb(12, 0x43, 0xba);
    this.lblBreadcrumb3.Location = new System.Drawing.Point(0xfb, 7);
    this.lblBreadcrumb3.Margin = new System.Windows.Forms.Padding(0);
    this.lblBreadcrumb3.Name = "lblBreadcrumb3";
    this.lblBreadcrumb3.Size = new System.Drawing.Size(0x5f, 12);
    this.lblBreadcrumb3.TabIndex = 0;
    this.lblBreadcrumb3.TabStop = true;
    this.lblBreadcrumb3.Text = "123456789012345";
    this.lblBreadcrumb3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
    // 
    // lblBreadcrumb1
    // 
    this.lblBreadcrumb1.AutoSize = true;
    this.lblBreadcrumb1.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
    this.lblBreadcrumb1.LinkColor = Color.FromArgb(12, 0x43, 0xba);
    this.lblBreadcrumb1.Location = new System.Drawing.Point(0x27, 7);
    this.lblBreadcrumb1.Margin = new System.Windows.Forms.Padding(0);
    this.lblBreadcrumb1.Name = "lblBreadcrumb1";
    this.lblBreadcrumb1.Size = new System.Drawing.Size(0x5f, 12);
    this.lblBreadcrumb1.TabIndex = 4;
    this.lblBreadcrumb1.TabStop = true;
    this.lblBreadcrumb1.Text = "123456789012345";
    this.lblBreadcrumb1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
    // 
    // lblBreadcrumb2
    // 
    this.lblBreadcrumb2.AutoSize = true;
    this.lblBreadcrumb2.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
    this.lblBreadcrumb2.LinkColor = Color.FromArgb(12, 0x43, 0xba);
    this.lblBreadcrumb2.Location = new System.Drawing.Point(0x91, 7);
    this.lblBreadcrumb2.Margin = new System.Windows.Forms.Padding(0);
    this.lblBreadcrumb2.Name = "lblBreadcrumb2";
    this.lblBreadcrumb2.Size = new System.Drawing.Size(0x5f, 12);
    this.lblBreadcrumb2.TabIndex = 2;
    this.lblBreadcrumb2.TabStop = true;
    this.lblBreadcrumb2.Text = "123456789012345";
    this.lblBreadcrumb2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblBreadcrumb_LinkClicked);
    // 
    // btnUpReturn
    // 
    this.btnUpReturn.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
    this.btnUpReturn.BackColor = Color.Transparent;
    this.btnUpReturn.Cursor = Cursors.Hand;
    this.btnUpReturn.FlatStyle = FlatStyle.Flat;
    this.btnUpReturn.Image = (Image)resources.GetObject("btnUpReturn.Image");
    this.btnUpReturn.ImageHover = null;
    this.btnUpReturn.ImageInvalid = null;
    this.btnUpReturn.ImageNormal = null;
    this.btnUpReturn.Location = new System.Drawing.Point(0x20, 0x1d3);
    this.btnUpReturn.Margin = new System.Windows.Forms.Padding(0);
    this.btnUpReturn.Name = "btnUpReturn";
    this.btnUpReturn.Size = new System.Drawing.Size(0x84, 0x18);
    this.btnUpReturn.TabIndex = 1;
    this.btnUpReturn.TextAlign = ContentAlignment.MiddleCenter;
    this.btnUpReturn.Click += new EventHandler(this.btnUpReturn_Click);
    // 
    // btnPagingLast
    // 
    this.btnPagingLast.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
    this.btnPagingLast.BackColor = Color.Transparent;
    this.btnPagingLast.Cursor = Cursors.Hand;
    this.btnPagingLast.FlatStyle = FlatStyle.Flat;
    this.btnPagingLast.Image = (Image)resources.GetObject("btnPagingLast.Image");
    this.btnPagingLast.ImageHover = null;
    this.btnPagingLast.ImageInvalid = null;
    this.btnPagingLast.ImageNormal = null;
    this.btnPagingLast.Location = new System.Drawing.Point(0x2d5, 0x1d3);
    this.btnPagingLast.Margin = new System.Windows.Forms.Padding(0);
    this.btnPagingLast.Name = "btnPagingLast";
    this.btnPagingLast.Size = new System.Drawing.Size(0x49, 0x19);
    this.btnPagingLast.TabIndex = 5;
    this.btnPagingLast.Click += new EventHandler(this.btnPagingLast_Click);
    // 
    // btnPagingNext
    // 
    this.btnPagingNext.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
    this.btnPagingNext.BackColor = Color.Transparent;
    this.btnPagingNext.Cursor = Cursors.Hand;
    this.btnPagingNext.FlatStyle = FlatStyle.Flat;
    this.btnPagingNext.Image = (Image)resources.GetObject("btnPagingNext.Image");
    this.btnPagingNext.ImageHover = null;
    this.btnPagingNext.ImageInvalid = null;
    this.btnPagingNext.ImageNormal = null;
    this.btnPagingNext.Location = new System.Drawing.Point(0x29c, 0x1d3);
    this.btnPagingNext.Margin = new System.Windows.Forms.Padding(0);
    this.btnPagingNext.Name = "btnPagingNext";
    this.btnPagingNext.Size = new System.Drawing.Size(0x35, 0x19);
    this.btnPagingNext.TabIndex = 4;
    this.btnPagingNext.Click += new EventHandler(this.btnPagingNext_Click);
    // 
    // btnPagingForword
    // 
    this.btnPagingForword.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
    this.btnPagingForword.BackColor = Color.Transparent;
    this.btnPagingForword.Cursor = Cursors.Hand;
    this.btnPagingForword.FlatStyle = FlatStyle.Flat;
    this.btnPagingForword.Image = (Image)resources.GetObject("btnPagingForword.Image");
    this.btnPagingForword.ImageHover = null;
    this.btnPagingForword.ImageInvalid = null;
    this.btnPagingForword.ImageNormal = null;
    this.btnPagingForword.Location = new System.Drawing.Point(0x204, 0x1d3);
    this.btnPagingForword.Margin = new System.Windows.Forms.Padding(0);
    this.btnPagingForword.Name = "btnPagingForword";
    this.btnPagingForword.Size = new System.Drawing.Size(0x35, 0x19);
    this.btnPagingForword.TabIndex = 3;
    this.btnPagingForword.Click += new EventHandler(this.btnPagingForword_Click);
    // 
    // btnPagingFirst
    // 
    this.btnPagingFirst.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
    this.btnPagingFirst.BackColor = Color.Transparent;
    this.btnPagingFirst.Cursor = Cursors.Hand;
    this.btnPagingFirst.FlatStyle = FlatStyle.Flat;
    this.btnPagingFirst.Image = (Image)resources.GetObject("btnPagingFirst.Image");
    this.btnPagingFirst.ImageHover = null;
    this.btnPagingFirst.ImageInvalid = null;
    this.btnPagingFirst.ImageNormal = null;
    this.btnPagingFirst.Location = new System.Drawing.Point(0x1b6, 0x1d3);
    this.btnPagingFirst.Margin = new System.Windows.Forms.Padding(0);
    this.btnPagingFirst.Name = "btnPagingFirst";
    this.btnPagingFirst.Size = new System.Drawing.Size(0x49, 0x19);
    this.btnPagingFirst.TabIndex = 2;
    this.btnPagingFirst.Click += new EventHandler(this.btnPagingFirst_Click);
    // 
    // txtCurrentPage
    // 
    this.txtCurrentPage.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
    this.txtCurrentPage.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
    this.txtCurrentPage.Location = new System.Drawing.Point(0x23e, 470);
    this.txtCurrentPage.MaxLength = 4;
    this.txtCurrentPage.Name = "txtCurrentPage";
    this.txtCurrentPage.Size = new System.Drawing.Size(0x20, 0x13);
    this.txtCurrentPage.TabIndex = 8;
    this.txtCurrentPage.TextAlign = HorizontalAlignment.Center;
    this.txtCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCurrentPage_KeyDown);
    this.txtCurrentPage.Leave += new EventHandler(this.txtCurrentPage_Leave);
    // 
    // lblPageSeparator
    // 
    this.lblPageSeparator.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
    this.lblPageSeparator.AutoSize = true;
    this.lblPageSeparator.BackColor = Color.Transparent;
    this.lblPageSeparator.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
    this.lblPageSeparator.Location = new System.Drawing.Point(610, 474);
    this.lblPageSeparator.Name = "lblPageSeparator";
    this.lblPageSeparator.Size = new System.Drawing.Size(0x11, 12);
    this.lblPageSeparator.TabIndex = 6;
    this.lblPageSeparator.Text = "／";
    // 
    // lblLastPage
    // 
    this.lblLastPage.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
    this.lblLastPage.AutoSize = true;
    this.lblLastPage.BackColor = Color.Transparent;
    this.lblLastPage.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
    this.lblLastPage.Location = new System.Drawing.Point(0x278, 0x1d9);
    this.lblLastPage.Name = "lblLastPage";
    this.lblLastPage.Size = new System.Drawing.Size(0x1d, 12);
    this.lblLastPage.TabIndex = 7;
    this.lblLastPage.Text = "9999";
    // 
    // lstFileList
    // 
    this.lstFileList.BackColor = Color.White;
    this.lstFileList.BorderStyle = BorderStyle.FixedSingle;
    this.lstFileList.Location = new System.Drawing.Point(0x1f, 0x63);
    this.lstFileList.Name = "lstFileList";
    this.lstFileList.Size = new System.Drawing.Size(0x2fa, 0x164);
    this.lstFileList.TabIndex = 9;
    // 
    // btnSearchFile
    // 
    this.btnSearchFile.AutoSize = true;
    this.btnSearchFile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.btnSearchFile.BackColor = Color.Transparent;
    this.btnSearchFile.Cursor = Cursors.Hand;
    this.btnSearchFile.FlatAppearance.BorderSize = 0;
    this.btnSearchFile.FlatAppearance.MouseDownBackColor = Color.Transparent;
    this.btnSearchFile.FlatAppearance.MouseOverBackColor = Color.Transparent;
    this.btnSearchFile.FlatStyle = FlatStyle.Flat;
    this.btnSearchFile.Image = (Image)resources.GetObject("btnSearchFile.Image");
    this.btnSearchFile.ImageHover = null;
    this.btnSearchFile.ImageInvalid = null;
    this.btnSearchFile.ImageNormal = null;
    this.btnSearchFile.Location = new System.Drawing.Point(0x26f, 8);
    this.btnSearchFile.Margin = new System.Windows.Forms.Padding(0);
    this.btnSearchFile.Name = "btnSearchFile";
    this.btnSearchFile.Size = new System.Drawing.Size(0xb2, 0x2b);
    this.btnSearchFile.TabIndex = 0;
    this.btnSearchFile.UseVisualStyleBackColor = false;
    this.btnSearchFile.Click += new EventHandler(this.btnSearchFile_Click);
    // 
    // btnClose
    // 
    this.btnClose.AutoSize = true;
    this.btnClose.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.btnClose.BackColor = Color.Transparent;
    this.btnClose.Cursor = Cursors.Hand;
    this.btnClose.FlatAppearance.BorderSize = 0;
    this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
    this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
    this.btnClose.FlatStyle = FlatStyle.Flat;
    this.btnClose.Image = (Image)resources.GetObject("btnClose.Image");
    this.btnClose.ImageHover = null;
    this.btnClose.ImageInvalid = null;
    this.btnClose.ImageNormal = null;
    this.btnClose.Location = new System.Drawing.Point(0x3c, 0x214);
    this.btnClose.Margin = new System.Windows.Forms.Padding(0);
    this.btnClose.Name = "btnClose";
    this.btnClose.Size = new System.Drawing.Size(0x8a, 0x2b);
    this.btnClose.TabIndex = 0x5b;
    this.btnClose.UseVisualStyleBackColor = false;
    this.btnClose.Click += new EventHandler(this.btnClose_Click);
    // 
    // btnSelectFileReg
    // 
    this.btnSelectFileReg.AutoSize = true;
    this.btnSelectFileReg.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.btnSelectFileReg.BackColor = Color.Transparent;
    this.btnSelectFileReg.Cursor = Cursors.Hand;
    this.btnSelectFileReg.FlatAppearance.BorderSize = 0;
    this.btnSelectFileReg.FlatAppearance.MouseDownBackColor = Color.Transparent;
    this.btnSelectFileReg.FlatAppearance.MouseOverBackColor = Color.Transparent;
    this.btnSelectFileReg.FlatStyle = FlatStyle.Flat;
    this.btnSelectFileReg.Image = (Image)resources.GetObject("btnSelectFileReg.Image");
    this.btnSelectFileReg.ImageHover = null;
    this.btnSelectFileReg.ImageInvalid = null;
    this.btnSelectFileReg.ImageNormal = null;
    this.btnSelectFileReg.Location = new System.Drawing.Point(0x2d4, 0x214);
    this.btnSelectFileReg.Margin = new System.Windows.Forms.Padding(0);
    this.btnSelectFileReg.Name = "btnSelectFileReg";
    this.btnSelectFileReg.Size = new System.Drawing.Size(0x9e, 0x2b);
    this.btnSelectFileReg.TabIndex = 0x5c;
    this.btnSelectFileReg.UseVisualStyleBackColor = false;
    this.btnSelectFileReg.Click += new EventHandler(this.btnSelectFileReg_Click);
    // 
    // btnSelectFolderFileReg
    // 
    this.btnSelectFolderFileReg.AutoSize = true;
    this.btnSelectFolderFileReg.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.btnSelectFolderFileReg.BackColor = Color.Transparent;
    this.btnSelectFolderFileReg.Cursor = Cursors.Hand;
    this.btnSelectFolderFileReg.FlatAppearance.BorderSize = 0;
    this.btnSelectFolderFileReg.FlatAppearance.MouseDownBackColor = Color.Transparent;
    this.btnSelectFolderFileReg.FlatAppearance.MouseOverBackColor = Color.Transparent;
    this.btnSelectFolderFileReg.FlatStyle = FlatStyle.Flat;
    this.btnSelectFolderFileReg.Image = (Image)resources.GetObject("btnSelectFolderFileReg.Image");
    this.btnSelectFolderFileReg.ImageHover = null;
    this.btnSelectFolderFileReg.ImageInvalid = null;
    this.btnSelectFolderFileReg.ImageNormal = null;
    this.btnSelectFolderFileReg.Location = new System.Drawing.Point(0x2d4, 0x214);
    this.btnSelectFolderFileReg.Margin = new System.Windows.Forms.Padding(0);
    this.btnSelectFolderFileReg.Name = "btnSelectFolderFileReg";
    this.btnSelectFolderFileReg.Size = new System.Drawing.Size(0x9e, 0x2b);
    this.btnSelectFolderFileReg.TabIndex = 0x5d;
    this.btnSelectFolderFileReg.UseVisualStyleBackColor = false;
    this.btnSelectFolderFileReg.Click += new EventHandler(this.btnSelectFolderFileReg_Click);
    // 
    // bwProp0230Worker
    // 
    this.bwProp0230Worker.WorkerSupportsCancellation = true;
    this.bwProp0230Worker.DoWork += new DoWorkEventHandler(this.bwProp0230Disp_DoWork);
    this.bwProp0230Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwProp0230Disp_RunWorkerCompleted);
    // 
    // imgFileLarge
    // 
    this.imgFileLarge.ImageStream = (ImageListStreamer)resources.GetObject("imgFileLarge.ImageStream");
    this.imgFileLarge.TransparentColor = Color.Transparent;
    this.imgFileLarge.Images.SetKeyName(0, "icnOnlineStorage.png");
    this.imgFileLarge.Images.SetKeyName(1, "icnSecurityArea.png");
    this.imgFileLarge.Images.SetKeyName(2, "icnMyFolder.png");
    this.imgFileLarge.Images.SetKeyName(3, "icnGroupFolder.png");
    this.imgFileLarge.Images.SetKeyName(4, "icnSyncFolderRoot.png");
    this.imgFileLarge.Images.SetKeyName(5, "icnManualBackupFolder.png");
    this.imgFileLarge.Images.SetKeyName(6, "icnFolder.png");
    this.imgFileLarge.Images.SetKeyName(7, "icnFile.png");
    this.imgFileLarge.Images.SetKeyName(8, "icnExcel.png");
    this.imgFileLarge.Images.SetKeyName(9, "icnWord.png");
    this.imgFileLarge.Images.SetKeyName(10, "icnPdf.png");
    this.imgFileLarge.Images.SetKeyName(11, "icnPowerpoint.png");
    this.imgFileLarge.Images.SetKeyName(12, "icnMovie.png");
    this.imgFileLarge.Images.SetKeyName(13, "icnSound.png");
    this.imgFileLarge.Images.SetKeyName(14, "icnImage.png");
    // 
    // txtDummy
    // 
    this.txtDummy.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
    this.txtDummy.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
    this.txtDummy.Location = new System.Drawing.Point(0x49, 0x1f8);
    this.txtDummy.MaxLength = 4;
    this.txtDummy.Name = "txtDummy";
    this.txtDummy.Size = new System.Drawing.Size(10, 0x13);
    this.txtDummy.TabIndex = 0;
    this.txtDummy.TextAlign = HorizontalAlignment.Center;
    // 
    // lblAttention
    // 
    this.lblAttention.AutoSize = true;
    this.lblAttention.ForeColor = Color.Red;
    this.lblAttention.Location = new System.Drawing.Point(0xc9, 0x25);
    this.lblAttention.Name = "lblAttention";
    this.lblAttention.Size = new System.Drawing.Size(0xf1, 12);
    this.lblAttention.TabIndex = 10;
    this.lblAttention.Text = "※背景が      (灰色)のファイルは登録できません。";
    // 
    // picAttention
    // 
    this.picAttention.BackColor = Color.DarkGray;
    this.picAttention.Location = new System.Drawing.Point(0xfd, 0x22);
    this.picAttention.Name = "picAttention";
    this.picAttention.Size = new System.Drawing.Size(0x10, 0x10);
    this.picAttention.TabIndex = 11;
    this.picAttention.TabStop = false;

    this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.BackColor = Color.WhiteSmoke;
    this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
    this.ClientSize = new System.Drawing.Size(0x3b0, 0x25a);
    this.Controls.Add(this.btnClose);
    this.Controls.Add(this.btnSelectFolderFileReg);
    this.Controls.Add(this.btnSelectFileReg);
    this.Controls.Add(this.panel1);
    this.Controls.Add(this.txtDummy);
    this.Icon = (Icon)resources.GetObject("$this.Icon");
    this.Name = "FBSPROP0230";
    this.ShowIcon = true;
    this.Load += new EventHandler(this.FBSPROP0230Form_Load);
    this.panel1.ResumeLayout(false);
    this.panel1.PerformLayout();
    this.pnlBreadcrum.ResumeLayout(false);
    this.pnlBreadcrum.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb6)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb4)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb5)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb3)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb1)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.picBreadcrumb2)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
  }

  /// <summary>返却用データ</summary>
  public object[] GetSelectDatas()
  {
    // Null unless the search form returned a selection through closedVELRINIXProp0231Screen.
    return ReturnData;
  }
  ///=========================================================================
  /// 機　能： 閉じるボタン押下
  /// 引　数: なし
  /// 戻り値: なし
  ///=========================================================================
  private void btnClose_Click(object sender, System.EventArgs e)
  {
    // Stops running listings and hides the processing screen before closing.
    CancelAsync();
    closeSelf(false, (9999), false);
  }
  ///=========================================================================
  /// 機　能： 戻るボタン押下
  /// 引　数: なし
  /// 戻り値: なし
  ///=========================================================================
  private void btnUpReturn_Click(object sender, System.EventArgs e)
  {
    bool  bLink1;
    bool  bLink2;
    bool  bLink3;
    bool  bLink4;
    bool  bLink5;
    bool  bLink6;
    int   nLength;
    const bool _c_LINK_DISABLE = false;

    // The link states are read before anything changes. LayoutPankuzu enables every label except
    // the last node's, so no enabled link means the path has at most one node.
    nLength = lblBreadcrumb1.Text.Length;
    bLink1 = lblBreadcrumb1.getLinkEnabled();
    bLink2 = lblBreadcrumb2.getLinkEnabled();
    bLink3 = lblBreadcrumb3.getLinkEnabled();
    bLink4 = lblBreadcrumb4.getLinkEnabled();
    bLink5 = lblBreadcrumb5.getLinkEnabled();
    bLink6 = lblBreadcrumb6.getLinkEnabled();
    // Moving up always starts at page 1.
    this.lPageOffset = 0;
    this.m_nResultAllCount = 0;
    if (GetBusyThreadIndex() != 0)
    {
      CancelAsync();
    }
    // 戻るボタン無効化
    btnUpReturn.Enabled = false;
    
    // With no enabled link, a non-empty first label shows the root view and an empty one does
    // nothing. Otherwise the parent of the last node is opened through MoveOnRelativePath(-1).
    if(!((_c_LINK_DISABLE != bLink1) ||
         (_c_LINK_DISABLE != bLink2) ||
         (_c_LINK_DISABLE != bLink3) ||
         (_c_LINK_DISABLE != bLink4) ||
         (_c_LINK_DISABLE != bLink5) ||
         (_c_LINK_DISABLE != bLink6)))
    {
      if (0 != nLength)
      {
        MoveToRoot();
      }
    }
    else
    {
      MoveOnRelativePath(-1);
    }
  }
  ///=========================================================================
  /// 機　能： ファイル検索ボタン押下
  /// 引　数: なし
  /// 戻り値: なし
  ///=========================================================================
  private void btnSearchFile_Click(object sender, System.EventArgs e)
  {
    // 稼動中のスレッド無し時有効化
    if (GetBusyThreadIndex() == 0)
    {
      //------------------------------------
      // 非同期処理のキャンセル
      //------------------------------------
      CancelAsync();
      // This form is hidden while the search screen is open. closedVELRINIXProp0231Screen restores
      // or closes it afterwards.
      this.Hide();

      //------------------------------------
      // フォルダ・ファイル情報検索画面を表示
      //------------------------------------
      openMyNumberProp0231Screen(76);
      return;
    }
  }
  ///=========================================================================
  /// 機　能： 先頭ページ移動ボタン押下
  /// 引　数: なし
  /// 戻り値: なし
  ///=========================================================================
  private void btnPagingFirst_Click(object sender, EventArgs e)
  {
    // Each paging button acts only when nothing is busy, changes lPageOffset and reloads through
    // Sub_btnPagingClick.
    if (GetBusyThreadIndex() == 0)
    {
      this.lPageOffset = 0;
      this.Sub_btnPagingClick();
    }
  }
  ///=========================================================================
  /// 機　能： 前ページ移動ボタン押下
  /// 引　数: なし
  /// 戻り値: なし
  ///=========================================================================
  private void btnPagingForword_Click(object sender, EventArgs e)
  {
    if (GetBusyThreadIndex() == 0)
    {
      // Stops at page index 0.
      int tmpLink = this.lPageOffset - 1;
      if (0 <= tmpLink)
      {
        this.lPageOffset = tmpLink;
        this.Sub_btnPagingClick();
      }
    }
  }
  ///=========================================================================
  /// 機　能： 次ページ移動ボタン押下
  /// 引　数: なし
  /// 戻り値: なし
  ///=========================================================================
  private void btnPagingNext_Click(object sender, EventArgs e)
  {
    if (GetBusyThreadIndex() == 0)
    {
      int tmpLink = this.lPageOffset + 1;
      // Stops at lLastPage. With 250 items lLastPage is 2, so pressing next at index 2 does
      // nothing.
      if (this.lLastPage >= tmpLink)
      {
        this.lPageOffset = tmpLink;
        this.Sub_btnPagingClick();
      }
    }
  }
  ///=========================================================================
  /// 機　能： 終了ページ移動ボタン押下
  /// 引　数: なし
  /// 戻り値: なし
  ///=========================================================================
  private void btnPagingLast_Click(object sender, EventArgs e)
  {
    if (GetBusyThreadIndex() == 0)
    {
      // Jumps straight to the zero-based last page.
      this.lPageOffset = this.lLastPage;
      this.Sub_btnPagingClick();
    }
  }
  ///=========================================================================
  /// 機　能： パンくずリストクリックイベント
  /// 引　数: なし
  /// 戻り値: なし
  ///=========================================================================
  private void lblBreadcrumb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
  {
    // Any running operation is cancelled before the link state is read.
    if (GetBusyThreadIndex() != 0)
    {
      CancelAsync();
    }
    VELRINIXLinkLabel label = sender as VELRINIXLinkLabel;
    bool bLinkEnabled = label.getLinkEnabled();

    int nPosition = 0;
    int tmpPosition;
    tmpPosition = nPosition;
    int index1;
    // The chain maps the clicked label to 6 for the first slot down to 1 for the sixth, and any
    // other sender keeps 0; MoveOnRelativePath turns that number back into a node index.
    if (label != lblBreadcrumb1)
    {
      index1 = tmpPosition;
    }
    else
    {
      index1 = 6;
    }
    nPosition = index1;
    int index2;
    if (label != lblBreadcrumb2)
    {
      index2 = nPosition;
    }
    else
    {
      index2 = 5;
    }
    nPosition = index2;
    int index3;
    if (label != lblBreadcrumb3)
    {
      index3 = nPosition;
    }
    else
    {
      index3 = 4;
    }
    nPosition = index3;
    int index4;
    if (label != lblBreadcrumb4)
    {
      index4 = nPosition;
    }
    else
    {
      index4 = 3;
    }
    nPosition = index4;
    int index5;
    if (label != lblBreadcrumb5)
    {
      index5 = nPosition;
    }
    else
    {
      index5 = 2;
    }
    nPosition = index5;
    int index6;
    if (label != lblBreadcrumb6)
    {
      index6 = nPosition;
    }
    else
    {
      index6 = 1;
    }
    nPosition = index6;
    // Labels that are not links, such as the current node, do nothing.
    if (bLinkEnabled)
    {
      MoveOnRelativePath(nPosition);
    }
    return;
  }
  /// <summary>
  /// ページ入力イベント
  /// </summary>
  private void txtCurrentPage_KeyDown(object sender, KeyEventArgs e)
  {
    // Enter with a non-empty box asks pageJump for a move. A nonzero result restores the current
    // page number and goes through the common error handler.
    if (Keys.Return == e.KeyCode)
    {
      if (0 < this.txtCurrentPage.Text.Length)
      {
        int nResult = pageJump();
        if (0 != nResult)
        {
          this.txtCurrentPage.Text = System.Convert.ToString((lPageOffset + 1));
          Prop0230Error_Common1(nResult);
        }
      }
    }
  }
  ///=========================================================================
  /// 機　能： 表示処理
  /// 備　考:
  /// 引　数: なし
  /// 戻り値: なし
  ///=========================================================================
  private void dispScreen()
  {
    //------------------------------
    // ページ遷移ボタン制御を行う
    //------------------------------
    this.txtCurrentPage.Text = System.Convert.ToString((lPageOffset + 1));
    // Shows the page number 1-based next to the page count; lPageCount is at least 1 after
    // InitPaging.
    this.lblLastPage.Text    = System.Convert.ToString(lPageCount);
    // 登録ボタン初期化
    if (2 == lCallFlg)
    {
      this.btnSelectFileReg.Enabled = false;
      this.btnSelectFileReg.Visible = true;
      this.btnSelectFolderFileReg.Visible = false;
    }
    else
    {
      this.btnSelectFileReg.Visible = false;
      this.btnSelectFolderFileReg.Enabled = false;
      this.btnSelectFolderFileReg.Visible = true;
    }
    // First and previous are disabled on page 1, and last and next on the final page, so a single
    // page disables all four.
    if ((lPageOffset + 1) == 1) // ページ番号表示は1始まり
    {
      this.btnPagingFirst.Enabled = false;
      this.btnPagingForword.Enabled = false;
    }
    else
    {
      this.btnPagingFirst.Enabled = true;
      this.btnPagingForword.Enabled = true;
    }
    if ((lPageOffset + 1) == this.lPageCount) // ページ番号表示は1始まり
    {
      this.btnPagingLast.Enabled = false;
      this.btnPagingNext.Enabled = false;
    }
    else
    {
      this.btnPagingLast.Enabled = true;
      this.btnPagingNext.Enabled = true;
    }

    //------------------------------
    // ファイル一覧画面
    //------------------------------
    this.dispFileList(this.lstFileList, this.m_lstGetAllList);
    if (this.bReFreshFlg)
    {
      this.hideProcessingScreen();
      this.bReFreshFlg = false;
    }
  }
  ///=========================================================================
  /// 機　能： リストビュー表示処理
  /// 備　考:
  /// 引　数: 表示先のリストビュー
  ///         表示するリストビューの情報リスト
  /// 戻り値: なし
  ///=========================================================================
  private void dispFileList(Panel lvFileList, List<Bratadex.FolderFileListData.CFolderFileListData> ListData)
  {
    //------------------------------------
    // ファイル一覧初期化
    //------------------------------------
    if (lvFileList.Controls.Count != 0)
    {
      lvFileList.Controls.Clear();
    }
    //ファイル一覧にファイル情報を格納する。

    int count = 0;

    // When more than the 15 base icons are present, the list is reset to those 15, so ImageIndex
    // values stay within the keyed set.
    if (imgFileLarge.Images.Count > 15)
    {
      CreateImageList();
    }

    // Same mapping as MoveToRoot: 0 in mode 2, 1 otherwise.
    int k;
    if (this.lCallFlg != 2)
    {
      k = 1;
    }
    else
    {
      k = 0;
    }

    FBSPROP0230_ListView listView = new FBSPROP0230_ListView((ListViewItemFor)k, imgFileLarge);
    listView.Width = this.lstFileList.Width;
    listView.Height = this.lstFileList.Height;

    listView.MouseDoubleClick += Lv_OnMouseDoubleClick;
    listView.ItemSelectionChanged += Lv_OnItemSelectionChanged;
    listView.OwnerDraw = true;
    listView.DrawItem += Lv_OnDrawItem;

    lvFileList.Controls.Add(listView);

    // Items are added in m_lstGetAllList order, numbered from 0; dispScreen passes that same list
    // as ListData.
    for (; count < ListData.Count; count++)
    {
      Bratadex.FolderFileListData.CFolderFileListData dataList
        = m_lstGetAllList[count];

      FBSPROP0230_ListViewItem targetItem = new FBSPROP0230_ListViewItem(count, dataList);
      listView.Items.Add(targetItem);
      // Each item starts its own download with the session id and the shared image list.
      targetItem.Download(
        m_strSessionId,
        m_strTerminalAuthId,
        listView,
        imgFileLarge);
      // When count + 1 reaches 100 the loop ends, so at most items 0 to 99 are shown.
      if ((count + 1) >= 100)
      {
        break;
      }
    }
    this.txtDummy.Focus();
  }
  ///=========================================================================
  /// 機　能： 共通エラー処理
  /// 引　数: エラーコード
  /// 戻り値: なし
  ///=========================================================================
  private unsafe void Prop0230Error_Common1(int lErrorCode)
  {
    // Codes other than 9006 show the error, and the form closes only for 1132 and 1133. Code 9006
    // always closes the form and shows the error only when the byte at m_p_bForceLogout is not 1.
    if (9006 != lErrorCode
    ||  1 != *((byte*)m_p_bForceLogout))
    {
      VELRINIXCommon.displayError(lErrorCode);
      if (9006 != lErrorCode)
      {
        if (1132 == lErrorCode)
        {
          // 画面を閉じる
          closeSelf(true, 5);
        }
        else if (1133 == lErrorCode)
        {
          // 画面を閉じる
          closeSelf(true, 5);
        }
        return;
      }
    }
    // 画面を閉じる
    closeSelf(true, 5);
    return;
  }

  ///=========================================================================
  // フォーム.クローズド発生時、フォルダ検索フォームを閉じる
  //============================================================================
  private void closedVELRINIXProp0231Screen(object sender, FormClosedEventArgs e)
  {
    // Once this form is disposed, the search form's close is ignored.
    if (!this.IsDisposed)
    {
      /* 画面座標位置を設定 */
      this.Location = m_p_cProp0231.Location;
      // This form takes over the search form's screen position before deciding what to do.
      this.setLocation(m_p_cProp0231.Location);

      /* 画面終了処理 */
      bool bParentClose = m_p_cProp0231.getParentClose();
      int nOpenFormId = m_p_cProp0231.getOpenFormId();
      // getParentClose and getOpenFormId choose among three outcomes. This form either closes, or
      // copies the search selection into ReturnData and closes, or opens the double-clicked search
      // result here and reactivates.
      if (bParentClose
      &&  (9999 == nOpenFormId || 0 == nOpenFormId))
      {
        // オンラインストレージ登録画面を閉じる
        closeSelf(true, 9999, false);
      }
      else if (!bParentClose && 9999 == nOpenFormId)
      {
        // 検索で選択したファイル情報を取得する
        object[] returnDatas = m_p_cProp0231.GetSelectDatas();
        // A null selection leaves ReturnData as it was, and the form still closes.
        if (returnDatas != null)
        {
          SetSelectDatas(returnDatas);
        }

        // オンラインストレージ登録画面を閉じる
        closeSelf(true, 9999, false); 
      }
      else
      {
        if (m_p_cProp0231.DblClickedItemData != null)
        {                     
          FBSPROP0231_DoubleClickedItemData ditem
            = m_p_cProp0231.DblClickedItemData;
          string strFileId = ditem.FileId;
          string strFilePath = ditem.FilePath;
          // ComposeLinkDataList must run before MoveTo, because it rebuilds m_LinkList and sets
          // lClickRoot, which MoveTo reads to choose between the security and online listing.
          string strFileIdPath = ditem.FileIdPath;
          //------------------------------
          // リンクデータリストを作成
          //------------------------------
          this.ComposeLinkDataList(strFilePath
                                 , strFileIdPath
                                 , m_LinkList);

          //リストビュー移動処理
          MoveTo(strFileId, strFilePath, strFileIdPath);
        }
        // Reactivates this form, which btnSearchFile_Click hid; this runs whether or not an item
        // was double-clicked.
        activateSelf();
      }
            
      // The search form is disposed in every outcome and the field is cleared.
      if (null != m_p_cProp0231)
      {
        m_p_cProp0231.Dispose();
        m_p_cProp0231 = null;
      }
    }
  }
  
  /// <summary>
  /// The work only waits 500 ms on the worker thread.
  /// </summary>
  private void bwProp0230Disp_DoWork(object sender, DoWorkEventArgs e)
  {
    Sleep(500);
  }
  // 終了
  private void bwProp0230Disp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
  {
    // Completions that arrive after disposal are ignored.
    if (!this.IsDisposed)
    {
      if (null != e.Error)
      {
        // The error message text is parsed as the numeric error code; a non-numeric message makes
        // Convert.ToInt32 throw FormatException.
        int iRC = System.Convert.ToInt32(e.Error.Message);
        Prop0230Error_Common1(iRC);
        return;
      }
      if (e.Cancelled)
      {
        return;
      }
      // A normal completion shows the root view.
      this.MoveToRoot();
      return;
    }
  }
  /// <summary>
  /// Stores the array reference as given; GetSelectDatas returns that same array.
  /// </summary>
  private void SetSelectDatas(object[] SetData)
  {
    ReturnData = SetData;
    return;
  }
  ///=========================================================================
  /// 機　能： ナビボタン押下共通処理
  /// 引　数: なし
  /// 戻り値: なし
  ///=========================================================================
  private void Sub_btnPagingClick()
  {
    // Paging reloads the current folder: the list is cleared, then strPageMoveFileId is requested
    // at the new lPageOffset.
    if (this.lstFileList.Controls.Count != 0)
    {
      this.lstFileList.Controls.Clear();
    }
    // lClickRoot picks the online listing for 0 and the security listing otherwise; the security
    // path also shows the processing screen.
    if (0 == this.lClickRoot)
    {
      RequestOnlineDirInfo(strPageMoveFileId, true, true);
    }
    else
    {
      this.RequestSecurityDirInfo2(strPageMoveFileId, true);
    }
    return;
  }
}
#endregion
}
