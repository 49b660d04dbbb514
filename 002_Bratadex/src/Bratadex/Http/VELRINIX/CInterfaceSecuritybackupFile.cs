/*
 * Builds a GET for the backup record of one file, with the file id in the path, and asks for the
 * reply to be parsed as CSecuritybackupFileRoot. The session id is checked before the file id; if
 * either is empty, InvalidArgment is stored and false is returned. The result hook accepts every
 * reply.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceSecuritybackupFile : CInterface
	{
		private String m_strFileId;
		private String m_strSessionId;
		private String m_strTerminalAuthId;

		public CInterfaceSecuritybackupFile()
		{
			m_strFileId = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		public String FileId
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

			if (String.IsNullOrEmpty(m_strFileId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			// The id goes into the path exactly as given, with no escaping.
			m_RequestParam.InterfaceUri = String.Format("/service/velrinix/securitybackup/file/{0}", m_strFileId);
			m_RequestParam.RequestMethod = RequestMethod.GET;
			m_RequestParam.ResponseDataType = typeof(CSecuritybackupFileRoot);

			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			// The terminal auth header is added only when the protocol flag is '1' and an id is
			// set.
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
