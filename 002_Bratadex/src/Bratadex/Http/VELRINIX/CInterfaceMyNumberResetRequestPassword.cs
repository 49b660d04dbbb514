/*
 * Sends a POST to /service/velrinix/mynumber/request/reset/{request ID}/{employee ID}, with both
 * IDs taken from properties and joined into the path. OnRequest checks the request ID, then the
 * employee ID, then the session ID, and stops with InvalidArgment at the first one that is null or
 * empty. No body or query is added. ResponseDataType is set to null, so no typed reply class is
 * named for this call. Headers carry the session ID and, under the protocol condition, the
 * terminal authentication ID.
 */
namespace Bratadex.Http.VELRINIX
{
    /// <summary>mynumber/request/reset/{request_id}/{employee_id}インターフェース クラス。</summary>
    public class CInterfaceMyNumberResetRequestPassword : CInterface
    {
        #region //--> 唯一の公開情報

        /// <summary>リクエストID。</summary>
        public string RequestId                 //  リクエストID
        {
            // Required. It becomes the path segment right after reset/, inserted with no encoding
            // here.
            set { m_strRequestId = value; }
            get { return m_strRequestId; }
        }

        /// <summary>マイナンバー管理データID。</summary>
        public string EmployeeId                //  マイナンバー管理データID
        {
            // Required. It becomes the last path segment, so a value containing a slash would add
            // path segments.
            set { m_strEmployeeId = value; }
            get { return m_strEmployeeId; }
        }

        /// <summary>セッションID。</summary>
        public string SessionId                 //  セッションID
        {
            // Required. It is checked after both IDs and is sent in the X-VELRINIX-Session-id
            // header.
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
        public CInterfaceMyNumberResetRequestPassword()
        {
            new CInterface();

            m_strRequestId = null;                  // リクエストID

            m_strEmployeeId = null;                 // マイナンバー管理データID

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
                // All three checks set the same status, so the caller cannot tell from the result
                // which input was missing.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            // マイナンバー管理データID が空白の場合は終了
            if(string.IsNullOrEmpty(m_strEmployeeId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            // セッションID が空白の場合は終了
            if(string.IsNullOrEmpty(m_strSessionId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // For example, request "r1" and employee "e2" give
            // /service/velrinix/mynumber/request/reset/r1/e2.
            m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/request/reset/"+m_strRequestId+"/"+m_strEmployeeId;
            // POST is used even though this method adds nothing to the body; all inputs travel in
            // the path and headers.
            m_RequestParam.RequestMethod = RequestMethod.POST;

            // Unlike the other interfaces here, which each name a ResponseData type, this call
            // sets null.
            m_RequestParam.ResponseDataType = null;

            // セッションID
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

            // クライアント/ターミナル認証ID
            if ('1' == Protocol && false == string.IsNullOrEmpty(m_strTerminalAuthId))
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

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

        /// <summary>マイナンバー管理データID。</summary>
        string m_strEmployeeId;

        /// <summary>セッションID。</summary>
        string m_strSessionId;

        /// <summary>クライアント/ターミナル認証ID。</summary>
        string m_strTerminalAuthId;
        #endregion
    }
}
