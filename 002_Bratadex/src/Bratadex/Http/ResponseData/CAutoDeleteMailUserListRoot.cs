using System;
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
	public class CAutoDeleteMailUserListRoot
	{
        /// <summary>
        /// Notification
        /// </summary>
        private string m_strNotification = null;
        /// <summary>
        /// User
        /// </summary>
		private CAutoDeleteMailUserListUsers m_Users = null;

		/// <summary>
		/// Parameterless constructor required by XmlSerializer to create the root object.
		/// </summary>
		public CAutoDeleteMailUserListRoot()
		{
		}
		
        /// <summary>
        /// Notification Access Method - Get
        /// </summary>
        [XmlElement("notification")]
        public string Notification
		{
			get { return m_strNotification; }
			set { m_strNotification = value; }
		}

		/// <summary>
		/// List of users UsersAccess Method - Get
		/// </summary>
		[XmlElement("users")]
		public CAutoDeleteMailUserListUsers Users
		{
			// Null when the reply has no users element.
			get { return m_Users; }
			set { m_Users = value; }
		}

		/// <summary>
		/// Access Method to Response - Get
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string strRet = null;
			strRet += "response:\n";
			strRet += string.Format("notification: {0}\n", m_strNotification);
			// Writes an empty line when the users element was missing, because m_Users is
			// then null.
			strRet += string.Format("{0}\n", m_Users);
			return strRet;
		}
	}

	/// <summary>
	/// List of users
	/// </summary>
	public class CAutoDeleteMailUserListUsers
	{
		/// <summary>
		/// User count
		/// </summary>
		private decimal m_nCount = 0;
		/// <summary>
		/// User List
		/// </summary>
		private List<CAutoDeleteMailUserListUser> m_lstUser = null;

		/// <summary>
		/// User count Access Method - Get
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			get { return m_nCount; }
			set { m_nCount = value; }
		}

		/// <summary>
		/// List of users Access Method - Get
		/// </summary>
		[XmlElement("user")]
		public List<CAutoDeleteMailUserListUser> User
		{
			// Repeated user elements fill this list; with no user children it stays null.
			get { return m_lstUser; }
			set { m_lstUser = value; }
		}

		/// <summary>
		/// Access Method to Response - Get
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string strRet = null;
			strRet += "users:\n";
			strRet += string.Format("count: {0}\n", m_nCount);
			int i = 0;
			// Throws if the list is null, so a users element without user children makes ToString
			// fail.
			if (0 < m_lstUser.Count) 
			{
				do 
				{
					CAutoDeleteMailUserListUser info = m_lstUser [i];
					strRet += info.ToString ();
					i++;
				} while(i < m_lstUser.Count);
			}
			return strRet;
		}
	}

	/// <summary>
	/// User
	/// </summary>
	public class CAutoDeleteMailUserListUser
	{
		/// <summary>
		/// User Name
		/// </summary>
		private string m_strUserName = null;
		/// <summary>
		/// Email
		/// </summary>
		private string m_strEmail = null;

		/// <summary>
		/// User Name Access Method - Get
		/// </summary>
		[XmlElement("user_name")]
		public string UserName
		{
			get { return m_strUserName; }
			set { m_strUserName = value; }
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
			strRet+="user:\n";
			strRet+=string.Format("user_name: {0}\n", m_strUserName);
			strRet+=string.Format("email: {0}\n", m_strEmail);
			return strRet;
		}
	}
}
