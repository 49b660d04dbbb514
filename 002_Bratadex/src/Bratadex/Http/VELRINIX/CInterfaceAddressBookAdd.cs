/*
 * Builds a POST to /service/velrinix/adr that sends an address book entry as a form-encoded string
 * body. SessionId and AddressBook must both be set, or OnRequest marks the result InvalidArgment
 * and returns false. The body text is whatever AddressBook.ToString() returns, and the response
 * data type is left null.
 */
namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAddressBookAdd : CInterface
	{
		private string									m_strSessionId;
		private string									m_strTerminalAuthId;
		private Bratadex.Http.ResponseData.CAddressBookAddRoot	m_AddressBook;

		public CInterfaceAddressBookAdd() : base()
		{
			m_strSessionId				= null;
			m_strTerminalAuthId			= null;
			m_AddressBook				= null;
		}

		public string SessionId
		{
			set { m_strSessionId = value; }
			get { return m_strSessionId; }
		}
		public string TerminalAuthId
		{
			set { m_strTerminalAuthId = value; }
			get { return m_strTerminalAuthId; }
		}
		public Bratadex.Http.ResponseData.CAddressBookAddRoot AddressBook
		{
			set { m_AddressBook = value; }
			get { return m_AddressBook; }
		}
		protected override bool OnRequest()
		{
			if(base.OnRequest() == false) { return false; }
			// These checks run after base.OnRequest, so a base failure returns first, before a
			// missing session or entry is reported.
			if(string.IsNullOrEmpty(m_strSessionId)		== true)	{	m_RequestResult.RequestStatus	= RequestStatus.InvalidArgment;	return false;	}
			if(m_AddressBook							== null)	{	m_RequestResult.RequestStatus	= RequestStatus.InvalidArgment;	return false;	}
			m_RequestParam.InterfaceUri					= "/service/velrinix/adr";
			m_RequestParam.RequestMethod				= RequestMethod.POST;
			m_RequestParam.RequestBodyMode				= Bratadex.Http.RequestBodyMode.UploadString;
			m_RequestParam.ResponseDataType				= null;
			m_RequestParam.AddRequestHeader("content-type",			"application/x-www-form-urlencoded");
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id",		m_strSessionId);
			// The terminal auth header needs both Protocol '1' and a non-empty TerminalAuthId.
			if(CInterface.Protocol == '1')
			if(string.IsNullOrEmpty(m_strTerminalAuthId) == false)
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			// The setter stores the object and ToString is called only here, so the entry's state
			// at request time is what gets sent.
			string	strRequestBodyString			= m_AddressBook.ToString();
			m_RequestParam.RequestBodyString		= strRequestBodyString;
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
