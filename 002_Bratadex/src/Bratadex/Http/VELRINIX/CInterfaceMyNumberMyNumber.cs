/*
 * Builds a GET that fetches the MyNumber record for one id. The id goes in the URI path, and the
 * id type goes in the query only when it is not the default 1. The response is parsed as
 * CMyNumberMyNumberRoot.
 */
namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceMyNumberMyNumber : CInterface
	{
		private string m_strId;
		private int m_nIdType;
		string m_strSessionId;
		string m_strTerminalAuthId;

		public CInterfaceMyNumberMyNumber()
		{
			m_strId = null;
			// Defaults to 1, the type that needs no query parameter.
			m_nIdType = 1;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		public string Id
		{
			get
			{
				return m_strId;
			}
			set
			{
				m_strId = value;
			}
		}

		public int IdType
		{
			get
			{
				return m_nIdType;
			}
			set
			{
				m_nIdType = value;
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

		protected override bool OnRequest()
		{
			var requestParam = m_RequestParam;

			if (base.OnRequest() == false)
				return false;

			if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
				return false;
			}

			if (string.IsNullOrEmpty(m_strId))
			{
				m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
				return false;
			}

			// Only id types 1 and 2 are accepted. Any other value fails with InvalidArgment before
			// the URI is built.
			switch (m_nIdType)
			{
			case 1:
			case 2:
				break;
			default:
				m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
				return false;
			}
			requestParam.InterfaceUri = string.Format("/service/velrinix/mynumber/{0}", m_strId);
			requestParam.RequestMethod = Bratadex.Http.RequestMethod.GET;
			requestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CMyNumberMyNumberRoot);

			// Example: Id "X9" with IdType 2 gives path "/service/velrinix/mynumber/X9" plus query
			// id_type "2". With IdType 1, no query is added.
			if (m_nIdType != 1) {
				string strValue;
				strValue = System.Convert.ToString(m_nIdType);
				requestParam.AddQuery("id_type", strValue);
			}

			requestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			if (Bratadex.Http.VELRINIX.CInterface.Protocol == '1'
				&& false == string.IsNullOrEmpty(m_strTerminalAuthId))
				requestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

			return true;
		}

		/// <summary>
		/// Returns true regardless of the result's status.
		/// </summary>
		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	};
};
