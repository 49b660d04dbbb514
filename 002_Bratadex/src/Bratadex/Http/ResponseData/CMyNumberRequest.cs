/*
 * Maps the response reply that describes one submission request onto objects XmlSerializer fills
 * through their public properties. The reply holds header strings, request_step, the cancel flags
 * and a nested employees node. That node carries count and total attributes and repeats employee
 * elements directly beneath it. Each element is read into a CMyNumberRequestEmployee, which adds
 * employee_status to the personal fields. Dates arrive as plain strings and are stored unparsed.
 * Each class overrides ToString for a debug display: the root appends the node's text, and the
 * node appends each employee's block.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    //================================================================
    // マイナンバー提出対象者一覧情報（表示用）
    //================================================================
    [XmlRoot(ElementName = "response")]
    public class CMyNumberRequestRoot
    {
        /// <summary>
        /// The date-like fields below are kept as strings, so deserialization does no parsing or
        /// culture conversion, and whatever text the reply sends reaches the caller unchanged.
        /// </summary>
        private string m_strTitle = null;                       // タイトル
        private string m_strPurpose = null;                     // 目的
        private string m_strRequestStart = null;                // 提出期間開始日時
        private string m_strRequestEnd = null;                  // 提出期間終了日時
        private string m_strComment = null;                     // コメント
        private string m_strCreateDate = null;                  // 作成日時
        /// <summary>
        /// The int fields default to zero, so a reply without request_step, cancel or
        /// cancel_propriety cannot be told apart from one that sends 0 for them.
        /// </summary>
        private int m_nRequestStep = 0;                         // 登録状態
        /// <summary>
        /// Null until an employees element is read; the serializer then creates the node and fills
        /// it from that element's attributes and children.
        /// </summary>
        private CMyNumberRequestEmployees m_Employees = null;   // 提出対象者一覧情報ノード
        /// <summary>
        /// cancel and cancel_propriety are read as two independent ints; nothing in this class ties
        /// one value to the other.
        /// </summary>
        private int m_nCancel = 0;                              // 提出依頼取消フラグ
        private int m_nCancelPropriety = 0;                     // 依頼取消可否

        //================================
        // タイトル
        //================================
        [XmlElement("title")]
        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        //================================
        // 目的（空の場合は要素なし）
        //================================
        [XmlElement("purpose")]
        public string Purpose
        {
            // Because an empty purpose is sent as no element at all, this property reads null
            // rather than an empty string in that case.
            get { return m_strPurpose; }
            set { m_strPurpose = value; }
        }

        //================================
        // 提出依頼期間（開始）
        //================================
        [XmlElement("request_start")]
        public string RequestStart
        {
            get { return m_strRequestStart; }
            set { m_strRequestStart = value; }
        }

        //================================
        // 提出依頼期間（終了）
        //================================
        [XmlElement("request_end")]
        public string RequestEnd
        {
            get { return m_strRequestEnd; }
            set { m_strRequestEnd = value; }
        }

        //================================
        // 依頼メール本文（空の場合は要素なし）
        //================================
        [XmlElement("comment")]
        public string Comment
        {
            // Like purpose, an empty comment arrives as a missing element and reads as null, which
            // ToString prints as a bare comment: label.
            get { return m_strComment; }
            set { m_strComment = value; }
        }

        //================================
        // 作成日時
        //================================
        [XmlElement("create_date")]
        public string CreateDate
        {
            get { return m_strCreateDate; }
            set { m_strCreateDate = value; }
        }

        //================================
        // 登録状態
        //================================
        [XmlElement("request_step")]
        public int RequestStep
        {
            get { return m_nRequestStep; }
            set { m_nRequestStep = value; }
        }

        //================================
        // 提出対象者一覧情報
        //================================
        [XmlElement("employees")]
        public CMyNumberRequestEmployees Employees
        {
            get { return m_Employees; }
            set { m_Employees = value; }
        }

        //================================
        // 提出依頼取消フラグ
        //================================
        [XmlElement("cancel")]
        public int Cancel
        {
            get { return m_nCancel; }
            set { m_nCancel = value; }
        }

        //================================
        // 依頼取消可否
        //================================
        [XmlElement("cancel_propriety")]
        public int CancelPropriety
        {
            get { return m_nCancelPropriety; }
            set { m_nCancelPropriety = value; }
        }

        //================================
        // マイナンバー提出者一覧情報
        //   デバッグＵＩ表示用に値を文字列で返す
        //================================
        public override string ToString()
        {
            // Begins null; the first += treats that as empty, so the text starts with response:.
            string strRet = null;

            strRet += "response:\n";
            strRet += string.Format("title: {0}\n", m_strTitle);
            strRet += string.Format("purpose: {0}\n", m_strPurpose);
            strRet += string.Format("request_start: {0}\n", m_strRequestStart);
            strRet += string.Format("request_end: {0}\n", m_strRequestEnd);
            strRet += string.Format("comment: {0}\n", m_strComment);
            strRet += string.Format("create_date: {0}\n", m_strCreateDate);
            strRet += string.Format("request_step: {0}\n", m_nRequestStep);
            // The employees element may be missing, in which case nothing is printed below the header.
            // That element may also hold no employee children, leaving the nested list null.
            // The nested block ends with its own newline, so none is added here.
            strRet += string.Format("employees:\n{0}", m_Employees);
            // Printed after the nested block. With two employees the order is the header lines,
            // employees:, count:, total:, two employee: blocks, then cancel: and
            // cancel_propriety:.
            strRet += string.Format("cancel: {0}\n", m_nCancel);
            strRet += string.Format("cancel_propriety: {0}\n", m_nCancelPropriety);

            return strRet;
        }
    }

    //================================================================
    // マイナンバー提出対象者一覧情報（複数）
    //================================================================
    public class CMyNumberRequestEmployees
    {
        /// <summary>
        /// Parsed as decimals from attributes of the employees element. Unlike the employee subject
        /// list, this node's ToString prints no employees: header, because the root already writes
        /// one.
        /// </summary>
        private decimal m_nCount = 0;                                   // 一覧件数
        private decimal m_nTotal = 0;                                   // 全件数
        /// <summary>
        /// employee elements are read straight under employees, without a wrapper, and each becomes
        /// one list item in document order.
        /// </summary>
        private List<CMyNumberRequestEmployee> m_lstEmployee = null;    // マイナンバー提出対象者情報（複数）

        //==========================================
        // 一覧件数
        //==========================================
        [XmlAttribute("count")]
        public decimal Count
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }

        //==========================================
        // 全件数
        //==========================================
        [XmlAttribute("total")]
        public decimal Total
        {
            get { return m_nTotal; }
            set { m_nTotal = value; }
        }

        //==========================================
        // マイナンバー提出者情報（複数）
        //==========================================
        [XmlElement("employee")]
        public List<CMyNumberRequestEmployee> Employee
        {
            get { return m_lstEmployee; }
            set { m_lstEmployee = value; }
        }

        //==========================================
        // マイナンバー提出対象者一覧情報（複数）
        //   デバッグＵＩ表示用に値を文字列で返す
        //==========================================
        public override string ToString()
        {
            string strRet = null;

            // Starts directly with count:, since the caller has already written the employees:
            // label.
            strRet += string.Format("count: {0}\n", m_nCount);
            strRet += string.Format("total: {0}\n", m_nTotal);

            // The list is null when the employees element had no employee children.
            for (int inx = 0; m_lstEmployee != null && inx < m_lstEmployee.Count; inx++)
            {
                CMyNumberRequestEmployee Employee = m_lstEmployee[inx];
                // Blocks are appended in list order with nothing between them, relying on each
                // block ending in a newline. Nothing checks that the number of blocks equals
                // count.
                strRet += Employee.ToString();
            }

            return strRet;
        }
    }

    //================================================================
    // マイナンバー提出対象者情報
    //================================================================
    public class CMyNumberRequestEmployee
    {
        /// <summary>
        /// The serializer fills these through the public properties. Element names come from each
        /// XmlElement attribute, so renaming a property leaves the XML it reads unchanged as long
        /// as the attribute stays.
        /// </summary>
        private string m_strEmployeeId = null;			// 社員ＩＤ
        /// <summary>
        /// No initializer; a missing control_type leaves zero, which is neither of the two codes
        /// listed on the property.
        /// </summary>
        private int m_nControlType;                     // 社員識別
        /// <summary>
        /// No initializer either, so an entry without employee_status reads as zero, the value the
        /// property comment gives to the not-yet-submitted state.
        /// </summary>
        private int m_nEmployeeStatus;				    // 登録状態
        private string m_strControlNumber = null;	    // 管理番号
        private string m_strDepartment = null;	        // 部署名
        private string m_strLastName = null;		    // 姓
        private string m_strFirstName = null;		    // 名
        private string m_strLastNameKana = null;	    // 姓フリガナ
        private string m_strFirstNameKana = null;	    // 名フリガナ
        private string m_strEmail = null;		 	    // メールアドレス
        //===========================================
        // 社員ＩＤ
        //===========================================
        [XmlElement("employee_id")]
        public string EmployeeId
        {
            get { return m_strEmployeeId; }
            set { m_strEmployeeId = value; }
        }

        //===========================================
        // 社員識別（１：ＩＤ保持／２：ＩＤ未保持）
        //===========================================
        [XmlElement("control_type")]
        public int ControlType
        {
            get { return m_nControlType; }
            set { m_nControlType = value; }
        }

        //===========================================
        // 登録状態（０：未提出／１：提出済
        //===========================================
        [XmlElement("employee_status")]
        public int EmployeeStatus
        {
            get { return m_nEmployeeStatus; }
            set { m_nEmployeeStatus = value; }
        }

        //===========================================
        // 管理番号（社員番号、職種番号）
        //===========================================
        [XmlElement("control_number")]
        public string ControlNumber
        {
            get { return m_strControlNumber; }
            set { m_strControlNumber = value; }
        }

        //===========================================
        // 部署名
        //===========================================
        [XmlElement("department")]
        public string Department
        {
            get { return m_strDepartment; }
            set { m_strDepartment = value; }
        }

        //===========================================
        // 姓
        //===========================================
        [XmlElement("last_name")]
        public string LastName
        {
            get { return m_strLastName; }
            set { m_strLastName = value; }
        }

        //===========================================
        // 名
        //===========================================
        [XmlElement("first_name")]
        public string FirstName
        {
            get { return m_strFirstName; }
            set { m_strFirstName = value; }
        }

        //===========================================
        // 姓フリガナ
        //===========================================
        [XmlElement("last_name_kana")]
        public string LastNameKana
        {
            get { return m_strLastNameKana; }
            set { m_strLastNameKana = value; }
        }

        //===========================================
        // 名フリガナ
        //===========================================
        [XmlElement("first_name_kana")]
        public string FirstNameKana
        {
            get { return m_strFirstNameKana; }
            set { m_strFirstNameKana = value; }
        }

        //===========================================
        // メールアドレス
        //===========================================
        [XmlElement("email")]
        public string Email
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }
        //===========================================
        // マイナンバー提出対象者一覧情報
        //   デバッグＵＩ表示用に値を文字列で返す
        //===========================================
        public override string ToString()
        {
            // Prints employee_status right after control_type. A null string field shows as its
            // label with nothing after it.
            string strRet = null;

            strRet += "employee:\n";
            strRet += string.Format("employee_id: {0}\n", m_strEmployeeId);
            strRet += string.Format("control_type: {0}\n", m_nControlType);
            strRet += string.Format("employee_status: {0}\n", m_nEmployeeStatus);
            strRet += string.Format("control_number: {0}\n", m_strControlNumber);
            strRet += string.Format("department: {0}\n", m_strDepartment);
            strRet += string.Format("last_name: {0}\n", m_strLastName);
            strRet += string.Format("first_name: {0}\n", m_strFirstName);
            strRet += string.Format("last_name_kana: {0}\n", m_strLastNameKana);
            strRet += string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
            // Ends with a newline so that the next employee block, or the root's cancel: line,
            // starts on a fresh line.
            strRet += string.Format("email: {0}\n", m_strEmail);

            return strRet;
        }
    }
}
