/*
 * Builds the request for one file or folder operation. OnRequest first lets the base step run,
 * then requires the file ID, session ID and operation name. It builds the URI from the ID and
 * operation, uses GET for "size" and POST otherwise, and adds the session header, an optional
 * terminal-auth header and the form fields that are set. OnRequest reads the properties only when
 * it runs, so they must be filled before then. The reply is typed as CFileOperation, and
 * OnRequestResultRetrieved accepts it with no further work.
 */
using System;
using System.Collections.Generic;

namespace Bratadex.Http.VELRINIX
{
	/// <summary>
	/// ファイル・フォルダ操作 (POST /file/{id}/rename|delete|move|copy|tag, GET /file/{id}/size)
	/// Operation は rename, delete, move, copy, tag, size のいずれか。
	/// </summary>
	public class CInterfaceFileOperation : CInterface
	{
		private string			m_strFileId;
		private string			m_strSessionId;
		private string			m_strTerminalAuthId;
		/// <summary>
		/// The operation goes into the URI verbatim and is compared case-sensitively, so only exact
		/// lowercase "size" and "copy" get their special handling.
		/// </summary>
		private string			m_strOperation;
		private string			m_strFileName;
		private string			m_strToFolderId;
		private string			m_strOverwriteFlg;
		private bool			m_bRecursive;
		private bool			m_bCheck;
		private List<string>	m_lstTag;

		public CInterfaceFileOperation() : base()
		{
			m_strFileId			= null;
			m_strSessionId		= null;
			m_strTerminalAuthId	= null;
			m_strOperation		= null;
			m_strFileName		= null;
			m_strToFolderId		= null;
			m_strOverwriteFlg	= null;
			m_bRecursive		= false;
			m_bCheck			= false;
			m_lstTag			= null;
		}

		public string FileId			{ set { m_strFileId = value; }			get { return m_strFileId; } }
		public string SessionId			{ set { m_strSessionId = value; }		get { return m_strSessionId; } }
		public string TerminalAuthId	{ set { m_strTerminalAuthId = value; }	get { return m_strTerminalAuthId; } }
		public string Operation			{ set { m_strOperation = value; }		get { return m_strOperation; } }
		public string FileName			{ set { m_strFileName = value; }		get { return m_strFileName; } }
		public string ToFolderId		{ set { m_strToFolderId = value; }		get { return m_strToFolderId; } }
		public string OverwriteFlg		{ set { m_strOverwriteFlg = value; }	get { return m_strOverwriteFlg; } }
		public bool Recursive			{ set { m_bRecursive = value; }			get { return m_bRecursive; } }
		public bool Check				{ set { m_bCheck = value; }				get { return m_bCheck; } }
		public List<string> TagList		{ set { m_lstTag = value; }				get { return m_lstTag; } }

		protected override bool OnRequest()
		{
			// The base step runs first; if it fails, false is returned and no parameter is
			// checked.
			if(base.OnRequest() == false) { return false; }
			if(string.IsNullOrEmpty(m_strFileId)		== true)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return false;	}
			if(string.IsNullOrEmpty(m_strSessionId)		== true)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return false;	}
			if(string.IsNullOrEmpty(m_strOperation)		== true)	{	m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;	return false;	}
			// For FileId "123" and Operation "move" this gives /service/velrinix/file/123/move.
			m_RequestParam.InterfaceUri						= string.Format("/service/velrinix/file/{0}/{1}", m_strFileId, m_strOperation);
			m_RequestParam.RequestMethod					= ("size" == m_strOperation) ? RequestMethod.GET : RequestMethod.POST;
			m_RequestParam.ResponseDataType					= typeof(Bratadex.Http.ResponseData.CFileOperation);
			if(RequestMethod.POST == m_RequestParam.RequestMethod)
				m_RequestParam.AddRequestHeader("content-type",		"application/x-www-form-urlencoded");
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id",	m_strSessionId);
			// Without braces the next if is this one's body, so the terminal-auth header is added
			// only when the protocol is '1' and the ID is non-empty.
			if(CInterface.Protocol == '1')
			if(string.IsNullOrEmpty(m_strTerminalAuthId)	== false)	m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			// Unlike the other fields, file_name is checked only for null, so an empty string is
			// still sent.
			if(null != m_strFileName)										m_RequestParam.AddRequestBody("file_name",		null,	m_strFileName,		true);
			if(string.IsNullOrEmpty(m_strToFolderId)		== false)	m_RequestParam.AddRequestBody("to_folder_id",	null,	m_strToFolderId,	true);
			if(string.IsNullOrEmpty(m_strOverwriteFlg)		== false)	m_RequestParam.AddRequestBody("overwrite_flg",	null,	m_strOverwriteFlg,	true);
			// recursive and check are sent only for copy, always as "1" or "0", even when false.
			if("copy" == m_strOperation)
			{
				m_RequestParam.AddRequestBody("recursive",	null,	m_bRecursive ? "1" : "0",	true);
				m_RequestParam.AddRequestBody("check",		null,	m_bCheck ? "1" : "0",		true);
			}
			if(m_lstTag != null)
			{
				foreach(string strTag in m_lstTag)
				{
					// Each non-empty tag becomes its own repeated tag[] field in list order; null
					// or empty entries and a null list add nothing.
					if(string.IsNullOrEmpty(strTag)				== false)	m_RequestParam.AddRequestBody("tag[]",	null,	strTag,				true);
				}
			}
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
