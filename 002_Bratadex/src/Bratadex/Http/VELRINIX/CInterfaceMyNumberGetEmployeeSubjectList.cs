/*
 * Requests a paged list from /service/velrinix/mynumber/employee/subject/list with a GET,
 * expecting a ResponseData.CMyNumberEmployeeSubjectListRoot reply. Only paging, sort order, sort
 * field and the two authentication values can be set. OnRequest requires a session ID, then adds
 * each query parameter only when it differs from its constructor default. Unlike the employee
 * list, ascending order is never sent explicitly, so a new instance with only a session ID sends
 * just sort_by=control_type.
 */
using System;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>mynumber/employee/subject/listインターフェース クラス。</summary>
    public class CInterfaceMyNumberGetEmployeeSubjectList : CInterface
    {
        #region //--> 唯一の公開情報

        /// <summary>並び順。</summary>
        public OrderBy OrderBy                  // 並び順
        {
            // Only Desc adds order_by to the query; Asc and any other value send nothing.
            set { m_enumOrderBy = value; }
            get { return m_enumOrderBy; }
        }

        /// <summary>ソート項目。</summary>
        public SortBy SortBy                    // ソート項目
        {
            // Only ControlNumber, ControlType, Department, FirstNameKana and LastNameKana produce
            // a sort_by parameter.
            set { m_enumSortBy = value; }
            get { return m_enumSortBy; }
        }

        /// <summary>取得件数。</summary>
        /// <remarks><para>デフォルトは100。上限が1000とのこと。</para></remarks>
        public int Limit                        // 取得件数
        {
            // Sent only when it differs from 100; no range check is made here, so 5000 is sent as
            // 5000.
            set { m_nLimit = value; }
            get { return m_nLimit; }
        }
        /// <summary>取得開始開始。</summary>
        public int Offset                       // 取得開始位置
        {
            // Sent only when non-zero; e.g. 300 adds offset=300.
            set { m_nOffset = value; }
            get { return m_nOffset;}
        }

        /// <summary>セッションID。</summary>
        public string SessionId                 //  セッションID
        {
            // Required. OnRequest stops with InvalidArgment when it is null or empty.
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
        public CInterfaceMyNumberGetEmployeeSubjectList()
        {
            new CInterface();

            // The default Asc is not sent, while the default SortBy.ControlType is sent as
            // sort_by=control_type.
            m_enumOrderBy = OrderBy.Asc;            // 並び順
            m_enumSortBy = SortBy.ControlType;      // ソート項目
            m_nLimit = 100;                         // 取得件数
            m_nOffset = 0;                          // 取得開始位置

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
                // A missing session ID ends the call here, before this method sets the URI or any
                // query parameter.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/employee/subject/list";
            m_RequestParam.RequestMethod = RequestMethod.GET;

            m_RequestParam.ResponseDataType = typeof(ResponseData.CMyNumberEmployeeSubjectListRoot);

            // 並び順
            string order_by = null;
            switch (m_enumOrderBy)
            {
                // The default label is stacked with Asc, so any OrderBy value other than Desc maps
                // to asc.
                default:
                case OrderBy.Asc:       order_by = "asc"; break;
                case OrderBy.Desc:      order_by = "desc"; break;
            }
            // Only Desc reaches the query: OrderBy.Asc and OrderBy.None both leave order_by out.
            if (m_enumOrderBy == OrderBy.Desc) m_RequestParam.AddQuery("order_by", order_by);
            // ソート項目
            string sort_by = null;
            switch (m_enumSortBy)
            {
                case SortBy.ControlNumber: sort_by = "control_number"; break;
                case SortBy.ControlType: sort_by = "control_type"; break;
                case SortBy.Department: sort_by = "department"; break;
                case SortBy.FirstNameKana: sort_by = "first_name_kana"; break;
                case SortBy.LastNameKana: sort_by = "last_name_kana"; break;
            }
            // An unmapped SortBy value leaves sort_by null, so no sort_by parameter is added.
            if (sort_by != null) m_RequestParam.AddQuery("sort_by", sort_by);
            // 取得件数
            int limit = m_nLimit;
            // e.g. Limit 20 sends limit=20, while the default 100 sends nothing.
            if(100 != limit)
            {
                string strLimit = Convert.ToString(limit);
                m_RequestParam.AddQuery("limit", strLimit);
            }
            // 取得開始行
            int offset = m_nOffset;
            if (0 != offset)
            {
                string strOffset = Convert.ToString(offset);
                m_RequestParam.AddQuery("offset", strOffset);
            }

            // セッションID
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

            // クライアント/ターミナル認証ID
            if ('1' == Protocol && false == string.IsNullOrEmpty(m_strTerminalAuthId))
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

            // Every parameter except the session ID is optional, so reaching this line means the
            // request can be sent.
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

        /// <summary>取得順。</summary>
        OrderBy m_enumOrderBy;

        /// <summary>ソート項目。</summary>
        SortBy m_enumSortBy;

        /// <summary>取得件数。</summary>
        /// <remarks><para>デフォルトは100。上限が1000とのこと。</para></remarks>
        int m_nLimit;

        /// <summary>取得開始開始。</summary>
        int m_nOffset;

        /// <summary>セッションID。</summary>
        string m_strSessionId;

        /// <summary>クライアント/ターミナル認証ID。</summary>
        string m_strTerminalAuthId;
        #endregion
    }
}
