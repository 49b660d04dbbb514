using System;

namespace Bratadex.Http.VELRINIX
{
	/// <summary>
	/// ログアウト (POST /service/velrinix/logout)：セッションを終える
	/// </summary>
	public class CInterfaceLogout : CInterface
	{
		private string			m_strSessionId;
		private string			m_strTerminalAuthId;

		public CInterfaceLogout() : base()
		{
			m_strSessionId		= null;
			m_strTerminalAuthId	= null;
		}

		public string SessionId			{ set { m_strSessionId = value; }		get { return m_strSessionId; } }
		public string TerminalAuthId	{ set { m_strTerminalAuthId = value; }	get { return m_strTerminalAuthId; } }

		protected override bool OnRequest()
		{
			if(base.OnRequest() == false) { return false; }
			if(string.IsNullOrEmpty(m_strSessionId)		== true)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return false;	}
			m_RequestParam.InterfaceUri						= "/service/velrinix/logout";
			m_RequestParam.RequestMethod					= RequestMethod.POST;
			m_RequestParam.ResponseDataType					= typeof(Bratadex.Http.ResponseData.CResponseRoot);
			m_RequestParam.AddRequestHeader("content-type",		"application/x-www-form-urlencoded");
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id",	m_strSessionId);
			if(CInterface.Protocol == '1')
			if(string.IsNullOrEmpty(m_strTerminalAuthId)	== false)	m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
