/*
 * Fetches one file's state by ID with a GET to the file's path and parses the body as CFileRoot.
 * OnRequest fills the shared m_RequestParam only after both the session ID and the file ID prove
 * non-empty, and OnRequestResultRetrieved accepts every result.
 */
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX {
	// ファイル状態取得
	public class CInterfaceGetFile : CInterface {
		// ファイルID
		private string m_strFileId;
		// セッションID
		private string m_strSessionId;
		// ターミナル認証ID
		private string m_strTerminalAuthId;

		// コンストラクタ
		public CInterfaceGetFile() : base() {
			m_strFileId = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		// ファイルIDを取得・設定
		public string FileId {
			get { return m_strFileId; }
			set { m_strFileId = value; }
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
				// The session check comes first, so when both values are empty the InvalidArgment
				// status is set here.
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			// ファイルIDが設定されていない場合、エラー
			if (string.IsNullOrEmpty(m_strFileId)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			// リクエストパラメータ設定
			m_RequestParam.InterfaceUri = string.Format("/service/velrinix/file/{0}", m_strFileId);
			m_RequestParam.RequestMethod = RequestMethod.GET;
			m_RequestParam.ResponseDataType = typeof(CFileRoot);
			// X-VELRINIX-Session-idにセッションIDを入力
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
			// プロトコルバージョンが0.1の場合
			if (CInterface.Protocol == '1'
			// ターミナル認証IDが設定されている場合
				&& !string.IsNullOrEmpty(m_strTerminalAuthId)) {
				// Terminal-auth-id にターミナル識別IDを入力する。
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			return true;
		}

		// リクエスト結果取得後
		protected override bool OnRequestResultRetrieved(CRequestResult rr) {
			// Every result is accepted without checking its status or body.
			return true;
		}
	}
}
