/*
 * Builds requests for the VELRINIX My Number employee endpoints: editing an employee as a
 * multipart POST, deleting an employee, submitting a decision for an employee, downloading a
 * stored file, and fetching preview images. Each class takes its inputs through properties, and
 * its OnRequest override reads those fields directly, so they must be set before a request runs.
 * OnRequest checks the required values in a fixed order; the first empty one sets InvalidArgment
 * on the inherited m_RequestResult and returns false. Otherwise it fills the inherited
 * m_RequestParam with the URI, method, headers and body. Every request sends the session id
 * header, and adds the terminal auth id only when CInterface.Protocol is '1' and an id is set.
 * Only the download class overrides SyncRequest, to send the body to a file or a byte list and to
 * retry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Bratadex.Http;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	/// <summary>
	/// Posts an employee's My Number record as multipart/form-data to
	/// /service/velrinix/mynumber/employee/{EmployeeId}. Plain fields become text parts. Each
	/// attached document becomes either a reference to a stored file (id plus save space) or an
	/// uploaded file part. Family members add parts with numbered names. OnRequestResultRetrieved
	/// reads nothing from the response.
	/// </summary>
	public class CInterfaceMyNumberEditEmployee : CInterface
	{
		private string m_strSessionId;

		private string m_strTerminalAuthId;

		/// <summary>
		/// Required, and also used as the last segment of the request path.
		/// </summary>
		private string m_strEmployeeId;

		/// <summary>
		/// Required, like the session id, employee id, both names, both kana names and the email.
		/// </summary>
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
		/// The employee's own My Number document. A non-empty FileId takes precedence over
		/// FileName, so when an id is set FileData is never sent.
		/// </summary>
		private CInterfaceDataMyNumberEmployeeFile m_MyNumberFile;

		/// <summary>
		/// Identity documents, numbered in part names by list position. Null entries are skipped
		/// but still use up a number.
		/// </summary>
		private List<CInterfaceDataMyNumberEmployeeFile> m_lstIdentityFile;

		/// <summary>
		/// Relation documents. Only entries with a FileId are sent, their save space is not sent,
		/// and no file bytes are uploaded for them.
		/// </summary>
		private List<CInterfaceDataMyNumberEmployeeFile> m_lstRelationFile;

		/// <summary>
		/// Family members. Each member's parts carry a suffix made from its one-based list
		/// position.
		/// </summary>
		private List<CInterfaceDataMyNumberEmployeeFamily> m_lstFamily;

		public string SessionId
		{
			get
			{
				return m_strSessionId;
			}
			set
			{
				m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				return m_strTerminalAuthId;
			}
			set
			{
				m_strTerminalAuthId = value;
			}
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

		public string LastName
		{
			get
			{
				return m_strLastName;
			}
			set
			{
				m_strLastName = value;
			}
		}

		public string FirstName
		{
			get
			{
				return m_strFirstName;
			}
			set
			{
				m_strFirstName = value;
			}
		}

		public string LastNameKana
		{
			get
			{
				return m_strLastNameKana;
			}
			set
			{
				m_strLastNameKana = value;
			}
		}

		public string FirstNameKana
		{
			get
			{
				return m_strFirstNameKana;
			}
			set
			{
				m_strFirstNameKana = value;
			}
		}

		public string MyNumber
		{
			get
			{
				return m_strMyNumber;
			}
			set
			{
				m_strMyNumber = value;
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

		public string Address
		{
			get
			{
				return m_strAddress;
			}
			set
			{
				m_strAddress = value;
			}
		}

		public string Birthday
		{
			get
			{
				return m_strBirthday;
			}
			set
			{
				m_strBirthday = value;
			}
		}

		public CInterfaceDataMyNumberEmployeeFile MyNumberFile
		{
			get
			{
				return m_MyNumberFile;
			}
			set
			{
				m_MyNumberFile = value;
			}
		}

		public List<CInterfaceDataMyNumberEmployeeFile> IdentityFileList
		{
			get
			{
				return m_lstIdentityFile;
			}
			set
			{
				m_lstIdentityFile = value;
			}
		}

		public List<CInterfaceDataMyNumberEmployeeFile> RelationFileList
		{
			get
			{
				return m_lstRelationFile;
			}
			set
			{
				m_lstRelationFile = value;
			}
		}

		public List<CInterfaceDataMyNumberEmployeeFamily> FamilyList
		{
			get
			{
				return m_lstFamily;
			}
			set
			{
				m_lstFamily = value;
			}
		}

		/// <summary>
		/// Sets the inputs to null. EmployeeId and RelationFileList are not assigned here and keep
		/// the field default, which is also null.
		/// </summary>
		public CInterfaceMyNumberEditEmployee()
			: base()
		{
			m_strControlNumber = null;
			m_strDepartment = null;
			m_strLastName = null;
			m_strFirstName = null;
			m_strLastNameKana = null;
			m_strFirstNameKana = null;
			m_strEmail = null;
			m_strMyNumber = null;
			m_strAddress = null;
			m_strBirthday = null;
			m_MyNumberFile = null;
			m_lstIdentityFile = null;
			m_lstFamily = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		protected override bool OnRequest()
		{
			if (!base.OnRequest())
			{
				return false;
			}
			// The first empty required field stops the request with InvalidArgment. Department,
			// MyNumber, Address, Birthday, the files and the family list are all optional.
			if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			if (string.IsNullOrEmpty(m_strEmployeeId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			if (string.IsNullOrEmpty(m_strControlNumber))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			if (string.IsNullOrEmpty(m_strLastName))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			if (string.IsNullOrEmpty(m_strFirstName))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			if (string.IsNullOrEmpty(m_strLastNameKana))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			if (string.IsNullOrEmpty(m_strFirstNameKana))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			if (string.IsNullOrEmpty(m_strEmail))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			// EmployeeId is inserted into the path as is; for example, E01 gives
			// /service/velrinix/mynumber/employee/E01.
			m_RequestParam.InterfaceUri = $"/service/velrinix/mynumber/employee/{m_strEmployeeId}";
			m_RequestParam.RequestMethod = RequestMethod.POST;
			m_RequestParam.RequestBodyMode = RequestBodyMode.UploadData;
			m_RequestParam.ResponseDataType = null;
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
			// The terminal auth header is added only when the protocol flag is the character '1'
			// and an id is set. In every other case it is left out without any error.
			if ('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			// The interpolation only inserts the fixed literal, giving the header value
			// multipart/form-data; boundary=----------ThIs_Is_tHe_bouNdaRY.
			m_RequestParam.AddRequestHeader("content-type", $"multipart/form-data; boundary={"----------ThIs_Is_tHe_bouNdaRY"}");
			// Each text field becomes one part, added in this order. The required fields were
			// validated above, so their guards always pass; only department, mynumber, address and
			// birthday can actually be left out.
			if (!string.IsNullOrEmpty(m_strControlNumber))
			{
				string strValue = m_strControlNumber;
				CMultipartFormDataString item = new CMultipartFormDataString
				{
					Name = "control_number",
					Value = strValue
				};
				m_RequestParam.AddRequestBody(item);
			}
			if (!string.IsNullOrEmpty(m_strDepartment))
			{
				string strValue = m_strDepartment;
				CMultipartFormDataString item = new CMultipartFormDataString
				{
					Name = "department",
					Value = strValue
				};
				m_RequestParam.AddRequestBody(item);
			}
			if (!string.IsNullOrEmpty(m_strLastName))
			{
				string strValue = m_strLastName;
				CMultipartFormDataString item = new CMultipartFormDataString
				{
					Name = "last_name",
					Value = strValue
				};
				m_RequestParam.AddRequestBody(item);
			}
			if (!string.IsNullOrEmpty(m_strFirstName))
			{
				string strValue = m_strFirstName;
				CMultipartFormDataString item = new CMultipartFormDataString
				{
					Name = "first_name",
					Value = strValue
				};
				m_RequestParam.AddRequestBody(item);
			}
			if (!string.IsNullOrEmpty(m_strLastNameKana))
			{
				string strValue = m_strLastNameKana;
				CMultipartFormDataString item = new CMultipartFormDataString
				{
					Name = "last_name_kana",
					Value = strValue
				};
				m_RequestParam.AddRequestBody(item);
			}
			if (!string.IsNullOrEmpty(m_strFirstNameKana))
			{
				string strValue = m_strFirstNameKana;
				CMultipartFormDataString item = new CMultipartFormDataString
				{
					Name = "first_name_kana",
					Value = strValue
				};
				m_RequestParam.AddRequestBody(item);
			}
			if (!string.IsNullOrEmpty(m_strMyNumber))
			{
				string strValue = m_strMyNumber;
				CMultipartFormDataString item = new CMultipartFormDataString
				{
					Name = "mynumber",
					Value = strValue
				};
				m_RequestParam.AddRequestBody(item);
			}
			if (!string.IsNullOrEmpty(m_strEmail))
			{
				string strValue = m_strEmail;
				CMultipartFormDataString item = new CMultipartFormDataString
				{
					Name = "email",
					Value = strValue
				};
				m_RequestParam.AddRequestBody(item);
			}
			if (!string.IsNullOrEmpty(m_strAddress))
			{
				string strValue = m_strAddress;
				CMultipartFormDataString item = new CMultipartFormDataString
				{
					Name = "address",
					Value = strValue
				};
				m_RequestParam.AddRequestBody(item);
			}
			if (!string.IsNullOrEmpty(m_strBirthday))
			{
				string strValue = m_strBirthday;
				CMultipartFormDataString item = new CMultipartFormDataString
				{
					Name = "birthday",
					Value = strValue
				};
				m_RequestParam.AddRequestBody(item);
			}
			// A stored file is referenced as "id,savespace", so FileId F1 with SaveSpace 2 gives
			// F1,2. FileName is checked only when FileId is empty, and then the bytes are uploaded
			// as a file part. If both are empty, nothing is sent for this document.
			if (m_MyNumberFile != null)
			{
				if (!string.IsNullOrEmpty(m_MyNumberFile.FileId))
				{
					string strFileId = m_MyNumberFile.FileId;
					string strSaveSpace = Convert.ToString(m_MyNumberFile.SaveSpace);
					CMultipartFormDataString item = new CMultipartFormDataString
					{
						Name = "mynumber_file_id",
						Value = $"{strFileId},{strSaveSpace}"
					};
					m_RequestParam.AddRequestBody(item);
				}
				else if (!string.IsNullOrEmpty(m_MyNumberFile.FileName))
				{
					CMultipartFormDataFile fileItem = new CMultipartFormDataFile();
					string strFileName = m_MyNumberFile.FileName;
					List<byte> fileData = m_MyNumberFile.FileData;
					fileItem.Name = "mynumber_file";
					fileItem.FileName = strFileName;
					fileItem.ByteList = fileData;
					m_RequestParam.AddRequestBody(fileItem);
				}
			}
			// Identity parts are named by position with at least two digits. Index 0 gives
			// identity_file_id_01 or identity_file_01, index 9 gives _10, and from index 99 the
			// name grows to three digits (_100).
			List<CInterfaceDataMyNumberEmployeeFile> lstIdentityFile = m_lstIdentityFile;
			if (lstIdentityFile != null)
			{
				int nIdentity = 0;
				// The Count check guards the do-while so that an empty list sends nothing. The
				// loop condition reads the field, which refers to the same list as the local copy.
				if (0 < lstIdentityFile.Count)
				{
					do
					{
						CInterfaceDataMyNumberEmployeeFile identityFile = m_lstIdentityFile[nIdentity];
						if (identityFile != null)
						{
							if (!string.IsNullOrEmpty(identityFile.FileId))
							{
								string strFileId = identityFile.FileId;
								string strSaveSpace = Convert.ToString(identityFile.SaveSpace);
								CMultipartFormDataString item = new CMultipartFormDataString
								{
									Name = "identity_file_id_" + $"{nIdentity + 1:D2}",
									Value = $"{strFileId},{strSaveSpace}"
								};
								m_RequestParam.AddRequestBody(item);
							}
							else if (!string.IsNullOrEmpty(identityFile.FileName))
							{
								CMultipartFormDataFile fileItem = new CMultipartFormDataFile();
								string strFileName = identityFile.FileName;
								List<byte> fileData = identityFile.FileData;
								fileItem.Name = "identity_file_" + $"{nIdentity + 1:D2}";
								fileItem.FileName = strFileName;
								fileItem.ByteList = fileData;
								m_RequestParam.AddRequestBody(fileItem);
							}
						}
						nIdentity++;
					}
					while (nIdentity < m_lstIdentityFile.Count);
				}
			}
			// All relation ids share the single part name relations_file_id[] and are added in
			// list order.
			List<CInterfaceDataMyNumberEmployeeFile> lstRelationFile = m_lstRelationFile;
			if (lstRelationFile != null)
			{
				int nRelation = 0;
				if (0 < lstRelationFile.Count)
				{
					do
					{
						CInterfaceDataMyNumberEmployeeFile relationFile = m_lstRelationFile[nRelation];
						if (relationFile != null && !string.IsNullOrEmpty(relationFile.FileId))
						{
							CMultipartFormDataString item = new CMultipartFormDataString
							{
								Name = "relations_file_id[]",
								Value = relationFile.FileId
							};
							m_RequestParam.AddRequestBody(item);
						}
						nRelation++;
					}
					while (nRelation < m_lstRelationFile.Count);
				}
			}
			// Family parts use a one-based suffix without padding. The first member gives
			// family_id_1, last_name_1 and so on, and the tenth gives family_id_10.
			List<CInterfaceDataMyNumberEmployeeFamily> lstFamily = m_lstFamily;
			if (lstFamily != null)
			{
				int nFamily = 0;
				if (0 < lstFamily.Count)
				{
					do
					{
						CInterfaceDataMyNumberEmployeeFamily family = m_lstFamily[nFamily];
						// FamilyId is tested only for null, so an empty string is still sent as an
						// empty family_id part. The member's other text fields are skipped when
						// empty.
						if (family.FamilyId != null)
						{
							CMultipartFormDataString item = new CMultipartFormDataString
							{
								Name = $"family_id_{nFamily + 1}",
								Value = family.FamilyId
							};
							m_RequestParam.AddRequestBody(item);
						}
						if (!string.IsNullOrEmpty(family.LastName))
						{
							CMultipartFormDataString item = new CMultipartFormDataString
							{
								Name = $"last_name_{nFamily + 1}",
								Value = family.LastName
							};
							m_RequestParam.AddRequestBody(item);
						}
						if (!string.IsNullOrEmpty(family.FirstName))
						{
							CMultipartFormDataString item = new CMultipartFormDataString
							{
								Name = $"first_name_{nFamily + 1}",
								Value = family.FirstName
							};
							m_RequestParam.AddRequestBody(item);
						}
						if (!string.IsNullOrEmpty(family.LastNameKana))
						{
							CMultipartFormDataString item = new CMultipartFormDataString
							{
								Name = $"last_name_kana_{nFamily + 1}",
								Value = family.LastNameKana
							};
							m_RequestParam.AddRequestBody(item);
						}
						if (!string.IsNullOrEmpty(family.FirstNameKana))
						{
							CMultipartFormDataString item = new CMultipartFormDataString
							{
								Name = $"first_name_kana_{nFamily + 1}",
								Value = family.FirstNameKana
							};
							m_RequestParam.AddRequestBody(item);
						}
						if (!string.IsNullOrEmpty(family.MyNumber))
						{
							string strValue = family.MyNumber;
							CMultipartFormDataString item = new CMultipartFormDataString
							{
								Name = $"mynumber_{nFamily + 1}",
								Value = strValue
							};
							m_RequestParam.AddRequestBody(item);
						}
						if (!string.IsNullOrEmpty(family.Birthday))
						{
							string strValue = family.Birthday;
							CMultipartFormDataString item = new CMultipartFormDataString
							{
								Name = $"birthday_{nFamily + 1}",
								Value = strValue
							};
							m_RequestParam.AddRequestBody(item);
						}
						// A member's documents follow the same rule as the employee's: a stored id
						// first, otherwise an upload. The member suffix comes before the two-digit
						// file index, so member 2's first identity file gives
						// identity_file_id_2_01.
						if (family.MyNumberFile != null)
						{
							if (!string.IsNullOrEmpty(family.MyNumberFile.FileId))
							{
								string strFileId = family.MyNumberFile.FileId;
								string strSaveSpace = Convert.ToString(family.MyNumberFile.SaveSpace);
								CMultipartFormDataString item = new CMultipartFormDataString
								{
									Name = $"mynumber_file_id_{nFamily + 1}",
									Value = $"{strFileId},{strSaveSpace}"
								};
								m_RequestParam.AddRequestBody(item);
							}
							else if (!string.IsNullOrEmpty(family.MyNumberFile.FileName))
							{
								CMultipartFormDataFile fileItem = new CMultipartFormDataFile();
								string strFileName = family.MyNumberFile.FileName;
								List<byte> fileData = family.MyNumberFile.FileData;
								fileItem.Name = $"mynumber_file_{nFamily + 1}";
								fileItem.FileName = strFileName;
								fileItem.ByteList = fileData;
								m_RequestParam.AddRequestBody(fileItem);
							}
						}
						if (family.IdentityFileList != null)
						{
							int nFamilyIdentity = 0;
							if (0 < family.IdentityFileList.Count)
							{
								do
								{
									CInterfaceDataMyNumberEmployeeFile familyIdentityFile = family.IdentityFileList[nFamilyIdentity];
									if (familyIdentityFile != null)
									{
										if (!string.IsNullOrEmpty(familyIdentityFile.FileId))
										{
											string strFileId = familyIdentityFile.FileId;
											string strSaveSpace = Convert.ToString(familyIdentityFile.SaveSpace);
											CMultipartFormDataString item = new CMultipartFormDataString
											{
												Name = $"identity_file_id_{nFamily + 1}_" + $"{nFamilyIdentity + 1:D2}",
												Value = $"{strFileId},{strSaveSpace}"
											};
											m_RequestParam.AddRequestBody(item);
										}
										else if (!string.IsNullOrEmpty(familyIdentityFile.FileName))
										{
											CMultipartFormDataFile fileItem = new CMultipartFormDataFile();
											string strFileName = familyIdentityFile.FileName;
											List<byte> fileData = familyIdentityFile.FileData;
											fileItem.Name = $"identity_file_{nFamily + 1}_" + $"{nFamilyIdentity + 1:D2}";
											fileItem.FileName = strFileName;
											fileItem.ByteList = fileData;
											m_RequestParam.AddRequestBody(fileItem);
										}
									}
									nFamilyIdentity++;
								}
								while (nFamilyIdentity < family.IdentityFileList.Count);
							}
						}
						// Member relation ids are sent under relations_file_id_N[], where N is the
						// member's one-based position, again without the save space.
						if (family.RelationFileList != null)
						{
							int nFamilyRelation = 0;
							if (0 < family.RelationFileList.Count)
							{
								do
								{
									CInterfaceDataMyNumberEmployeeFile familyRelationFile = family.RelationFileList[nFamilyRelation];
									if (familyRelationFile != null && !string.IsNullOrEmpty(familyRelationFile.FileId))
									{
										CMultipartFormDataString item = new CMultipartFormDataString
										{
											Name = $"relations_file_id_{nFamily + 1}[]",
											Value = familyRelationFile.FileId
										};
										m_RequestParam.AddRequestBody(item);
									}
									nFamilyRelation++;
								}
								while (nFamilyRelation < family.RelationFileList.Count);
							}
						}
						nFamily++;
					}
					while (nFamily < m_lstFamily.Count);
				}
			}
			// Returning true lets the request go ahead with every part added above.
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
	/// <summary>
	/// Deletes an employee record with DELETE on /service/velrinix/mynumber/employee/{EmployeeId}.
	/// This is the same path as the edit request; only the method differs, and no body is sent.
	/// </summary>
	public class CInterfaceMyNumberDeleteEmployee : CInterface
	{
		private string m_strEmployeeId;

		private string m_strSessionId;

		private string m_strTerminalAuthId;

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

		public string SessionId
		{
			get
			{
				return m_strSessionId;
			}
			set
			{
				m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				return m_strTerminalAuthId;
			}
			set
			{
				m_strTerminalAuthId = value;
			}
		}

		public CInterfaceMyNumberDeleteEmployee()
			: base()
		{
			m_strEmployeeId = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		protected override bool OnRequest()
		{
			if (!base.OnRequest())
			{
				return false;
			}
			// EmployeeId is checked before SessionId, and either one being empty stops the request
			// with InvalidArgment.
			if (string.IsNullOrEmpty(m_strEmployeeId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			m_RequestParam.InterfaceUri = $"/service/velrinix/mynumber/employee/{m_strEmployeeId}";
			m_RequestParam.RequestMethod = RequestMethod.DELETE_;
			m_RequestParam.ResponseDataType = null;
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
			if ('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
	/// <summary>
	/// Submits a decision for one employee within a request. It sends a POST to
	/// /service/velrinix/mynumber/employee/{RequestId}/{EmployeeId} with a URL-encoded form holding
	/// the authentication value and an optional remand comment.
	/// </summary>
	public class CInterfaceMyNumberEmployee : CInterface
	{
		private string m_strRequestId;

		private string m_strEmployeeId;

		private string m_strSessionId;

		private string m_strTerminalAuthId;

		/// <summary>
		/// Sent as the authentication field. It defaults to 1, and the value 0 makes RemandComment
		/// required.
		/// </summary>
		private int m_nAuthentication;

		private string m_strRemandComment;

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

		public string RequestId
		{
			get
			{
				return m_strRequestId;
			}
			set
			{
				m_strRequestId = value;
			}
		}

		public string SessionId
		{
			get
			{
				return m_strSessionId;
			}
			set
			{
				m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				return m_strTerminalAuthId;
			}
			set
			{
				m_strTerminalAuthId = value;
			}
		}

		public int Authentication
		{
			get
			{
				return m_nAuthentication;
			}
			set
			{
				m_nAuthentication = value;
			}
		}

		public string RemandComment
		{
			get
			{
				return m_strRemandComment;
			}
			set
			{
				m_strRemandComment = value;
			}
		}

		public CInterfaceMyNumberEmployee()
			: base()
		{
			m_strRequestId = null;
			m_strEmployeeId = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_nAuthentication = 1;
			m_strRemandComment = null;
		}

		protected override bool OnRequest()
		{
			if (!base.OnRequest())
			{
				return false;
			}
			if (string.IsNullOrEmpty(m_strRequestId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			if (string.IsNullOrEmpty(m_strEmployeeId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			// With Authentication 0, an empty comment is rejected. Any other value, including a
			// negative one, passes without a comment.
			if (m_nAuthentication == 0 && string.IsNullOrEmpty(m_strRemandComment))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			m_RequestParam.InterfaceUri = $"/service/velrinix/mynumber/employee/{m_strRequestId}/{m_strEmployeeId}";
			m_RequestParam.RequestMethod = RequestMethod.POST;
			m_RequestParam.ResponseDataType = null;
			m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
			if ('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			// Authentication is always sent as decimal text, even at its default of 1.
			// remand_comment is sent whenever it is non-empty, including when Authentication is
			// not 0.
			string nValue = Convert.ToString(m_nAuthentication);
			m_RequestParam.AddRequestBody("authentication", null, nValue, true);
			if (!string.IsNullOrEmpty(m_strRemandComment))
			{
				m_RequestParam.AddRequestBody("remand_comment", null, m_strRemandComment, true);
			}
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
	/// <summary>
	/// Downloads a stored file by id with GET on /service/velrinix/mynumber/{FileId}/download. The
	/// body is written to FilePath when one is set, or to an in-memory byte list otherwise, and a
	/// timed-out or failed request is retried.
	/// </summary>
	public class CInterfaceMyNumberDownload : CInterface
	{
		/// <summary>
		/// When this is empty, the body goes to ResponseBodyByteList instead of a file.
		/// </summary>
		private string m_strFilePath;

		private string m_strFileId;

		private string m_strSessionId;

		private string m_strTerminalAuthId;

		public string FilePath
		{
			get
			{
				return m_strFilePath;
			}
			set
			{
				m_strFilePath = value;
			}
		}

		public string FileId
		{
			get
			{
				return m_strFileId;
			}
			set
			{
				m_strFileId = value;
			}
		}

		public string SessionId
		{
			get
			{
				return m_strSessionId;
			}
			set
			{
				m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				return m_strTerminalAuthId;
			}
			set
			{
				m_strTerminalAuthId = value;
			}
		}

		public CInterfaceMyNumberDownload()
			: base()
		{
			m_strFilePath = null;
			m_strFileId = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		/// <summary>
		/// Runs up to m_nRetryRequest attempts. When m_nRetryRequest is zero or below, no request
		/// is made and the existing m_RequestResult is returned unchanged.
		/// </summary>
		public override CRequestResult SyncRequest()
		{
			int nRetry = 0;
			if (0 < m_nRetryRequest)
			{
				while (true)
				{
					// Each attempt starts with a fresh result and a fresh target, either a
					// truncated file or an empty list, so bytes from an earlier attempt are not
					// kept.
					m_RequestResult = new CRequestResult();
					if (!string.IsNullOrEmpty(m_strFilePath))
					{
						// Create truncates any file already at this path, so no trailing bytes
						// from it remain after the response is written; Position 0 only rewinds.
						m_RequestParam.ResponseBodyFileStream = new FileStream(m_strFilePath, FileMode.Create);
						m_RequestParam.ResponseBodyFileStream.Position = 0L;
					}
					else
					{
						m_RequestParam.ResponseBodyByteList = new List<byte>();
					}
					if (!OnRequest())
					{
						break;
					}
					// The result is stored before OnRequestResultRetrieved runs. That method's
					// return value has no effect on the loop.
					CRequestResult result = Module1.DoThread(m_RequestParam);
					m_RequestResult = result;
					OnRequestResultRetrieved(result);
					// The stream is closed after each completed attempt, before the file may be
					// deleted below or recreated on the next attempt.
					if (m_RequestParam.ResponseBodyFileStream != null)
					{
						m_RequestParam.ResponseBodyFileStream.Close();
					}
					// Any status other than 408 satisfies the second test, so the condition
					// reduces to "succeeded and not 408". A 200 or a 404 ends the loop; only a 408
					// or a failed request leads to a retry.
					if (m_RequestResult.RequestStatus == RequestStatus.Success && (m_RequestResult.ResponseStatusCode == 200 || m_RequestResult.ResponseStatusCode != 408))
					{
						break;
					}
					// On the retry path, a non-200 body written to FilePath is deleted. A response
					// that ended the loop above keeps its file.
					if (!string.IsNullOrEmpty(m_strFilePath) && m_RequestResult.ResponseStatusCode != 200)
					{
						File.Delete(m_strFilePath);
					}
					// The wait also happens after the last failed attempt. With m_nRetryRequest at
					// 3, three failures give three sleeps before the loop stops, and the last
					// result is returned.
					System.Threading.Thread.Sleep(m_nRetryWait);
					nRetry++;
					if (nRetry >= m_nRetryRequest)
					{
						break;
					}
				}
			}
			return m_RequestResult;
		}

		protected override bool OnRequest()
		{
			if (!base.OnRequest())
			{
				return false;
			}
			// Only the session id is required by this request.
			if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			// FileId is not checked for empty here, so an empty id yields the path
			// "/service/velrinix/mynumber//download".
			m_RequestParam.InterfaceUri = $"/service/velrinix/mynumber/{m_strFileId}/download";
			m_RequestParam.RequestMethod = RequestMethod.GET;
			m_RequestParam.ResponseDataType = null;
			m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
			if ('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			// Both header keys are registered so that OnRequestResultRetrieved can read them from
			// rr.ResponseHeader on a 200 response.
			m_RequestParam.AddResponseHeaderKey("content-type");
			m_RequestParam.AddResponseHeaderKey("X-VELRINIX-File-Size");
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			// A failed request returns false. A non-200 status skips the logging but still returns
			// true.
			if (rr.RequestStatus != RequestStatus.Success)
			{
				return false;
			}
			if (rr.ResponseStatusCode == 200)
			{
				// Header values are only logged here; the downloaded body itself is not checked
				// against X-VELRINIX-File-Size.
				Debug.WriteLine("content-type: {0}", rr.ResponseHeader["content-type"]);
				Debug.WriteLine("X-VELRINIX-File-Size: {0}", rr.ResponseHeader["X-VELRINIX-File-Size"]);
			}
			return true;
		}
	}
	/// <summary>
	/// Requests preview images of a stored file with GET on
	/// /service/velrinix/mynumber/preview/{FileId}/download, paged by limit and offset query
	/// values. The response data type is set to CMyNumberPreviewImageRoot.
	/// </summary>
	public class CInterfaceMyNumberGetPreviewImage : CInterface
	{
		private string m_strFileId;

		/// <summary>
		/// Page size, sent as the limit query value. It defaults to 2 and is not range-checked.
		/// </summary>
		private int m_nLimit;

		/// <summary>
		/// Starting position, sent as the offset query value. It defaults to 0.
		/// </summary>
		private int m_nOffset;

		private string m_strSessionId;

		private string m_strTerminalAuthId;

		public string FileId
		{
			get
			{
				return m_strFileId;
			}
			set
			{
				m_strFileId = value;
			}
		}

		public int Limit
		{
			get
			{
				return m_nLimit;
			}
			set
			{
				m_nLimit = value;
			}
		}

		public int Offset
		{
			get
			{
				return m_nOffset;
			}
			set
			{
				m_nOffset = value;
			}
		}

		public string SessionId
		{
			get
			{
				return m_strSessionId;
			}
			set
			{
				m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				return m_strTerminalAuthId;
			}
			set
			{
				m_strTerminalAuthId = value;
			}
		}

		public CInterfaceMyNumberGetPreviewImage()
			: base()
		{
			m_strFileId = null;
			m_nLimit = 2;
			m_nOffset = 0;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		protected override bool OnRequest()
		{
			if (!base.OnRequest())
			{
				return false;
			}
			if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			// Unlike the download request, an empty FileId is rejected here, after the session id
			// check.
			if (string.IsNullOrEmpty(m_strFileId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			m_RequestParam.InterfaceUri = $"/service/velrinix/mynumber/preview/{m_strFileId}/download";
			m_RequestParam.RequestMethod = RequestMethod.GET;
			m_RequestParam.ResponseDataType = typeof(CMyNumberPreviewImageRoot);
			// Both paging values are always sent as decimal text, so the defaults give limit 2 and
			// offset 0.
			string nValue = Convert.ToString(m_nLimit);
			m_RequestParam.AddQuery("limit", nValue);
			nValue = Convert.ToString(m_nOffset);
			m_RequestParam.AddQuery("offset", nValue);
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
			if ('1' == CInterface.Protocol && !string.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			// The result count header is registered for the response, but this class's
			// OnRequestResultRetrieved does not read it.
			m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-Count");
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
