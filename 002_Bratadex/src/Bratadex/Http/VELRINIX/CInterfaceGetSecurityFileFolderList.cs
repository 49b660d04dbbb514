/*
 * Builds a GET that lists security backup files and folders, either at the top level or under one
 * parent folder, with the response typed as CSecurityFileFolderListRoot. Unlike the address book
 * requests, it sends order, limit and offset only when they differ from their defaults, and sort
 * and kind only for the values it maps. It also registers two result-count response headers by
 * name so they can be read from the reply. SessionId is the only required property.
 */
using System;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceGetSecurityFileFolderList : CInterface
	{
		private string		m_strParentFileId;
		private string		m_strSessionId;
		private string		m_strTerminalAuthId;
		private OrderBy		m_enumOrderBy;
		private SortBy		m_enumSortBy;
		private int			m_nLimit;
		private int			m_nOffset;
		private Kind		m_enumKind;
		private string		m_strFromDatetime;
		private string		m_strToDatetime;

		/// <summary>
		/// Defaults are ascending, name-sorted, first 100, all kinds and no date range; the order,
		/// limit, offset and kind defaults are exactly the values OnRequest leaves out of the
		/// query.
		/// </summary>
		public CInterfaceGetSecurityFileFolderList() : base()
		{
			m_strParentFileId		= null;
			m_strSessionId			= null;
			m_strTerminalAuthId		= null;
			m_enumOrderBy			= OrderBy.Asc;
			m_enumSortBy			= SortBy.Name;
			m_nLimit				= 100;
			m_nOffset				= 0;
			m_enumKind				= Kind.All;
			m_strFromDatetime		= null;
			m_strToDatetime			= null;
		}

		public string ParentFileId
		{
			set { m_strParentFileId = value; }
			get { return m_strParentFileId; }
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
		public Kind Kind
		{
			set { m_enumKind = value; }
			get { return m_enumKind; }
		}
		public string FromDatetime
		{
			set { m_strFromDatetime = value; }
			get { return m_strFromDatetime; }
		}
		public string ToDatetime
		{
			set { m_strToDatetime = value; }
			get { return m_strToDatetime; }
		}

		protected override bool OnRequest()
		{
			if(base.OnRequest() == false) { return false; }
			if(string.IsNullOrEmpty(m_strSessionId)		== true)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return false;	}
			string	strSortBy, strKind;
			int		nLimit, nOffset;
			// Only a null ParentFileId selects the top-level list path; any other value, including
			// an empty string, is formatted into /securitybackup/folder/{id}/list.
			string	strPath;									if(m_strParentFileId == null) strPath = "/service/velrinix/securitybackup/folder/list";
																else strPath = string.Format("/service/velrinix/securitybackup/folder/{0}/list", m_strParentFileId);
			m_RequestParam.InterfaceUri						= strPath;
			m_RequestParam.RequestMethod					= RequestMethod.GET;
			m_RequestParam.ResponseDataType					= typeof(Bratadex.Http.ResponseData.CSecurityFileFolderListRoot);
			// Asc adds nothing; only Desc produces an order_by parameter.
			if(m_enumOrderBy == OrderBy.Desc)	m_RequestParam.AddQuery("order_by", "desc");
			// Name, ModifiedTime, SaveTime and Extension map to sort_by values; any other SortBy
			// sends no sort_by.
			switch(m_enumSortBy)
			{
			case SortBy.Name							: strSortBy = "name";				break;
			case SortBy.ModifiedTime					: strSortBy = "modified_time";		break;
			case SortBy.SaveTime						: strSortBy = "save_time";			break;
			case SortBy.Extension						: strSortBy = "extension";			break;
			default										: strSortBy = null;					break;
			}
			if(strSortBy != null)			m_RequestParam.AddQuery("sort_by",strSortBy);
			// Limit is sent only when it is not 100 and Offset only when it is not 0, so Limit 50
			// with Offset 0 sends limit=50 and no offset.
			if((nLimit = m_nLimit) != 100)
			{						string strLimit		= Convert.ToString(nLimit);	m_RequestParam.AddQuery("limit"		,strLimit);		}
			if((nOffset = m_nOffset) != 0)
			{						string strOffset	= Convert.ToString(nOffset);m_RequestParam.AddQuery("offset"	,strOffset);	}
			// Kind.All, or any Kind not listed, sends no kind parameter.
			switch(m_enumKind)
			{
			case Kind.File								: strKind = "file";					break;
			case Kind.Folder							: strKind = "folder";				break;
			case Kind.Photo								: strKind = "photo";				break;
			default										: strKind = null;					break;
			}
			if(strKind != null)				m_RequestParam.AddQuery("kind",			strKind);
			// The date bounds are passed through without validation, and each is sent only when
			// non-empty, so either end of the range can be left open.
			if(string.IsNullOrEmpty(m_strFromDatetime)	== false)
				m_RequestParam.AddQuery("from_date_time",	m_strFromDatetime);
			if(string.IsNullOrEmpty(m_strToDatetime)	== false)
				m_RequestParam.AddQuery("to_date_time",		m_strToDatetime);
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id",		m_strSessionId);
			// The terminal auth header needs both Protocol '1' and a non-empty TerminalAuthId.
			if(CInterface.Protocol == '1')
			if(string.IsNullOrEmpty(m_strTerminalAuthId) == false)
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			// These header names are registered on the request parameters so that the result
			// counts can be picked up from the response.
			m_RequestParam.AddResponseHeaderKey(			"X-VELRINIX-Result-Count");
			m_RequestParam.AddResponseHeaderKey(			"X-VELRINIX-Result-All-Count");
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
