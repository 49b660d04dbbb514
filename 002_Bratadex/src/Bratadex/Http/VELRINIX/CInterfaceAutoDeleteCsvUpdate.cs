/*
 * Builds a GET request to the auto_delete/csv/update endpoint, passing the page size and request
 * ID as query parameters. Only SessionId is validated; if it is missing, OnRequest sets
 * RequestStatus.InvalidArgment and returns false before any URI, query or header is written. The
 * terminal auth header is added only under protocol '1', and the response handler accepts results
 * without reading them.
 */
using System;
using Bratadex.Http;



namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceAutoDeleteCsvUpdate :
      CInterface
  {
    #region メンバ変数

    /// <summary>
    /// Defaults to 0x64 (100) and is not range-checked, so 0 or a negative value is sent as given,
    /// e.g. limit=0.
    /// </summary>
    private int m_nLimit;                    // 取得件数
    private string m_strRequestId;           // リクエスト単位での識別を
    private string m_strSessionId;           // セッションIDを
    private string m_strTerminalAuthId;      // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを

    #endregion


    #region 定数


    #endregion


    #region コントラクタ

    public CInterfaceAutoDeleteCsvUpdate()
    {
      // 初期化
      m_nLimit = 0x64;
      m_strRequestId = null;

      m_strSessionId = null;
      m_strTerminalAuthId = null;
    }

    #endregion


    #region プロパティ

    public int Limit
    {
      set
      {
        m_nLimit = value;
      }
      get
      {
        return m_nLimit;
      }
    }

    public string RequestId
    {
      set
      {
        m_strRequestId = value;
      }
      get
      {
        return m_strRequestId;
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
      // Base validation runs first; on failure this method stops without adding anything.
      if(!base.OnRequest()) {
        return false;
      }

      // セッションIDのチェック
      if(string.IsNullOrEmpty(m_strSessionId)) {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // リクエスト設定
      m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete/csv/update";
      m_RequestParam.RequestMethod = RequestMethod.GET;
      m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CAutoDeleteCsvUpdateRoot);

      // クエリ追加
      // 取得件数
      string strLimit = Convert.ToString(m_nLimit);
      // Limit is always sent, even at its default: 100 becomes limit=100.
      m_RequestParam.AddQuery("limit", strLimit);

      // リクエスト単位での識別
      m_RequestParam.AddQuery("request_id", m_strRequestId);

      // リクエストヘッダにセッションIDを追加
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

      // プロトコル種別が1である場合
      if('1' == CInterface.Protocol) {
        // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
        if(!string.IsNullOrEmpty(m_strTerminalAuthId)) {
          // Only reached when CInterface.Protocol is '1' and a non-empty TerminalAuthId was set.
          m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
        }
      }

      // 正常終了
      return true;
    }

    // リクエスト応答時のイベントハンドラ
    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      return true;
    }

    #endregion
  }
}
