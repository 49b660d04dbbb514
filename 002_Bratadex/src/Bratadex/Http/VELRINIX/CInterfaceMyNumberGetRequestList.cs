/*
 * Fetches a page of collection requests by GET, optionally filtered by title. OnRequest requires a
 * session id and always sends order_by. It adds sort_by, limit, offset and title only when they
 * differ from the constructor defaults (RequestEnd, 100, 0, no title). For a 200 response
 * OnRequestResultRetrieved writes the parsed CMyNumberRequestListRoot, or the raw XML text, to
 * debug output.
 */
using System;
using System.Diagnostics;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceMyNumberGetRequestList : CInterface
  {
    private OrderBy m_enumOrderBy;
    private SortBy m_enumSortBy;
    private int m_nLimit;
    private int m_nOffset;
    private string m_strTitle;
    private string m_strSessionId;
    private string m_strTerminalAuthId;

    public CInterfaceMyNumberGetRequestList()
      : base()
    {
      m_enumOrderBy = OrderBy.Desc;
      m_enumSortBy = SortBy.RequestEnd;
      m_nLimit = 100;
      m_nOffset = 0;
      m_strTitle = null;
      m_strSessionId = null;
      m_strTerminalAuthId = null;
    }

    public OrderBy OrderBy
    {
      get
      {
        return m_enumOrderBy;
      }
      set
      {
        m_enumOrderBy = value;
      }
    }
    public SortBy SortBy
    {
      get
      {
        return m_enumSortBy;
      }
      set
      {
        m_enumSortBy = value;
      }
    }
    public int Limit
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
    public int Offset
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

    protected override bool OnRequest()
    {
      if (! base.OnRequest()) {
        return false;
      }
      if (string.IsNullOrEmpty(m_strSessionId)) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      // URI:/service/velrinix/mynumber/request/list
      m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/request/list";
      m_RequestParam.RequestMethod = RequestMethod.GET;
      m_RequestParam.ResponseDataType = typeof(CMyNumberRequestListRoot);

      // Unlike the single-request detail call, the order is sent in both cases, so a default
      // instance still carries order_by=desc.
      if (m_enumOrderBy == OrderBy.Asc) {
        m_RequestParam.AddQuery("order_by", "asc");
      }
      else {
        m_RequestParam.AddQuery("order_by", "desc");
      }
      // RequestEnd, the default, sends no sort_by.
      if (m_enumSortBy != SortBy.RequestEnd) {
        string strTmp;
        // This list maps CreateDatetime to create_date, which the detail call does not. Count,
        // CreateEmployeeId, EmployeeCount and any other value, ControlType included, fall to null
        // and add nothing.
        switch (m_enumSortBy) {
        case SortBy.ControlNumber:
          strTmp = "control_number";
          break;
        case SortBy.Count:
          strTmp = null;
          break;
        case SortBy.CreateDatetime:
          strTmp = "create_date";
          break;
        case SortBy.CreateEmployeeId:
          strTmp = null;
          break;
        case SortBy.Department:
          strTmp = "department";
          break;
        case SortBy.EmployeeCount:
          strTmp = null;
          break;
        case SortBy.FirstNameKana:
          strTmp = "first_name_kana";
          break;
        case SortBy.LastNameKana:
          strTmp = "last_name_kana";
          break;
        default:
          strTmp = null;
          break;
        }
        if (! string.IsNullOrEmpty(strTmp)) {
          m_RequestParam.AddQuery("sort_by", strTmp);
        }
      }
      if (m_nLimit != 100) {
        string strTmp = System.Convert.ToString(m_nLimit);
        m_RequestParam.AddQuery("limit", strTmp);
      }
      if (m_nOffset != 0) {
        string strTmp = System.Convert.ToString(m_nOffset);
        m_RequestParam.AddQuery("offset", strTmp);
      }
      // A null or empty title adds no filter, so all titles are listed.
      if (! string.IsNullOrEmpty(m_strTitle)) {
        m_RequestParam.AddQuery("title", m_strTitle);
      }

      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
      if ('1' == CInterface.Protocol && ! string.IsNullOrEmpty(m_strTerminalAuthId)) {
        m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
      }
      return true;
    }

    /// <summary>
    /// Returns false only for a failed transport. A non-200 code still returns true, with nothing
    /// written.
    /// </summary>
    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      if (rr.RequestStatus != RequestStatus.Success) {
        return false;
      }
      if (rr.ResponseStatusCode == 200) {
        if (rr.XmlData != null) {
          var response = rr.XmlData as CMyNumberRequestListRoot;
          Debug.WriteLine(string.Format("マイナンバー収集状況一覧取得:\n{0}\n", response.ToString()));
        }
        else {
          Debug.WriteLine(rr.XmlString);
        }
      }
      return true;
    }
  }
}
