/*
 * Builds a form-encoded POST that sends a notification flag and, optionally, a list of addresses;
 * no typed response body is requested. OnRequest checks the session id and whether the flag and
 * the address list fit together, then fills the shared request parameters. On a bad value it
 * stores InvalidArgment and returns false. The result hook accepts any reply.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAutoDeleteMail : CInterface
	{
		private String m_strSessionId;
		private String m_strTerminalAuthId;
		private Int32 m_nNotification;
		/// <summary>
		/// Starts as null, which is accepted as long as Notification is 0.
		/// </summary>
		private System.Collections.Generic.List<String> m_lstAddress;

		public CInterfaceAutoDeleteMail()
		{
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_nNotification = 0;
			m_lstAddress = null;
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

		public Int32 Notification
		{
			get
			{
				return m_nNotification;
			}

			set
			{
				m_nNotification = value;
			}
		}

		public System.Collections.Generic.List<String> AddressList
		{
			get
			{
				return m_lstAddress;
			}

			set
			{
				m_lstAddress = value;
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

			// Only 0 and 1 are accepted, and 1 also needs a non-null, non-empty address list. For
			// example, Notification 2 is rejected, while Notification 0 with a null list passes.
			switch (m_nNotification)
			{
				case 0:
					break;
				case 1:
					if (m_lstAddress == null)
					{
						m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
						return false;
					}
					else if (m_lstAddress.Count == 0)
					{
						m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
						return false;
					}
					break;
				default:
					m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
					return false;
			}

			m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete/mail";
			m_RequestParam.RequestMethod = RequestMethod.POST;
			m_RequestParam.ResponseDataType = null;

			m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}

			// The flag is sent as its decimal text, "0" or "1".
			String strNotification = Convert.ToString(m_nNotification);
			m_RequestParam.AddRequestBody("notification", null, strNotification, true);

			//
			// アイテムの追加
			//
			if (m_lstAddress != null)
			{
				Int32 nCount = m_lstAddress.Count;
				for (Int32 n = 0; n < nCount; n++)
				{
					String strAddress = m_lstAddress[n];
					if (!String.IsNullOrEmpty(strAddress))
					{
						m_RequestParam.AddRequestBody("address[]", null, strAddress, true);
					}
				}
			}

			return true;
		}

		protected override Boolean OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
