/*
 * Uploads a local CSV file as a multipart POST to the employee CSV import endpoint and expects a
 * CMyNumberEmployeeCsvImportRoot response. SyncRequest checks that the file exists and opens it
 * for reading. It hands both the path and the stream to m_RequestParam before OnRequest sets the
 * URI, method, upload mode and headers. The stream is closed after each attempt's request.
 */
namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceMyNumberEmployeeCsvImport : CInterface
	{
		string m_strFilePath;
		string m_strSessionId;
		string m_strTerminalAuthId;

		public CInterfaceMyNumberEmployeeCsvImport()
		{
			m_strFilePath = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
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

		public override CRequestResult SyncRequest()
		{
			int i;
			for (i = 0; i < m_nRetryRequest; ++i)
			{
				CRequestResult requestResult;

				m_RequestResult = new CRequestResult();

				// Checked on every attempt, so a file removed between retries ends the loop with
				// InvalidArgment.
				if (string.IsNullOrEmpty(m_strFilePath))
				{
					m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
					return m_RequestResult;
				}

				if (false == System.IO.File.Exists(m_strFilePath))
				{
					m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
					return m_RequestResult;
				}

				m_RequestParam.RequestBodyFilePath = m_strFilePath;
				System.IO.FileStream inputFileStream;
				try
				{
					// ReadWrite sharing lets the file open even while another process holds it for
					// writing. An open failure is reported as ExtraException with the exception
					// attached, without retrying.
					inputFileStream = new System.IO.FileStream(m_strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
				}
				catch (System.Exception ex)
				{
					m_RequestResult.CatchedException = ex;
					m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.ExtraException;
					return m_RequestResult;
				}

				m_RequestParam.RequestBodyFileStream = inputFileStream;
				// Rewound so that each attempt uploads the file from its start.
				m_RequestParam.RequestBodyFileStream.Position = 0;

				if (!OnRequest())
					return m_RequestResult;

				requestResult = Bratadex.Http.CHttp.Get().Request(m_RequestParam);
				m_RequestResult = requestResult;

				OnRequestResultRetrieved(requestResult);

				inputFileStream.Close();

				if (m_RequestResult.RequestStatus == Bratadex.Http.RequestStatus.Success)
				{
					// A success status with any code but 408 stops the loop. A 408 and a
					// non-success status both wait and try again, reopening the file.
					if ((m_RequestResult.ResponseStatusCode == 200)
						|| (m_RequestResult.ResponseStatusCode != 408))
						break;
				}
				else
				{
					System.Threading.Thread.Sleep(m_nRetryWait);
					continue;
				}

				System.Threading.Thread.Sleep(m_nRetryWait);
			}

			return m_RequestResult;
		}

		protected override bool OnRequest()
		{
			var requestParam = m_RequestParam;

			if (base.OnRequest() == false)
				return false;

			requestParam.InterfaceUri = string.Format("/service/velrinix/{0}/{1}/{2}/{3}",
							"mynumber",
							"employee",
							"csv",
							"import");

			requestParam.RequestMethod = Bratadex.Http.RequestMethod.POST;
			requestParam.RequestBodyMode = Bratadex.Http.RequestBodyMode.UploadFile;
			requestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CMyNumberEmployeeCsvImportRoot);
			requestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			if (Bratadex.Http.VELRINIX.CInterface.Protocol == '1'
				&& false == string.IsNullOrEmpty(m_strTerminalAuthId))
				requestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

			string strContentType;
			// The boundary in this header must match the separators in the uploaded multipart
			// body, as multipart/form-data requires.
			strContentType = string.Format("multipart/form-data; boundary={0}", "----------ThIs_Is_tHe_bouNdaRY");
			requestParam.AddRequestHeader("content-type", strContentType);
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	};
};
