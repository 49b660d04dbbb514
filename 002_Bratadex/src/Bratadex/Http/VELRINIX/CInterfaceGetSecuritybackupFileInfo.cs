/*
 * Builds a GET for one security-backup file's info. The file id is the final segment under the
 * securitybackup path, and the response is parsed as CSecuritybackupFileInfoRoot.
 */
namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceGetSecuritybackupFileInfo : CInterface
	{
		private string m_strFileId;
		string m_strSessionId;
		string m_strTerminalAuthId;

		public CInterfaceGetSecuritybackupFileInfo()
		{
			m_strFileId = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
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

		protected override bool OnRequest()
		{
			var requestParam = m_RequestParam;

			if (base.OnRequest() == false)
				return false;

			// The session id is checked first and the file id second. Either empty value sets
			// InvalidArgment and returns before the request parameters are touched.
			if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
				return false;
			}

			if (string.IsNullOrEmpty(m_strFileId))
			{
				m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
				return false;
			}

			// Example: file id "abc" gives "/service/velrinix/securitybackup/file/info/abc".
			requestParam.InterfaceUri = string.Format("/service/velrinix/{0}/{1}/{2}/{3}",
							"securitybackup",
							"file",
							"info",
							m_strFileId);

			requestParam.RequestMethod = Bratadex.Http.RequestMethod.GET;
			requestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CSecuritybackupFileInfoRoot);

			// The session header is the only required header. There is no body, so no content-type
			// is set.
			requestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			// The terminal auth id is sent only when protocol '1' is active and the id is
			// non-empty.
			if (Bratadex.Http.VELRINIX.CInterface.Protocol == '1'
				&& false == string.IsNullOrEmpty(m_strTerminalAuthId))
				requestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

			return true;
		}

		/// <summary>
		/// Accepts any result unchanged.
		/// </summary>
		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	};
};
