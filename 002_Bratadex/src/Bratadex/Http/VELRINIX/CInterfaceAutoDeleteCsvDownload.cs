/*
 * Downloads a binary response from a fixed GET endpoint and retries the call. The body goes to
 * FilePath when one is set, or into an in-memory byte list otherwise. On each attempt SyncRequest
 * builds a fresh result and lets OnRequest check the session id and fill m_RequestParam. It then
 * sends through CRequest.Instance and deletes the output file when the status code is not 200.
 * Callers set SessionId, and optionally FilePath and TerminalAuthId, before calling SyncRequest.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceAutoDeleteCsvDownload : CInterface
  {
    private string m_strFilePath;
    private string m_strSessionId;
    private string m_strTerminalAuthId;

    public CInterfaceAutoDeleteCsvDownload()
      : base()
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

    /// <summary>
    /// Makes up to m_nRetryRequest attempts; with a count of zero or less no request is sent and
    /// the existing m_RequestResult is returned. The loop stops on Success with 200, when OnRequest
    /// rejects the parameters, or on a non-Success status whose code is not 408. Success with a
    /// non-200 code, or a 408, is retried after m_nRetryWait. Example: a count of 3 with three 408
    /// responses gives three attempts, each followed by the sleep, because the wait comes before
    /// the count test.
    /// </summary>
    public override CRequestResult SyncRequest()
    {
      int retry = 0;
      if (0 < m_nRetryRequest) {
        do {
          m_RequestResult = new CRequestResult();
          if (! string.IsNullOrEmpty(m_strFilePath)) {
            // FileMode.Create truncates an existing file, so each retry writes the download from
            // the start.
            m_RequestParam.ResponseBodyFileStream = new System.IO.FileStream(m_strFilePath, System.IO.FileMode.Create);
            m_RequestParam.ResponseBodyFileStream.Position = 0;
          }
          else {
            m_RequestParam.ResponseBodyByteList = new List<byte>();
          }
          if (OnRequest()) {
            CRequestResult rr = CRequest.Instance.SyncRequest(m_RequestParam);
            m_RequestResult = rr;
            OnRequestResultRetrieved(rr);
            if (m_RequestParam.ResponseBodyFileStream != null) {
              m_RequestParam.ResponseBodyFileStream.Close();
            }
            if ((m_RequestResult.RequestStatus == RequestStatus.Success) && (m_RequestResult.ResponseStatusCode == 200U)) {
              break;
            }
            else if (! string.IsNullOrEmpty(m_strFilePath) && m_RequestResult.ResponseStatusCode != 200U) {
              // Removes the error body written during this attempt, so a failed download leaves no
              // file at FilePath.
              System.IO.File.Delete(m_strFilePath);
            }
          }
          else {
            break;
          }
          if (RequestStatus.Success != m_RequestResult.RequestStatus && HttpStatusCode.RequestTimeout != (HttpStatusCode)m_RequestResult.ResponseStatusCode) {
            break;
          }
          System.Threading.Thread.Sleep(m_nRetryWait);
        }
        while ((++retry) < m_nRetryRequest);
      }
      return m_RequestResult;
    }

    protected override bool OnRequest()
    {
      if (! base.OnRequest()) {
        return false;
      }
      if (string.IsNullOrEmpty(m_strSessionId)) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      // URI:/service/velrinix/auto_delete/csv/download
      m_RequestParam.InterfaceUri = "/service/velrinix/auto_delete/csv/download";
      m_RequestParam.RequestMethod = RequestMethod.GET;
      m_RequestParam.ResponseDataType = null;
      m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;

      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
      if ('1' == CInterface.Protocol && ! string.IsNullOrEmpty(m_strTerminalAuthId)) {
        m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
      }

      m_RequestParam.AddResponseHeaderKey("content-type");
      return true;
    }

    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      return true;
    }
  }
}
