/*
 * Builds a POST that creates a collection request for a list of employees. OnRequest checks every
 * field first. Only when all checks pass does it set the endpoint, the
 * CMyNumberRequestCreationRoot response type, the headers and the form-encoded body. A failed
 * check marks m_RequestResult as InvalidArgment and returns false without adding any header or
 * body field. OnRequestResultRetrieved accepts every result.
 */
using System;
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceMyNumberCreateRequest : CInterface
  {
    private string m_strSessionId;
    private string m_strTerminalAuthId;
    private string m_strTitle;
    private string m_strPurpose;
    /// <summary>
    /// Must not be set to null, because OnRequest reads Count without a null check; each entry
    /// becomes its own employee_id[] field.
    /// </summary>
    private List<string> m_lstEmployeeId;
    private string m_strRequestStart;
    private string m_strRequestEnd;
    private string m_strComment;

    public CInterfaceMyNumberCreateRequest()
      : base()
    {
      m_strSessionId = null;
      m_strTerminalAuthId = null;
      m_strTitle = null;
      m_strPurpose = null;
      m_lstEmployeeId = new List<string>();
      m_strRequestStart = null;
      m_strRequestEnd = null;
      m_strComment = null;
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

    public string Title
    {
      get
      {
        return m_strTitle;
      }
      set
      {
        m_strTitle = value;
      }
    }

    public string Purpose
    {
      get
      {
        return m_strPurpose;
      }
      set
      {
        m_strPurpose = value;
      }
    }

    public List<string> EmployeeId
    {
      get
      {
        return m_lstEmployeeId;
      }
      set
      {
        m_lstEmployeeId = value;
      }
    }

    public string RequestStart
    {
      get
      {
        return m_strRequestStart;
      }
      set
      {
        m_strRequestStart = value;
      }
    }

    public string RequestEnd
    {
      get
      {
        return m_strRequestEnd;
      }
      set
      {
        m_strRequestEnd = value;
      }
    }

    public string Comment
    {
      get
      {
        return m_strComment;
      }
      set
      {
        m_strComment = value;
      }
    }

    /// <summary>
    /// Rules kept, checked in this order with the first failure ending the call: session id
    /// non-empty; title of 1–50 characters; purpose of 1–1000 characters; at least one employee id;
    /// start and end present and accepted by DateTime.TryParse under the current culture; comment
    /// optional but at most 200 characters. Start is never compared with end.
    /// </summary>
    protected override bool OnRequest()
    {
      if (! base.OnRequest()) {
        return false;
      }
      if (string.IsNullOrEmpty(m_strSessionId)) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      if (string.IsNullOrEmpty(m_strTitle)) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      if (m_strTitle.Length > 50) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      if (string.IsNullOrEmpty(m_strPurpose)) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      if (m_strPurpose.Length > 1000) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      if (m_lstEmployeeId.Count == 0) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      if (string.IsNullOrEmpty(m_strRequestStart)) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      DateTime dtTmp;
      // The parsed value is discarded; the original string is what goes into the body, so its
      // format is sent unchanged.
      if (!DateTime.TryParse(m_strRequestStart, out dtTmp))
      {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      if (string.IsNullOrEmpty(m_strRequestEnd)) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      if (!DateTime.TryParse(m_strRequestEnd, out dtTmp))
      {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      if (!string.IsNullOrEmpty(m_strComment) && m_strComment.Length > 200)
      {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/request";
      m_RequestParam.RequestMethod = RequestMethod.POST;
      m_RequestParam.ResponseDataType = typeof(Bratadex.Http.ResponseData.CMyNumberRequestCreationRoot);

      m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
      // The terminal auth header is added only when the shared protocol flag is the character '1'
      // and an id is set; otherwise only the session header is sent.
      if ('1' == CInterface.Protocol && ! string.IsNullOrEmpty(m_strTerminalAuthId)) {
        m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
      }
      m_RequestParam.AddRequestBody("title", null, m_strTitle, true);
      m_RequestParam.AddRequestBody("purpose", null, m_strPurpose, true);
      int nCount = m_lstEmployeeId.Count;
      // Example: EmployeeId ["E01","E02"] yields two employee_id[] fields in list order. Entries
      // themselves are not checked, so empty ids are passed through as they are.
      for (int i = 0; i < nCount; ++i) {
        string strTmp = m_lstEmployeeId[i];
        m_RequestParam.AddRequestBody("employee_id[]", null, strTmp, true);
      }
      m_RequestParam.AddRequestBody("request_start", null, m_strRequestStart, true);
      m_RequestParam.AddRequestBody("request_end", null, m_strRequestEnd, true);
      // An empty comment is left out of the body rather than sent blank.
      if (!string.IsNullOrEmpty(m_strComment))
      {
        m_RequestParam.AddRequestBody("comment", null, m_strComment, true);
      }
      return true;
    }

    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      return true;
    }
  }
}
