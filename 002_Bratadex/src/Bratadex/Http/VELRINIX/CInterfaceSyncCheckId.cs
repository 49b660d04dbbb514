/*
 * Posts a login ID and an email to the sync/id/check endpoint as URL-encoded form fields.
 * OnRequest requires SessionId, LoginId and Email in that order and stops at the first null or
 * empty one with RequestStatus.InvalidArgment. A call missing all three therefore reports one
 * failure and builds nothing. After validation it sets the URI, method and response type, then the
 * headers, then the body. The response handler returns true without inspecting the result.
 */
using Bratadex.Http;



namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceSyncCheckId :
      CInterface
  {
    #region メンバ変数

    private string m_strSessionId;           // セッションIDを
    private string m_strTerminalAuthId;      // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
    private string m_strLoginId;             // 登録してあるログインID
    private string m_strEmail;               // 登録してあるメールアドレス

    #endregion


    #region 定数


    #endregion


    #region コントラクタ

    public CInterfaceSyncCheckId()
    {
      // 初期化
      m_strLoginId = null;
      m_strEmail = null;

      m_strSessionId = null;
      m_strTerminalAuthId = null;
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

    public string LoginId
    {
      set
      {
        m_strLoginId = value;
      }
      get
      {
        return m_strLoginId;
      }
    }

    public string Email
    {
      set
      {
        m_strEmail = value;
      }
      get
      {
        return m_strEmail;
      }
    }
    #endregion


    #region イベントハンドラ

    // リクエストパラメータ登録時のイベントハンドラ
    protected override bool OnRequest()
    {
      // Nothing specific to this interface is checked unless the base method succeeds.
      if(!base.OnRequest()) {
        return false;
      }

      // セッションIDのチェック
      if(string.IsNullOrEmpty(m_strSessionId)) {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // 登録してあるログインIDのチェック
      if(string.IsNullOrEmpty(m_strLoginId)) {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // 登録してあるメールアドレスのチェック
      if(string.IsNullOrEmpty(m_strEmail)) {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // リクエスト設定
      m_RequestParam.InterfaceUri = "/service/velrinix/sync/id/check";
      // From here on all three inputs are known to be non-empty, so login_id and email below are
      // always added with a value.
      m_RequestParam.RequestMethod = RequestMethod.POST;
      m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CSyncCheckIdRoot);

      // ヘッダ追加
      m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");

      // リクエストヘッダにセッションIDを追加
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

      // プロトコル種別が1である場合
      if('1' == CInterface.Protocol) {
        // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
        if(!string.IsNullOrEmpty(m_strTerminalAuthId)) {
          // Added only under protocol '1' with a non-empty TerminalAuthId; the session header
          // above is sent in every case.
          m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
        }
      }

      // ボディ追加
      // 登録してあるログインID
      m_RequestParam.AddRequestBody("login_id", null, m_strLoginId, true);

      // 登録してあるメールアドレス
      m_RequestParam.AddRequestBody("email", null, m_strEmail, true);

      // 正常終了
      return true;
    }

    // リクエスト応答時のイベントハンドラ
    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      // Returns true without reading rr; no field of this object is updated from the response.
      return true;
    }

    #endregion
  }
}
