using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Bratadex.Http.VELRINIX
{
	/// <summary>
	/// Reads the relative paths of every file and folder below a folder of the backup area (the
	/// auto-backup run's check of what is on the server).
	/// </summary>
	public class CInterfaceGetSecurityRelativePathList : CInterface
	{
		private String m_strFileId;
		private String m_strSessionId;
		private String m_strTerminalAuthId;

		public String FileId
		{
			get { return m_strFileId; }
			set { m_strFileId = value; }
		}

		public String SessionId
		{
			get { return m_strSessionId; }
			set { m_strSessionId = value; }
		}

		public String TerminalAuthId
		{
			get { return m_strTerminalAuthId; }
			set { m_strTerminalAuthId = value; }
		}

		/// <summary>The paths of a reply (&lt;response&gt;&lt;path&gt;a/b.txt&lt;/path&gt;…).</summary>
		public List<String> GetPaths(CRequestResult rr)
		{
			List<String> lstPath = new List<String>();
			if (String.IsNullOrEmpty(rr.XmlString)) return lstPath;
			foreach (XElement x in XDocument.Parse(rr.XmlString.TrimStart((char)0xFEFF)).Root.Elements("path"))
			{
				lstPath.Add(x.Value);
			}
			return lstPath;
		}

		/// <summary>The entries of a reply: relative path, file ID and whether it is a folder.</summary>
		public List<Tuple<String, String, Boolean>> GetEntries(CRequestResult rr)
		{
			List<Tuple<String, String, Boolean>> lstEntry = new List<Tuple<String, String, Boolean>>();
			if (String.IsNullOrEmpty(rr.XmlString)) return lstEntry;
			foreach (XElement x in XDocument.Parse(rr.XmlString.TrimStart((char)0xFEFF)).Root.Elements("path"))
			{
				lstEntry.Add(Tuple.Create(x.Value, (String)x.Attribute("file_id"), "1" == (String)x.Attribute("folder_flg")));
			}
			return lstEntry;
		}

		protected override Boolean OnRequest()
		{
			if (!base.OnRequest())
			{
				return false;
			}
			if (String.IsNullOrEmpty(m_strSessionId) || String.IsNullOrEmpty(m_strFileId))
			{
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			m_RequestParam.InterfaceUri = String.Format("/service/velrinix/securitybackup/folder/{0}/relative_path/list", m_strFileId);
			m_RequestParam.RequestMethod = RequestMethod.GET;
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
			if (CInterface.Protocol == '1' && !String.IsNullOrEmpty(m_strTerminalAuthId))
			{
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			return true;
		}

		protected override Boolean OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
