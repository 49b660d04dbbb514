/*
 * Builds a POST that sends a group name to the address-book group endpoint, with the response
 * parsed as CAddressBookGroupRoot by the shared CInterface request flow.
 */
namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAddressBookGroup : CInterface
	{
		string m_strSessionId;
		string m_strTerminalAuthId;
		string m_strGroupName;

		public CInterfaceAddressBookGroup()
		{
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_strGroupName = null;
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

		public string GroupName
		{
			get
			{
				return m_strGroupName;
			}
			set
			{
				m_strGroupName = value;
			}
		}

		protected override bool OnRequest()
		{
			var requestParam = m_RequestParam;

			// The base preparation runs first, and its failure status is kept as is. Each check
			// below records InvalidArgment in the pending result and returns false, so no request
			// is sent.
			if (base.OnRequest() == false)
				return false;

			if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
				return false;
			}

			if (string.IsNullOrEmpty(m_strGroupName))
			{
				m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
				return false;
			}

			// Formats to the fixed path "/service/velrinix/adrgroup".
			requestParam.InterfaceUri = string.Format("/service/velrinix/{0}",
							"adrgroup");

			requestParam.RequestMethod = Bratadex.Http.RequestMethod.POST;
			requestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CAddressBookGroupRoot);

			requestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
			requestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			// The terminal auth header is sent only under protocol '1' and only when an id is set.
			// Otherwise it is left out without error.
			if (Bratadex.Http.VELRINIX.CInterface.Protocol == '1'
				&& false == string.IsNullOrEmpty(m_strTerminalAuthId))
				requestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

			requestParam.AddRequestBody("group_name", null, m_strGroupName, true);

			return true;
		}

		/// <summary>
		/// Accepts every result without looking at its status; callers read the result itself.
		/// </summary>
		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	};
};
