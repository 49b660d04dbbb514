/*
 * Builds a PUT that updates an existing collection request named by RequestId, sending its
 * employee list, period and comment. OnRequest checks the request id, session id, employee list,
 * dates and comment in that order, and marks m_RequestResult InvalidArgment at the first failure.
 * Only after all checks pass does it set the endpoint, the CMyNumberRequestEditRoot response type,
 * the headers and the form fields. Unlike creation, no title or purpose is sent.
 */
using System;
using System.Collections.Generic;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceMyNumberEditRequest : CInterface
  {
    private string m_strRequestId;
    private string m_strSessionId;
    private string m_strTerminalAuthId;
    /// <summary>
    /// Must stay non-null because OnRequest reads Count directly; an empty list fails the check.
    /// </summary>
    private List<string> m_lstEmployeeId;
    private string m_strRequestStart;
    private string m_strRequestEnd;
    private string m_strComment;

    public CInterfaceMyNumberEditRequest()
      : base()
    {
      m_strRequestId = null;
      m_strSessionId = null;
      m_strTerminalAuthId = null;
      m_lstEmployeeId = new List<string>();
      m_strRequestStart = null;
      m_strRequestEnd = null;
      m_strComment = null;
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
    /// Rules kept: request id and session id non-empty; at least one employee id; start and end
    /// present and parseable by DateTime.TryParse under the current culture; comment optional but
    /// at most 200 characters. Nothing is added to m_RequestParam when any rule fails.
    /// </summary>
    protected override bool OnRequest()
    {
      if (! base.OnRequest()) {
        return false;
      }
      if (string.IsNullOrEmpty(m_strRequestId)) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      if (string.IsNullOrEmpty(m_strSessionId)) {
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
      // dtTmp only receives the parse result; the strings themselves are what gets sent.
      DateTime dtTmp = new DateTime();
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
      // RequestId is inserted into the path as given; for example "R100" gives
      // /service/velrinix/mynumber/request/R100.
      m_RequestParam.InterfaceUri = string.Format("/service/velrinix/mynumber/request/{0}", m_strRequestId);
      m_RequestParam.RequestMethod = RequestMethod.PUT;
      m_RequestParam.ResponseDataType = typeof(CMyNumberRequestEditRoot);

      m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
      if ('1' == CInterface.Protocol && ! string.IsNullOrEmpty(m_strTerminalAuthId)) {
        m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
      }
      // One employee_id[] field per list entry, in list order, so the whole list is sent on every
      // edit.
      int nCount = m_lstEmployeeId.Count;
      for (int i = 0; i < nCount; ++i) {
        string strTmp = m_lstEmployeeId[i];
        m_RequestParam.AddRequestBody("employee_id[]", null, strTmp, true);
      }
      m_RequestParam.AddRequestBody("request_start", null, m_strRequestStart, true);
      m_RequestParam.AddRequestBody("request_end", null, m_strRequestEnd, true);
      // An empty comment is left out of the body.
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
