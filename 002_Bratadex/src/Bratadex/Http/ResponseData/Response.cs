/*
 * Declares the classes that XmlSerializer maps response XML onto. Three of them are bound to a
 * "response" root: an employee list, a single detailed employee, and a creation result that
 * carries only an employee id. The rest are nested employee, file and family types, plus a pair of
 * delete-request types. Deserialization fills each private field through its public property,
 * matching element and attribute names exactly as they are spelled in the XmlElement and
 * XmlAttribute attributes. Every class overrides ToString to build a plain "name: value" text
 * dump. Each container prints its count and then calls its children's ToString in list order, so
 * the dump follows the XML nesting.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Holds the count attribute and the repeated employee elements of a delete-request container.
    /// It has no XmlRoot of its own, so if it were used as a serializer root, its element name
    /// would default to the class name.
    /// </summary>
    public class CMyNumberRequestDeleteEmployees
    {
        /// <summary>
        /// Read from the count attribute as a decimal. It is stored exactly as sent and is never
        /// compared with the number of entries actually in the list, so the two can differ.
        /// </summary>
        private decimal m_nCount;
        private List<CMyNumberRequestDeleteEmployee> m_lstEmployee;

		/// <summary>
		/// This is an attribute, not an element: the value comes from count="..." on the
		/// container's start tag.
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			get{return m_nCount;}
			set{m_nCount = value;}
		}

		/// <summary>
		/// Because XmlElement is placed on a list, each employee child sits directly under this
		/// element with no wrapping list element, and items keep their document order.
		/// </summary>
		[XmlElement("employee")]
		public List<CMyNumberRequestDeleteEmployee> Employee
		{
			get{return m_lstEmployee;}
			set{m_lstEmployee = value;}
		}

		/// <summary>
		/// Returns the count line followed by each employee's own dump. No heading line is written
		/// for the container itself.
		/// </summary>
		public override string ToString()
        {
            // Starting from null works because C# string concatenation treats null as empty, so
            // the first += yields just the formatted text.
            string strText = null;

            strText += string.Format("count: {0}\n", m_nCount);
			
			int i=0;

			// The if guard plus do-while behaves as an ordinary forward loop: with an empty list
			// only the count line is returned. The list must be non-null, because its Count is
			// read unconditionally.
			if(i < m_lstEmployee.Count)
			{
				do
            	{
					CMyNumberRequestDeleteEmployee objCMyNumberRequestDeleteEmployee = m_lstEmployee[i];
					strText += objCMyNumberRequestDeleteEmployee.ToString();
					i++;
				}
				while(i < m_lstEmployee.Count);
			}
			
            return strText;
         }
	}

    /// <summary>
    /// One employee entry in a delete request: identifiers, names and contact fields. All of them
    /// are strings except the integer control type.
    /// </summary>
    public class CMyNumberRequestDeleteEmployee
    {
        private string m_strEmployeeId;
        private int m_nControlType;
        private string m_strControlNumber;
        private string m_strDepartment;
        private string m_strLastName;
        private string m_strFirstName;
        private string m_strLastNameKana;
        private string m_strFirstNameKana;
        private string m_strEmail;

		[XmlElement("employee_id")]
		public string EmployeeId
		{
			get{return m_strEmployeeId;}
			set{m_strEmployeeId = value;}
		}

		/// <summary>
		/// XmlSerializer converts the element text to int. A missing element leaves 0, and
		/// non-numeric text makes deserialization fail.
		/// </summary>
		[XmlElement("control_type")]
		public int ControlType
		{
			get{return m_nControlType;}
			set{m_nControlType = value;}
		}

		[XmlElement("control_number")]
		public string ControlNumber
		{
			get{return m_strControlNumber;}
			set{m_strControlNumber = value;}
		}

		[XmlElement("department")]
		public string Department
		{
			get{return m_strDepartment;}
			set{m_strDepartment = value;}
		}

		[XmlElement("last_name")]
		public string LastName
		{
			get{return m_strLastName;}
			set{m_strLastName = value;}
		}

		[XmlElement("first_name")]
		public string FirstName
		{
			get{return m_strFirstName;}
			set{m_strFirstName = value;}
		}

		[XmlElement("last_name_kana")]
		public string LastNameKana
		{
			get{return m_strLastNameKana;}
			set{m_strLastNameKana = value;}
		}

		[XmlElement("first_name_kana")]
		public string FirstNameKana
		{
			get{return m_strFirstNameKana;}
			set{m_strFirstNameKana = value;}
		}

		[XmlElement("email")]
		public string Email
		{
			get{return m_strEmail;}
			set{m_strEmail = value;}
		}

		/// <summary>
		/// Writes its own "employee:" heading, then one line per field in a fixed order. Null
		/// strings print as nothing after the colon, for example "email: \n".
		/// </summary>
		public override string ToString()
        {
            string strText = null;

			strText += "employee:\n";

            strText += string.Format("employee_id: {0}\n", m_strEmployeeId);
			
			strText += string.Format("control_type: {0}\n", m_nControlType);
			
			strText += string.Format("control_number: {0}\n", m_strControlNumber);
			
			strText += string.Format("department: {0}\n", m_strDepartment);
			
			strText += string.Format("last_name: {0}\n", m_strLastName);
			
			strText += string.Format("first_name: {0}\n", m_strFirstName);
			
			strText += string.Format("last_name_kana: {0}\n", m_strLastNameKana);
			
			strText += string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
			
			strText += string.Format("email: {0}\n", m_strEmail);
			
            return strText;
        }
	}

    /// <summary>
    /// One of three classes bound to the same "response" root element. The root name alone cannot
    /// tell them apart, so the caller must deserialize each reply with the matching type.
    /// </summary>
    [XmlRoot("response")]
    public class CMyNumberEmployeeListRoot
    {
        /// <summary>
        /// Must be non-null before ToString is called, because its ToString is invoked directly.
        /// </summary>
        private	CMyNumberEmployees m_Employees;
		[XmlElement("employees")]
		public CMyNumberEmployees Employees
		{
			get{return m_Employees;}
			set{m_Employees = value;}
		}

        public	override string ToString()
        {
			string strText = null;
			
			// The nested dump already starts with its own "employees:" heading, so only
			// "response:" is added here.
			strText += string.Format("response:\n{0}", m_Employees.ToString()) ;
			
            return strText;
        }
	}

    /// <summary>
    /// Container of listed employees with two decimal attributes, count and total. Both are printed
    /// as received and neither is checked against the list length.
    /// </summary>
    public	class	CMyNumberEmployees
    {
    		private	decimal	m_nCount;
    		private	decimal	m_nTotal;
    		private	List<CMyNumberEmployee>	m_lstEmployee;
		[XmlAttribute("count")]
		public decimal Count
		{
			get{return m_nCount;}
			set{m_nCount = value;}
		}

		[XmlAttribute("total")]
		public decimal Total
		{
			get{return m_nTotal;}
			set{m_nTotal = value;}
		}

		/// <summary>
		/// Each employee child binds to a CMyNumberEmployee. That is a wider record than the
		/// delete-request entry and includes family, status and file fields.
		/// </summary>
		[XmlElement("employee")]
		public List<CMyNumberEmployee> Employee
		{
			get{return m_lstEmployee;}
			set{m_lstEmployee = value;}
		}
        /// <summary>
        /// For count=2, total=5 and two employees, the dump is "employees:\ncount: 2\ntotal: 5\n"
        /// followed by two "employee:" blocks. The list must be non-null.
        /// </summary>
        public	override string ToString()
        {
			string strText = null;
			
			strText += "employees:\n";
			
			strText += string.Format("count: {0}\n", m_nCount);
			
			strText += string.Format("total: {0}\n", m_nTotal);
			
			int i=0;
			
			if(i < m_lstEmployee.Count)
			{
			    do
                {
							CMyNumberEmployee objCMyNumberEmployee = m_lstEmployee[i];
							strText += objCMyNumberEmployee.ToString();
							i++;
				}
				while(i < m_lstEmployee.Count);	
			}
			
            return strText;
        }
	}

   /// <summary>
   /// A row in the employee list: employee and family ids, integer codes for control type, control
   /// kind, status and the two file fields, plus name, address and contact strings.
   /// </summary>
   public class CMyNumberEmployee
   {
		private string m_strEmployeeId;
		private string m_strFamilyId;
		private int m_nControlType;
		private int m_nControlKind;
		private string m_strLastName;
		private string m_strFirstName;
		private string m_strLastNameKana;
		private string m_strFirstNameKana;
		private string m_strMyNumber;
		private int m_nMyNumberStatus;
		/// <summary>
		/// Kept as raw text with no date parsing, so whatever format the response uses is stored
		/// and printed unchanged.
		/// </summary>
		private string m_strMyNumberDate;
		/// <summary>
		/// Like the other integer fields, an absent element stays 0 and non-numeric text fails
		/// deserialization.
		/// </summary>
		private int m_nMyNumberFile;
		private int m_nIdentityFile;
		private string m_strControlNumber;
		private string m_strDepartment;
		private string m_strAddress;
		private string m_strEmail;
		private string m_strEmployeeLastName;
		private string m_strEmployeeFirstName;

		[XmlElement("employee_id")]
		public string EmployeeId
		{
			get{return m_strEmployeeId;}
			set{m_strEmployeeId = value;}
		}

		[XmlElement("family_id")]
		public string FamilyId
		{
			get{return m_strFamilyId;}
			set{m_strFamilyId = value;}
		}

		[XmlElement("control_type")]
		public int ControlType
		{
			get{return m_nControlType;}
			set{m_nControlType = value;}
		}

		[XmlElement("control_kind")]
		public int ControlKind
		{
			get{return m_nControlKind;}
			set{m_nControlKind = value;}
		}

		[XmlElement("last_name")]
		public string LastName
		{
			get{return m_strLastName;}
			set{m_strLastName = value;}
		}

		[XmlElement("first_name")]
		public string FirstName
		{
			get{return m_strFirstName;}
			set{m_strFirstName = value;}
		}

		[XmlElement("last_name_kana")]
		public string LastNameKana
		{
			get{return m_strLastNameKana;}
			set{m_strLastNameKana = value;}
		}

		[XmlElement("first_name_kana")]
		public string FirstNameKana
		{
			get{return m_strFirstNameKana;}
			set{m_strFirstNameKana = value;}
		}

		[XmlElement("mynumber")]
		public string MyNumber
		{
			get{return m_strMyNumber;}
			set{m_strMyNumber = value;}
		}

		[XmlElement("mynumber_status")]
		public int MyNumberStatus
		{
			get{return m_nMyNumberStatus;}
			set{m_nMyNumberStatus = value;}
		}

		[XmlElement("mynumber_date")]
		public string MyNumberDate
		{
			get{return m_strMyNumberDate;}
			set{m_strMyNumberDate = value;}
		}

		[XmlElement("mynumber_file")]
		public int MyNumberFile
		{
			get{return m_nMyNumberFile;}
			set{m_nMyNumberFile = value;}
		}

		[XmlElement("identity_file")]
		public int IdentityFile
		{
			get{return m_nIdentityFile;}
			set{m_nIdentityFile = value;}
		}

		[XmlElement("control_number")]
		public string ControlNumber
		{
			get{return m_strControlNumber;}
			set{m_strControlNumber = value;}
		}

		[XmlElement("department")]
		public string Department
		{
			get{return m_strDepartment;}
			set{m_strDepartment = value;}
		}

		[XmlElement("address")]
		public string Address
		{
			get{return m_strAddress;}
			set{m_strAddress = value;}
		}

		[XmlElement("email")]
		public string Email
		{
			get{return m_strEmail;}
			set{m_strEmail = value;}
		}

		[XmlElement("employee_last_name")]
		public string EmployeeLastName
		{
			get{return m_strEmployeeLastName;}
			set{m_strEmployeeLastName = value;}
		}

		[XmlElement("employee_first_name")]
		public string EmployeeFirstName
		{
			get{return m_strEmployeeFirstName;}
			set{m_strEmployeeFirstName = value;}
		}
		/// <summary>
		/// Emits its own "employee:" heading, then every field in declaration order, one line each.
		/// </summary>
		public override string ToString()
        {
            string strText = null;

			strText += "employee:\n";

            strText += string.Format("employee_id: {0}\n", m_strEmployeeId);
			
			strText += string.Format("family_id: {0}\n", m_strFamilyId);
			
			strText += string.Format("control_type: {0}\n", m_nControlType);
			
			strText += string.Format("control_kind: {0}\n", m_nControlKind);
			
			strText += string.Format("last_name: {0}\n", m_strLastName);
			
			strText += string.Format("first_name: {0}\n", m_strFirstName);
			
			strText += string.Format("last_name_kana: {0}\n", m_strLastNameKana);
			
			strText += string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
			
			strText += string.Format("mynumber: {0}\n", m_strMyNumber);
			
			strText += string.Format("mynumber_status: {0}\n", m_nMyNumberStatus);
			
			strText += string.Format("mynumber_date: {0}\n", m_strMyNumberDate);
			
			strText += string.Format("mynumber_file: {0}\n", m_nMyNumberFile);
			
			strText += string.Format("identity_file: {0}\n", m_nIdentityFile);
			
			strText += string.Format("control_number: {0}\n", m_strControlNumber);
			
			strText += string.Format("department: {0}\n", m_strDepartment);
			
			strText += string.Format("address: {0}\n", m_strAddress);
			
			strText += string.Format("email: {0}\n", m_strEmail);
			
			strText += string.Format("employee_last_name: {0}\n", m_strEmployeeLastName);
			
			strText += string.Format("employee_first_name: {0}\n", m_strEmployeeFirstName);
			
            return strText;
        }
	}

    /// <summary>
    /// Response holding one detailed employee. Its child type prints no heading of its own, so this
    /// class adds the "employee:" line.
    /// </summary>
    [XmlRoot("response")]
    public class CMyNumberEmployeeRoot
    {
        private CMyNumberEmployeeEmployee m_Employee;

		[XmlElement("employee")]
		public CMyNumberEmployeeEmployee Employee
		{
			get{return m_Employee;}
			set{m_Employee = value;}
		}

		public override string ToString()
        {
            string strText = null;
			
			strText += "response:\n";
			
			// The format puts a space after the newline, so only the first field line of the
			// employee is indented by one space. ToString is called directly on the employee, so
			// the employee element must have been present.
			strText += string.Format("employee:\n {0}", m_Employee.ToString());
			
            return strText;
        }
	}

	/// <summary>
	/// This XmlRoot name only takes effect when the type is deserialized as the document root. When
	/// it is reached through CMyNumberEmployeeRoot, the XmlElement on that property decides the
	/// element name.
	/// </summary>
	[XmlRoot("employee")]
	public class CMyNumberEmployeeEmployee
	{
		private string m_strEmployeeId;
		private int m_nControlType;
		private string m_strControlNumber;
		private string m_strDepartment;
		private string m_strLastName;
		private string m_strFirstName;
		private string m_strLastNameKana;
		private string m_strFirstNameKana;
		private string m_strMyNumber;
		private string m_strEmail;
		private string m_strAddress;
		private string m_strBirthday;
		/// <summary>
		/// The three file containers and the family container are nested elements. The ToString
		/// below dereferences all four, so each one must be present in the response.
		/// </summary>
		private CMyNumberEmployeeMyNumbersFiles m_MyNumbersFiles;
		private CMyNumberEmployeeIdentitysFiles m_IdentitysFiles;
		private CMyNumberEmployeeRelationsFiles m_RelationsFiles;
		private CMyNumberEmployeeFamilies m_Families;
		private string m_strEmployeeStatus;
		/// <summary>
		/// Stored as text, like the other date fields.
		/// </summary>
		private string m_strRemandDate;
		private string m_strRemandComment;

		[XmlElement("employee_id")]
		public string EmployeeId
		{
			get{return m_strEmployeeId;}
			set{m_strEmployeeId = value;}
		}

		[XmlElement("control_type")]
		public int ControlType
		{
			get{return m_nControlType;}
			set{m_nControlType = value;}
		}

		[XmlElement("control_number")]
		public string ControlNumber
		{
			get{return m_strControlNumber;}
			set{m_strControlNumber = value;}
		}

		[XmlElement("department")]
		public string Department
		{
			get{return m_strDepartment;}
			set{m_strDepartment = value;}
		}

		[XmlElement("last_name")]
		public string LastName
		{
			get{return m_strLastName;}
			set{m_strLastName = value;}
		}

		[XmlElement("first_name")]
		public string FirstName
		{
			get{return m_strFirstName;}
			set{m_strFirstName = value;}
		}

		[XmlElement("last_name_kana")]
		public string LastNameKana
		{
			get{return m_strLastNameKana;}
			set{m_strLastNameKana = value;}
		}

		[XmlElement("first_name_kana")]
		public string FirstNameKana
		{
			get{return m_strFirstNameKana;}
			set{m_strFirstNameKana = value;}
		}

		[XmlElement("mynumber")]
		public string MyNumber
		{
			get{return m_strMyNumber;}
			set{m_strMyNumber = value;}
		}

		[XmlElement("email")]
		public string Email
		{
			get{return m_strEmail;}
			set{m_strEmail = value;}
		}

		[XmlElement("address")]
		public string Address
		{
			get{return m_strAddress;}
			set{m_strAddress = value;}
		}

		[XmlElement("birthday")]
		public string Birthday
		{
			get{return m_strBirthday;}
			set{m_strBirthday = value;}
		}

		[XmlElement("mynumbers_files")]
		public CMyNumberEmployeeMyNumbersFiles MyNumbersFiles
		{
			get{return m_MyNumbersFiles;}
			set{m_MyNumbersFiles = value;}
		}

		/// <summary>
		/// The element name is spelled "identitys_files" and must match the response exactly.
		/// Otherwise XmlSerializer skips the element and this property stays null.
		/// </summary>
		[XmlElement("identitys_files")]
		public CMyNumberEmployeeIdentitysFiles IdentitysFiles
		{
			get{return m_IdentitysFiles;}
			set{m_IdentitysFiles = value;}
		}

		[XmlElement("relations_files")]
		public CMyNumberEmployeeRelationsFiles RelationsFiles
		{
			get{return m_RelationsFiles;}
			set{m_RelationsFiles = value;}
		}

		[XmlElement("families")]
		public CMyNumberEmployeeFamilies Families
		{
			get{return m_Families;}
			set{m_Families = value;}
		}

		[XmlElement("employee_status")]
		public string EmployeeStatus
		{
			get{return m_strEmployeeStatus;}
			set{m_strEmployeeStatus = value;}
		}

		[XmlElement("remand_date")]
		public string RemandDate
		{
			get{return m_strRemandDate;}
			set{m_strRemandDate = value;}
		}

		[XmlElement("remand_comment")]
		public string RemandComment
		{
			get{return m_strRemandComment;}
			set{m_strRemandComment = value;}
		}

		/// <summary>
		/// Prints the scalar fields first, then each nested container under its own heading, then
		/// the status and remand fields last. The section order is fixed by this method, not by the
		/// order in the XML.
		/// </summary>
		public override string ToString()
        {
            string strText = null;

            strText += string.Format("employee_id: {0}\n", m_strEmployeeId);
			
			strText += string.Format("control_type: {0}\n", m_nControlType);
			
			strText += string.Format("control_number: {0}\n", m_strControlNumber);
			
			strText += string.Format("department: {0}\n", m_strDepartment);
			
			strText += string.Format("last_name: {0}\n", m_strLastName);
			
			strText += string.Format("first_name: {0}\n", m_strFirstName);
			
			strText += string.Format("last_name_kana: {0}\n", m_strLastNameKana);
			
			strText += string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
			
			strText += string.Format("mynumber: {0}\n", m_strMyNumber);
			
			strText += string.Format("email: {0}\n", m_strEmail);
			
			strText += string.Format("address: {0}\n", m_strAddress);
			
			strText += string.Format("birthday: {0}\n", m_strBirthday);
			
			// No space follows the newline here, so the nested "count:" line starts at column
			// zero, unlike in the family dump.
			strText += string.Format("mynumbers_files:\n{0}", m_MyNumbersFiles.ToString());
			
			strText += string.Format("identitys_files:\n{0}", m_IdentitysFiles.ToString());
			
			strText += string.Format("relations_files:\n{0}", m_RelationsFiles.ToString());
			
			strText += string.Format("families:\n{0}", m_Families.ToString());
			
			strText += string.Format("employee_status: {0}\n", m_strEmployeeStatus);
			
			strText += string.Format("remand_date: {0}\n", m_strRemandDate);
			
			strText += string.Format("remand_comment: {0}\n", m_strRemandComment);
			
            return strText;
        }
	}

    /// <summary>
    /// File list used by both the employee and each family member: a count attribute plus repeated
    /// mynumber_file elements.
    /// </summary>
    public class CMyNumberEmployeeMyNumbersFiles
    {
		private decimal m_nCount;
		private List<CMyNumberEmployeeMyNumberFile> m_lstMyNumberFile;

		[XmlAttribute("count")]
		public decimal Count
		{
			get{return m_nCount;}
			set{m_nCount = value;}
		}

		[XmlElement("mynumber_file")]
		public List<CMyNumberEmployeeMyNumberFile> MyNumberFileList
		{
			get{return m_lstMyNumberFile;}
			set{m_lstMyNumberFile = value;}
		}
		/// <summary>
		/// For count=1 and one file with id "a" and preview flag 1, the result is "count:
		/// 1\nmynumber_file:\nfile_id: a\npreview_support_file: 1\n".
		/// </summary>
		public override string ToString()
        {
			string strText = null;
			
			strText += string.Format("count: {0}\n", m_nCount);
			
			int i=0;
			// Same guarded loop as the other containers: an empty list gives only the count line,
			// and the list must be non-null.
			if(i < m_lstMyNumberFile.Count)
			{
				do
            	{
					CMyNumberEmployeeMyNumberFile objCMyNumberEmployeeMyNumberFile = m_lstMyNumberFile[i];
					strText += objCMyNumberEmployeeMyNumberFile.ToString();
					i++;
				}
				while(i < m_lstMyNumberFile.Count);
			}
			
            return strText;
         }
	}

    /// <summary>
    /// A file reference made of a string id and an integer preview flag, which is 0 when the
    /// element is absent.
    /// </summary>
    public class CMyNumberEmployeeMyNumberFile
    {
		private string m_strFileId;
		private int m_nPreviewSupportFile;

		[XmlElement("file_id")]
		public string FileId
		{
			get{return m_strFileId;}
			set{m_strFileId = value;}
		}

		[XmlElement("preview_support_file")]
		public int PreviewSupportFile
		{
			get{return m_nPreviewSupportFile;}
			set{m_nPreviewSupportFile = value;}
		}

		public override string ToString()
        {
            string strText = null;

			strText += "mynumber_file:\n";

            strText += string.Format("file_id: {0}\n", m_strFileId);
			
			strText += string.Format("preview_support_file: {0}\n", m_nPreviewSupportFile);
			
            return strText;
        }
	}

    /// <summary>
    /// Same shape as the mynumber file list, but its items bind from identity_file elements.
    /// </summary>
    public class CMyNumberEmployeeIdentitysFiles
    {
		private decimal m_nCount;
		private List<CMyNumberEmployeeIdentityFile> m_lstIdentityFile;

		[XmlAttribute("count")]
		public decimal Count
		{
			get{return m_nCount;}
			set{m_nCount = value;}
		}

		[XmlElement("identity_file")]
		public List<CMyNumberEmployeeIdentityFile> IdentityFileList
		{
			get{return m_lstIdentityFile;}
			set{m_lstIdentityFile = value;}
		}
		public override string ToString()
        {
			string strText = null;

			strText += string.Format("count: {0}\n", m_nCount);

			int i=0;
			if(i < m_lstIdentityFile.Count)
			{
				do
            	{
					CMyNumberEmployeeIdentityFile objCMyNumberEmployeeIdentityFile = m_lstIdentityFile[i];
					strText += objCMyNumberEmployeeIdentityFile.ToString();
					i++;
				}
				while(i < m_lstIdentityFile.Count);
			}
			
            return strText;
         }
	}

    /// <summary>
    /// Has the same fields as CMyNumberEmployeeMyNumberFile; only the heading printed by ToString
    /// differs.
    /// </summary>
    public class CMyNumberEmployeeIdentityFile
    {
		private string m_strFileId;
		private int m_nPreviewSupportFile;

		[XmlElement("file_id")]
		public string FileId
		{
			get{return m_strFileId;}
			set{m_strFileId = value;}
		}

		[XmlElement("preview_support_file")]
		public int PreviewSupportFile
		{
			get{return m_nPreviewSupportFile;}
			set{m_nPreviewSupportFile = value;}
		}

		public override string ToString()
        {
            string strText = null;

			strText += "identity_file:\n";

            strText += string.Format("file_id: {0}\n", m_strFileId);
			
			strText += string.Format("preview_support_file: {0}\n", m_nPreviewSupportFile);
			
            return strText;
        }
	}

	/// <summary>
	/// Relation file list. Its items carry path and account fields in addition to the id and
	/// preview flag.
	/// </summary>
	public class CMyNumberEmployeeRelationsFiles
	{
        private decimal m_nCount;
		private List<CMyNumberEmployeeRelationFile> m_lstRelationFile;

		[XmlAttribute("count")]
		public decimal Count
		{
			get{return m_nCount;}
			set{m_nCount = value;}
		}

		/// <summary>
		/// Items bind from repeated relation_file elements directly under relations_files, in
		/// document order.
		/// </summary>
		[XmlElement("relation_file")]
		public List<CMyNumberEmployeeRelationFile> RelationFileList
		{
			get{return m_lstRelationFile;}
			set{m_lstRelationFile = value;}
		}
		public override string ToString()
		{
			string strText = null;
			
			strText += string.Format("count: {0}\n", m_nCount);

			int i=0;
			if(i < m_lstRelationFile.Count)
			{
				do
            	{
					CMyNumberEmployeeRelationFile objCMyNumberEmployeeRelationFile = m_lstRelationFile[i];
					strText += objCMyNumberEmployeeRelationFile.ToString();
					i++;
				}
				while(i < m_lstRelationFile.Count);
			}
			
			return strText;
         }
	}

    /// <summary>
    /// A relation file entry. folder_flg is read as an integer and, like the other integers,
    /// defaults to 0 when absent.
    /// </summary>
    public class CMyNumberEmployeeRelationFile
    {
		private string m_strFileId;
		private int m_nPreviewSupportFile;
		private int m_nFolderFlg;
		private string m_strFilePath;
		private string m_strFileIdPath;
		private string m_strAccountId;
		private string m_strLoginId;

		[XmlElement("file_id")]
		public string FileId
		{
			get{return m_strFileId;}
			set{m_strFileId = value;}
		}

		[XmlElement("preview_support_file")]
		public int PreviewSupportFile
		{
			get{return m_nPreviewSupportFile;}
			set{m_nPreviewSupportFile = value;}
		}

		[XmlElement("folder_flg")]
		public int FolderFlg
		{
			get{return m_nFolderFlg;}
			set{m_nFolderFlg = value;}
		}

		[XmlElement("file_path")]
		public string FilePath
		{
			get{return m_strFilePath;}
			set{m_strFilePath = value;}
		}

		[XmlElement("file_id_path")]
		public string FileIdPath
		{
			get{return m_strFileIdPath;}
			set{m_strFileIdPath = value;}
		}

		[XmlElement("account_id")]
		public string AccountId
		{
			get{return m_strAccountId;}
			set{m_strAccountId = value;}
		}

		[XmlElement("login_id")]
		public string LoginId
		{
			get{return m_strLoginId;}
			set{m_strLoginId = value;}
		}

		/// <summary>
		/// Writes a "relation_file:" heading and then all seven fields in declaration order.
		/// </summary>
		public override string ToString()
        {
            string strText = null;

			strText += "relation_file:\n";

            strText += string.Format("file_id: {0}\n", m_strFileId);
			
			strText += string.Format("preview_support_file: {0}\n", m_nPreviewSupportFile);
			
			strText += string.Format("folder_flg: {0}\n", m_nFolderFlg);
			
			strText += string.Format("file_path: {0}\n", m_strFilePath);
			
			strText += string.Format("file_id_path: {0}\n", m_strFileIdPath);
			
			strText += string.Format("account_id: {0}\n", m_strAccountId);
			
			strText += string.Format("login_id: {0}\n", m_strLoginId);
			
            return strText;
        }
	}

	/// <summary>
	/// An employee's family members: a count attribute plus repeated family elements, printed with
	/// the same guarded loop.
	/// </summary>
	public class CMyNumberEmployeeFamilies
	{
		private decimal m_nCount;
		private List<CMyNumberEmployeeFamily> m_lstFamily;

		[XmlAttribute("count")]
		public decimal Count
		{
			get{return m_nCount;}
			set{m_nCount = value;}
		}

		[XmlElement("family")]
		public List<CMyNumberEmployeeFamily> FamilyList
		{
			get{return m_lstFamily;}
			set{m_lstFamily = value;}
		}
		public override string ToString()
         {
			string strText = null;
			
            strText += string.Format("count: {0}\n", m_nCount);
			
			int i=0;
			if(i < m_lstFamily.Count)
			{
				do
            	{
					CMyNumberEmployeeFamily objCMyNumberEmployeeFamily = m_lstFamily[i];
					strText += objCMyNumberEmployeeFamily.ToString();
					i++;
				}
				while(i < m_lstFamily.Count);
			}
			
            return strText;
         }
	}

    /// <summary>
    /// A family member record that has its own three file containers, using the same types as the
    /// employee.
    /// </summary>
    public class CMyNumberEmployeeFamily
    {
		private string m_strFamilyId;
		private string m_strLastName;
		private string m_strFirstName;
		private string m_strLastNameKana;
		private string m_strFirstNameKana;
		private string m_strMyNumber;
		private string m_strBirthday;
		private CMyNumberEmployeeMyNumbersFiles m_MyNumbersFiles;
		private CMyNumberEmployeeIdentitysFiles m_IdentitysFiles;
		private CMyNumberEmployeeRelationsFiles m_RelationsFiles;

		[XmlElement("family_id")]
		public string FamilyId
		{
			get{return m_strFamilyId;}
			set{m_strFamilyId = value;}
		}

		[XmlElement("last_name")]
		public string LastName
		{
			get{return m_strLastName;}
			set{m_strLastName = value;}
		}

		[XmlElement("first_name")]
		public string FirstName
		{
			get{return m_strFirstName;}
			set{m_strFirstName = value;}
		}

		[XmlElement("last_name_kana")]
		public string LastNameKana
		{
			get{return m_strLastNameKana;}
			set{m_strLastNameKana = value;}
		}

		[XmlElement("first_name_kana")]
		public string FirstNameKana
		{
			get{return m_strFirstNameKana;}
			set{m_strFirstNameKana = value;}
		}

		[XmlElement("mynumber")]
		public string MyNumber
		{
			get{return m_strMyNumber;}
			set{m_strMyNumber = value;}
		}

		[XmlElement("birthday")]
		public string Birthday
		{
			get{return m_strBirthday;}
			set{m_strBirthday = value;}
		}

		[XmlElement("mynumbers_files")]
		public CMyNumberEmployeeMyNumbersFiles MyNumbersFiles
		{
			get{return m_MyNumbersFiles;}
			set{m_MyNumbersFiles = value;}
		}

		[XmlElement("identitys_files")]
		public CMyNumberEmployeeIdentitysFiles IdentitysFiles
		{
			get{return m_IdentitysFiles;}
			set{m_IdentitysFiles = value;}
		}

		[XmlElement("relations_files")]
		public CMyNumberEmployeeRelationsFiles RelationsFiles
		{
			get{return m_RelationsFiles;}
			set{m_RelationsFiles = value;}
		}

		/// <summary>
		/// Unlike the employee dump, this method passes the nested containers to string.Format as
		/// objects instead of calling ToString on them. A missing container therefore prints as an
		/// empty section instead of failing.
		/// </summary>
		public override string ToString()
        {
            string strText = null;

			strText += "family:\n";

            strText += string.Format("family_id: {0}\n", m_strFamilyId);
			
			strText += string.Format("last_name: {0}\n", m_strLastName);
			
			strText += string.Format("first_name: {0}\n", m_strFirstName);
			
			strText += string.Format("last_name_kana: {0}\n", m_strLastNameKana);
			
			strText += string.Format("first_name_kana: {0}\n", m_strFirstNameKana);
			
			strText += string.Format("mynumber: {0}\n", m_strMyNumber);
			
			strText += string.Format("birthday: {0}\n", m_strBirthday);
			
			// The space after the newline indents only the first line of the nested dump, for
			// example "mynumbers_files:\n count: 1\nmynumber_file:\n...".
			strText += string.Format("mynumbers_files:\n {0}", m_MyNumbersFiles);
			
			strText += string.Format("identitys_files:\n {0}", m_IdentitysFiles);
			
			strText += string.Format("relations_files:\n {0}", m_RelationsFiles);
			
            return strText;
         }
	}

    /// <summary>
    /// Creation reply: only employee_id is read, and XmlSerializer ignores any other child elements
    /// of the response.
    /// </summary>
    [XmlRoot("response")]
    public class CMyNumberEmployeeCreationRoot
    {
		private string m_strEmployeeId;

		[XmlElement("employee_id")]
		public string EmployeeId
		{
			get{return m_strEmployeeId;}
			set{m_strEmployeeId = value;}
		}
		/// <summary>
		/// Produces "response:\nemployee_id: &lt;id&gt;\n". A missing id prints nothing after the
		/// colon.
		/// </summary>
		public override string ToString()
        {
			string strText = null;

			
			strText += "response:\n";

            strText += string.Format("employee_id: {0}\n", m_strEmployeeId);
			
            return strText;
         }
	}
}
