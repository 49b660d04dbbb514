/*
 * Posts to the auto_delete/csv endpoint, with the file ID placed in the URL path and a URL-encoded
 * form body. Callers set the properties first. OnRequest then validates them and writes the URI,
 * headers and body into the inherited request parameters. On the first bad input it sets
 * RequestStatus.InvalidArgment and returns false. The response handler accepts every result
 * without reading it.
 */
using System;
using Bratadex.Http;



namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceAutoDeleteCsv :
      CInterface
  {
    #region メンバ変数

    private string m_strFileId;              // ファイルIDを
    private string m_strSessionId;           // セッションIDを
    private string m_strTerminalAuthId;      // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
    /// <summary>
    /// Zero makes RequestId mandatory in OnRequest. Any other value passes and is sent as its
    /// decimal text, e.g. 1 becomes save_file_name=1.
    /// </summary>
    private int m_nSaveFileName;             // ファイル名の保存確認をする
    private string m_strRequestId;           // リクエスト単位での識別を

    #endregion


    #region 定数


    #endregion


    #region コントラクタ

    public CInterfaceAutoDeleteCsv()
    {
      // 初期化
      m_strFileId = null;

      m_strSessionId = null;
      m_strTerminalAuthId = null;
      m_nSaveFileName = 0x00;
      m_strRequestId = null;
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

    public int SaveFileName
    {
      set
      {
        m_nSaveFileName = value;
      }
      get
      {
        return m_nSaveFileName;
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
    #endregion


    #region イベントハンドラ

    // リクエストパラメータ登録時のイベントハンドラ
    protected override bool OnRequest()
    {
      // The base checks run first; if they fail, none of this class's checks run and no request
      // data is written.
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

      // ファイル名の保存確認をする
      if(0 == m_nSaveFileName) {
        // リクエスト単位での識別
        if(string.IsNullOrEmpty(m_strRequestId)) {
          // パラメータ不正
          m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
          return false;
        }
      }

      // リクエスト設定
      m_RequestParam.InterfaceUri = string.Format("/service/velrinix/auto_delete/csv/{0}", m_strFileId);
      m_RequestParam.RequestMethod = RequestMethod.POST;
      m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CAutoDeleteCsvRoot);

      // ヘッダ追加
      m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");

      // リクエストヘッダにセッションIDを追加
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

      // プロトコル種別が1である場合
      if('1' == CInterface.Protocol) {
        // セキュリティ向上のため、APIを用いて取得したTerminal認証IDを
        if(!string.IsNullOrEmpty(m_strTerminalAuthId)) {
          m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
        }
      }

      // ボディ追加
      // ファイル名の保存確認をする
      string strSaveFileName = Convert.ToString(m_nSaveFileName);
      m_RequestParam.AddRequestBody("save_file_name", null, strSaveFileName, true);

      // リクエスト単位での識別
      if(!string.IsNullOrEmpty(m_strRequestId)) {
        m_RequestParam.AddRequestBody("request_id", null, m_strRequestId, true);
      }

      // 正常終了
      return true;
    }

    // リクエスト応答時のイベントハンドラ
    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      // Returns true without reading rr, so nothing on this object is updated from the response.
      return true;
    }

    #endregion
  }
}
