/*
 * Holds employee search conditions as plain fields with get and set accessors and no checks. There
 * is no constructor, so every int starts at 0 and every string at null. Unlike in Data.CEmployee,
 * MyNumberFile and IdentityFile are ints here, and the My Number date is given as a From and To
 * pair of strings. CSearchEmployeeEventArgs carries an instance of this type.
 */
namespace Bratadex.Query
{
    public class CEmployee
    {
        /// <summary>
        /// A default 0 cannot be told apart from an explicitly set 0, here or in the other int
        /// fields below.
        /// </summary>
        private int m_nControlType;
        private string m_strControlNumber;
        private string m_strDepartment;
        private string m_strLastName;
        private string m_strFirstName;
        private string m_strLastNameKana;
        private string m_strFirstNameKana;
        private string m_strAddress;
        private int m_nMyNumberStatus;
        /// <summary>
        /// These are integer conditions, not file objects, unlike the members of the same name in
        /// Data.CEmployee.
        /// </summary>
        private int m_nMyNumberFile;
        private int m_nIdentityFile;
        /// <summary>
        /// Both bounds are stored exactly as given, with no parsing, format check or ordering
        /// applied here.
        /// </summary>
        private string m_strMyNumberDateFrom;
        private string m_strMyNumberDateTo;

        public int ControlType
        {
            get => 
                this.m_nControlType;
            set => 
                this.m_nControlType = value;
        }

        public string ControlNumber
        {
            get => 
                this.m_strControlNumber;
            set => 
                this.m_strControlNumber = value;
        }

        public string Department
        {
            get => 
                this.m_strDepartment;
            set => 
                this.m_strDepartment = value;
        }

        public string LastName
        {
            get => 
                this.m_strLastName;
            set => 
                this.m_strLastName = value;
        }

        public string FirstName
        {
            get => 
                this.m_strFirstName;
            set => 
                this.m_strFirstName = value;
        }

        public string LastNameKana
        {
            get => 
                this.m_strLastNameKana;
            set => 
                this.m_strLastNameKana = value;
        }

        public string FirstNameKana
        {
            get => 
                this.m_strFirstNameKana;
            set => 
                this.m_strFirstNameKana = value;
        }

        public string Address
        {
            get => 
                this.m_strAddress;
            set => 
                this.m_strAddress = value;
        }

        public int MyNumberStatus
        {
            get => 
                this.m_nMyNumberStatus;
            set => 
                this.m_nMyNumberStatus = value;
        }

        public int MyNumberFile
        {
            get => 
                this.m_nMyNumberFile;
            set => 
                this.m_nMyNumberFile = value;
        }

        public int IdentityFile
        {
            get => 
                this.m_nIdentityFile;
            set => 
                this.m_nIdentityFile = value;
        }

        public string MyNumberDateFrom
        {
            get => 
                this.m_strMyNumberDateFrom;
            set => 
                this.m_strMyNumberDateFrom = value;
        }

        public string MyNumberDateTo
        {
            get => 
                this.m_strMyNumberDateTo;
            set => 
                this.m_strMyNumberDateTo = value;
        }
    }
}
