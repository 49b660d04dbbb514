/*
 * Holds one file entry from a file and folder listing response, filled by XmlSerializer from the
 * child elements named in each XmlElement attribute. The class has no XmlRoot, so its element name
 * comes from the containing property. Identifiers, paths, times and state values stay as raw
 * strings, while sizes and integer codes are parsed, so malformed numeric text fails the whole
 * deserialization. ToString emits one "name: value" line per field, labeled with the XML element
 * name, in declaration order.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    public class CSecurityFileFolderListFile
    {
        /// <summary>
        /// Each field backs one public property, and XmlSerializer reads and writes through those
        /// properties. Absent elements leave strings null and numbers 0.
        /// </summary>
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

        /// <summary>
        /// file_path and file_id_path are separate elements, and nothing here derives one from the
        /// other or checks that they line up.
        /// </summary>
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

        /// <summary>
        /// Times stay strings, so no date format is assumed and any text the server sends is
        /// accepted; parse them where they are used.
        /// </summary>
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
        /// Uses decimal rather than int so that sizes over 2,147,483,647 bytes fit. For example,
        /// file_size 5000000000 parses here but would throw as an int.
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

        /// <summary>
        /// URLs are stored as plain strings; nothing in this class checks or fetches them.
        /// </summary>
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

        /// <summary>
        /// This is an integer code, so an empty or non-numeric element makes XmlSerializer throw
        /// rather than default to 0.
        /// </summary>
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

        /// <summary>
        /// auto_delete stays a string while auto_delete_propriety below is an int, so only the
        /// latter is checked as a number during deserialization.
        /// </summary>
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
        /// Parsed as an int here, whereas CSecuritybackupFileFile keeps the same element as a
        /// string.
        /// </summary>
        private int m_nOfficeSupportFile;
        [XmlElement("office_support_file")]
        public int OfficeSupportFile
        {
            get
            {
                return m_nOfficeSupportFile;
            }
            set
            {
                m_nOfficeSupportFile = value;
            }
        }

        private int m_nPreviewSupportFile;
        [XmlElement("preview_support_file")]
        public int PreviewSupportFile
        {
            get
            {
                return m_nPreviewSupportFile;
            }
            set
            {
                m_nPreviewSupportFile = value;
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

        /// <summary>
        /// auto_delete_date is text like the other times, and no relation to auto_delete or
        /// auto_delete_state is enforced here.
        /// </summary>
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
        /// Labels use the XML element names rather than the property names, so the output can be
        /// matched against the raw response. Null strings print as nothing after the colon.
        /// </summary>
        public override string ToString()
        {
            // Adding a string to null yields that string, so starting from null is the same as
            // starting from an empty string.
            string strHoge = null;
            strHoge += "file:\n";
            strHoge += string.Format("account_id: {0}\n", m_strAccountId);
            strHoge += string.Format("file_id: {0}\n", m_strFileId);
            strHoge += string.Format("file_path: {0}\n", m_strFilePath);
            strHoge += string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strHoge += string.Format("file_path_with_nickname: {0}\n", m_strFilePathWithNickname);
            strHoge += string.Format("file_type: {0}\n", m_strFileType);
            strHoge += string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strHoge += string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strHoge += string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strHoge += string.Format("file_name: {0}\n", m_strFileName);
            strHoge += string.Format("save_time: {0}\n", m_strSaveTime);
            strHoge += string.Format("modified_time: {0}\n", m_strModifiedTime);
            // The decimal prints with the current culture's number formatting, since no format
            // provider is passed.
            strHoge += string.Format("file_size: {0}\n", m_nFileSize);
            strHoge += string.Format("extension: {0}\n", m_strExtension);
            strHoge += string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strHoge += string.Format("preview_url: {0}\n", m_strPreviewUrl);
            strHoge += string.Format("share_status: {0}\n", m_nShareStatus);
            strHoge += string.Format("exclusion: {0}\n", m_nExclusion);
            strHoge += string.Format("auto_delete: {0}\n", m_strAutoDelete);
            strHoge += string.Format("office_support_file: {0}\n", m_nOfficeSupportFile);
            strHoge += string.Format("preview_support_file: {0}\n", m_nPreviewSupportFile);
            strHoge += string.Format("auto_delete_propriety: {0}\n", m_nAutoDeletePropriety);
            strHoge += string.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
            strHoge += string.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);
            return strHoge;
        }
    }
}
