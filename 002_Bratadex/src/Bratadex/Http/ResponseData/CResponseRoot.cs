/*
 * Maps XML response bodies onto plain classes that XmlSerializer fills through public read/write
 * properties tagged with XmlElement and XmlAttribute. Every class ending in Root is marked as the
 * response element, so the caller decides which shape to read by choosing the serializer type; the
 * serializer then walks into the nested child classes and lists. All values are kept as raw text
 * except the count and total attributes and mynumber_auth. Each class overrides ToString to build
 * log text by calling the ToString of its children, so those children and lists must be non-null
 * when it runs.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Bratadex.Http.ResponseData
{
    #region CSyncDeleteFolderRoot

	/// <summary>
	/// CSyncDeleteFolderRoot<br></br>
	/// </summary>
	[XmlRoot("response")]
	public class CSyncDeleteFolderRoot
	{
        /// <summary>
        /// Holds the single file child read from the response's file element. XmlSerializer leaves
        /// it null when that element is absent, and ToString below calls into it.
        /// </summary>
        private CSyncDeleteFolderFile		m_File;

		/// <summary>
		/// CSyncDeleteFolderFile<br></br>
		/// </summary>
		[XmlElement("file")]
        public CSyncDeleteFolderFile File
        {
			get
			{
				return this.m_File;
			}
			// XmlSerializer only assigns public properties that have both get and set, so without
			// this setter the file element would be skipped during deserialization.
			set
			{
				this.m_File		= value;
			}
        }

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			// Starting from null works because C# string concatenation treats a null operand as
			// empty, so the first += yields only the formatted text.
			string errorMessage = null;
            // Adds a header line and then the child's multi-line text. For a file with file_id
            // "A1" and nothing else, the result starts "response:\nfile:\nfile_id:
            // A1\nfolder_name: \n". File must be set first, because calling ToString on a null
            // child throws NullReferenceException.
            errorMessage += string.Format("response:\n{0}", this.m_File.ToString());

			return errorMessage;
		}
	}

	/// <summary>
	/// CSyncDeleteFolderFile<br></br>
	/// </summary>
    public class CSyncDeleteFolderFile
    {
		/// <summary>
		/// The four file values are stored as the raw element text. Capacities are not parsed into
		/// numbers here, so any code that compares or adds them must parse them itself.
		/// </summary>
		private string						m_strFileId;
		private string						m_strFolderName;
		private string						m_strLimitCapacity;
		private string						m_strUsedCapacity;

		/// <summary>
		/// file_id<br></br>
		/// </summary>
		[XmlElement("file_id")]
		public string FileId
		{
			get
			{
				return this.m_strFileId;
			}
			set
			{
				this.m_strFileId = value;
			}
		}
		/// <summary>
		/// folder_name<br></br>
		/// </summary>
		[XmlElement("folder_name")]
		public string FolderName
		{
			get
			{
				return this.m_strFolderName;
			}
			set
			{
				this.m_strFolderName = value;
			}
		}
		/// <summary>
		/// limit_capacity<br></br>
		/// </summary>
		[XmlElement("limit_capacity")]
		public string LimitCapacity
		{
			get
			{
				return this.m_strLimitCapacity;
			}
			set
			{
				this.m_strLimitCapacity = value;
			}
		}
		/// <summary>
		/// used_capacity<br></br>
		/// </summary>
		[XmlElement("used_capacity")]
		public string UsedCapacity
		{
			get
			{
				return this.m_strUsedCapacity;
			}
			set
			{
				this.m_strUsedCapacity = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			// Builds one "name: value\n" line per field after a "file:" header. string.Format
			// renders a null argument as empty text, so a missing element prints as
			// "limit_capacity: " and does not throw.
			string errorMessage = null;
			errorMessage += "file:\n";
			errorMessage += string.Format("file_id: {0}\n", this.m_strFileId);
			errorMessage += string.Format("folder_name: {0}\n", this.m_strFolderName);
			errorMessage += string.Format("limit_capacity: {0}\n", this.m_strLimitCapacity);
			errorMessage += string.Format("used_capacity: {0}\n", this.m_strUsedCapacity);

			return errorMessage;
		}
	}
	#endregion

    #region CSyncWithdrawalRoot

    /// <summary>
    /// CSyncWithdrawalRoot<br></br>
    /// </summary>
	[XmlRoot("response")]
	public class CSyncWithdrawalRoot
	{
        /// <summary>
        /// Separate root for a response whose file element has the same layout as the delete-folder
        /// one. Both roots claim the response element, so the serializer type chosen by the caller
        /// decides which class is filled.
        /// </summary>
        private CSyncWithdrawalFile		m_File;

		/// <summary>
		/// CSyncWithdrawalFile<br></br>
		/// </summary>
		[XmlElement("file")]
        public CSyncWithdrawalFile File
        {
			get
			{
				return this.m_File;
			}
			set
			{
				this.m_File		= value;
			}
        }

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			// Same precondition as the other wrappers: File must be non-null, or the embedded
			// ToString call throws.
			string errorMessage = null;
            errorMessage += string.Format("response:\n{0}", this.m_File.ToString());

			return errorMessage;
		}
	}

	/// <summary>
	/// CSyncWithdrawalFile<br></br>
	/// </summary>
    public class CSyncWithdrawalFile
    {
		/// <summary>
		/// The fields and element names match CSyncDeleteFolderFile one for one, but nothing links
		/// the two types. A change to one leaves the other as it was.
		/// </summary>
		private string						m_strFileId;
		private string						m_strFolderName;
		private string						m_strLimitCapacity;
		private string						m_strUsedCapacity;
		/// <summary>
		/// file_id<br></br>
		/// </summary>
		[XmlElement("file_id")]
		public string FileId
		{
			get
			{
				return this.m_strFileId;
			}
			set
			{
				this.m_strFileId = value;
			}
		}
		/// <summary>
		/// folder_name<br></br>
		/// </summary>
		[XmlElement("folder_name")]
		public string FolderName
		{
			get
			{
				return this.m_strFolderName;
			}
			set
			{
				this.m_strFolderName = value;
			}
		}
		/// <summary>
		/// limit_capacity<br></br>
		/// </summary>
		[XmlElement("limit_capacity")]
		public string LimitCapacity
		{
			get
			{
				return this.m_strLimitCapacity;
			}
			set
			{
				this.m_strLimitCapacity = value;
			}
		}
		/// <summary>
		/// used_capacity<br></br>
		/// </summary>
		[XmlElement("used_capacity")]
		public string UsedCapacity
		{
			get
			{
				return this.m_strUsedCapacity;
			}
			set
			{
				this.m_strUsedCapacity = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			// The output has the same "file:" header and "name: value" lines as the delete-folder
			// file. Null fields print as an empty value.
			string errorMessage = null;
			errorMessage += "file:\n";
			errorMessage += string.Format("file_id: {0}\n", this.m_strFileId);
			errorMessage += string.Format("folder_name: {0}\n", this.m_strFolderName);
			errorMessage += string.Format("limit_capacity: {0}\n", this.m_strLimitCapacity);
			errorMessage += string.Format("used_capacity: {0}\n", this.m_strUsedCapacity);

			return errorMessage;
		}
	}
	#endregion

    #region CSyncGetFolderDetailRoot

    /// <summary>
    /// CSyncGetFolderDetailRoot<br></br>
    /// </summary>
	[XmlRoot("response")]
	public class CSyncGetFolderDetailRoot
	{
        /// <summary>
        /// The file child of a folder-detail response. ToString requires it to be set.
        /// </summary>
        private CSyncGetFolderDetailFile		m_File;

		/// <summary>
		/// CSyncGetFolderDetailFile<br></br>
		/// </summary>
		[XmlElement("file")]
        public CSyncGetFolderDetailFile File
        {
			get
			{
				return this.m_File;
			}
			set
			{
				this.m_File		= value;
			}
        }

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
            // Wraps the detail file's text under a "response:" header. That text itself includes
            // the members block, so both levels must be non-null.
            errorMessage += string.Format("response:\n{0}", this.m_File.ToString());

			return errorMessage;
		}
	}

	/// <summary>
	/// CSyncGetFolderDetailFile<br></br>
	/// </summary>
    public class CSyncGetFolderDetailFile
    {
		/// <summary>
		/// All scalar values of the detail file are kept as unparsed strings, including the dates,
		/// capacities and sync_configuration. No format is checked when reading.
		/// </summary>
		private string						m_strFileId;
		private string						m_strFilePath;
		private string						m_strFileIdPath;
		private string						m_strFileType;
		private string						m_strParentFileType;
		private string						m_strStorageSubFolder;
		private string						m_strStorageFolder;
		private string						m_strFolderName;
		private string						m_strLimitCapacity;
		private string						m_strUsedCapacity;
		private string						m_strMessage;
		private string						m_strCreateDate;
		private string						m_strUpdateDate;
		private string						m_strThumbUrl;
		private string						m_strSyncConfiguration;
		/// <summary>
		/// The account_id, login_id and email elements placed directly under file fill these
		/// fields. They are read independently of the same-named elements inside members.
		/// </summary>
		private string						m_strAccountId;
		private string						m_strLoginId;
		private string						m_strEmail;
		/// <summary>
		/// The nested members element. It is null when the element is absent, and ToString appends
		/// its text without a check.
		/// </summary>
		private CSyncGetFolderDetailMembers		m_Members;
		/// <summary>
		/// file_id<br></br>
		/// </summary>
		[XmlElement("file_id")]
		public string FileId
		{
			get
			{
				return this.m_strFileId;
			}
			set
			{
				this.m_strFileId = value;
			}
		}
		/// <summary>
		/// file_path<br></br>
		/// </summary>
		[XmlElement("file_path")]
		public string FilePath
		{
			get
			{
				return this.m_strFilePath;
			}
			set
			{
				this.m_strFilePath = value;
			}
		}
		/// <summary>
		/// file_id_path<br></br>
		/// </summary>
		[XmlElement("file_id_path")]
		public string FileIdPath
		{
			get
			{
				return this.m_strFileIdPath;
			}
			set
			{
				this.m_strFileIdPath = value;
			}
		}
		/// <summary>
		/// file_type<br></br>
		/// </summary>
		[XmlElement("file_type")]
		public string FileType
		{
			get
			{
				return this.m_strFileType;
			}
			set
			{
				this.m_strFileType = value;
			}
		}
		/// <summary>
		/// parent_file_type<br></br>
		/// </summary>
		[XmlElement("parent_file_type")]
		public string ParentFileType
		{
			get
			{
				return this.m_strParentFileType;
			}
			set
			{
				this.m_strParentFileType = value;
			}
		}
		/// <summary>
		/// storage_sub_folder<br></br>
		/// </summary>
		[XmlElement("storage_sub_folder")]
		public string StorageSubFolder
		{
			get
			{
				return this.m_strStorageSubFolder;
			}
			set
			{
				this.m_strStorageSubFolder = value;
			}
		}
		/// <summary>
		/// storage_folder<br></br>
		/// </summary>
		[XmlElement("storage_folder")]
		public string StorageFolder
		{
			get
			{
				return this.m_strStorageFolder;
			}
			set
			{
				this.m_strStorageFolder = value;
			}
		}
		/// <summary>
		/// folder_name<br></br>
		/// </summary>
		[XmlElement("folder_name")]
		public string FolderName
		{
			get
			{
				return this.m_strFolderName;
			}
			set
			{
				this.m_strFolderName = value;
			}
		}
		/// <summary>
		/// limit_capacity<br></br>
		/// </summary>
		[XmlElement("limit_capacity")]
		public string LimitCapacity
		{
			get
			{
				return this.m_strLimitCapacity;
			}
			set
			{
				this.m_strLimitCapacity = value;
			}
		}
		/// <summary>
		/// used_capacity<br></br>
		/// </summary>
		[XmlElement("used_capacity")]
		public string UsedCapacity
		{
			get
			{
				return this.m_strUsedCapacity;
			}
			set
			{
				this.m_strUsedCapacity = value;
			}
		}
		/// <summary>
		/// message<br></br>
		/// </summary>
		[XmlElement("message")]
		public string Message
		{
			get
			{
				return this.m_strMessage;
			}
			set
			{
				this.m_strMessage = value;
			}
		}
		/// <summary>
		/// create_date<br></br>
		/// </summary>
		[XmlElement("create_date")]
		public string CreateDate
		{
			get
			{
				return this.m_strCreateDate;
			}
			set
			{
				this.m_strCreateDate = value;
			}
		}
		/// <summary>
		/// update_date<br></br>
		/// </summary>
		[XmlElement("update_date")]
		public string UpdateDate
		{
			get
			{
				return this.m_strUpdateDate;
			}
			set
			{
				this.m_strUpdateDate = value;
			}
		}
		/// <summary>
		/// thumb_url<br></br>
		/// </summary>
		[XmlElement("thumb_url")]
		public string ThumbUrl
		{
			get
			{
				return this.m_strThumbUrl;
			}
			set
			{
				this.m_strThumbUrl = value;
			}
		}
		/// <summary>
		/// sync_configuration<br></br>
		/// </summary>
		[XmlElement("sync_configuration")]
		public string SyncConfiguration
		{
			get
			{
				return this.m_strSyncConfiguration;
			}
			set
			{
				this.m_strSyncConfiguration = value;
			}
		}
		/// <summary>
		/// account_id<br></br>
		/// </summary>
		[XmlElement("account_id")]
		public string AccountId
		{
			get
			{
				return this.m_strAccountId;
			}
			set
			{
				this.m_strAccountId = value;
			}
		}
		/// <summary>
		/// login_id<br></br>
		/// </summary>
		[XmlElement("login_id")]
		public string LoginId
		{
			get
			{
				return this.m_strLoginId;
			}
			set
			{
				this.m_strLoginId = value;
			}
		}
		/// <summary>
		/// email<br></br>
		/// </summary>
		[XmlElement("email")]
		public string Email
		{
			get
			{
				return this.m_strEmail;
			}
			set
			{
				this.m_strEmail = value;
			}
		}
		/// <summary>
		/// CSyncGetFolderDetailMembers<br></br>
		/// </summary>
		[XmlElement("members")]
        public CSyncGetFolderDetailMembers Members
        {
			get
			{
				return this.m_Members;
			}
			set
			{
				this.m_Members		= value;
			}
        }

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			// The no-argument string.Format returns its literal unchanged. The lines below print
			// each field in declaration order.
			string errorMessage = null;
			errorMessage += string.Format("file:\n");
			errorMessage += string.Format("file_id: {0}\n", this.m_strFileId);
			errorMessage += string.Format("file_path: {0}\n", this.m_strFilePath);
			errorMessage += string.Format("file_id_path: {0}\n", this.m_strFileIdPath);
			errorMessage += string.Format("file_type: {0}\n", this.m_strFileType);
			errorMessage += string.Format("parent_file_type: {0}\n", this.m_strParentFileType);
			errorMessage += string.Format("storage_sub_folder: {0}\n", this.m_strStorageSubFolder);
			errorMessage += string.Format("storage_folder: {0}\n", this.m_strStorageFolder);
			errorMessage += string.Format("folder_name: {0}\n", this.m_strFolderName);
			errorMessage += string.Format("limit_capacity: {0}\n", this.m_strLimitCapacity);
			errorMessage += string.Format("used_capacity: {0}\n", this.m_strUsedCapacity);
			errorMessage += string.Format("message: {0}\n", this.m_strMessage);
			errorMessage += string.Format("create_date: {0}\n", this.m_strCreateDate);
			errorMessage += string.Format("update_date: {0}\n", this.m_strUpdateDate);
			errorMessage += string.Format("thumb_url: {0}\n", this.m_strThumbUrl);
			errorMessage += string.Format("sync_configuration: {0}\n", this.m_strSyncConfiguration);
			errorMessage += string.Format("account_id: {0}\n", this.m_strAccountId);
			errorMessage += string.Format("login_id: {0}\n", this.m_strLoginId);
			errorMessage += string.Format("email: {0}\n", this.m_strEmail);
			// Appends the members block after the email line. Because that line ends in a newline,
			// "members:" begins on its own line. A null m_Members makes this line throw.
			errorMessage += this.m_Members.ToString();

			return errorMessage;
		}
	}

    /// <summary>
    /// CSyncGetFolderDetailMembers<br></br>
    /// </summary>
    public class CSyncGetFolderDetailMembers
    {
		/// <summary>
		/// Parsed by XmlSerializer from the count attribute as a decimal. It is not derived from
		/// the list, so it can differ from Member.Count, and a missing attribute leaves it 0.
		/// </summary>
		private decimal						m_nCount;
		/// <summary>
		/// Because of XmlElement on a List, each member element directly under members becomes one
		/// entry in document order, with no extra wrapper element.
		/// </summary>
		private List<CSyncGetFolderDetailMember> m_lstMember;
		/// <summary>
		/// count<br></br>
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			get
			{
				return this.m_nCount;
			}
			set
			{
				this.m_nCount = value;
			}
		}
		/// <summary>
		/// CSyncGetFolderDetailMember<br></br>
		/// </summary>
		[XmlElement("member")]
		public List<CSyncGetFolderDetailMember> Member
		{
			get
			{
				return this.m_lstMember;
			}
			set
			{
				this.m_lstMember = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
			errorMessage += string.Format("members:\n");
			// Prints the attribute value, not the list length. For example, count="3" with two
			// member elements gives "count: 3" followed by two member blocks.
			errorMessage += string.Format("count: {0}\n", this.m_nCount);
			// Walks the list by index in document order. Reading Count needs a non-null list; an
			// empty list prints only the header and the count line.
			for (int i = 0; i < this.m_lstMember.Count; i++)
			{
				CSyncGetFolderDetailMember member = this.m_lstMember[i];
				errorMessage += member.ToString();
			}

			return errorMessage;
		}
	}

	/// <summary>
	/// CSyncGetFolderDetailMember<br></br>
	/// </summary>
    public class CSyncGetFolderDetailMember
    {
		/// <summary>
		/// A member carries three text values. Each is read from its own child element and stays
		/// null if that element is missing.
		/// </summary>
		private string						m_strAccountId;
		private string						m_strLoginId;
		private string						m_strEmail;
		/// <summary>
		/// account_id<br></br>
		/// </summary>
		[XmlElement("account_id")]
		public string AccountId
		{
			get
			{
				return this.m_strAccountId;
			}
			set
			{
				this.m_strAccountId = value;
			}
		}
		/// <summary>
		/// login_id<br></br>
		/// </summary>
		[XmlElement("login_id")]
		public string LoginId
		{
			get
			{
				return this.m_strLoginId;
			}
			set
			{
				this.m_strLoginId = value;
			}
		}
		/// <summary>
		/// email<br></br>
		/// </summary>
		[XmlElement("email")]
		public string Email
		{
			get
			{
				return this.m_strEmail;
			}
			set
			{
				this.m_strEmail = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			// Emits a "member:" header and three "name: value" lines. These are appended directly
			// after the previous member, with no separator between blocks.
			string errorMessage = null;
			errorMessage += "member:\n";
			errorMessage += string.Format("account_id: {0}\n", this.m_strAccountId);
			errorMessage += string.Format("login_id: {0}\n", this.m_strLoginId);
			errorMessage += string.Format("email: {0}\n", this.m_strEmail);

			return errorMessage;
		}
	}
	#endregion

    #region CSyncNotifyRoot

	/// <summary>
	/// CSyncNotifyRoot<br></br>
	/// </summary>
	[XmlRoot("response")]
	public class CSyncNotifyRoot
	{
        /// <summary>
        /// The folders child of a notify response. ToString embeds its text, so it must be set.
        /// </summary>
        private CSyncNotifyFolders		m_Folders;

		/// <summary>
		/// CSyncNotifyFolders<br></br>
		/// </summary>
		[XmlElement("folders")]
        public CSyncNotifyFolders Folders
        {
			get
			{
				return this.m_Folders;
			}
			set
			{
				this.m_Folders		= value;
			}
        }

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
            // Wraps the folders text under "response:". That text lists the count attribute and
            // every folder block.
            errorMessage += string.Format("response:\n{0}", this.m_Folders.ToString());

			return errorMessage;
		}
	}

    /// <summary>
    /// CSyncNotifyFolders<br></br>
    /// </summary>
    public class CSyncNotifyFolders
    {
		/// <summary>
		/// The count attribute of the folders element, parsed as a decimal. It is independent of
		/// how many folder elements follow, and it is 0 when the attribute is missing.
		/// </summary>
		private decimal						m_nCount;
		/// <summary>
		/// Each folder element directly under folders becomes one list entry, in document order.
		/// </summary>
		private List<CSyncNotifyFolder> m_lstFolder;
		/// <summary>
		/// count<br></br>
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			get
			{
				return this.m_nCount;
			}
			set
			{
				this.m_nCount = value;
			}
		}
		/// <summary>
		/// CSyncNotifyFolder<br></br>
		/// </summary>
		[XmlElement("folder")]
		public List<CSyncNotifyFolder> Folder
		{
			get
			{
				return this.m_lstFolder;
			}
			set
			{
				this.m_lstFolder = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
			errorMessage += string.Format("folders:\n");
			errorMessage += string.Format("count: {0}\n", this.m_nCount);
			// Appends each folder's text in list order. The list must be non-null for Count to be
			// read.
			for (int i = 0; i < this.m_lstFolder.Count; i++)
			{
				CSyncNotifyFolder folder = this.m_lstFolder[i];
				errorMessage += folder.ToString();
			}

			return errorMessage;
		}
	}

	/// <summary>
	/// CSyncNotifyFolder<br></br>
	/// </summary>
    public class CSyncNotifyFolder
    {
		/// <summary>
		/// The notify folder holds the location and date fields of the folder-detail file. It has
		/// no capacities, message, account values or members, so its ToString needs no nested
		/// object.
		/// </summary>
		private string						m_strFileId;
		private string						m_strFilePath;
		private string						m_strFileIdPath;
		private string						m_strFileType;
		private string						m_strParentFileType;
		private string						m_strStorageSubFolder;
		private string						m_strStorageFolder;
		private string						m_strFolderName;
		private string						m_strCreateDate;
		private string						m_strUpdateDate;
		private string						m_strThumbUrl;
		private string						m_strSyncConfiguration;
		/// <summary>
		/// file_id<br></br>
		/// </summary>
		[XmlElement("file_id")]
		public string FileId
		{
			get
			{
				return this.m_strFileId;
			}
			set
			{
				this.m_strFileId = value;
			}
		}
		/// <summary>
		/// file_path<br></br>
		/// </summary>
		[XmlElement("file_path")]
		public string FilePath
		{
			get
			{
				return this.m_strFilePath;
			}
			set
			{
				this.m_strFilePath = value;
			}
		}
		/// <summary>
		/// file_id_path<br></br>
		/// </summary>
		[XmlElement("file_id_path")]
		public string FileIdPath
		{
			get
			{
				return this.m_strFileIdPath;
			}
			set
			{
				this.m_strFileIdPath = value;
			}
		}
		/// <summary>
		/// file_type<br></br>
		/// </summary>
		[XmlElement("file_type")]
		public string FileType
		{
			get
			{
				return this.m_strFileType;
			}
			set
			{
				this.m_strFileType = value;
			}
		}
		/// <summary>
		/// parent_file_type<br></br>
		/// </summary>
		[XmlElement("parent_file_type")]
		public string ParentFileType
		{
			get
			{
				return this.m_strParentFileType;
			}
			set
			{
				this.m_strParentFileType = value;
			}
		}
		/// <summary>
		/// storage_sub_folder<br></br>
		/// </summary>
		[XmlElement("storage_sub_folder")]
		public string StorageSubFolder
		{
			get
			{
				return this.m_strStorageSubFolder;
			}
			set
			{
				this.m_strStorageSubFolder = value;
			}
		}
		/// <summary>
		/// storage_folder<br></br>
		/// </summary>
		[XmlElement("storage_folder")]
		public string StorageFolder
		{
			get
			{
				return this.m_strStorageFolder;
			}
			set
			{
				this.m_strStorageFolder = value;
			}
		}
		/// <summary>
		/// folder_name<br></br>
		/// </summary>
		[XmlElement("folder_name")]
		public string FolderName
		{
			get
			{
				return this.m_strFolderName;
			}
			set
			{
				this.m_strFolderName = value;
			}
		}
		/// <summary>
		/// create_date<br></br>
		/// </summary>
		[XmlElement("create_date")]
		public string CreateDate
		{
			get
			{
				return this.m_strCreateDate;
			}
			set
			{
				this.m_strCreateDate = value;
			}
		}
		/// <summary>
		/// update_date<br></br>
		/// </summary>
		[XmlElement("update_date")]
		public string UpdateDate
		{
			get
			{
				return this.m_strUpdateDate;
			}
			set
			{
				this.m_strUpdateDate = value;
			}
		}
		/// <summary>
		/// thumb_url<br></br>
		/// </summary>
		[XmlElement("thumb_url")]
		public string ThumbUrl
		{
			get
			{
				return this.m_strThumbUrl;
			}
			set
			{
				this.m_strThumbUrl = value;
			}
		}
		/// <summary>
		/// sync_configuration<br></br>
		/// </summary>
		[XmlElement("sync_configuration")]
		public string SyncConfiguration
		{
			get
			{
				return this.m_strSyncConfiguration;
			}
			set
			{
				this.m_strSyncConfiguration = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			// Starts with a "folder:" header, not "file:", and then prints twelve "name: value"
			// lines. A null field leaves its value empty.
			string errorMessage = null;
			errorMessage += "folder:\n";
			errorMessage += string.Format("file_id: {0}\n", this.m_strFileId);
			errorMessage += string.Format("file_path: {0}\n", this.m_strFilePath);
			errorMessage += string.Format("file_id_path: {0}\n", this.m_strFileIdPath);
			errorMessage += string.Format("file_type: {0}\n", this.m_strFileType);
			errorMessage += string.Format("parent_file_type: {0}\n", this.m_strParentFileType);
			errorMessage += string.Format("storage_sub_folder: {0}\n", this.m_strStorageSubFolder);
			errorMessage += string.Format("storage_folder: {0}\n", this.m_strStorageFolder);
			errorMessage += string.Format("folder_name: {0}\n", this.m_strFolderName);
			errorMessage += string.Format("create_date: {0}\n", this.m_strCreateDate);
			errorMessage += string.Format("update_date: {0}\n", this.m_strUpdateDate);
			errorMessage += string.Format("thumb_url: {0}\n", this.m_strThumbUrl);
			errorMessage += string.Format("sync_configuration: {0}\n", this.m_strSyncConfiguration);

			return errorMessage;
		}
	}
	#endregion

    #region CSyncCheckIdRoot

	/// <summary>
	/// CSyncCheckIdRoot<br></br>
	/// </summary>
	[XmlRoot("response")]
	public class CSyncCheckIdRoot
	{
		/// <summary>
		/// This root reads only account_id directly under response and has no nested child. Its
		/// ToString therefore cannot fail on a missing element; a null value prints as "account_id:
		/// ".
		/// </summary>
		private string						m_strAccountId;

        /// <summary>
        /// account_id<br></br>
        /// </summary>
		[XmlElement("account_id")]
		public string AccountId
		{
			get
			{
				return this.m_strAccountId;
			}
			set
			{
				this.m_strAccountId = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
			// The header and the single value are written on separate lines. With account_id "X"
			// the result is "response:\naccount_id: X\n".
			errorMessage += "response:\n";
			errorMessage += string.Format("account_id: {0}\n", this.m_strAccountId);

			return errorMessage;
		}
	}
	#endregion

    #region CSyncGetHistoryListRoot

    /// <summary>
    /// CSyncGetHistoryListRoot<br></br>
    /// </summary>
	[XmlRoot("response")]
	public class CSyncGetHistoryListRoot
	{
        /// <summary>
        /// The members child of a history-list response. ToString requires it to be non-null.
        /// </summary>
        private CSyncGetHistoryListMembers		m_Members;

		/// <summary>
		/// CSyncGetHistoryListMembers<br></br>
		/// </summary>
		[XmlElement("members")]
        public CSyncGetHistoryListMembers Members
        {
			get
			{
				return this.m_Members;
			}
			set
			{
				this.m_Members		= value;
			}
        }

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
            // Embeds the members text, which includes the count line and each member block, under
            // a "response:" header.
            errorMessage += string.Format("response:\n{0}", this.m_Members.ToString());

			return errorMessage;
		}
	}

    /// <summary>
    /// CSyncGetHistoryListMembers<br></br>
    /// </summary>
    public class CSyncGetHistoryListMembers
    {
		/// <summary>
		/// The count attribute parsed as a decimal. Like the other count fields, it is printed as
		/// received and not checked against the list.
		/// </summary>
		private decimal						m_nCount;
		private List<CSyncGetHistoryListMember> m_lstMember;
		/// <summary>
		/// count<br></br>
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			get
			{
				return this.m_nCount;
			}
			set
			{
				this.m_nCount = value;
			}
		}
		/// <summary>
		/// CSyncGetHistoryListMember<br></br>
		/// </summary>
		[XmlElement("member")]
		public List<CSyncGetHistoryListMember> Member
		{
			get
			{
				return this.m_lstMember;
			}
			set
			{
				this.m_lstMember = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
			errorMessage += string.Format("members:\n");
			errorMessage += string.Format("count: {0}\n", this.m_nCount);
			// Iterates the member list in order; a null list makes the Count read throw. The loop
			// and its output match the folder-detail members loop.
			for (int i = 0; i < this.m_lstMember.Count; i++)
			{
				CSyncGetHistoryListMember member = this.m_lstMember[i];
				errorMessage += member.ToString();
			}

			return errorMessage;
		}
	}

	/// <summary>
	/// CSyncGetHistoryListMember<br></br>
	/// </summary>
    public class CSyncGetHistoryListMember
    {
		/// <summary>
		/// Same three elements as CSyncGetFolderDetailMember, but it is a separate type bound only
		/// to history-list responses.
		/// </summary>
		private string						m_strAccountId;
		private string						m_strLoginId;
		private string						m_strEmail;
		/// <summary>
		/// account_id<br></br>
		/// </summary>
		[XmlElement("account_id")]
		public string AccountId
		{
			get
			{
				return this.m_strAccountId;
			}
			set
			{
				this.m_strAccountId = value;
			}
		}
		/// <summary>
		/// login_id<br></br>
		/// </summary>
		[XmlElement("login_id")]
		public string LoginId
		{
			get
			{
				return this.m_strLoginId;
			}
			set
			{
				this.m_strLoginId = value;
			}
		}
		/// <summary>
		/// email<br></br>
		/// </summary>
		[XmlElement("email")]
		public string Email
		{
			get
			{
				return this.m_strEmail;
			}
			set
			{
				this.m_strEmail = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
			errorMessage += "member:\n";
			errorMessage += string.Format("account_id: {0}\n", this.m_strAccountId);
			errorMessage += string.Format("login_id: {0}\n", this.m_strLoginId);
			errorMessage += string.Format("email: {0}\n", this.m_strEmail);

			return errorMessage;
		}
	}
	#endregion

    #region CAutoDeleteCsvRoot

	/// <summary>
	/// CAutoDeleteCsvRoot<br></br>
	/// </summary>
	[XmlRoot("response")]
	public class CAutoDeleteCsvRoot
	{
		/// <summary>
		/// This root reads request_id and file_name directly under response and has no nested
		/// objects. Both are kept as raw text.
		/// </summary>
		private string						m_strRequestId;
		private string						m_strFileName;
		/// <summary>
		/// request_id<br></br>
		/// </summary>
		[XmlElement("request_id")]
		public string RequestId
		{
			get
			{
				return this.m_strRequestId;
			}
			set
			{
				this.m_strRequestId = value;
			}
		}
		/// <summary>
		/// file_name<br></br>
		/// </summary>
		[XmlElement("file_name")]
		public string FileName
		{
			get
			{
				return this.m_strFileName;
			}
			set
			{
				this.m_strFileName = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
			// Unlike the other ToString overrides, this one writes tag-style lines. For request_id
			// "R1" and file_name "a.csv" the result is
			// "<response>\n<request_id>R1</request_id>\n<file_name>a.csv</file_name>\n</response>\n".
			// Values are inserted exactly as stored.
			errorMessage += "<response>\n";
			errorMessage += string.Format("<request_id>{0}</request_id>\n", this.m_strRequestId);
			errorMessage += string.Format("<file_name>{0}</file_name>\n", this.m_strFileName);
			errorMessage += "</response>\n";

			return errorMessage;
		}
	}
	#endregion

    #region CAutoDeleteCsvUpdateRoot

	/// <summary>
	/// CAutoDeleteCsvUpdateRoot<br></br>
	/// </summary>
	[XmlRoot("response")]
	public class CAutoDeleteCsvUpdateRoot
	{
        /// <summary>
        /// The requests child, read from the requests element. The tag-style ToString wraps its
        /// text, so it must be set.
        /// </summary>
        private CAutoDeleteCsvUpdateRequests		m_Requests;

		/// <summary>
		/// CAutoDeleteCsvUpdateRequests<br></br>
		/// </summary>
		[XmlElement("requests")]
        public CAutoDeleteCsvUpdateRequests Requests
        {
			get
			{
				return this.m_Requests;
			}
			set
			{
				this.m_Requests		= value;
			}
        }

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
			errorMessage += "<response>\n";
			// The child's opening and closing requests tags come from its own ToString. This
			// method adds only the outer response tags around them.
			errorMessage += this.m_Requests.ToString();
			errorMessage += "</response>\n";

			return errorMessage;
		}
	}

    /// <summary>
    /// CAutoDeleteCsvUpdateRequests<br></br>
    /// </summary>
    public class CAutoDeleteCsvUpdateRequests
    {
		/// <summary>
		/// Both count and total are attributes of the requests element and are parsed as decimals.
		/// The code relates neither to the other nor to the length of the list.
		/// </summary>
		private decimal						m_nCount;
		private decimal						m_nTotal;
		private List<CAutoDeleteCsvUpdateRequest> m_lstRequest;
		/// <summary>
		/// count<br></br>
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			get
			{
				return this.m_nCount;
			}
			set
			{
				this.m_nCount = value;
			}
		}
		/// <summary>
		/// total<br></br>
		/// </summary>
		[XmlAttribute("total")]
		public decimal Total
		{
			get
			{
				return this.m_nTotal;
			}
			set
			{
				this.m_nTotal = value;
			}
		}
		/// <summary>
		/// CAutoDeleteCsvUpdateRequest<br></br>
		/// </summary>
		[XmlElement("request")]
		public List<CAutoDeleteCsvUpdateRequest> Request
		{
			get
			{
				return this.m_lstRequest;
			}
			set
			{
				this.m_lstRequest = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
			// Puts both attributes into the opening tag. For example, count 2 and total 10 give
			// <requests count="2" total="10">. string.Format uses the current culture, so a
			// fractional decimal may print with a comma separator.
			errorMessage += string.Format("<requests count=\"{0}\" total=\"{1}\">\n", this.m_nCount, this.m_nTotal);
			// Writes each request block in list order between the opening and closing tags. A null
			// list throws here.
			for (int i = 0; i < this.m_lstRequest.Count; i++)
			{
				CAutoDeleteCsvUpdateRequest request = this.m_lstRequest[i];
				errorMessage += request.ToString();
			}
			errorMessage += "</requests>\n";

			return errorMessage;
		}
	}

	/// <summary>
	/// CAutoDeleteCsvUpdateRequest<br></br>
	/// </summary>
    public class CAutoDeleteCsvUpdateRequest
    {
		/// <summary>
		/// All nine request values, including status and error_status, are stored as raw strings.
		/// No mapping to codes or dates happens in this class.
		/// </summary>
		private string						m_strRequestId;
		private string						m_strSaveFileId;
		private string						m_strSaveFilePath;
		private string						m_strSaveFileIdPath;
		private string						m_strFileId;
		private string						m_strFileName;
		private string						m_strCreateDate;
		private string						m_strStatus;
		private string						m_strErrorStatus;
		/// <summary>
		/// request_id<br></br>
		/// </summary>
		[XmlElement("request_id")]
		public string RequestId
		{
			get
			{
				return this.m_strRequestId;
			}
			set
			{
				this.m_strRequestId = value;
			}
		}
		/// <summary>
		/// save_file_id<br></br>
		/// </summary>
		[XmlElement("save_file_id")]
		public string SaveFileId
		{
			get
			{
				return this.m_strSaveFileId;
			}
			set
			{
				this.m_strSaveFileId = value;
			}
		}
		/// <summary>
		/// save_file_path<br></br>
		/// </summary>
		[XmlElement("save_file_path")]
		public string SaveFilePath
		{
			get
			{
				return this.m_strSaveFilePath;
			}
			set
			{
				this.m_strSaveFilePath = value;
			}
		}
		/// <summary>
		/// save_file_id_path<br></br>
		/// </summary>
		[XmlElement("save_file_id_path")]
		public string SaveFileIdPath
		{
			get
			{
				return this.m_strSaveFileIdPath;
			}
			set
			{
				this.m_strSaveFileIdPath = value;
			}
		}
		/// <summary>
		/// file_id<br></br>
		/// </summary>
		[XmlElement("file_id")]
		public string FileId
		{
			get
			{
				return this.m_strFileId;
			}
			set
			{
				this.m_strFileId = value;
			}
		}
		/// <summary>
		/// file_name<br></br>
		/// </summary>
		[XmlElement("file_name")]
		public string FileName
		{
			get
			{
				return this.m_strFileName;
			}
			set
			{
				this.m_strFileName = value;
			}
		}
		/// <summary>
		/// create_date<br></br>
		/// </summary>
		[XmlElement("create_date")]
		public string CreateDate
		{
			get
			{
				return this.m_strCreateDate;
			}
			set
			{
				this.m_strCreateDate = value;
			}
		}
		/// <summary>
		/// status<br></br>
		/// </summary>
		[XmlElement("status")]
		public string Status
		{
			get
			{
				return this.m_strStatus;
			}
			set
			{
				this.m_strStatus = value;
			}
		}
		/// <summary>
		/// error_status<br></br>
		/// </summary>
		[XmlElement("error_status")]
		public string ErrorStatus
		{
			get
			{
				return this.m_strErrorStatus;
			}
			set
			{
				this.m_strErrorStatus = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
			// Writes one tag-style line per element in declaration order, enclosed by request
			// tags. A null value gives an empty element such as <status></status>.
			errorMessage += "<request>\n";
			errorMessage += string.Format("<request_id>{0}</request_id>\n", this.m_strRequestId);
			errorMessage += string.Format("<save_file_id>{0}</save_file_id>\n", this.m_strSaveFileId);
			errorMessage += string.Format("<save_file_path>{0}</save_file_path>\n", this.m_strSaveFilePath);
			errorMessage += string.Format("<save_file_id_path>{0}</save_file_id_path>\n", this.m_strSaveFileIdPath);
			errorMessage += string.Format("<file_id>{0}</file_id>\n", this.m_strFileId);
			errorMessage += string.Format("<file_name>{0}</file_name>\n", this.m_strFileName);
			errorMessage += string.Format("<create_date>{0}</create_date>\n", this.m_strCreateDate);
			errorMessage += string.Format("<status>{0}</status>\n", this.m_strStatus);
			errorMessage += string.Format("<error_status>{0}</error_status>\n", this.m_strErrorStatus);
			errorMessage += "</request>\n";

			return errorMessage;
		}
	}
	#endregion

    #region CMyNumberAuthListRoot

    /// <summary>
    /// CMyNumberAuthListRoot<br></br>
    /// </summary>
	[XmlRoot("response")]
	public class CMyNumberAuthListRoot
	{
        /// <summary>
        /// The users child of the auth-list response. ToString embeds its text and needs it to be
        /// non-null.
        /// </summary>
        private CMyNumberUsers		m_Users;

		/// <summary>
		/// CMyNumberUsers<br></br>
		/// </summary>
		[XmlElement("users")]
        public CMyNumberUsers Users
        {
			get
			{
				return this.m_Users;
			}
			set
			{
				this.m_Users		= value;
			}
        }

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
            // Embeds the users text, which includes the count, total and each user block, under a
            // "response:" header.
            errorMessage += string.Format("response:\n{0}", this.m_Users.ToString());

			return errorMessage;
		}
	}

    /// <summary>
    /// CMyNumberUsers<br></br>
    /// </summary>
    public class CMyNumberUsers
    {
		/// <summary>
		/// Count and total are attributes of the users element, parsed as decimals, and each is 0
		/// when its attribute is missing.
		/// </summary>
		private decimal						m_nCount;
		private decimal						m_nTotal;
		private List<CMyNumberUser> m_lstUser;
		/// <summary>
		/// count<br></br>
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			get
			{
				return this.m_nCount;
			}
			set
			{
				this.m_nCount = value;
			}
		}
		/// <summary>
		/// total<br></br>
		/// </summary>
		[XmlAttribute("total")]
		public decimal Total
		{
			get
			{
				return this.m_nTotal;
			}
			set
			{
				this.m_nTotal = value;
			}
		}
		/// <summary>
		/// CMyNumberUser<br></br>
		/// </summary>
		[XmlElement("user")]
		public List<CMyNumberUser> User
		{
			get
			{
				return this.m_lstUser;
			}
			set
			{
				this.m_lstUser = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
			errorMessage += string.Format("users:\n");
			errorMessage += string.Format("count: {0}\n", this.m_nCount);
			// Unlike the csv-update requests, total is printed here on its own "name: value" line
			// after count, not inside an opening tag.
			errorMessage += string.Format("total: {0}\n", this.m_nTotal);
			// Appends each user's text in list order. The list must be non-null for its Count to
			// be read.
			for (int i = 0; i < this.m_lstUser.Count; i++)
			{
				CMyNumberUser user = this.m_lstUser[i];
				errorMessage += user.ToString();
			}

			return errorMessage;
		}
	}

	/// <summary>
	/// CMyNumberUser<br></br>
	/// </summary>
    public class CMyNumberUser
    {
		/// <summary>
		/// The user's four text values are kept as raw strings and are null when their elements are
		/// missing.
		/// </summary>
		private string						m_strAccountId;
		private string						m_strLoginId;
		private string						m_strEmail;
		private string						m_strNickname;
		/// <summary>
		/// The only int value in these classes. XmlSerializer parses the mynumber_auth text as an
		/// integer, Deserialize throws InvalidOperationException on text that is not a valid int,
		/// and a missing element leaves 0.
		/// </summary>
		private int							m_nMyNumberAuth;
		/// <summary>
		/// account_id<br></br>
		/// </summary>
		[XmlElement("account_id")]
		public string AccountId
		{
			get
			{
				return this.m_strAccountId;
			}
			set
			{
				this.m_strAccountId = value;
			}
		}
		/// <summary>
		/// login_id<br></br>
		/// </summary>
		[XmlElement("login_id")]
		public string LoginId
		{
			get
			{
				return this.m_strLoginId;
			}
			set
			{
				this.m_strLoginId = value;
			}
		}
		/// <summary>
		/// email<br></br>
		/// </summary>
		[XmlElement("email")]
		public string Email
		{
			get
			{
				return this.m_strEmail;
			}
			set
			{
				this.m_strEmail = value;
			}
		}
		/// <summary>
		/// nickname<br></br>
		/// </summary>
		[XmlElement("nickname")]
		public string Nickname
		{
			get
			{
				return this.m_strNickname;
			}
			set
			{
				this.m_strNickname = value;
			}
		}
		/// <summary>
		/// mynumber_auth<br></br>
		/// </summary>
		[XmlElement("mynumber_auth")]
		public int MyNumberAuth
		{
			get
			{
				return this.m_nMyNumberAuth;
			}
			set
			{
				this.m_nMyNumberAuth = value;
			}
		}

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
			errorMessage += "user:\n";
			errorMessage += string.Format("account_id: {0}\n", this.m_strAccountId);
			errorMessage += string.Format("login_id: {0}\n", this.m_strLoginId);
			errorMessage += string.Format("email: {0}\n", this.m_strEmail);
			errorMessage += string.Format("nickname: {0}\n", this.m_strNickname);
			// Prints the parsed integer, so an element holding "1" shows as "mynumber_auth: 1",
			// and a missing element shows 0 rather than an empty value.
			errorMessage += string.Format("mynumber_auth: {0}\n", this.m_nMyNumberAuth);

			return errorMessage;
		}
	}
	#endregion

    #region CMyNumberRequestListRoot

    /// <summary>
    /// CMyNumberRequestListRoot<br></br>
    /// </summary>
	[XmlRoot("response")]
	public class CMyNumberRequestListRoot
	{
        /// <summary>
        /// The requests child, of type CMyNumberRequests. Its content and text form are defined by
        /// that class.
        /// </summary>
        private CMyNumberRequests		m_Requests;

		/// <summary>
		/// CMyNumberRequests<br></br>
		/// </summary>
		[XmlElement("requests")]
        public CMyNumberRequests Requests
        {
			get
			{
				return this.m_Requests;
			}
			set
			{
				this.m_Requests		= value;
			}
        }

        /// <summary>
        /// 生成ログ出力用文字列を返す
        /// </summary>
		public override string ToString() 
		{
			string errorMessage = null;
            // Embeds whatever CMyNumberRequests.ToString returns under a "response:" header.
            // Requests must be set, or this line throws NullReferenceException.
            errorMessage += string.Format("response:\n{0}", this.m_Requests.ToString());

			return errorMessage;
		}
	}
	#endregion
}
