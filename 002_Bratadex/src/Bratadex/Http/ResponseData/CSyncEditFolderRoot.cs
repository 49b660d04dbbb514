using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace Bratadex.Http.ResponseData
{
	/// <summary>
	/// Root
	/// </summary>
	[XmlRoot("response")]
	public class CSyncEditFolderRoot
	{
		/// <summary>
		/// File
		/// </summary>
		private CSyncEditFolderFile m_File = null;

		/// <summary>
		/// Parameterless constructor required by XmlSerializer.
		/// </summary>
		public CSyncEditFolderRoot()
		{
		}	
		/// <summary>
		/// File Access Method - Get
		/// </summary>
		[XmlElement("file")]
		public CSyncEditFolderFile File
		{
			get { return m_File; }
			set { m_File = value; }
		}

		/// <summary>
		/// Access Method to Response - Get
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string strRet = null;
			// Throws NullReferenceException if the reply had no file element.
			strRet+=string.Format("response:\n{0}",m_File.ToString());
			return strRet;
		}
	}

	/// <summary>
	/// Response Data File
	/// </summary>
	public class CSyncEditFolderFile
	{
		/// <summary>
		/// File Id
		/// </summary>
		private string m_strFileId = null;
		/// <summary>
		/// Folder Name
		/// </summary>
		private string m_strFolderName = null;
		/// <summary>
		/// Limited capacity
		/// </summary>
		private string m_strLimitCapacity = null;
		/// <summary>
		/// Used capacity
		/// </summary>
		private string m_strUsedCapacity = null;
		/// <summary>
		/// Message
		/// </summary>
		private string m_strMessage = null;
		/// <summary>
		/// Members
		/// </summary>
		private CSyncEditFolderMembers m_Members = null;

		/// <summary>
		/// File Id Access Method - Get
		/// </summary>
		[XmlElement("file_id")]
		public string FileId
		{
			get { return m_strFileId; }
			set { m_strFileId = value; }
		}

		/// <summary>
		/// Folder Name Access Method - Get
		/// </summary>
		[XmlElement("folder_name")]
		public string FolderName
		{
			get { return m_strFolderName; }
			set { m_strFolderName = value; }
		}

		/// <summary>
		/// Limited capacity Access Method - Get
		/// </summary>
		[XmlElement("limit_capacity")]
		public string LimitCapacity
		{
			// Capacities are kept as raw text, the same as in the create-folder reply.
			get { return m_strLimitCapacity; }
			set { m_strLimitCapacity = value; }
		}

		/// <summary>
		/// Occupancy capacity Access Method - Get
		/// </summary>
		[XmlElement("used_capacity")]
		public string UsedCapacity
		{
			get { return m_strUsedCapacity; }
			set { m_strUsedCapacity = value; }
		}

		/// <summary>
		/// Message Access Method - Get
		/// </summary>
		[XmlElement("message")]
		public string Message
		{
			get { return m_strMessage; }
			set { m_strMessage = value; }
		}

		/// <summary>
		/// Members Access Method - Get
		/// </summary>
		[XmlElement("members")]
		public CSyncEditFolderMembers Members
		{
			// Null when the file element has no members child.
			get { return m_Members; }
			set { m_Members = value; }
		}

		/// <summary>
		/// Access Method to Response - Get
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string strRet = null;
			strRet+="file:\n";
			strRet+=string.Format("file_id: {0}\n", m_strFileId);
			strRet+=string.Format("folder_name: {0}\n", m_strFolderName);
			strRet+=string.Format("limit_capacity: {0}\n", m_strLimitCapacity);
			strRet+=string.Format("used_capacity: {0}\n", m_strUsedCapacity);
			strRet+=string.Format("message: {0}\n", m_strMessage);
			// Throws NullReferenceException if the members element was missing from the reply.
			strRet+=m_Members.ToString();
			return strRet;
		}
	}

	/// <summary>
	/// Response Data Members
	/// </summary>
	public class CSyncEditFolderMembers
	{
		/// <summary>
		/// Member count
		/// </summary>
		private decimal m_nCount = 0;
		/// <summary>
		/// Members List
		/// </summary>
		private List<CSyncEditFolderMember> m_lstMember = null;

		/// <summary>
		/// Member count Access Method - Get
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			get { return m_nCount; }
			set { m_nCount = value; }
		}

		/// <summary>
		/// List of members Access Method - Get
		/// </summary>
		[XmlElement("member")]
		public List<CSyncEditFolderMember> Member
		{
			// Stays null when no member elements appear inside members.
			get { return m_lstMember; }
			set { m_lstMember = value; }
		}

		/// <summary>
		/// Access Method to Response - Get
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string strRet = null;
			strRet+="members:\n";
			strRet+=string.Format("count: {0}\n", m_nCount);
			int i = 0;
			// Throws if the list is null; the printed count is taken from the attribute, not from
			// this list.
			if (0 < m_lstMember.Count) 
			{
				do 
				{
					CSyncEditFolderMember info = m_lstMember [i];
					strRet += info.ToString ();
					i++;
				} while(i < m_lstMember.Count);
			}
			return strRet;
		}
	}

	/// <summary>
	/// Response Data Member
	/// </summary>
	public class CSyncEditFolderMember
	{
		/// <summary>
		/// Login Id
		/// </summary>
		private string m_strLoginId = null;
		/// <summary>
		/// Email
		/// </summary>
		private string m_strEmail = null;

		/// <summary>
		/// Login Id Access Method - Get
		/// </summary>
		[XmlElement("login_id")]
		public string LoginId
		{
			get { return m_strLoginId; }
			set { m_strLoginId = value; }
		}

		/// <summary>
		/// Email Access Method - Get
		/// </summary>
		[XmlElement("email")]
		public string Email
		{
			get { return m_strEmail; }
			set { m_strEmail = value; }
		}

		/// <summary>
		/// Access Method to Response - Get
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string strRet = null;
			strRet+="member:\n";
			strRet+=string.Format("login_id: {0}\n", m_strLoginId);
			strRet+=string.Format("email: {0}\n", m_strEmail);
			return strRet;
		}
	}
}
