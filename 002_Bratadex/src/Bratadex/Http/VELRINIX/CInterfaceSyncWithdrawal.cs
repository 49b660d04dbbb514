/*
 * Posts a file ID to /service/velrinix/sync/withdrawal as a URL-encoded form field, with the
 * session header. OnRequest checks FileId then SessionId and returns false with
 * RequestStatus.InvalidArgment at the first null or empty one, before any request data is written.
 * Apart from the URI and response type, it builds the same request as the delete-folder interface.
 */
using Bratadex.Http;



namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceSyncWithdrawal :
      CInterface
  {
    #region メンバ変数

    private string m_strSessionId;           // セッションIDを
    private string m_strTerminalAuthId;      // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
    /// <summary>
    /// Required; it is sent in the body as file_id rather than in the path.
    /// </summary>
    private string m_strFileId;              // ファイルIDを

    #endregion


    #region 定数


    #endregion


    #region コントラクタ

    public CInterfaceSyncWithdrawal()
    {
      // 初期化
      m_strFileId = null;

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

    public string FileId
    {
      set
      {
        m_strFileId = value;
      }
      get
      {
        return m_strFileId;
      }
    }
    #endregion


    #region イベントハンドラ

    // リクエストパラメータ登録時のイベントハンドラ
    protected override bool OnRequest()
    {
      // If base validation fails, the call ends before this class's own checks run.
      if (!base.OnRequest())
      {
        return false;
      }

      // ファイルIDのチェック
      if (string.IsNullOrEmpty(m_strFileId))
      {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // セッションIDのチェック
      if (string.IsNullOrEmpty(m_strSessionId))
      {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // リクエスト設定
      m_RequestParam.InterfaceUri = "/service/velrinix/sync/withdrawal";
      // Both inputs are non-empty from here, so the file_id field below always has a value.
      m_RequestParam.RequestMethod = RequestMethod.POST;
      m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CSyncWithdrawalRoot);

      // ヘッダ追加
      m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");

      // リクエストヘッダにセッションIDを追加
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

      // プロトコル種別が1である場合
      if ('1' == CInterface.Protocol)
      {
        // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
        if (!string.IsNullOrEmpty(m_strTerminalAuthId))
        {
          // Added only under protocol '1' with a non-empty TerminalAuthId.
          m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
        }
      }

      // ボディ追加
      // ファイルIDを
      m_RequestParam.AddRequestBody("file_id", null, m_strFileId, true);

      // 正常終了
      return true;
    }

    // リクエスト応答時のイベントハンドラ
    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      // Returns true without reading rr.
      return true;
    }

    #endregion
  }
}
