/*
 * Sends a PUT to /service/velrinix/sync/{file id} carrying a sync folder's name, capacity limit,
 * account list and message as URL-encoded form data. OnRequest validates FileId, SessionId,
 * FolderName and the capacity pair in that order, stopping at the first failure with
 * RequestStatus.InvalidArgment. It then sets the URI, method and response type, adds the content
 * type, session and optional terminal auth headers, and appends the body fields. The body rules
 * match the create-folder request; the file ID check, path, PUT method and response type are what
 * differ.
 */
using System;
using System.Collections.Generic;
using Bratadex.Http;



namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceSyncEditFolder :
      CInterface
  {
    #region メンバ変数

    private string m_strFileId;              // ファイルIDを
    private string m_strSessionId;           // セッションIDを
    private string m_strTerminalAuthId;      // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
    private string m_strFolderName;          // フォルダ名
    /// <summary>
    /// 0 means no limit and 1 means limit. Any other value fails OnRequest, and 1 also requires a
    /// non-zero UsedCapacity.
    /// </summary>
    private int m_nLimitCapacity;            // 容量制限の有無
    private decimal m_nUsedCapacity;         // 使用容量
    /// <summary>
    /// Initialized to an empty list; a null list assigned through AccountId is skipped rather than
    /// rejected.
    /// </summary>
    private List<string> m_lstAccountId;     // アカウントIDの一覧
    private string m_strMessage;             // メッセージ

    #endregion


    #region 定数


    #endregion


    #region コントラクタ

    public CInterfaceSyncEditFolder()
    {
      // 初期化
      m_strFileId = null;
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
      // Base validation must pass before this class looks at its own fields.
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

      // フォルダ名のチェック
      if(string.IsNullOrEmpty(m_strFolderName)) {
        // パラメータ不正
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }

      // Example: flag 0 passes and UsedCapacity is not sent; flag 1 with UsedCapacity 0 fails.
      // Flag 1 with 2048 passes, and flag 3 fails.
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
      m_RequestParam.InterfaceUri = string.Format("/service/velrinix/sync/{0}", m_strFileId);
      // The file ID is placed unescaped in the path, so it goes out exactly as given. Example:
      // "abc" gives "/service/velrinix/sync/abc".
      m_RequestParam.RequestMethod = RequestMethod.PUT;
      m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CSyncEditFolderRoot);

      // ヘッダ追加
      m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");

      // リクエストヘッダにセッションIDを追加
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

      // プロトコル種別が1である場合
      if('1' == CInterface.Protocol) {
        // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
        if(!string.IsNullOrEmpty(m_strTerminalAuthId)) {
          // Only under protocol '1' and a non-empty TerminalAuthId.
          m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
        }
      }

      // ボディ追加
      // フォルダ名
      m_RequestParam.AddRequestBody("folder_name", null, m_strFolderName, true);

      // 容量制限の有無
      string strLimitCapacity = Convert.ToString(m_nLimitCapacity);
      // limit_capacity is always written, and used_capacity follows only for flag 1.
      m_RequestParam.AddRequestBody("limit_capacity", null, strLimitCapacity, true);

      // 容量制限ありの場合
      if(m_nLimitCapacity == 0x01) {
        // 使用容量
        string strUsedCapacity = Convert.ToString(m_nUsedCapacity);
        // The decimal is formatted by Convert.ToString with the current culture, so 2048m becomes
        // "2048" while a fraction uses that culture's separator.
        m_RequestParam.AddRequestBody("used_capacity", null, strUsedCapacity, true);
      }

      // アカウントID
      if(null != m_lstAccountId) {
        int nCount = m_lstAccountId.Count;
        for(int i = 0; i < nCount; i++) {
          // Null or empty entries are dropped and the rest go out in list order under the repeated
          // key account_id[], e.g. ["x", "", "y"] gives two fields.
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
      // Returns true without reading rr, so the properties still hold the values that were sent.
      return true;
    }

    #endregion
  }
}
