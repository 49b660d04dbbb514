/*
 * Builds a GET for a paged user list, with order, sort, limit and offset as query parameters, and
 * asks for the reply to be parsed as CAutoDeleteMailUserListRoot. Only the session id is checked;
 * the paging and ordering values are sent as they are set, and a missing session stores
 * InvalidArgment and returns false. The result hook accepts every reply.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAutoDeleteMailUserList : CInterface
	{
		private OrderBy m_enumOrderBy;
		private SortBy m_enumSortBy;
		private Int32 m_nLimit;
		private Int32 m_nOffset;
		private String m_strSessionId;
		private String m_strTerminalAuthId;

		public CInterfaceAutoDeleteMailUserList()
		{
			m_enumOrderBy = OrderBy.Asc;
			m_enumSortBy = SortBy.UserName;
			// By default a page holds five entries and starts at the beginning.
			m_nLimit = 5;
			m_nOffset = 0;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		public OrderBy OrderBy
		{
			get
			{
				return m_enumOrderBy;
			}

			set
			{
				m_enumOrderBy = value;
			}
		}

		public SortBy SortBy
		{
			get
			{
				return m_enumSortBy;
			}

			set
			{
				m_enumSortBy = value;
			}
		}

		public Int32 Limit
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

		public Int32 Offset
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

		public String SessionId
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

		public String TerminalAuthId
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

		protected override Boolean OnRequest()
		{
			if (!base.OnRequest())
			{
				return false;
			}

			if (String.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete/mail/user/list";
			m_RequestParam.RequestMethod = RequestMethod.GET;
			m_RequestParam.ResponseDataType = typeof(CAutoDeleteMailUserListRoot);

			// Any OrderBy value other than Asc is sent as "desc".
			if (m_enumOrderBy == OrderBy.Asc)
			{
				m_RequestParam.AddQuery("order_by", "asc");
			}
			else
			{
				m_RequestParam.AddQuery("order_by", "desc");
			}

			// A SortBy value other than UserName adds no sort_by parameter at all.
			if (m_enumSortBy == SortBy.UserName)
			{
				m_RequestParam.AddQuery("sort_by", "user_name");
			}

			// Limit and offset are not range checked. For example, Limit 5 with Offset 10 goes out
			// as limit=5 and offset=10.
			String strLimit = Convert.ToString(m_nLimit);
			m_RequestParam.AddQuery("limit", strLimit);

			String strOffset = Convert.ToString(m_nOffset);
			m_RequestParam.AddQuery("offset", strOffset);

			// Unlike the POST requests, no content-type header is added, because this request
			// carries no body.
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}

			return true;
		}

		protected override Boolean OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
