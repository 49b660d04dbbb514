/*
 * Shows a modal details window for one stored file: preview image, name, type, size, save time,
 * location, tags, auto-delete date and status badges. Show1 stores the session, terminal auth id,
 * file id and path, and marks the file as a security file when the path holds one of three folder
 * markers. It then opens the dialog, and the Load handler starts fetching. Normal files need one
 * info request. Security files first fetch a folder list to map account ids to login ids, then
 * request the backup file's info and rewrite its server path. Each asynchronous reply either fills
 * the controls through DisplayValue or shows a message and hides the loading indicators.
 */
using Bratadex;
using Bratadex.Ctrl;
using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// A form whose fields are written by Show1 before the dialog opens and read by the request
	/// methods and result handlers afterwards, so Show1 must come before anything else on an
	/// instance.
	/// </summary>
	public class FBSPROP0300 : VELRINIXExForm
	{
		private Label lblAutoDeleteDate;
		private Label lblAutoDeleteDateTitle;
		private PictureBox picImageLoading;
		private Label lblImageLoading;
		private PictureBox picTagLoading;
		private Label lblTagLoading;
		private PictureBox picViewOnlyBadge;
		private PictureBox picAutoDeleteBadge;
		private PictureBox picShareBadge;
		private PictureBox picAttachedFileBadge;
		private Label lblFileSize;
		private Label lblFileSizeTitle;
		private Label lblFileType;
		private Label lblFileTypeTitle;
		private PictureBox picFile;
		private CDragableTextBox lblFilePathValue;
		private Label lblFilePath;
		private CDragableTextBox lblTagValue;
		private Label lblTag;
		private Label lblSaveTime;
		private Label lblFilePathTitle;
		private Label lblTagTitle;
		private Label lblSaveTimeTitle;
		private CDragableTextBox lblFileNameValue;
		private Label lblFileName;
		private Label lblFileNameTitle;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private string m_strFileId;
		/// <summary>
		/// Path passed to Show1, used only to decide m_bSecurityFile; the path actually displayed
		/// comes from the server response.
		/// </summary>
		private string m_strFilePath;
		/// <summary>
		/// Chooses the request chain in GetFileDetail: true sends the folder-list then backup-info
		/// requests, false sends the plain file-info request. Show1 only ever sets it to true, so
		/// on a reused instance it stays true once set.
		/// </summary>
		private bool m_bSecurityFile;
		/// <summary>
		/// Each of these four request clients raises OnAsyncRequestResultRetrieved, which the
		/// constructor wires to the matching handler below; the handlers run when a reply arrives,
		/// not when AsyncRequest returns.
		/// </summary>
		private CInterfaceThumbUrlDownload m_ThumbUrlDownload;
		private CInterfaceGetFileInfo m_GetFileInfo;
		private CInterfaceGetSecuritybackupFileInfo m_GetSecuritybackupFileInfo;
		private CInterfaceGetSecurityFileFolderList m_GetSecurityFileFolderList;
		/// <summary>
		/// Account id to login id map, filled by the folder-list handler and read by the
		/// backup-info handler to name the folder owner of the file; duplicate account ids keep the
		/// first login id seen.
		/// </summary>
		private Dictionary<string, string> m_dicAccount;
		/// <summary>
		/// Only disposed in Dispose1 when non-null.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Returns false without showing anything when the session id or file id is null or empty;
		/// otherwise blocks in ShowDialog until the window closes and then returns true, whatever
		/// the fetch results were.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Show1(string strSessionId, string strTerminalAuthId, string strFileId, string strFilePath)
		{
			if (string.IsNullOrEmpty(strSessionId))
				return false;
			if (string.IsNullOrEmpty(strFileId))
				return false;
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			m_strFileId = strFileId;
			m_strFilePath = strFilePath;
			// Any one of the three markers found anywhere in the path (IndexOf, not a prefix test)
			// switches to the security-file request chain.
			if (!string.IsNullOrEmpty(strFilePath)) {
				if (m_strFilePath.IndexOf("//セキュリティフォルダ") != -1)
					m_bSecurityFile = true;
				if (m_strFilePath.IndexOf("//手動バックアップ") != -1)
					m_bSecurityFile = true;
				if (m_strFilePath.IndexOf("//自動バックアップ") != -1)
					m_bSecurityFile = true;
			}
			// The Load event fires inside ShowDialog, so the fields above must already be set when
			// Form_OnLoad sends its request.
			base.ShowDialog();
			return true;
		}

		/// <summary>
		/// Turns a server path under "//セキュリティフォルダ" into the path shown to the user; any path not
		/// starting with that prefix is returned unchanged. For the manual-backup branch with
		/// authority '0' and matching account ids, "//セキュリティフォルダ/【手動バックアップ】/管理者フォルダ/x" with login
		/// id u1 becomes "//手動バックアップ/管理者フォルダ(u1)/x". When the account ids differ, the file owner's
		/// login id goes into the 利用者フォルダ name instead. Any other authority uses the caller's own
		/// login id.
		/// </summary>
		public string ComposeClientFilePath(char cLoginDataAuthority, string strLoginDataLoginId, string strLoginDataAccountId, string strFileDataLoginId, string strFileDataAccountId, string strFilePath)
		{
			string strClientFilePath = null;
			// Prefix test: IndexOf must be exactly 0, so the marker appearing later in the path
			// does not count.
			if (strFilePath.IndexOf("//セキュリティフォルダ") != 0)
				return strFilePath;
			if (strFilePath.IndexOf("//セキュリティフォルダ/【手動バックアップ】") == 0) {
				if (cLoginDataAuthority == '0') {
					// Ordinal, case-sensitive comparison (ignoreCase false) of the logged-in
					// account id against the account id that owns the file.
					if (string.Compare(strLoginDataAccountId, strFileDataAccountId, false) == 0)
						strClientFilePath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/管理者フォルダ", "//手動バックアップ/管理者フォルダ(" + strLoginDataLoginId + ")");
					else
						strClientFilePath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ", "//手動バックアップ/利用者フォルダ(" + strFileDataLoginId + ")");
				} else
					strClientFilePath = strFilePath.Replace("//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ", "//手動バックアップ/利用者フォルダ(" + strLoginDataLoginId + ")");
			} else {
				// Branch for security paths outside the manual-backup subfolder. With authority
				// '0', the whole "//セキュリティフォルダ" prefix becomes an auto-backup folder named after
				// the admin's own login id or the file owner's; any other authority only swaps the
				// prefix, e.g. "//セキュリティフォルダ/f/x" becomes "//自動バックアップ/f/x".
				if (strFilePath.IndexOf("//自動バックアップ") != 0) {
					if (cLoginDataAuthority == '0') {
						if (string.Compare(strLoginDataAccountId, strFileDataAccountId, false) == 0)
							strClientFilePath = strFilePath.Replace("//セキュリティフォルダ", "//自動バックアップ/管理者フォルダ(" + strLoginDataLoginId + ")");
						else
							strClientFilePath = strFilePath.Replace("//セキュリティフォルダ", "//自動バックアップ/利用者フォルダ(" + strFileDataLoginId + ")");
					} else
						strClientFilePath = strFilePath.Replace("//セキュリティフォルダ", "//自動バックアップ");
				}
			}
			return strClientFilePath;
		}

		/// <summary>
		/// Builds the id-based path that matches ComposeClientFilePath, deciding on strFilePath but
		/// rewriting strFileIdPath; a path outside the security prefix returns strFileIdPath
		/// unchanged. In the manual branch the first two segments are swapped for one virtual root,
		/// e.g. "//A/B/C/rest" becomes "//virtualManualbackupfolder/C/rest". In the auto branch
		/// "//A/rest" becomes "//virtualAutobackupfolder/A/rest", but only for authority '0'. Other
		/// authorities get null there.
		/// </summary>
		public string ComposeClientFileIdPath(char cLoginDataAuthority, string strLoginDataLoginId, string strLoginDataAccountId, string strFileDataLoginId, string strFileDataAccountId, string strFilePath, string strFileIdPath)
		{
			string strClientFileIdPath = null;
			if (strFilePath.IndexOf("//セキュリティフォルダ") != 0)
				return strFileIdPath;
			if (strFilePath.IndexOf("//セキュリティフォルダ/【手動バックアップ】") == 0) {
				if (cLoginDataAuthority == '0') {
					if (string.Compare(strLoginDataAccountId, strFileDataAccountId, false) == 0)
						strClientFileIdPath = Regex.Replace(strFileIdPath, @"^//[^/]+/[^/]+/([^/]+)", @"//virtualManualbackupfolder/$1");
					else
						strClientFileIdPath = Regex.Replace(strFileIdPath, @"^//[^/]+/[^/]+/([^/]+)", @"//virtualManualbackupfolder/$1");
				} else
					strClientFileIdPath = Regex.Replace(strFileIdPath, @"^//[^/]+/[^/]+/([^/]+)", @"//virtualManualbackupfolder/$1");
			} else if (strFilePath.IndexOf("//自動バックアップ") != 0) {
				if (cLoginDataAuthority == '0') {
					if (string.Compare(strLoginDataAccountId, strFileDataAccountId, false) == 0)
						strClientFileIdPath = Regex.Replace(strFileIdPath, @"^//([^/]+)", @"//virtualAutobackupfolder/$1");
					else
						strClientFileIdPath = Regex.Replace(strFileIdPath, @"^//([^/]+)", @"//virtualAutobackupfolder/$1");
				}
			}
			return strClientFileIdPath;
		}

		/// <summary>
		/// Starts the thumbnail download; false means no request was sent (missing session id, file
		/// id or URL, or AsyncRequest refused). The image arrives later in
		/// ThumbUrlDownload_OnAsyncRequestResultRetrieved.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ThumbUrlDownload(string strThumbUrl)
		{
			if (string.IsNullOrEmpty(m_strSessionId))
				return false;
			if (string.IsNullOrEmpty(m_strFileId))
				return false;
			if (string.IsNullOrEmpty(strThumbUrl))
				return false;
			m_ThumbUrlDownload.SessionId = m_strSessionId;
			m_ThumbUrlDownload.TerminalAuthId = m_strTerminalAuthId;
			m_ThumbUrlDownload.ThumbUrl = strThumbUrl;
			return m_ThumbUrlDownload.AsyncRequest();
		}

		/// <summary>
		/// Entry point called from Load. Its false result is ignored by Form_OnLoad, so if no
		/// request starts, the loading indicators stay visible.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetFileDetail()
		{
			if (m_bSecurityFile) {
				if (!CreateAccountDictionary())
					return false;
			} else {
				if (!GetFileInfo())
					return false;
			}
			return true;
		}

		/// <summary>
		/// Plain file path: one request whose reply is handled by
		/// GetFileInfo_OnAsyncRequestResultRetrieved.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetFileInfo()
		{
			if (string.IsNullOrEmpty(m_strSessionId))
				return false;
			if (string.IsNullOrEmpty(m_strFileId))
				return false;
			m_GetFileInfo.SessionId = m_strSessionId;
			m_GetFileInfo.TerminalAuthId = m_strTerminalAuthId;
			m_GetFileInfo.FileId = m_strFileId;
			return m_GetFileInfo.AsyncRequest();
		}

		/// <summary>
		/// Second step of the security chain, sent from the folder-list handler once m_dicAccount
		/// is filled, so that login ids can be looked up when its reply arrives.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetSecuritybackupFileInfo()
		{
			if (string.IsNullOrEmpty(m_strSessionId))
				return false;
			if (string.IsNullOrEmpty(m_strFileId))
				return false;
			m_GetSecuritybackupFileInfo.SessionId = m_strSessionId;
			m_GetSecuritybackupFileInfo.TerminalAuthId = m_strTerminalAuthId;
			m_GetSecuritybackupFileInfo.FileId = m_strFileId;
			return m_GetSecuritybackupFileInfo.AsyncRequest();
		}

		/// <summary>
		/// First step of the security chain. It requests every entry (Kind.All, no parent id) so
		/// the folder-list handler can collect account and login id pairs. It fails only when the
		/// dictionary is missing or the request does not start.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CreateAccountDictionary()
		{
			if (m_dicAccount == null)
				return false;
			m_GetSecurityFileFolderList.SessionId = m_strSessionId;
			m_GetSecurityFileFolderList.TerminalAuthId = m_strTerminalAuthId;
			m_GetSecurityFileFolderList.ParentFileId = null;
			m_GetSecurityFileFolderList.Kind = Bratadex.Http.VELRINIX.Kind.All;
			return m_GetSecurityFileFolderList.AsyncRequest();
		}

		/// <summary>
		/// Hides the image spinner and its label; every ending of the image fetch, success or
		/// failure, calls this.
		/// </summary>
		public void HideProcessingImage()
		{
			picImageLoading.Visible = false;
			lblImageLoading.Visible = false;
		}

		public void HideProcessingTag()
		{
			picTagLoading.Visible = false;
			lblTagLoading.Visible = false;
		}

		/// <summary>
		/// Decodes an inline base64 preview; null or empty input gives null. Malformed base64
		/// throws FormatException from Convert.FromBase64String rather than returning null.
		/// </summary>
		public Image CreateImage(string strBase64Encoded)
		{
			if (string.IsNullOrEmpty(strBase64Encoded))
				return null;
			byte[] byImageData = System.Convert.FromBase64String(strBase64Encoded);
			return (Image)new ImageConverter().ConvertFrom(byImageData);
		}

		/// <summary>
		/// Same as the string overload but for raw bytes from the thumbnail download; a null or
		/// empty list gives null.
		/// </summary>
		public Image CreateImage(List<byte> lstByte)
		{
			if (lstByte == null)
				return null;
			if (lstByte.Count == 0)
				return null;
			byte[] byImageData = lstByte.ToArray();
			return (Image)new ImageConverter().ConvertFrom(byImageData);
		}

		/// <summary>
		/// Maps an extension, including its leading dot, to a display category by case-insensitive
		/// match, so ".JPG" gives "画像". Anything unlisted, an empty extension from
		/// Path.GetExtension, or null falls through every group to "その他".
		/// </summary>
		public string GetFileTypeName(string strExt)
		{
			string strTypeName;
			if (string.Compare(".jpg", strExt, true) != 0
				&& string.Compare(".jpeg", strExt, true) != 0
				&& string.Compare(".gif", strExt, true) != 0
				&& string.Compare(".png", strExt, true) != 0) {
				if (string.Compare(".mp4", strExt, true) != 0
					&& string.Compare(".mov", strExt, true) != 0
					&& string.Compare(".mpg", strExt, true) != 0
					&& string.Compare(".avi", strExt, true) != 0
					&& string.Compare(".3gp", strExt, true) != 0
					&& string.Compare(".wmv", strExt, true) != 0
					&& string.Compare(".3g2", strExt, true) != 0
					&& string.Compare(".asf", strExt, true) != 0) {
					if (string.Compare(".wav", strExt, true) != 0
						&& string.Compare(".aif", strExt, true) != 0
						&& string.Compare(".aiff", strExt, true) != 0
						&& string.Compare(".m4a", strExt, true) != 0
						&& string.Compare(".aac", strExt, true) != 0
						&& string.Compare(".wma", strExt, true) != 0
						&& string.Compare(".mid", strExt, true) != 0
						&& string.Compare(".midi", strExt, true) != 0
						&& string.Compare(".ra", strExt, true) != 0
						&& string.Compare(".mp3", strExt, true) != 0
						&& string.Compare(".3ga", strExt, true) != 0) {
						if (string.Compare(".doc", strExt, true) != 0
							&& string.Compare(".docx", strExt, true) != 0) {
							if (string.Compare(".ppt", strExt, true) != 0
								&& string.Compare(".pptx", strExt, true) != 0) {
								if (string.Compare(".xls", strExt, true) != 0
									&& string.Compare(".xlsx", strExt, true) != 0) {
									if (string.Compare(".pdf", strExt, true) == 0)
										strTypeName = "Pdf";
									else if (string.Compare(".txt", strExt, true) == 0)
										strTypeName = "テキスト";
									else
										strTypeName = "その他";
								} else
									strTypeName = "Excel";
							} else
								strTypeName = "PowerPoint";
						} else
							strTypeName = "Word";
					} else
						strTypeName = "音声";
				} else
					strTypeName = "動画";
			} else
				strTypeName = "画像";
			return strTypeName;
		}

		/// <summary>
		/// Formats a byte count with binary units and one decimal place. 0.0009765625 is 1/1024, so
		/// 1536 passes the 1024 test, fails the 1048576 test, and gives 1536/1024 = "1.5KB". Values
		/// below 1024 print as whole bytes, e.g. "500B". Negative input returns null.
		/// </summary>
		public string ComposeSizeText(decimal nSize)
		{
			int nSizeMinimum = 0;
			int nORG_SIZE_KB = 1024;
			int nORG_SIZE_MB = 1048576;
			int nORG_SIZE_GB = 1073741824;
			long nORG_SIZE_TB = 1099511627776;
			decimal nTorg_size = nORG_SIZE_TB;
			decimal nGorg_size = nORG_SIZE_GB;
			decimal nMorg_size = nORG_SIZE_MB;
			decimal nKorg_size = nORG_SIZE_KB;
			decimal nORG_SIZE_MINIMUM_16 = nSizeMinimum;
			if (nSize < nORG_SIZE_MINIMUM_16)
				return null;
			if (nSize < nKorg_size) {
				return string.Format("{0}B", nSize);
			}
			if (nSize < nMorg_size) {
				return string.Format("{0:f1}KB", (double)nSize * 0.0009765625);
			}
			if (nSize < nGorg_size) {
				return string.Format("{0:f1}MB", (double)nSize * 0.0009765625 * 0.0009765625);
			}
			if (nSize < nTorg_size) {
				return string.Format("{0:f1}GB", (double)nSize * 0.0009765625 * 0.0009765625 * 0.0009765625);
			}
			return string.Format("{0:f1}TB", (double)nSize * 0.0009765625 * 0.0009765625 * 0.0009765625 * 0.0009765625);
		}

		/// <summary>
		/// Fills every text control from one response; both info handlers call it, and the security
		/// handler passes its rewritten path and fixed view-only and attachment flags. The form
		/// title set in InitializeComponent gets a full-width space and the file name appended.
		/// </summary>
		public void DisplayValue(string strFilePath, string strFileName, string strSaveTime, string strAutoDelete, string strAutoDeleteDate, string strAutoDeleteState, string strShareStatus, string strViewOnly, string strAttachment, string strFileSize, string strTags)
		{
			Text += "　" + strFileName;
			// Only auto-delete files get a date text: "-" when no date was sent, "削除処理中" when the
			// state flag is "1", else the date as received.
			if (string.Compare(strAutoDelete, "1", true) == 0) {
				if (string.IsNullOrEmpty(strAutoDeleteDate)) {
					lblAutoDeleteDate.Text = "-";
				} else if (string.Compare(strAutoDeleteState, "1", true) == 0) {
					lblAutoDeleteDate.Text = "削除処理中";
				} else {
					lblAutoDeleteDate.Text = strAutoDeleteDate;
				}
			}

			long nSize = 0;
			// A missing or non-numeric size leaves nSize at 0, so the label shows "0B" instead of
			// failing.
			long.TryParse(strFileSize, out nSize);
			decimal nSizeDecimal = nSize;
			lblFileSize.Text = ComposeSizeText(nSizeDecimal);
			lblFileNameValue.Text = strFileName;

			// Badges are packed right to left starting at the view-only badge's designed position,
			// stepping by the designed gap between it and the auto-delete badge (345 - 326 = 19
			// px). If only auto-delete and share are set, auto-delete moves to 345 and share to
			// 326, so visible badges never leave holes.
			int nBadgeLeft = picViewOnlyBadge.Left;
			int nBadgeAdvance = picViewOnlyBadge.Left - picAutoDeleteBadge.Left;
			// View-only and share flags compare case-sensitively, auto-delete and attachment
			// case-insensitively; for the value "1" this makes no difference.
			if (string.Compare(strViewOnly, "1", false) == 0) {
				picViewOnlyBadge.Visible = true;
				picViewOnlyBadge.Left = nBadgeLeft;
				nBadgeLeft -= nBadgeAdvance;
			}
			if (string.Compare(strAutoDelete, "1", true) == 0) {
				picAutoDeleteBadge.Visible = true;
				picAutoDeleteBadge.Left = nBadgeLeft;
				nBadgeLeft -= nBadgeAdvance;
			}
			if (string.Compare(strAttachment, "1", true) == 0) {
				picAttachedFileBadge.Visible = true;
				picAttachedFileBadge.Left = nBadgeLeft;
				nBadgeLeft -= nBadgeAdvance;
			}
			if (string.Compare(strShareStatus, "1", false) == 0) {
				picShareBadge.Visible = true;
				picShareBadge.Left = nBadgeLeft;
			}
			string strExt = Path.GetExtension(strFileName);
			string strTypeName = GetFileTypeName(strExt);
			lblFileType.Text = strTypeName;

			// Only a value of exactly 19 characters is cut to its first 16, dropping the last
			// three characters; any other length is shown as received.
			if (!string.IsNullOrEmpty(strSaveTime)
				&& strSaveTime.Length == 19)
			{
				strSaveTime = strSaveTime.Substring(0, 16);
			}
			lblSaveTime.Text = strSaveTime;

			// Removes the file name and the separator before it from the full path: for
			// "//a/b/x.txt" and "x.txt", LastIndexOf gives 6 and Substring(0, 5) leaves "//a/b".
			int nLastIndex = strFilePath.LastIndexOf(strFileName);
			lblFilePathValue.Text = strFilePath.Substring(0, nLastIndex - 1);
			lblTagValue.Text = strTags;
			// Tags arrive in the same response as the other fields, so their spinner goes away
			// here and not in the handlers.
			HideProcessingTag();
			if (string.Compare(strAutoDelete, "1", true) == 0) {
				lblAutoDeleteDateTitle.Visible = true;
				if (!string.IsNullOrEmpty(strAutoDeleteDate)
					&& string.Compare(strAutoDeleteState, "1", true) == 0)
				{
					lblAutoDeleteDate.ForeColor = Color.Red;
				}
				else
				{
					lblAutoDeleteDate.ForeColor = Color.Black;
				}
				lblAutoDeleteDate.Visible = true;
			} else {
				// Without an auto-delete date the tag row takes the freed space: 481 and 450 equal
				// the designed widths of the path box and path value, so the tag row lines up with
				// the path row.
				lblTag.Width = 347 + 134;
				lblTagValue.Width = 216 + 234;
				lblAutoDeleteDateTitle.Visible = false;
				lblAutoDeleteDate.Visible = false;
			}
		}

		/// <summary>
		/// Sends the first request once the form loads; the replies arrive later on the request
		/// clients' events.
		/// </summary>
		private void Form_OnLoad(object sender, EventArgs e)
		{
			GetFileDetail();
		}

		/// <summary>
		/// Thumbnail result. A failed request with 401 "Trust Failure" shows MEPCZ126, logs and
		/// closes the form. Other failures show MEPCZ903 and keep the form open. A non-200 reply is
		/// checked with the error code taken from the headers: a non-zero check result is only
		/// logged, a zero result shows MEPCZ217 and closes. Bytes that decode to no image give
		/// MEPCZ903.
		/// </summary>
		private void ThumbUrlDownload_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			CRequestResult requestResult = e.RequestResult;
			if (requestResult.RequestStatus != RequestStatus.Success) {
				if (requestResult.ResponseStatusCode == 401 && string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0) {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ126, null);
					CEnvironment.WriteErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::ThumbUrlDownload_OnAsyncRequestResultRetrieved", 594, 1210);
					HideProcessingImage();
					base.Close();
				} else {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
					HideProcessingImage();
				}
			} else if (requestResult.ResponseStatusCode != 200) {
				int nErrorCode = CEnvironment.PickUpErrorCode(requestResult.ResponseHeader);
				if ((int)CEnvironment.CheckResponseStatusCode(requestResult.ResponseStatusCode, nErrorCode) != 0) {
					CEnvironment.WriteResponseErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::ThumbUrlDownload_OnAsyncRequestResultRetrieved", 618, requestResult.ResponseStatusCode, nErrorCode);
					HideProcessingImage();
				} else {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ217, null);
					CEnvironment.WriteErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::ThumbUrlDownload_OnAsyncRequestResultRetrieved", 624, 1106);
					HideProcessingImage();
					base.Close();
				}
			} else if (requestResult.ByteData == null) {
				CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
				HideProcessingImage();
			} else {
				List<byte> lstByte = requestResult.ByteData;
				picFile.Image = CreateImage(lstByte);
				if (picFile.Image == null) {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
					HideProcessingImage();
				} else
					HideProcessingImage();
			}
		}

		/// <summary>
		/// Normal-file result, with the same failure ladder as the thumbnail handler, but it hides
		/// both the tag and image spinners. On success it joins tag names with commas (no trailing
		/// comma, null when there are no tags). It then shows an inline preview or starts a
		/// thumbnail download, and fills the fields.
		/// </summary>
		private void GetFileInfo_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			CRequestResult requestResult = e.RequestResult;
			if (requestResult.RequestStatus != RequestStatus.Success) {
				if (requestResult.ResponseStatusCode == 401 && string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0) {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ126, null);
					CEnvironment.WriteErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::GetFileInfo_OnAsyncRequestResultRetrieved", 667, 1210);
					HideProcessingTag();
					HideProcessingImage();
					base.Close();
				} else {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
					HideProcessingTag();
					HideProcessingImage();
				}
			} else if (requestResult.ResponseStatusCode != 200) {
				int nErrorCode = CEnvironment.PickUpErrorCode(requestResult.ResponseHeader);
				if ((int)CEnvironment.CheckResponseStatusCode(requestResult.ResponseStatusCode, nErrorCode) != 0) {
					CEnvironment.WriteResponseErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::GetFileInfo_OnAsyncRequestResultRetrieved", 693, requestResult.ResponseStatusCode, nErrorCode);
					HideProcessingTag();
					HideProcessingImage();
				} else {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ217, null);
					CEnvironment.WriteErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::GetFileInfo_OnAsyncRequestResultRetrieved", 700, 1106);
					HideProcessingTag();
					HideProcessingImage();
					base.Close();
				}
			} else if (requestResult.XmlData != null) {
				// The "as" cast gives null if the reply is some other type, and the next line
				// would then throw.
				Bratadex.Http.ResponseData.CFileInfoRoot fileInfoRoot = requestResult.XmlData as Bratadex.Http.ResponseData.CFileInfoRoot;
				Bratadex.Http.ResponseData.CFileInfoFile fileInfoFile = fileInfoRoot.File;
				if (fileInfoFile == null) {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
					HideProcessingTag();
					HideProcessingImage();
				} else {
					string strTags = null;
					if (fileInfoFile.Tags != null) {
						List<Bratadex.Http.ResponseData.CFileInfoFileTag> lstTag = fileInfoFile.Tags.Tag;
						if (lstTag != null) {
							int row_count_105 = lstTag.Count;
							int nLop = 0;
							if (0 < row_count_105) {
								do {
									Bratadex.Http.ResponseData.CFileInfoFileTag tag = lstTag[nLop];
									if (nLop > 0)
										strTags += ",";
									strTags += tag.TagName;
									++nLop;
								} while (nLop < row_count_105);
							}
						}
					}
					string strBase64Encoded = null;
					if (fileInfoFile.Preview != null)
						strBase64Encoded = fileInfoFile.Preview.Data;
					// An inline preview wins over PreviewUrl. If the preview will not decode, or
					// the download fails to start, the handler returns before DisplayValue, so the
					// text fields stay empty and the tag spinner stays visible. With neither
					// preview nor URL, the image spinner is left showing.
					if (!string.IsNullOrEmpty(strBase64Encoded)) {
						picFile.Image = CreateImage(strBase64Encoded);
						if (picFile.Image == null) {
							CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
							HideProcessingImage();
							return;
						}
						HideProcessingImage();
					} else {
						string strThumbUrl = fileInfoFile.PreviewUrl;
						if (!string.IsNullOrEmpty(strThumbUrl)) {
							if (!ThumbUrlDownload(strThumbUrl))
								return;
						}
					}
					DisplayValue(fileInfoFile.FilePath, fileInfoFile.FileName, fileInfoFile.SaveTime, fileInfoFile.AutoDelete, fileInfoFile.AutoDeleteDate, fileInfoFile.AutoDeleteState, fileInfoFile.ShareStatus, fileInfoFile.ViewOnly, fileInfoFile.Attachment, fileInfoFile.FileSize, strTags);
				}
			}
		}

		/// <summary>
		/// Security-file result, with the same failure ladder and tag and preview steps as
		/// GetFileInfo_OnAsyncRequestResultRetrieved. It also looks up the file owner's login id in
		/// m_dicAccount (null when absent) and rewrites the server path through
		/// ComposeClientFilePath before display.
		/// </summary>
		private void GetSecuritybackupFileInfo_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			CRequestResult requestResult = e.RequestResult;
			if (requestResult.RequestStatus != RequestStatus.Success) {
				if (requestResult.ResponseStatusCode == 401 && string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0) {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ126, null);
					CEnvironment.WriteErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::GetSecuritybackupFileInfo_OnAsyncRequestResultRetrieved", 796, 1210);
					HideProcessingTag();
					HideProcessingImage();
					base.Close();
				} else {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
					HideProcessingTag();
					HideProcessingImage();
				}
			} else if (requestResult.ResponseStatusCode != 200) {
				int nErrorCode = CEnvironment.PickUpErrorCode(requestResult.ResponseHeader);
				if ((int)CEnvironment.CheckResponseStatusCode(requestResult.ResponseStatusCode, nErrorCode) != 0) {
					CEnvironment.WriteResponseErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::GetSecuritybackupFileInfo_OnAsyncRequestResultRetrieved", 822, requestResult.ResponseStatusCode, nErrorCode);
					HideProcessingTag();
					HideProcessingImage();
				} else {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ217, null);
					CEnvironment.WriteErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::GetSecuritybackupFileInfo_OnAsyncRequestResultRetrieved", 829, 1106);
					HideProcessingTag();
					HideProcessingImage();
					base.Close();
				}
			} else if (requestResult.XmlData != null) {
				Bratadex.Http.ResponseData.CSecuritybackupFileInfoRoot fileInfoRoot = requestResult.XmlData as Bratadex.Http.ResponseData.CSecuritybackupFileInfoRoot;
				Bratadex.Http.ResponseData.CSecuritybackupFileInfoFile fileInfoFile = fileInfoRoot.File;
				if (fileInfoFile == null) {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
					HideProcessingTag();
					HideProcessingImage();
				} else {
					string strAccountId = fileInfoFile.AccountId;
					string strLoginId = null;
					if (m_dicAccount != null) {
						if (m_dicAccount.ContainsKey(strAccountId))
							strLoginId = m_dicAccount[strAccountId];
					}
					unsafe
					{
						// Reads the logged-in user's authority, account id and login id through
						// the native login-data pointer; the id buffers are copied into managed
						// strings before use.
						LoginData* pLoginData = CParam.m_p_cLoginData;
						char cAuthority = CEnvironment.GetAuthority(pLoginData);
						string strLoginDataAccountId = new string(CEnvironment.GetAccountId(pLoginData));
						string strLoginDataLoginId = new string(CEnvironment.GetLoginId(pLoginData));
						string strFilePath = fileInfoFile.FilePath;
						string strClientFilePath = ComposeClientFilePath(cAuthority, strLoginDataLoginId, strLoginDataAccountId, strLoginId, strAccountId, strFilePath);
						string strTags = null;
						if (fileInfoFile.Tags != null) {
							List<Bratadex.Http.ResponseData.CSecuritybackupFileInfoFileTag> lstTag = fileInfoFile.Tags.Tag;
							if (lstTag != null) {
								int row_count_150 = lstTag.Count;
								int nLop = 0;
								if (0 < row_count_150) {
									do {
										Bratadex.Http.ResponseData.CSecuritybackupFileInfoFileTag tag = lstTag[nLop];
										if (nLop > 0)
											strTags += ",";
										strTags += tag.TagName;
										++nLop;
									} while (nLop < row_count_150);
								}
							}
						}
						string strBase64Encoded = null;
						if (fileInfoFile.Preview != null)
							strBase64Encoded = fileInfoFile.Preview.Data;
						if (!string.IsNullOrEmpty(strBase64Encoded)) {
							picFile.Image = CreateImage(strBase64Encoded);
							if (picFile.Image == null) {
								CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
								HideProcessingImage();
								return;
							}
							HideProcessingImage();
						} else {
							string strThumbUrl = fileInfoFile.PreviewUrl;
							if (!string.IsNullOrEmpty(strThumbUrl)) {
								if (!ThumbUrlDownload(strThumbUrl))
									return;
							}
						}
						// Security files never show the view-only or attachment badges, because
						// these flags are fixed to "0" instead of coming from the response.
						string strViewOnly = "0";
						string strAttachment = "0";
						DisplayValue(strClientFilePath, fileInfoFile.FileName, fileInfoFile.SaveTime, fileInfoFile.AutoDelete, fileInfoFile.AutoDeleteDate, fileInfoFile.AutoDeleteState, fileInfoFile.ShareStatus, strViewOnly, strAttachment, fileInfoFile.FileSize, strTags);
					}
				}
			}
		}

		/// <summary>
		/// Folder-list result, with the same failure ladder. It also reports MEPCZ903 when the
		/// reply, its Folders, its Folder list or the dictionary is missing. On success it records
		/// each folder's account id to login id pair, then chains the backup-info request.
		/// </summary>
		private void GetSecurityFileFolderList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			CRequestResult requestResult = e.RequestResult;
			if (requestResult.RequestStatus != RequestStatus.Success) {
				if (requestResult.ResponseStatusCode == 401 && string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", false) == 0) {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ126, null);
					CEnvironment.WriteErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved", 947, 1210);
					HideProcessingTag();
					HideProcessingImage();
					base.Close();
				} else {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
					HideProcessingTag();
					HideProcessingImage();
				}
			} else if (requestResult.ResponseStatusCode != 200) {
				int nErrorCode = CEnvironment.PickUpErrorCode(requestResult.ResponseHeader);
				if ((int)CEnvironment.CheckResponseStatusCode(requestResult.ResponseStatusCode, nErrorCode) != 0) {
					CEnvironment.WriteResponseErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved", 973, requestResult.ResponseStatusCode, nErrorCode);
					HideProcessingTag();
					HideProcessingImage();
				} else {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ217, null);
					CEnvironment.WriteErrorLog("FBSPROP0300.cpp", "VELRINIX::FBSPROP0300::GetSecurityFileFolderList_OnAsyncRequestResultRetrieved", 980, 1106);
					HideProcessingTag();
					HideProcessingImage();
					base.Close();
				}
			} else if (requestResult.XmlData == null) {
				CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
				HideProcessingTag();
				HideProcessingImage();
			} else {
				Bratadex.Http.ResponseData.CSecurityFileFolderListRoot folderListRoot = requestResult.XmlData as Bratadex.Http.ResponseData.CSecurityFileFolderListRoot;
				if (folderListRoot.Folders == null) {
					CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
					HideProcessingTag();
					HideProcessingImage();
				} else {
					Bratadex.Http.ResponseData.CSecurityFileFolderListFolders cFolders = folderListRoot.Folders;
					if (cFolders.Folder == null) {
						CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
						HideProcessingTag();
						HideProcessingImage();
					} else {
						if (m_dicAccount == null) {
							CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
							HideProcessingTag();
							HideProcessingImage();
						} else {
							List<Bratadex.Http.ResponseData.CSecurityFileFolderListFolder> lstFolder = cFolders.Folder;
							int row_count_104 = lstFolder.Count;
							int nLop = 0;
							if (0 < row_count_104) {
								do {
									Bratadex.Http.ResponseData.CSecurityFileFolderListFolder folder = lstFolder[nLop];
									string strAccountId = folder.AccountId;
									string strLoginId = folder.LoginId;
									// Entries missing either id are skipped, and an account id
									// already present keeps its first login id, so duplicates
									// never throw from Add.
									if (!string.IsNullOrEmpty(strAccountId) && !string.IsNullOrEmpty(strLoginId)) {
										if (!m_dicAccount.ContainsKey(strAccountId))
											m_dicAccount.Add(strAccountId, strLoginId);
									}
									++nLop;
								} while (nLop < row_count_104);
							}
							// The dictionary must be filled before this call because the reply
							// handler reads it; if the request does not start, the spinners are
							// hidden with an error message.
							if (!GetSecuritybackupFileInfo()) {
								CEnvironment.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
								HideProcessingTag();
								HideProcessingImage();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds the controls first, then the request clients, then the event wiring. If any step
		/// throws, the finally block disposes the half-built form before the exception propagates.
		/// </summary>
		public FBSPROP0300()
		{
			bool bInitializeComponent = false;
			try {
				m_bSecurityFile = false;
				InitializeComponent();
				m_dicAccount = new Dictionary<string, string>();
				m_ThumbUrlDownload = new CInterfaceThumbUrlDownload();
				m_GetFileInfo = new CInterfaceGetFileInfo();
				m_GetSecuritybackupFileInfo = new CInterfaceGetSecuritybackupFileInfo();
				m_GetSecurityFileFolderList = new CInterfaceGetSecurityFileFolderList();
				Load += new EventHandler(Form_OnLoad);
				m_ThumbUrlDownload.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(ThumbUrlDownload_OnAsyncRequestResultRetrieved);
				m_GetFileInfo.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(GetFileInfo_OnAsyncRequestResultRetrieved);
				m_GetSecuritybackupFileInfo.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(GetSecuritybackupFileInfo_OnAsyncRequestResultRetrieved);
				m_GetSecurityFileFolderList.OnAsyncRequestResultRetrieved += new Bratadex.Http.Thread.RequestResultRetrievedHandler(GetSecurityFileFolderList_OnAsyncRequestResultRetrieved);
				bInitializeComponent = true;
			} finally {
				if (!bInitializeComponent)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Frees the designer container when one exists; called from Dispose(true) before the base
		/// form cleans up.
		/// </summary>
		private void Dispose1()
		{
			if (components != null)
				components.Dispose();
		}

		/// <summary>
		/// Designer layout of a fixed 604x602 window: the preview fills the top and the labelled
		/// rows sit below it. The four badges start hidden at x 345, 326, 307 and 288 on one row,
		/// and DisplayValue repositions them; the title set here gets the file name appended there.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0300));
			this.lblAutoDeleteDate = new System.Windows.Forms.Label();
			this.lblAutoDeleteDateTitle = new System.Windows.Forms.Label();
			this.picImageLoading = new System.Windows.Forms.PictureBox();
			this.lblImageLoading = new System.Windows.Forms.Label();
			this.picTagLoading = new System.Windows.Forms.PictureBox();
			this.lblTagLoading = new System.Windows.Forms.Label();
			this.picViewOnlyBadge = new System.Windows.Forms.PictureBox();
			this.picAutoDeleteBadge = new System.Windows.Forms.PictureBox();
			this.picShareBadge = new System.Windows.Forms.PictureBox();
			this.picAttachedFileBadge = new System.Windows.Forms.PictureBox();
			this.lblFileSize = new System.Windows.Forms.Label();
			this.lblFileSizeTitle = new System.Windows.Forms.Label();
			this.lblFileType = new System.Windows.Forms.Label();
			this.lblFileTypeTitle = new System.Windows.Forms.Label();
			this.picFile = new System.Windows.Forms.PictureBox();
			this.lblFilePathValue = new Bratadex.Ctrl.CDragableTextBox();
			this.lblFilePath = new System.Windows.Forms.Label();
			this.lblTagValue = new Bratadex.Ctrl.CDragableTextBox();
			this.lblTag = new System.Windows.Forms.Label();
			this.lblSaveTime = new System.Windows.Forms.Label();
			this.lblFilePathTitle = new System.Windows.Forms.Label();
			this.lblTagTitle = new System.Windows.Forms.Label();
			this.lblSaveTimeTitle = new System.Windows.Forms.Label();
			this.lblFileNameValue = new Bratadex.Ctrl.CDragableTextBox();
			this.lblFileName = new System.Windows.Forms.Label();
			this.lblFileNameTitle = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picImageLoading)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTagLoading)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picViewOnlyBadge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAutoDeleteBadge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picShareBadge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAttachedFileBadge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
			this.SuspendLayout();
			// 
			// lblAutoDeleteDate
			// 
			this.lblAutoDeleteDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblAutoDeleteDate.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblAutoDeleteDate.Location = new System.Drawing.Point(240 + 240, 424 + 105);
			this.lblAutoDeleteDate.Name = "lblAutoDeleteDate";
			this.lblAutoDeleteDate.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblAutoDeleteDate.Size = new System.Drawing.Size(55 * 2, 16 * 2);
			this.lblAutoDeleteDate.TabIndex = 119;
			this.lblAutoDeleteDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAutoDeleteDate.Visible = false;
			// 
			// lblAutoDeleteDateTitle
			// 
			this.lblAutoDeleteDateTitle.BackColor = System.Drawing.Color.AliceBlue;
			this.lblAutoDeleteDateTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblAutoDeleteDateTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblAutoDeleteDateTitle.Location = new System.Drawing.Point(185 + 186, 424 + 105);
			this.lblAutoDeleteDateTitle.Name = "lblAutoDeleteDateTitle";
			this.lblAutoDeleteDateTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblAutoDeleteDateTitle.Size = new System.Drawing.Size(55 * 2, 16 * 2);
			this.lblAutoDeleteDateTitle.TabIndex = 118;
			this.lblAutoDeleteDateTitle.Text = "自動削除予定日";
			this.lblAutoDeleteDateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAutoDeleteDateTitle.Visible = false;
			// 
			// picImageLoading
			// 
			this.picImageLoading.BackColor = System.Drawing.Color.Transparent;
			this.picImageLoading.Image = ((System.Drawing.Image)(resources.GetObject("picImageLoading.Image")));
			this.picImageLoading.Location = new System.Drawing.Point(138 + 138, 82 + 80);
			this.picImageLoading.Name = "picImageLoading";
			this.picImageLoading.Size = new System.Drawing.Size(40 * 2, 40 * 2);
			this.picImageLoading.TabIndex = 117;
			this.picImageLoading.TabStop = false;
			// 
			// lblImageLoading
			// 
			this.lblImageLoading.AutoSize = true;
			this.lblImageLoading.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblImageLoading.Location = new System.Drawing.Point(148 + 148, 123 + 122);
			this.lblImageLoading.Name = "lblImageLoading";
			this.lblImageLoading.Size = new System.Drawing.Size(41, 12);
			this.lblImageLoading.TabIndex = 116;
			this.lblImageLoading.Text = "取得中";
			// 
			// picTagLoading
			// 
			this.picTagLoading.BackColor = System.Drawing.Color.Transparent;
			this.picTagLoading.Image = ((System.Drawing.Image)(resources.GetObject("picTagLoading.Image")));
			this.picTagLoading.Location = new System.Drawing.Point(62 + 62, 268 + 268);
			this.picTagLoading.Name = "picTagLoading";
			this.picTagLoading.Size = new System.Drawing.Size(9 * 2, 9 * 2);
			this.picTagLoading.TabIndex = 115;
			this.picTagLoading.TabStop = false;
			// 
			// lblTagLoading
			// 
			this.lblTagLoading.AutoSize = true;
			this.lblTagLoading.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblTagLoading.Location = new System.Drawing.Point(74 + 74, 269 + 270);
			this.lblTagLoading.Name = "lblTagLoading";
			this.lblTagLoading.Size = new System.Drawing.Size(41, 12);
			this.lblTagLoading.TabIndex = 114;
			this.lblTagLoading.Text = "取得中";
			// 
			// picViewOnlyBadge
			// 
			this.picViewOnlyBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.picViewOnlyBadge.Image = ((System.Drawing.Image)(resources.GetObject("picViewOnlyBadge.Image")));
			this.picViewOnlyBadge.Location = new System.Drawing.Point(172 + 173, 236 + 237);
			this.picViewOnlyBadge.Name = "picViewOnlyBadge";
			this.picViewOnlyBadge.Size = new System.Drawing.Size(10 * 2, 10 * 2);
			this.picViewOnlyBadge.TabIndex = 113;
			this.picViewOnlyBadge.TabStop = false;
			this.picViewOnlyBadge.Visible = false;
			// 
			// picAutoDeleteBadge
			// 
			this.picAutoDeleteBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.picAutoDeleteBadge.Image = ((System.Drawing.Image)(resources.GetObject("picAutoDeleteBadge.Image")));
			this.picAutoDeleteBadge.Location = new System.Drawing.Point(163 + 163, 236 + 237);
			this.picAutoDeleteBadge.Name = "picAutoDeleteBadge";
			this.picAutoDeleteBadge.Size = new System.Drawing.Size(10 * 2, 10 * 2);
			this.picAutoDeleteBadge.TabIndex = 112;
			this.picAutoDeleteBadge.TabStop = false;
			this.picAutoDeleteBadge.Visible = false;
			// 
			// picShareBadge
			// 
			this.picShareBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.picShareBadge.Image = ((System.Drawing.Image)(resources.GetObject("picShareBadge.Image")));
			this.picShareBadge.Location = new System.Drawing.Point(144 + 144, 236 + 237);
			this.picShareBadge.Name = "picShareBadge";
			this.picShareBadge.Size = new System.Drawing.Size(10 * 2, 10 * 2);
			this.picShareBadge.TabIndex = 111;
			this.picShareBadge.TabStop = false;
			this.picShareBadge.Visible = false;
			// 
			// picAttachedFileBadge
			// 
			this.picAttachedFileBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.picAttachedFileBadge.Image = ((System.Drawing.Image)(resources.GetObject("picAttachedFileBadge.Image")));
			this.picAttachedFileBadge.Location = new System.Drawing.Point(153 + 154, 236 + 237);
			this.picAttachedFileBadge.Name = "picAttachedFileBadge";
			this.picAttachedFileBadge.Size = new System.Drawing.Size(10 * 2, 10 * 2);
			this.picAttachedFileBadge.TabIndex = 112;
			this.picAttachedFileBadge.TabStop = false;
			this.picAttachedFileBadge.Visible = false;
			// 
			// lblFileSize
			// 
			this.lblFileSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFileSize.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFileSize.Location = new System.Drawing.Point(480, 498);
			this.lblFileSize.Name = "lblFileSize";
			this.lblFileSize.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblFileSize.Size = new System.Drawing.Size(55 * 2, 16 * 2);
			this.lblFileSize.TabIndex = 110;
			this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFileSizeTitle
			// 
			this.lblFileSizeTitle.BackColor = System.Drawing.Color.AliceBlue;
			this.lblFileSizeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFileSizeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFileSizeTitle.Location = new System.Drawing.Point(371, 498);
			this.lblFileSizeTitle.Name = "lblFileSizeTitle";
			this.lblFileSizeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblFileSizeTitle.Size = new System.Drawing.Size(55 * 2, 16 * 2);
			this.lblFileSizeTitle.TabIndex = 109;
			this.lblFileSizeTitle.Text = "サイズ";
			this.lblFileSizeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFileType
			// 
			this.lblFileType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFileType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFileType.Location = new System.Drawing.Point(240 + 240, 234 + 233);
			this.lblFileType.Name = "lblFileType";
			this.lblFileType.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblFileType.Size = new System.Drawing.Size(55 * 2, 16 * 2);
			this.lblFileType.TabIndex = 108;
			this.lblFileType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFileTypeTitle
			// 
			this.lblFileTypeTitle.BackColor = System.Drawing.Color.AliceBlue;
			this.lblFileTypeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFileTypeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFileTypeTitle.Location = new System.Drawing.Point(185 + 186, 234 + 233);
			this.lblFileTypeTitle.Name = "lblFileTypeTitle";
			this.lblFileTypeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblFileTypeTitle.Size = new System.Drawing.Size(55 * 2, 16 * 2);
			this.lblFileTypeTitle.TabIndex = 107;
			this.lblFileTypeTitle.Text = "種類";
			this.lblFileTypeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picFile
			// 
			this.picFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.picFile.Location = new System.Drawing.Point(5 + 5, 5 + 6);
			this.picFile.Name = "picFile";
			this.picFile.Size = new System.Drawing.Size(584, 427);
			this.picFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picFile.TabIndex = 106;
			this.picFile.TabStop = false;
			// 
			// lblFilePathValue
			// 
			this.lblFilePathValue.BackColor = System.Drawing.Color.White;
			this.lblFilePathValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblFilePathValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFilePathValue.Location = new System.Drawing.Point(62 + 62, 285 + 285);
			this.lblFilePathValue.Name = "lblFilePathValue";
			this.lblFilePathValue.ReadOnly = true;
			this.lblFilePathValue.Size = new System.Drawing.Size(450, 12);
			this.lblFilePathValue.TabIndex = 105;
			this.lblFilePathValue.TabStop = false;
			// 
			// lblFilePath
			// 
			this.lblFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFilePath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFilePath.Location = new System.Drawing.Point(54 + 55, 280 + 280);
			this.lblFilePath.Name = "lblFilePath";
			this.lblFilePath.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblFilePath.Size = new System.Drawing.Size(481, 32);
			this.lblFilePath.TabIndex = 104;
			this.lblFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTagValue
			// 
			this.lblTagValue.BackColor = System.Drawing.Color.White;
			this.lblTagValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTagValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblTagValue.Location = new System.Drawing.Point(62 + 62, 269 + 270);
			this.lblTagValue.Name = "lblTagValue";
			this.lblTagValue.ReadOnly = true;
			this.lblTagValue.Size = new System.Drawing.Size(115 * 2, 6 * 2);
			this.lblTagValue.TabIndex = 103;
			this.lblTagValue.TabStop = false;
			// 
			// lblTag
			// 
			this.lblTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTag.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblTag.Location = new System.Drawing.Point(54 + 55, 264 + 265);
			this.lblTag.Name = "lblTag";
			this.lblTag.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblTag.Size = new System.Drawing.Size(263, 32);
			this.lblTag.TabIndex = 102;
			this.lblTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSaveTime
			// 
			this.lblSaveTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSaveTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblSaveTime.Location = new System.Drawing.Point(109, 498);
			this.lblSaveTime.Name = "lblSaveTime";
			this.lblSaveTime.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblSaveTime.Size = new System.Drawing.Size(263, 32);
			this.lblSaveTime.TabIndex = 101;
			this.lblSaveTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFilePathTitle
			// 
			this.lblFilePathTitle.BackColor = System.Drawing.Color.AliceBlue;
			this.lblFilePathTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFilePathTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFilePathTitle.Location = new System.Drawing.Point(5 + 5, 280 + 280);
			this.lblFilePathTitle.Name = "lblFilePathTitle";
			this.lblFilePathTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblFilePathTitle.Size = new System.Drawing.Size(50 * 2, 16 * 2);
			this.lblFilePathTitle.TabIndex = 100;
			this.lblFilePathTitle.Text = "場所";
			this.lblFilePathTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTagTitle
			// 
			this.lblTagTitle.BackColor = System.Drawing.Color.AliceBlue;
			this.lblTagTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTagTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblTagTitle.Location = new System.Drawing.Point(5 + 5, 264 + 265);
			this.lblTagTitle.Name = "lblTagTitle";
			this.lblTagTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblTagTitle.Size = new System.Drawing.Size(50 * 2, 16 * 2);
			this.lblTagTitle.TabIndex = 99;
			this.lblTagTitle.Text = "タグ";
			this.lblTagTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSaveTimeTitle
			// 
			this.lblSaveTimeTitle.BackColor = System.Drawing.Color.AliceBlue;
			this.lblSaveTimeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSaveTimeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblSaveTimeTitle.Location = new System.Drawing.Point(10, 498);
			this.lblSaveTimeTitle.Name = "lblSaveTimeTitle";
			this.lblSaveTimeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblSaveTimeTitle.Size = new System.Drawing.Size(50 * 2, 16 * 2);
			this.lblSaveTimeTitle.TabIndex = 98;
			this.lblSaveTimeTitle.Text = "保存日時";
			this.lblSaveTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFileNameValue
			// 
			this.lblFileNameValue.BackColor = System.Drawing.Color.White;
			this.lblFileNameValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblFileNameValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFileNameValue.Location = new System.Drawing.Point(62 + 62, 238 + 239);
			this.lblFileNameValue.Name = "lblFileNameValue";
			this.lblFileNameValue.ReadOnly = true;
			this.lblFileNameValue.Size = new System.Drawing.Size(85 * 2, 6 * 2);
			this.lblFileNameValue.TabIndex = 97;
			this.lblFileNameValue.TabStop = false;
			// 
			// lblFileName
			// 
			this.lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFileName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFileName.Location = new System.Drawing.Point(109, 467);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblFileName.Size = new System.Drawing.Size(263, 32);
			this.lblFileName.TabIndex = 96;
			this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFileNameTitle
			// 
			this.lblFileNameTitle.BackColor = System.Drawing.Color.AliceBlue;
			this.lblFileNameTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFileNameTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblFileNameTitle.Location = new System.Drawing.Point(10, 467);
			this.lblFileNameTitle.Name = "lblFileNameTitle";
			this.lblFileNameTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblFileNameTitle.Size = new System.Drawing.Size(50 * 2, 16 * 2);
			this.lblFileNameTitle.TabIndex = 95;
			this.lblFileNameTitle.Text = "ファイル名";
			this.lblFileNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FBSPROP0300
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(302 * 2, 301 * 2);
			this.Controls.Add(this.lblAutoDeleteDate);
			this.Controls.Add(this.lblAutoDeleteDateTitle);
			this.Controls.Add(this.picImageLoading);
			this.Controls.Add(this.lblImageLoading);
			this.Controls.Add(this.picTagLoading);
			this.Controls.Add(this.lblTagLoading);
			this.Controls.Add(this.picViewOnlyBadge);
			this.Controls.Add(this.picAutoDeleteBadge);
			this.Controls.Add(this.picShareBadge);
			this.Controls.Add(this.picAttachedFileBadge);
			this.Controls.Add(this.lblFileSize);
			this.Controls.Add(this.lblFileSizeTitle);
			this.Controls.Add(this.lblFileType);
			this.Controls.Add(this.lblFileTypeTitle);
			this.Controls.Add(this.picFile);
			this.Controls.Add(this.lblFilePathValue);
			this.Controls.Add(this.lblFilePath);
			this.Controls.Add(this.lblTagValue);
			this.Controls.Add(this.lblTag);
			this.Controls.Add(this.lblSaveTime);
			this.Controls.Add(this.lblFilePathTitle);
			this.Controls.Add(this.lblTagTitle);
			this.Controls.Add(this.lblSaveTimeTitle);
			this.Controls.Add(this.lblFileNameValue);
			this.Controls.Add(this.lblFileName);
			this.Controls.Add(this.lblFileNameTitle);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FBSPROP0300";
			this.ShowIcon = true;
			this.Text = "自動バックアップ　専用ツール";
			((System.ComponentModel.ISupportInitialize)(this.picImageLoading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTagLoading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picViewOnlyBadge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAutoDeleteBadge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picShareBadge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAttachedFileBadge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// On explicit disposal the components are freed first, and base.Dispose(true) still runs
		/// in the finally block if that throws; finalizer-path disposal goes straight to
		/// base.Dispose(false).
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			if (bDisposing)
				try {
					Dispose1();
				} finally {
					base.Dispose(true);
				}
			else
				base.Dispose(false);
		}
	}
}
