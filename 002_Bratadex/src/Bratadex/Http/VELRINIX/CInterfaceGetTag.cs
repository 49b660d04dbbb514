/*
 * Builds a GET for the tag list at /service/velrinix/tag, typed as CTagRoot, and sends the session
 * id as a header. It always sends order_by, sends sort_by only for Name or UseTime, and registers
 * the X-VELRINIX-Result-Count response header; it has no paging parameters.
 */
namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceGetTag : CInterface
	{
		private	OrderBy	m_enumOrderBy;
		private SortBy	m_enumSortBy;
		private	string	m_strSessionId;
		private	string	m_strTerminalAuthId;

		/// <summary>
		/// Defaults ask for tags sorted by name, ascending.
		/// </summary>
		public CInterfaceGetTag() : base()
		{
			m_strSessionId				= null;
			m_strTerminalAuthId			= null;
			m_enumOrderBy				= OrderBy.Asc;
			m_enumSortBy				= SortBy.Name;
		}

		public OrderBy OrderBy
		{
			set { m_enumOrderBy = value; }
			get { return m_enumOrderBy; }
		}
		public SortBy SortBy
		{
			set { m_enumSortBy = value; }
			get { return m_enumSortBy; }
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
		protected override bool OnRequest()
		{
			if(base.OnRequest() == false) { return false; }
			if(string.IsNullOrEmpty(m_strSessionId)		== true)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return false;	}
			m_RequestParam.InterfaceUri					= "/service/velrinix/tag";
			m_RequestParam.RequestMethod				= RequestMethod.GET;
			m_RequestParam.ResponseDataType				= typeof(Bratadex.Http.ResponseData.CTagRoot);
			string	strSortBy							= null;
			// Desc sends order_by=desc; every other value sends "asc".
			m_RequestParam.AddQuery("order_by",		m_enumOrderBy == OrderBy.Desc ? "desc" : "asc"	);
			// Any SortBy other than Name or UseTime leaves strSortBy null, so sort_by is left out.
			switch(m_enumSortBy)
			{
			case SortBy.Name			:	strSortBy = "name";						break;
			case SortBy.UseTime			:	strSortBy = "use_time";					break;
			}
			if(strSortBy != null)
				m_RequestParam.AddQuery("sort_by",		strSortBy	);
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id",		m_strSessionId);
			// The terminal auth header needs both Protocol '1' and a non-empty TerminalAuthId.
			if(CInterface.Protocol == '1')
			if(string.IsNullOrEmpty(m_strTerminalAuthId) == false)
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			m_RequestParam.AddResponseHeaderKey(			"X-VELRINIX-Result-Count");
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
