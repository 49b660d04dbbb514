/*
 * Requests the tatsuzin-format employee CSV download in one of two modes chosen by ExportWarning.
 * With 0, a request id and password are required and the body is saved as raw bytes to a file or a
 * byte list. With any other value, the response is read as XML, and GetResponseBodyType chooses
 * between the normal and error root types from the status code and a VELRINIX error code in the
 * headers. SyncRequest wraps OnRequest and CHttp in its own retry loop and handles the output file
 * itself.
 */
using System;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceMyNumberEmployeeCsvDownloadTatsuzin : CInterface
	{
		string m_strFilePath;
		string m_strSessionId;
		string m_strTerminalAuthId;

		private System.Collections.Generic.List<CInterfaceDataMyNumberEmployeeCsvUser> m_lstUser;

		/// <summary>
		/// 0 selects the binary download; any other value selects the XML response.
		/// </summary>
		private int m_nExportWarning;
		private string m_strRequestId;
		private string m_strPassword;

		public CInterfaceMyNumberEmployeeCsvDownloadTatsuzin()
		{
			m_strFilePath = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_lstUser = null;

			m_nExportWarning = 0;

			m_strRequestId = null;
			m_strPassword = null;
		}

		public string FilePath
		{
			get
			{
				return m_strFilePath;
			}
			set
			{
				m_strFilePath = value;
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

		public System.Collections.Generic.List<CInterfaceDataMyNumberEmployeeCsvUser> User
		{
			get
			{
				return m_lstUser;
			}
			set
			{
				m_lstUser = value;
			}
		}

		public int ExportWarning
		{
			get
			{
				return m_nExportWarning;
			}
			set
			{
				m_nExportWarning = value;
			}
		}

		public string RequestId
		{
			get
			{
				return m_strRequestId;
			}
			set
			{
				m_strRequestId = value;
			}
		}

		public string Password
		{
			get
			{
				return m_strPassword;
			}
			set
			{
				m_strPassword = value;
			}
		}

		public override CRequestResult SyncRequest()
		{
			int i;
			for (i = 0; i < m_nRetryRequest; ++i)
			{
				CRequestResult requestResult;

				m_RequestResult = new CRequestResult();

				if (string.IsNullOrEmpty(m_strFilePath) == false)
				{
					m_RequestParam.ResponseBodyFileStream = new System.IO.FileStream(m_strFilePath, System.IO.FileMode.Create);
					m_RequestParam.ResponseBodyFileStream.Position = 0;
				}
				else
				{
					m_RequestParam.ResponseBodyByteList = new System.Collections.Generic.List<byte>();
				}

				if (OnRequest() == false)
					return m_RequestResult;

				requestResult = Bratadex.Http.CHttp.Get().Request(m_RequestParam);
				m_RequestResult = requestResult;

				OnRequestResultRetrieved(requestResult);

				if (m_RequestParam.ResponseBodyFileStream != null)
					m_RequestParam.ResponseBodyFileStream.Close();

				if (m_RequestResult.RequestStatus == Bratadex.Http.RequestStatus.Success)
				{
					// Status 200 ends the loop and keeps the file. Any other code except 408
					// deletes the file and stops. A 408 or a non-success status waits and retries,
					// and the next attempt truncates the file through FileMode.Create.
					if (m_RequestResult.ResponseStatusCode == 200)
						break;

					if (m_RequestResult.ResponseStatusCode != 408)
					{
						if (string.IsNullOrEmpty(m_strFilePath) == false)
							System.IO.File.Delete(m_strFilePath);
						break;
					}
				}

				System.Threading.Thread.Sleep(m_nRetryWait);
			}

			return m_RequestResult;
		}

		public override Type GetResponseBodyType(CRequestResult rr)
		{
			// Returns null in binary mode, leaving the body untyped.
			if (m_nExportWarning == 0)
				return null;

			// With no result to inspect, the normal export root is assumed.
			if (rr == null)
			    return typeof(Bratadex.Http.ResponseData.CMyNumberEmployeeCsvExportRoot);

			int nErrorCode = 0;
			nErrorCode = Bratadex.Http.VELRINIX.EErrorResponse.GetVELRINIXErrorCode(rr.ResponseHeader);

			// Example: status 409 with error code 146 selects the error root. Status 409 with any
			// other code, or status 200, selects the normal root.
			if (((rr.ResponseStatusCode == 409)
				&& (nErrorCode == 146)))
			{
				return typeof(Bratadex.Http.ResponseData.CMyNumberEmployeeCsvExportErrorRoot);
			}
			else
			{
				return typeof(Bratadex.Http.ResponseData.CMyNumberEmployeeCsvExportRoot);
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

			// The request id and password are checked only in binary mode. In XML mode they may be
			// null and are still passed to AddRequestBody below.
			if (m_nExportWarning == 0)
			{
				if (string.IsNullOrEmpty(m_strRequestId))
				{
					m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
					return false;
				}

				if (string.IsNullOrEmpty(m_strPassword))
				{
					m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
					return false;
				}
			}

			requestParam.InterfaceUri = string.Format("/service/velrinix/{0}/{1}/{2}/{3}",
							"mynumber",
							"employee",
							"tatsuzin_csv",
							"download");

			requestParam.RequestMethod = Bratadex.Http.RequestMethod.POST;
			if (m_nExportWarning == 0)
			{
				requestParam.ResponseBodyMode = Bratadex.Http.ResponseBodyMode.BinaryData;
				requestParam.ResponseDataType = null;
			}
			else
			{
				// The normal root set here is the default. GetResponseBodyType can pick the error
				// root per response.
				requestParam.ResponseBodyMode = Bratadex.Http.ResponseBodyMode.XmlData;
				requestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CMyNumberEmployeeCsvExportRoot);
			}

			requestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
			requestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			if (Bratadex.Http.VELRINIX.CInterface.Protocol == '1'
				&& false == string.IsNullOrEmpty(m_strTerminalAuthId))
				requestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

			string strValue;
			var user = m_lstUser;
			if (user != null)
			{
				int nUser;
				nUser = user.Count;

				int i;
				for (i = 0; i < nUser; ++i)
				{
					var value = m_lstUser[i];
					if (value == null)
						continue;

					strValue = value.ToString();
					if (string.IsNullOrEmpty(strValue))
						continue;

					requestParam.AddRequestBody("user[]", null, strValue, true);
				}
			}

			// export_warning, request_id and password are always added after all user[] fields.
			strValue = System.Convert.ToString(m_nExportWarning);
			requestParam.AddRequestBody("export_warning", null, strValue, true);
			requestParam.AddRequestBody("request_id", null, m_strRequestId, true);
			requestParam.AddRequestBody("password", null, m_strPassword, true);
			requestParam.AddResponseHeaderKey("content-type");

			return true;
		}

		/// <summary>
		/// Returns false for any non-success status; SyncRequest does not use this value.
		/// </summary>
		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			if (rr.RequestStatus != Bratadex.Http.RequestStatus.Success)
				return false;

			return true;
		}
	};
};
