/*
 * Builds a form-encoded POST that sends a session id, an optional terminal auth id and a list of
 * file ids, and asks for the reply to be parsed as CAutoDeleteDetailRoot. Callers set the
 * properties first. OnRequest then checks them and fills the shared request parameters with the
 * URI, method, headers and body. When a check fails it stores InvalidArgment in the result and
 * returns false. The result hook accepts every reply unchanged.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceAutoDeleteDetail : CInterface
	{
		private String m_strSessionId;
		private String m_strTerminalAuthId;
		/// <summary>
		/// Starts as an empty list rather than null, so if a caller never assigns it, the count
		/// check rejects it rather than the null check.
		/// </summary>
		private System.Collections.Generic.List<String> m_lstFileId;

		public CInterfaceAutoDeleteDetail()
		{
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_lstFileId = new System.Collections.Generic.List<String>();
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

		public System.Collections.Generic.List<String> FileIdList
		{
			get
			{
				return m_lstFileId;
			}

			set
			{
				m_lstFileId = value;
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

			if (m_lstFileId == null)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			else if (m_lstFileId.Count == 0)
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete/file/";
			m_RequestParam.RequestMethod = RequestMethod.POST;
			m_RequestParam.ResponseDataType = typeof(CAutoDeleteDetailRoot);

			m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			// The terminal auth header is sent only when the shared protocol flag is '1' and an id
			// is set; otherwise it is left off and no error is raised.
			if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}

			//
			// アイテムの追加
			//
			if (m_lstFileId != null)
			{
				Int32 nCount = m_lstFileId.Count;
				for (Int32 n = 0; n < nCount; n++)
				{
					String strFileId = m_lstFileId[n];
					// Null or empty entries are skipped here, so a list such as { "" } passes the
					// count check above yet sends no file_id[] field.
					if (!String.IsNullOrEmpty(strFileId))
					{
						m_RequestParam.AddRequestBody("file_id[]", null, strFileId, true);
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
