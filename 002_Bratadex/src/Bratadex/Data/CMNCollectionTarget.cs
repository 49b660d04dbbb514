/*
 * Holds one collection-target row: an employee ID, a type code, a control number, a department, a
 * name with its reading, an email and a status code. It is a plain property bag with no logic.
 * Every property reads and writes its field directly, strings start null, and the two integer
 * codes start at 0 until assigned.
 */
namespace Bratadex.Data
{
    public class CMNCollectionTarget
    {
        private string m_strEmployeeId;             // 職員ID
        private int    m_nControlType;              // 種別
        private string m_strControlNumber;          // 管理番号
        private string m_strDepartment;             // 部署
        private string m_strName;                   // 氏名
        private string m_strNameKana;               // フリガナ
        private string m_strEmail;                  // メール
        private int    m_nStatus;                   // ステータス

        /// <summary>
        /// Creates an empty target, which callers populate through the setters.
        /// </summary>
        public CMNCollectionTarget()
        {
        }

        public string EmployeeId
        {
            get
            {
                return m_strEmployeeId;
            }
            set
            {
                m_strEmployeeId = value;
            }
        }

        /// <summary>
        /// No range check: any int is stored as given, and 0 doubles as the unset value.
        /// </summary>
        public int ControlType
        {
            get
            {
                return m_nControlType;
            }
            set
            {
                m_nControlType = value;
            }
        }

        public string ControlNumber
        {
            get
            {
                return m_strControlNumber;
            }
            set
            {
                m_strControlNumber = value;
            }
        }

        public string Department
        {
            get
            {
                return m_strDepartment;
            }
            set
            {
                m_strDepartment = value;
            }
        }

        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }

        public string NameKana
        {
            get
            {
                return m_strNameKana;
            }
            set
            {
                m_strNameKana = value;
            }
        }

        public string Email
        {
            get
            {
                return m_strEmail;
            }
            set
            {
                m_strEmail = value;
            }
        }

        /// <summary>
        /// Like ControlType, an unchecked int whose default 0 cannot be told apart from an
        /// explicitly assigned 0.
        /// </summary>
        public int Status
        {
            get
            {
                return m_nStatus;
            }
            set
            {
                m_nStatus = value;
            }
        }
    }
}
