using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Bratadex.Http.VELRINIX
{
	/// <summary>
	/// The account calls made before the folder list exists (login, logout, image code, terminal
	/// key, agreement, mail address, registration, IPv6 check): a form body, the session and
	/// terminal-auth headers when set, and the &lt;response&gt; element of the reply.
	/// </summary>
	public class CInterfaceAccount : CInterface
	{
		private string m_strUri;
		private RequestMethod m_enumMethod;
		private List<KeyValuePair<string, string>> m_lstBody = new List<KeyValuePair<string, string>>();

		public string SessionId;
		public string TerminalAuthId;

		/// <summary>The application's forced-logout flag (VELRINIXApp.m_p_bForceLogout): Module1.DoThread sets it on a 9006 reply.</summary>
		public static unsafe byte* ForceLogout;

		public CInterfaceAccount(string strUri, RequestMethod enumMethod) : base()
		{
			m_strUri = strUri;
			m_enumMethod = enumMethod;
			// A refusal (wrong password, locked account) is an answer, not a failure to retry.
			m_nRetryRequest = 1;
		}

		public void Add(string strKey, string strValue)
		{
			m_lstBody.Add(new KeyValuePair<string, string>(strKey, strValue));
		}

		protected override bool OnRequest()
		{
			if (base.OnRequest() == false) { return false; }
			m_RequestParam.InterfaceUri = "/service/velrinix/" + m_strUri;
			m_RequestParam.RequestMethod = m_enumMethod;
			m_RequestParam.AddRequestHeader("content-type", "application/x-www-form-urlencoded");
			if (!string.IsNullOrEmpty(SessionId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", SessionId);
			}
			if ('1' == CInterface.Protocol && !string.IsNullOrEmpty(TerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", TerminalAuthId);
			}
			foreach (KeyValuePair<string, string> kv in m_lstBody)
			{
				m_RequestParam.AddRequestBody(kv.Key, null, kv.Value, true);
			}
			return true;
		}

		/// <summary>
		/// Sends the call. Returns 0 and the reply's root element, or the error code: the server's
		/// X-VELRINIX-Error-Code, 9001 when the server could not be reached, 9005 when no domain is set.
		/// </summary>
		public int Call(out XElement xReply)
		{
			xReply = null;
			CRequestResult rr = SyncRequest();
			if (rr == null || rr.RequestStatus == RequestStatus.InvalidArgment)
			{
				return 9005;
			}
			if (rr.RequestStatus != RequestStatus.Success)
			{
				return Module1.ERR_COMMUNICATION;
			}
			// A 9006 reply has already set the forced-logout flag (Module1.DoThread).
			int nRC = Module1.getErrorCode(rr.ResponseHeader);
			if (nRC == 0 && rr.ResponseStatusCode != 200)
			{
				nRC = Module1.ERR_COMMUNICATION;
			}
			// A refusal's reply may carry the account's data too (4005: whether it is an administrator).
			if (!string.IsNullOrEmpty(rr.XmlString) && (nRC == 0 || rr.XmlString.StartsWith("<")))
			{
				xReply = XElement.Parse(rr.XmlString);
			}
			return nRC;
		}

		/// <summary>The text of a child element of the reply, or "" when it is missing.</summary>
		public static string Value(XElement x, string strName)
		{
			XElement e = (x == null) ? null : x.Element(strName);
			return (e == null) ? "" : e.Value;
		}
	}
}
