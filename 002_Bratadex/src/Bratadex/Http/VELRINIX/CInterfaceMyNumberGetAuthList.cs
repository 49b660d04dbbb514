/*
 * Fetches a page of the mynumber auth list by GET, with ordering and paging passed as query
 * parameters. OnRequest requires a session id. It then adds each query parameter only when it
 * differs from the constructor default (ascending, limit 100, offset 0), so a default instance
 * sends no query string at all.
 */
using System;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceMyNumberGetAuthList : CInterface
  {
    private OrderBy m_enumOrderBy;
    private int m_nLimit;
    private int m_nOffset;
    private string m_strSessionId;
    private string m_strTerminalAuthId;

    public CInterfaceMyNumberGetAuthList()
      : base()
    {
      m_enumOrderBy = OrderBy.Asc;
      m_nLimit = 100;
      m_nOffset = 0;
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
    /// Example: OrderBy Desc, Limit 20 and Offset 40 add order_by=desc, limit=20 and offset=40,
    /// while Asc with 100 and 0 adds nothing. Limit and offset are not range-checked, so negative
    /// values are sent as given. The terminal auth header follows the same protocol '1' rule as the
    /// other calls.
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
      // URI:/service/velrinix/mynumber/mynumber_auth/list
      m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/mynumber_auth/list";
      m_RequestParam.RequestMethod = RequestMethod.GET;
      m_RequestParam.ResponseDataType = typeof(CMyNumberAuthListRoot);

      if (m_enumOrderBy == OrderBy.Desc) {
        m_RequestParam.AddQuery("order_by", "desc");
      }
      if (m_nLimit != 100) {
        string strTmp = System.Convert.ToString(m_nLimit);
        m_RequestParam.AddQuery("limit", strTmp);
      }
      if (m_nOffset != 0) {
        string strTmp = System.Convert.ToString(m_nOffset);
        m_RequestParam.AddQuery("offset", strTmp);
      }

      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
      if ('1' == CInterface.Protocol && ! string.IsNullOrEmpty(m_strTerminalAuthId)) {
        m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
      }
      return true;
    }

    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      return true;
    }
  }
}
