/*
 * Builds a GET to /service/velrinix/sync/history/list with sort order and paging as query
 * parameters. OnRequest requires only SessionId. order_by is always sent, while limit and offset
 * are sent only when they differ from their defaults of 99 and 0. The session header is always
 * added, and the terminal auth header only under protocol '1'.
 */
using System;
using Bratadex.Http;



namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceSyncGetHistoryList :
      CInterface
  {
    #region メンバ変数

    private OrderBy m_enumOrderBy;           // 検索結果の登録日/更新日でソートされた並び順
    private SortBy m_enumSortBy;             // 並び替える対象
    private int m_nLimit;                    // 取得件数
    private int m_nOffset;                   // オフセット
    private string m_strSessionId;           // セッションIDを
    private string m_strTerminalAuthId;      // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを

    #endregion


    #region 定数


    #endregion


    #region コントラクタ

    public CInterfaceSyncGetHistoryList()
    {
      // 初期化
      m_enumOrderBy = OrderBy.Desc;
      m_enumSortBy = SortBy.UpdateDate;
      // 99 acts as a marker: while Limit equals it, no limit parameter is sent, so explicitly
      // setting 99 looks the same as leaving it unset.
      m_nLimit = 99;
      m_nOffset = 0;

      m_strSessionId = null;
      m_strTerminalAuthId = null;
    }

    #endregion


    #region プロパティ

    public OrderBy OrderBy
    {
      set
      {
        m_enumOrderBy = value;
      }
      get
      {
        return m_enumOrderBy;
      }
    }

    public SortBy SortBy
    {
      set
      {
        m_enumSortBy = value;
      }
      get
      {
        return m_enumSortBy;
      }
    }

    /// <summary>
    /// "取得件数" の取得/設定
    /// </summary>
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

    /// <summary>
    /// "オフセット" の取得/設定
    /// </summary>
    public int Offset
    {
      set
      {
        m_nOffset = value;
      }
      get
      {
        return m_nOffset;
      }
    }
    /// <summary>
    /// "セッションID" の取得/設定
    /// </summary>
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
      // Base validation comes first; on failure no query or header is added.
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
      m_RequestParam.InterfaceUri = "/service/velrinix/sync/history/list";
      m_RequestParam.RequestMethod = RequestMethod.GET;
      m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CSyncGetHistoryListRoot);

      // クエリ追加
      // 検索結果の登録日/更新日でソートされた並び順
      string strOrderBy;

      // Asc maps to "asc"; Desc and any other enum value map to "desc", so order_by is never
      // empty.
      switch(m_enumOrderBy) {
      case OrderBy.Asc:
        strOrderBy = "asc";
        break;

      case OrderBy.Desc:
        strOrderBy = "desc";
        break;

      default:
        strOrderBy = "desc";
        break;
      }

      m_RequestParam.AddQuery("order_by", strOrderBy);

      // 取得件数
      if(m_nLimit != 99)
      {
        // Example: Limit 50 adds limit=50, while Limit 99 adds nothing.
        string strLimit = Convert.ToString(m_nLimit);
        m_RequestParam.AddQuery("limit", strLimit);
      }

      // オフセット
      if (m_nOffset != 0)
      {
        // Example: Offset 20 adds offset=20, while the default 0 is left out. Neither limit nor
        // offset is range-checked.
        string strOffset = Convert.ToString(m_nOffset);
        m_RequestParam.AddQuery("offset", strOffset);
      }

      // リクエストヘッダにセッションIDを追加
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

      // プロトコル種別が1である場合
      if('1' == CInterface.Protocol) {
        // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
        if(!string.IsNullOrEmpty(m_strTerminalAuthId)) {
          // Reached only when the shared Protocol is '1' and TerminalAuthId is non-empty.
          m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
        }
      }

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
