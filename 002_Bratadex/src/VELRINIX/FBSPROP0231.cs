/*
 * Lets the user search online storage, their own manual backup folder or a contractor sync folder,
 * then shows up to 100 hits per page as owner-drawn large icons and lets the user pick items.
 * ShowDialog1 stores the session, the call mode and the caller's registered-file list, then opens
 * the form modally. The Load handler reads folder IDs from CParam and either requests the
 * contractor folder list or draws the first screen. A search runs from btnSearch_Click through
 * btnSearchExce, which fills the request fields, to Prop0231SerchList_Request, which starts an
 * asynchronous search. Selection handlers enable the register buttons by rules that depend on
 * lCallFlg. Every button handler first checks GetBusyThreadIndex, and the close paths call
 * Prop0231Cancel before closing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime;
using System.Security.Permissions;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Bratadex;
using Bratadex.Http.Thread;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIX;
using Bratadex.FolderFileListData;
using Bratadex.Ctrl;
using Bratadex.Data;
using Bratadex.Http;

namespace VELRINIX
{
    public partial class FBSPROP0231 : VELRINIXExForm
    {
        /// <summary>
        /// Shown only when lCallFlg is 2 (see the Load handler). picAttention3 is a dark gray
        /// square placed in the blank gap of this label's text, as a sample of the background
        /// Lv_OnDrawItem gives to files that cannot be picked.
        /// </summary>
        private Label lblAttention3;
        private PictureBox picAttention3;

        // Variables
        string m_strSessionId;                                      // セッションID
        string m_strTerminalAuthId;                                 // 端末認証ID
        /// <summary>
        /// Filled in the Load handler only when CParam.m_p_cMyfolderData is non-null. btnSearchExce
        /// uses it as the target folder ID when only the My Folder box is checked.
        /// </summary>
        string m_strMyFolderFileId;                                 // オンラインストレージのマイフォルダのファイルID
        /// <summary>
        /// Filled in the Load handler when CParam.m_p_cGroupfolderData is non-null. Used as the
        /// target folder ID when My Folder is unchecked on an online storage search.
        /// </summary>
        string m_strGroupFolderFileId;                              // オンラインストレージのグループフォルダのファイルID
        /// <summary>
        /// Copied into strContractorFileId in the Load handler. A non-empty value starts the
        /// contractor folder list request, unless lCallFlg is 3.
        /// </summary>
        string m_strSyncFolderFileId;                               // 契約者間同期フォルダのファイルID
        /// <summary>
        /// ShowDialog1 resets this to null, and the Load handler may then fill it from CParam. If
        /// it is still empty when a security-area search starts, btnSearchExce fetches it
        /// asynchronously instead of searching.
        /// </summary>
        string m_strManualbackupFolderFileId;                       // 自身の手動バックアップフォルダのファイルID
        /// <summary>
        /// Set by Lv_OnMouseDoubleClick only for items whose FileFolderType is 1 or 3, and cleared
        /// to null on every double click before that check. Read through the DblClickedItemData
        /// property.
        /// </summary>
        FBSPROP0231_DoubleClickedItemData m_DblClickedItemData;     // ダブルクリックされたアイテムのデータ
        /// <summary>
        /// Reset to 0 whenever a new search (mode 0) starts, both in btnSearchExce and in
        /// Prop0231SerchList_Request. Paging requests (mode 1) leave it alone.
        /// </summary>
        int m_nSearchResultCount;                                   // 検索結果件数
        /// <summary>
        /// Created anew in btnSearchExce each time the manual backup folder ID is missing.
        /// GetManualbackupFolder_OnAsyncRequestResultRetrieved is subscribed to it there.
        /// </summary>
        FBSPROP0231_GetSelfManualbackupFolder m_GetManualbakupFolder;

        private Panel panel1;
        private Label lblTitle;
        private Label lblMessage1;
        private Panel pnlSearchInfo;
        private Panel pnlSearchTargerGroup;
        private RadioButton rdbOnlinedir;
        private CheckBox chkMyFolder;
        private CheckBox chkGroupFolder;
        private RadioButton rdbSecurityDir;
        private Label lblSupplement1;
        private Label lblAttention1;
        private RadioButton rdbAgreementFolder;
        private ComboBox cmbSoftFomat;
        private Label lblHeadSearchTarger;
        private Panel pnlSearchTargerGroup2;
        private Label lblAttention2;
        private Label lblHeadSearchName;
        private Label lblHeadTag;
        private Label lblHeadSave;
        private BratadexPlaceholderTextBox txtInputSearchName;
        private TextBox txtInputTag;
        private ComboBox cmbSaveBeforeYear;
        private Label lblyear1;
        private ComboBox cmbSaveBeforeMonth;
        private Label lblMonth1;
        private ComboBox cmbSaveBeforeDay;
        private Label lblDay1;
        private Label lblSeparator1;
        private ComboBox cmbSaveAfterYear;
        private Label lblyear2;
        private ComboBox cmbSaveAfterMonth;
        private Label lblMonth2;
        private ComboBox cmbSaveAfterDay;
        private Label lblDay2;
        /// <summary>
        /// Despite its name this is a Panel. dispFileList clears it and adds a newly built list
        /// view on every redraw, and the search and paging paths clear it before each request.
        /// </summary>
        private Panel lstFileList;
        private TextBox txtCurrentPage;
        private Label lblPageSeparator;
        private Label lblLastPage;
        private VELRINIXImageButton btnSelectTag;
        private VELRINIXImageLabelButton btnSearch;
        private VELRINIXImageButton btnSearchFile;
        private VELRINIXImageButton btnClose;
        private VELRINIXImageButton btnSelectFileReg;
        private VELRINIXImageButton btnSelectFolderFileReg;
        private VELRINIXImageLabelButton btnPagingLast;
        private VELRINIXImageLabelButton btnPagingNext;
        private VELRINIXImageLabelButton btnPagingForword;
        private VELRINIXImageLabelButton btnPagingFirst;
        /// <summary>
        /// Holds the 15 base icons in designer order, index 0 to 14. Each list item's Download call
        /// receives this list. When dispFileList finds more than 15 images here, it rebuilds the
        /// list back to the 15 base icons.
        /// </summary>
        private ImageList imgFileLarge;
        /// <summary>
        /// A panel at 0,0 the size of the whole client area (944 x 602). ShowProcessing brings it
        /// to the front so it covers every other control while a request runs.
        /// </summary>
        private Panel lstFileList2;
        private Panel pnlRetrieving;
        private Label lblRetrieving;
        private PictureBox picRetrieving;
        /// <summary>
        /// Always refers to the list view that dispFileList built most recently. It is replaced on
        /// every redraw.
        /// </summary>
        private ListView m_lvCurrFile;
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set to true only in the FormClosing handler, right before the in-flight requests are
        /// cancelled.
        /// </summary>
        private Boolean bProp0231CancelFlg;                                             // FBSPROP0231画面キャンセルするフラグ
        private Boolean bSecurityInfoFlg;                                               // セキュリティ領域（フォルダ）初回取得済みフラグ(true:初回取得済み、false:初回取得未実施)
        /// <summary>
        /// Set to true each time ShowProcessing is called from the Load handler or from
        /// btnSearchExce. The code that clears it also hides the overlay, so HideProcessing runs
        /// once for each show on those paths (the Load else branch and Prop0231Error_Common1).
        /// </summary>
        private Boolean bReFreshFlg;                                                    // 画面を更新のフラグ
        private Boolean bRootCancelFlg;                                                 // ルートフォルダのリストキャンセルのフラグ
        /// <summary>
        /// Set by Prop0231Cancel only when the contractor list request was still busy at the moment
        /// of cancelling.
        /// </summary>
        private Boolean bContractorCancelFlg;                                           // 契約者フォルダのリストキャンセルのフラグ
        /// <summary>
        /// Set by Prop0231Cancel only when the search request was still busy at the moment of
        /// cancelling.
        /// </summary>
        private Boolean bSearchCancelFlg;                                               // 検索情報キャンセルのフラグ
        private Boolean bSecurityCancelFlg;                                             // セキュリティ領域一覧のキャンセルのフラグ
        /// <summary>
        /// Zero-based page index. The request offset is lPageOffset * 100, and the page box shows
        /// lPageOffset + 1. For example, when the user sees page 3, lPageOffset is 2 and the
        /// request sends Offset 200.
        /// </summary>
        private Int32 lPageOffset;                                                      // ページング基点
        private Int32 lPageCount;                                                       // ページング数
        /// <summary>
        /// Assigned by ShowDialog1. A value of 2 allows only a single file with a listed extension
        /// and a non-zero size, and shows the gray notice. A value of 3 skips the contractor list
        /// in the Load handler. Any value other than 2 disables the security-area and
        /// contract-folder radio buttons.
        /// </summary>
        private Int32 lCallFlg;                                                         // 被呼び出し位置(1:アップロード、2ファイル登録（ファイル）、3ファイル登録（フォルダ）)
        private Int32 lNowSelectCount;                                                  // ファイル登録画面の現在設定件数
        /// <summary>
        /// Upper bound for the Next and Last buttons, on the same zero-based scale as lPageOffset.
        /// Next works only while lPageOffset + 1 &lt;= lLastPage.
        /// </summary>
        private Int32 lLastPage;                                                        // 最終ページ
        private Int32 lSearchMode;                                                      // 一覧検索モード（0:新規、1:ページング遷移）
        /// <summary>
        /// Assigned from m_strSyncFolderFileId in the Load handler and sent as the parent file ID
        /// of the contractor folder list request.
        /// </summary>
        private String strContractorFileId;                                             // フォルダのファイルID
        private String strSecurityFileId;                                               // セキュリティのファイルID
        /// <summary>
        /// Tag selection sub-form. closedVELRINIXProp0232Screen disposes it and sets this field
        /// back to null.
        /// </summary>
        private FBSPROP0232 m_p_cProp0232;                                              // 指定するタグの詳細画面クラス
        /// <summary>
        /// Replaced by a new object on every request after the old one is cancelled.
        /// GetBusyThreadIndex and Prop0231Cancel both test it for a busy state.
        /// </summary>
        private Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList m_GetContractorList;           // 契約者間同期フォルダ一覧取得インターフェース
        /// <summary>
        /// Replaced by a new object on every search after the old one is cancelled. If both
        /// requests are busy, GetBusyThreadIndex reports the contractor list first.
        /// </summary>
        private Bratadex.Http.VELRINIX.CInterfaceFileSearch m_SearchList;                         // 一覧取得インターフェース
        private Bratadex.Http.ResponseData.CFileFolderListRoot xmlRootFolderList;            // オンラインストレージ一覧取得レスポンスXMLタグ項目格納クラス
        private Bratadex.Http.ResponseData.CFileFolderListRoot xmlContractList;              // 契約者間同期一覧取得レスポンスXMLタグ項目格納クラス
        private Bratadex.Http.ResponseData.CFileSearchRoot xmlSearchList;                    // ファイル・フォルダ検索情報のレスポンスXML格納クラス
        private Bratadex.Http.ResponseData.CSecurityFileFolderListRoot xmlSecurityFolderList;// セキュリティ領域一覧取得レスポンスXMLタグ項目格納クラス
        /// <summary>
        /// This pointer and the two below are copied from CParam in ShowDialog1. The form does not
        /// allocate or free the structures they point to.
        /// </summary>
        private unsafe ConnectSettings* m_pConnnectSettings;                            // 接続設定情報構造体へのポインタ
        private unsafe LoginData* m_pLoginData;                                         // ログインデータ構造体へのポインタ
        private unsafe ClientData* m_pClientData;                                       // 端末情報構造体へのポインタ
        //フォルダ一覧データ
        private List<CFolderFileListData> m_lstRootList;                                // オンラインストレージ一覧リストの内容データリスト
        private List<CFolderFileListData> m_lstContractDataList;                        // 契約者間同期一覧リストの内容データリスト
        /// <summary>
        /// Cleared at the start of btnSearchExce. Lv_OnItemSelectionChanged resets SelectFlg on
        /// every entry here before it marks the current selection.
        /// </summary>
        private List<CFolderFileListData> m_lstSearchList;                              // 検索用の検索一覧リストの内容データリスト
        /// <summary>
        /// Sent unchanged as FromDatetime in every search request. The paired field is sent as
        /// ToDatetime.
        /// </summary>
        private String strBeDateTime;                                                   // 保存より前日付のRequest送信用文字列
        private String strAfDateTime;                                                   // 保存より後日付のRequest送信用文字列
        /// <summary>
        /// Null when My Folder and Group Folder are both searched. In that case the folder kinds go
        /// out through TargetFolder instead of a folder ID.
        /// </summary>
        private String strTargetFolderId;                                               // Request送信用検索対象フォルダのファイルID値
        /// <summary>
        /// Set by btnSearchExce: -1 by default, 0 for My and Group, 1 for My, 2 for Group, 3 for
        /// the manual backup, 4 for a contract folder. With 4, the request sends no TargetFolder
        /// list at all.
        /// </summary>
        private Int32 lTargetFloder;                                                    // Request送信用ターゲットフォルダ
        private Int32 lSecretDisable;                                                   // Request送信用セキュリティ領域表示抑止値
        /// <summary>
        /// 1 on every new search and 0 only when a contract folder is chosen. Forwarded as
        /// SyncRootDisable in the search request.
        /// </summary>
        private Int32 lSyncRootDisable;                                                 // Request送信用契約者表示抑止値
        private String strKeyword;                                                      // Request送信用検索名
        private String strTag;                                                          // Request送信用タグ内容
        /// <summary>
        /// Written only through SetSelectDatas and handed to the caller by GetSelectDatas.
        /// </summary>
        private Object[] ReturnData;                                                    // 戻し値用変数
        /// <summary>
        /// The caller's list, passed into ShowDialog1. Sub_RepeatedCheck compares file IDs against
        /// it to tell whether a file is already registered.
        /// </summary>
        private List<CEmployeeRelationFile> m_RegFileList;                              // ファイル登録データリスト

        /// <summary>
        /// ファイル登録情報のオンラインストレージ一覧
        /// フォルダファイル選択
        /// </summary>
        void Lv_OnItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The sender is a list view built by dispFileList; makeListViewInfo attaches this
            // handler to each one. The event fires on each selection or deselection, so the count
            // below is the selection as it stands after the change.
            ListView lvOnlineStorageList = sender as ListView;

            // Zero is the size that marks a file as empty. A file whose FileSize equals it can
            // never enable the file register button.
            Int32 val_size = 0;//ファイルがあるはずの値
            Int32 sel_cnt;
            // When the count is 0, only button visibility and enabled state change, and the
            // SelectFlg values from the last selection are left as they were.
            sel_cnt = lvOnlineStorageList.SelectedItems.Count;
            //選択数0時
            if (sel_cnt == 0)
            {

                //選択時にボタンを使用不可にする
                if (lCallFlg == 2)
                {
                    // The two register buttons share the same location (724, 532), so each branch
                    // shows one and hides the other. Mode 2 uses the file button; every other mode
                    // uses the folder/file button. In both branches the visible button is disabled
                    // because nothing is picked.
                    btnSelectFileReg.Enabled = false;
                    btnSelectFileReg.Visible = true;
                    btnSelectFolderFileReg.Visible = false;
                }
                else
                {
                    // This branch covers lCallFlg values 1, 3 and any other value that is not 2.
                    btnSelectFileReg.Visible = false;
                    btnSelectFolderFileReg.Enabled = false;
                    btnSelectFolderFileReg.Visible = true;
                }
            }
            else
            {
                //選択あり

                //Listの設定をリセットする
                Int32 endFor = m_lstSearchList.Count;
                // Clears every entry first, so that after the loop only the currently selected
                // items carry SelectFlg 1. Items that were deselected would otherwise keep a stale
                // 1.
                for (int i = 0; i < endFor; ++i)
                {
                    m_lstSearchList[i].SelectFlg = 0;
                }

                Int32 end;
                // Caps the check at 100 items, the same as the page size used by dispFileList. For
                // example, with 120 selected, items past the hundredth keep SelectFlg 0.
                end = sel_cnt <= 100 ? sel_cnt : 100;

                // Starts true and can only turn false. One ineligible item in the selection
                // disables the button for the whole selection.
                Boolean btnEnable = true;
                for (Int32 i = 0; i < end; ++i)
                {
                    // The cast relies on dispFileList adding only FBSPROP0231_ListViewItem objects
                    // to the list.
                    FBSPROP0231_ListViewItem item = lvOnlineStorageList.SelectedItems[i] as FBSPROP0231_ListViewItem;
                    CFolderFileListData folder_file = item.FolderFile;
                    String Extension;
                    switch (lCallFlg)
                    {
                        //アップロード用
                        case 2:
                            // Only FileFolderType 2 or 4 passes. Any other type clears btnEnable.
                            if (!(2 == folder_file.FileFolderType || 4 == folder_file.FileFolderType))
                            {
                                //ファイルを選択していない場合処理登録ボタンを無効
                                btnEnable &= false;
                            }
                            Extension = folder_file.Extension;
                            // The comparison ignores case and there is no leading dot, so an
                            // Extension of "PDF" passes and ".pdf" does not. Lv_OnDrawItem tests
                            // the same twelve extensions to gray out items, so the two lists must
                            // be kept identical.
                            if (0 != String.Compare("jpeg", Extension, true) &&
                                0 != String.Compare("jpg", Extension, true) &&
                                0 != String.Compare("gif", Extension, true) &&
                                0 != String.Compare("png", Extension, true) &&
                                0 != String.Compare("doc", Extension, true) &&
                                0 != String.Compare("docx", Extension, true) &&
                                0 != String.Compare("ppt", Extension, true) &&
                                0 != String.Compare("pptx", Extension, true) &&
                                0 != String.Compare("xls", Extension, true) &&
                                0 != String.Compare("xlsx", Extension, true) &&
                                0 != String.Compare("pdf", Extension, true) &&
                                0 != String.Compare("txt", Extension, true))
                            {
                                //対象ファイル以外の場合処理登録ボタンを無効
                                btnEnable &= false;
                            }
                            // Zero-size files are rejected even when the type and extension pass.
                            if (folder_file.FileSize == val_size)
                            {
                                btnEnable = false;
                            }
                            break;
                        //ファイル登録用
                        case 3:
                            // Compares strings by value. For example, FileType "6" passes while
                            // "a" disables the button, and any item whose parent has type "8"
                            // disables it whatever its own type.
                            if ("1" == folder_file.FileType ||
                                "2" == folder_file.FileType ||
                                "3" == folder_file.FileType ||
                                "4" == folder_file.FileType ||
                                "5" == folder_file.FileType ||
                                "7" == folder_file.FileType ||
                                "a" == folder_file.FileType ||
                                "b" == folder_file.FileType ||
                                "c" == folder_file.FileType ||
                                "d" == folder_file.FileType ||
                                "8" == folder_file.ParentFileType)
                            {
                                btnEnable = false;
                            }
                            break;
                        default:
                            break;
                    }
                    // The flag is set even for ineligible items, so SelectFlg records the
                    // selection and not whether the item can be picked.
                    folder_file.SelectFlg = 1;
                }

                // Only modes 2 and 3 change the enabled state here. In mode 1 the buttons keep
                // whatever state the zero-selection branch last gave them.
                switch (lCallFlg)
                {
                    //アップロード用
                    case 2:
                        //追加保存ボタン有効無効
                        btnSelectFileReg.Enabled = btnEnable;
                        break;
                    //ファイル登録用
                    case 3:
                        //登録ボタン有効無効
                        btnSelectFolderFileReg.Enabled = btnEnable;
                        break;
                    default:
                        break;
                }
            }
        }

        // 行ダブルクリック選択時コールバック関数
        void Lv_OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Handler attached by makeListViewInfo to each list view built in dispFileList.
            ListView lvOnlineStorageList = sender as ListView;
            Point mousePos = e.Location;
            // HitTest resolves the item under the cursor from the mouse position in the event.
            CFolderFileListData folder_file = (lvOnlineStorageList.HitTest(mousePos).Item as FBSPROP0231_ListViewItem).FolderFile;
            // Clears any earlier result, so DblClickedItemData is null unless this click
            // qualifies.
            m_DblClickedItemData = null;
            // The numeric type becomes text, for example 3 becomes "3".
            String folderFileType = String.Format("{0}", folder_file.FileFolderType);
            // Only types 1 and 3 store the item and close the form. Double clicks on any other
            // type do nothing.
            if (1 == folder_file.FileFolderType || 3 == folder_file.FileFolderType)
            {
                m_DblClickedItemData = new FBSPROP0231_DoubleClickedItemData(folderFileType, folder_file.FileId, folder_file.FilePath, folder_file.FileIdPath);
                // Passes 75, the same value btnSearchFile_Click passes when it closes the form.
                closeSelf(false, 75, false);
            }
        }

        /// <summary>
        /// ファイル登録情報のオンラインストレージ一覧
        /// リストビューのItemハイライト処理実施時
        /// </summary>
        void Lv_OnDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Zero marks an empty file, as in the selection handler. Mode 2 grays out files of
            // this size.
            Int32 val_size = 0;//ファイルがあるはずの値
            ListView lvOnlineStorageList = sender as ListView;
            // The view is always LargeIcon, because dispFileList and makeListViewInfo both set it.
            // In Details view nothing is drawn by hand.
            if (lvOnlineStorageList.View == View.Details)
            {
                e.DrawDefault = false;
            }
            else if (lvOnlineStorageList.View == View.LargeIcon)
            {
                FBSPROP0231_ListViewItem item = e.Item as FBSPROP0231_ListViewItem;

                //アイテム描画位置計算開始
                Point itempoint = item.Bounds.Location;
                // w is the horizontal space left beside the icon; half of it offsets the icon so
                // it sits centered. For example, an item 80 pixels wide with a 48-pixel icon gives
                // w = 32, so the icon starts 16 pixels in.
                int w = item.Bounds.Size.Width - lvOnlineStorageList.LargeImageList.ImageSize.Width;
                int imgbgpointx = itempoint.X + (w / 2);
                // The icon sits 2 pixels below the item top. The gray box around it is 2 pixels
                // larger than the icon in each direction and is drawn 1 pixel up and left of the
                // icon, which leaves a 1-pixel frame.
                int imgbgpointy = item.Bounds.Location.Y + 2;
                int imgbgsizex = lvOnlineStorageList.LargeImageList.ImageSize.Width + 2;
                int imgbgsizey = lvOnlineStorageList.LargeImageList.ImageSize.Height + 2;
                int w2 = item.Bounds.Width / 2;
                // The text anchor is the horizontal center of the item. With
                // StringAlignment.Center, DrawString centers the text around this point.
                float txtpointx = item.Bounds.Location.X + w2;
                // The text's vertical center is 21 pixels below the bottom of the icon, because
                // LineAlignment is also Center.
                float txtpointy = imgbgpointy + lvOnlineStorageList.LargeImageList.ImageSize.Height + 21;
                //アイテム描画位置計算終了

                //表示する文字列の長さをLargeの8文字に制限
                CFolderFileListData folder_file_data = item.FolderFile;
                String txt;
                // Names of 8 characters or more keep their first 7 characters plus an ellipsis.
                // For example, "Quarterly" (9 characters) becomes "Quarter…", while "Reports" (7
                // characters) is drawn unchanged.
                if (7 < folder_file_data.Name.Length)
                {
                    txt = folder_file_data.Name.Substring(0, 7) + "…";
                }
                else
                {
                    txt = folder_file_data.Name;
                }

                //文字の行揃えの設定を真ん中にする
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                e.Graphics.MeasureString(txt, item.Font, 1000, sf);

                // The whole item rectangle from the event is filled with the background color
                // below.
                RectangleF rc = e.Bounds;

                Color itemBgColor = Color.White;
                // Background precedence: a selected item gets MenuHighlight, an unselected item in
                // an enabled list gets white, and an unselected item in a disabled list gets
                // Control.
                if (item.Selected)
                {
                    itemBgColor = SystemColors.MenuHighlight;
                }
                else if (lvOnlineStorageList.Enabled)
                {
                    itemBgColor = Color.White;
                }
                else
                {
                    itemBgColor = SystemColors.Control;
                }

                Color itemForeColor = Color.Black;
                if (item.Selected)
                {
                    itemForeColor = SystemColors.HighlightText;
                }
                else
                {
                    itemForeColor = item.ForeColor;
                }

                // In mode 2, a file that fails the extension or size rule is painted ControlDark
                // with inactive text, even when it is selected. This matches the gray notice shown
                // by lblAttention3 and the rules in Lv_OnItemSelectionChanged.
                if (lCallFlg == 2)
                {
                    String Extension = folder_file_data.Extension;
                    if (0 != String.Compare("jpeg", Extension, true) &&
                        0 != String.Compare("jpg", Extension, true) &&
                        0 != String.Compare("gif", Extension, true) &&
                        0 != String.Compare("png", Extension, true) &&
                        0 != String.Compare("doc", Extension, true) &&
                        0 != String.Compare("docx", Extension, true) &&
                        0 != String.Compare("ppt", Extension, true) &&
                        0 != String.Compare("pptx", Extension, true) &&
                        0 != String.Compare("xls", Extension, true) &&
                        0 != String.Compare("xlsx", Extension, true) &&
                        0 != String.Compare("pdf", Extension, true) &&
                        0 != String.Compare("txt", Extension, true))
                    {
                        //対象ファイル以外
                        itemBgColor = SystemColors.ControlDark;
                        itemForeColor = SystemColors.InactiveCaptionText;
                    }
                    if (folder_file_data.FileSize == val_size)
                    {
                        itemBgColor = SystemColors.ControlDark;
                        itemForeColor = SystemColors.InactiveCaptionText;
                    }
                }

                //文字列の描画処理開始
                e.DrawDefault = false;
                //Itemの選択状態の塗りつぶし処理
                e.Graphics.FillRectangle(new SolidBrush(itemBgColor), rc);
                //アイコンボックスの塗りつぶし
                Color imgboxcolor = Color.FromArgb(204, 204, 204);
                // Drawn after the item background and before the icon, so the icon lies on a light
                // gray box with a 1-pixel border around it.
                e.Graphics.FillRectangle(new SolidBrush(imgboxcolor), imgbgpointx - 1, imgbgpointy - 1, imgbgsizex, imgbgsizey);
                //進捗状態に該当の画像表示
                e.Graphics.DrawImage(lvOnlineStorageList.LargeImageList.Images[item.ImageIndex], imgbgpointx, imgbgpointy);
                //文字列の描画処理
                e.Graphics.DrawString(txt, item.Font, new SolidBrush(itemForeColor), txtpointx, txtpointy, sf);
                //文字列の描画処理終了
            }
        }

        /// <summary>
        /// 処理中表示処理
        /// </summary>
        public void ShowProcessing(String strMessage)
        {
            //処理中表示
            lstFileList2.BringToFront();
            // Hides the result panel and raises the full-size overlay, so only the retrieving
            // indicator with the given message is visible until HideProcessing runs.
            lstFileList.Visible = false;
            lblRetrieving.Text = strMessage;
            lblRetrieving.Visible = true;
            picRetrieving.Visible = true;
            pnlRetrieving.Visible = true;
            lstFileList2.Visible = true;
        }

        /// <summary>
        /// 処理中非表示処理
        /// </summary>
        public void HideProcessing()
        {
            // Reverses ShowProcessing: shows the result panel again, empties the message and hides
            // every part of the overlay.
            lstFileList.Visible = true;
            lblRetrieving.Text = "";
            lblRetrieving.Visible = false;
            picRetrieving.Visible = false;
            pnlRetrieving.Visible = false;
            lstFileList2.Visible = false;
        }

        /// <summary>
        /// Returns 3 while the contractor list request is busy, 4 while the search is busy, and 0
        /// when neither is. The contractor list is tested first, so 3 wins when both are busy.
        /// Button handlers act only when this returns 0.
        /// </summary>
        public int GetBusyThreadIndex()
        {
            if (m_GetContractorList != null && m_GetContractorList.IsAsyncBusy())
            {
                return 3;
            }

            if (m_SearchList != null && m_SearchList.IsAsyncBusy())
            {
                return 4;
            }

            return 0;
        }

        /// <summary>
        /// 一覧情報を作成
        /// </summary>
        public void ComposeSyncItemDataList(List<CFolderFileListData> lstItemData, CFileFolderListRoot xmlResponse)
        {
            // Appends one entry per folder, built by ComposeRootFolder, and never clears
            // lstItemData. A response without Folders or Folder leaves the list unchanged.
            // xmlResponse itself must not be null.
            if (null != xmlResponse.Folders && null != xmlResponse.Folders.Folder)
            {
                // The count is read once before the loop.
                Int32 end = xmlResponse.Folders.Folder.Count;
                for (Int32 i = 0; i < end; ++i)
                {
                    CFileFolderListFolder Folder = xmlResponse.Folders.Folder[i];
                    CFolderFileListData item_data = new CFolderFileListData();
                    item_data.ComposeRootFolder(Folder);
                    lstItemData.Add(item_data);
                }
            }
        }

        /// <summary>
        /// 一覧情報を作成
        /// </summary>
        public void ComposeItemDataList(List<CFolderFileListData> lstItemData, CFileSearchRoot xmlResponse)
        {
            // A null response adds nothing. Entries are appended, folders first and then files, so
            // every folder comes before every file in the list.
            if (null != xmlResponse)
            {
                Int32 folderEnd = 0;
                if (null != xmlResponse.Folders && null != xmlResponse.Folders.Folder)
                {
                    folderEnd = xmlResponse.Folders.Folder.Count;
                }
                for (Int32 folderCount = 0; folderCount < folderEnd; ++folderCount)
                {
                    //一覧作成
                    CFileSearchFolder Folder = xmlResponse.Folders.Folder[folderCount];
                    // Folders without a FilePath are dropped. This also keeps dispFileList, which
                    // reads FilePath.Length for the tooltip, away from such entries. For example,
                    // 3 folders with one empty path add 2 entries.
                    if (!String.IsNullOrEmpty(Folder.FilePath))
                    {
                        CFolderFileListData folderFileData = new CFolderFileListData(Folder);
                        lstItemData.Add(folderFileData);
                    }
                }

                // Files are counted and filtered the same way as folders, after all folders have
                // been added.
                Int32 fileEnd = 0;
                if (null != xmlResponse.Files && null != xmlResponse.Files.File)
                {
                    fileEnd = xmlResponse.Files.File.Count;
                }
                for (Int32 fileCount = 0; fileCount < fileEnd; ++fileCount)
                {
                    CFileSearchFile File = xmlResponse.Files.File[fileCount];
                    // Files with a null or empty FilePath are left out of the list.
                    if (!String.IsNullOrEmpty(File.FilePath))
                    {
                        CFolderFileListData folderFileData = null;
                        folderFileData = new CFolderFileListData(File);
                        lstItemData.Add(folderFileData);
                    }
                }
            }
        }
        // プロパティ作成エリア
        /// <summary>
        /// ダブルクリックされたアイテムのデータ
        /// </summary>
        public FBSPROP0231_DoubleClickedItemData DblClickedItemData { get { return m_DblClickedItemData; } }
        // 新しいメソッド作成エリア
        /// <summary>
        /// 画面出力サブルーチン
        /// </summary>
        /// <returns></returns>
        unsafe public Boolean ShowDialog1(String strSessionId, String strTerminalAuthId, Int32 lCallFlg, Int32 lNowSelectCount, List<CEmployeeRelationFile> FileList)
        {
            // Returns false at once, without showing the form, when the session ID is null or
            // empty.
            if (String.IsNullOrEmpty(strSessionId))
            {
                return false;
            }
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            // Qualified with this because the parameter has the same name as the field.
            this.lCallFlg = lCallFlg;
            this.lNowSelectCount = lNowSelectCount;
            m_RegFileList = FileList;
            m_pConnnectSettings = CParam.m_p_cConnectSettings;
            m_pLoginData = CParam.m_p_cLoginData;
            m_pClientData = CParam.m_p_cClientData;
            // Reset before the form opens, so the Load handler, or later a security-area search,
            // sets it again.
            m_strManualbackupFolderFileId = null;
            // Blocks until the dialog closes, then always returns true. The caller reads the
            // outcome through DblClickedItemData or GetSelectDatas.
            ShowDialog();
            return true;
        }
        public FBSPROP0231()
        {
            // Becomes true only after every step below succeeds. If any step throws, the finally
            // block disposes the base form before the exception leaves the constructor.
            Boolean loadProc = false;
            try
            {
                // Must run first: the lines below set properties on controls that it creates.
                InitializeComponent();
                // 初期化
                m_DblClickedItemData = null;
                bProp0231CancelFlg = false;
                bSecurityInfoFlg = false;
                bReFreshFlg = false;
                bRootCancelFlg = false;
                bContractorCancelFlg = false;
                bSearchCancelFlg = false;
                bSecurityCancelFlg = false;
                lPageOffset = 0;
                lPageCount = 0;
                lCallFlg = 0;
                lNowSelectCount = 0;
                lLastPage = 0;
                strContractorFileId = null;
                m_p_cProp0232 = null;
                xmlRootFolderList = null;
                xmlContractList = null;
                xmlSearchList = null;
                m_lstRootList = null;
                m_lstContractDataList = null;
                m_lstSearchList = null;
                strBeDateTime = null;
                strAfDateTime = null;
                strTargetFolderId = null;
                lTargetFloder = 0;
                lSecretDisable = 0;
                lSyncRootDisable = 0;
                strKeyword = null;
                strTag = null;
                ReturnData = null;
                m_RegFileList = null;
                //btnPagingFirst
                btnPagingFirst.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingFirst.png"));
                btnPagingFirst.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingFirstOver.png"));
                //btnPagingForword
                btnPagingForword.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBack.png"));
                btnPagingForword.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingBackOver.png"));
                //btnPagingNext
                btnPagingNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNext.png"));
                btnPagingNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingNextOver.png"));
                //btnPagingLast
                btnPagingLast.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingLast.png"));
                btnPagingLast.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPagingLastOver.png"));

                btnClose.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClSm.png"));
                btnClose.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClSmOv.png"));
                btnSelectFileReg.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFl.png"));
                btnSelectFileReg.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFlOv.png"));
                btnSelectFolderFileReg.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFlFd.png"));
                btnSelectFolderFileReg.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRgtSelFlFdOv.png"));
                btnSearchFile.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelBkFlLs.png"));
                btnSearchFile.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSelBkFlLsOv.png"));
                btnSelectTag.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRctPtTg.png"));
                btnSelectTag.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRctPtTgOv.png"));
                btnSearch.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrch.png"));
                btnSearch.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnSrchOv.png"));
                loadProc = true;
            }
            finally
            {
                if (!loadProc)
                {
                    // Calls the base Dispose directly, which skips this class's override and
                    // therefore releaseResources.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 動的に破棄
        /// </summary>
        void releaseResources()
        {
            // Disposes each non-null entry that implements IDisposable, then sets the list to
            // null. Because of that, a second call skips this block.
            if (null != m_lstRootList)
            {
                for (Int32 i = 0; i < m_lstRootList.Count; ++i)
                {
                    CFolderFileListData tmp_folder_file = m_lstRootList[i];
                    if (null != tmp_folder_file)
                    {
                        if (null != tmp_folder_file as IDisposable)
                        {
                            (tmp_folder_file as IDisposable).Dispose();
                        }
                    }
                }
                if (null != m_lstRootList)
                {
                    if (null != m_lstRootList as IDisposable)
                    {
                        (m_lstRootList as IDisposable).Dispose();
                    }
                    m_lstRootList = null;
                }
            }
            // The contract folder list is released the same way as the root list above.
            if (null != m_lstContractDataList)
            {
                for (Int32 i = 0; i < m_lstContractDataList.Count; ++i)
                {
                    CFolderFileListData tmp_folder_file = m_lstContractDataList[i];
                    if (null != tmp_folder_file)
                    {

                        if (null != tmp_folder_file as IDisposable)
                        {
                            (tmp_folder_file as IDisposable).Dispose();
                        }
                    }
                }
                if (null != m_lstContractDataList)
                {
                    if (null != m_lstContractDataList as IDisposable)
                    {
                        (m_lstContractDataList as IDisposable).Dispose();
                    }
                    m_lstContractDataList = null;
                }
            }

            // Disposes the designer container, including imgFileLarge, which was created with it.
            if (components != null)
            {
                components.Dispose();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0231));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.pnlSearchInfo = new System.Windows.Forms.Panel();
            this.pnlSearchTargerGroup2 = new System.Windows.Forms.Panel();
            this.lblAttention2 = new System.Windows.Forms.Label();
            this.lblDay2 = new System.Windows.Forms.Label();
            this.lblMonth2 = new System.Windows.Forms.Label();
            this.lblyear2 = new System.Windows.Forms.Label();
            this.cmbSaveBeforeDay = new System.Windows.Forms.ComboBox();
            this.cmbSaveBeforeMonth = new System.Windows.Forms.ComboBox();
            this.cmbSaveBeforeYear = new System.Windows.Forms.ComboBox();
            this.lblDay1 = new System.Windows.Forms.Label();
            this.lblMonth1 = new System.Windows.Forms.Label();
            this.lblyear1 = new System.Windows.Forms.Label();
            this.cmbSaveAfterDay = new System.Windows.Forms.ComboBox();
            this.cmbSaveAfterMonth = new System.Windows.Forms.ComboBox();
            this.cmbSaveAfterYear = new System.Windows.Forms.ComboBox();
            this.btnSelectTag = new VELRINIXImageButton();
            this.txtInputSearchName = new BratadexPlaceholderTextBox();
            this.txtInputTag = new System.Windows.Forms.TextBox();
            this.lblSeparator1 = new System.Windows.Forms.Label();
            this.lblHeadSave = new System.Windows.Forms.Label();
            this.lblHeadTag = new System.Windows.Forms.Label();
            this.lblHeadSearchName = new System.Windows.Forms.Label();
            this.btnSearch = new VELRINIXImageLabelButton();
            this.pnlSearchTargerGroup = new System.Windows.Forms.Panel();
            this.chkMyFolder = new System.Windows.Forms.CheckBox();
            this.chkGroupFolder = new System.Windows.Forms.CheckBox();
            this.lblAttention1 = new System.Windows.Forms.Label();
            this.lblSupplement1 = new System.Windows.Forms.Label();
            this.cmbSoftFomat = new System.Windows.Forms.ComboBox();
            this.rdbAgreementFolder = new System.Windows.Forms.RadioButton();
            this.rdbSecurityDir = new System.Windows.Forms.RadioButton();
            this.rdbOnlinedir = new System.Windows.Forms.RadioButton();
            this.lblHeadSearchTarger = new System.Windows.Forms.Label();
            this.btnPagingLast = new VELRINIXImageLabelButton();
            this.btnPagingNext = new VELRINIXImageLabelButton();
            this.btnPagingForword = new VELRINIXImageLabelButton();
            this.btnPagingFirst = new VELRINIXImageLabelButton();
            this.txtCurrentPage = new System.Windows.Forms.TextBox();
            this.lblPageSeparator = new System.Windows.Forms.Label();
            this.lblLastPage = new System.Windows.Forms.Label();
            this.lstFileList = new System.Windows.Forms.Panel();
            this.btnSearchFile = new VELRINIXImageButton();
            this.btnClose = new VELRINIXImageButton();
            this.btnSelectFileReg = new VELRINIXImageButton();
            this.btnSelectFolderFileReg = new VELRINIXImageButton();
            this.imgFileLarge = new System.Windows.Forms.ImageList(this.components);
            this.lstFileList2 = new System.Windows.Forms.Panel();
            this.pnlRetrieving = new System.Windows.Forms.Panel();
            this.lblRetrieving = new System.Windows.Forms.Label();
            this.picRetrieving = new System.Windows.Forms.PictureBox();
            this.lblAttention3 = new System.Windows.Forms.Label();
            this.picAttention3 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.pnlSearchInfo.SuspendLayout();
            this.pnlSearchTargerGroup2.SuspendLayout();
            this.pnlSearchTargerGroup.SuspendLayout();
            this.lstFileList2.SuspendLayout();
            this.pnlRetrieving.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRetrieving)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.picAttention3);
            this.panel1.Controls.Add(this.lblAttention3);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.lblMessage1);
            this.panel1.Controls.Add(this.pnlSearchInfo);
            this.panel1.Controls.Add(this.btnPagingLast);
            this.panel1.Controls.Add(this.btnPagingNext);
            this.panel1.Controls.Add(this.btnPagingForword);
            this.panel1.Controls.Add(this.btnPagingFirst);
            this.panel1.Controls.Add(this.txtCurrentPage);
            this.panel1.Controls.Add(this.lblPageSeparator);
            this.panel1.Controls.Add(this.lblLastPage);
            this.panel1.Controls.Add(this.lstFileList);
            this.panel1.Controls.Add(this.btnSearchFile);
            this.panel1.Location = new System.Drawing.Point(64, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(816, 500);
            this.panel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(69, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "ファイル登録";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage1
            // 
            this.lblMessage1.AutoSize = true;
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(21, 37);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(183, 12);
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.Text = "登録したいファイルを選択してください。";
            this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSearchInfo
            // 
            this.pnlSearchInfo.BackColor = System.Drawing.Color.White;
            this.pnlSearchInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSearchInfo.BackgroundImage")));
            this.pnlSearchInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSearchInfo.Controls.Add(this.pnlSearchTargerGroup2);
            this.pnlSearchInfo.Controls.Add(this.pnlSearchTargerGroup);
            this.pnlSearchInfo.Controls.Add(this.lblHeadSearchTarger);
            this.pnlSearchInfo.Location = new System.Drawing.Point(31, 68);
            this.pnlSearchInfo.Name = "pnlSearchInfo";
            this.pnlSearchInfo.Size = new System.Drawing.Size(765, 214);
            this.pnlSearchInfo.TabIndex = 11;
            // 
            // pnlSearchTargerGroup2
            // 
            this.pnlSearchTargerGroup2.BackColor = System.Drawing.Color.White;
            this.pnlSearchTargerGroup2.Controls.Add(this.lblAttention2);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblDay2);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblMonth2);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblyear2);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveBeforeDay);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveBeforeMonth);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveBeforeYear);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblDay1);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblMonth1);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblyear1);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveAfterDay);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveAfterMonth);
            this.pnlSearchTargerGroup2.Controls.Add(this.cmbSaveAfterYear);
            this.pnlSearchTargerGroup2.Controls.Add(this.btnSelectTag);
            this.pnlSearchTargerGroup2.Controls.Add(this.txtInputSearchName);
            this.pnlSearchTargerGroup2.Controls.Add(this.txtInputTag);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblSeparator1);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblHeadSave);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblHeadTag);
            this.pnlSearchTargerGroup2.Controls.Add(this.lblHeadSearchName);
            this.pnlSearchTargerGroup2.Controls.Add(this.btnSearch);
            this.pnlSearchTargerGroup2.Location = new System.Drawing.Point(3, 86);
            this.pnlSearchTargerGroup2.Name = "pnlSearchTargerGroup2";
            this.pnlSearchTargerGroup2.Size = new System.Drawing.Size(759, 124);
            this.pnlSearchTargerGroup2.TabIndex = 32;
            // 
            // lblAttention2
            // 
            this.lblAttention2.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention2.ForeColor = System.Drawing.Color.Red;
            this.lblAttention2.Location = new System.Drawing.Point(20, 77);
            this.lblAttention2.Name = "lblAttention2";
            this.lblAttention2.Size = new System.Drawing.Size(274, 21);
            this.lblAttention2.TabIndex = 52;
            this.lblAttention2.Text = "※保存年月日のみを指定した検索は行えません。";
            this.lblAttention2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDay2
            // 
            this.lblDay2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDay2.AutoSize = true;
            this.lblDay2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDay2.Location = new System.Drawing.Point(285, 66);
            this.lblDay2.Name = "lblDay2";
            this.lblDay2.Size = new System.Drawing.Size(17, 12);
            this.lblDay2.TabIndex = 51;
            this.lblDay2.Text = "日";
            // 
            // lblMonth2
            // 
            this.lblMonth2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMonth2.AutoSize = true;
            this.lblMonth2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMonth2.Location = new System.Drawing.Point(230, 66);
            this.lblMonth2.Name = "lblMonth2";
            this.lblMonth2.Size = new System.Drawing.Size(17, 12);
            this.lblMonth2.TabIndex = 50;
            this.lblMonth2.Text = "月";
            // 
            // lblyear2
            // 
            this.lblyear2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblyear2.AutoSize = true;
            this.lblyear2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblyear2.Location = new System.Drawing.Point(175, 66);
            this.lblyear2.Name = "lblyear2";
            this.lblyear2.Size = new System.Drawing.Size(17, 12);
            this.lblyear2.TabIndex = 49;
            this.lblyear2.Text = "年";
            // 
            // cmbSaveBeforeDay
            // 
            this.cmbSaveBeforeDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveBeforeDay.FormattingEnabled = true;
            this.cmbSaveBeforeDay.Location = new System.Drawing.Point(247, 56);
            this.cmbSaveBeforeDay.Name = "cmbSaveBeforeDay";
            this.cmbSaveBeforeDay.Size = new System.Drawing.Size(38, 20);
            this.cmbSaveBeforeDay.TabIndex = 48;
            // 
            // cmbSaveBeforeMonth
            // 
            this.cmbSaveBeforeMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveBeforeMonth.FormattingEnabled = true;
            this.cmbSaveBeforeMonth.Location = new System.Drawing.Point(192, 56);
            this.cmbSaveBeforeMonth.Name = "cmbSaveBeforeMonth";
            this.cmbSaveBeforeMonth.Size = new System.Drawing.Size(38, 20);
            this.cmbSaveBeforeMonth.TabIndex = 47;
            // 
            // cmbSaveBeforeYear
            // 
            this.cmbSaveBeforeYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveBeforeYear.FormattingEnabled = true;
            this.cmbSaveBeforeYear.Location = new System.Drawing.Point(125, 56);
            this.cmbSaveBeforeYear.Name = "cmbSaveBeforeYear";
            this.cmbSaveBeforeYear.Size = new System.Drawing.Size(50, 20);
            this.cmbSaveBeforeYear.TabIndex = 46;
            // 
            // lblDay1
            // 
            this.lblDay1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDay1.AutoSize = true;
            this.lblDay1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDay1.Location = new System.Drawing.Point(479, 66);
            this.lblDay1.Name = "lblDay1";
            this.lblDay1.Size = new System.Drawing.Size(17, 12);
            this.lblDay1.TabIndex = 45;
            this.lblDay1.Text = "日";
            // 
            // lblMonth1
            // 
            this.lblMonth1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMonth1.AutoSize = true;
            this.lblMonth1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMonth1.Location = new System.Drawing.Point(424, 66);
            this.lblMonth1.Name = "lblMonth1";
            this.lblMonth1.Size = new System.Drawing.Size(17, 12);
            this.lblMonth1.TabIndex = 44;
            this.lblMonth1.Text = "月";
            // 
            // lblyear1
            // 
            this.lblyear1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblyear1.AutoSize = true;
            this.lblyear1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblyear1.Location = new System.Drawing.Point(369, 66);
            this.lblyear1.Name = "lblyear1";
            this.lblyear1.Size = new System.Drawing.Size(17, 12);
            this.lblyear1.TabIndex = 43;
            this.lblyear1.Text = "年";
            // 
            // cmbSaveAfterDay
            // 
            this.cmbSaveAfterDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveAfterDay.FormattingEnabled = true;
            this.cmbSaveAfterDay.Location = new System.Drawing.Point(441, 56);
            this.cmbSaveAfterDay.Name = "cmbSaveAfterDay";
            this.cmbSaveAfterDay.Size = new System.Drawing.Size(38, 20);
            this.cmbSaveAfterDay.TabIndex = 42;
            // 
            // cmbSaveAfterMonth
            // 
            this.cmbSaveAfterMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveAfterMonth.FormattingEnabled = true;
            this.cmbSaveAfterMonth.Location = new System.Drawing.Point(386, 56);
            this.cmbSaveAfterMonth.Name = "cmbSaveAfterMonth";
            this.cmbSaveAfterMonth.Size = new System.Drawing.Size(38, 20);
            this.cmbSaveAfterMonth.TabIndex = 41;
            // 
            // cmbSaveAfterYear
            // 
            this.cmbSaveAfterYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaveAfterYear.FormattingEnabled = true;
            this.cmbSaveAfterYear.Location = new System.Drawing.Point(319, 56);
            this.cmbSaveAfterYear.Name = "cmbSaveAfterYear";
            this.cmbSaveAfterYear.Size = new System.Drawing.Size(50, 20);
            this.cmbSaveAfterYear.TabIndex = 40;
            // 
            // btnSelectTag
            // 
            this.btnSelectTag.AutoSize = true;
            this.btnSelectTag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelectTag.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectTag.FlatAppearance.BorderSize = 0;
            this.btnSelectTag.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectTag.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectTag.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectTag.Image")));
            this.btnSelectTag.ImageHover = null;
            this.btnSelectTag.ImageInvalid = null;
            this.btnSelectTag.ImageNormal = null;
            this.btnSelectTag.Location = new System.Drawing.Point(412, 23);
            this.btnSelectTag.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectTag.Name = "btnSelectTag";
            this.btnSelectTag.Size = new System.Drawing.Size(158, 30);
            this.btnSelectTag.TabIndex = 33;
            this.btnSelectTag.UseVisualStyleBackColor = false;
            this.btnSelectTag.Click += new System.EventHandler(this.btnSelectTag_Click);
            // 
            // txtInputSearchName
            // 
            this.txtInputSearchName.Location = new System.Drawing.Point(124, 5);
            this.txtInputSearchName.Name = "txtInputSearchName";
            this.txtInputSearchName.Size = new System.Drawing.Size(252, 19);
            this.txtInputSearchName.TabIndex = 37;
            this.txtInputSearchName.WatermarkText = null;
            this.txtInputSearchName.TextChanged += new System.EventHandler(this.Prop0231TextBox_TextChanged);
            // 
            // txtInputTag
            // 
            this.txtInputTag.Location = new System.Drawing.Point(124, 29);
            this.txtInputTag.Name = "txtInputTag";
            this.txtInputTag.Size = new System.Drawing.Size(252, 19);
            this.txtInputTag.TabIndex = 38;
            this.txtInputTag.TextChanged += new System.EventHandler(this.Prop0231TextBox_TextChanged);
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator1.AutoSize = true;
            this.lblSeparator1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSeparator1.Location = new System.Drawing.Point(302, 66);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new System.Drawing.Size(17, 12);
            this.lblSeparator1.TabIndex = 39;
            this.lblSeparator1.Text = "～";
            // 
            // lblHeadSave
            // 
            this.lblHeadSave.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadSave.Location = new System.Drawing.Point(20, 56);
            this.lblHeadSave.Name = "lblHeadSave";
            this.lblHeadSave.Size = new System.Drawing.Size(98, 21);
            this.lblHeadSave.TabIndex = 36;
            this.lblHeadSave.Text = "保存年月日";
            this.lblHeadSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeadTag
            // 
            this.lblHeadTag.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadTag.Location = new System.Drawing.Point(20, 29);
            this.lblHeadTag.Name = "lblHeadTag";
            this.lblHeadTag.Size = new System.Drawing.Size(98, 21);
            this.lblHeadTag.TabIndex = 35;
            this.lblHeadTag.Text = "タグ";
            this.lblHeadTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeadSearchName
            // 
            this.lblHeadSearchName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadSearchName.Location = new System.Drawing.Point(20, 5);
            this.lblHeadSearchName.Name = "lblHeadSearchName";
            this.lblHeadSearchName.Size = new System.Drawing.Size(98, 21);
            this.lblHeadSearchName.TabIndex = 34;
            this.lblHeadSearchName.Text = "検索名";
            this.lblHeadSearchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageHover = null;
            this.btnSearch.ImageInvalid = null;
            this.btnSearch.ImageNormal = null;
            this.btnSearch.Location = new System.Drawing.Point(313, 74);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(139, 49);
            this.btnSearch.TabIndex = 32;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlSearchTargerGroup
            // 
            this.pnlSearchTargerGroup.BackColor = System.Drawing.Color.White;
            this.pnlSearchTargerGroup.Controls.Add(this.chkMyFolder);
            this.pnlSearchTargerGroup.Controls.Add(this.chkGroupFolder);
            this.pnlSearchTargerGroup.Controls.Add(this.lblAttention1);
            this.pnlSearchTargerGroup.Controls.Add(this.lblSupplement1);
            this.pnlSearchTargerGroup.Controls.Add(this.cmbSoftFomat);
            this.pnlSearchTargerGroup.Controls.Add(this.rdbAgreementFolder);
            this.pnlSearchTargerGroup.Controls.Add(this.rdbSecurityDir);
            this.pnlSearchTargerGroup.Controls.Add(this.rdbOnlinedir);
            this.pnlSearchTargerGroup.Location = new System.Drawing.Point(120, 5);
            this.pnlSearchTargerGroup.Name = "pnlSearchTargerGroup";
            this.pnlSearchTargerGroup.Size = new System.Drawing.Size(614, 78);
            this.pnlSearchTargerGroup.TabIndex = 17;
            // 
            // chkMyFolder
            // 
            this.chkMyFolder.AutoSize = true;
            this.chkMyFolder.Location = new System.Drawing.Point(154, 9);
            this.chkMyFolder.Name = "chkMyFolder";
            this.chkMyFolder.Size = new System.Drawing.Size(77, 16);
            this.chkMyFolder.TabIndex = 22;
            this.chkMyFolder.Text = "マイフォルダ";
            this.chkMyFolder.UseVisualStyleBackColor = true;
            this.chkMyFolder.Click += new System.EventHandler(this.Prop0231CheckBox_Click);
            // 
            // chkGroupFolder
            // 
            this.chkGroupFolder.AutoSize = true;
            this.chkGroupFolder.Location = new System.Drawing.Point(275, 9);
            this.chkGroupFolder.Name = "chkGroupFolder";
            this.chkGroupFolder.Size = new System.Drawing.Size(97, 16);
            this.chkGroupFolder.TabIndex = 21;
            this.chkGroupFolder.Text = "グループフォルダ";
            this.chkGroupFolder.UseVisualStyleBackColor = true;
            this.chkGroupFolder.CheckedChanged += new System.EventHandler(this.Prop0231CheckBox_Click);
            // 
            // lblAttention1
            // 
            this.lblAttention1.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention1.ForeColor = System.Drawing.Color.Red;
            this.lblAttention1.Location = new System.Drawing.Point(261, 29);
            this.lblAttention1.Name = "lblAttention1";
            this.lblAttention1.Size = new System.Drawing.Size(274, 21);
            this.lblAttention1.TabIndex = 20;
            this.lblAttention1.Text = "※自身の手動バックアップのみが検索対象となります。";
            this.lblAttention1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSupplement1
            // 
            this.lblSupplement1.BackColor = System.Drawing.Color.Transparent;
            this.lblSupplement1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSupplement1.Location = new System.Drawing.Point(154, 29);
            this.lblSupplement1.Name = "lblSupplement1";
            this.lblSupplement1.Size = new System.Drawing.Size(98, 21);
            this.lblSupplement1.TabIndex = 18;
            this.lblSupplement1.Text = "手動バックアップ";
            this.lblSupplement1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSoftFomat
            // 
            this.cmbSoftFomat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSoftFomat.FormattingEnabled = true;
            this.cmbSoftFomat.Location = new System.Drawing.Point(154, 52);
            this.cmbSoftFomat.Name = "cmbSoftFomat";
            this.cmbSoftFomat.Size = new System.Drawing.Size(261, 20);
            this.cmbSoftFomat.TabIndex = 17;
            this.cmbSoftFomat.TextChanged += new System.EventHandler(this.cmbSoftFomat_TextChanged);
            // 
            // rdbAgreementFolder
            // 
            this.rdbAgreementFolder.AutoSize = true;
            this.rdbAgreementFolder.Location = new System.Drawing.Point(5, 53);
            this.rdbAgreementFolder.Name = "rdbAgreementFolder";
            this.rdbAgreementFolder.Size = new System.Drawing.Size(130, 16);
            this.rdbAgreementFolder.TabIndex = 13;
            this.rdbAgreementFolder.TabStop = true;
            this.rdbAgreementFolder.Text = "契約者間同期フォルダ";
            this.rdbAgreementFolder.UseVisualStyleBackColor = true;
            this.rdbAgreementFolder.Click += new System.EventHandler(this.Prop0231RadioButton_Click);
            // 
            // rdbSecurityDir
            // 
            this.rdbSecurityDir.AutoSize = true;
            this.rdbSecurityDir.Location = new System.Drawing.Point(5, 31);
            this.rdbSecurityDir.Name = "rdbSecurityDir";
            this.rdbSecurityDir.Size = new System.Drawing.Size(145, 16);
            this.rdbSecurityDir.TabIndex = 14;
            this.rdbSecurityDir.TabStop = true;
            this.rdbSecurityDir.Text = "セキュリティ領域（フォルダ）";
            this.rdbSecurityDir.UseVisualStyleBackColor = true;
            this.rdbSecurityDir.Click += new System.EventHandler(this.Prop0231RadioButton_Click);
            // 
            // rdbOnlinedir
            // 
            this.rdbOnlinedir.AutoSize = true;
            this.rdbOnlinedir.Location = new System.Drawing.Point(5, 9);
            this.rdbOnlinedir.Name = "rdbOnlinedir";
            this.rdbOnlinedir.Size = new System.Drawing.Size(113, 16);
            this.rdbOnlinedir.TabIndex = 12;
            this.rdbOnlinedir.TabStop = true;
            this.rdbOnlinedir.Text = "オンラインストレージ";
            this.rdbOnlinedir.UseVisualStyleBackColor = true;
            this.rdbOnlinedir.Click += new System.EventHandler(this.Prop0231RadioButton_Click);
            // 
            // lblHeadSearchTarger
            // 
            this.lblHeadSearchTarger.BackColor = System.Drawing.Color.Transparent;
            this.lblHeadSearchTarger.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHeadSearchTarger.Location = new System.Drawing.Point(20, 10);
            this.lblHeadSearchTarger.Name = "lblHeadSearchTarger";
            this.lblHeadSearchTarger.Size = new System.Drawing.Size(98, 21);
            this.lblHeadSearchTarger.TabIndex = 2;
            this.lblHeadSearchTarger.Text = "検索対象";
            this.lblHeadSearchTarger.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPagingLast
            // 
            this.btnPagingLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingLast.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingLast.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingLast.Image")));
            this.btnPagingLast.ImageHover = null;
            this.btnPagingLast.ImageInvalid = null;
            this.btnPagingLast.ImageNormal = null;
            this.btnPagingLast.Location = new System.Drawing.Point(725, 467);
            this.btnPagingLast.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingLast.Name = "btnPagingLast";
            this.btnPagingLast.Size = new System.Drawing.Size(73, 25);
            this.btnPagingLast.TabIndex = 4;
            this.btnPagingLast.Click += new System.EventHandler(this.btnPagingLast_Click);
            // 
            // btnPagingNext
            // 
            this.btnPagingNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingNext.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingNext.Image")));
            this.btnPagingNext.ImageHover = null;
            this.btnPagingNext.ImageInvalid = null;
            this.btnPagingNext.ImageNormal = null;
            this.btnPagingNext.Location = new System.Drawing.Point(668, 467);
            this.btnPagingNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingNext.Name = "btnPagingNext";
            this.btnPagingNext.Size = new System.Drawing.Size(53, 25);
            this.btnPagingNext.TabIndex = 3;
            this.btnPagingNext.Click += new System.EventHandler(this.btnPagingNext_Click);
            // 
            // btnPagingForword
            // 
            this.btnPagingForword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingForword.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingForword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingForword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingForword.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingForword.Image")));
            this.btnPagingForword.ImageHover = null;
            this.btnPagingForword.ImageInvalid = null;
            this.btnPagingForword.ImageNormal = null;
            this.btnPagingForword.Location = new System.Drawing.Point(516, 467);
            this.btnPagingForword.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingForword.Name = "btnPagingForword";
            this.btnPagingForword.Size = new System.Drawing.Size(53, 25);
            this.btnPagingForword.TabIndex = 2;
            this.btnPagingForword.Click += new System.EventHandler(this.btnPagingForword_Click);
            // 
            // btnPagingFirst
            // 
            this.btnPagingFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPagingFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPagingFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPagingFirst.Image = ((System.Drawing.Image)(resources.GetObject("btnPagingFirst.Image")));
            this.btnPagingFirst.ImageHover = null;
            this.btnPagingFirst.ImageInvalid = null;
            this.btnPagingFirst.ImageNormal = null;
            this.btnPagingFirst.Location = new System.Drawing.Point(438, 467);
            this.btnPagingFirst.Margin = new System.Windows.Forms.Padding(0);
            this.btnPagingFirst.Name = "btnPagingFirst";
            this.btnPagingFirst.Size = new System.Drawing.Size(73, 25);
            this.btnPagingFirst.TabIndex = 1;
            this.btnPagingFirst.Click += new System.EventHandler(this.btnPagingFirst_Click);
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrentPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCurrentPage.Location = new System.Drawing.Point(574, 470);
            this.txtCurrentPage.MaxLength = 4;
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new System.Drawing.Size(32, 19);
            this.txtCurrentPage.TabIndex = 6;
            this.txtCurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCurrentPage_KeyDown);
            this.txtCurrentPage.Leave += new System.EventHandler(this.txtCurrentPage_Leave);
            // 
            // lblPageSeparator
            // 
            this.lblPageSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPageSeparator.AutoSize = true;
            this.lblPageSeparator.BackColor = System.Drawing.Color.Transparent;
            this.lblPageSeparator.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPageSeparator.Location = new System.Drawing.Point(610, 474);
            this.lblPageSeparator.Name = "lblPageSeparator";
            this.lblPageSeparator.Size = new System.Drawing.Size(17, 12);
            this.lblPageSeparator.TabIndex = 5;
            this.lblPageSeparator.Text = "／";
            // 
            // lblLastPage
            // 
            this.lblLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.BackColor = System.Drawing.Color.Transparent;
            this.lblLastPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLastPage.Location = new System.Drawing.Point(632, 473);
            this.lblLastPage.Name = "lblLastPage";
            this.lblLastPage.Size = new System.Drawing.Size(29, 12);
            this.lblLastPage.TabIndex = 7;
            this.lblLastPage.Text = "9999";
            // 
            // lstFileList
            // 
            this.lstFileList.BackColor = System.Drawing.Color.White;
            this.lstFileList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstFileList.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lstFileList.Location = new System.Drawing.Point(31, 292);
            this.lstFileList.Name = "lstFileList";
            this.lstFileList.Size = new System.Drawing.Size(762, 161);
            this.lstFileList.TabIndex = 8;
            // 
            // btnSearchFile
            // 
            this.btnSearchFile.AutoSize = true;
            this.btnSearchFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSearchFile.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchFile.FlatAppearance.BorderSize = 0;
            this.btnSearchFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSearchFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSearchFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchFile.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchFile.Image")));
            this.btnSearchFile.ImageHover = null;
            this.btnSearchFile.ImageInvalid = null;
            this.btnSearchFile.ImageNormal = null;
            this.btnSearchFile.Location = new System.Drawing.Point(623, 8);
            this.btnSearchFile.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearchFile.Name = "btnSearchFile";
            this.btnSearchFile.Size = new System.Drawing.Size(178, 43);
            this.btnSearchFile.TabIndex = 0;
            this.btnSearchFile.UseVisualStyleBackColor = false;
            this.btnSearchFile.Click += new System.EventHandler(this.btnSearchFile_Click);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = null;
            this.btnClose.ImageInvalid = null;
            this.btnClose.ImageNormal = null;
            this.btnClose.Location = new System.Drawing.Point(60, 532);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 43);
            this.btnClose.TabIndex = 91;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSelectFileReg
            // 
            this.btnSelectFileReg.AutoSize = true;
            this.btnSelectFileReg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelectFileReg.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectFileReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectFileReg.FlatAppearance.BorderSize = 0;
            this.btnSelectFileReg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectFileReg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectFileReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFileReg.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectFileReg.Image")));
            this.btnSelectFileReg.ImageHover = null;
            this.btnSelectFileReg.ImageInvalid = null;
            this.btnSelectFileReg.ImageNormal = null;
            this.btnSelectFileReg.Location = new System.Drawing.Point(724, 532);
            this.btnSelectFileReg.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectFileReg.Name = "btnSelectFileReg";
            this.btnSelectFileReg.Size = new System.Drawing.Size(158, 43);
            this.btnSelectFileReg.TabIndex = 92;
            this.btnSelectFileReg.UseVisualStyleBackColor = false;
            this.btnSelectFileReg.Click += new System.EventHandler(this.btnSelectFileReg_Click);
            // 
            // btnSelectFolderFileReg
            // 
            this.btnSelectFolderFileReg.AutoSize = true;
            this.btnSelectFolderFileReg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelectFolderFileReg.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectFolderFileReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectFolderFileReg.FlatAppearance.BorderSize = 0;
            this.btnSelectFolderFileReg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectFolderFileReg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectFolderFileReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFolderFileReg.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectFolderFileReg.Image")));
            this.btnSelectFolderFileReg.ImageHover = null;
            this.btnSelectFolderFileReg.ImageInvalid = null;
            this.btnSelectFolderFileReg.ImageNormal = null;
            this.btnSelectFolderFileReg.Location = new System.Drawing.Point(724, 532);
            this.btnSelectFolderFileReg.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectFolderFileReg.Name = "btnSelectFolderFileReg";
            this.btnSelectFolderFileReg.Size = new System.Drawing.Size(158, 43);
            this.btnSelectFolderFileReg.TabIndex = 93;
            this.btnSelectFolderFileReg.UseVisualStyleBackColor = false;
            this.btnSelectFolderFileReg.Click += new System.EventHandler(this.btnSelectFolderFileReg_Click);
            // 
            // imgFileLarge
            // 
            this.imgFileLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgFileLarge.ImageStream")));
            this.imgFileLarge.TransparentColor = System.Drawing.Color.Transparent;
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
            // lstFileList2
            // 
            this.lstFileList2.AutoScroll = true;
            this.lstFileList2.BackColor = System.Drawing.Color.White;
            this.lstFileList2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstFileList2.Controls.Add(this.pnlRetrieving);
            this.lstFileList2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lstFileList2.Location = new System.Drawing.Point(0, 0);
            this.lstFileList2.Name = "lstFileList2";
            this.lstFileList2.Size = new System.Drawing.Size(944, 602);
            this.lstFileList2.TabIndex = 94;
            // 
            // pnlRetrieving
            // 
            this.pnlRetrieving.Controls.Add(this.lblRetrieving);
            this.pnlRetrieving.Controls.Add(this.picRetrieving);
            this.pnlRetrieving.Location = new System.Drawing.Point(326, 222);
            this.pnlRetrieving.Name = "pnlRetrieving";
            this.pnlRetrieving.Size = new System.Drawing.Size(300, 156);
            this.pnlRetrieving.TabIndex = 4;
            this.pnlRetrieving.Visible = false;
            // 
            // lblRetrieving
            // 
            this.lblRetrieving.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblRetrieving.Location = new System.Drawing.Point(102, 131);
            this.lblRetrieving.Name = "lblRetrieving";
            this.lblRetrieving.Size = new System.Drawing.Size(80, 16);
            this.lblRetrieving.TabIndex = 1;
            this.lblRetrieving.Text = "取得中";
            this.lblRetrieving.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRetrieving.Visible = false;
            // 
            // picRetrieving
            // 
            this.picRetrieving.Image = ((System.Drawing.Image)(resources.GetObject("picRetrieving.Image")));
            this.picRetrieving.Location = new System.Drawing.Point(102, 7);
            this.picRetrieving.Name = "picRetrieving";
            this.picRetrieving.Size = new System.Drawing.Size(80, 80);
            this.picRetrieving.TabIndex = 0;
            this.picRetrieving.TabStop = false;
            this.picRetrieving.Visible = false;
            // 
            // lblAttention3
            // 
            this.lblAttention3.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention3.ForeColor = System.Drawing.Color.Red;
            this.lblAttention3.Location = new System.Drawing.Point(34, 466);
            this.lblAttention3.Name = "lblAttention3";
            this.lblAttention3.Size = new System.Drawing.Size(274, 21);
            this.lblAttention3.TabIndex = 53;
            this.lblAttention3.Text = "※背景が      (灰色)のファイルは登録できません。";
            this.lblAttention3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAttention3
            // 
            this.picAttention3.BackColor = System.Drawing.Color.DarkGray;
            this.picAttention3.Location = new System.Drawing.Point(86, 467);
            this.picAttention3.Name = "picAttention3";
            this.picAttention3.Size = new System.Drawing.Size(16, 16);
            this.picAttention3.TabIndex = 54;
            this.picAttention3.TabStop = false;
            // 
            // FBSPROP0231
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnSelectFolderFileReg);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSelectFileReg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstFileList2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0231";
            this.ShowIcon = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXProp0231_FormClosing);
            this.Load += new System.EventHandler(this.FBSPROP0231Form_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSearchInfo.ResumeLayout(false);
            this.pnlSearchTargerGroup2.ResumeLayout(false);
            this.pnlSearchTargerGroup2.PerformLayout();
            this.pnlSearchTargerGroup.ResumeLayout(false);
            this.pnlSearchTargerGroup.PerformLayout();
            this.lstFileList2.ResumeLayout(false);
            this.pnlRetrieving.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRetrieving)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// アップロードの戻り値を返します。
        /// </summary>
        public Object[] GetSelectDatas()
        {
            // Returns the array last stored by SetSelectDatas, or null if none was stored since
            // construction.
            return ReturnData;
        }
        #endregion

        #region イベント定義
        /*****************************************/
        /*  フォーム表示時のイベント             */
        /*****************************************/
        unsafe void FBSPROP0231Form_Load(object sender, EventArgs e)
        {
            // The flag is set before the overlay is shown, so whichever path finishes loading
            // knows it must hide the overlay.
            bReFreshFlg = true;
            ShowProcessing("取得中");
            // The gray notice matters only in mode 2, where Lv_OnDrawItem grays out files that
            // cannot be picked.
            if (lCallFlg == 2)
            {
                lblAttention3.Visible = true;
                picAttention3.Visible = true;
            }
            else
            {
                lblAttention3.Visible = false;
                picAttention3.Visible = false;
            }

            // Each folder ID is read only when its CParam pointer is non-null. Otherwise the field
            // keeps its earlier value.
            if (null != CParam.m_p_cMyfolderData)
            {
                m_strMyFolderFileId = new string(Module1.getFileId_FileData(CParam.m_p_cMyfolderData));
            }
            if (null != CParam.m_p_cGroupfolderData)
            {
                m_strGroupFolderFileId = new string(Module1.getFileId_FileData(CParam.m_p_cGroupfolderData));
            }
            if (null != CParam.m_p_cSyncfolderData)
            {
                m_strSyncFolderFileId = new string(Module1.getFileId_FileData(CParam.m_p_cSyncfolderData));
            }
            if (null != CParam.m_p_cManualbackupfolderData)
            {
                m_strManualbackupFolderFileId = new string(Module1.getFileId_FileData(CParam.m_p_cManualbackupfolderData));
            }

            // The assignment inside the condition copies the sync folder ID into
            // strContractorFileId. When it is non-empty and lCallFlg is not 3, the contractor list
            // request starts and the overlay stays up. Otherwise the first screen is drawn and the
            // overlay is hidden here. For example, lCallFlg 3 with a sync folder ID still takes
            // the else branch.
            if (!String.IsNullOrEmpty((strContractorFileId = m_strSyncFolderFileId)) &&
                3 != lCallFlg)
            {
                Prop0231GetContractorList_Request(strContractorFileId);
            }
            else
            {
                dispFirstScreen();
                //処理中表示解除
                if (bReFreshFlg)
                {
                    HideProcessing();
                    bReFreshFlg = false;
                }
            }
        }

        /*****************************************/
        /*  終了ボタン                           */
        /*****************************************/
        void btnClose_Click(object sender, EventArgs e)
        {
            // Ignored while a list request is busy. Otherwise pending requests are cancelled and
            // the form closes with 9999.
            if (0 == GetBusyThreadIndex())
            {
                Prop0231Cancel();
                closeSelf(false, 9999, false);
            }
        }

        /*****************************************/
        /*  戻るボタン                           */
        /*****************************************/
        void btnSearchFile_Click(object sender, EventArgs e)
        {
            // Same guard as the close button, but closes with 75, the value a qualifying double
            // click also uses.
            if (0 == GetBusyThreadIndex())
            {
                Prop0231Cancel();
                closeSelf(false, 75, false);
            }
        }

        /*****************************************/
        /*  検索ボタン                           */
        /*****************************************/
        void btnSearch_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while a list request is busy. A non-zero code from
            // btnSearchClickBeforCheck goes to the common error handler and no search starts.
            if (0 == GetBusyThreadIndex())
            {
                Int32 lRtn = btnSearchClickBeforCheck();
                if (0 != lRtn)
                {
                    Prop0231Error_Common1(lRtn);
                }
                else
                {
                    // The old list view is removed before the new results arrive.
                    if (0 != lstFileList.Controls.Count)
                    {
                        lstFileList.Controls.Clear();
                    }
                    // A new search always starts at the first page, whatever page was shown
                    // before.
                    lPageOffset = 0;
                    //取得済みの情報から更新
                    btnSearchExce(0);
                }
            }
        }

        /// <summary><br />
        /// 指定するタグ押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSelectTag_Click(object sender, EventArgs e)
        {
            // Pending requests are cancelled and this form is hidden before the tag sub-form opens
            // with 76. closedVELRINIXProp0232Screen copies the tags back only when the sub-form
            // reports that same 76.
            if (0 == GetBusyThreadIndex())
            {
                // 取得・検索の非同期処理のキャンセル処理実施
                Prop0231Cancel();
                // フォーム非表示
                hideSelf();
                // 指定するタグ押下時のイベント
                Int32 lRtn = openMyNumberProp0232Screen(76);
                if (0 != lRtn)
                {
                    Prop0231Error_Common1(lRtn);
                }
            }
        }

        /*****************************************/
        /*  最初へボタン                         */
        /*****************************************/
        void btnPagingFirst_Click(object sender, EventArgs e)
        {
            // Jumps to offset 0 and requests again with the stored criteria.
            if (0 == GetBusyThreadIndex())
            {
                lPageOffset = 0;
                Sub_btnPagingClick();
            }
        }

        /*****************************************/
        /*  前へボタン                           */
        /*****************************************/
        void btnPagingForword_Click(object sender, EventArgs e)
        {
            if (0 == GetBusyThreadIndex())
            {
                // On page 0 the result would be -1, so the click does nothing.
                Int32 tempLPageOffset = lPageOffset - 1;
                if (0 <= tempLPageOffset)
                {
                    lPageOffset = tempLPageOffset;
                    Sub_btnPagingClick();
                }
            }
        }

        /*****************************************/
        /*  次へボタン                           */
        /*****************************************/
        void btnPagingNext_Click(object sender, EventArgs e)
        {
            if (0 == GetBusyThreadIndex())
            {
                // For example, with lLastPage 2 and lPageOffset 2, the next offset 3 exceeds the
                // bound and the click does nothing.
                Int32 tempLPageOffset = lPageOffset + 1;
                if (lLastPage >= tempLPageOffset)
                {
                    lPageOffset = tempLPageOffset;
                    Sub_btnPagingClick();
                }
            }
        }

        /*****************************************/
        /*  最後へボタン                         */
        /*****************************************/
        void btnPagingLast_Click(object sender, EventArgs e)
        {
            if (0 == GetBusyThreadIndex())
            {
                // Sets the offset straight to lLastPage, even when it already equals it, so the
                // page is requested again.
                lPageOffset = lLastPage;
                Sub_btnPagingClick();
            }
        }

        /*****************************************/
        /*  ページ番号:キーダウンイベント        */
        /*****************************************/
        void txtCurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only on Enter with some text in the box.
            if (System.Windows.Forms.Keys.Return == e.KeyCode && 0 < txtCurrentPage.Text.Length)
            {
                // The box is one-based. For example, lPageOffset 4 displays "5", and entering "5"
                // again sends no request.
                String aftData = Convert.ToString(lPageOffset + 1);
                if (0 != String.Compare(txtCurrentPage.Text, aftData, true))
                {
                    // On a non-zero code, the box goes back to the current page number before the
                    // error is shown.
                    Int32 lRtn = pageJump();
                    if (0 != lRtn)
                    {
                        txtCurrentPage.Text = Convert.ToString(lPageOffset + 1);
                        Prop0231Error_Common1(lRtn);
                    }
                }
            }

        }

        /*****************************************/
        /*  ページ番号:フォーカスアウト          */
        /*****************************************/
        void txtCurrentPage_Leave(object sender, EventArgs e)
        {
            // Same logic as the Enter key handler, run when focus leaves the page box.
            if (0 < txtCurrentPage.Text.Length)
            {
                String aftData = Convert.ToString(lPageOffset + 1);
                if (0 != String.Compare(txtCurrentPage.Text, aftData, true))
                {
                    Int32 lRtn = pageJump();
                    if (0 != lRtn)
                    {
                        txtCurrentPage.Text = Convert.ToString(lPageOffset + 1);
                        Prop0231Error_Common1(lRtn);
                    }
                }
            }
        }

        /*****************************************/
        /*  エラー処理（共通）                   */
        /*****************************************/
        unsafe void Prop0231Error_Common1(Int32 lErrorCode)
        {
            // Hides the overlay if it is still shown, so an error never leaves the form covered.
            if (bReFreshFlg)
            {
                HideProcessing();
                bReFreshFlg = false;
            }
            // Trace: 9006 with the force-logout byte at 0 shows the error, skips the inner block
            // and closes with 5. 9006 with the byte non-zero closes with no message. 1132 or 1133
            // shows the error, then closes. Any other code shows the error and returns with the
            // form still open.
            if (9006 != lErrorCode || 0 == *(byte*)m_p_bForceLogout)
            {
                VELRINIXCommon.displayError(lErrorCode);
                if (9006 != lErrorCode)
                {
                    if (1132 == lErrorCode)
                    {
                        //ファイル設定項目取得(api114)APIが500を意図的に返し認証エラーを生きるため強制ログアウト対応として、
                        //警告通知せずにログイン画面を表示
                        closeSelf(true, 5);
                    }
                    else if (1133 == lErrorCode)
                    {
                        //自身の手動バックアップと所有者が合致しなかったまたは存在しない場合
                        closeSelf(true, 5);
                    }
                    // Reached for every code other than 9006. Only 1132 and 1133 have closed the
                    // form above.
                    return;
                }
            }
            // Reached only for 9006, with or without the message having been shown.
            closeSelf(true, 5);
        }

        /*****************************************/
        /*  サブ子画面:ー処理                  */
        /*****************************************/
        void closedVELRINIXProp0232Screen(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Does nothing when this form is already disposed.
            if (!IsDisposed)
            {
                // Takes the sub-form's position, so this form reappears where the sub-form was
                // closed.
                Location = m_p_cProp0232.Location;
                setLocation(m_p_cProp0232.Location);
                // The close flag and form ID are read before the sub-form is disposed below.
                Boolean CloseFlg = m_p_cProp0232.getParentClose();
                FBSPROP0232 VELRINIXProp232 = m_p_cProp0232;
                Int32 getFormId = VELRINIXProp232.getOpenFormId();
                //元画面を有効化する
                activateSelf();
                // Tags are copied back only when the sub-form reports the close flag and the ID 76
                // that btnSelectTag_Click used. Setting Text fires Prop0231TextBox_TextChanged,
                // which re-checks the search button.
                if (CloseFlg && 76 == getFormId)
                {
                    VELRINIXProp232 = m_p_cProp0232;
                    txtInputTag.Text = VELRINIXProp232.GetInputTagList();
                }
                VELRINIXProp232 = m_p_cProp0232;
                if (null != VELRINIXProp232)
                {
                    // Disposes the sub-form and clears the field, so the next tag click opens a
                    // new instance.
                    VELRINIXProp232.Dispose();
                    m_p_cProp0232 = null;
                }
            }
        }
        #endregion

        #region 非同期処理
        // キャビネット一覧獲得開始
        void Prop0231GetContractorList_Request(String strFileId)
        {
            // Any earlier request is cancelled before the field is replaced, so only the newest
            // contractor request is tracked. Every request uses a new object with its own handler
            // subscription.
            if (m_GetContractorList != null)
            {
                m_GetContractorList.AsyncCancel();
            }

            m_GetContractorList = new CInterfaceGetFileFolderList();
            m_GetContractorList.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(Prop0231GetContractorList_AsyncRequestRetrieved);

            m_GetContractorList.SessionId = m_strSessionId;							                 // セッションID
            m_GetContractorList.TerminalAuthId = m_strTerminalAuthId;				                 // 端末認証ID
            m_GetContractorList.ParentFileId = strFileId;                                          // ファイルID
            m_GetContractorList.OrderBy = OrderBy.Asc;									             // オーダーバイ
            m_GetContractorList.SortBy = SortBy.Default;									         // ソートバイ
            m_GetContractorList.Limit = 0;													         // リミット数
            m_GetContractorList.Offset = 0;												             // オフセット
            m_GetContractorList.Kind = Kind.Folder;											         // 検索対象種別
            // Every display-suppression flag is 1 except SyncRootDisable, which is 0 on this
            // request.
            m_GetContractorList.SecretDisable = 1;                                                   // セキュリティ領域表示抑止
            m_GetContractorList.ViewOnlyDisable = 1;                                                 // 仮表示対象表示抑止
            m_GetContractorList.FilePlacementViewOnlyDisable = 1;                                    // ファイル配置（仮表示）対象表示抑止
            m_GetContractorList.FtpDisable = 1;                                                      // FTPファイル除外
            m_GetContractorList.SyncRootDisable = 0;                                                 // 契約者間同期領域表示有効
            m_GetContractorList.SyncStopDisable = 1;                                                 // 契約者間同期停止対象表示抑止
            m_GetContractorList.SyncWithdrawalDisable = 1;                                           // 契約者間同期脱退対象者表示抑止
            m_GetContractorList.SyncPlanfreeDisable = 1;                                             // 契約者間同期プラン期限切れ対象表示抑止

            // Starts the request and returns at once. The result arrives through
            // Prop0231GetContractorList_AsyncRequestRetrieved.
            m_GetContractorList.AsyncRequest();
        }

        //検索一覧獲得開始
        void Prop0231SerchList_Request(Int32 lMode)
        {
            // Same cancel-then-replace pattern as the contractor list request, so only one search
            // object is tracked at a time.
            if (m_SearchList != null)
            {
                m_SearchList.AsyncCancel();
            }

            m_SearchList = new CInterfaceFileSearch();
            m_SearchList.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(Prop0231SerchList_AsyncRequestRetrieved);

            // The mode is kept in lSearchMode so it outlasts this call.
            lSearchMode = lMode;
            m_SearchList.SessionId = m_strSessionId;
            m_SearchList.TerminalAuthId = m_strTerminalAuthId;
            m_SearchList.OrderBy = OrderBy.Asc;									            // オーダーバイ
            m_SearchList.SortBy = SortBy.Default;									        // ソートバイ
            m_SearchList.Limit = 100;										                // リミット数
            // The page size is 100. For example, lPageOffset 3 sends Offset 300, which asks for
            // results 301 to 400.
            m_SearchList.Offset = (lPageOffset * 100);									    // オフセット       
            m_SearchList.Kind = Kind.All;									        // 取得種別
            m_SearchList.TargetFolder = null;												// 検索対象フォルダ添字
            // 0 sends My and Group, 1 sends My, 2 sends Group and 3 sends Backup. Any other value
            // except 4 sends an empty list. With 4, TargetFolder stays null and only
            // TargetFolderId narrows the search.
            if (4 != lTargetFloder)
            {
                List<FolderType> tmpTargetfolder = new List<FolderType>();
                switch (lTargetFloder)
                {
                    // 検索対象フォルダ
                    case 0:
                        tmpTargetfolder.Add(FolderType.My);
                        tmpTargetfolder.Add(FolderType.Group);
                        break;
                    // マイフォルダ
                    case 1:
                        tmpTargetfolder.Add(FolderType.My);
                        break;
                    // グループフォルダ
                    case 2:
                        tmpTargetfolder.Add(FolderType.Group);
                        break;
                    // 手動＆システムバックアップフォルダ
                    case 3:
                        tmpTargetfolder.Add(FolderType.Backup);
                        break;
                    default:
                        break;
                }
                m_SearchList.TargetFolder = tmpTargetfolder;
            }
            m_SearchList.TargetFolderId = strTargetFolderId;							// キャビネットID
            m_SearchList.SecretDisable = 0;                                                  // セキュリティ領域表示抑止
            m_SearchList.SyncRootDisable = lSyncRootDisable;                                 // 契約者間同期領域表示無効
            m_SearchList.Kind = Kind.All;											// 取得種別（フォルダとファイル）
            m_SearchList.Keyword = strKeyword;	    												// キーワード
            // strTag must already have been set by a mode 0 call to btnSearchExce. An empty string
            // sends no tag filter.
            if (0 == strTag.Length)
            {
                m_SearchList.Tag = null;
            }
            else
            {
                //人力情報があれば
                m_SearchList.Tag = new List<String>();
                // Splits on commas, trims spaces and drops empty pieces. For example, " a, ,b "
                // gives the tags "a" and "b".
                String[] sWork = strTag.Split(',');
                Char[] trim_cut = new char[1];
                trim_cut[0] = ' ';

                Int32 end = sWork.Length;
                for (Int32 i = 0; i < end; ++i)
                {
                    String sWork2 = sWork[i].Trim(trim_cut);
                    if (!String.IsNullOrEmpty(sWork2))
                    {
                        m_SearchList.Tag.Add(sWork2);//検索タグ(アンド検索)
                    }
                }
            }
            // Both date strings are sent as they are, without conversion.
            m_SearchList.FromDatetime = strBeDateTime;								    // アップロード日時 _FROM
            m_SearchList.ToDatetime = strAfDateTime;									                // アップロード日時 _TO

            m_SearchList.FilePlacementViewOnlyDisable = 1;                                  // ファイル配置（仮表示）対象表示抑止
            m_SearchList.FtpDisable = 1;                                                     // FTPファイル除外

            //2015/05/16 Ver1.5機能追加対応  start
            //アップロード時ファイルのみで検索
            if (2 == lCallFlg)
            {
                // Mode 2 overrides the Kind.All set above, so only files come back.
                m_SearchList.Kind = Kind.File;
            }
            //2015/05/16 Ver1.5機能追加対応  end

            if (lMode == 0)
            {
                //新規作成時は総件数を0にする。
                m_nSearchResultCount = 0;
            }

            // Starts the search and returns at once. The result arrives through
            // Prop0231SerchList_AsyncRequestRetrieved.
            m_SearchList.AsyncRequest();
        }
        #endregion

        /// <summary>
        /// 検索対象ボタン①②③クリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Prop0231RadioButton_Click(object sender, EventArgs e)
        {
            // Comparing a Checked value with true gives the same result as testing Checked
            // directly.
            Boolean myChecked = true;
            // 検索対象①がチェックのとき
            lblHeadTag.Enabled = true;
            // The tag input is re-enabled on every click, so only the contract folder branch below
            // leaves it disabled.
            txtInputTag.Enabled = true;
            btnSelectTag.Enabled = true;
            // Online storage: both folder boxes are enabled and checked, and the contract combo
            // box is hidden.
            if (myChecked == rdbOnlinedir.Checked)
            {
                //マイフォルダ、グループフォルダチェックボックス有効
                chkMyFolder.Enabled = true;
                chkGroupFolder.Enabled = true;
                cmbSoftFomat.Enabled = false;
                cmbSoftFomat.Visible = false;
                chkMyFolder.Checked = true;
                chkGroupFolder.Checked = true;
            }
            // 検索対象②がチェックのとき
            else if (myChecked == rdbSecurityDir.Checked)
            {
                // Security area: both folder boxes are unchecked and locked.
                chkMyFolder.Enabled = false;
                chkGroupFolder.Enabled = false;
                cmbSoftFomat.Enabled = false;
                cmbSoftFomat.Visible = false;
                chkMyFolder.Checked = false;
                chkGroupFolder.Checked = false;
            }
            //検索対象③がチェックされたとき
            else if (myChecked == rdbAgreementFolder.Checked)
            {
                //マイフォルダ、グループフォルダチェックボックス無効
                chkMyFolder.Enabled = false;
                // Contract folder: the folder boxes are locked and the combo box for choosing the
                // contract folder is shown.
                chkGroupFolder.Enabled = false;
                cmbSoftFomat.Enabled = true;
                cmbSoftFomat.Visible = true;
                chkMyFolder.Checked = false;
                chkGroupFolder.Checked = false;

                // アンド検索を行わないため、指定するタグを入力させない
                lblHeadTag.Enabled = false;
                txtInputTag.Enabled = false;
                btnSelectTag.Enabled = false;
                // Clearing the text fires TextChanged, which re-checks the search button before
                // the explicit call at the end of this method.
                txtInputTag.Text = null;
            }
            //2015/05/16 Ver1.5機能追加対応  start
            //ファイル登録ボタンまたはファイル登録（フォルダを見るボタン）では契約者間同期フォルダと
            //セキュリティ領域（フォルダ）は非表示にする。
            if (2 != lCallFlg)
            {
                // Applied after the branches, so in any mode other than 2 the combo box stays
                // hidden even when the contract folder radio button was selected.
                rdbAgreementFolder.Enabled = false;
                cmbSoftFomat.Enabled = false;
                cmbSoftFomat.Visible = false;
                rdbSecurityDir.Enabled = false;
            }
            //2015/05/16 Ver1.5機能追加対応  end

            Sub_btnSearchEnabled();
        }

        void Prop0231ComboBox_TextChanged(object sender, EventArgs e)
        {
        }

        void Prop0231TextBox_TextChanged(object sender, EventArgs e)
        {
            //取得・検索
            Boolean myChecked = true;
            // Until some search target is chosen, typing leaves the search button state unchanged.
            if (!(myChecked == rdbOnlinedir.Checked || myChecked == rdbSecurityDir.Checked
                || myChecked == rdbAgreementFolder.Checked))
            {
                return;
            }

            //検索条件の必須入力値をチェック
            Sub_btnSearchEnabled();
        }

        //ソフトフォーマット変更時
        void cmbSoftFomat_TextChanged(object sender, EventArgs e)
        {
            //検索条件の必須入力値をチェック
            Sub_btnSearchEnabled();
        }

        /// <summary>
        /// 取得・検索の必須入力値をチェック
        /// </summary>
        void Sub_btnSearchEnabled()
        {
            // The button state changes only once a radio button is checked. A search needs a name
            // or at least one non-blank tag. Beyond that, online storage also needs a folder box
            // checked, a contract folder needs a combo box selection, and the security area needs
            // nothing more.
            Boolean myBool = true;
            if (rdbOnlinedir.Checked == true || rdbSecurityDir.Checked == true
                || rdbAgreementFolder.Checked == true)
            {
                //検索対象が選択されている場合
                //一覧取得以外のボタンを使用不可にする
                Char[] trim_cut = new char[1];
                // Only ASCII spaces are trimmed; other whitespace counts as input.
                trim_cut[0] = ' ';
                String  txtSearchName;
                txtSearchName = txtInputSearchName.Text.Trim(trim_cut);
                String txtTagInputList;
                txtTagInputList = txtInputTag.Text.Trim(trim_cut);
                Boolean InputFlg = false;
                if (!String.IsNullOrEmpty(txtTagInputList))
                {
                    // For example, tag text ", ," gives only blank pieces, so InputFlg stays false
                    // and, with an empty name, the button is disabled.
                    String[] sWork = txtTagInputList.Split(',');
                    for (Int32 j = 0; j < sWork.Length; j++)
                    {
                        if (!String.IsNullOrEmpty(sWork[j].Trim(trim_cut)))
                        {
                            //指定するタグに文字列が入っているとき
                            InputFlg = true;
                        }
                    }
                }
                if (String.IsNullOrEmpty(txtSearchName) && !InputFlg)
                {
                    //ファイル名、指定するタグどちらも入っていないとき
                    btnSearch.Enabled = false;
                }
                else if (myBool == rdbOnlinedir.Checked)
                {
                    // With neither folder box checked, the button is disabled, so btnSearchExce
                    // never runs with both boxes off.
                    if (!chkMyFolder.Checked && !chkGroupFolder.Checked)
                    {
                        //マイフォルダ,グループフォルダどちらも選択されていないとき
                        btnSearch.Enabled = false;
                    }
                    else
                    {
                        btnSearch.Enabled = true;
                    }
                }
                else if (myBool == rdbAgreementFolder.Checked)
                {
                    // -1 means no contract folder is selected in the combo box.
                    if (-1 == cmbSoftFomat.SelectedIndex)
                    {
                        //契約者間同期が選択されていない場合
                        btnSearch.Enabled = false;
                    }
                    else
                    {
                        btnSearch.Enabled = true;
                    }
                }
                else
                {
                    btnSearch.Enabled = true;
                }
            }
        }

        /// <summary>
        /// リストビューコントロールの描画
        /// </summary>
        /// <param name="lvFileList">リストビュー</param>
        /// <param name="ListData">ファイル・フォルダ情報リスト</param>
        void dispFileList(Panel lvFileList, List<CFolderFileListData> ListData)
        {
            //ファイル一覧の描画
            if (0 != lvFileList.Controls.Count)
            {
                // Removes the previous list view before a new one is built.
                lvFileList.Controls.Clear();
            }
            // More than 15 images means the list has grown past the base icons, so it is rebuilt
            // to the 15 defaults.
            if (15 < imgFileLarge.Images.Count)
            {
                sub_ResetFileLarge(imgFileLarge);
            }
            // A new list view is created on every call, and m_lvCurrFile always points to the
            // newest one.
            CDoubleBufferedListView lvFileList2 = new CDoubleBufferedListView();
            m_lvCurrFile = lvFileList2;
            lvFileList2.LargeImageList = imgFileLarge;
            lvFileList2.Sorting = SortOrder.None;
            lvFileList2.View = System.Windows.Forms.View.LargeIcon;
            // Sorting is set to None here, but makeListViewInfo later sets it to Ascending.
            lvFileList2.ListViewItemSorter = new FBSPROP230Sort();
            //2015/05/16 Ver1.5機能追加対応 Add Start
            if (2 == lCallFlg)
            {
                //ファイル登録ボタン押下時は複数選択不可にする
                lvFileList2.MultiSelect = false;
            }
            else
            {
                // Every mode except 2 allows several items to be selected. Mode 2 allows one, so
                // the selection handler checks at most one item there.
                lvFileList2.MultiSelect = true;
            }
            //2015/05/16 Ver1.5機能追加対応 Add End
            makeListViewInfo(lvFileList2);
            //ソフトフォーマット表示領域に追加
            lvFileList.Controls.Add(lvFileList2);

            Int32 end;
            // Shows at most 100 entries, the same as the request Limit. For example, 130 entries
            // display the first 100.
            end = ListData.Count > 100 ? 100 : ListData.Count;

            for (Int32 i = 0; i < end; ++i)
            {
                //***構成情報取得・設定***
                CFolderFileListData file_info = ListData[i];//行情報

                // Each item keeps its list position and the data object that the selection,
                // drawing and double-click handlers read.
                FBSPROP0231_ListViewItem item = new FBSPROP0231_ListViewItem(i, file_info);

                item.ToolTipText = file_info.FilePath;
                // Paths longer than 1000 characters are cut to 1000 characters plus an ellipsis in
                // the tooltip.
                if (1000 < file_info.FilePath.Length)
                {
                    item.ToolTipText = file_info.FilePath.Substring(0, 1000) + "…";
                }

                // The item is added before Download, so Download receives a list view that already
                // holds it, along with the session and the shared image list.
                lvFileList2.Items.Add(item);
                item.Download(m_strSessionId, m_strTerminalAuthId, lvFileList2, imgFileLarge);
            }
        }

        /// <summary>
        /// リストビュー情報の作成
        /// </summary>
        /// <param name="ListViewOrg">リストビュー</param>
        void makeListViewInfo(ListView ListViewOrg)
        {
            ListViewOrg.ShowItemToolTips = true;
            ListViewOrg.FullRowSelect = true;
            ListViewOrg.GridLines = true;
            ListViewOrg.Sorting = System.Windows.Forms.SortOrder.Ascending;
            ListViewOrg.View = System.Windows.Forms.View.LargeIcon;
            // Fills the host panel exactly, at its top-left corner.
            ListViewOrg.Size = this.lstFileList.ClientSize;
            Point pt = new Point(0, 0);
            ListViewOrg.Location = pt;
            ListViewOrg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ListViewOrg.HideSelection = false;
            // With OwnerDraw on, Lv_OnDrawItem paints every item.
            ListViewOrg.OwnerDraw = true;

            // These columns matter only in Details view, which is never used, because the view is
            // LargeIcon.
            ColumnHeader columnHeader1 = new ColumnHeader();
            columnHeader1.Text = "名前";
            columnHeader1.Width = 100;

            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = "ファイルID";
            columnHeader2.Width = 100;

            ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = "タイプ";
            columnHeader3.Width = 10;

            ColumnHeader columnHeader4 = new ColumnHeader();
            columnHeader4.Text = "フォルダ/ファイルタイプ";
            columnHeader4.Width = 10;

            ColumnHeader columnHeader5 = new ColumnHeader();
            columnHeader5.Text = "ファイルパス";
            columnHeader5.Width = 100;

            ColumnHeader columnHeader6 = new ColumnHeader();
            columnHeader6.Text = "保存日時";
            columnHeader6.Width = 60;

            ColumnHeader columnHeader7 = new ColumnHeader();
            columnHeader7.Text = "インデックス";
            columnHeader7.Width = 60;

            ColumnHeader[] columnHeaderList1 = new ColumnHeader[7] { columnHeader1, columnHeader2, columnHeader3, columnHeader4,
            columnHeader5, columnHeader6 , columnHeader7};
            ListViewOrg.Columns.AddRange(columnHeaderList1);
            // Each list view is new, so every handler is attached exactly once per list view.
            ListViewOrg.ItemSelectionChanged += this.Lv_OnItemSelectionChanged;
            ListViewOrg.MouseDoubleClick += this.Lv_OnMouseDoubleClick;
            ListViewOrg.DrawItem += this.Lv_OnDrawItem;
        }

        /// <summary>
        /// リストビュー情報に送信値をセット
        /// </summary>
        /// <param name="SetData">セットする値</param>
        void SetSelectDatas(Object[] SetData)
        {
            // Stores the array reference itself; later changes to the caller's array show through
            // GetSelectDatas.
            ReturnData = SetData;
        }

        /// <summary>
        /// ファイルアイコン画像リストの再設定
        /// </summary>
        void sub_ResetFileLarge(ImageList FileLarge)
        {
            // Re-adds the 15 icons in the same order as the designer list, so each image index
            // keeps its meaning.
            FileLarge.Images.Clear();
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorage.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityArea.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolder.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolder.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSyncFolderRoot.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolder.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolder.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFile.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcel.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWord.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdf.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpoint.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovie.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSound.png")));
            FileLarge.Images.Add(new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImage.png")));
        }

        /// <summary>
        /// マイフォルダ・グループフォルダチェックボックス押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Prop0231CheckBox_Click(object sender, EventArgs e)
        {
            //取得・検索の必須入力値をチェック
            Sub_btnSearchEnabled();
        }

        /// <summary>
        /// 取得・検索ボタンのイベント
        /// </summary>
        /// <param name="lMode">更新実施モード(0:初期更新,1:ページング遷移)</param>
        unsafe void btnSearchExce(Int32 lMode)
        {
            // Comparing a Checked value with true gives the same result as testing Checked
            // directly.
            Boolean myBool = true;
            if (m_lstSearchList != null)
            {
                // Cleared for both new searches and paging requests.
                m_lstSearchList.Clear();
            }
            // Mode 0 rebuilds every request field from the controls. Mode 1 reuses the fields from
            // the last mode 0 call, so paging keeps the same criteria.
            if (0 == lMode)
            {
                m_nSearchResultCount = 0;
                bReFreshFlg = true;
                ShowProcessing("取得中");
                strTargetFolderId = null;//キャビネットID
                lSecretDisable = 1;
                lSyncRootDisable = 1;
                strKeyword = null; //検索キーワード
                strTag = null;      //検索タグ
                // Stays -1 when no branch below assigns it.
                lTargetFloder = -1; //検索対象（0:マイ＆グループフォルダ, 1:マイフォルダ, 2:グループフォルダ, 3:手動バックアップ, 4:契約者間同期フォルダ）
                // 検索対象①がチェックの場合
                if (rdbOnlinedir.Checked == myBool)
                {
                    //マイフォルダもグループフォルダを検索する場合
                    if (chkMyFolder.Checked == myBool && chkGroupFolder.Checked == myBool)
                    {
                        // Both boxes send no folder ID and kind 0. Only My sends the My Folder ID.
                        // Any other case sends the Group Folder ID.
                        strTargetFolderId = null;
                        lTargetFloder = 0;
                    }
                    //マイフォルダのみ検索する場合
                    else if (chkMyFolder.Checked == myBool)
                    {
                        strTargetFolderId = m_strMyFolderFileId;
                        lTargetFloder = 1;
                    }
                    //グループフォルダのみ検索する場合
                    else
                    {
                        strTargetFolderId = m_strGroupFolderFileId;
                        lTargetFloder = 2;
                    }
                }
                // 検索対象②がチェックの場合
                else if (rdbSecurityDir.Checked == myBool)
                {
                    // When the ID is missing, a fetch starts and the method returns with the
                    // overlay still shown and no search sent.
                    if (String.IsNullOrEmpty(m_strManualbackupFolderFileId))
                    {
                        //自身の手動バックアップフォルダIDが取得できていない場合、取得
                        m_GetManualbakupFolder = new FBSPROP0231_GetSelfManualbackupFolder();
                        m_GetManualbakupFolder.SessionId = m_strSessionId;
                        m_GetManualbakupFolder.TerminalAuthId = m_strTerminalAuthId;
                        // A login status of '0' gives Authority true; any other character gives
                        // false.
                        Byte authLoginData = (Byte)(Module1.getLoginStatus(CParam.m_p_cLoginData) == '0' ? 1 : 0);


                        m_GetManualbakupFolder.Authority = authLoginData == 0 ? false : true;
                        m_GetManualbakupFolder.AsyncRequestResultRetrieved
                         += GetManualbackupFolder_OnAsyncRequestResultRetrieved;
                        m_GetManualbakupFolder.AsyncRequest();
                        return;
                    }
                    // Only this branch sets lSecretDisable to 0.
                    strTargetFolderId = m_strManualbackupFolderFileId;
                    lSecretDisable = 0;
                    lTargetFloder = 3;
                }
                // 検索対象③がチェックの場合
                else if (rdbAgreementFolder.Checked == myBool)
                {
                    Int32 lCmbIdx;
                    lCmbIdx = cmbSoftFomat.SelectedIndex;
                    // The combo box index is used directly on m_lstContractDataList, so the combo
                    // box items must be in the same order as that list. Sub_btnSearchEnabled
                    // disables the search button while the index is -1.
                    strTargetFolderId = m_lstContractDataList[lCmbIdx].FileId;
                    lSyncRootDisable = 0;
                    lTargetFloder = 4;
                }
                Char[] trim_cut = new char[1];
                trim_cut[0] = ' ';
                // The keyword and tags are trimmed of ASCII spaces only. The tag text is split
                // into separate tags later, in Prop0231SerchList_Request.
                strKeyword = txtInputSearchName.Text.Trim(trim_cut);
                strTag = txtInputTag.Text.Trim(trim_cut);
            }
            else
            {
                // Paging only shows the overlay and keeps every criterion from the last new
                // search.
                bReFreshFlg = true;
                ShowProcessing("取得中");
            }
            // Sends the request with the offset currently held in lPageOffset.
            Prop0231SerchList_Request(lMode);
        }

        /// <summary>
        /// ページング遷移時の一覧取得処理
        /// </summary>
        /// <returns></returns>
        Int32 Sub_btnPagingClick()
        {
            //ファイル一覧の描画
            if (0 != lstFileList.Controls.Count)
            {
                // Removes the current page before requesting the next. Always returns 0.
                lstFileList.Controls.Clear();
            }
            btnSearchExce(1);
            return 0;
        }

        /// <summary>
        /// 遷移時のキャンセル処理
        /// </summary>
        void Prop0231Cancel()
        {
            // Only requests that are still busy are cancelled, and each gets its flag set.
            if (m_GetContractorList != null && m_GetContractorList.IsAsyncBusy())
            {
                bContractorCancelFlg = true;
                m_GetContractorList.AsyncCancel();
            }
            if (m_SearchList != null && m_SearchList.IsAsyncBusy())
            {
                bSearchCancelFlg = true;
                m_SearchList.AsyncCancel();
            }
        }

        /// <summary>
        /// 選択ファイルが登録済みかを確認
        /// </summary>
        /// <param name="strCheckFileId">ファイルID</param>
        /// <returns>true:未登録のファイル false:登録済みのファイル</returns>
        Boolean Sub_RepeatedCheck(String strCheckFileId)
        {
            // Returns true when no registered entry has this file ID. A null list also gives true.
            // For example, with registered IDs A and B, checking "B" returns false.
            Boolean bRtn = true;
            Int32 end = 0;

            List<CEmployeeRelationFile> RegFileList = m_RegFileList;
            if (null != RegFileList)
            {
                end = RegFileList.Count;
            }
            for (Int32 i = 0; i < end; ++i)
            {
                // Compares with string equality and stops at the first match.
                if (m_RegFileList[i].FileId == strCheckFileId)
                {
                    bRtn = false;
                    break;
                }
            }

            return bRtn;
        }

        void VELRINIXProp0231_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs whenever the form closes. It sets the closing flag and cancels any request
            // still running.
            bProp0231CancelFlg = true;
            Prop0231Cancel();
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(Boolean A_0)
        {
            // Managed cleanup, releaseResources(), runs only on an explicit Dispose. The base class is disposed
            // even if releaseResources throws.
            if (A_0)
            {
                try
                {
                    releaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // A call with false, as from a finalizer, passes straight to the base class
                // without running releaseResources.
                base.Dispose(false);
            }
        }
    }
}
