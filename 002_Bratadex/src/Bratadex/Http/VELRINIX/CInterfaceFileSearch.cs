/*
 * Searches files by keyword or tag over GET and parses the body as CFileSearchRoot. Callers set
 * the filter properties. OnRequest then overrides the base request step: it checks the session and
 * the search terms and turns each setting into query parameters on the shared m_RequestParam. Most
 * settings are added as queries whatever their value, including mapped strings that may be null.
 * It also asks for the X-VELRINIX-Result-Count and Result-All-Count response headers, and
 * OnRequestResultRetrieved accepts every result without looking at it.
 */
using System;
using System.Collections.Generic;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX {
	// ファイル検索
	public class CInterfaceFileSearch : CInterface {
		// 並び順序
		private OrderBy m_enumOrderBy;
		// 取得ソート条件
		private SortBy m_enumSortBy;
		// 取得最大件数
		private int m_nLimit;
		// 取得開始位置
		private int m_nOffset;
		// 種別
		private Kind m_enumKind;
		// 補足情報
		private List<string> m_lstTag;
		// キーワード
		private string m_strKeyword;
		// 更新日時絞込み対象の開始日時
		private string m_strFromDatetime;
		// 更新日時絞込み対象の終了日時
		private string m_strToDatetime;
		// 対象フォルダ
		private List<FolderType> m_lstTargetFolder;
		// 対象フォルダID
		private string m_strTargetFolderId;
		// 暗号化ファイル取得無効化するか
		private int m_nSecretDisable;
		// 閲覧制限ファイル取得無効化するか
		private int m_nViewOnlyDisable;
		// 場所限定閲覧数限定ファイル取得無効化するか
		private int m_nFilePlacementViewOnlyDisable;
		// ＦＴＰ経由で取り込んだファイル取得無効化するか
		private int m_nFtpDisable;
		// 同期フォルダ／ファイルの親フォルダ／ファイル取得無効化するか
		private int m_nSyncRootDisable;
		// 検索対象のタグ形式
		private SearchType m_enumSearchType;
		// マイフォルダ，グループフォルダ，バックアップフォルダの取得抑止パラメータ
		private int m_nTargetFolderDisable;
		// セッションID
		private string m_strSessionId;
		// ターミナル認証ID
		private string m_strTerminalAuthId;

		// コンストラクタ
		public CInterfaceFileSearch() : base() {
			// The defaults give ascending name order, 100 results from offset 0, every kind and
			// partial matching. The sync-root and target-folder flags start at 1, and the other
			// four flags start at 0.
			m_enumOrderBy = OrderBy.Asc;
			m_enumSortBy = SortBy.Name;
			m_nLimit = 100;
			m_nOffset = 0;
			m_enumKind = Kind.All;
			m_lstTag = null;
			m_strKeyword = null;
			m_strFromDatetime = null;
			m_strToDatetime = null;
			m_lstTargetFolder = null;
			m_strTargetFolderId = null;
			m_nSecretDisable = 0;
			m_nViewOnlyDisable = 0;
			m_nFilePlacementViewOnlyDisable = 0;
			m_nFtpDisable = 0;
			m_nSyncRootDisable = 1;
			m_enumSearchType = SearchType.PartialMatch;
			m_nTargetFolderDisable = 1;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		// 並び順序を取得・設定
		public OrderBy OrderBy {
			get { return m_enumOrderBy; }
			set { m_enumOrderBy = value; }
		}

		// 取得ソート条件を取得・設定
		public SortBy SortBy {
			get { return m_enumSortBy; }
			set { m_enumSortBy = value; }
		}

		// 取得最大件数を取得・設定
		public int Limit {
			get { return m_nLimit; }
			set { m_nLimit = value; }
		}

		// 取得開始位置を取得・設定
		public int Offset {
			get { return m_nOffset; }
			set { m_nOffset = value; }
		}

		// 種別を取得・設定
		public Kind Kind {
			get { return m_enumKind; }
			set { m_enumKind = value; }
		}

		// 補足情報を取得・設定
		public List<string> Tag {
			get { return m_lstTag; }
			set { m_lstTag = value; }
		}

		// キーワードを取得・設定
		public string Keyword {
			get { return m_strKeyword; }
			set { m_strKeyword = value; }
		}

		// 更新日時絞込み対象の開始日時を取得・設定
		public string FromDatetime {
			get { return m_strFromDatetime; }
			set { m_strFromDatetime = value; }
		}

		// 更新日時絞込み対象の終了日時を取得・設定
		public string ToDatetime {
			get { return m_strToDatetime; }
			set { m_strToDatetime = value; }
		}

		// 対象フォルダを取得・設定
		public List<FolderType> TargetFolder {
			get { return m_lstTargetFolder; }
			set { m_lstTargetFolder = value; }
		}

		// 対象フォルダIDを取得・設定
		public string TargetFolderId {
			get { return m_strTargetFolderId; }
			set { m_strTargetFolderId = value; }
		}

		// 暗号化ファイル取得無効化するかを取得・設定
		public int SecretDisable {
			get { return m_nSecretDisable; }
			set { m_nSecretDisable = value; }
		}

		// 閲覧制限ファイル取得無効化するかを取得・設定
		public int ViewOnlyDisable {
			get { return m_nViewOnlyDisable; }
			set { m_nViewOnlyDisable = value; }
		}

		// 場所限定閲覧数限定ファイル取得無効化するかを取得・設定
		public int FilePlacementViewOnlyDisable {
			get { return m_nFilePlacementViewOnlyDisable; }
			set { m_nFilePlacementViewOnlyDisable = value; }
		}

		// ＦＴＰ経由で取り込んだファイル取得無効化するかを取得・設定
		public int FtpDisable {
			get { return m_nFtpDisable; }
			set { m_nFtpDisable = value; }
		}

		// 同期フォルダ／ファイルの親フォルダ／ファイル取得無効化するかを取得・設定
		public int SyncRootDisable {
			get { return m_nSyncRootDisable; }
			set { m_nSyncRootDisable = value; }
		}

		// 検索対象のタグ形式を取得・設定
		public SearchType SearchType {
			get { return m_enumSearchType; }
			set { m_enumSearchType = value; }
		}

		// マイフォルダ，グループフォルダ，バックアップフォルダの取得抑止パラメータを取得・設定
		public int TargetFolderDisable {
			get { return m_nTargetFolderDisable; }
			set { m_nTargetFolderDisable = value; }
		}

		// セッションIDを取得・設定
		public string SessionId {
			get { return m_strSessionId; }
			set { m_strSessionId = value; }
		}

		// ターミナル認証IDを取得・設定
		public string TerminalAuthId {
			get { return m_strTerminalAuthId; }
			set { m_strTerminalAuthId = value; }
		}

		// リクエスト処理
		protected override bool OnRequest() {
			// 基本リクエスト処理
			if (!base.OnRequest()) {
				return false;
			}
			// セッションIDが設定されていない場合、エラー
			if (string.IsNullOrEmpty(m_strSessionId)) {
				// A missing session fails before any query is added, leaving InvalidArgment on
				// m_RequestResult.
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			// キーワードが設定されていない場合
			if (string.IsNullOrEmpty(m_strKeyword)) {
				// 補足情報配列が設定されていない場合、エラー
				if (m_lstTag == null) {
					// Without a keyword, the tag list must exist and hold at least one entry. With
					// a keyword, tags are optional.
					m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					return false;
				}
				// 補足情報配列の要素数が0の場合、エラー
				if (m_lstTag.Count == 0) {
					m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					// For example, a null keyword with an empty tag list ends here, while the
					// keyword report with a null list passes.
					return false;
				}
			}
			// リクエストパラメータ設定
			m_RequestParam.InterfaceUri = string.Format("/service/velrinix/filesearch");
			m_RequestParam.RequestMethod = RequestMethod.GET;
			m_RequestParam.ResponseDataType = typeof(CFileSearchRoot);
			string order_by = null;
			// Only Desc maps to a string. Asc leaves order_by null, and that null is still passed
			// to AddQuery.
			if (m_enumOrderBy == OrderBy.Desc) {
				order_by = "desc";
			}
			m_RequestParam.AddQuery("order_by", order_by);
			string sort_by = null;
			// Name, the default, has no case here and leaves sort_by null. Extension, ModifiedTime
			// and SaveTime map to their snake_case names.
			switch (m_enumSortBy) {
			case SortBy.Extension:
				sort_by = "extension";
				break;
			case SortBy.ModifiedTime:
				sort_by = "modified_time";
				break;
			case SortBy.SaveTime:
				sort_by = "save_time";
				break;
			}
			m_RequestParam.AddQuery("sort_by", sort_by);
			// Limit and offset are always sent as decimal text, so the defaults send limit=100 and
			// offset=0.
			string work_limit = Convert.ToString(m_nLimit);
			m_RequestParam.AddQuery("limit", work_limit);
			string work_offset = Convert.ToString(m_nOffset);
			m_RequestParam.AddQuery("offset", work_offset);
			string type_kind = null;
			// All has no case, so kind stays null for the default and is still passed to AddQuery.
			switch (m_enumKind) {
			case Kind.File:
				type_kind = "file";
				break;
			case Kind.Folder:
				type_kind = "folder";
				break;
			case Kind.Photo:
				type_kind = "photo";
				break;
			}
			m_RequestParam.AddQuery("kind", type_kind);
			// Each tag becomes its own tag[] entry in list order. Tags are added even when a
			// keyword is also set.
			if (m_lstTag != null) {
				int nCount = m_lstTag.Count;
				int nIdx;
				for (nIdx = 0; nIdx < nCount; nIdx++ ) {
					string strTag = m_lstTag[nIdx];
					m_RequestParam.AddQuery("tag[]", strTag);
				}
			}
			// The keyword and the date range are passed as stored, null included, and the date
			// strings are not checked for format.
			m_RequestParam.AddQuery("keyword", m_strKeyword);
			m_RequestParam.AddQuery("from_date_time", m_strFromDatetime);
			m_RequestParam.AddQuery("to_date_time", m_strToDatetime);
			// Each listed folder type becomes a target_folder[] entry. A value other than My,
			// Group or Backup maps to null and is skipped.
			if (m_lstTargetFolder != null) {
				int nCount = m_lstTargetFolder.Count;
				int nIdx;
				for (nIdx = 0; nIdx < nCount; nIdx++ ) {
					FolderType enumTargetFolder = m_lstTargetFolder[nIdx];
					string strTargetFolder = null;
					switch (enumTargetFolder) {
					case FolderType.My:
						strTargetFolder = "my";
						break;
					case FolderType.Group:
						strTargetFolder = "group";
						break;
					case FolderType.Backup:
						strTargetFolder = "backup";
						break;
					}
					if (!string.IsNullOrEmpty(strTargetFolder)) {
						m_RequestParam.AddQuery("target_folder[]", strTargetFolder);
					}
				}
			}
			// The folder ID query is added only when the ID is non-empty.
			if (!string.IsNullOrEmpty(m_strTargetFolderId)) {
				m_RequestParam.AddQuery("target_folder_id", m_strTargetFolderId);
			}
			// Each disable flag is sent as its integer text whatever its value, so a setting of 2
			// is sent as 2.
			string work_secret_disable = Convert.ToString(m_nSecretDisable);
			m_RequestParam.AddQuery("secret_disable", work_secret_disable);
			string work_view_only_disable = Convert.ToString(m_nViewOnlyDisable);
			m_RequestParam.AddQuery("view_only_disable", work_view_only_disable);
			string work_file_placement_view_only_disable = Convert.ToString(m_nFilePlacementViewOnlyDisable);
			m_RequestParam.AddQuery("file_placement_view_only_disable", work_file_placement_view_only_disable);
			string work_ftp_disable = Convert.ToString(m_nFtpDisable);
			m_RequestParam.AddQuery("ftp_disable", work_ftp_disable);
			string work_sync_root_disable = Convert.ToString(m_nSyncRootDisable);
			m_RequestParam.AddQuery("sync_root_disable", work_sync_root_disable);
			string work_search_type = null;
			// The four search types each map to a string. Any other enum value leaves search_type
			// null.
			switch (m_enumSearchType) {
			case SearchType.PartialMatch:
				work_search_type = "partial_match";
				break;
			case SearchType.ForwardMatch:
				work_search_type = "forward_match";
				break;
			case SearchType.ExactMatch:
				work_search_type = "exact_match";
				break;
			case SearchType.BackwardMatch:
				work_search_type = "backward_match";
				break;
			}
			m_RequestParam.AddQuery("search_type", work_search_type);
			// This flag is sent as 1 unless the caller changes it.
			string work_target_folder_disable = Convert.ToString(m_nTargetFolderDisable);
			m_RequestParam.AddQuery("target_folder_disable", work_target_folder_disable);
			// X-VELRINIX-Session-idにセッションIDを入力
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
			// プロトコルバージョンが0.1の場合
			if (CInterface.Protocol == '1'
			// ターミナル認証IDが設定されている場合
				&& !string.IsNullOrEmpty(m_strTerminalAuthId)) {
				// Terminal-auth-id にターミナル識別IDを入力する。
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			// 出力されるレスポンスヘッダのキーを入力
			m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-Count");
			// Both count header keys are requested on every search.
			m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-All-Count");
			return true;
		}

		// リクエスト結果取得後
		protected override bool OnRequestResultRetrieved(CRequestResult rr) {
			// Every result is accepted. Status codes and the parsed body are left for the caller
			// to read.
			return true;
		}
	}
}
