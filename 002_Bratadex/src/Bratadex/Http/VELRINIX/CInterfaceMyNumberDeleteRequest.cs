/*
 * Sends a DELETE that removes one request, identified by the request ID placed at the end of the
 * mynumber request path. OnRequest requires both the request ID and the session ID, and it records
 * InvalidArgment and stops if either is null or empty. Otherwise it sets the URI, method,
 * ResponseData.CMyNumberRequestDeleteRoot as the reply type, and the authentication headers. No
 * query or body is added.
 */
namespace Bratadex.Http.VELRINIX
{
    /// <summary>mynumber/request/{request_id}インターフェース クラス。</summary>
    public class CInterfaceMyNumberDeleteRequest : CInterface
    {
        #region //--> 唯一の公開情報

        /// <summary>リクエストID。</summary>
        public string RequestId                 //  リクエストID
        {
            // Required. It is appended to the path with no encoding here, so any characters it
            // contains reach the URI exactly as they are.
            set { m_strRequestId = value; }
            get { return m_strRequestId; }
        }

        /// <summary>セッションID。</summary>
        public string SessionId                 //  セッションID
        {
            set { m_strSessionId = value; }
            get { return m_strSessionId; }
        }

        /// <summary>クライアント/ターミナル認証ID。</summary>
        public string TerminalAuthId            //  クライアント/ターミナル認証ID
        {
            // Sent only when the inherited Protocol is the character '1' and this value is
            // non-empty.
            set { m_strTerminalAuthId = value; }
            get { return m_strTerminalAuthId; }
        }
        #endregion
        //
        #region //--> 唯一のコンストラクタ

        /// <summary>コンストラクタ。</summary>
        public CInterfaceMyNumberDeleteRequest()
        {
            new CInterface();

            m_strRequestId = null;                  // リクエストID

            m_strSessionId = null;                  // セッションID

            m_strTerminalAuthId = null;             // クライアント/ターミナル認証ID
        }
        #endregion

        #region //--> 実処理

        /// <summary>リクエスト。</summary>
        /// <returns>リクエストした場合は真。リクエストしなかった場合は偽。</returns>
        protected override bool OnRequest()
        {
            // CHECK : 継承先最初に必ず実行
            if (!base.OnRequest()) return false;


            // リクエストID が空白の場合は終了
            if(string.IsNullOrEmpty(m_strRequestId))
            {
                // The request ID is checked before the session ID. Both failures set the same
                // InvalidArgment status, so the caller cannot tell which input was absent.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            // セッションID が空白の場合は終了
            if(string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // The request ID is joined directly onto the path, so "abc" gives
            // /service/velrinix/mynumber/request/abc.
            m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/request/"+m_strRequestId;
            m_RequestParam.RequestMethod = RequestMethod.DELETE_;

            m_RequestParam.ResponseDataType = typeof(ResponseData.CMyNumberRequestDeleteRoot);

            // セッションID
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

            // クライアント/ターミナル認証ID
            if ('1' == Protocol && false == string.IsNullOrEmpty(m_strTerminalAuthId))
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

            // Reached only when both IDs are present; returning true lets the inherited flow send
            // the request.
            return true;
        }

        /// <summary>リクエスト結果が返った時に実行する処理。</summary>
        /// <param name="rr">リクエスト結果を指す参照。</param>
        /// <returns>正常なら真。正常でないなら偽。</returns>
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            // リクエスト成功

            // 成功
            return true;
        }
        #endregion
        //
        #region //--> 内部変数

        /// <summary>リクエストID。</summary>
        string m_strRequestId;

        /// <summary>セッションID。</summary>
        string m_strSessionId;

        /// <summary>クライアント/ターミナル認証ID。</summary>
        string m_strTerminalAuthId;
        #endregion
    }
}
