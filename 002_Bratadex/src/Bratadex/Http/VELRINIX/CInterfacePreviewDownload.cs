/*
 * Builds a GET for the preview data of one file, with the file id in the path and limit and offset
 * as query parameters, and asks for the reply to be parsed as CPreviewDownloadRoot. The session id
 * and the file id must both be non-empty; otherwise InvalidArgment is stored and false is
 * returned. It also asks for one response header to be kept with the result.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfacePreviewDownload : CInterface
	{
		private String m_strFileId;
		private Int32 m_nLimit;
		private Int32 m_nOffset;
		private String m_strSessionId;
		private String m_strTerminalAuthId;

		public CInterfacePreviewDownload()
		{
			m_strFileId = null;
			// By default a page holds two items and starts at offset 0.
			m_nLimit = 2;
			m_nOffset = 0;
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

			if (String.IsNullOrEmpty(m_strFileId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			// The id goes into the path exactly as given, with no escaping. For example, id "abc"
			// yields "/service/velrinix/preview/abc/download".
			m_RequestParam.InterfaceUri = String.Format("/service/velrinix/preview/{0}/download", m_strFileId);
			m_RequestParam.RequestMethod = RequestMethod.GET;
			m_RequestParam.ResponseDataType = typeof(CPreviewDownloadRoot);

			// Limit and offset are not range checked and are sent as decimal text.
			String strLimit = Convert.ToString(m_nLimit);
			m_RequestParam.AddQuery("limit", strLimit);

			String strOffset = Convert.ToString(m_nOffset);
			m_RequestParam.AddQuery("offset", strOffset);

			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}

			// Registers the X-VELRINIX-Result-Count response header so that it is captured with
			// the result.
			m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Result-Count");

			return true;
		}

		protected override Boolean OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
