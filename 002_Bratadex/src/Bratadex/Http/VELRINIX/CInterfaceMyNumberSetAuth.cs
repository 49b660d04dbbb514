/*
 * Posts per-account mynumber authority changes. Callers fill a map from account id to "release" or
 * "allocation" through RegisterAuthSetting, or assign the dictionary directly. After checking the
 * session id, OnRequest sends each entry as a mynumber_auth[] form field. No response type is set,
 * and every result is accepted.
 */
using System.Collections.Generic;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX
{
  public class CInterfaceMyNumberSetAuth : CInterface
  {
    private string m_strSessionId;
    private string m_strTerminalAuthId;
    /// <summary>
    /// Holds one value per account id; a value assigned directly through AuthSettingDictionary is
    /// sent as-is, without the release/allocation mapping.
    /// </summary>
    private Dictionary<string, string> m_dicAuthSetting;

    public CInterfaceMyNumberSetAuth()
      : base()
    {
      m_strSessionId = null;
      m_strTerminalAuthId = null;
      m_dicAuthSetting = new Dictionary<string, string>();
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

    public Dictionary<string, string> AuthSettingDictionary
    {
      get
      {
        return m_dicAuthSetting;
      }
      set
      {
        m_dicAuthSetting = value;
      }
    }

    public void ClearAuthSetting()
    {
      m_dicAuthSetting.Clear();
    }

    /// <summary>
    /// Null or empty ids are ignored, and any setting other than Release is stored as allocation.
    /// Example: registering "A1" as Release and then with another setting leaves A1 mapped to
    /// allocation, because the second call overwrites the first.
    /// </summary>
    public void RegisterAuthSetting(string strAccountId, MyNumberAuthSetting enumAuthSetting)
    {
      if (!string.IsNullOrEmpty(strAccountId))
      {
        string strTmp;
        if (MyNumberAuthSetting.Release == enumAuthSetting)
        {
          strTmp = "release";
        }
        else
        {
          strTmp = "allocation";
        }
        if (m_dicAuthSetting.ContainsKey(strAccountId))
        {
          m_dicAuthSetting[strAccountId] = strTmp;
        }
        else
        {
          m_dicAuthSetting.Add(strAccountId, strTmp);
        }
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
      // URI:/service/velrinix/mynumber/mynumber_auth
      m_RequestParam.InterfaceUri = "/service/velrinix/mynumber/mynumber_auth";
      m_RequestParam.RequestMethod = RequestMethod.POST;
      m_RequestParam.ResponseDataType = null;

      m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
      m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
      if ('1' == CInterface.Protocol && ! string.IsNullOrEmpty(m_strTerminalAuthId)) {
        m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
      }
      // Entries go out in the dictionary's enumeration order, which Dictionary does not define.
      // The account id is passed as the second argument where other calls pass null. An empty
      // dictionary still sends the POST, with no auth fields.
      foreach (KeyValuePair<string, string> kvp in m_dicAuthSetting) {
        string name = kvp.Key;
        string value = kvp.Value;
        m_RequestParam.AddRequestBody("mynumber_auth[]", name, value, true);
      }
      return true;
    }

    protected override bool OnRequestResultRetrieved(CRequestResult rr)
    {
      return true;
    }
  }
}
