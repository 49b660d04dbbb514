/*
 * Requests a MyNumber employee CSV export by POST and saves the raw response body either to a file
 * or to an in-memory byte list. CInterfaceDataMyNumberEmployeeCsvUser turns one user into an
 * "id,type" value that OnRequest sends as a repeated user[] field. SyncRequest runs its own retry
 * loop. Each attempt prepares a fresh output target, fills m_RequestParam through OnRequest, sends
 * it with CHttp and closes the file, then stops, deletes the partial file or waits and retries.
 */
using System;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceDataMyNumberEmployeeCsvUser
	{
		private string m_strId;
		private int m_nIdType;

		public CInterfaceDataMyNumberEmployeeCsvUser()
		{
		}

		public String Id
		{
			get
			{
				return m_strId;
			}
			set
			{
				m_strId = value;
			}
		}

		public int IdType
		{
			get
			{
				return m_nIdType;
			}
			set
			{
				m_nIdType = value;
			}
		}

		/// <summary>
		/// Example: Id "A1" with IdType 2 gives "A1,2". A null Id gives ",2", because string.Format
		/// writes null as empty.
		/// </summary>
		public override String ToString()
		{
			return string.Format("{0},{1}", m_strId, m_nIdType);
		}
	};

	public class CInterfaceMyNumberEmployeeCsvDownload : CInterface
	{
		private string m_strFilePath;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private int m_nOutputType;
		/// <summary>
		/// Sent as title_output only when non-zero. output_type is always sent, including the
		/// default 0.
		/// </summary>
		private int m_nTitleOutput;

		private System.Collections.Generic.List<string> m_lstDataId;
		private System.Collections.Generic.List<CInterfaceDataMyNumberEmployeeCsvUser> m_lstUser;


		public CInterfaceMyNumberEmployeeCsvDownload()
		{
			m_strFilePath = null;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
			m_nOutputType = 0;
			m_nTitleOutput = 0;

			m_lstDataId = null;
			m_lstUser = null;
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

		public int OutputType
		{
			get
			{
				return m_nOutputType;
			}
			set
			{
				m_nOutputType = value;
			}
		}

		public int TitleOutput
		{
			get
			{
				return m_nTitleOutput;
			}
			set
			{
				m_nTitleOutput = value;
			}
		}

		public System.Collections.Generic.List<string> DataId
		{
			get
			{
				return m_lstDataId;
			}
			set
			{
				m_lstDataId = value;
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

		public override CRequestResult SyncRequest()
		{
			int i;

			// Makes at most m_nRetryRequest attempts. If that count is 0 or less, the body never
			// runs and the current m_RequestResult is returned.
			for (i = 0; i < m_nRetryRequest; ++i)
			{
				CRequestResult requestResult;

				m_RequestResult = new CRequestResult();

				if (string.IsNullOrEmpty(m_strFilePath) == false)
				{
					// Create empties an existing file and writes from position 0.
					m_RequestParam.ResponseBodyFileStream = new System.IO.FileStream(m_strFilePath, System.IO.FileMode.Create);
					m_RequestParam.ResponseBodyFileStream.Position = 0;
				}
				else
				{
					m_RequestParam.ResponseBodyByteList = new System.Collections.Generic.List<byte>();
				}

				// A failed OnRequest returns at once without retrying, and its InvalidArgment
				// status is what the caller sees.
				if (OnRequest() == false)
					return m_RequestResult;

				requestResult = Bratadex.Http.CHttp.Get().Request(m_RequestParam);
				m_RequestResult = requestResult;

				OnRequestResultRetrieved(requestResult);

				if (m_RequestParam.ResponseBodyFileStream != null)
					m_RequestParam.ResponseBodyFileStream.Close();

				if (m_RequestResult.RequestStatus == Bratadex.Http.RequestStatus.Success)
				{
					// With a success status, any code other than 408 ends the loop, for example
					// 200 or 500. Only 408 or a non-success status leads to another attempt.
					// Breaking here skips the delete below, so the written file is kept on every
					// exit through this break.
					if ((m_RequestResult.ResponseStatusCode == 200)
						|| (m_RequestResult.ResponseStatusCode != 408))
						break;
				}

				// Reached only on the retry path. A non-200 code removes the partial file before
				// the next attempt recreates it, and the wait still follows after the last
				// attempt.
				if (false == string.IsNullOrEmpty(m_strFilePath))
				{
					if (m_RequestResult.ResponseStatusCode != 200)
						System.IO.File.Delete(m_strFilePath);
				}

				System.Threading.Thread.Sleep(m_nRetryWait);
			}

			return m_RequestResult;
		}

		protected override bool OnRequest()
		{
			string strValue;
			var requestParam = m_RequestParam;

			if (base.OnRequest() == false)
				return false;

			if (string.IsNullOrEmpty(m_strSessionId))
			{
				m_RequestResult.RequestStatus = Bratadex.Http.RequestStatus.InvalidArgment;
				return false;
			}

			requestParam.InterfaceUri = string.Format("/service/velrinix/{0}/{1}/{2}/{3}",
							"mynumber",
							"employee",
							"csv",
							"download");

			requestParam.RequestMethod = Bratadex.Http.RequestMethod.POST;
			// No response type is set and the mode is BinaryData, so the body is kept as raw bytes
			// in the stream or byte list that SyncRequest prepared.
			requestParam.ResponseDataType = null;
			requestParam.ResponseBodyMode = Bratadex.Http.ResponseBodyMode.BinaryData;

			requestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
			requestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);

			if (Bratadex.Http.VELRINIX.CInterface.Protocol == '1'
				&& false == string.IsNullOrEmpty(m_strTerminalAuthId))
				requestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);

			strValue = System.Convert.ToString(m_nOutputType);
			requestParam.AddRequestBody("output_type", null, strValue, true);

			if (m_nTitleOutput != 0)
			{
				strValue = System.Convert.ToString(m_nTitleOutput);
				requestParam.AddRequestBody("title_output", null, strValue, true);
			}

			var lstDataId = m_lstDataId;
			if (lstDataId != null)
			{
				// Example: ["10", "11"] is sent as data_id "10,11". A null or empty list sends no
				// data_id field.
				strValue = string.Join(",", lstDataId.ToArray());
				if (string.IsNullOrEmpty(strValue) == false)
					requestParam.AddRequestBody("data_id", null, strValue, true);
			}

			var user = m_lstUser;
			if (user != null)
			{
				int nUser;
				nUser = user.Count;

				int i;
				// Each non-null user becomes its own user[] field, in list order.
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

			return true;
		}

		/// <summary>
		/// Returns false for any non-success status, but SyncRequest ignores the return value and
		/// decides from m_RequestResult.
		/// </summary>
		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			if (rr.RequestStatus != Bratadex.Http.RequestStatus.Success)
				return false;

			return true;
		}
	};
};
