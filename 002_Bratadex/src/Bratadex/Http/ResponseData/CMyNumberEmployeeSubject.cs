/*
 * Maps an XML reply whose root element is response onto objects that XmlSerializer fills through
 * their public read-write properties. The root holds one employees node. That node carries count
 * and total as attributes and repeats employee elements directly beneath it, and each one is read
 * into a CMyNumberEmployeeSubject. Every level overrides ToString for a debug display, and each
 * parent appends its children's ToString output, so one call on the root prints the whole tree.
 * Elements absent from the reply leave the fields at their initializers: null for strings and
 * objects, zero for numbers.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{

    //================================================================
    // 社員情報一覧取得情報
    //================================================================
    [XmlRoot(ElementName = "response")]
    public class CMyNumberEmployeeSubjectListRoot
    {
        /// <summary>
        /// Stays null until the serializer meets an employees element. ToString copes with that
        /// because string.Format writes nothing for a null argument.
        /// </summary>
        private CMyNumberEmployeeSubjects m_Employees = null;       // 社員情報一覧情報ノード

        //=========================================
        // 社員情報一覧情報ノード
        //=========================================
        [XmlElement("employees")]
        public CMyNumberEmployeeSubjects Employees
        {
            get { return m_Employees; }
            set { m_Employees = value; }
        }

        //================================
        // 社員情報一覧情報
        //   デバッグＵＩ表示用に値を文字列で返す
        //================================
        public override string ToString()
        {
            // Starts as null rather than empty; C# string concatenation treats a null operand as
            // empty, so the first += yields just the appended text.
            string strRet = null;

            strRet += "response:\n";
            // The nested node prints its own employees: header as well. A filled reply therefore
            // reads response:, employees:, employees:, count: 3 and so on, while a null node gives
            // only response: and one employees: line.
            strRet += string.Format("employees:\n{0}", m_Employees);

            return strRet;
        }
    }

    //================================================================
    // 社員情報一覧情報（複数）
    //================================================================
    public class CMyNumberEmployeeSubjects
    {
        /// <summary>
        /// Parsed from the count attribute as a decimal; if the attribute is absent, the zero
        /// initializer stays.
        /// </summary>
        private decimal m_nCount = 0;                                                   // 一覧件数
        /// <summary>
        /// Kept apart from count. Nothing here checks that count matches the list length or that it
        /// stays at or below total.
        /// </summary>
        private decimal m_nTotal = 0;                                                   // 全件数
        /// <summary>
        /// Bound with XmlElement rather than XmlArray, so employee elements sit directly inside
        /// employees with no wrapper, and each becomes one list item in document order.
        /// </summary>
        private List<CMyNumberEmployeeSubject> m_lstEmployee = null;  // 社員情報情報（複数）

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
        // 社員情報情報（複数）
        //==========================================
        [XmlElement("employee")]
        public List<CMyNumberEmployeeSubject> Employee
        {
            get { return m_lstEmployee; }
            set { m_lstEmployee = value; }
        }


        //==========================================
        // 社員情報情報一覧情報（複数）
        //   デバッグＵＩ表示用に値を文字列で返す
        //==========================================
        public override string ToString()
        {
            string strRet = null;

            strRet += "employees:\n";
            // Decimals are formatted with the current culture, since no format provider is passed
            // to string.Format.
            strRet += string.Format("count: {0}\n", m_nCount);
            strRet += string.Format("total: {0}\n", m_nTotal);

            // The list is null when there were no employee children.
            for (int inx = 0; m_lstEmployee != null && inx < m_lstEmployee.Count; inx++)
            {
                // The null test sits in the loop condition, so a null list and an empty list both
                // end the output with the count and total lines.
                CMyNumberEmployeeSubject Employee = m_lstEmployee[inx];
                // Each entry's text ends with a newline, so entries are joined with no separator;
                // two employees give two employee: blocks back to back.
                strRet += Employee.ToString();
            }

            return strRet;
        }
    }
    //================================================================
    // 社員情報情報
    //================================================================
    public class CMyNumberEmployeeSubject
    {
        /// <summary>
        /// The serializer binds the public properties, not these private fields. A new element
        /// therefore needs a public get/set property with its own XmlElement name.
        /// </summary>
        private string m_strEmployeeId = null;                                      // 社員ＩＤ
        /// <summary>
        /// Has no initializer, so it stays zero until a control_type element is read, and zero is
        /// neither of the two codes listed on the property.
        /// </summary>
        private int m_nControlType;                                              // 社員識別
        private string m_strLastName = null;                                        // 姓
        private string m_strFirstName = null;                                       // 名
        private string m_strLastNameKana = null;                                    // 姓フリガナ
        private string m_strFirstNameKana = null;                                   // 名フリガナ
        private string m_strControlNumber = null;                                   // 管理番号
        private string m_strDepartment = null;                                       // 部署名
        private string m_strEmail = null;                                       // メールアドレス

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
        // メールアドレス
        //===========================================
        [XmlElement("email")]
        public string Email
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }
        //==========================================
        // 社員情報情報
        //   デバッグＵＩ表示用に値を文字列で返す
        //==========================================
        public override string ToString()
        {
            // Builds the block line by line. A null string field prints as a label with nothing
            // after it, for example last_name: followed directly by the newline.
            string strRet = null;

            strRet += "employee:\n";
            strRet += string.Format("employee_id: {0}\n", m_strEmployeeId);
            strRet += string.Format("control_type: {0}\n", m_nControlType);
            strRet += string.Format("last_name: {0}\n", m_strLastName);
            strRet += string.Format("first_name: {0}\n", m_strFirstName);
            strRet += string.Format("last_name_kana: {0}\n", m_strLastNameKana);
            strRet += string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
            strRet += string.Format("control_number: {0}\n", m_strControlNumber);
            strRet += string.Format("department: {0}\n", m_strDepartment);
            // The closing newline is what lets the list and root ToString methods append the next
            // block without a separator of their own.
            strRet += string.Format("email: {0}\n", m_strEmail);

            return strRet;
        }
    }
}
