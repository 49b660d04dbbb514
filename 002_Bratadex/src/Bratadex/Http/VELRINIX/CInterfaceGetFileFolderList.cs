/*
 * Lists the items under a folder, or the top level when no parent ID is set, with a GET whose body
 * is parsed as CFileFolderListRoot. OnRequest checks the session ID, picks the URI, and adds each
 * query only when its setting differs from a fixed value, so most defaults send nothing. The
 * request also asks for the two result-count response headers, and OnRequestResultRetrieved
 * accepts every result.
 */
using System;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX {
	// フォルダ配下一覧取得
	public class CInterfaceGetFileFolderList : CInterface {
		// 親 ファイルID
		private string m_strParentFileId;
		// セッションID
		private string m_strSessionId;
		// ターミナル認証ID
		private string m_strTerminalAuthId;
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
		// 更新日時絞込み対象の開始日時
		private string m_strFromDatetime;
		// 更新日時絞込み対象の終了日時
		private string m_strToDatetime;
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
		// 同期停止中の同期フォルダ／ファイル取得無効化するか
		private int m_nSyncStopDisable;
		// 同期取止中の同期フォルダ／ファイル取得無効化するか
		private int m_nSyncWithdrawalDisable;
		// 同期プランフリー中の同期フォルダ／ファイル取得無効化するか
		private int m_nSyncPlanfreeDisable;

		// コンストラクタ
		public CInterfaceGetFileFolderList() : base() {
			// Every integer flag starts at 0, including the four sync flags.
			m_strParentFileId = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_enumOrderBy = OrderBy.Asc;
			m_enumSortBy = SortBy.Name;
			m_nLimit = 100;
			m_nOffset = 0;
			m_enumKind = Kind.All;
			m_strFromDatetime = null;
			m_strToDatetime = null;
			m_nSecretDisable = 0;
			m_nViewOnlyDisable = 0;
			m_nFilePlacementViewOnlyDisable = 0;
			m_nFtpDisable = 0;
			m_nSyncRootDisable = 0;
			m_nSyncStopDisable = 0;
			m_nSyncWithdrawalDisable = 0;
			m_nSyncPlanfreeDisable = 0;
		}

		// 親 ファイルIDを取得・設定
		public string ParentFileId {
			get { return m_strParentFileId; }
			set { m_strParentFileId = value; }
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

		// 同期停止中の同期フォルダ／ファイル取得無効化するかを取得・設定
		public int SyncStopDisable {
			get { return m_nSyncStopDisable; }
			set { m_nSyncStopDisable = value; }
		}

		// 同期取止中の同期フォルダ／ファイル取得無効化するかを取得・設定
		public int SyncWithdrawalDisable {
			get { return m_nSyncWithdrawalDisable; }
			set { m_nSyncWithdrawalDisable = value; }
		}

		// 同期プランフリー中の同期フォルダ／ファイル取得無効化するかを取得・設定
		public int SyncPlanfreeDisable {
			get { return m_nSyncPlanfreeDisable; }
			set { m_nSyncPlanfreeDisable = value; }
		}

		// リクエスト処理
		protected override bool OnRequest() {
			string strUri;

			// 基本リクエスト処理
			if (!base.OnRequest()) {
				return false;
			}
			// セッションIDが設定されていない場合、エラー
			if (string.IsNullOrEmpty(m_strSessionId)) {
				// A missing session is the only input check here. Limit, offset and dates are sent
				// as set.
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			// リクエストパラメータ設定
			if (m_strParentFileId == null) {
				strUri = string.Format("/service/velrinix/folder/list");
			} else {
				strUri = string.Format("/service/velrinix/folder/{0}/list", m_strParentFileId);
			}
			m_RequestParam.InterfaceUri = strUri;
			m_RequestParam.RequestMethod = RequestMethod.GET;
			m_RequestParam.ResponseDataType = typeof(CFileFolderListRoot);
			// Asc, the default, sends no order_by at all.
			if (m_enumOrderBy == OrderBy.Desc) {
				m_RequestParam.AddQuery("order_by", "desc");
			}
			string order_by = null;
			// The value picked here is sent under sort_by. Unlike the search request, Name has a
			// case here, so the default sends sort_by=name.
			switch (m_enumSortBy) {
			case SortBy.Extension:
				order_by = "extension";
				break;
			case SortBy.ModifiedTime:
				order_by = "modified_time";
				break;
			case SortBy.Name:
				order_by = "name";
				break;
			case SortBy.SaveTime:
				order_by = "save_time";
				break;
			}
			if (order_by != null) {
				m_RequestParam.AddQuery("sort_by", order_by);
			}
			// Limit and offset are sent only when they differ from 100 and 0. A limit of 50 sends
			// limit=50, while a limit of 100 sends nothing.
			if (m_nLimit != 100) {
				string work_limit = Convert.ToString(m_nLimit);
				m_RequestParam.AddQuery("limit", work_limit);
			}
			if (m_nOffset != 0) {
				string work_offset = Convert.ToString(m_nOffset);
				m_RequestParam.AddQuery("offset", work_offset);
			}
			string type_kind = null;
			// All has no case, so the default sends no kind.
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
			if (type_kind != null) {
				m_RequestParam.AddQuery("kind", type_kind);
			}
			// Each date bound is sent as its stored text, and only when non-empty.
			if (!string.IsNullOrEmpty(m_strFromDatetime)) {
				m_RequestParam.AddQuery("from_date_time", m_strFromDatetime);
			}
			if (!string.IsNullOrEmpty(m_strToDatetime)) {
				m_RequestParam.AddQuery("to_date_time", m_strToDatetime);
			}
			// These four flags are sent only when they are non-zero.
			if (m_nSecretDisable != 0) {
				m_RequestParam.AddQuery("secret_disable", Convert.ToString(m_nSecretDisable));
			}
			if (m_nViewOnlyDisable != 0) {
				m_RequestParam.AddQuery("view_only_disable", Convert.ToString(m_nViewOnlyDisable));
			}
			if (m_nFilePlacementViewOnlyDisable != 0) {
				m_RequestParam.AddQuery("file_placement_view_only_disable", Convert.ToString(m_nFilePlacementViewOnlyDisable));
			}
			if (m_nFtpDisable != 0) {
				m_RequestParam.AddQuery("ftp_disable", Convert.ToString(m_nFtpDisable));
			}
			// The sync flags are compared against 1 while their default is 0, so a new instance
			// sends all four as 0. Setting one to 1 drops it from the query.
			if (m_nSyncRootDisable != 1) {
				m_RequestParam.AddQuery("sync_root_disable", Convert.ToString(m_nSyncRootDisable));
			}
			if (m_nSyncStopDisable != 1) {
				m_RequestParam.AddQuery("sync_stop_disable", Convert.ToString(m_nSyncStopDisable));
			}
			if (m_nSyncWithdrawalDisable != 1) {
				m_RequestParam.AddQuery("sync_withdrawal_disable", Convert.ToString(m_nSyncWithdrawalDisable));
			}
			if (m_nSyncPlanfreeDisable != 1) {
				m_RequestParam.AddQuery("sync_planfree_disable", Convert.ToString(m_nSyncPlanfreeDisable));
			}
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
			// Both count header keys are requested for every listing.
			m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-All-Count");
			return true;
		}

		// リクエスト結果取得後
		protected override bool OnRequestResultRetrieved(CRequestResult rr) {
			// Every result is accepted without checking its status or body.
			return true;
		}
	}
}
