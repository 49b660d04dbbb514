/*
 * Maps a response holding one file's details for XmlSerializer. The response root contains a file
 * element whose children fill the file's fields, plus an optional tags element and an optional
 * exif element. The tags element has a count attribute and repeated tag entries. ToString runs
 * from root to file to tags and exif and, unlike the listing types, builds tag-shaped text that
 * mirrors the element names, wrapping the file in response and file lines. Tags and exif print
 * only when present, while the file element must be present for the root's ToString.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
	/// <summary>
	/// XmlRootAttribute is the same attribute as XmlRoot. The document element must be named
	/// response, or XmlSerializer rejects the input.
	/// </summary>
	[XmlRootAttribute("response")]
	public class CSecuritybackupFileRoot
	{

		private CSecuritybackupFileFile m_File;
		[XmlElementAttribute("file")]
		public CSecuritybackupFileFile File
		{
			get
			{
				return m_File;
			}
			set
			{
				m_File = value;
			}
		}

		public override string ToString()
		{
			// Relies on m_File being set, because a response without a file element leaves it
			// null.
			string strHoge = null;
			strHoge += "<response>\n";
			strHoge += m_File.ToString();
			strHoge += "</response>\n";
			return strHoge;
		}
	}

	public class CSecuritybackupFileFile
	{
		private string m_strAccountId;
		[XmlElement("account_id")]
		public string AccountId
		{
			get
			{
				return m_strAccountId;
			}
			set
			{
				m_strAccountId = value;
			}
		}

		private string m_strFileId;
		[XmlElement("file_id")]
		public string FileId
		{
			get
			{
				return m_strFileId;
			}
			set
			{
				m_strFileId = value;
			}
		}

		private string m_strFilePath;
		[XmlElement("file_path")]
		public string FilePath
		{
			get
			{
				return m_strFilePath;
			}
			set
			{
				m_strFilePath = value;
			}
		}

		private string m_strFileIdPath;
		[XmlElement("file_id_path")]
		public string FileIdPath
		{
			get
			{
				return m_strFileIdPath;
			}
			set
			{
				m_strFileIdPath = value;
			}
		}

		private string m_strFilePathWithNickname;
		[XmlElement("file_path_with_nickname")]
		public string FilePathWithNickname
		{
			get
			{
				return m_strFilePathWithNickname;
			}
			set
			{
				m_strFilePathWithNickname = value;
			}
		}

		private string m_strFileType;
		[XmlElement("file_type")]
		public string FileType
		{
			get
			{
				return m_strFileType;
			}
			set
			{
				m_strFileType = value;
			}
		}

		private string m_strParentFileType;
		[XmlElement("parent_file_type")]
		public string ParentFileType
		{
			get
			{
				return m_strParentFileType;
			}
			set
			{
				m_strParentFileType = value;
			}
		}

		private string m_strStorageSubFolder;
		[XmlElement("storage_sub_folder")]
		public string StorageSubFolder
		{
			get
			{
				return m_strStorageSubFolder;
			}
			set
			{
				m_strStorageSubFolder = value;
			}
		}

		private string m_strStorageFolder;
		[XmlElement("storage_folder")]
		public string StorageFolder
		{
			get
			{
				return m_strStorageFolder;
			}
			set
			{
				m_strStorageFolder = value;
			}
		}

		/// <summary>
		/// folder_flg is an integer element that the listing entry types lack. A missing element
		/// leaves 0, and non-numeric text fails deserialization.
		/// </summary>
		private int m_nFolderFlg;
		[XmlElement("folder_flg")]
		public int FolderFlg
		{
			get
			{
				return m_nFolderFlg;
			}
			set
			{
				m_nFolderFlg = value;
			}
		}

		private string m_strFileName;
		[XmlElement("file_name")]
		public string FileName
		{
			get
			{
				return m_strFileName;
			}
			set
			{
				m_strFileName = value;
			}
		}

		private string m_strSaveTime;
		[XmlElement("save_time")]
		public string SaveTime
		{
			get
			{
				return m_strSaveTime;
			}
			set
			{
				m_strSaveTime = value;
			}
		}

		private string m_strModifiedTime;
		[XmlElement("modified_time")]
		public string ModifiedTime
		{
			get
			{
				return m_strModifiedTime;
			}
			set
			{
				m_strModifiedTime = value;
			}
		}

		/// <summary>
		/// A decimal keeps sizes above the int range, such as 5000000000 bytes.
		/// </summary>
		private decimal m_nFileSize;
		[XmlElement("file_size")]
		public decimal FileSize
		{
			get
			{
				return m_nFileSize;
			}
			set
			{
				m_nFileSize = value;
			}
		}

		private string m_strExtension;
		[XmlElement("extension")]
		public string Extension
		{
			get
			{
				return m_strExtension;
			}
			set
			{
				m_strExtension = value;
			}
		}

		private string m_strThumbUrl;
		[XmlElement("thumb_url")]
		public string ThumbUrl
		{
			get
			{
				return m_strThumbUrl;
			}
			set
			{
				m_strThumbUrl = value;
			}
		}

		private string m_strPreviewUrl;
		[XmlElement("preview_url")]
		public string PreviewUrl
		{
			get
			{
				return m_strPreviewUrl;
			}
			set
			{
				m_strPreviewUrl = value;
			}
		}

		private int m_nShareStatus;
		[XmlElement("share_status")]
		public int ShareStatus
		{
			get
			{
				return m_nShareStatus;
			}
			set
			{
				m_nShareStatus = value;
			}
		}

		private int m_nExclusion;
		[XmlElement("exclusion")]
		public int Exclusion
		{
			get
			{
				return m_nExclusion;
			}
			set
			{
				m_nExclusion = value;
			}
		}

		private string m_strAutoDelete;
		[XmlElement("auto_delete")]
		public string AutoDelete
		{
			get
			{
				return m_strAutoDelete;
			}
			set
			{
				m_strAutoDelete = value;
			}
		}

		/// <summary>
		/// office_support_file and preview_support_file are strings here, so any text is accepted,
		/// unlike the int versions in CSecurityFileFolderListFile.
		/// </summary>
		private string m_strOfficeSupportFile;
		[XmlElement("office_support_file")]
		public string OfficeSupportFile
		{
			get
			{
				return m_strOfficeSupportFile;
			}
			set
			{
				m_strOfficeSupportFile = value;
			}
		}

		private string m_strPreviewSupportFile;
		[XmlElement("preview_support_file")]
		public string PreviewSupportFile
		{
			get
			{
				return m_strPreviewSupportFile;
			}
			set
			{
				m_strPreviewSupportFile = value;
			}
		}

		private int m_nAutoDeletePropriety;
		[XmlElement("auto_delete_propriety")]
		public int AutoDeletePropriety
		{
			get
			{
				return m_nAutoDeletePropriety;
			}
			set
			{
				m_nAutoDeletePropriety = value;
			}
		}

		private string m_strAutoDeleteDate;
		[XmlElement("auto_delete_date")]
		public string AutoDeleteDate
		{
			get
			{
				return m_strAutoDeleteDate;
			}
			set
			{
				m_strAutoDeleteDate = value;
			}
		}

		private string m_strAutoDeleteState;
		[XmlElement("auto_delete_state")]
		public string AutoDeleteState
		{
			get
			{
				return m_strAutoDeleteState;
			}
			set
			{
				m_strAutoDeleteState = value;
			}
		}

		/// <summary>
		/// Null when the file element has no tags child, which ToString checks for.
		/// </summary>
		private CSecuritybackupFileFileTags m_Tags;
		[XmlElement("tags")]
		public CSecuritybackupFileFileTags Tags
		{
			get
			{
				return m_Tags;
			}
			set
			{
				m_Tags = value;
			}
		}

		/// <summary>
		/// An optional exif child typed as CExif; it is null when absent, and its own ToString
		/// output is appended when set.
		/// </summary>
		private CExif m_Exif;
		[XmlElement("exif")]
		public CExif Exif
		{
			get
			{
				return m_Exif;
			}
			set
			{
				m_Exif = value;
			}
		}

		public override string ToString()
		{
			// Values are placed between tags with string.Format. For example, file_size 1024 gives
			// "<file_size>1024</file_size>", and a null string gives an empty element body.
			string strHoge = null;
			strHoge += "<file>\n";
			strHoge += string.Format("<account_id>{0}</account_id>\n", m_strAccountId);
			strHoge += string.Format("<file_id>{0}</file_id>\n", m_strFileId);
			strHoge += string.Format("<file_path>{0}</file_path>\n", m_strFilePath);
			strHoge += string.Format("<file_id_path>{0}</file_id_path>\n", m_strFileIdPath);
			strHoge += string.Format("<file_path_with_nickname>{0}</file_path_with_nickname>\n", m_strFilePathWithNickname);
			strHoge += string.Format("<file_type>{0}</file_type>\n", m_strFileType);
			strHoge += string.Format("<parent_file_type>{0}</parent_file_type>\n", m_strParentFileType);
			strHoge += string.Format("<storage_sub_folder>{0}</storage_sub_folder>\n", m_strStorageSubFolder);
			strHoge += string.Format("<storage_folder>{0}</storage_folder>\n", m_strStorageFolder);
			strHoge += string.Format("<folder_flg>{0}</folder_flg>\n", m_nFolderFlg);
			strHoge += string.Format("<file_name>{0}</file_name>\n", m_strFileName);
			strHoge += string.Format("<save_time>{0}</save_time>\n", m_strSaveTime);
			strHoge += string.Format("<modified_time>{0}</modified_time>\n", m_strModifiedTime);
			strHoge += string.Format("<file_size>{0}</file_size>\n", m_nFileSize);
			strHoge += string.Format("<extension>{0}</extension>\n", m_strExtension);
			strHoge += string.Format("<thumb_url>{0}</thumb_url>\n", m_strThumbUrl);
			strHoge += string.Format("<preview_url>{0}</preview_url>\n", m_strPreviewUrl);
			strHoge += string.Format("<share_status>{0}</share_status>\n", m_nShareStatus);
			strHoge += string.Format("<exclusion>{0}</exclusion>\n", m_nExclusion);
			strHoge += string.Format("<auto_delete>{0}</auto_delete>\n", m_strAutoDelete);
			strHoge += string.Format("<office_support_file>{0}</office_support_file>\n", m_strOfficeSupportFile);
			strHoge += string.Format("<preview_support_file>{0}</preview_support_file>\n", m_strPreviewSupportFile);
			strHoge += string.Format("<auto_delete_propriety>{0}</auto_delete_propriety>\n", m_nAutoDeletePropriety);
			strHoge += string.Format("<auto_delete_date>{0}</auto_delete_date>\n", m_strAutoDeleteDate);
			strHoge += string.Format("<auto_delete_state>{0}</auto_delete_state>\n", m_strAutoDeleteState);
			// Each optional child is copied to a local, checked for null and appended only if set,
			// so a file without tags or exif still prints.
			CSecuritybackupFileFileTags lTags = m_Tags;
			if (lTags != null)
			{
				strHoge += lTags.ToString();
			}
			CExif lExif = m_Exif;
			if (lExif != null)
			{
				strHoge += lExif.ToString();
			}
			strHoge += "</file>\n";
			return strHoge;
		}
	}

	public class CSecuritybackupFileFileTags
	{
		/// <summary>
		/// The count attribute is kept as a string, so it is never parsed and any value is
		/// accepted.
		/// </summary>
		private string m_strCount;
		[XmlAttributeAttribute("count")]
		public string Count
		{
			get
			{
				return m_strCount;
			}
			set
			{
				m_strCount = value;
			}
		}

		private List<CSecuritybackupFileFileTag> m_lstTag;
		/// <summary>
		/// Repeated tag elements sit directly under tags because XmlElement is on the list.
		/// </summary>
		[XmlElementAttribute("tag")]
		public List<CSecuritybackupFileFileTag> Tag
		{
			get
			{
				return m_lstTag;
			}
			set
			{
				m_lstTag = value;
			}
		}

		public override string ToString()
		{
			string strHoge = null;
			// The count is echoed into the opening line. The loop then prints however many tag
			// entries the list holds, and it needs the list to be non-null.
			strHoge += string.Format("<tags count = \"{0}\">\n", m_strCount);
			for (int i = 0 ; i < m_lstTag.Count ; i++)
			{
				CSecuritybackupFileFileTag lTag = m_lstTag[i];
				strHoge += lTag.ToString();
			}
			strHoge += "</tags>\n";
			return strHoge;
		}
	}

	public class CSecuritybackupFileFileTag
	{
		private string m_strTagName;
		[XmlElementAttribute("tag_name")]
		public string TagName
		{
			get
			{
				return m_strTagName;
			}
			set
			{
				m_strTagName = value;
			}
		}

		/// <summary>
		/// Prints the tag as a tag element that contains only its tag_name line.
		/// </summary>
		public override string ToString()
		{
			string strHoge = null;
			strHoge += "<tag>\n";
			strHoge += string.Format("<tag_name>{0}</tag_name>\n", m_strTagName);
			strHoge += "</tag>\n";
			return strHoge;
		}
	}
}
