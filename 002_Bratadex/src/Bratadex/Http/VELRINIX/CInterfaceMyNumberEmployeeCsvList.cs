/*
 * Builds a parameterless GET to the employee CSV list endpoint, authenticated by the session
 * header, with the response parsed as CMyNumberEmployeeCsvListRoot.
 */
namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceMyNumberEmployeeCsvList : CInterface
	{
		string m_strSessionId;
		string m_strTerminalAuthId;

		public CInterfaceMyNumberEmployeeCsvList()
		{
			m_strSessionId = null;
			m_strTerminalAuthId = null;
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

			// Only the session id is required. An empty one marks InvalidArgment, and nothing is
			// sent.
			if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
				return false;
			}

			requestParam.InterfaceUri = string.Format("/service/velrinix/{0}/{1}/{2}/{3}",
							"mynumber",
							"employee",
							"csv",
							"list");

		   requestParam.RequestMethod = Bratadex.Http.RequestMethod.GET;
			requestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CMyNumberEmployeeCsvListRoot);

			requestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			// The terminal auth header is included only under protocol '1' and only with a
			// non-empty id.
			if (Bratadex.Http.VELRINIX.CInterface.Protocol == '1'
				&& false == string.IsNullOrEmpty(m_strTerminalAuthId))
				requestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

			return true;
		}

		/// <summary>
		/// Accepts any result; the status stays in the returned result.
		/// </summary>
		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	};
};
