/*
 * Fetches the detail of one collection request by GET, on a path built from RequestId. Sorting,
 * paging and status filters travel as query parameters. OnRequest requires a session id, then a
 * request id. It adds order_by, sort_by, limit and offset only when they differ from the
 * constructor defaults (descending, RequestEnd, 100, 0). For a 200 response
 * OnRequestResultRetrieved writes the parsed CMyNumberRequestRoot, or the raw XML text when none
 * was parsed, to debug output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceMyNumberGetRequest : CInterface
  {
    private string m_strRequestId;
    private OrderBy m_enumOrderBy;
    private SortBy m_enumSortBy;
    private int m_nLimit;
    private int m_nOffset;
    /// <summary>
    /// Status values to filter on; values outside 0–4 are dropped when the query is built.
    /// </summary>
    private List<int> m_lstFilters;
    private string m_strSessionId;
    private string m_strTerminalAuthId;

    public CInterfaceMyNumberGetRequest()
      : base()
    {
      m_enumOrderBy = OrderBy.Desc;
      m_enumSortBy = SortBy.RequestEnd;
      m_nLimit = 100;
      m_nOffset = 0;
      m_lstFilters = new List<int>();
      m_strSessionId = null;
      m_strTerminalAuthId = null;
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
    public List<int> Filters
    {
      get
      {
        return m_lstFilters;
      }
      set
      {
        m_lstFilters = value;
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
      if (string.IsNullOrEmpty(m_strRequestId)) {
        m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
        return false;
      }
      // URI:/service/velrinix/mynumber/request/{request-id}
      m_RequestParam.InterfaceUri = string.Format("/service/velrinix/mynumber/request/{0}", m_strRequestId);
      m_RequestParam.RequestMethod = RequestMethod.GET;
      m_RequestParam.ResponseDataType = typeof(CMyNumberRequestRoot);

      // Only asc is ever sent, since descending is the default and is left out.
      if (m_enumOrderBy != OrderBy.Desc) {
        m_RequestParam.AddQuery("order_by", "asc");
      }
      SortBy enumSortBy = m_enumSortBy;
      // ControlType skips sort_by entirely, and RequestEnd has no case below, so it also sends
      // nothing.
      if (enumSortBy != SortBy.ControlType) {
        string strTmp = null;
        // Only ControlNumber, Department, FirstNameKana and LastNameKana produce a sort_by value.
        // Count, CreateDatetime, CreateEmployeeId and EmployeeCount leave strTmp null, so choosing
        // them has the same effect as the default.
        switch (enumSortBy) {
        case SortBy.ControlNumber:
          strTmp = "control_number";
          break;
        case SortBy.Count:
          break;
        case SortBy.CreateDatetime:
          break;
        case SortBy.CreateEmployeeId:
          break;
        case SortBy.Department:
          strTmp = "department";
          break;
        case SortBy.EmployeeCount:
          break;
        case SortBy.FirstNameKana:
          strTmp = "first_name_kana";
          break;
        case SortBy.LastNameKana:
          strTmp = "last_name_kana";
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
      int nCount = m_lstFilters.Count;
      for (int i = 0; i < nCount; ++i) {
        int nFilter = m_lstFilters[i];
        // Example: Filters [1, 7, 3, -1] adds filters[]=1 and filters[]=3; a repeated value is
        // sent again as given.
        if ((nFilter >= 0) && (nFilter <= 4)) {
          // フィルターステータスの指定があったら追加
          string strTmp = System.Convert.ToString(nFilter);
          m_RequestParam.AddQuery("filters[]", strTmp);
        }
      }

      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
      if ('1' == CInterface.Protocol && ! string.IsNullOrEmpty(m_strTerminalAuthId)) {
        m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
      }
      return true;
    }

    /// <summary>
    /// Returns false only when the transport did not succeed, and true otherwise whether or not the
    /// code was 200. Debug.WriteLine calls are compiled only in builds with DEBUG defined, so this
    /// method only returns a flag in other builds.
    /// </summary>
    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      if (rr.RequestStatus != RequestStatus.Success) {
        return false;
      }
      if (rr.ResponseStatusCode == 200) {
        if (rr.XmlData != null) {
          var response = rr.XmlData as CMyNumberRequestRoot;
          Debug.WriteLine(string.Format("2.138.\tマイナンバー収集状況詳細取得:\n{0}\n", response.ToString()));
        }
        else {
          Debug.WriteLine(rr.XmlString);
        }
      }
      return true;
    }
  }
}
