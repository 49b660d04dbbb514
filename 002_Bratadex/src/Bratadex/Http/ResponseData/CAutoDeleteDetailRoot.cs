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
	public class CAutoDeleteDetailRoot
	{
		/// <summary>
		/// Auto Delete Years Limit
		/// </summary>
		private string m_strAutoDeleteYearsLimit = null;
		/// <summary>
		/// Auto Delete Days Limit
		/// </summary>
		private string m_strAutoDeleteDaysLimit = null;
		/// <summary>
		/// Auto Delete Setting Status
		/// </summary>
		private string m_strAutoDeleteSettingStatus = null;
		/// <summary>
		/// Notification
		/// </summary>
		private string m_strNotification = null;
		/// <summary>
		/// Folders
		/// </summary>
		private CAutoDeleteDetailFolders m_Folders = null;
		/// <summary>
		/// Files
		/// </summary>
		private CAutoDeleteDetailFiles m_Files = null;

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to build this root; removing it
		/// breaks deserialization of the response element.
		/// </summary>
		public CAutoDeleteDetailRoot()
		{
		}	
		/// <summary>
		/// Auto Delete Years Limit Access Method - Get
		/// </summary>
		[XmlElement("auto_delete_years_limit")]
		public string AutoDeleteYearsLimit
		{
			// The limit is kept as the raw element text; nothing here parses it, so an absent
			// element leaves null and any number format the server sends passes through unchanged.
			get { return m_strAutoDeleteYearsLimit; }
			set { m_strAutoDeleteYearsLimit = value; }
		}

		/// <summary>
		/// Auto Delete Days Limit Access Method - Get
		/// </summary>
		[XmlElement("auto_delete_days_limit")]
		public string AutoDeleteDaysLimit
		{
			// Raw text like the years limit; callers that need a number must parse it themselves
			// and handle null when the element is missing.
			get { return m_strAutoDeleteDaysLimit; }
			set { m_strAutoDeleteDaysLimit = value; }
		}

		/// <summary>
		/// Auto Delete Setting Status Access Method - Get
		/// </summary>
		[XmlElement("auto_delete_setting_status")]
		public string AutoDeleteSettingStatus
		{
			// Kept as text, so any status value the server sends is accepted without checking.
			get { return m_strAutoDeleteSettingStatus; }
			set { m_strAutoDeleteSettingStatus = value; }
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
		/// Folders Access Method - Get
		/// </summary>
		[XmlElement("folders")]
		public CAutoDeleteDetailFolders Folders
		{
			// Null when the reply has no folders element; ToString dereferences it without a
			// check.
			get { return m_Folders; }
			set { m_Folders = value; }
		}

		/// <summary>
		/// Files Access Method - Get
		/// </summary>
		[XmlElement("files")]
		public CAutoDeleteDetailFiles Files
		{
			// Null when the reply has no files element; ToString dereferences it without a check.
			get { return m_Files; }
			set { m_Files = value; }
		}

		/// <summary>
		/// Access Method to Response - Get
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Appending to a null string yields the appended text, so starting from null is the
			// same as starting from an empty string.
			string strRet = null;
			strRet += "response:\n";
			strRet += string.Format("auto_delete_years_limit: {0}\n", m_strAutoDeleteYearsLimit);
			strRet += string.Format("auto_delete_days_limit: {0}\n", m_strAutoDeleteDaysLimit);
			strRet += string.Format("auto_delete_setting_status: {0}\n", m_strAutoDeleteSettingStatus);
			strRet += string.Format("notification: {0}\n", m_strNotification);
			// Throws NullReferenceException if the reply had no folders element, because m_Folders
			// is then still null.
			strRet += string.Format("{0}\n", m_Folders.ToString ());
			// Throws NullReferenceException if the reply had no files element; the folders line is
			// evaluated first, so a missing folders element fails before this line.
			strRet += string.Format("{0}\n", m_Files.ToString ());
			return strRet;
		}
	}

	/// <summary>
	/// Response Data Folders
	/// </summary>
	public class CAutoDeleteDetailFolders 
	{
		/// <summary>
		/// Folder Count
		/// </summary>
		private decimal m_nCount = 0;
		/// <summary>
		/// Folders List
		/// </summary>
		private List<CAutoDeleteDetailFolder> m_lstFolder = null;

		/// <summary>
		/// Folder count Access Method - Get
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			// Decimal lets the count attribute hold any numeric text the serializer accepts as
			// xs:decimal, including fractions; it is never compared with the list length.
			get { return m_nCount; }
			set { m_nCount = value; }
		}

		/// <summary>
		/// List of folders Access Method - Get
		/// </summary>
		[XmlElement("folder")]
		public List<CAutoDeleteDetailFolder> Folder
		{
			// XmlElement on a list means repeated folder elements sit directly inside folders with
			// no wrapper; the list stays null if none appear.
			get { return m_lstFolder; }
			set { m_lstFolder = value; }
		}

		/// <summary>
		/// Access Method to Response - Get
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// The printed count comes from the attribute, not from the list, so the two can
			// disagree when the server's count does not match the folder elements sent.
			string strRet = null;
			strRet += "folders:\n";
			strRet += string.Format("count: {0}\n", m_nCount);
			int i = 0;
			// Reading Count on a null list throws, so a folders element with no folder children
			// makes this method fail; the if guards only the empty-but-present list.
			if (0 < m_lstFolder.Count) 
			{
				// The do-while runs only after the count check, so it never indexes an empty list.
				do 
				{
					CAutoDeleteDetailFolder info = m_lstFolder [i];
					strRet += info.ToString ();
					i++;
				} while(i < m_lstFolder.Count);
			}
			return strRet;
		}
	}
	/// <summary>
	/// Response Data Files
	/// </summary>
	public class CAutoDeleteDetailFiles 
	{
		/// <summary>
		/// File count
		/// </summary>
		private decimal m_nCount = 0;
		/// <summary>
		/// Files List
		/// </summary>
		private List<CAutoDeleteDetailFile> m_lstFile = null;

		/// <summary>
		/// File count Access Method - Get
		/// </summary>
		[XmlAttribute("count")]
		public decimal Count
		{
			// Decimal count taken from the attribute as sent; it is independent of how many file
			// elements are parsed.
			get { return m_nCount; }
			set { m_nCount = value; }
		}

		/// <summary>
		/// List of Files Access Method - Get
		/// </summary>
		[XmlElement("file")]
		public List<CAutoDeleteDetailFile> File
		{
			// Repeated file elements map straight into this list; with no file children the list
			// remains null.
			get { return m_lstFile; }
			set { m_lstFile = value; }
		}

		/// <summary>
		/// Access Method to Response - Get
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// The output starts with a files header and then the count, followed by each file
			// block in document order.
			string strRet = null;
			strRet += "files:\n";
			strRet += string.Format("count: {0}\n", m_nCount);
			int i = 0;
			// Throws when the list is null, which happens when the files element has no file
			// children.
			if (0 < m_lstFile.Count) 
			{
				do 
				{
					CAutoDeleteDetailFile info = m_lstFile [i];
					strRet += info.ToString ();
					i++;
				} while(i < m_lstFile.Count);
			}
			return strRet;
		}
	}

	/// <summary>
	/// Response Data Folder
	/// </summary>
	public class CAutoDeleteDetailFolder
	{
        /// <summary>
        /// Account Id
        /// </summary>
        private string m_strAccountId = null;
		/// <summary>
		/// File Id
		/// </summary>
		private string m_strFileId = null;
        /// <summary>
        /// File Path
        /// </summary>
        private string m_strFilePath = null;
        /// <summary>
        /// File Id Path
        /// </summary>
        private string m_strFileIdPath = null;
        /// <summary>
        /// File Type
        /// </summary>
        private string m_strFileType = null;
        /// <summary>
        /// Parent File Type
        /// </summary>
        private string m_strParentFileType = null;
        /// <summary>
        /// Storage Sub Folder
        /// </summary>
        private string m_strStorageSubFolder = null;
        /// <summary>
        /// Storage Root Folder
        /// </summary>
        private string m_strStorageFolder = null;
		/// <summary>
		/// Folder Name
		/// </summary>
        private string m_strFolderName = null;
        /// <summary>
        /// Save Time
        /// </summary>
        private string m_strSaveTime = null;
        /// <summary>
        /// Thumbnail URL
        /// </summary>
        private string m_strThumbUrl = null;
        /// <summary>
        /// Nickname
        /// </summary>
        private string m_strNickname = null;
        /// <summary>
        /// Login Id
        /// </summary>
        private string m_strLoginId = null;
        /// <summary>
        /// Auto Delete
        /// </summary>
        private string m_strAutoDelete = null;
        /// <summary>
        /// Auto Delete Propriety
        /// </summary>
        private string m_strAutoDeletePropriety = null;
        /// <summary>
        /// Count Start Date Set
        /// </summary>
        private string m_strCountStartDateSet = null;
        /// <summary>
        /// Count Start Date
        /// </summary>
        private string m_strCountStartDate = null;
        /// <summary>
        /// Auto Delete Date
        /// </summary>
        private string m_strAutoDeleteDate = null;
        /// <summary>
        /// Auto Delete State
        /// </summary>
        private string m_strAutoDeleteState = null;
        /// <summary>
        /// Retention Period Unit
        /// </summary>
        private string m_strRetentionPeriodUnit = null;
        /// <summary>
        /// Retention Period
        /// </summary>
        private string m_strRetentionPeriod = null;
        /// <summary>
        /// Auto Delete Deadline
        /// </summary>
        private string m_strAutoDeleteDays = null;

		/// <summary>
		/// Account Id Access Method - Get
		/// </summary>
		[XmlElement("account_id")]
		public string AccountId
		{
			// Every folder field is raw element text; a missing element leaves null, which
			// string.Format prints as an empty value.
			get { return m_strAccountId; }
			set { m_strAccountId = value; }
		}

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
        /// File Path Access Method - Get
        /// </summary>
        [XmlElement("file_path")]
        public string FilePath
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }

        /// <summary>
        /// File Id Path Access Method - Get
        /// </summary>
        [XmlElement("file_id_path")]
        public string FileIdPath
        {
            get { return m_strFileIdPath; }
            set { m_strFileIdPath = value; }
        }

        /// <summary>
        /// File Type Access Method - Get
        /// </summary>
        [XmlElement("file_type")]
        public string FileType
        {
            get { return m_strFileType; }
            set { m_strFileType = value; }
        }

        /// <summary>
        /// Parent File Type Access Method - Get
        /// </summary>
        [XmlElement("parent_file_type")]
        public string ParentFileType
        {
            get { return m_strParentFileType; }
            set { m_strParentFileType = value; }
        }

        /// <summary>
        /// Storage Sub Folder Access Method - Get
        /// </summary>
        [XmlElement("storage_sub_folder")]
        public string StorageSubFolder
        {
            get { return m_strStorageSubFolder; }
            set { m_strStorageSubFolder = value; }
        }

        /// <summary>
        /// Storage Root Folder Access Method - Get
        /// </summary>
        [XmlElement("storage_folder")]
        public string StorageFolder
        {
            get { return m_strStorageFolder; }
            set { m_strStorageFolder = value; }
        }

        /// <summary>
        /// Folder Name Access Method - Get
        /// </summary>
        [XmlElement("folder_name")]
        public string FileName
        {
            // Holds the folder_name text, printed under the folder_name label.
            get { return m_strFolderName; }
            set { m_strFolderName = value; }
        }

        /// <summary>
        /// Save Time Access Method - Get
        /// </summary>
        [XmlElement("save_time")]
        public string SaveTime
        {
            get { return m_strSaveTime; }
            set { m_strSaveTime = value; }
        }

        /// <summary>
        /// Thumbnail URL Access Method - Get
        /// </summary>
        [XmlElement("thumb_url")]
        public string ThumbUrl
        {
            get { return m_strThumbUrl; }
            set { m_strThumbUrl = value; }
        }

        /// <summary>
        /// Nickname Access Method - Get
        /// </summary>
        [XmlElement("nickname")]
        public string Nickname
        {
            get { return m_strNickname; }
            set { m_strNickname = value; }
        }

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
        /// Auto Delete Access Method - Get
        /// </summary>
        [XmlElement("auto_delete")]
        public string AutoDelete
        {
            get { return m_strAutoDelete; }
            set { m_strAutoDelete = value; }
        }

        /// <summary>
        /// Auto Delete Propriety Access Method - Get
        /// </summary>
        [XmlElement("auto_delete_propriety")]
        public string AutoDeletePropriety
        {
            get { return m_strAutoDeletePropriety; }
            set { m_strAutoDeletePropriety = value; }
        }

        /// <summary>
        /// Count Start Date Set Access Method - Get
        /// </summary>
        [XmlElement("count_start_date_set")]
        public string CountStartDateSet
        {
            get { return m_strCountStartDateSet; }
            set { m_strCountStartDateSet = value; }
        }

        /// <summary>
        /// Count Start Date Access Method - Get
        /// </summary>
        [XmlElement("count_start_date")]
        public string CountStartDate
        {
            get { return m_strCountStartDate; }
            set { m_strCountStartDate = value; }
        }

        /// <summary>
        /// Auto Delete Date Access Method - Get
        /// </summary>
        [XmlElement("auto_delete_date")]
        public string AutoDeleteDate
        {
            get { return m_strAutoDeleteDate; }
            set { m_strAutoDeleteDate = value; }
        }

        /// <summary>
        /// Auto Delete State Access Method - Get
        /// </summary>
        [XmlElement("auto_delete_state")]
        public string AutoDeleteState
        {
            get { return m_strAutoDeleteState; }
            set { m_strAutoDeleteState = value; }
        }

        /// <summary>
        /// Retention Period Unit Access Method - Get
        /// </summary>
        [XmlElement("retention_period_unit")]
        public string RetentionPeriodUnit
        {
            get { return m_strRetentionPeriodUnit; }
            set { m_strRetentionPeriodUnit = value; }
        }

        /// <summary>
        /// Retention Period Access Method - Get
        /// </summary>
        [XmlElement("retention_period")]
        public string RetentionPeriod
        {
            get { return m_strRetentionPeriod; }
            set { m_strRetentionPeriod = value; }
        }

        /// <summary>
        /// Auto Delete Deadline Access Method - Get
        /// </summary>
        [XmlElement("auto_delete_days")]
        public string AutoDeleteDays
        {
            get { return m_strAutoDeleteDays; }
            set { m_strAutoDeleteDays = value; }
        }

        /// <summary>
        /// Access Method to Response - Get
        /// </summary>
        /// <returns></returns>
        public override string ToString()
		{
			// Each field is printed as "name: value" on its own line using the XML element names,
			// so the text mirrors the reply's layout.
			string strRet = null;
			strRet+="folder:\n";
			strRet+=string.Format("account_id: {0}\n", m_strAccountId);
            strRet += string.Format("file_id: {0}\n", m_strFileId);
            strRet += string.Format("file_path: {0}\n", m_strFilePath);
            strRet += string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strRet += string.Format("file_type: {0}\n", m_strFileType);
            strRet += string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strRet += string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strRet += string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strRet += string.Format("folder_name: {0}\n", m_strFolderName);
            strRet += string.Format("save_time: {0}\n", m_strSaveTime);
            strRet += string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strRet += string.Format("nickname: {0}\n", m_strNickname);
            strRet += string.Format("login_id: {0}\n", m_strLoginId);
            strRet += string.Format("auto_delete: {0}\n", m_strAutoDelete);
            strRet += string.Format("auto_delete_propriety: {0}\n", m_strAutoDeletePropriety);
            strRet += string.Format("count_start_date_set: {0}\n", m_strCountStartDateSet);
            strRet += string.Format("count_start_date: {0}\n", m_strCountStartDate);
            strRet += string.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
            strRet += string.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);
            strRet += string.Format("retention_period_unit: {0}\n", m_strRetentionPeriodUnit);
            strRet += string.Format("retention_period: {0}\n", m_strRetentionPeriod);
			// Null fields print as an empty value after the colon, since string.Format renders a
			// null argument as an empty string.
			strRet+=string.Format("auto_delete_days: {0}\n", m_strAutoDeleteDays);
			return strRet;
		}
	}

	/// <summary>
	/// Response Data File
	/// </summary>
	public class CAutoDeleteDetailFile
	{
        /// <summary>
        /// Account Id
        /// </summary>
        private string m_strAccountId = null;
		/// <summary>
		/// File Id
		/// </summary>
		private string m_strFileId = null;
        /// <summary>
        /// File Path
        /// </summary>
        private string m_strFilePath = null;
        /// <summary>
        /// File Id Path
        /// </summary>
        private string m_strFileIdPath = null;
        /// <summary>
        /// File Type
        /// </summary>
        private string m_strFileType = null;
        /// <summary>
        /// Parent File Type
        /// </summary>
        private string m_strParentFileType = null;
        /// <summary>
        /// Storage Sub Folder
        /// </summary>
        private string m_strStorageSubFolder = null;
        /// <summary>
        /// Storage Root Folder
        /// </summary>
        private string m_strStorageFolder = null;
        /// <summary>
        /// File Name
        /// </summary>
        private string m_strFileName = null;
        /// <summary>
        /// Save Time
        /// </summary>
        private string m_strSaveTime = null;
        /// <summary>
        /// Modified Time
        /// </summary>
        private string m_strModifiedTime = null;
        /// <summary>
        /// File size
        /// </summary>
        private string m_strFileSize = null;
        /// <summary>
        /// Extension
        /// </summary>
        private string m_strExtension = null;
        /// <summary>
        /// Thumbnail URL
        /// </summary>
        private string m_strThumbUrl = null;
        /// <summary>
        /// Preview URL
        /// </summary>
        private string m_strPreviewUrl = null;
        /// <summary>
        /// Nickname
        /// </summary>
        private string m_strNickname = null;
        /// <summary>
        /// Login Id
        /// </summary>
        private string m_strLoginId = null;
        /// <summary>
        /// Auto Delete
        /// </summary>
        private string m_strAutoDelete = null;
        /// <summary>
        /// Auto Delete Propriety
        /// </summary>
        private string m_strAutoDeletePropriety = null;
        /// <summary>
        /// Count Start Date Set
        /// </summary>
        private string m_strCountStartDateSet = null;
        /// <summary>
        /// Count Start Date
        /// </summary>
        private string m_strCountStartDate = null;
        /// <summary>
        /// Auto Delete Date
        /// </summary>
        private string m_strAutoDeleteDate = null;
        /// <summary>
        /// Auto Delete State
        /// </summary>
        private string m_strAutoDeleteState = null;
        /// <summary>
        /// Retention Period Unit
        /// </summary>
        private string m_strRetentionPeriodUnit = null;
        /// <summary>
        /// Retention Period
        /// </summary>
        private string m_strRetentionPeriod = null;
        /// <summary>
        /// Auto Delete Deadline
        /// </summary>
        private string m_strAutoDeleteDays = null;

		/// <summary>
		/// Account Id Access Method - Get
		/// </summary>
		[XmlElement("account_id")]
		public string AccountId
		{
			// The file class matches the folder class field for field, plus modified_time,
			// file_size, extension and preview_url, and uses file_name in place of folder_name.
			get { return m_strAccountId; }
			set { m_strAccountId = value; }
		}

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
        /// File Path Access Method - Get
        /// </summary>
        [XmlElement("file_path")]
        public string FilePath
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }

        /// <summary>
        /// File Id Path Access Method - Get
        /// </summary>
        [XmlElement("file_id_path")]
        public string FileIdPath
        {
            get { return m_strFileIdPath; }
            set { m_strFileIdPath = value; }
        }

        /// <summary>
        /// File Type Access Method - Get
        /// </summary>
        [XmlElement("file_type")]
        public string FileType
        {
            get { return m_strFileType; }
            set { m_strFileType = value; }
        }

        /// <summary>
        /// Parent File Type Access Method - Get
        /// </summary>
        [XmlElement("parent_file_type")]
        public string ParentFileType
        {
            get { return m_strParentFileType; }
            set { m_strParentFileType = value; }
        }

        /// <summary>
        /// Storage Sub Folder Access Method - Get
        /// </summary>
        [XmlElement("storage_sub_folder")]
        public string StorageSubFolder
        {
            get { return m_strStorageSubFolder; }
            set { m_strStorageSubFolder = value; }
        }

        /// <summary>
        /// Storage Root Folder Access Method - Get
        /// </summary>
        [XmlElement("storage_folder")]
        public string StorageFolder
        {
            get { return m_strStorageFolder; }
            set { m_strStorageFolder = value; }
        }

        /// <summary>
        /// File Name Access Method - Get
        /// </summary>
        [XmlElement("file_name")]
        public string FileName
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }

        /// <summary>
        /// Save Time Access Method - Get
        /// </summary>
        [XmlElement("save_time")]
        public string SaveTime
        {
            get { return m_strSaveTime; }
            set { m_strSaveTime = value; }
        }

        /// <summary>
        /// Modified Time Access Method - Get
        /// </summary>
        [XmlElement("modified_time")]
        public string ModifiedTime
        {
            get { return m_strModifiedTime; }
            set { m_strModifiedTime = value; }
        }

        /// <summary>
        /// File size Access Method - Get
        /// </summary>
        [XmlElement("file_size")]
        public string FileSize
		{
			// File size stays as text, so callers must parse it and handle null and non-numeric
			// values.
			get { return m_strFileSize; }
			set { m_strFileSize = value; }
		}

        /// <summary>
        /// Extension Access Method - Get
        /// </summary>
        [XmlElement("extension")]
        public string Extension
        {
            get { return m_strExtension; }
            set { m_strExtension = value; }
        }

        /// <summary>
        /// Thumbnail URL Access Method - Get
        /// </summary>
        [XmlElement("thumb_url")]
        public string ThumbUrl
        {
            get { return m_strThumbUrl; }
            set { m_strThumbUrl = value; }
        }

        /// <summary>
        /// Preview URL Access Method - Get
        /// </summary>
        [XmlElement("preview_url")]
        public string PreviewUrl
        {
            get { return m_strPreviewUrl; }
            set { m_strPreviewUrl = value; }
        }

        /// <summary>
        /// Nickname Access Method - Get
        /// </summary>
        [XmlElement("nickname")]
        public string Nickname
        {
            get { return m_strNickname; }
            set { m_strNickname = value; }
        }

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
        /// Auto Delete Access Method - Get
        /// </summary>
        [XmlElement("auto_delete")]
        public string AutoDelete
        {
            get { return m_strAutoDelete; }
            set { m_strAutoDelete = value; }
        }

        /// <summary>
        /// Auto Delete Propriety Access Method - Get
        /// </summary>
        [XmlElement("auto_delete_propriety")]
        public string AutoDeletePropriety
        {
            get { return m_strAutoDeletePropriety; }
            set { m_strAutoDeletePropriety = value; }
        }

        /// <summary>
        /// Count Start Date Set Access Method - Get
        /// </summary>
        [XmlElement("count_start_date_set")]
        public string CountStartDateSet
        {
            get { return m_strCountStartDateSet; }
            set { m_strCountStartDateSet = value; }
        }

        /// <summary>
        /// Count Start Date Access Method - Get
        /// </summary>
        [XmlElement("count_start_date")]
        public string CountStartDate
        {
            get { return m_strCountStartDate; }
            set { m_strCountStartDate = value; }
        }

        /// <summary>
        /// Auto Delete Date Access Method - Get
        /// </summary>
        [XmlElement("auto_delete_date")]
        public string AutoDeleteDate
        {
            get { return m_strAutoDeleteDate; }
            set { m_strAutoDeleteDate = value; }
        }

        /// <summary>
        /// Auto Delete State Access Method - Get
        /// </summary>
        [XmlElement("auto_delete_state")]
        public string AutoDeleteState
        {
            get { return m_strAutoDeleteState; }
            set { m_strAutoDeleteState = value; }
        }

        /// <summary>
        /// Retention Period Unit Access Method - Get
        /// </summary>
        [XmlElement("retention_period_unit")]
        public string RetentionPeriodUnit
        {
            get { return m_strRetentionPeriodUnit; }
            set { m_strRetentionPeriodUnit = value; }
        }

        /// <summary>
        /// Retention Period Access Method - Get
        /// </summary>
        [XmlElement("retention_period")]
        public string RetentionPeriod
        {
            get { return m_strRetentionPeriod; }
            set { m_strRetentionPeriod = value; }
        }

        /// <summary>
        /// Auto Delete Deadline Access Method - Get
        /// </summary>
        [XmlElement("auto_delete_days")]
        public string AutoDeleteDays
        {
            get { return m_strAutoDeleteDays; }
            set { m_strAutoDeleteDays = value; }
        }

        /// <summary>
        /// Access Method to Response - Get
        /// </summary>
        /// <returns></returns>
        public override string ToString()
		{
			// Field order follows the declaration order, keeping the printed file block aligned
			// with the folder block apart from the extra file-only fields.
			string strRet = null;
			strRet+="file:\n";
            strRet += string.Format("account_id: {0}\n", m_strAccountId);
            strRet += string.Format("file_id: {0}\n", m_strFileId);
            strRet += string.Format("file_path: {0}\n", m_strFilePath);
            strRet += string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strRet += string.Format("file_type: {0}\n", m_strFileType);
            strRet += string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strRet += string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strRet += string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strRet += string.Format("file_name: {0}\n", m_strFileName);
            strRet += string.Format("save_time: {0}\n", m_strSaveTime);
            strRet += string.Format("modified_time: {0}\n", m_strModifiedTime);
            strRet += string.Format("file_size: {0}\n", m_strFileSize);
            strRet += string.Format("extension: {0}\n", m_strExtension);
            strRet += string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strRet += string.Format("preview_url: {0}\n", m_strPreviewUrl);
            strRet += string.Format("nickname: {0}\n", m_strNickname);
            strRet += string.Format("login_id: {0}\n", m_strLoginId);
            strRet += string.Format("auto_delete: {0}\n", m_strAutoDelete);
            strRet += string.Format("auto_delete_propriety: {0}\n", m_strAutoDeletePropriety);
            strRet += string.Format("count_start_date_set: {0}\n", m_strCountStartDateSet);
            strRet += string.Format("count_start_date: {0}\n", m_strCountStartDate);
            strRet += string.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
            strRet += string.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);
            strRet += string.Format("retention_period_unit: {0}\n", m_strRetentionPeriodUnit);
            strRet += string.Format("retention_period: {0}\n", m_strRetentionPeriod);
            strRet += string.Format("auto_delete_days: {0}\n", m_strAutoDeleteDays);
            return strRet;
		}
	}
}
