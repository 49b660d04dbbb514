/*
 * Builds the icon list view used for folder and file listings, along with the items that fill it.
 * FBSPROP0230_ListView uses large-icon view and orders items with FBSPROP230Sort by the
 * zero-padded index that each item keeps in its last sub-item. Each FBSPROP0230_ListViewItem holds
 * a CFolderFileListData and shows a shortened name and a default icon. Download stores the
 * session, target list view and image list, then starts one of three asynchronous requests:
 * thumbnail URL, security backup file or ordinary file. When a request finishes,
 * OnRequestCompleted either adds the returned picture to that image list and points the item at
 * it, or raises VELRINIXMessage with an error code.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Resources;
using Bratadex;
using Bratadex.EventArgs;
using Bratadex.Message;
using System.Collections.Generic;
using Microsoft.Win32;
using SHDocVw;
using Bratadex.Http;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using Bratadex.FolderFileListData;

namespace VELRINIX
{
    public class FBSPROP0230_ListView : Bratadex.Ctrl.CDoubleBufferedListView
    {
        /// <summary>
        /// An Upper list allows only one selected item, and any other value allows several.
        /// </summary>
        private ListViewItemFor m_enumListViewItemFor;

        public FBSPROP0230_ListView(ListViewItemFor enumItemFor, ImageList ilLargeImageList)
        {
            bool bCalled = false;
            try
            {
                m_enumListViewItemFor = enumItemFor;
                // Item ImageIndex values are positions in this image list.
                this.LargeImageList = ilLargeImageList;
                this.Sorting = SortOrder.None;
                this.View = View.LargeIcon;
                // ソート順はインデックス昇順
                this.ListViewItemSorter = new FBSPROP230Sort();

                if (m_enumListViewItemFor == ListViewItemFor.Upper)
                {
                    this.MultiSelect = false;
                }
                else
                {
                    this.MultiSelect = true;
                }

                this.ShowItemToolTips = true;
                // Sorting is switched to ascending only after the comparer has been assigned.
                this.Sorting = SortOrder.Ascending;
                this.View = View.LargeIcon;
                this.BorderStyle = BorderStyle.None;
                // HideSelection false keeps the selection highlighted when the list loses focus.
                this.HideSelection = false;

                // カラムの追加
                ColumnHeader[] chcolums = new ColumnHeader[7];
                chcolums[0] = new ColumnHeader();
                chcolums[0].Text = "名前";
                chcolums[0].Width = 100;
                chcolums[1] = new ColumnHeader();
                chcolums[1].Text = "ファイルID";
                chcolums[1].Width = 100;
                chcolums[2] = new ColumnHeader();
                chcolums[2].Text = "タイプ";
                chcolums[2].Width = 10;
                chcolums[3] = new ColumnHeader();
                chcolums[3].Text = "フォルダ/ファイルタイプ";
                chcolums[3].Width = 10;
                chcolums[4] = new ColumnHeader();
                chcolums[4].Text = "ファイルパス";  
                chcolums[4].Width = 100;
                chcolums[5] = new ColumnHeader();
                chcolums[5].Text = "保存日時";
                chcolums[5].Width = 60;
                chcolums[6] = new ColumnHeader();
                chcolums[6].Text = "インデックス";
                chcolums[6].Width = 60;
                // Seven columns are added, but LargeIcon view does not display column headers.
                this.Columns.AddRange(chcolums);
                bCalled = true;
            }
            finally
            {
                if (!bCalled)
                {
                    base.Dispose(true);
                }
            }
        }

        public ListViewItemFor ItemFor
        {
            get
            {
                return m_enumListViewItemFor;
            }
            set
            {
                m_enumListViewItemFor = value;
            }
        }
    }

    /// <summary>
    /// Orders items by the text of SubItems[7], the four-digit index that both item constructors
    /// write last, so "0012" sorts before "0120". The zero padding keeps text order equal to
    /// numeric order for indexes 0 to 9999. Both arguments must be ListViewItems with at least
    /// eight sub-items, or the cast or the index throws.
    /// </summary>
    public class FBSPROP230Sort : IComparer
    {
        public int Compare(object x, object y)
        {
            ListViewItem   lvI1 = (ListViewItem)x;
            ListViewItem   lvI2 = (ListViewItem)y;
            string strI1 = lvI1.SubItems[7].Text;
            string strI2 = lvI2.SubItems[7].Text;
            return string.Compare(strI1, strI2);
        }

    }


	public class FBSPROP0230_ListViewItem : ListViewItem
	{
        /// <summary>
		/// イベントハンドラの定義
		/// </summary>
		public event VELRINIXMessageHandler         VELRINIXMessage;

		private CFolderFileListData m_FolderFile;								// フォルダ/ファイル情報
		private CInterfaceThumbUrlDownload m_DownloadThumb;						// サムネイルダウンロード
		private CInterfaceDownloadFile m_DownloadFile;							// ファイルダウンロード
		private CInterfaceSecuritybackupDownload m_DownloadSecuritybackupFile;	// セキュリティバックアップダウンロード
		/// <summary>
		/// The list view, image list and IDs below stay empty until Download stores them, and
		/// OnRequestCompleted returns false without the list view and image list.
		/// </summary>
		private ListView m_lvTarget;											// 表示先リストビュー
		private ImageList m_ilLarge;											// イメージリスト
		private string m_strSessionId;											// セッションID
		private string m_strTerminalAuthId;										// 端末認証ID

		
        /// <summary>
        /// Builds an item from loose values with no downloaders attached. Both name sub-items hold
        /// the full name, and the path and save time are left empty.
        /// </summary>
        public  FBSPROP0230_ListViewItem(System.Int32 nIndex, 
										 System.Int32 nFileFolderType, 
										 string strName,
                                         System.Int32 nImageIndex
										 )
        {
			// 名前の長さを制限する
			string strShortName;
			// Names over seven characters are cut to seven plus an ellipsis, with the full name
			// moved to the tooltip, e.g. "ABCDEFGHIJ" shows "ABCDEFG…". Shorter names show in full
			// with an empty tooltip.
			if(strName.Length > 7)
			{
				strShortName = strName.Substring(0,7) + "…";
				this.ToolTipText = strName;
			}
			else
			{
				strShortName = strName;
				this.ToolTipText = "";
			}
		

			// Text holds only full-width spaces and a line break, and the name itself lives in the
			// sub-items.
			this.Text = "　\n　";

			this.SubItems.Add( strShortName );
			this.SubItems.Add( strName );
			string strFolderFileType = Convert.ToString(nFileFolderType);
			this.SubItems.Add(strFolderFileType);
		
			this.SubItems.Add( strName );
			this.SubItems.Add( "" );
			this.SubItems.Add( "" ); 
			// D4 pads the index, e.g. 12 becomes "0012", and this becomes SubItems[7], which the
			// comparer sorts on.
			string strIndex = String.Format("{0:D4}", nIndex);
			this.SubItems.Add( strIndex );

			this.ImageIndex = nImageIndex;
		
			m_FolderFile = new CFolderFileListData(nFileFolderType, strFolderFileType, strName);
		}

        /// <summary>
        /// Builds an item from folder/file data and creates its three downloaders, each wired
        /// through its own handler to OnRequestCompleted.
        /// </summary>
        public FBSPROP0230_ListViewItem(Int32 nIndex, CFolderFileListData FolderFile)
		{
			m_FolderFile = FolderFile;
			m_DownloadThumb = new CInterfaceThumbUrlDownload();
			m_DownloadFile = new CInterfaceDownloadFile();
			m_DownloadSecuritybackupFile = new CInterfaceSecuritybackupDownload();

			// リクエスト完了イベントの初期化
			m_DownloadThumb.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(DownloadThumbnail_OnAsyncRequestRetrieved);
			m_DownloadFile.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(DownloadFile_OnAsyncRequestRetrieved);
			m_DownloadSecuritybackupFile.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(DownloadSecuritybackupFile_OnAsyncRequestRetrieved);

			int nDefaultImageIndex ;
			
			// 名前の長さを制限する
			string strShortName;
			if (FolderFile.Name.Length > 7)
			{
				strShortName = FolderFile.Name.Substring(0, 7) + "…";
				ToolTipText = FolderFile.Name;
			}
			else
			{
				strShortName = FolderFile.Name;
				ToolTipText = "";
			}

			Text = "　\n　";

			// After Text, the sub-items are in this order: short name, file ID, folder/file type,
			// file type, path, save time, index.
			SubItems.Add(strShortName);
			SubItems.Add(FolderFile.FileId);
			string strFileFolderType = Convert.ToString(FolderFile.FileFolderType);
			SubItems.Add(strFileFolderType);
			SubItems.Add(FolderFile.FileType);
			SubItems.Add(FolderFile.FilePath);
			SubItems.Add(FolderFile.SaveTime);
			string strIndex = String.Format("{0:D4}", nIndex);
			SubItems.Add(strIndex);

			// ファイルタイプ毎に区分してデフォルトのイメージインデックスを貼り付ける
			nDefaultImageIndex = FolderFile.GetDefaultImageIndex();

			// For types other than 1 and 3, the default icon is adjusted: 14 stays 14, -1 (unknown
			// format) becomes 7, and any other value is used as is. Types 1 and 3 take the default
			// unchanged.
			if (FolderFile.FileFolderType != 1 && FolderFile.FileFolderType != 3)
			{
				if (nDefaultImageIndex == 14)
				{
					// バックアップ系のファイルは顔有りファイル用のアイコンを使用する
					ImageIndex = 14;
				}
				else if (nDefaultImageIndex == -1)
				{
					// 未知のファイル形式は
					ImageIndex = 7;		// いったんログのファイルイメージで
				}
				else
				{
					ImageIndex = nDefaultImageIndex;
				}
			}
			else
			{
				ImageIndex = nDefaultImageIndex;
			}
		}

		/// <summary>
		/// イベントの発行
		/// </summary>
		protected void raise_VELRINIXMessage(object sender, CFBSMessageEventArgs e)
		{
			// The delegate is copied to a local so that a handler removed between the null check
			// and the call cannot cause a null reference.
			VELRINIXMessageHandler handler = VELRINIXMessage;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// ダウンロード
		/// </summary>
		/// <returns></returns>
		public bool Download(string strSessionId,
                             string strTerminalAuthId,
							 ListView lvTarget,                 
                             ImageList ilLarge)
		{
			// 各値を格納
            m_strSessionId = strSessionId;
            // These values are stored before the null check, so OnRequestCompleted has the target
            // list view and image list when the response arrives.
            m_strTerminalAuthId = strTerminalAuthId;
			m_ilLarge = ilLarge;
			m_lvTarget = lvTarget;

			bool bresult;

			if (m_FolderFile == null)
			{
				return false;
			}

			// アイコンをダウンロードしてくるタイプのやつを除外
			if (!string.IsNullOrEmpty(m_FolderFile.ThumbUrl))
			{
				// A thumbnail URL takes priority. Only without one does StorageFolder decide: "3",
				// compared case-insensitively, selects the security backup request, and anything
				// else selects the plain file request.
				bresult = DownloadThumbnail();
			}
			else if (string.Compare(m_FolderFile.StorageFolder, "3", true) == 0)
			{
				bresult = DownloadSecuritybackupFile();
			}
			else
			{
				bresult = DownloadFile();
			}
			// The returned value is the result of starting the request; the image itself is
			// applied later in OnRequestCompleted.
			return bresult;
		}
		/// <summary>
		/// サムネイルファイルのダウンロード
		/// </summary>
		/// <returns></returns>
		public bool DownloadThumbnail()
		{
			// URLの検査
			if ( string.IsNullOrEmpty(m_strSessionId) )
			{
				// セッションIDが無い
				return false;
			}
			if (m_FolderFile == null)
			{
				return false;
			}
            if (string.IsNullOrEmpty(m_FolderFile.ThumbUrl))
			{
				// サムネイルファイルのURLがない
				return false;
			}

			//サムネイルファイルのダウンロード
            m_DownloadThumb.SessionId = m_strSessionId;
            // The thumbnail request is addressed by URL, while the two file requests below use the
            // file ID.
            m_DownloadThumb.TerminalAuthId = m_strTerminalAuthId;
            m_DownloadThumb.ThumbUrl = m_FolderFile.ThumbUrl;

			// HTTPヘッダシートの作成
			return m_DownloadThumb.AsyncRequest();
		}

        /// <summary>
        /// ファイルのダウンロード
        /// </summary>
        /// <returns></returns>
        public bool DownloadFile()
        {
            // URLの検査
            if (string.IsNullOrEmpty(m_strSessionId))
            {
                // セッションIDが無い
                return false;
            }
			if (m_FolderFile == null)
			{
				return false;
			}
			if (string.IsNullOrEmpty(m_FolderFile.FileId) )
			{
				// ファイルIDがない
				return false;
			}

			//サムネイルファイルのダウンロード
			m_DownloadFile.SessionId = m_strSessionId;
			m_DownloadFile.TerminalAuthId = m_strTerminalAuthId;
			m_DownloadFile.FileId = m_FolderFile.FileId;
			// A thumbnail-size image is requested rather than the full file.
			m_DownloadFile.ImageSize = ImageSize.Thumb;

			// HTTPヘッダシートの作成
			return m_DownloadFile.AsyncRequest();
		}

		/// <summary>
		/// セキュリティバックアップサムネイルファイルのダウンロード
		/// </summary>
		/// <returns></returns>
		public bool DownloadSecuritybackupFile()
		{
			// URLの検査
			if (string.IsNullOrEmpty(m_strSessionId))
			{
				// セッションIDが無い
				return false;
			}
			if (m_FolderFile == null)
			{
				return false;
			}
			if (string.IsNullOrEmpty(m_FolderFile.FileId))
			{
				// ファイルIDがない
				return false;
			}

			// セキュリティバックアップサムネイルファイルのダウンロード
			m_DownloadSecuritybackupFile.SessionId = m_strSessionId;
			m_DownloadSecuritybackupFile.TerminalAuthId = m_strTerminalAuthId;
			m_DownloadSecuritybackupFile.FileId = m_FolderFile.FileId;
			m_DownloadSecuritybackupFile.ImageSize = ImageSize.Thumb;

			// HTTPヘッダシートの作成
			return m_DownloadSecuritybackupFile.AsyncRequest();
		}

		/// <summary>
		/// リクエスト完了
		/// </summary>
		/// <param name="rr"></param>
		/// <returns></returns>
		public virtual bool OnRequestCompleted (CRequestResult rr)
		{
			// Each check returns false without touching the item when the list view, its form or
			// the image list is missing or disposed, so a response that arrives after the screen
			// has closed is dropped.
			if (m_lvTarget == null)
			{
				return false;
			}
			if(m_lvTarget.IsDisposed)
			{
				return false;
			}
			if(m_lvTarget.FindForm() == null)
			{
				return false;
			}
			if(m_lvTarget.FindForm().IsDisposed)
			{
				return false;
			}
			if(m_ilLarge == null)
			{
				return false;
			}

			// FBSへのリクエストが失敗した場合
			if (rr.RequestStatus != RequestStatus.Success)
			{
				// トラストモデルエラー
				if(rr.ResponseStatusCode == 401	&& string.Compare(rr.ResponseStatusDescription, "Trust Failure",false) == 0)
				{
					// トラストエラー表示
					CFBSMessageEventArgs fmeTrustErrorInfo = new CFBSMessageEventArgs("FBSPROP0230_ListViewItem.cpp", 227, VELRINIXMessageCode.MEPCZ126, null); 
					// A 401 whose description is exactly "Trust Failure" (case-sensitive) is
					// reported as MEPCZ126. Every other failed request falls through to MEPCZ903.
					raise_VELRINIXMessage(this, fmeTrustErrorInfo);
					return false;
				}

				// リクエスト失敗メッセージ表示
				CFBSMessageEventArgs fmeConnectErrorInfo = new CFBSMessageEventArgs("FBSPROP0230_ListViewItem.cpp", 236, VELRINIXMessageCode.MEPCZ903, null); 
				raise_VELRINIXMessage(this, fmeConnectErrorInfo);
				return false;
			}
			// ステータスコードが200以外
			if (rr.ResponseStatusCode != 200)
			{
				// レスポンスヘッダからの画面ロック区分の取得
				int nScreenLockKind;
				// A non-200 reply is mapped to a message code from the status code and the screen
				// lock kind in the response headers. A code of 0 reports nothing, but false is
				// still returned.
				nScreenLockKind = ErrorCodeEtc.GetScreenLockKind(rr.ResponseHeader);

				// MEMCODE エラーコード取得
				VELRINIXMessageCode enumCode = ErrorCodeEtc.GetErrorMessageCode(rr.ResponseStatusCode, nScreenLockKind);

				// エラーが発生した場合だけ
				if (enumCode != 0)
				{
					// エラー通知処理
					CFBSMessageEventArgs fmeHttpErrorInfo = new CFBSMessageEventArgs("FBSPROP0230_ListViewItem.cpp", 250, enumCode, null);
					raise_VELRINIXMessage(this, fmeHttpErrorInfo);
				}
				return false;
			}

			List<Byte> lst = rr.ByteData;
			Image imgPhoto = null;
			if(lst != null)
			{
				// BYTE配列をビットイメージに変換
				ImageConverter cv = new ImageConverter();
				// The returned bytes are decoded as an image and appended to the image list, so
				// the item points at the last slot, e.g. 15 images gives index 14.
				byte[] ary = lst.ToArray();
				imgPhoto = cv.ConvertFrom(ary) as Image;		
				// イメージリストに追加
				m_ilLarge.Images.Add(imgPhoto);
				// イメージのインデックスを取得
				ImageIndex = m_ilLarge.Images.Count - 1;
			}
			else
			{
				// With no byte data, the item falls back to image 7, the same index used for
				// unknown file types.
				ImageIndex = 7;
			}
			return true;
        }

        private void DownloadThumbnail_OnAsyncRequestRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // All three handlers ignore the bool result of OnRequestCompleted.
            OnRequestCompleted(e.RequestResult);
        }

        private void DownloadFile_OnAsyncRequestRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            OnRequestCompleted(e.RequestResult);
        }

		private void DownloadSecuritybackupFile_OnAsyncRequestRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			OnRequestCompleted(e.RequestResult);
		}

        /// <summary>
	    /// プロパティ
        /// </summary>
        public CFolderFileListData FolderFile
        {
            get
            {
                return m_FolderFile;
            }
        }
		
	}
}
