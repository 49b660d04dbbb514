/*
 * Builds a POST to /service/velrinix/mynumber/employee that registers one employee record, sending
 * the data as form-urlencoded body fields and expecting a
 * ResponseData.CMyNumberEmployeeCreationRoot reply. The caller sets the public properties, and the
 * inherited request flow then calls OnRequest. OnRequest refuses to continue without a session ID;
 * otherwise it fills the inherited m_RequestParam with the URI, method, response type, headers and
 * body. Optional employee fields are sent only when set: strings when non-empty, ControlType when
 * not -1. Up to ten family entries are flattened into numbered body fields.
 */
using System;
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>mynumber/employeeインターフェース クラス。</summary>
    public class CInterfaceMyNumberCreateEmployee : CInterface
    {
        #region //--> 唯一の公開情報

        /// <summary>セッションID。</summary>
        public string SessionId                 //  セッションID
        {
            // Required. OnRequest stops with InvalidArgment when this is null or empty; otherwise
            // it sends the value unchanged in the X-VELRINIX-Session-id header.
            set { m_strSessionId = value; }
            get { return m_strSessionId; }
        }

        /// <summary>クライアント/ターミナル認証ID。</summary>
        public string TerminalAuthId            //  クライアント/ターミナル認証ID
        {
            // Sent as the X-VELRINIX-Terminal-auth-id header only when the inherited Protocol is
            // the character '1' and this value is non-empty; in every other case it is ignored.
            set { m_strTerminalAuthId = value; }
            get { return m_strTerminalAuthId; }
        }

        /// <summary>管理区分。0=従業員、1=家族。</summary>
        public int ControlType                  // 管理区分。0=従業員、1=家族。
        {
            // Holds -1 after construction, and OnRequest treats -1 as not set and leaves it out.
            // Any other value, such as 0 or 1, is sent as its decimal text in the control_type
            // body field.
            set { m_nControlType = value; }
            get { return m_nControlType; }
        }
        /// <summary>管理番号。</summary>
        public string ControlNumber             // 管理番号
        {
            // Like every employee string field below, a null or empty value leaves its body field
            // out, so an empty string behaves exactly like null.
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
        /// <summary>従業員メールアドレス。</summary>
        public string Email                     // 従業員メールアドレス
        {
            set { m_strEmail = value;}
            get { return m_strEmail; }
        }
        /// <summary>従業員住所。</summary>
        public string Address                   // 従業員住所
        {
            set { m_strAddress = value; }
            get { return m_strAddress; }
        }
        /// <summary>従業員生年月日。</summary>
        public string Birthday                  // 従業員生年月日
        {
            // Passed through as free text with no format check here; whatever string is set
            // becomes the birthday body field.
            set { m_strBirthday = value; }
            get { return m_strBirthday; }
        }

        /// <summary>家族情報。</summary>
        public List<CInterfaceDataMyNumberEmployeeFamily> FamilyList            //  家族情報
        {
            // Stored by reference, so entries added to the list after assignment are still sent.
            // Only the first ten are used, and every element within those ten must be non-null
            // because OnRequest reads their properties directly.
            set { m_lstFamily = value; }
            get { return m_lstFamily; }
        }
        #endregion
        //
        #region //--> 唯一のコンストラクタ

        /// <summary>コンストラクタ。</summary>
        public CInterfaceMyNumberCreateEmployee()
        {
            new CInterface();

            // -1 marks the control type as unset, so OnRequest skips it; 0 cannot serve as that
            // marker because 0 is itself a value that gets sent.
            m_nControlType = -1;                    // 管理区分。0=従業員、1=家族。
            m_strControlNumber = null;              // 管理番号
            m_strDepartment = null;                 // 従業員部署名
            m_strLastName = null;                   // 従業員氏
            m_strFirstName = null;                  // 従業員名
            m_strLastNameKana = null;               // 従業員氏（カナ）
            m_strFirstNameKana = null;              // 従業員名（カナ）
            m_strEmail = null;                      // 従業員メールアドレス
            m_strAddress = null;                    // 従業員住所
            m_strBirthday = null;                   // 従業員生年月日

            // A null list means no family fields are added at all.
            m_lstFamily = null;                     // 家族情報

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
                // The status is recorded before returning false, so the caller can see why no
                // request went out; this method has set no URI, header or body field at this
                // point.
                m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }

            m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/employee";
            m_RequestParam.RequestMethod = RequestMethod.POST;
            m_RequestParam.ResponseDataType = typeof(ResponseData.CMyNumberEmployeeCreationRoot);

            // Declares the body encoding for the name/value fields added through AddRequestBody
            // below. Among these interfaces, this is the only one that sends body fields.
            m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");

            // セッションID
            m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

            // クライアント/ターミナル認証ID
            if ('1' == Protocol && false == string.IsNullOrEmpty(m_strTerminalAuthId))
                m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

            // 「管理区分。0=従業員、1=家族。」
            int control_type = m_nControlType;
            // Compares against the -1 marker from the constructor; for example, a value of 1
            // becomes the control_type body field with the text "1".
            if (-1 != control_type)
            {
                string control_type_str = Convert.ToString(control_type);
                m_RequestParam.AddRequestBody("control_type", null, control_type_str, true);
            }
            // 「管理番号」
            if(false == string.IsNullOrEmpty(m_strControlNumber))
                m_RequestParam.AddRequestBody("control_number", null, m_strControlNumber, true);
            // 「従業員部署名」
            if(false == string.IsNullOrEmpty(m_strDepartment))
                m_RequestParam.AddRequestBody("department", null, m_strDepartment, true);
            // 「従業員氏」
            if(false == string.IsNullOrEmpty(m_strLastName))
                m_RequestParam.AddRequestBody("last_name", null, m_strLastName, true);
            // 「従業員名」
            if(false == string.IsNullOrEmpty(m_strFirstName))
                m_RequestParam.AddRequestBody("first_name", null, m_strFirstName, true);
            // 「従業員氏（カナ）」
            if(false == string.IsNullOrEmpty(m_strLastNameKana))
                m_RequestParam.AddRequestBody("last_name_kana", null, m_strLastNameKana, true);
            // 「従業員名（カナ）」
            if(false == string.IsNullOrEmpty(m_strFirstNameKana))
                m_RequestParam.AddRequestBody("first_name_kana", null, m_strFirstNameKana, true);
            // 「従業員メールアドレス」
            if(false == string.IsNullOrEmpty(m_strEmail))
                m_RequestParam.AddRequestBody("email", null, m_strEmail, true);
            // 「従業員住所」
            if(false == string.IsNullOrEmpty(m_strAddress))
                m_RequestParam.AddRequestBody("address", null, m_strAddress, true);
            // 「従業員生年月日」
            if(false == string.IsNullOrEmpty(m_strBirthday))
                m_RequestParam.AddRequestBody("birthday", null, m_strBirthday, true);

            // 「家族情報」
            if (null != m_lstFamily)
            {
                // 登録上限
                int count = m_lstFamily.Count;
                // Caps the family entries at ten. A list of 3 gives length 3; a list of 13 gives
                // length 10, and entries 11 to 13 are not sent. An empty list gives 0, so the loop
                // does not run.
                int length = (count <= 10) ? count : 10;
                // 登録上限まで無条件で実行
                // length は上限値
                for (int index = 1; index <= length; index++)
                {
                    // The loop counts from 1 so field names carry a 1-based suffix, while the list
                    // is 0-based: index 1 reads element 0 and produces last_name_1, first_name_1
                    // and so on. Unlike the employee fields, each family field is added even when
                    // its value is null or empty.
                    CInterfaceDataMyNumberEmployeeFamily family = m_lstFamily[index - 1];

                    // 「家族氏」
                    m_RequestParam.AddRequestBody(string.Format("last_name_{0}", index), null, family.LastName, true);
                    // 「家族名」
                    m_RequestParam.AddRequestBody(string.Format("first_name_{0}", index), null, family.FirstName, true);
                    // 「家族氏（カナ）」
                    m_RequestParam.AddRequestBody(string.Format("last_name_kana_{0}", index), null, family.LastNameKana, true);
                    // 「家族名（カナ）」
                    m_RequestParam.AddRequestBody(string.Format("first_name_kana_{0}", index), null, family.FirstNameKana, true);
                    // 「家族生年月日」
                    m_RequestParam.AddRequestBody(string.Format("birthday_{0}", index), null, family.Birthday, true);
                }
            }

            // Reached only when the session ID check passed; true tells the inherited flow that
            // the parameters are complete.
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

        /// <summary>セッションID。</summary>
        string m_strSessionId;

        /// <summary>クライアント/ターミナル認証ID。</summary>
        string m_strTerminalAuthId;

        /// <summary>管理区分。0=従業員、1=家族。</summary>
        int m_nControlType;

        /// <summary>管理番号。</summary>
        string m_strControlNumber;

        /// <summary>従業員部署名。</summary>
        string m_strDepartment;

        /// <summary>従業員氏。</summary>
        string m_strLastName;

        /// <summary>従業員名。</summary>
        string m_strFirstName;

        /// <summary>従業員氏（カナ）。</summary>
        string m_strLastNameKana;

        /// <summary>従業員名（カナ）。</summary>
        string m_strFirstNameKana;

        /// <summary>従業員メールアドレス。</summary>
        string m_strEmail;

        /// <summary>従業員住所。</summary>
        string m_strAddress;

        /// <summary>従業員生年月日。</summary>
        string m_strBirthday;

        /// <summary>家族情報。</summary>
        List<CInterfaceDataMyNumberEmployeeFamily> m_lstFamily;
        #endregion
    }
}
