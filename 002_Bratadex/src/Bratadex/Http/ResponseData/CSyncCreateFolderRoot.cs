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
	public class CSyncCreateFolderRoot
	{
		/// <summary>
		/// File
		/// </summary>
		private CSyncCreateFolderFile m_File = null;

		/// <summary>
		/// Parameterless constructor required by XmlSerializer.
		/// </summary>
		public CSyncCreateFolderRoot()
		{
		}	
		/// <summary>
		/// File Access Method - Get
		/// </summary>
		[XmlElement("file")]
		public CSyncCreateFolderFile File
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
	public class CSyncCreateFolderFile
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
		private CSyncCreateFolderMembers m_Members = null;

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
			// Capacities are kept as text; nothing here checks that used capacity stays within the
			// limit.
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
		public CSyncCreateFolderMembers Members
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
			// Throws NullReferenceException if the members element was missing; the member lines
			// come after the message line with no blank line between them.
			strRet+=m_Members.ToString();
			return strRet;
		}
	}

	/// <summary>
	/// Response Data Members
	/// </summary>
	public class CSyncCreateFolderMembers
	{
		/// <summary>
		/// Member count
		/// </summary>
		private decimal m_nCount = 0;
		/// <summary>
		/// Members List
		/// </summary>
		private List<CSyncCreateFolderMember> m_lstMember = null;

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
		public List<CSyncCreateFolderMember> Member
		{
			// Member elements sit directly inside members; without any, this list stays null.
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
			// Reading Count on a null list throws, so a members element with no member children
			// makes this method fail.
			if (0 < m_lstMember.Count) 
			{
				do 
				{
					CSyncCreateFolderMember info = m_lstMember [i];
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
	public class CSyncCreateFolderMember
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
