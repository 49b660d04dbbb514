/*
 * Queries a paged, sorted and filtered list of employee My Number records with a GET to
 * /service/velrinix/mynumber/employee/list, expecting a ResponseData.CMyNumberEmployeeListRoot
 * reply. The caller sets any of the filter, paging and sort properties. OnRequest requires a
 * session ID, then turns each property into a query parameter only when it differs from its
 * constructor default. Integer filters use -1 as the not-set value, the flags use 0, and strings
 * are omitted when null or empty. As a result, a new instance with only a session ID sends just
 * order_by=asc and sort_by=control_type.
 */
using System;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>mynumber/employee/listインターフェース クラス。</summary>
    public class CInterfaceMyNumberGetEmployeeList : CInterface
    {
        #region //--> 唯一の公開情報

        /// <summary>並び順。</summary>
        public OrderBy OrderBy                  // 並び順
        {
            // Asc and Desc are sent as asc and desc; OrderBy.None leaves order_by out of the
            // query.
            set { m_enumOrderBy = value; }
            get { return m_enumOrderBy; }
        }

        /// <summary>ソート項目。</summary>
        public SortBy SortBy                    // ソート項目
        {
            // Only ControlNumber, ControlType, Department, FirstNameKana and LastNameKana map to a
            // sort_by value; any other SortBy value sends no sort_by parameter.
            set { m_enumSortBy = value;}
            get { return m_enumSortBy; }
        }

        /// <summary>取得件数。</summary>
        /// <remarks><para>デフォルトは100。上限が1000とのこと。</para></remarks>
        public int Limit                        // 取得件数
        {
            // Sent only when it is not 100, and passed through without clamping: 50 sends
            // limit=50, 100 sends nothing, and 2000 is sent as 2000.
            set { m_nLimit = value; }
            get { return m_nLimit;}
        }

        /// <summary>取得開始位置。</summary>
        public int Offset                       // 取得開始位置
        {
            // Sent only when non-zero. Negative values are not rejected here and are sent as their
            // text.
            set { m_nOffset = value; }
            get { return m_nOffset; }
        }

        /// <summary>管理区分。0=従業員、1=家族。空白=条件から外す。</summary>
        public int ControlType                  // 管理区分。0=従業員、1=家族。空白=条件から外す。
        {
            // After construction this is -1, which means no control_type filter; 0 or 1 are sent
            // as their text.
            set { m_nControlType = value; }
            get { return m_nControlType; }
        }

        /// <summary>管理番号。</summary>
        public string ControlNumber             // 管理番号
        {
            // This and every other string filter below are added only when non-null and non-empty,
            // so setting an empty string has the same effect as leaving the value null.
            set { m_strControlNumber = value; }
            get { return m_strControlNumber; }
        }

        /// <summary>従業員部署名。</summary>
        public string Department                // 従業員部署名
        {
            set { m_strDepartment = value; }
            get { return m_strDepartment; }
        }

        /// <summary>従業員氏。</summary>
        public string LastName                  // 従業員氏
        {
            set { m_strLastName = value; }
            get { return m_strLastName; }
        }

        /// <summary>従業員名。</summary>
        public string FirstName                 // 従業員名
        {
            set { m_strFirstName = value; }
            get { return m_strFirstName; }
        }
        /// <summary>従業員氏（カナ）。</summary>
        public string LastNameKana              // 従業員氏（カナ）
        {
            set { m_strLastNameKana = value; }
            get { return m_strLastNameKana; }
        }
        /// <summary>従業員名（カナ）。</summary>
        public string FirstNameKana             // 従業員名（カナ）
        {
            set { m_strFirstNameKana = value; }
            get { return m_strFirstNameKana; }
        }
        /// <summary>従業員住所。</summary>
        public string Address                   // 従業員住所
        {
            set { m_strAddress = value; }
            get { return m_strAddress; }
        }
        /// <summary>マイナンバー提出状況。0=未提出、1=提出済み。指定なし=条件から外す。</summary>
        public int MyNumberStatus               // マイナンバー提出状況。0=未提出、1=提出済み。指定なし=条件から外す。
        {
            // As with the two file status filters, -1 is the not-set value; 0 or 1 is sent as
            // mynumber_status=0 or mynumber_status=1.
            set { m_nMyNumberStatus = value; }
            get { return m_nMyNumberStatus; }
        }
        /// <summary>マイナンバーファイルアップロード状況。0=未アップロード、1=アップロード済み。指定なし=条件から外す。</summary>
        public int MyNumberFileStatus           // マイナンバーファイルアップロード状況。0=未アップロード、1=アップロード済み。指定なし=条件から外す。
        {
            set { m_nMyNumberFileStatus = value; }
            get { return m_nMyNumberFileStatus; }
        }
        /// <summary>本人確認書類ファイルアップロード状況。0=未アップロード、1=アップロード済み。指定なし=条件から外す。</summary>
        public int IdentityFileStatus           // 本人確認書類ファイルアップロード状況。0=未アップロード、1=アップロード済み。指定なし=条件から外す。
        {
            set { m_nIdentityFileStatus = value; }
            get { return m_nIdentityFileStatus; }
        }
        /// <summary>取得開始日。YYYYMMDD。</summary>
        public string FromDate                  // 取得開始日。YYYYMMDD
        {
            // Passed through without checking the YYYYMMDD format. FromDate and ToDate are tested
            // independently, so either one may be sent alone.
            set { m_strFromDate = value; }
            get { return m_strFromDate; }
        }
        /// <summary>取得終了日。YYYYMMDD。</summary>
        public string ToDate                    // 取得終了日。YYYYMMDD
        {
            set { m_strToDate = value; }
            get { return m_strToDate; }
        }
        /// <summary>マイナンバーフィールド除外。1=除外、指定なし、0=含む。</summary>
        public int MyNumberDisable              // マイナンバーフィールド除外。1=除外、指定なし、0=含む。
        {
            // Starts at 0 and is omitted when 0; any non-zero value, not just 1, is sent.
            set { m_nMyNumberDisable = value; }
            get { return m_nMyNumberDisable; }
        }
        /// <summary>家族マイナンバーフィールド除外。1=除外、指定なし、0=含む。</summary>
        public int FamilyMyNumberDisable        // 家族マイナンバーフィールド除外。1=除外、指定なし、0=含む。
        {
            set { m_nFamilyMyNumberDisable = value; }
            get { return m_nFamilyMyNumberDisable; }
        }
        /// <summary>特定項目取得。1=一覧作成用項目のみ取得。</summary>
        public int ListDisable                  // 特定項目取得。1=一覧作成用項目のみ取得
        {
            // Starts at 0 and is omitted when 0; 1 is sent as list_disable=1.
            set { m_nListDisable = value; }
            get { return m_nListDisable; }
        }
        /// <summary>セッションID。</summary>
        public string SessionId                 //  セッションID
        {
            // Required. OnRequest stops with InvalidArgment when it is null or empty, and
            // otherwise sends it in the X-VELRINIX-Session-id header.
            set { m_strSessionId = value; }
            get { return m_strSessionId; }
        }

        /// <summary>クライアント/ターミナル認証ID。</summary>
        public string TerminalAuthId            //  クライアント/ターミナル認証ID
        {
            // Sent as a header only when the inherited Protocol is the character '1' and this
            // value is non-empty.
            set { m_strTerminalAuthId = value; }
            get { return m_strTerminalAuthId; }
        }
        #endregion
        //
        #region //--> 唯一のコンストラクタ

        /// <summary>コンストラクタ。</summary>
        public CInterfaceMyNumberGetEmployeeList()
        {
            new CInterface();

            // Both of these defaults are sent. A new instance therefore requests ascending order
            // by control_type unless the caller sets OrderBy.None or changes the sort field.
            m_enumOrderBy = OrderBy.Asc;            // 並び順
            m_enumSortBy = SortBy.ControlType;      // ソート項目
            // 100 is the same value OnRequest leaves out, so the default limit adds nothing to the
            // query.
            m_nLimit = 100;                         // 取得件数
            m_nOffset = 0;                          // 取得開始位置

            // -1 marks these three integer filters as not set. OnRequest compares against -1
            // rather than 0 because 0 is a filter value that must be sendable.
            m_nControlType = -1;                    // 管理区分。0=従業員、1=家族。空白=条件から外す。
            m_strControlNumber = null;              // 管理番号
            m_strDepartment = null;                 // 従業員部署名
            m_strLastName = null;                   // 従業員氏
            m_strFirstName = null;                  // 従業員名
            m_strLastNameKana = null;               // 従業員氏（カナ）
            m_strFirstNameKana = null;              // 従業員名（カナ）
            m_strAddress = null;                    // 従業員住所
            m_nMyNumberStatus = -1;                 // マイナンバー提出状況。0=未提出、1=提出済み。指定なし=条件から外す。
            m_nMyNumberFileStatus = -1;            // マイナンバーファイルアップロード状況。0=未アップロード、1=アップロード済み。指定なし=条件から外す。
            m_nIdentityFileStatus = -1;             // 本人確認書類ファイルアップロード状況。0=未アップロード、1=アップロード済み。指定なし=条件から外す。
            m_strFromDate = null;                   // 取得開始日。YYYYMMDD
            m_strToDate = null;                     // 取得終了日。YYYYMMDD
            // Unlike the filters above, these three flags use 0 as their omitted value.
            m_nMyNumberDisable = 0;                 // マイナンバーフィールド除外。1=除外、指定なし、0=含む。
            m_nFamilyMyNumberDisable = 0;           // 家族マイナンバーフィールド除外。1=除外、指定なし、0=含む。
            m_nListDisable = 0;                     // 特定項目取得。1=一覧作成用項目のみ取得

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
                // A missing session ID ends the call here, before this method sets any URI or
                // query parameter.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/employee/list";
            m_RequestParam.RequestMethod = RequestMethod.GET;

            m_RequestParam.ResponseDataType = typeof(ResponseData.CMyNumberEmployeeListRoot);

            // 並び順
            string order_by = null;
            // Any OrderBy value other than Asc and Desc leaves order_by null.
            switch (m_enumOrderBy)
            {
                case OrderBy.Asc:       order_by = "asc"; break;
                case OrderBy.Desc:      order_by = "desc"; break;
            }
            // The test is on the enum rather than on order_by, so OrderBy.None is the value that
            // suppresses the parameter.
            if (m_enumOrderBy != OrderBy.None) m_RequestParam.AddQuery("order_by", order_by);
            // ソート項目
            string sort_by = null;
            // sort_by starts null, so an unmapped SortBy value falls through to the null check
            // below and nothing is added.
            switch (m_enumSortBy)
            {
                case SortBy.ControlNumber: sort_by = "control_number"; break;
                case SortBy.ControlType: sort_by = "control_type"; break;
                case SortBy.Department: sort_by = "department"; break;
                case SortBy.FirstNameKana: sort_by = "first_name_kana"; break;
                case SortBy.LastNameKana: sort_by = "last_name_kana"; break;
            }
            if (sort_by != null) m_RequestParam.AddQuery("sort_by", sort_by);
            // 取得件数
            int limit = m_nLimit;
            // 100 is compared here because it is the constructor default; e.g. Limit 250 yields
            // the text "250" from Convert.ToString.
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

            // 「管理区分。0=従業員、1=家族。空白=条件から外す。」
            int control_type = m_nControlType;
            // e.g. ControlType 1 adds control_type=1, while the default -1 adds nothing.
            if ((-1) != control_type)
            {
                string control_type_str = Convert.ToString(control_type);
                m_RequestParam.AddQuery("control_type", control_type_str);
            }
            // 「管理番号」
            if(false == string.IsNullOrEmpty(m_strControlNumber))
                m_RequestParam.AddQuery("control_number", m_strControlNumber);
            // 「従業員部署名」
            if(false == string.IsNullOrEmpty(m_strDepartment))
                m_RequestParam.AddQuery("department", m_strDepartment);
            // 「従業員氏」
            if(false == string.IsNullOrEmpty(m_strLastName))
                m_RequestParam.AddQuery("last_name", m_strLastName);
            // 「従業員名」
            if(false == string.IsNullOrEmpty(m_strFirstName))
                m_RequestParam.AddQuery("first_name", m_strFirstName);
            // 「従業員氏（カナ）」
            if(false == string.IsNullOrEmpty(m_strLastNameKana))
                m_RequestParam.AddQuery("last_name_kana", m_strLastNameKana);
            // 「従業員名（カナ）」
            if(false == string.IsNullOrEmpty(m_strFirstNameKana))
                m_RequestParam.AddQuery("first_name_kana", m_strFirstNameKana);
            // 「従業員住所」
            if(false == string.IsNullOrEmpty(m_strAddress))
                m_RequestParam.AddQuery("address", m_strAddress);
            // 「マイナンバー提出状況。0=未提出、1=提出済み。指定なし=条件から外す。」
            int mynumber_status = m_nMyNumberStatus;
            // The three status filters each compare against -1, so 0 (not submitted or not
            // uploaded) is still sent as a real condition.
            if ((-1) != mynumber_status)
            {
                string mynumber_status_str = Convert.ToString(mynumber_status);
                m_RequestParam.AddQuery("mynumber_status", mynumber_status_str);
            }
            // 「マイナンバーファイルアップロード状況。0=未アップロード、1=アップロード済み。指定なし=条件から外す。」
            int mynumber_file_status = m_nMyNumberFileStatus;
            if ((-1) != mynumber_file_status)
            {
                string mynumber_file_status_str = Convert.ToString(mynumber_file_status);
                m_RequestParam.AddQuery("mynumber_file_status", mynumber_file_status_str);
            }
            // 「本人確認書類ファイルアップロード状況。0=未アップロード、1=アップロード済み。指定なし=条件から外す。」
            int identity_file_status = m_nIdentityFileStatus;
            if ((-1) != identity_file_status)
            {
                string identity_file_status_str = Convert.ToString(identity_file_status);
                m_RequestParam.AddQuery("identity_file_status", identity_file_status_str);
            }
            // 「取得開始日。YYYYMMDD」
            if(false == string.IsNullOrEmpty(m_strFromDate))
                m_RequestParam.AddQuery("from_date", m_strFromDate);
            // 「取得終了日。YYYYMMDD」
            if(false == string.IsNullOrEmpty(m_strToDate))
                m_RequestParam.AddQuery("to_date", m_strToDate);
            // 「マイナンバーフィールド除外。1=除外、指定なし、0=含む。」
            int mynumber_disable = m_nMyNumberDisable;
            // Any non-zero value is sent, not only 1; e.g. 2 becomes mynumber_disable=2.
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
            // 「特定項目取得。1=一覧作成用項目のみ取得」
            int list_disable = m_nListDisable;
            if (0 != list_disable)
            {
                string list_disable_str = Convert.ToString(list_disable);
                m_RequestParam.AddQuery("list_disable", list_disable_str);
            }

            // セッションID
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

            // クライアント/ターミナル認証ID
            if ('1' == Protocol && false == string.IsNullOrEmpty(m_strTerminalAuthId))
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

            // Every parameter except the session ID is optional, so true is returned whenever that
            // one check passed.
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

        /// <summary>取得開始位置。</summary>
        int m_nOffset;

        /// <summary>管理区分。0=従業員、1=家族。空白=条件から外す。</summary>
        int m_nControlType;

        /// <summary>管理番号</summary>
        string m_strControlNumber;

        /// <summary>従業員部署名</summary>
        string m_strDepartment;

        /// <summary>従業員氏</summary>
        string m_strLastName;

        /// <summary>従業員名</summary>
        string m_strFirstName;

        /// <summary>従業員氏（カナ）</summary>
        string m_strLastNameKana;

        /// <summary>従業員名（カナ）</summary>
        string m_strFirstNameKana;

        /// <summary>従業員住所</summary>
        string m_strAddress;

        /// <summary>マイナンバー提出状況。0=未提出、1=提出済み。指定なし=条件から外す。</summary>
        int m_nMyNumberStatus;

        /// <summary>マイナンバーファイルアップロード状況。0=未アップロード、1=アップロード済み。指定なし=条件から外す。</summary>
        int m_nMyNumberFileStatus;

        /// <summary>本人確認書類ファイルアップロード状況。0=未アップロード、1=アップロード済み。指定なし=条件から外す。</summary>
        int m_nIdentityFileStatus;

        /// <summary>取得開始日。YYYYMMDD</summary>
        string m_strFromDate;

        /// <summary>取得終了日。YYYYMMDD</summary>
        string m_strToDate;

        /// <summary>マイナンバーフィールド除外。1=除外、指定なし、0=含む。</summary>
        int m_nMyNumberDisable;

        /// <summary>家族マイナンバーフィールド除外。1=除外、指定なし、0=含む。</summary>
        int m_nFamilyMyNumberDisable;

        /// <summary>特定項目取得。1=一覧作成用項目のみ取得</summary>
        int m_nListDisable;

        /// <summary>セッションID。</summary>
        string m_strSessionId;

        /// <summary>クライアント/ターミナル認証ID。</summary>
        string m_strTerminalAuthId;
        #endregion
    }
}
