/*
 * Shows one folder or file entry as a list view item. The constructor fills the sub-items from the
 * CFolderFileListData and picks a default image index. Download later stores the session, the
 * target list view and the image list, then starts one of three asynchronous requests, chosen by
 * the entry's data. Each request object reports back through its OnAsyncRequestResultRetrieved
 * event, and all three handlers pass the result to OnRequestCompleted. That method checks that the
 * target form still exists, raises VELRINIXMessage for failures and, on success, appends the
 * decoded image to the shared image list and points ImageIndex at it. Download must run before any
 * result arrives, because OnRequestCompleted returns false while the list view and image list
 * fields are null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX {
	public class FBSPROP0231_ListViewItem : ListViewItem {
		/// <summary>
		/// フォルダの情報
		/// </summary>
		private Bratadex.FolderFileListData.CFolderFileListData m_FolderFile;
		/// <summary>
		/// サムネイルのダウンロードスレッド
		/// </summary>
		private Bratadex.Http.VELRINIX.CInterfaceThumbUrlDownload m_DownloadThumb;
		/// <summary>
		/// ファイルのダウンロードスレッド
		/// </summary>
		private Bratadex.Http.VELRINIX.CInterfaceDownloadFile m_DownloadFile;
		/// <summary>
		/// セキュリティバックアップファイルのダウンロードスレッド
		/// </summary>
		private Bratadex.Http.VELRINIX.CInterfaceSecuritybackupDownload m_DownloadSecuritybackupFile;
		/// <summary>
		/// Set only by Download; OnRequestCompleted checks it and its form before it touches any
		/// image, so a result that arrives for a closed screen is dropped.
		/// </summary>
		private ListView m_lvTarget;
		/// <summary>
		/// Image list shared with the list view; each successful download appends one image, so its
		/// count grows with every completed request.
		/// </summary>
		private ImageList m_ilLarge;

		/// <summary>
		/// Session and terminal IDs are copied here by Download and handed to whichever request
		/// object it starts; a null or empty session ID makes each Download* method return false
		/// without sending anything.
		/// </summary>
		private string m_strSessionId = null;
		private string m_strTerminalAuthId = null;
		//--------------------------------------------------------------------
		/// <param name="FolderFile">フォルダ1つ分の情報</param>
		public FBSPROP0231_ListViewItem(int nIndex,Bratadex.FolderFileListData.CFolderFileListData FolderFile) {
			//----------------------------------------------------------------
			m_FolderFile = FolderFile;
			//----------------------------------------------------------------
			m_DownloadThumb = (new Bratadex.Http.VELRINIX.CInterfaceThumbUrlDownload());
			m_DownloadFile = (new Bratadex.Http.VELRINIX.CInterfaceDownloadFile());
			m_DownloadSecuritybackupFile = (new Bratadex.Http.VELRINIX.CInterfaceSecuritybackupDownload());
			//----------------------------------------------------------------
			m_DownloadThumb.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(DownloadThumbnail_OnAsyncRequestRetrieved);
			// All three request objects report through the same path, so a result from any of them
			// is handled the same way in OnRequestCompleted.
			m_DownloadFile.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(DownloadFile_OnAsyncRequestRetrieved);
			m_DownloadSecuritybackupFile.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(DownloadSecuritybackupFile_OnAsyncRequestRetrieved);
			//--------------------------------------------------------------------
			Text = "　\n　";
			//ListView
			//----------------------------------------------------------------
			String strName = m_FolderFile.Name;
			// Names longer than 7 characters are cut to their first 7 plus an ellipsis, so a
			// 10-character name becomes 8 characters in all; names of 7 or fewer stay whole.
			if( strName.Length > 7 ) {
				strName = String.Concat(m_FolderFile.Name.Substring(0,7), "…");//… 0x2026
			}
			// The order of these Add calls fixes the column positions: name, file ID, folder type,
			// file type, path, save time, then the padded index.
			SubItems.Add(strName);
			SubItems.Add(m_FolderFile.FileId);
			//----------------------------------------------------------------
			SubItems.Add(String.Format("{0}",m_FolderFile.FileFolderType));
			SubItems.Add(m_FolderFile.FileType);
			SubItems.Add(m_FolderFile.FilePath);
			SubItems.Add(m_FolderFile.SaveTime);
			// The index is zero-padded to four digits, so 5 becomes "0005"; values of 10000 or
			// more keep all their digits.
			String strFolderFileCount = String.Format("{0:D4}",nIndex);
			SubItems.Add(strFolderFileCount);
			//----------------------------------------------------------------
			int a = m_FolderFile.GetDefaultImageIndex();
			//----------------------------------------------------------------
			// セキュリティバックアップ
			if( m_FolderFile.FileFolderType!=1 &&
				m_FolderFile.FileFolderType!=3 ) {
				//------------------------------------------------------------
				//「セキュリティバックアップ」はダウンロードできないので不正な画像アイコンを設定してはならない
				if(a==14) {
					ImageIndex = 14;
				}else if(a==-1) {
					// A default index of -1 is replaced by 7 here, while 14 and every other value
					// become ImageIndex unchanged. This is the only effective difference from the
					// branch for types 1 and 3 below, which also passes -1 through.
					ImageIndex = 7;
				}else {
					//--------------------------------------------------------
					// 各フォルダアイコン　要素0-7
					ImageIndex = a;
				}
			} else {
				//------------------------------------------------------------
				// 各フォルダアイコン　要素0-7
				ImageIndex = a;
			}
		}
		//====================================================================
		//--------------------------------------------------------------------
		//イベント委譲定義
		public event Bratadex.Message.VELRINIXMessageHandler VELRINIXMessage;

		//--------------------------------------------------------------------
		/**
			FBSメッセージに委譲イベント・イベントの呼び出す
		@param[in] value1	イベント引数
		@return なし
		*/
		protected void raise_VELRINIXMessage(object value0, global::Bratadex.Message.CFBSMessageEventArgs value1) {
			// Copying the delegate to a local before the null check means that a handler removed
			// between the check and the call cannot leave a null to invoke.
			Bratadex.Message.VELRINIXMessageHandler handler = this.VELRINIXMessage;
			if(handler != null) {
				handler(value0, value1);
			}
		}

		/// <summary>
		/// Stores its arguments first, even when it then returns false, and picks the request by
		/// data. A non-empty ThumbUrl wins; otherwise a StorageFolder equal to "3"
		/// (case-insensitive) selects the security-backup request; anything else downloads by file
		/// ID. It returns whatever the chosen method returns, and the image itself is applied later
		/// in OnRequestCompleted.
		/// </summary>
		public bool Download(String strSessionId,String strTerminalAuthId,ListView lvTarget,ImageList ilLarge) {
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			m_ilLarge = ilLarge;
			m_lvTarget = lvTarget;
			//----------------------------------------------------------------
			if(m_FolderFile==null) {
				// The fields are already stored at this point, so a later direct call to one of
				// the Download* methods still sees the session and targets.
				return false;
			}
			//----------------------------------------------------------------
			if(!String.IsNullOrEmpty(m_FolderFile.ThumbUrl)) {
				//------------------------------------------------------------
				return DownloadThumbnail();
			}else if(String.Compare(m_FolderFile.StorageFolder,"3",true)==0) {
				//------------------------------------------------------------
				return DownloadSecuritybackupFile();
			} else {
				//------------------------------------------------------------
				return DownloadFile();
			}
		}

		/// <summary>
		/// Checks the session, the entry and the URL in that order and returns false at the first
		/// gap, without starting a request.
		/// </summary>
		public bool DownloadThumbnail() {
			//----------------------------------------------------------------
			// SessionId
			if (string.IsNullOrEmpty(m_strSessionId)) {
				return false;
			}
			//----------------------------------------------------------------
			if (m_FolderFile == null) {
				return false;
			}
			//----------------------------------------------------------------
			// URL
			if (string.IsNullOrEmpty(m_FolderFile.ThumbUrl)) {
				return false;
			}
			//----------------------------------------------------------------
			// ダウンロードスレッド起動
			m_DownloadThumb.SessionId = m_strSessionId;
			// The terminal ID is passed even when null or empty; only the session ID is checked.
			m_DownloadThumb.TerminalAuthId = m_strTerminalAuthId;
			//----------------------------------------------------------------
			//	4.	APサーバのURL[（CF013）＋（RG002）縮小画像・キャッシュ上限] 送信する
			m_DownloadThumb.ThumbUrl = m_FolderFile.ThumbUrl;
			//----------------------------------------------------------------
			// ダウンロードスレッド起動
			return m_DownloadThumb.AsyncRequest();
		}

		/// <summary>
		/// Same checks as DownloadThumbnail, but keyed on FileId; it asks for the Thumb image size,
		/// so OnRequestCompleted decodes the result as an image like the other two.
		/// </summary>
		public bool DownloadFile() {
			//----------------------------------------------------------------
			// SessionId
			if(string.IsNullOrEmpty(m_strSessionId)) {
				return false;
			}
			//----------------------------------------------------------------
			if(m_FolderFile==null) {
				return false;
			}
			//----------------------------------------------------------------
			// FileId
			if(string.IsNullOrEmpty(m_FolderFile.FileId)) {
				return false;
			}
			//----------------------------------------------------------------
			// ダウンロードスレッド起動
			m_DownloadFile.SessionId = m_strSessionId;
			m_DownloadFile.TerminalAuthId = m_strTerminalAuthId;
			//----------------------------------------------------------------
			//	4.	ファイルID[バックアップ管理テーブル．ファイルID]を送信する
			m_DownloadFile.FileId = m_FolderFile.FileId;
			m_DownloadFile.ImageSize = Bratadex.Http.VELRINIX.ImageSize.Thumb;
			//----------------------------------------------------------------
			// ダウンロードスレッド起動
			return m_DownloadFile.AsyncRequest();
		}
		/// <summary>
		/// Mirrors DownloadFile field for field, but goes through the security-backup request
		/// object, whose result reaches OnRequestCompleted through its own handler.
		/// </summary>
		public bool DownloadSecuritybackupFile() {
			//----------------------------------------------------------------
			// SessionId
			if (string.IsNullOrEmpty(m_strSessionId)) {
				return false;
			}
			//----------------------------------------------------------------
			if (m_FolderFile == null) {
				return false;
			}
			//----------------------------------------------------------------
			// FileId
			if (string.IsNullOrEmpty(m_FolderFile.FileId)) {
				return false;
			}
			//----------------------------------------------------------------
			// ダウンロードスレッド起動
			m_DownloadSecuritybackupFile.SessionId = m_strSessionId;
			m_DownloadSecuritybackupFile.TerminalAuthId = m_strTerminalAuthId;
			//----------------------------------------------------------------
			//	4.	ファイルID[バックアップ管理テーブル．ファイルID]を送信する
			m_DownloadSecuritybackupFile.FileId = m_FolderFile.FileId;
			m_DownloadSecuritybackupFile.ImageSize = Bratadex.Http.VELRINIX.ImageSize.Thumb;
			//----------------------------------------------------------------
			// ダウンロードスレッド起動
			return m_DownloadSecuritybackupFile.AsyncRequest();
		}
		/// <summary>
		/// Runs for every result from the three request objects. It returns false without any
		/// message when the list view, its form or the image list is missing or disposed. Otherwise
		/// a failed transport raises one message, a non-200 status raises at most one message, and
		/// only a 200 response changes ImageIndex.
		/// </summary>
		public virtual bool OnRequestCompleted(Bratadex.Http.CRequestResult rr) {
			//----------------------------------------------------------------
			if(m_lvTarget == null) {
				return false;
			}
			if(m_lvTarget.IsDisposed) {
				return false;
			}
			if(m_lvTarget.FindForm() == null) {
				return false;
			}
			if(m_lvTarget.FindForm().IsDisposed) {
				return false;
			}
			if(m_ilLarge == null) {
				return false;
			}
			//----------------------------------------------------------------
			// 通信失敗 通信が実施できない場合
			if(rr.RequestStatus != Bratadex.Http.RequestStatus.Success) {
				// A 401 whose status description is exactly "Trust Failure" (case-sensitive
				// compare) gets its own message code; any other transport failure gets the generic
				// code below.
				if(rr.ResponseStatusCode == 401
					&&string.Compare(rr.ResponseStatusDescription,"Trust Failure",false)==0) {
					//------------------------------------------------------------
					Bratadex.Message.CFBSMessageEventArgs e = new Bratadex.Message.CFBSMessageEventArgs(@"FBSPROP0231_ListViewItem.cpp",189,Bratadex.VELRINIXMessageCode.MEPCZ126,null);
					raise_VELRINIXMessage(this,e);
					return false;
				}
				//--------------------------------------------------------
				Bratadex.Message.CFBSMessageEventArgs e0 = new Bratadex.Message.CFBSMessageEventArgs(@"FBSPROP0231_ListViewItem.cpp",198,Bratadex.VELRINIXMessageCode.MEPCZ903,null);
				raise_VELRINIXMessage(this,e0);
				return false;
			}
			//----------------------------------------------------------------
			// 通信が成功し、明確な応答が返ってきた場合
			if(rr.ResponseStatusCode != 200) {
				// The status and the error code from the header are mapped to a message code. A
				// code of 0 raises no message, but the result still counts as failed and the image
				// is left as it was.
				int nErrorCode = global::Module1.getErrorCode(rr.ResponseHeader);
				Bratadex.VELRINIXMessageCode ee = global::Module1.getResponseMessageCode(rr.ResponseStatusCode,nErrorCode);
				if(ee!=0) {
					Bratadex.Message.CFBSMessageEventArgs e = new Bratadex.Message.CFBSMessageEventArgs(@"FBSPROP0231_ListViewItem.cpp",212,ee,null);
					raise_VELRINIXMessage(this,e);
				}
				//--------------------------------------------------------
				return false;
			}
			//----------------------------------------------------------------
			object strContentType = rr.ResponseHeader["content-type"];
			// A null body sets image index 7, not the default index chosen in the constructor.
			List<byte> aryByteData = rr.ByteData;
			if(aryByteData != null) {
				System.Drawing.ImageConverter imageconverter = new System.Drawing.ImageConverter();
				Image img;
				byte[] imgdata = aryByteData.ToArray();
				// ImageConverter decodes the raw bytes into an Image; bytes that are not a
				// readable image make the conversion throw, and the exception leaves this method.
				img = (Image) imageconverter.ConvertFrom(imgdata);
				// The new image goes to the end of the shared list, so Count - 1 is its index;
				// with 9 images already present, the item gets index 9.
				m_ilLarge.Images.Add(img);
				//指定のイメージ リスト内の画像のインデックスとして、アイテムによって使用される画像を取得または設定します
				ImageIndex = m_ilLarge.Images.Count - 1;
			}else {
				ImageIndex = 7;
			}
			//----------------------------------------------------------------
			return true;
		}
		/// <summary>
		/// The three handlers differ only in their source, and each ignores the value that
		/// OnRequestCompleted returns.
		/// </summary>
		private void DownloadThumbnail_OnAsyncRequestRetrieved(Object sender,Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e) {
			OnRequestCompleted(e.RequestResult);
		}
		private void DownloadFile_OnAsyncRequestRetrieved(Object sender,Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e) {
			OnRequestCompleted(e.RequestResult);
		}
		private void DownloadSecuritybackupFile_OnAsyncRequestRetrieved(Object sender, Bratadex.Http.Thread.CRequestResultRetrievedEventArgs e) {
			OnRequestCompleted(e.RequestResult);
		}
		//--------------------------------------------------------------------
		public Bratadex.FolderFileListData.CFolderFileListData FolderFile {
			get {
				return m_FolderFile;
			}
		}
	}
}
