/*
 * Posts a new sync folder definition to /service/velrinix/sync as URL-encoded form data. Callers
 * fill the properties; OnRequest validates the session, the folder name and the capacity pair. It
 * then writes the URI, headers and body fields into the inherited request parameters. A capacity
 * flag of 1 adds used_capacity, and each non-empty account ID becomes a repeated account_id[]
 * field. Any failed check sets RequestStatus.InvalidArgment and returns false before anything is
 * written.
 */
using System;
using System.Collections.Generic;
using Bratadex.Http;



namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceSyncCreateFolder :
      CInterface
  {
    #region メンバ変数

    private string m_strSessionId;           // セッションIDを
    private string m_strTerminalAuthId;      // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
    private string m_strFolderName;          // フォルダ名
    /// <summary>
    /// Only 0 (no limit) or 1 (limit) passes OnRequest, and 1 also requires a non-zero
    /// UsedCapacity.
    /// </summary>
    private int m_nLimitCapacity;            // 容量制限の有無
    private decimal m_nUsedCapacity;         // 使用容量
    /// <summary>
    /// Starts as an empty list; the setter also accepts null, which OnRequest treats as no account
    /// IDs.
    /// </summary>
    private List<string> m_lstAccountId;     // アカウントIDの一覧
    private string m_strMessage;             // メッセージ

    #endregion


    #region 定数


    #endregion


    #region コントラクタ

    public CInterfaceSyncCreateFolder()
    {
      // 初期化
      m_strFolderName = null;
      m_nLimitCapacity = 0x00;
      m_nUsedCapacity = 0x00;
      m_lstAccountId = new List<string>();
      m_strMessage = null;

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

    public string FolderName
    {
      set
      {
        m_strFolderName = value;
      }
      get
      {
        return m_strFolderName;
      }
    }

    public int LimitCapacity
    {
      set
      {
        m_nLimitCapacity = value;
      }
      get
      {
        return m_nLimitCapacity;
      }
    }

    public decimal UsedCapacity
    {
      set
      {
        m_nUsedCapacity = value;
      }
      get
      {
        return m_nUsedCapacity;
      }
    }

    public List<string> AccountId
    {
      set
      {
        m_lstAccountId = value;
      }
      get
      {
        return m_lstAccountId;
      }
    }

    public string Message
    {
      set
      {
        m_strMessage = value;
      }
      get
      {
        return m_strMessage;
      }
    }
    #endregion


    #region イベントハンドラ

    // リクエストパラメータ登録時のイベントハンドラ
    protected override bool OnRequest()
    {
      if(!base.OnRequest()) {
        return false;
      }

      // セッションIDのチェック
      if(string.IsNullOrEmpty(m_strSessionId)) {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
 
      // フォルダ名のチェック
      if(string.IsNullOrEmpty(m_strFolderName)) {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // Example: LimitCapacity 1 with UsedCapacity 0 fails and 1 with 500 passes. A value of 2
      // fails whatever UsedCapacity holds, and 0 passes with UsedCapacity ignored.
      switch(m_nLimitCapacity) {
      case 0x00:    /* 容量制限無し */
        break;

      case 0x01:    /* 容量制限あり */
        if(0 == m_nUsedCapacity) {
          // パラメータ不正
          m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
          return false;
        }
        break;

      default:      /* パラメータ不正 */
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // リクエスト設定
      m_RequestParam.InterfaceUri = "/service/velrinix/sync";
      m_RequestParam.RequestMethod = RequestMethod.POST;
      m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CSyncCreateFolderRoot);

      // ヘッダ追加
      m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");

      // リクエストヘッダにセッションIDを追加
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

      // プロトコル種別が1である場合
      if('1' == CInterface.Protocol) {
        // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
        if(!string.IsNullOrEmpty(m_strTerminalAuthId)) {
          // Requires CInterface.Protocol to be '1' and TerminalAuthId to be non-empty; otherwise
          // only the session header identifies the caller.
          m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
        }
      }

      // ボディ追加
      // フォルダ名
      m_RequestParam.AddRequestBody("folder_name", null, m_strFolderName, true);

      // 容量制限の有無
      string strLimitCapacity = Convert.ToString(m_nLimitCapacity);
      // The flag is always sent, e.g. limit_capacity=0, even when used_capacity is omitted.
      m_RequestParam.AddRequestBody("limit_capacity", null, strLimitCapacity, true);

      // 容量制限ありの場合
      if(m_nLimitCapacity == 0x01) {
        // 使用容量
        string strUsedCapacity = Convert.ToString(m_nUsedCapacity);
        // Convert.ToString formats the decimal with the current culture, so a fractional value
        // uses that culture's decimal separator; 500m becomes "500".
        m_RequestParam.AddRequestBody("used_capacity", null, strUsedCapacity, true);
      }

      // アカウントID
      if(null != m_lstAccountId) {
        // The count is read once before the loop, and entries are sent in list order.
        int nCount = m_lstAccountId.Count;
        for(int i = 0; i < nCount; i++) {
          // Example: ["a", "", null, "b"] yields two fields, account_id[]=a then account_id[]=b;
          // an empty list adds none.
          string strAccountId = (string)m_lstAccountId[i];
          // 値が未設定の場合は送信しない
          if(!string.IsNullOrEmpty(strAccountId)) {
            // 複数の値が設定される場合は添え字付きのフィールド名 (例: account_id[]) で
            m_RequestParam.AddRequestBody("account_id[]", null, strAccountId, true);
          }
        }
      }

      // メッセージ
      m_RequestParam.AddRequestBody("message", null, m_strMessage, true);

      // 正常終了
      return true;
    }

    // リクエスト応答時のイベントハンドラ
    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      // Returns true without reading rr, so nothing on this object changes after the response.
      return true;
    }

    #endregion
  }
}
