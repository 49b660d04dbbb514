/*
 * Fetches one employee's My Number management record with a GET whose path ends in the employee
 * ID, expecting a ResponseData.CMyNumberEmployeeRoot reply. The caller sets the IDs and flags.
 * OnRequest checks the session ID and then the employee ID, and records InvalidArgment at the
 * first one that is null or empty. Otherwise it builds the URI, query string and headers. The two
 * exclusion flags and the request ID become query parameters only when they differ from their
 * defaults.
 */
using System;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>mynumber/employee/{employee_id}インターフェース クラス。</summary>
    public class CInterfaceMyNumberGetEmployee : CInterface
    {
        #region //--> 唯一の公開情報
        /// <summary>マイナンバー管理データID。</summary>
        public string EmployeeId                //  マイナンバー管理データID
        {
            // Required. It is joined onto the path as is, with no encoding here.
            set { m_strEmployeeId = value; }
            get { return m_strEmployeeId; }
        }

        /// <summary>マイナンバーフィールド除外。1=除外、指定なし、0=含む。</summary>
        public int        MyNumberDisable             // マイナンバーフィールド除外。1=除外、指定なし、0=含む。
        {
            // Starts at 0, and 0 is left out of the query. Any other value, for example 1, is sent
            // as mynumber_disable=1.
            set { m_nMyNumberDisable = value; }
            get { return m_nMyNumberDisable; }
        }

        /// <summary>家族マイナンバーフィールド除外。1=除外、指定なし、0=含む。</summary>
        public int        FamilyMyNumberDisable       // 家族マイナンバーフィールド除外。1=除外、指定なし、0=含む。
        {
            // Works like MyNumberDisable, but for the family_mynumber_disable query parameter.
            set { m_nFamilyMyNumberDisable = value; }
            get { return m_nFamilyMyNumberDisable; }
        }

        /// <summary>取得対象リクエストID。</summary>
        public string RequestId                 //  取得対象リクエストID
        {
            // Optional. A null or empty value omits request_id from the query.
            set { m_strRequestId = value; }
            get { return m_strRequestId; }
        }

        /// <summary>セッションID。</summary>
        public string SessionId                 //  セッションID
        {
            // Required. A null or empty value stops the call with InvalidArgment before the
            // employee ID is even checked.
            set { m_strSessionId = value; }
            get { return m_strSessionId; }
        }

        /// <summary>クライアント/ターミナル認証ID。</summary>
        public string TerminalAuthId            //  クライアント/ターミナル認証ID
        {
            set { m_strTerminalAuthId = value; }
            get { return m_strTerminalAuthId; }
        }
        #endregion
        //
        #region //--> 唯一のコンストラクタ

        /// <summary>コンストラクタ。</summary>
        public CInterfaceMyNumberGetEmployee()
        {
            new CInterface();

            m_strEmployeeId = null;                 // マイナンバー管理データID
            // Starting both flags at 0 means neither exclusion parameter is sent unless the caller
            // changes it.
            m_nMyNumberDisable = 0;                 // マイナンバーフィールド除外。1=除外、指定なし、0=含む。
            m_nFamilyMyNumberDisable = 0;           // 家族マイナンバーフィールド除外。1=除外、指定なし、0=含む。

            m_strRequestId = null;                  // 取得対象リクエストID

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


            // セッションID が空白の場合は終了
            if(string.IsNullOrEmpty(m_strSessionId))
            {
                // Both this check and the employee ID check set the same status, so the result
                // alone does not show which input was missing.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            // マイナンバー管理データID が空白の場合は終了
            if(string.IsNullOrEmpty(m_strEmployeeId))
            {
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            // For example, employee "e9" gives /service/velrinix/mynumber/employee/e9.
            m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/employee/"+m_strEmployeeId;
            m_RequestParam.RequestMethod = RequestMethod.GET;

            m_RequestParam.ResponseDataType = typeof(ResponseData.CMyNumberEmployeeRoot);

            // 「マイナンバーフィールド除外。1=除外、指定なし、0=含む。」
            int mynumber_disable = m_nMyNumberDisable;
            // Only 0 is omitted. Negative or other values are converted with Convert.ToString and
            // sent unchanged, e.g. -1 becomes mynumber_disable=-1.
            if (0 != mynumber_disable)
            {
                string mynumber_disable_str = Convert.ToString(mynumber_disable);
                m_RequestParam.AddQuery("mynumber_disable", mynumber_disable_str);
            }
            // 「家族マイナンバーフィールド除外。1=除外、指定なし、0=含む。」
            int family_mynumber_disable = m_nFamilyMyNumberDisable;
            if (0 != family_mynumber_disable)
            {
                string family_mynumber_disable_str = Convert.ToString(family_mynumber_disable);
                m_RequestParam.AddQuery("family_mynumber_disable", family_mynumber_disable_str);
            }
            // 「取得対象リクエストID」
            if(false == string.IsNullOrEmpty(m_strRequestId))
                m_RequestParam.AddQuery("request_id", m_strRequestId);

            // セッションID
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

            // クライアント/ターミナル認証ID
            if ('1' == Protocol && false == string.IsNullOrEmpty(m_strTerminalAuthId))
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

            // At this point the path, optional query and headers are set; true lets the inherited
            // flow send the request.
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

        /// <summary>マイナンバー管理データID。</summary>
        string m_strEmployeeId;

        /// <summary>マイナンバーフィールド除外。1=除外、指定なし、0=含む。</summary>
        int m_nMyNumberDisable;

        /// <summary>家族マイナンバーフィールド除外。1=除外、指定なし、0=含む。</summary>
        int m_nFamilyMyNumberDisable;

        /// <summary>取得対象リクエストID。</summary>
        string m_strRequestId;

        /// <summary>セッションID。</summary>
        string m_strSessionId;

        /// <summary>クライアント/ターミナル認証ID。</summary>
        string m_strTerminalAuthId;
        #endregion
    }
}
