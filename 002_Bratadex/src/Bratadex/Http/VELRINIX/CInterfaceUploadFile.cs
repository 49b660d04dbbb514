/*
 * Uploads a local file to /service/velrinix/folder/{ParentFileId}/upload as multipart POSTs, split
 * into FileSizePerRequest-sized chunks. SyncRequest owns the loop. Each attempt opens the file and
 * sends ceil(size / FileSizePerRequest) requests, calling OnRequest before each one to rebuild
 * headers from the stream's current length and position, and then closes the stream. An attempt
 * ends at the first chunk that is not Success with status 200, and whole attempts repeat after
 * m_nRetryWait under the condition shown below.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceUploadFile : CInterface
	{
		private string			m_strFilePath;
		private string			m_strParentFileId;
		private string			m_strSessionId;
		private string			m_strTerminalAuthId;
		private List<string>	m_lstTag;

		public CInterfaceUploadFile() : base()
		{
			m_strFilePath				= null;
			m_strParentFileId			= null;
			m_strSessionId				= null;
			m_strTerminalAuthId			= null;
			m_lstTag					= new List<string>();
		}

		public string FilePath
		{
			set { m_strFilePath = value; }
			get { return m_strFilePath; }
		}
		public string ParentFileId
		{
			set { m_strParentFileId = value; }
			get { return m_strParentFileId; }
		}
		public string SessionId
		{
			set { m_strSessionId = value; }
			get { return m_strSessionId; }
		}
		public string TerminalAuthId
		{
			set { m_strTerminalAuthId = value; }
			get { return m_strTerminalAuthId; }
		}
		public List<string> Tag
		{
			set { m_lstTag = value; }
			get { return m_lstTag; }
		}

		/// <summary>
		/// The do-while runs only when m_nRetryRequest is positive and counts total attempts, so 3
		/// allows up to three tries; with 0, nothing is sent and the current m_RequestResult is
		/// returned.
		/// </summary>
		public override CRequestResult SyncRequest()
		{
			CRequestResult rr;
			int nCountRequestPerFile;												//複数回送信するための変数
			int nCountPerFile;														//複数回送信するための変数
			int nRetry						= 0;
			if(0 < m_nRetryRequest)
			do
			{
				// Each attempt starts with a fresh result; the argument checks return at once and
				// are not retried.
				m_RequestResult				= new CRequestResult();
				if(string.IsNullOrEmpty(m_strParentFileId)       == true)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return m_RequestResult;	}
				if(string.IsNullOrEmpty(m_strFilePath)           == true)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return m_RequestResult;	}
				if(File.Exists(m_strFilePath)                    == false)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return m_RequestResult;	}
				m_RequestParam.RequestBodyFilePath			= m_strFilePath;
				// Each attempt opens a new stream at position 0, so a retry resends the file from
				// its start.
				m_RequestParam.RequestBodyFileStream		= new FileStream(m_strFilePath, FileMode.Open, FileAccess.Read);
				m_RequestParam.RequestBodyFileStream.Position	= 0;
				long nFileSize	= m_RequestParam.RequestBodyFileStream.Length;								//ファイルサイズを取る
				// The chunk count is the size divided by the chunk size, rounded up: 2,500,000
				// bytes at 1,000,000 per request gives 2, plus 1 for the remainder, so 3 requests;
				// an empty file gives 0 and no request is sent.
				nCountPerFile									= (int)(nFileSize / m_RequestParam.FileSizePerRequest);	//リクエストの数
				if((nFileSize%m_RequestParam.FileSizePerRequest)  != 0) ++nCountPerFile;					//余りがあれば１を足す
				nCountRequestPerFile							= 0;								//リクエストの回数
				if(0 < nCountPerFile)//分割
				{
					do
					{
						if(OnRequest() == false)											{	return m_RequestResult;	}

						rr											= Func.Request(m_RequestParam);
						m_RequestResult								= rr;
						OnRequestResultRetrieved(rr);
						++nCountRequestPerFile;
						// The chunk loop stops at the first failure, leaving that result in
						// m_RequestResult.
						if(rr.RequestStatus != RequestStatus.Success || rr.ResponseStatusCode != 200)	{	break;	}
					}
					while(nCountRequestPerFile < nCountPerFile);
				}
				m_RequestParam.RequestBodyFileStream.Close();
				// Retrying stops when the result is Success with any status other than 408, since
				// 200 also satisfies != 408. For example, Success with 500 returns at once, while
				// a non-Success result or a 408 sleeps m_nRetryWait milliseconds and tries again.
				if(m_RequestResult.RequestStatus == RequestStatus.Success)
				if(m_RequestResult.ResponseStatusCode == 200 || m_RequestResult.ResponseStatusCode != 408)
				{
					break;
				}
				System.Threading.Thread.Sleep(m_nRetryWait);
				++nRetry;
			}
			while(nRetry < m_nRetryRequest);
			return m_RequestResult;
		}

		protected override bool OnRequest()
		{
			if(base.OnRequest() == false) { return false; }

			m_RequestParam.InterfaceUri					= string.Format("/service/velrinix/folder/{0}/upload", m_strParentFileId);
			m_RequestParam.RequestMethod				= RequestMethod.POST;
			m_RequestParam.RequestBodyMode				= Bratadex.Http.RequestBodyMode.UploadFile;
			m_RequestParam.ResponseDataType				= typeof(Bratadex.Http.ResponseData.CUploadFile);
			// Length and Position are read from the stream SyncRequest opened, so OnRequest must
			// only run while that stream is open; the offset header takes the position at the
			// moment each chunk is prepared.
			long nFileSize								= m_RequestParam.RequestBodyFileStream.Length;
			long nPosition								= m_RequestParam.RequestBodyFileStream.Position;

			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id",		m_strSessionId);
			if(CInterface.Protocol == '1')
			if(string.IsNullOrEmpty(m_strTerminalAuthId) == false)
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			m_RequestParam.AddRequestHeader("content-type",	string.Format("multipart/form-data; boundary={0}", "----------ThIs_Is_tHe_bouNdaRY"));
			m_RequestParam.AddRequestHeader("X-VELRINIX-File-Size",			Convert.ToString(nFileSize));
			// The offset header is added only when the file needs more than one request, so an
			// 800,000-byte file at 1,000,000 per request is sent without it.
			if(m_RequestParam.FileSizePerRequest < nFileSize)
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-File-Offset",		Convert.ToString(nPosition));
			}
			// An empty tag list leaves the request parameters' Tag as it was.
			if(0 < m_lstTag.Count)m_RequestParam.Tag	= m_lstTag;
			m_RequestParam.AddResponseHeaderKey(			"X-VELRINIX-File-Size-Completion");
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
