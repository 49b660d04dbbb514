/*
 * Builds a GET request for the address book list at /service/velrinix/adr. Callers set the paging,
 * sort, filter, group and session properties, and OnRequest turns them into query parameters and
 * headers. A missing session id stops the request with InvalidArgment before anything is set on
 * the request parameters. The response is typed as CAddressBookRoot, and OnRequestResultRetrieved
 * accepts any result without inspecting it.
 */
using System;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAddressBook : CInterface
	{
		private OrderBy				m_enumOrderBy;
		private SortBy				m_enumSortBy;
		private AddressBookFilter	m_enumFilter;
		private int					m_nLimit;
		private int					m_nOffset;
		private string				m_strGroupId;
		private string				m_strSessionId;
		private string				m_strTerminalAuthId;

		/// <summary>
		/// Defaults ask for an ascending, user-name-sorted first page of 100 entries, with no
		/// filter, group or session; SessionId must still be set before a request can go out.
		/// </summary>
		public CInterfaceAddressBook() : base()
		{
			m_enumOrderBy				= OrderBy.Asc;
			m_enumSortBy				= SortBy.UserName;
			m_nLimit					= 100;
			m_nOffset					= 0;
			m_enumFilter				= AddressBookFilter.Default;
			m_strGroupId				= null;
			m_strSessionId				= null;
			m_strTerminalAuthId			= null;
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
		public int Limit
		{
			set { m_nLimit = value; }
			get { return m_nLimit; }
		}
		public int Offset
		{
			set { m_nOffset = value; }
			get { return m_nOffset; }
		}
		public AddressBookFilter Filter
		{
			set { m_enumFilter = value; }
			get { return m_enumFilter; }
		}
		public string GroupId
		{
			set { m_strGroupId = value;}
			get { return m_strGroupId; }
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
			// The base checks run first; if they fail, this method returns false without adding
			// anything of its own.
			if(base.OnRequest() == false) { return false; }
			if(string.IsNullOrEmpty(m_strSessionId)		== true)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return false;	}
			m_RequestParam.InterfaceUri					= "/service/velrinix/adr";
			m_RequestParam.RequestMethod				= RequestMethod.GET;
			m_RequestParam.ResponseDataType				= typeof(Bratadex.Http.ResponseData.CAddressBookRoot);
			// Any OrderBy other than Asc is sent as "desc".
			if(m_enumOrderBy == OrderBy.Asc)			m_RequestParam.AddQuery("order_by",		"asc");
			else										m_RequestParam.AddQuery("order_by",		"desc");
			// Only SortBy.UserName produces a sort_by parameter; every other SortBy value leaves
			// it out.
			if(m_enumSortBy == SortBy.UserName)			m_RequestParam.AddQuery("sort_by",		"user_name");
			string	strLimit							= Convert.ToString(m_nLimit);
			string	strOffset							= Convert.ToString(m_nOffset);
			// Limit and Offset are always sent as decimal text with no range check, so the
			// defaults send limit=100 and offset=0.
			m_RequestParam.AddQuery("limit",			strLimit);
			m_RequestParam.AddQuery("offset",			strOffset);

			string	strFilter = null;
			// AddressBookFilter.Default, or any value not listed, leaves strFilter null, so no
			// filter parameter is added.
			switch(m_enumFilter)
			{
			case AddressBookFilter.A					:	strFilter = "a";	break;
			case AddressBookFilter.KA					:	strFilter = "ka";	break;
			case AddressBookFilter.SA					:	strFilter = "sa";	break;
			case AddressBookFilter.TA					:	strFilter = "ta";	break;
			case AddressBookFilter.NA					:	strFilter = "na";	break;
			case AddressBookFilter.HA					:	strFilter = "ha";	break;
			case AddressBookFilter.MA					:	strFilter = "ma";	break;
			case AddressBookFilter.YA					:	strFilter = "ya";	break;
			case AddressBookFilter.RA					:	strFilter = "ra";	break;
			case AddressBookFilter.WA					:	strFilter = "wa";	break;
			case AddressBookFilter.Other				:	strFilter = "other";break;
			}
			if(string.IsNullOrEmpty(strFilter)			== false)m_RequestParam.AddQuery("filter",		strFilter);
			if(string.IsNullOrEmpty(m_strGroupId)		== false)m_RequestParam.AddQuery("group",		m_strGroupId);
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id",		m_strSessionId);
			// The terminal auth header is added only when Protocol is '1' and TerminalAuthId is
			// non-empty; the outer if has no braces, so it guards the inner if and its block as
			// one statement.
			if(CInterface.Protocol == '1')
			if(string.IsNullOrEmpty(m_strTerminalAuthId) == false)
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
}
