/*
 * Finds, and when missing creates, the user's manual backup folder on the security storage, then
 * collects the backup folders to list. Every step is a synchronous API request object that gets
 * the session id and terminal auth id held here. SessionId, TerminalAuthId, LoginId, AccountId and
 * Authority must be set before any call, because every name, comparison and request reads them.
 * The extended GetManualBackupFolder drives the flow: the basic overload searches or creates the
 * folder, the path is rewritten to end in the self folder name, and for an authority user
 * FetchSecurityBackupFileList with OnFetchSecurityBackupFileList walks the storage listing
 * recursively to fill the output lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using VELRINIX;

namespace Bratadex.VELRINIX
{
	public class CFolder
	{
		#region フィールド

		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private string m_strLoginId;
		/// <summary>
		/// Compared with folder account ids to choose between the administrator and user labels,
		/// both in ComposeSecurityFolderName and at the top level of the storage walk.
		/// </summary>
		private string m_strAccountId;
		/// <summary>
		/// True selects the 管理者フォルダ label instead of 利用者フォルダ, and makes the extended
		/// GetManualBackupFolder walk the whole listing instead of returning only the own folder.
		/// </summary>
		private bool m_bAuthority;
		private BackgroundWorker m_bw;

		#endregion
		#region 構築

		public CFolder()
		{
		}

		#endregion
		#region 公開メソッド

		/// <summary>
		/// セキュリティストレージ上の自身の手動バックアップフォルダ名を作成します。
		/// </summary>
		/// <returns></returns>
		public string ComposeSelfManualBackupFolderName()
		{
			string strManualBackupFolderName, strTemp;
			// The label depends only on Authority. For example, Authority true with LoginId "abc"
			// gives "管理者フォルダ(abc)", and a null LoginId formats as empty parentheses.
			if (m_bAuthority) {
				strTemp = "管理者フォルダ";
			}
			else {
				strTemp = "利用者フォルダ";
			}
			strManualBackupFolderName = string.Format("{0}({1})", strTemp, m_strLoginId);
			return strManualBackupFolderName;
		}

		/// <summary>
		/// セキュリティストレージ上の手動バックアップフォルダ名を作成します。
		/// </summary>
		/// <param name="strFileAccountId"></param>
		/// <param name="strFileLoginId"></param>
		/// <returns></returns>
		public string ComposeSecurityFolderName(string strFileAccountId, string strFileLoginId)
		{
			string strManualBackupFolderName, strTemp;
			// string.Compare with ignoreCase false is case-sensitive and culture-aware, and two
			// null ids compare equal, so an unset AccountId with a null file account id still
			// yields the administrator label.
			if (string.Compare(m_strAccountId, strFileAccountId, false) == 0) {
				strTemp = "管理者フォルダ";
			}
			else {
				strTemp = "利用者フォルダ";
			}
			// Unlike ComposeSelfManualBackupFolderName, the login id in the parentheses is the
			// file's, not this object's.
			strManualBackupFolderName = string.Format("{0}({1})", strTemp, strFileLoginId);

			return strManualBackupFolderName;
		}

		/// <summary>
		/// テスト
		/// </summary>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Test()
		{
			bool bRet;
			CFileSearchFolder xmlManualBackupFolder1 = null;
			CSecuritybackupFileFile xmlManualBackupFolder2 = null;
			int i, iCount;
			object item;
			int j, jCount;
			string str;
			string strManualBackupFolderName = null;
			string strManualBackupFolderPath = null;
			List<object> lstManualBackupFolder = new List<object>();
			List<string> lstManualBackupFolderName = new List<string>();

			// Only dumps the extended lookup's outputs to debug output. The lists start empty, so
			// every entry printed comes from this call.
			bRet = GetManualBackupFolder(ref xmlManualBackupFolder1, ref xmlManualBackupFolder2, ref strManualBackupFolderName, ref strManualBackupFolderPath, lstManualBackupFolder, lstManualBackupFolderName);
			if (xmlManualBackupFolder1 != null) {
				Debug.WriteLine("### xmlManualBackupFolder1");
				Debug.WriteLine(xmlManualBackupFolder1.ToString());
			}
			if (xmlManualBackupFolder2 != null) {
				Debug.WriteLine("### xmlManualBackupFolder2");
				Debug.WriteLine(xmlManualBackupFolder2.ToString());
			}
			Debug.WriteLine(string.Format("### strManualBackupFolderName: {0}", strManualBackupFolderName));
			Debug.WriteLine(string.Format("### strManualBackupFolderPath: {0}", strManualBackupFolderPath));
			jCount = lstManualBackupFolder.Count;
			for (j = 0; j < jCount; ++j) {
				item = lstManualBackupFolder[j];
				Debug.WriteLine(string.Format("### lstManualBackupFolder[{0}]:\n{1}", j, item.ToString()));
			}

			iCount = lstManualBackupFolderName.Count;
			for (i = 0; i < iCount; ++i) {
				str = lstManualBackupFolderName[i];
				Debug.WriteLine(string.Format("### lstManualBackupFolderName[{0}]: {1}", i, str));
			}
			return bRet;
		}

		/// <summary>
		/// ルートフォルダ情報を取得します
		/// </summary>
		/// <param name="xmlMyFolder"></param>
		/// <param name="xmlGroupFolder"></param>
		/// <param name="xmlSyncFolder"></param>
		/// <param name="xmlSecurityFolder"></param>
		/// <param name="strSecurityFolderPath">セキュリティ空間上の自身の手動バックアップフォルダパス</param>
		/// <returns>成否</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetRoot(ref CFileFolderListFolder xmlMyFolder, ref CFileFolderListFolder xmlGroupFolder, ref CFileFolderListFolder xmlSyncFolder, ref CFileFolderListFolder xmlSecurityFolder, ref string strSecurityFolderPath)
		{
			// Each call builds its own file-system object and gives it the session credentials. It
			// then expands with a null parent and reads GetFolderList; a failed expand or a null
			// list are the only ways this method returns false.
			CFBSFileSystem cFsObject = new CFBSFileSystem();
			cFsObject.SessionId = m_strSessionId;
			cFsObject.TerminalAuthId = m_strTerminalAuthId;

			// フォルダ展開
			if (!cFsObject.Expand(null, Http.VELRINIX.Kind.Folder)) {
				return false;
			}

			List<CFileFolderListFolder> lstFolderList = cFsObject.GetFolderList();
			if (lstFolderList == null) {
				return false;
			}

			CFileFolderListFolder xmlItem;
			int i, iCount;
			string strTemp, strFilePath;
			iCount = lstFolderList.Count;
			// Each entry is routed by its FileType code, compared case-insensitively. A later
			// entry with the same code overwrites an earlier one, and outputs whose code never
			// appears keep the caller's values.
			for (i = 0; i < iCount; ++i) {
				xmlItem = lstFolderList[i];

				if (string.Compare(xmlItem.FileType, "1", true) == 0) {
					xmlMyFolder = xmlItem;
				}
				else if (string.Compare(xmlItem.FileType, "2", true) == 0) {
					xmlGroupFolder = xmlItem;
				}
				else if (string.Compare(xmlItem.FileType, "d", true) == 0) {
					xmlSyncFolder = xmlItem;
				}
				else if (string.Compare(xmlItem.FileType, "3", true) == 0) {
					xmlSecurityFolder = xmlItem;

					string strPath, strFolder;
					string strSelfManualBackupFolderName = ComposeSelfManualBackupFolderName();
					strFolder = xmlSecurityFolder.FolderName;
					strFilePath = xmlSecurityFolder.FilePath;
					// The security folder's own name is cut off the end of its path and the self
					// folder name is appended. FilePath "/s/Sec" with FolderName "Sec", for a user
					// with login "abc", gives "/s/利用者フォルダ(abc)"; this needs FilePath to end with
					// FolderName.
					strPath = strFilePath.Substring(0, strFilePath.Length - strFolder.Length);
					strSecurityFolderPath = strPath + strSelfManualBackupFolderName;
				}
			}
			return true;
		}


		#region 手動バックアップフォルダ取得


		/// <summary>
		/// セキュリティストレージ上のフォルダを検索します
		/// </summary>
		/// <param name="strKeyword"></param>
		/// <param name="xmlManulalBackupFolder"></param>
		/// <returns>成否</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool SearchFolder(string strKeyword, ref CFileSearchFolder xmlManulalBackupFolder)
		{
			// An exact-match folder search for the keyword, restricted to the Backup target
			// folder, with no date range.
			CInterfaceFileSearch cApiInterface = new CInterfaceFileSearch();
			cApiInterface.SessionId = m_strSessionId;
			cApiInterface.TerminalAuthId = m_strTerminalAuthId;
			cApiInterface.FromDatetime = null;
			cApiInterface.ToDatetime = null;
			cApiInterface.Kind = Kind.Folder;
			cApiInterface.Keyword = strKeyword;
			cApiInterface.TargetFolderDisable = 1;
			cApiInterface.TargetFolder = new List<FolderType>();
			cApiInterface.TargetFolder.Add(FolderType.Backup);
			cApiInterface.TargetFolderId = null;
			cApiInterface.SecretDisable = 0;
			cApiInterface.ViewOnlyDisable = 0;
			cApiInterface.FilePlacementViewOnlyDisable = 0;
			cApiInterface.SearchType = SearchType.ExactMatch;
			// A transport failure, a status other than 200 or an empty XML body all return false
			// and leave the ref output as it was.
			CRequestResult cRet = cApiInterface.SyncRequest();
			if (cRet.RequestStatus != RequestStatus.Success) {
				return false;
			}
			if (cRet.ResponseStatusCode != 200) {
				return false;
			}

			// 応答XMLデータ
			if (cRet.XmlData == null) {
				return false;
			}

			CFileSearchRoot xmlData = (CFileSearchRoot) cRet.XmlData;
			if (xmlData.Folders != null && xmlData.Folders.Folder != null) {
				CFileSearchFolder xmlTemp;
				int i, iCount;
				List<CFileSearchFolder> lstFolder = xmlData.Folders.Folder;
				iCount = lstFolder.Count;
				// Only the first hit whose ParentFileType is "8" (case-insensitive) is taken. If
				// none matches, the method still returns true and leaves the ref untouched, which
				// is why callers pass null in and then test the output.
				for (i = 0; i < iCount; ++i) {
					xmlTemp = lstFolder[i];
					if (string.Compare(xmlTemp.ParentFileType, "8", true) == 0) {
						xmlManulalBackupFolder = xmlTemp;
						break;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// セキュリティストレージ上の手動バックアップフォルダを取得します。
		/// </summary>
		/// <param name="xmlManualBackupFolder1"></param>
		/// <param name="xmlManualBackupFolder2"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetManualBackupFolder(ref CFileSearchFolder xmlManualBackupFolder1, ref CSecuritybackupFileFile xmlManualBackupFolder2)
		{
			string strManualBackupFolderName;
			string strManualBackupFolderName2;
			// Both search outputs start null, because SearchFolder writes them only on a match and
			// the branches below test them for null.
			CFileSearchFolder xmlFolder = null;
			CSecuritybackupFileRoot xmlSel;
			CFileSearchFolder xmlFolder2 = null;

			if (m_bAuthority) {
				strManualBackupFolderName = "管理者フォルダ";
			}
			else {
				strManualBackupFolderName = "利用者フォルダ";
			}
			strManualBackupFolderName2 = "【手動バックアップ】";
			// First choice: a folder named by this user's label already exists, and it becomes
			// output 1. Only when that search fails or finds nothing is 【手動バックアップ】 searched for,
			// and that result serves only as a presence check. If neither search finds anything,
			// true is returned with both outputs unchanged.
			if (SearchFolder(strManualBackupFolderName, ref xmlFolder) && xmlFolder != null) {
				// 認証情報IDと一致するフォルダが存在した場合
				xmlManualBackupFolder1 = xmlFolder;
			}
			else if (SearchFolder(strManualBackupFolderName2, ref xmlFolder2) && xmlFolder2 != null) {
				// 認証情報IDと一致するフォルダが存在しなかった場合（新規作成）（1）

				CInterfaceUploadFolder cApiInterface;
				// Creation takes three requests in strict order, each needing the FileId of the
				// one before. First comes an upload-folder request named 【手動バックアップ】 in the Backup
				// target, then a create-folder request with this user's label, then a
				// security-backup-file request for the new folder. Any failed step returns false,
				// even after earlier requests have already succeeded.
				cApiInterface = new CInterfaceUploadFolder();
				cApiInterface.SessionId = m_strSessionId;
				cApiInterface.TerminalAuthId = m_strTerminalAuthId;
				cApiInterface.ModelNumber = strManualBackupFolderName2;
				cApiInterface.TargetFolder = FolderType.Backup;
				CRequestResult cRet2 = cApiInterface.SyncRequest();
				if (cRet2.RequestStatus != RequestStatus.Success) {
					return false;
				}
				if (cRet2.ResponseStatusCode != 200) {
					return false;
				}

				// 応答XMLデータ
				if (cRet2.XmlData == null) {
					return false;
				}
				CUploadFolder xmlData2 = (CUploadFolder) cRet2.XmlData;

				if (string.IsNullOrEmpty(xmlData2.FileId)) {
					return false;
				}

				// 認証情報IDと一致するフォルダが存在しなかった場合（新規作成）（2）
				CInterfaceCreateFolder cApiInterface1;
				cApiInterface1 = new CInterfaceCreateFolder();
				cApiInterface1.SessionId = m_strSessionId;
				cApiInterface1.TerminalAuthId = m_strTerminalAuthId;
				cApiInterface1.FileId = xmlData2.FileId;
				cApiInterface1.FolderName = strManualBackupFolderName;
				cApiInterface1.ExistsFlg = 1;
				CRequestResult cRet1 = cApiInterface1.SyncRequest();
				if (cRet1.RequestStatus != RequestStatus.Success) {
					return false;
				}
				if (cRet1.ResponseStatusCode != 200) {
					return false;
				}

				// 応答XMLデータ
				if (cRet1.XmlData == null) {
					return false;
				}
				CCreateFolder xmlData1 = (CCreateFolder) cRet1.XmlData;

				if (string.IsNullOrEmpty(xmlData1.FileId)) {
					return false;
				}

				CInterfaceSecuritybackupFile cApiInterface2;
				cApiInterface2 = new CInterfaceSecuritybackupFile();
				cApiInterface2.SessionId = m_strSessionId;
				cApiInterface2.TerminalAuthId = m_strTerminalAuthId;
				cApiInterface2.FileId = xmlData1.FileId;

				CRequestResult cRet = cApiInterface2.SyncRequest();
				if (cRet.RequestStatus != RequestStatus.Success) {
					return false;
				}
				if (cRet.ResponseStatusCode != 200) {
					return false;
				}

				// 応答XMLデータ
				if (cRet.XmlData == null) {
					return false;
				}
				xmlSel = (CSecuritybackupFileRoot) cRet.XmlData;
				// Output 2 receives the File element of the security-backup-file response. On this
				// path output 1 stays as the caller passed it.
				xmlManualBackupFolder2 = xmlSel.File;
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetManualBackupFolder(ref CFileSearchFolder xmlManualBackupFolder1, ref CSecuritybackupFileFile xmlManualBackupFolder2, ref string strManualBackupFolderName, ref string strManualBackupFolderPath, List<Object> lstManualBackupFolder, List<string> lstManualBackupFolderName)
		{
			// A failure of the basic overload is passed straight up. On success, its two outputs
			// decide the name, the path and the list contents below.
			if (!GetManualBackupFolder(ref xmlManualBackupFolder1, ref xmlManualBackupFolder2)) {
				return false;
			}
			string strManualBackupFolderNameTemp = ComposeSelfManualBackupFolderName();

			// If neither output has a FilePath, the path keeps the caller's value. Substring then
			// needs that value to be at least as long as the name; a null path or name skips it.
			if (xmlManualBackupFolder1 != null && !string.IsNullOrEmpty(xmlManualBackupFolder1.FilePath)) {
				strManualBackupFolderPath = xmlManualBackupFolder1.FilePath;
				strManualBackupFolderName = xmlManualBackupFolder1.FolderName;
				Debug.WriteLine("### ManualBackupFolder:\n" + xmlManualBackupFolder1.ToString());
			}
			else if (xmlManualBackupFolder2 != null && !string.IsNullOrEmpty(xmlManualBackupFolder2.FilePath)) {
				strManualBackupFolderPath = xmlManualBackupFolder2.FilePath;
				strManualBackupFolderName = xmlManualBackupFolder2.FileName;
				Debug.WriteLine("### ManualBackupFolder:\n" + xmlManualBackupFolder2.ToString());
			}
			if (strManualBackupFolderPath != null && strManualBackupFolderName != null) {
				// The last path component is replaced by the self folder name. For example, path
				// "/b/利用者フォルダ" named "利用者フォルダ", for login "abc", becomes "/b/利用者フォルダ(abc)"; the
				// returned name is then always the self name, whichever branch ran.
				string strPath = strManualBackupFolderPath.Substring(0, strManualBackupFolderPath.Length - strManualBackupFolderName.Length);
				strManualBackupFolderPath = strPath + strManualBackupFolderNameTemp;
			}
			strManualBackupFolderName = strManualBackupFolderNameTemp;

			Debug.WriteLine("### ManualBackupFolderName: " + strManualBackupFolderName);
			Debug.WriteLine("### ManualBackupFolderPath: " + strManualBackupFolderPath);

			// An authority user gets the full walk from the top level (null parent, Kind.All). Its
			// result is not checked, so a failed listing still ends in true with whatever was
			// collected.
			if (m_bAuthority) {
				FetchSecurityBackupFileList(null, Kind.All, null, xmlManualBackupFolder1, xmlManualBackupFolder2, strManualBackupFolderName, lstManualBackupFolder, lstManualBackupFolderName);
			}
			else {
				// Other users get only their own folder, preferring output 1. The name is added
				// even when neither output is set, so the two lists can differ in length.
				CFileSearchFolder xmlFolder1 = xmlManualBackupFolder1;
				if (xmlFolder1 != null) {
					lstManualBackupFolder.Add(xmlFolder1);
				}
				else {
					CSecuritybackupFileFile xmlFile = xmlManualBackupFolder2;
					if (xmlFile != null) {
						lstManualBackupFolder.Add(xmlFile);
					}
				}
				lstManualBackupFolderName.Add(strManualBackupFolderName);
			}
			int i, iCount;
			object item;
			int j, jCount;
			string str;
			// These loops only write the collected entries to debug output.
			jCount = lstManualBackupFolder.Count;
			for (j = 0; j < jCount; ++j) {
				item = lstManualBackupFolder[j];
				Debug.WriteLine(string.Format("### ManualBackupFolder[{0}]:\n{1}", j, item.ToString()));
			}
			iCount = lstManualBackupFolderName.Count;
			for (i = 0; i < iCount; ++i) {
				str = lstManualBackupFolderName[i];
				Debug.WriteLine(string.Format("### ManualBackupFolder[{0}]: {1}", i, str));
			}
			return true;
		}

		#endregion
		/// <summary>
		/// セキュリティストレージ上のバックアップファイルを取得します
		/// </summary>
		/// <param name="strParentFileId"></param>
		/// <param name="enumKind"></param>
		/// <param name="lstFolder"></param>
		/// <param name="lstFile"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetSecurityBackupFileList(string strParentFileId, Kind enumKind, ref List<CSecurityFileFolderListFolder> lstFolder, ref List<CSecurityFileFolderListFile> lstFile)
		{
			// Lists the children of strParentFileId, filtered by enumKind. The failure rules match
			// SearchFolder: no transport success, a status other than 200 or no XML returns false.
			CInterfaceGetSecurityFileFolderList cApiInterface;
			cApiInterface = new CInterfaceGetSecurityFileFolderList();
			cApiInterface.SessionId = m_strSessionId;
			cApiInterface.TerminalAuthId = m_strTerminalAuthId;
			cApiInterface.ParentFileId = strParentFileId;
			cApiInterface.Kind = enumKind;
			CRequestResult cRet = cApiInterface.SyncRequest();
			if (cRet.RequestStatus != RequestStatus.Success) {
				return false;
			}
			if (cRet.ResponseStatusCode != 200) {
				return false;
			}

			// 応答XMLデータ
			if (cRet.XmlData == null) {
				return false;
			}
			CSecurityFileFolderListRoot xmlData = (CSecurityFileFolderListRoot) cRet.XmlData;
			// Each ref list is replaced by the response's own list object only when its section is
			// present. A missing section keeps the caller's value, which is why
			// FetchSecurityBackupFileList starts both lists at null.
			if (xmlData.Folders != null) {
				lstFolder = xmlData.Folders.Folder;
			}
			if (xmlData.Files != null) {
				lstFile = xmlData.Files.File;
			}

			Debug.WriteLine("### GetAutoBackupFolder()\n" + xmlData.ToString());
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool FetchSecurityBackupFileList(string strParentFileId, Kind enumKind, CSecurityFileFolderListFolder xmlRootFolder, CFileSearchFolder xmlManualBackupFolder1, CSecuritybackupFileFile xmlManualBackupFolder2, string strManualBackupFolderName, List<Object> lstManualBackupFolder, List<string> lstManualBackupFolderName)
		{
			List<CSecurityFileFolderListFolder> lstFolder = null;
			List<CSecurityFileFolderListFile> lstFile = null;
			// Returns false only when the listing request fails. A null folder list, or a callback
			// that stops the loop, still gives true.
			if (!GetSecurityBackupFileList(strParentFileId, enumKind, ref lstFolder, ref lstFile)) {
				return false;
			}

			if (lstFolder == null) {
				return true;
			}
			int i, iCount;
			CSecurityFileFolderListFolder xmlFolder;
			iCount = lstFolder.Count;
			for (i = 0; i < iCount; ++i) {
				xmlFolder = lstFolder[i];
				// An empty parent id marks the top level, where each folder becomes its own root;
				// that is how OnFetchSecurityBackupFileList recognises a top-level entry. Below
				// the top, the root passed in is carried down unchanged.
				if (string.IsNullOrEmpty(strParentFileId)) {
					xmlRootFolder = xmlFolder;
				}
				// A false from the callback ends the scan of this level's remaining siblings.
				if (!OnFetchSecurityBackupFileList(xmlRootFolder, xmlFolder, xmlManualBackupFolder1, xmlManualBackupFolder2, strManualBackupFolderName, lstManualBackupFolder, lstManualBackupFolderName)) {
					break;
				}
			}
			return true;
		}

		/// <summary>
		/// The walk rule, which subclasses can override: return true to keep scanning siblings,
		/// false to stop.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected virtual bool OnFetchSecurityBackupFileList(CSecurityFileFolderListFolder xmlRootFolder, CSecurityFileFolderListFolder xmlFolder, CFileSearchFolder xmlManualBackupFolder1, CSecuritybackupFileFile xmlManualBackupFolder2, string strManualBackupFolderName, List<Object> lstManualBackupFolder, List<string> lstManualBackupFolderName)
		{
			// ルートフォルダチェック
			if (xmlRootFolder == xmlFolder) {
				// A top-level root owned by this account stands for the own folder, so output 1
				// (else output 2) is added together with the self name. A root owned by another
				// account is descended into, listing folders only.
				if (string.Compare(m_strAccountId, xmlFolder.AccountId, false) == 0) {
					// 管理者フォルダ
					if (xmlManualBackupFolder1 != null) {
						lstManualBackupFolder.Add(xmlManualBackupFolder1);
					}
					else if (xmlManualBackupFolder2 != null) {
						lstManualBackupFolder.Add(xmlManualBackupFolder2);
					}
					lstManualBackupFolderName.Add(strManualBackupFolderName);
				}
				else {
					// 利用者フォルダ
					if (!FetchSecurityBackupFileList(xmlFolder.FileId, Kind.Folder, xmlRootFolder, xmlManualBackupFolder1, xmlManualBackupFolder2, strManualBackupFolderName, lstManualBackupFolder, lstManualBackupFolderName)) {
						return false;
					}
				}
			}
			else if (string.Compare(xmlFolder.FolderName, "【手動バックアップ】", false) == 0) {
				// Inside a 【手動バックアップ】 folder the walk descends, then stops this level whatever the
				// nested walk returned.
				FetchSecurityBackupFileList(xmlFolder.FileId, Kind.Folder, xmlRootFolder, xmlManualBackupFolder1, xmlManualBackupFolder2, strManualBackupFolderName, lstManualBackupFolder, lstManualBackupFolderName);
				return false;
			}
			else if (string.Compare(xmlFolder.FolderName, "利用者フォルダ", false) == 0) {
				lstManualBackupFolder.Add(xmlFolder);
				// A user folder is recorded with its root's LoginId: under a root with LoginId
				// "u1" the name becomes "利用者フォルダ(u1)". Returning false then stops the level, so at
				// most one such folder per level is taken.
				string strFolderName = string.Format("利用者フォルダ({0})", xmlRootFolder.LoginId);
				lstManualBackupFolderName.Add(strFolderName);
				return false;
			}
			return true;
		}

		#endregion
		#region 非公開メソッド
		#endregion
		#region イベントハンドラ
		#endregion
		#region プロパティ

		public string LoginId
		{
			get { return m_strLoginId; }
			set { m_strLoginId = value; }
		}

		public string AccountId
		{
			get { return m_strAccountId; }
			set { m_strAccountId = value; }
		}

		/// <summary>
		/// Read by the label choice and by the extended lookup. MarshalAs U1 makes the bool a
		/// one-byte value for native callers.
		/// </summary>
		public bool Authority
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_bAuthority; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_bAuthority = value; }
		}

		public string SessionId
		{
			get { return m_strSessionId; }
			set { m_strSessionId = value; }
		}

		public string TerminalAuthId
		{
			get { return m_strTerminalAuthId; }
			set { m_strTerminalAuthId = value; }
		}

		#endregion

	}
}
