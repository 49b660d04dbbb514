/*
 * Issues a GET to /service/velrinix/sync/{file id} for folder detail, with no query or body.
 * OnRequest requires FileId then SessionId and fails with RequestStatus.InvalidArgment on the
 * first null or empty value. The path is the same one the edit request targets; the GET method and
 * the response type distinguish it.
 */
using Bratadex.Http;



namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceSyncGetFolderDetail :
      CInterface
  {
    #region メンバ変数

    private string m_strFileId;              // ファイルIDを
    private string m_strSessionId;           // セッションIDを
    private string m_strTerminalAuthId;      // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを

    #endregion


    #region 定数


    #endregion


    #region コントラクタ

    public CInterfaceSyncGetFolderDetail()
    {
      // 初期化
      m_strFileId = null;

      m_strSessionId = null;
      m_strTerminalAuthId = null;
    }

    #endregion


    #region プロパティ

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
    #endregion


    #region イベントハンドラ

    // リクエストパラメータ登録時のイベントハンドラ
    protected override bool OnRequest()
    {
      // If base validation fails, FileId and SessionId are not checked and no request data is set.
      if(!base.OnRequest()) {
        return false;
      }

      // ファイルIDのチェック
      if(string.IsNullOrEmpty(m_strFileId)) {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // セッションIDのチェック
      if(string.IsNullOrEmpty(m_strSessionId)) {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // リクエスト設定
      m_RequestParam.InterfaceUri = string.Format("/service/velrinix/sync/{0}", m_strFileId);
      // GET rather than PUT is what separates this from the edit request on the same path; the
      // reply is read as CSyncGetFolderDetailRoot.
      m_RequestParam.RequestMethod = RequestMethod.GET;
      m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CSyncGetFolderDetailRoot);

      // ヘッダ追加
      m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");

      // リクエストヘッダにセッションIDを追加
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

      // プロトコル種別が1である場合
      if('1' == CInterface.Protocol) {
        // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
        if(!string.IsNullOrEmpty(m_strTerminalAuthId)) {
          // Sent only when CInterface.Protocol is '1' and TerminalAuthId is non-empty.
          m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
        }
      }

      // 正常終了
      return true;
    }

    // リクエスト応答時のイベントハンドラ
    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      // Returns true without inspecting rr.
      return true;
    }

    #endregion
  }
}
