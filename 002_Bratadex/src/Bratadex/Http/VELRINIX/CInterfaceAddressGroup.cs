/*
 * Builds a GET request for address groups at /service/velrinix/adrgroup, with the response typed
 * as CAddressGroupRoot. Order, sort and paging properties become query parameters, and the session
 * id is sent as a header. OnRequest fails with InvalidArgment when SessionId is null or empty.
 */
using System;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAddressGroup : CInterface
	{
		private OrderBy		m_enumOrderBy;
		private SortBy		m_enumSortBy;
		private int			m_nLimit;
		private int			m_nOffset;
		private string		m_strSessionId;
		private string		m_strTerminalAuthId;

		/// <summary>
		/// Defaults ask for the first 100 groups sorted by name, ascending.
		/// </summary>
		public CInterfaceAddressGroup() : base()
		{
			m_enumOrderBy				= OrderBy.Asc;
			m_enumSortBy				= SortBy.Name;
			m_nLimit					= 100;
			m_nOffset					= 0;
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
			m_RequestParam.InterfaceUri					= "/service/velrinix/adrgroup";
			m_RequestParam.RequestMethod				= RequestMethod.GET;
			m_RequestParam.ResponseDataType				= typeof(Bratadex.Http.ResponseData.CAddressGroupRoot);
			if(m_enumOrderBy == OrderBy.Asc)			m_RequestParam.AddQuery("order_by", "asc");
			else										m_RequestParam.AddQuery("order_by", "desc");
			string	strSortBy							= null;
			// Only CreatedTime and Name map to a sort_by value; any other SortBy leaves strSortBy
			// null and the parameter is left out, so SortBy.UserName sends no sort_by at all.
			switch(m_enumSortBy)
			{
			case SortBy.CreatedTime						: strSortBy = "created_time";					break;
			case SortBy.Name							: strSortBy = "name";							break;
			}
			if(string.IsNullOrEmpty(strSortBy)			== false)	m_RequestParam.AddQuery("sort_by",		strSortBy);
			string	strLimit							= Convert.ToString(m_nLimit);
			string	strOffset							= Convert.ToString(m_nOffset);
			// Limit and Offset are always sent as decimal strings, with no range check.
			m_RequestParam.AddQuery("limit",			strLimit);
			m_RequestParam.AddQuery("offset",			strOffset);
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id",		m_strSessionId);
			// The terminal auth header needs both Protocol '1' and a non-empty TerminalAuthId.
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
