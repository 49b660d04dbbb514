/*
 * Builds a form-encoded POST to /service/velrinix/folder/{FileId} that creates a folder, with the
 * response typed as CCreateFolder. FileId and SessionId are required. The other fields are
 * optional and each becomes a body field only when set, except exists_flg, which is always sent.
 * Tags go out as repeated tag[] fields, one per non-empty entry.
 */
using System;
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceCreateFolder : CInterface
	{
		private string			m_strFileId;
		private string			m_strSessionId;
		private string			m_strTerminalAuthId;
		private string			m_strFolderName;
		private int				m_nExistsFlg;
		private List<string>	m_lstTag;
		private string			m_strATime;
		private string			m_strMTime;
		private string			m_strHiddenFlg;

		/// <summary>
		/// All optional fields start null and ExistsFlg starts at 0, so a request with only FileId
		/// and SessionId set sends just exists_flg=0 in the body.
		/// </summary>
		public CInterfaceCreateFolder() : base()
		{
			m_strFileId					= null;
			m_strFolderName				= null;
			m_nExistsFlg				= 0;
			m_lstTag					= null;
			m_strATime					= null;
			m_strMTime					= null;
			m_strHiddenFlg				= null;
			m_strSessionId				= null;
			m_strTerminalAuthId			= null;
		}

		public string FileId
		{
			set { m_strFileId = value; }
			get { return m_strFileId; }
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
		public string FolderName
		{
			set { m_strFolderName = value; }
			get { return m_strFolderName; }
		}
		public int ExistsFlg
		{
			set { m_nExistsFlg	= value;}
			get { return m_nExistsFlg; }
		}
		public List<string> TagList
		{
			set { m_lstTag		= value;}
			get { return m_lstTag; }
		}
		public string ATime
		{
			set { m_strATime	= value;}
			get { return m_strATime; }
		}
		public string MTime
		{
			set { m_strMTime	= value;}
			get { return m_strMTime; }
		}
		public string HiddenFlg
		{
			set { m_strHiddenFlg= value;}
			get { return m_strHiddenFlg; }
		}

		protected override bool OnRequest()
		{
			if(base.OnRequest() == false) { return false; }
			// Both checks set InvalidArgment and return false before the URI is built, so an empty
			// FileId is never formatted into the path.
			if(string.IsNullOrEmpty(m_strFileId)			== true)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return false;	}
			if(string.IsNullOrEmpty(m_strSessionId)			== true)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return false;	}
			m_RequestParam.InterfaceUri						= string.Format("/service/velrinix/folder/{0}", m_strFileId);
			m_RequestParam.RequestMethod					= RequestMethod.POST;
			m_RequestParam.ResponseDataType					= typeof(Bratadex.Http.ResponseData.CCreateFolder);
			// ExistsFlg is sent as its decimal text whatever its value; no range is enforced.
			string	strExistsFlg							= Convert.ToString(m_nExistsFlg);
			m_RequestParam.AddRequestHeader("content-type",			"application/x-www-form-urlencoded");
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id",		m_strSessionId);
			// This if has no braces, so it guards only the next statement: the terminal auth
			// header needs Protocol '1' and a non-empty TerminalAuthId, while the body fields
			// below are added whatever the Protocol.
			if(CInterface.Protocol == '1')
			if(string.IsNullOrEmpty(m_strTerminalAuthId)			== false)	m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			if(string.IsNullOrEmpty(m_strFolderName)			== false)	m_RequestParam.AddRequestBody("folder_name", null, m_strFolderName,	true);
			m_RequestParam.AddRequestBody(									"exists_flg",				null,	strExistsFlg,		true);
			// A null TagList adds no tags, and null or empty entries are skipped, so ["a", "",
			// "b"] sends tag[]=a then tag[]=b in list order.
			if(m_lstTag != null)
			{
				int		i, nCount	= m_lstTag.Count;
				string	strTag;
				if(0 < nCount)for(i = 0 ; i < nCount ; ++i)
				{
					strTag											= m_lstTag[i];
					if(string.IsNullOrEmpty(strTag)					== false)	m_RequestParam.AddRequestBody("tag[]",	null,	strTag,				true);
				}
			}
			// atime, mtime and hidden_flg are passed through as the caller's strings, without
			// parsing.
			if(string.IsNullOrEmpty(m_strATime)					== false)	m_RequestParam.AddRequestBody("atime",		null,	m_strATime,			true);
			if(string.IsNullOrEmpty(m_strMTime)					== false)	m_RequestParam.AddRequestBody("mtime",		null,	m_strMTime,			true);
			if(string.IsNullOrEmpty(m_strHiddenFlg)				== false)	m_RequestParam.AddRequestBody("hidden_flg",	null,	m_strHiddenFlg,		true);
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
