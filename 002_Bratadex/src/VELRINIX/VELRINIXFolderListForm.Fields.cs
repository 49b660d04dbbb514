/*
 * Holds the instance state of the folder list screen: the designer-built controls and components,
 * plus fields for screen state, drag-and-drop moving, cancellation requests, progress counts,
 * copying of lower folders and the same-owner shared folder search. Every field is public, so the
 * other parts of this partial class and any code holding the form can read and change them; the
 * dialog close handlers, for example, read lvFileList.SelectedItems and write txtSearch.Text. Each
 * kind of background operation has its own BackgroundWorker, so one busy worker does not make
 * another busy.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState
    {
        // デザイナで生成されるコントロール
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// btnDispIcon through btnSearch share the VELRINIXImageLabelButton type; btnSearchCancel
        /// alone is a VELRINIXImageButton.
        /// </summary>
        public VELRINIXImageLabelButton btnDispIcon;
        public VELRINIXImageLabelButton btnDispList;
        public VELRINIXImageLabelButton btnMenu;
        public VELRINIXImageLabelButton btnNaviBack;
        public VELRINIXImageLabelButton btnNaviForward;
        public VELRINIXImageLabelButton btnNaviTop;
        public VELRINIXImageLabelButton btnPagingBack;
        public VELRINIXImageLabelButton btnPagingFirst;
        public VELRINIXImageLabelButton btnPagingLast;
        public VELRINIXImageLabelButton btnPagingNext;
        public VELRINIXImageLabelButton btnReload;
        public VELRINIXImageLabelButton btnSearch;
        public VELRINIXImageButton btnSearchCancel;
        /// <summary>
        /// A BackgroundWorker runs one job at a time and RunWorkerAsync on a busy worker throws
        /// InvalidOperationException, so a second job of the same kind must wait for the first to
        /// complete; DoWork runs on a thread-pool thread, so its handlers must not touch these
        /// controls directly.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bwCheckFileCountSumAndFileSizeSum;
        public System.ComponentModel.BackgroundWorker bwCopy;
        public System.ComponentModel.BackgroundWorker bwCreateFolder;
        public System.ComponentModel.BackgroundWorker bwDelete;
        public System.ComponentModel.BackgroundWorker bwDownload;
        public System.ComponentModel.BackgroundWorker bwFileList;
        public System.ComponentModel.BackgroundWorker bwFileListThumb;
        public System.ComponentModel.BackgroundWorker bwGetAutoSecuritySpace;
        public System.ComponentModel.BackgroundWorker bwGetManualSecuritySpace;
        public System.ComponentModel.BackgroundWorker bwLogout;
        public System.ComponentModel.BackgroundWorker bwLowerFolderGetFileList;
        public System.ComponentModel.BackgroundWorker bwMove;
        public System.ComponentModel.BackgroundWorker bwOfficeFileEdit;
        public System.ComponentModel.BackgroundWorker bwRename;
        public System.ComponentModel.BackgroundWorker bwRestorePoint;
        public System.ComponentModel.BackgroundWorker bwSize;
        public System.ComponentModel.BackgroundWorker bwTag;
        public System.ComponentModel.BackgroundWorker bwTagSettings;
        public System.ComponentModel.BackgroundWorker bwUpload;
        public System.Windows.Forms.ColumnHeader clhFileName;
        public System.Windows.Forms.ColumnHeader clhFileName2;
        public System.Windows.Forms.ColumnHeader clhFileSize;
        public System.Windows.Forms.ColumnHeader clhSaveTime;
        public System.Windows.Forms.ColumnHeader clhSettingsInfo;
        public System.Windows.Forms.ColumnHeader clhThumbNail;
        public System.Windows.Forms.ContextMenuStrip cmsRightClickMenu;
        public System.Windows.Forms.ContextMenuStrip cmsSettingsMenu;
        public System.Windows.Forms.ContextMenuStrip cmsTreeRightClickMenu;
        public System.Windows.Forms.FlowLayoutPanel flpBreadcrumb;
        public System.Windows.Forms.PictureBox icnForgot;
        public System.Windows.Forms.PictureBox imgMessage;
        public System.Windows.Forms.ImageList imlFileListLarge;
        public System.Windows.Forms.ImageList imlFileListSmall;
        public System.Windows.Forms.ImageList imlTreeSmall;
        public System.Windows.Forms.Label label6;
        /// <summary>
        /// Breadcrumb slots 1 to 5 are VELRINIXLinkLabel, while lblBreadcrumb6 and
        /// lblBreadcrumbParent are plain Label; each numbered slot has its own picture box and
        /// ToolTip, and the parent label has ttBreadcrumbParent.
        /// </summary>
        public VELRINIXLinkLabel lblBreadcrumb1;
        public VELRINIXLinkLabel lblBreadcrumb2;
        public VELRINIXLinkLabel lblBreadcrumb3;
        public VELRINIXLinkLabel lblBreadcrumb4;
        public VELRINIXLinkLabel lblBreadcrumb5;
        public System.Windows.Forms.Label lblBreadcrumb6;
        public System.Windows.Forms.Label lblBreadcrumbParent;
        public System.Windows.Forms.Label lblLastPage;
        public System.Windows.Forms.Label lblMessage;
        public System.Windows.Forms.Label lblNickname;
        public System.Windows.Forms.Label lblPageSeparator;
        public System.Windows.Forms.Label lblRetrieving;
        public System.Windows.Forms.Label lblSearchCancelDescription;
        public System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// The generation download close handler passes this view's SelectedItems as the items to
        /// download, so the selection at that moment decides what is fetched.
        /// </summary>
        public VELRINIXListView lvFileList;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.PictureBox picBreadcrumb1;
        public System.Windows.Forms.PictureBox picBreadcrumb2;
        public System.Windows.Forms.PictureBox picBreadcrumb3;
        public System.Windows.Forms.PictureBox picBreadcrumb4;
        public System.Windows.Forms.PictureBox picBreadcrumb5;
        public System.Windows.Forms.PictureBox picBreadcrumb6;
        public System.Windows.Forms.PictureBox picRetrieving;
        public System.Windows.Forms.Panel pnlBreadcrumb1;
        public System.Windows.Forms.Panel pnlRetrieving;
        public System.Windows.Forms.Panel pnlSearch;
        public System.Windows.Forms.SplitContainer scHeader;
        public System.Windows.Forms.SplitContainer scHeaderBodyFooter;
        public System.Windows.Forms.SplitContainer slcBody;
        public System.Windows.Forms.SplitContainer slcFooter;
        public System.Windows.Forms.SplitContainer slcTree;
        public System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.SplitContainer splitContainer2;
        public System.Windows.Forms.ToolStripMenuItem tmiAbout;
        public System.Windows.Forms.ToolStripMenuItem tmiAdminSettings;
        public System.Windows.Forms.ToolStripMenuItem tmiAutoDelete;
        public System.Windows.Forms.ToolStripMenuItem tmiAutoDeleteList;
        public System.Windows.Forms.ToolStripMenuItem tmiAutoDeleteMailSet;
        public System.Windows.Forms.ToolStripMenuItem tmiCompressLogAndSettings;
        public System.Windows.Forms.ToolStripMenuItem tmiCopy;
        public System.Windows.Forms.ToolStripMenuItem tmiCreateFolder;
        public System.Windows.Forms.ToolStripMenuItem tmiCut;
        public System.Windows.Forms.ToolStripMenuItem tmiDelete;
        public System.Windows.Forms.ToolStripMenuItem tmiDownload;
        public System.Windows.Forms.ToolStripMenuItem tmiGenerationDownload;
        public System.Windows.Forms.ToolStripMenuItem tmiHistory;
        public System.Windows.Forms.ToolStripMenuItem tmiLogout;
        public System.Windows.Forms.ToolStripMenuItem tmiMyNumberAuthManager;
        public System.Windows.Forms.ToolStripMenuItem tmiMyNumberManager;
        public System.Windows.Forms.ToolStripMenuItem tmiOffice;
        public System.Windows.Forms.ToolStripMenuItem tmiOfficeCopy;
        public System.Windows.Forms.ToolStripMenuItem tmiOfficeEdit;
        public System.Windows.Forms.ToolStripMenuItem tmiOfficeNew;
        public System.Windows.Forms.ToolStripMenuItem tmiOfficeUpdate;
        public System.Windows.Forms.ToolStripMenuItem tmiPaste;
        public System.Windows.Forms.ToolStripMenuItem tmiPreview;
        public System.Windows.Forms.ToolStripMenuItem tmiProperty;
        public System.Windows.Forms.ToolStripMenuItem tmiRename;
        public System.Windows.Forms.ToolStripMenuItem tmiRestore;
        public System.Windows.Forms.ToolStripMenuItem tmiSettings;
        public System.Windows.Forms.ToolStripMenuItem tmiSyncCreate;
        public System.Windows.Forms.ToolStripMenuItem tmiSyncDelete;
        public System.Windows.Forms.ToolStripMenuItem tmiSyncDetail;
        public System.Windows.Forms.ToolStripMenuItem tmiSyncEdit;
        public System.Windows.Forms.ToolStripMenuItem tmiTagSettings;
        public System.Windows.Forms.ToolStripMenuItem tmiTreeCopy;
        public System.Windows.Forms.ToolStripMenuItem tmiTreeCut;
        public System.Windows.Forms.ToolStripMenuItem tmiTreePaste;
        /// <summary>
        /// Windows Forms timers raise Tick on the thread that owns the form, so their handlers can
        /// use these controls without Invoke.
        /// </summary>
        public System.Windows.Forms.Timer tmrBrowserMonitoring;
        public System.Windows.Forms.Timer tmrDragDropMove;
        public System.Windows.Forms.Timer tmrMessage;
        public VELRINIXTreeView trvOnlineStorage;
        public VELRINIXTreeView trvSecuritySpace;
        public System.Windows.Forms.ToolStripSeparator tss1;
        public System.Windows.Forms.ToolStripSeparator tss2;
        public System.Windows.Forms.ToolStripSeparator tss3;
        public System.Windows.Forms.ToolStripSeparator tss4;
        public System.Windows.Forms.ToolStripSeparator tss5;
        public System.Windows.Forms.ToolStripSeparator tss6;
        public System.Windows.Forms.ToolStripSeparator tssOffice;
        public System.Windows.Forms.ToolTip ttBreadcrumb1;
        public System.Windows.Forms.ToolTip ttBreadcrumb2;
        public System.Windows.Forms.ToolTip ttBreadcrumb3;
        public System.Windows.Forms.ToolTip ttBreadcrumb4;
        public System.Windows.Forms.ToolTip ttBreadcrumb5;
        public System.Windows.Forms.ToolTip ttBreadcrumb6;
        public System.Windows.Forms.ToolTip ttBreadcrumbParent;
        public System.Windows.Forms.TextBox txtCurrentPage;
        /// <summary>
        /// Besides user typing, this box receives the advanced search keyword just before the
        /// search button handler is called.
        /// </summary>
        public System.Windows.Forms.TextBox txtSearch;

        // 画面状態
        public bool m_bWindowLoaded;
        public bool m_bOnlineStorageTreeNoProcessing;
        public bool m_bSecuritySpaceTreeNoProcessing;
        public string m_oLastSelectedTreeFileID;
        /// <summary>
        /// The elements are boxed, so mode and page must be unboxed with exactly (int); casting
        /// element 0 straight to long throws InvalidCastException. The defaults are mode 1 and page
        /// 1.
        /// </summary>
        public object[] m_aShownFileList = { 1, 1, "" };  // 表示中の一覧のモード・ページ・検索文字列
        public int lSelectMode;
        public bool bDispMode;

        // ドラッグ＆ドロップ移動
        public CBratadexDragDropMove m_DragDropMove;

        // 非同期処理のキャンセル要求
        public bool m_bUploadCancellationPending;
        /// <summary>
        /// Each request is a plain bool, separate from BackgroundWorker.CancellationPending, so
        /// setting one has an effect only where code checks that field.
        /// </summary>
        public bool m_bDownloadCancellationPending;
        public bool m_bThumbCancellationPending;
        public bool m_bDispErrorCancellationPending;
        public bool m_bEndOfficeFileCancellationPending;
        public bool m_bSearchSyncOwnerMemberFolderCancellationPending;
        public bool m_bIsDownloading;

        // 個別アップロード・サムネイル取得の件数
        public int m_iEachUploadCompletedCount;
        /// <summary>
        /// Thumbnails keep started and completed counts in pairs, while uploads keep only a
        /// completed count.
        /// </summary>
        public int m_iEachThumbStartedCount;
        public int m_iEachThumbCompletedCount;
        public int m_iEachFileListThumbStartedCount;
        public int m_iEachFileListThumbCompletedCount;

        // コピー（下位フォルダ取得）
        public bool m_bCopyLooping;
        public bool CheckFileCountSumAndFileSizeSumBwFlg;
        public bool LowerFolderGetFileListFlg;
        /// <summary>
        /// These are raw pointers, so reading them needs an unsafe context; the garbage collector
        /// neither tracks nor frees what they point to, so that memory must outlive every use
        /// through these fields.
        /// </summary>
        public unsafe FileList* f_LowerCopyFolderList;
        public unsafe FileList* f_LowerCopyFileList;
        public unsafe FileList* f_LowerCopytoFolderList;

        // 同一所有者内共同利用フォルダの検索
        public ArrayList m_p_cSyncOwnerMemberFolderIdList;
        public ArrayList m_p_cSyncOwnerMemberFolderSearchIdxList;
        public ArrayList m_p_cSyncOwnerMemberFolderSearchOffsetList;
    }
}
