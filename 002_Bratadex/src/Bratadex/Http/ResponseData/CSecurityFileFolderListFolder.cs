/*
 * Holds one folder entry from a file and folder listing response, filled by XmlSerializer through
 * properties whose XmlElement attributes name the child elements. It shares the identifier, path,
 * storage and auto-delete elements with the file entry. In place of the file size, extension and
 * preview fields, it has folder_name, nickname and login_id. Only share_status and
 * auto_delete_propriety are parsed as integers, and every other value stays as the raw element
 * text. ToString prints one labeled line per field in declaration order.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    public class CSecurityFileFolderListFolder
    {
        /// <summary>
        /// Absent elements leave the strings null and the two integer fields 0.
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
        /// file_path and file_id_path are independent elements, and no consistency between them is
        /// checked here.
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

        /// <summary>
        /// file_path_with_nickname arrives as its own element; it is not built from nickname and
        /// file_path in this class.
        /// </summary>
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

        /// <summary>
        /// The storage folder and sub folder are stored as given, and this type joins neither of
        /// them with the path.
        /// </summary>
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

        private string m_strFolderName;
        [XmlElement("folder_name")]
        public string FolderName
        {
            get
            {
                return m_strFolderName;
            }
            set
            {
                m_strFolderName = value;
            }
        }

        /// <summary>
        /// Kept as text, so no date format is assumed.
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

        /// <summary>
        /// Non-numeric or empty share_status text makes deserialization throw instead of defaulting
        /// to 0.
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

        /// <summary>
        /// nickname and login_id appear only on the folder entry; the file entry type has no
        /// matching properties.
        /// </summary>
        private string m_strNickname;
        [XmlElement("nickname")]
        public string Nickname
        {
            get
            {
                return m_strNickname;
            }
            set
            {
                m_strNickname = value;
            }
        }

        private string m_strLoginId;
        [XmlElement("login_id")]
        public string LoginId
        {
            get
            {
                return m_strLoginId;
            }
            set
            {
                m_strLoginId = value;
            }
        }

        /// <summary>
        /// auto_delete is raw text, and auto_delete_propriety below is the integer value beside it;
        /// neither is checked against the other.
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
        /// This is an int, so auto_delete_propriety must be integer text in the response, or the
        /// whole deserialization fails.
        /// </summary>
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
        /// Starts from null, which concatenation treats as empty. Null fields print as nothing
        /// after the colon, and integers print as digits; for example, share_status 2 gives
        /// "share_status: 2".
        /// </summary>
        public override string ToString()
        {
            string strHoge = null;
            strHoge += "folder:\n";
            strHoge += string.Format("account_id: {0}\n", m_strAccountId);
            strHoge += string.Format("file_id: {0}\n", m_strFileId);
            strHoge += string.Format("file_path: {0}\n", m_strFilePath);
            strHoge += string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strHoge += string.Format("file_path_with_nickname: {0}\n", m_strFilePathWithNickname);
            strHoge += string.Format("file_type: {0}\n", m_strFileType);
            strHoge += string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strHoge += string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strHoge += string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strHoge += string.Format("folder_name: {0}\n", m_strFolderName);
            strHoge += string.Format("save_time: {0}\n", m_strSaveTime);
            strHoge += string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strHoge += string.Format("share_status: {0}\n", m_nShareStatus);
            strHoge += string.Format("nickname: {0}\n", m_strNickname);
            strHoge += string.Format("loginid: {0}\n", m_strLoginId);
            strHoge += string.Format("auto_delete: {0}\n", m_strAutoDelete);
            strHoge += string.Format("auto_delete_propriety: {0}\n", m_nAutoDeletePropriety);
            strHoge += string.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
            strHoge += string.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);
            return strHoge;
        }
    }
}
