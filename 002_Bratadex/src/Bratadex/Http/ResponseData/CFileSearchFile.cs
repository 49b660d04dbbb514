/*
 * Holds one file entry of a file search response as XmlSerializer reads it. Each property is bound
 * by XmlElement to a snake_case child element, and values are kept exactly as received, with no
 * checks beyond the field types. Paths, times, URLs and the auto-delete values stay strings. The
 * file size is a decimal and the status and support values are ints, so their elements must hold
 * text that XmlSerializer can parse as numbers. ToString prints a key-value listing of all fields
 * in declaration order, not XML.
 */
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// ファイル検索　レスポンスデータ
    /// </summary>
    public class CFileSearchFile
    {
        #region フィールド

        /// <summary>
        /// ファイルID
        /// </summary>
        private string m_strFileId = null;
        /// <summary>
        /// ファイルパス
        /// </summary>
        private string m_strFilePath = null;
        /// <summary>
        /// ファイルIDパス
        /// </summary>
        private string m_strFileIdPath = null;
        /// <summary>
        /// ファイル種別
        /// </summary>
        private string m_strFileType = null;
        /// <summary>
        /// 親ファイル種別
        /// </summary>
        private string m_strParentFileType = null;
        /// <summary>
        /// 格納サブフォルダ
        /// </summary>
        private string m_strStorageSubFolder = null;
        /// <summary>
        /// 格納フォルダ
        /// </summary>
        private string m_strStorageFolder = null;
        /// <summary>
        /// ファイル名
        /// </summary>
        private string m_strFileName = null;
        /// <summary>
        /// 登録日時
        /// </summary>
        private string m_strSaveTime = null;
        /// <summary>
        /// 更新日時
        /// </summary>
        private string m_strModifiedTime = null;
        /// <summary>
        /// サイズ
        /// </summary>
        private decimal m_nFileSize = 0;
        /// <summary>
        /// 拡張子
        /// </summary>
        private string m_strExtension = null;
        /// <summary>
        /// サムネイルURL
        /// </summary>
        private string m_strThumbUrl = null;
        /// <summary>
        /// プレビューURL
        /// </summary>
        private string m_strPreviewUrl = null;
        /// <summary>
        /// 共有状況
        /// </summary>
        private int m_nShareStatus = 0;
        /// <summary>
        /// 添付ファイル
        /// </summary>
        private int m_nAttachment = 0;
        /// <summary>
        /// 除外設定
        /// </summary>
        private int m_nExclusion = 0;
        /// <summary>
        /// 閲覧のみ許可
        /// </summary>
        private int m_nViewOnly = 0;
        /// <summary>
        /// 自動削除
        /// </summary>
        private string m_strAutoDelete = null;
        /// <summary>
        /// ファイル配置制限
        /// </summary>
        private string m_strFilePlacementLimit = null;
        /// <summary>
        /// Officeサポート形式
        /// </summary>
        private int m_nOfficeSupportFile = 0;
        /// <summary>
        /// プレビューサポート形式
        /// </summary>
        private int m_nPreviewSupportFile = 0;
        /// <summary>
        /// 自動削除権限
        /// </summary>
        private int m_nAutoDeletePropriety = 0;
        /// <summary>
        /// 自動削除日時
        /// </summary>
        private string m_strAutoDeleteDate = null;
        /// <summary>
        /// 自動削除ステータス
        /// </summary>
        private string m_strAutoDeleteState = null;
        /// <summary>
        /// 同期設定
        /// </summary>
        private string m_strSyncConfiguration = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// ファイルID
        /// </summary>
        [XmlElement("file_id")]
        public string FileId
        {
            // Bound to file_id. A missing element leaves null, which ToString prints as an empty
            // value.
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
        /// ファイルパス
        /// </summary>
        [XmlElement("file_path")]
        public string FilePath
        {
            // The path arrives as one string; nothing here splits it or checks its separators.
            get
            {
                return m_strFilePath;
            }
            set
            {
                m_strFilePath = value;
            }
        }

        /// <summary>
        /// ファイルIDパス
        /// </summary>
        [XmlElement("file_id_path")]
        public string FileIdPath
        {
            // Kept separate from FilePath; the two strings are never compared or combined in this
            // class.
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
        /// ファイル種別
        /// </summary>
        [XmlElement("file_type")]
        public string FileType
        {
            // The file type and parent file type are stored as strings, not as an enum, so any
            // text in the element is accepted.
            get
            {
                return m_strFileType;
            }
            set
            {
                m_strFileType = value;
            }
        }

        /// <summary>
        /// 親ファイル種別
        /// </summary>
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
        /// 格納サブフォルダ
        /// </summary>
        [XmlElement("storage_sub_folder")]
        public string StorageSubFolder
        {
            // The storage folder and sub-folder are independent strings; this class does not join
            // them into a path.
            get
            {
                return m_strStorageSubFolder;
            }
            set
            {
                m_strStorageSubFolder = value;
            }
        }

        /// <summary>
        /// 格納フォルダ
        /// </summary>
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
        /// ファイル名
        /// </summary>
        [XmlElement("file_name")]
        public string FileName
        {
            // The name is held separately from FilePath. This class does not derive one from the
            // other, so each must come from its own element.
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
        /// 登録日時
        /// </summary>
        [XmlElement("save_time")]
        public string SaveTime
        {
            // The registration and update times stay strings in whatever form the XML carries. No
            // DateTime parsing happens, so an unusual time format does not stop deserialization.
            get
            {
                return m_strSaveTime;
            }
            set
            {
                m_strSaveTime = value;
            }
        }

        /// <summary>
        /// 更新日時
        /// </summary>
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
        /// サイズ
        /// </summary>
        [XmlElement("file_size")]
        public decimal FileSize
        {
            // A decimal lets the size go beyond the int range without overflow. XmlSerializer
            // reads it from the element text, so text that is not a number makes deserialization
            // fail.
            get
            {
                return m_nFileSize;
            }
            set
            {
                m_nFileSize = value;
            }
        }

        /// <summary>
        /// 拡張子
        /// </summary>
        [XmlElement("extension")]
        public string Extension
        {
            // Stored as received; whether the extension includes a leading dot depends on the XML,
            // not on this class.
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
        /// サムネイルURL
        /// </summary>
        [XmlElement("thumb_url")]
        public string ThumbUrl
        {
            // URLs are plain strings. They are not parsed into Uri objects, so any text is
            // accepted.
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
        /// プレビューURL
        /// </summary>
        [XmlElement("preview_url")]
        public string PreviewUrl
        {
            // Stored separately from ThumbUrl; either may be null when its element is missing.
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
        /// 共有状況
        /// </summary>
        [XmlElement("share_status")]
        public int ShareStatus
        {
            // This and the other int values are read by XmlSerializer, so each element's text must
            // be an integer within the int range. A missing element leaves the initial 0.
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
        /// 添付ファイル
        /// </summary>
        [XmlElement("attachment")]
        public int Attachment
        {
            // As with the other int values, a received 0 cannot be told apart from an absent
            // attachment element.
            get
            {
                return m_nAttachment;
            }
            set
            {
                m_nAttachment = value;
            }
        }

        /// <summary>
        /// 除外設定
        /// </summary>
        [XmlElement("exclusion")]
        public int Exclusion
        {
            // Like Attachment, 0 is both the initial value and a possible received value.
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
        /// 閲覧のみ許可
        /// </summary>
        [XmlElement("view_only")]
        public int ViewOnly
        {
            // Read from view_only as an int; 0 when the element is absent.
            get
            {
                return m_nViewOnly;
            }
            set
            {
                m_nViewOnly = value;
            }
        }

        /// <summary>
        /// 自動削除
        /// </summary>
        [XmlElement("auto_delete")]
        public string AutoDelete
        {
            // Unlike the numeric values, auto-delete, its date and state, and the placement limit
            // are strings, so empty or non-numeric text is accepted as is.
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
        /// ファイル配置制限
        /// </summary>
        [XmlElement("file_placement_limit")]
        public string FilePlacementLimit
        {
            // Held as a string from file_placement_limit; nothing in this class enforces the
            // limit.
            get
            {
                return m_strFilePlacementLimit;
            }
            set
            {
                m_strFilePlacementLimit = value;
            }
        }

        /// <summary>
        /// Officeサポート形式
        /// </summary>
        [XmlElement("office_support_file")]
        public int OfficeSupportFile
        {
            // Stored as an int from office_support_file; no mapping to a file format happens in
            // this class.
            get
            {
                return m_nOfficeSupportFile;
            }
            set
            {
                m_nOfficeSupportFile = value;
            }
        }

        /// <summary>
        /// プレビューサポート形式
        /// </summary>
        [XmlElement("preview_support_file")]
        public int PreviewSupportFile
        {
            // An int like OfficeSupportFile; PreviewUrl is not cleared or checked against it.
            get
            {
                return m_nPreviewSupportFile;
            }
            set
            {
                m_nPreviewSupportFile = value;
            }
        }

        /// <summary>
        /// 自動削除権限
        /// </summary>
        [XmlElement("auto_delete_propriety")]
        public int AutoDeletePropriety
        {
            // The XmlElement attribute decides which element is read, so the C# property name can
            // change without affecting deserialization.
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
        /// 自動削除日時
        /// </summary>
        [XmlElement("auto_delete_date")]
        public string AutoDeleteDate
        {
            // Kept as a string like the other times, so its format is whatever the element
            // carries.
            get
            {
                return m_strAutoDeleteDate;
            }
            set
            {
                m_strAutoDeleteDate = value;
            }
        }

        /// <summary>
        /// 自動削除ステータス
        /// </summary>
        [XmlElement("auto_delete_state")]
        public string AutoDeleteState
        {
            // A received string; this class does not relate it to AutoDeleteDate or AutoDelete.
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
        /// 同期設定
        /// </summary>
        [XmlElement("sync_configuration")]
        public string SyncConfiguration
        {
            // The last field bound, and also the last line that ToString prints.
            get
            {
                return m_strSyncConfiguration;
            }
            set
            {
                m_strSyncConfiguration = value;
            }
        }

        #endregion

        #region  メソッド

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Builds 27 lines: a file: header followed by one "key: value" line per field, in the
            // order the fields are declared, each ending in \n.
            string strResult = null;
            // Each key matches its XmlElement name one for one, so a printed key names the element
            // the value came from.
            strResult += "file:\n";
            // A null string prints as nothing after the colon, for example "file_id: ".
            strResult += string.Format("file_id: {0}\n", m_strFileId);
            strResult += string.Format("file_path: {0}\n", m_strFilePath);
            strResult += string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strResult += string.Format("file_type: {0}\n", m_strFileType);
            strResult += string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strResult += string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strResult += string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strResult += string.Format("file_name: {0}\n", m_strFileName);
            strResult += string.Format("save_time: {0}\n", m_strSaveTime);
            strResult += string.Format("modified_time: {0}\n", m_strModifiedTime);
            // The decimal size is formatted with the current culture. A size of 1024 prints
            // "file_size: 1024", and a fractional value would use that culture's decimal
            // separator.
            strResult += string.Format("file_size: {0}\n", m_nFileSize);
            strResult += string.Format("extension: {0}\n", m_strExtension);
            strResult += string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strResult += string.Format("preview_url: {0}\n", m_strPreviewUrl);
            // Int fields print a number even when the element was absent, so an unset share_status
            // appears as "share_status: 0".
            strResult += string.Format("share_status: {0}\n", m_nShareStatus);
            strResult += string.Format("attachment: {0}\n", m_nAttachment);
            strResult += string.Format("exclusion: {0}\n", m_nExclusion);
            strResult += string.Format("view_only: {0}\n", m_nViewOnly);
            strResult += string.Format("auto_delete: {0}\n", m_strAutoDelete);
            strResult += string.Format("file_placement_limit: {0}\n", m_strFilePlacementLimit);
            strResult += string.Format("office_support_file: {0}\n", m_nOfficeSupportFile);
            strResult += string.Format("preview_support_file: {0}\n", m_nPreviewSupportFile);
            strResult += string.Format("auto_delete_propriety: {0}\n", m_nAutoDeletePropriety);
            strResult += string.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
            strResult += string.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);
            strResult += string.Format("sync_configuration: {0}\n", m_strSyncConfiguration);
            return strResult;
        }

        #endregion

    }
}
