/*
 * Fetches notice data with a GET to a caller-supplied path below /service/velrinix/. Binary
 * decides whether the reply is read as XML or as raw bytes, and ErrorCode turns the outcome into a
 * number.
 */
using System.Collections.Generic;
using Bratadex.Http;

namespace Bratadex.Http.VELRINIX {
	// お知らせ (一覧・画像・インストーラー) 取得
	public class CInterfaceNotice : CInterface {
		// I/FのURI (/service/velrinix/ 以下: notice/list, notice/{id}/image, notice/{id}/installer)
		private string m_strUri;
		// バイナリで受け取る場合true
		private bool m_bBinary;
		// セッションID
		private string m_strSessionId;
		// ターミナル認証ID
		private string m_strTerminalAuthId;

		// コンストラクタ
		public CInterfaceNotice() : base() {
			m_strUri = null;
			m_bBinary = false;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		// I/FのURIを取得・設定
		public string Uri {
			get { return m_strUri; }
			set { m_strUri = value; }
		}

		// バイナリ受信の有無を取得・設定
		public bool Binary {
			get { return m_bBinary; }
			set { m_bBinary = value; }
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
			// The body mode is set before the base step, so it is already switched even when the
			// request then fails.
			m_enumResponseBodyMode = m_bBinary ? ResponseBodyMode.BinaryData : ResponseBodyMode.XmlData;
			// 基本リクエスト処理
			if (!base.OnRequest()) {
				return false;
			}
			// セッションID、URIが設定されていない場合、エラー
			if (string.IsNullOrEmpty(m_strSessionId) || string.IsNullOrEmpty(m_strUri)) {
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			// Uri is appended as it is; "notice/list" becomes /service/velrinix/notice/list.
			m_RequestParam.InterfaceUri = "/service/velrinix/" + m_strUri;
			m_RequestParam.RequestMethod = RequestMethod.GET;
			// Binary requests get a new empty byte list each time, so no bytes carry over from an
			// earlier call; XML requests set it to null.
			m_RequestParam.ResponseBodyByteList = m_bBinary ? new List<byte>() : null;
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
			if (CInterface.Protocol == '1' && !string.IsNullOrEmpty(m_strTerminalAuthId)) {
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			return true;
		}

		// 結果のエラーコード (0: 成功)。通信できなかった場合は通信エラー
		public int ErrorCode(CRequestResult rr) {
			if (null == rr || RequestStatus.Success != rr.RequestStatus) {
				return Module1.ERR_COMMUNICATION;
			}
			if (200 == rr.ResponseStatusCode) {
				return 0;
			}
			int nCode = Module1.getErrorCode(rr.ResponseHeader);
			// A non-200 reply whose header yields code 0 counts as a communication error, so 0 is
			// returned only for status 200.
			return (0 != nCode) ? nCode : Module1.ERR_COMMUNICATION;
		}
	}
}
