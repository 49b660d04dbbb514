/*
 * Builds a GET to /service/velrinix/sync/update with a mark_read query flag and the session
 * header. OnRequest requires SessionId and a MarkRead of 0 or 1, and fails with
 * RequestStatus.InvalidArgment otherwise. The terminal auth header is added only under protocol
 * '1'.
 */
using System;
using Bratadex.Http;



namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceSyncNotify :
      CInterface
  {
    #region メンバ変数

    private string m_strSessionId;           // セッションIDを
    private string m_strTerminalAuthId;      // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
    private int m_nMarkRead;                 // イベント取得状態を更新するかどうか

    #endregion


    #region 定数


    #endregion


    #region コントラクタ

    public CInterfaceSyncNotify()
    {
      // 初期化
      m_strSessionId = null;
      m_strTerminalAuthId = null;
      // Defaults to 1, so unless it is changed the request asks for the event state to be updated
      // (mark_read=1).
      m_nMarkRead = 0x01;
    }

    #endregion


    #region プロパティ

    public string SessionId
    {
      set
      {
        m_strSessionId = value;
      }
      get
      {
        return m_strSessionId;
      }
    }

    public string TerminalAuthId
    {
      set
      {
        m_strTerminalAuthId = value;
      }
      get
      {
        return m_strTerminalAuthId;
      }
    }

    public int MarkRead
    {
      set
      {
        m_nMarkRead = value;
      }
      get
      {
        return m_nMarkRead;
      }
    }
    #endregion


    #region イベントハンドラ

    // リクエストパラメータ登録時のイベントハンドラ
    protected override bool OnRequest()
    {
      // Base validation runs before the session and flag checks.
      if(!base.OnRequest()) {
        return false;
      }

      // セッションIDのチェック
      if(string.IsNullOrEmpty(m_strSessionId)) {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // Example: 0 and 1 pass and are sent as mark_read=0 or mark_read=1. A value of 2 or -1 sets
      // InvalidArgment and stops the call.
      switch(m_nMarkRead) {
      case 0x00:    /* イベント取得状態を更新しない */
      case 0x01:    /* イベント取得状態を更新する (初期値) */
        break;

      default:      /* パラメータ不正 */
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // リクエスト設定
      m_RequestParam.InterfaceUri = "/service/velrinix/sync/update";
      m_RequestParam.RequestMethod = RequestMethod.GET;
      m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CSyncNotifyRoot);

      // クエリ追加
      // イベント取得状態を更新するかどうか
      string strMarkRead = Convert.ToString(m_nMarkRead);
      // mark_read is always sent, even at the default.
      m_RequestParam.AddQuery("mark_read", strMarkRead);

      // リクエストヘッダにセッションIDを追加
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

      // プロトコル種別が1である場合
      if('1' == CInterface.Protocol) {
        // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
        if(!string.IsNullOrEmpty(m_strTerminalAuthId)) {
          // Only when CInterface.Protocol is '1' and TerminalAuthId is non-empty.
          m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
        }
      }

      // 正常終了
      return true;
    }

    // リクエスト応答時のイベントハンドラ
    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      // Returns true without examining rr.
      return true;
    }

    #endregion
  }
}
