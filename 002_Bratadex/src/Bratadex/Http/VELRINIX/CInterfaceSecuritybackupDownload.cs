/*
 * Downloads a backup file's binary content, either in parts into a local file or in a single
 * request into a byte list. SyncRequest drives the work: for each retry attempt it picks the mode
 * from FilePath and calls OnRequest to rebuild the request. That request carries the path, the
 * optional date and size queries, the session headers and, in file mode, the offset and part size
 * headers. SyncRequest then sends the request through SyncRequestBase and passes the result to
 * OnRequestResultRetrieved. File mode needs a FileSize greater than zero. Only a failed transport
 * status or an HTTP 408 leads to another attempt.
 */
using System;
using System.IO;
using System.Threading;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceSecuritybackupDownload : CInterface
	{
		private String m_strFilePath;
		/// <summary>
		/// The total number of bytes expected in file mode; it sets how many parts are requested
		/// and must be greater than zero there.
		/// </summary>
		private Int64 m_nFileSize;
		private String m_strFileId;
		private String m_strTargetDate;
		private ImageSize m_enumImageSize;
		private String m_strSessionId;
		private String m_strTerminalAuthId;

		public CInterfaceSecuritybackupDownload()
		{
			m_strFilePath = null;
			m_nFileSize = 0;
			m_strFileId = null;
			m_strTargetDate = null;
			m_enumImageSize = ImageSize.Large;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		public String FilePath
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

		public Int64 FileSize
		{
			get
			{
				return m_nFileSize;
			}

			set
			{
				m_nFileSize = value;
			}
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

		public String TargetDate
		{
			get
			{
				return m_strTargetDate;
			}

			set
			{
				m_strTargetDate = value;
			}
		}

		public ImageSize ImageSize
		{
			get
			{
				return m_enumImageSize;
			}

			set
			{
				m_enumImageSize = value;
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

		/// <summary>
		/// Replaces the base request flow so that file mode can send several part requests in each
		/// attempt. Each attempt starts with a fresh result. If m_nRetryRequest is 0, no attempt is
		/// made and the current result is returned as it is.
		/// </summary>
		public override CRequestResult SyncRequest()
		{
			Int32 n;

			for (n = 0; n < m_nRetryRequest; n++)
			{
				m_RequestResult = new CRequestResult();

				if (!String.IsNullOrEmpty(m_strFilePath))
				{
					// Create truncates any existing file, so no old tail remains after the parts
					// are written.
					m_RequestParam.ResponseBodyFileStream = new FileStream(m_strFilePath, FileMode.Create);
					m_RequestParam.ResponseBodyFileStream.Position = 0;

					// The file has already been created at this point, so a zero or negative size
					// leaves an empty file behind; this path returns without retrying.
					if (m_nFileSize <= 0)
					{
						m_RequestParam.ResponseBodyFileStream.Close();
						m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
						return m_RequestResult;
					}

					// The number of parts is the size divided by the part size, rounded up. For
					// example, 2500 bytes with 1000 per request gives 2, plus 1 for the remainder,
					// so 3 requests.
					Int32 nCount = (Int32)(m_nFileSize / m_RequestParam.FileSizePerRequest);
					if (m_nFileSize % m_RequestParam.FileSizePerRequest != 0)
					{
						nCount = nCount + 1;
					}

					for (Int32 i = 0; i < nCount; i++)
					{
						// A failed check returns at once, with no retry and without deleting the
						// file.
						if (!OnRequest())
						{
							m_RequestParam.ResponseBodyFileStream.Close();
							return m_RequestResult;
						}

						// A failed part stops the loop, so its result is the one kept.
						m_RequestResult = SyncRequestBase.SyncRequest(m_RequestParam);

						OnRequestResultRetrieved(m_RequestResult);

						if (m_RequestResult.RequestStatus != RequestStatus.Success || m_RequestResult.ResponseStatusCode != 200)
						{
							break;
						}
					}

					m_RequestParam.ResponseBodyFileStream.Close();
				}
				else
				{
					m_RequestParam.ResponseBodyByteList = new System.Collections.Generic.List<Byte>();

					if (!OnRequest())
					{
						return m_RequestResult;
					}

					m_RequestResult = SyncRequestBase.SyncRequest(m_RequestParam);

					OnRequestResultRetrieved(m_RequestResult);
				}

				if (m_RequestResult.RequestStatus == RequestStatus.Success && m_RequestResult.ResponseStatusCode == 200)
				{
					break;
				}

				// If the transport succeeded and the HTTP code is anything other than 200 or 408,
				// the retries end here, before the delete below is reached.
				if (m_RequestResult.RequestStatus == RequestStatus.Success && m_RequestResult.ResponseStatusCode != 408)
				{
					break;
				}

				// Reached only after a failed transport status or a 408. The partial file is
				// removed before the wait, and this also happens, wait included, after the last
				// attempt.
				if (!String.IsNullOrEmpty(m_strFilePath) && m_RequestResult.ResponseStatusCode != 200)
				{
					File.Delete(m_strFilePath);
				}

				System.Threading.Thread.Sleep(m_nRetryWait);
			}

			return m_RequestResult;
		}

		protected override Boolean OnRequest()
		{
			if (!base.OnRequest())
			{
				return false;
			}

			// Unlike the other requests, this one checks the file id before the session id.
			if (String.IsNullOrEmpty(m_strFileId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			if (String.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}

			m_RequestParam.InterfaceUri = String.Format("/service/velrinix/securitybackup/{0}/download", m_strFileId);
			m_RequestParam.RequestMethod = RequestMethod.GET;
			m_RequestParam.ResponseDataType = null;
			m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;

			if (!String.IsNullOrEmpty(m_strTargetDate))
			{
				m_RequestParam.AddQuery("target_date", m_strTargetDate);
			}

			String strImageSize;
			switch (m_enumImageSize)
			{
				case ImageSize.Small:
					strImageSize = "small";
					break;
				case ImageSize.Medium:
					strImageSize = "medium";
					break;
				case ImageSize.Large:
					// Large sends no image_size parameter, the same as an unknown value.
					strImageSize = null;
					break;
				case ImageSize.Thumb:
					strImageSize = "thumb";
					break;
				case ImageSize.Preview:
					strImageSize = "preview";
					break;
				default:
					strImageSize = null;
					break;
			}

			if (strImageSize != null)
			{
				m_RequestParam.AddQuery("image_size", strImageSize);
			}

			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}

			// In file mode the offset is the stream's current position, so it moves only as far as
			// earlier parts have advanced the stream. The part size comes from the shared request
			// parameters.
			if (m_RequestParam.ResponseBodyFileStream != null)
			{
				String strFileOffset = Convert.ToString(m_RequestParam.ResponseBodyFileStream.Position);
				m_RequestParam.AddRequestHeader("X-VELRINIX-File-Offset", strFileOffset);

				String strFilepartSize = Convert.ToString(m_RequestParam.FileSizePerRequest);
				m_RequestParam.AddRequestHeader("X-VELRINIX-Filepart-Size", strFilepartSize);
			}

			m_RequestParam.AddResponseHeaderKey("content-type");
			m_RequestParam.AddResponseHeaderKey("X-VELRINIX-File-Size");
			return true;
		}

		/// <summary>
		/// SyncRequest ignores the return value. On a 200 reply this method only writes the two
		/// captured headers to debug output.
		/// </summary>
		protected override Boolean OnRequestResultRetrieved(CRequestResult rr)
		{
			if (rr.RequestStatus != RequestStatus.Success)
			{
				return false;
			}

			if (rr.ResponseStatusCode == 200)
			{
				System.Diagnostics.Debug.WriteLine("content-type: {0}", rr.ResponseHeader["content-type"]);
				System.Diagnostics.Debug.WriteLine("X-VELRINIX-File-Size: {0}", rr.ResponseHeader["X-VELRINIX-File-Size"]);
			}

			return true;
		}
	}
}
