/*
 * Describes one file entry of a backup file-info reply for XmlSerializer: twenty-five scalar child
 * elements map to string properties, and four optional children map to nested objects for tags,
 * generations, EXIF data and a preview. Every scalar is kept as text, including sizes, times and
 * flags, so parsing into numbers or dates is left to callers. ToString rebuilds an XML-like
 * listing: an opening file line, one line per scalar field in a fixed order, then the text of each
 * nested object that is present, then a closing line. Elements missing from the reply leave their
 * property null.
 */
using System;
using System.Xml;
using System.Xml.Serialization;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// <para>セキュリティーバックアップファイル情報ファイルクラス</para>
    /// </summary>
    public class CSecuritybackupFileInfoFile
    {
        /// <summary>
        /// アカウントID
        /// </summary>
        private string m_strAccountId = null;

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
        /// ファイルパス(ニックネーム付き)
        /// </summary>
        private string m_strFilePathWithNickname = null;
        /// <summary>
        /// ファイルタイプ
        /// </summary>
        private string m_strFileType = null;
        /// <summary>
        /// 親ファイルタイプ
        /// </summary>
        private string m_strParentFileType = null;
        /// <summary>
        /// ストレージサブフォルダ
        /// </summary>
        private string m_strStorageSubFolder = null;
        /// <summary>
        /// ストレージルートフォルダ
        /// </summary>
        private string m_strStorageFolder = null;
        /// <summary>
        /// フォルダフラグ
        /// </summary>
        private string m_strFolderFlg = null;
        /// <summary>
        /// ファイル名
        /// </summary>
        private string m_strFileName = null;
        /// <summary>
        /// 保存日時
        /// </summary>
        private string m_strSaveTime = null;
        /// <summary>
        /// 変更日時
        /// </summary>
        private string m_strModifiedTime = null;
        /// <summary>
        /// ファイルサイズ
        /// </summary>
        private string m_strFileSize = null;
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
        /// 共有状態
        /// </summary>
        private string m_strShareStatus = null;
        /// <summary>
        /// 排他状態
        /// </summary>
        private string m_strExclusion = null;
        /// <summary>
        /// ファイルの自動削除
        /// </summary>
        private string m_strAutoDelete = null;
        /// <summary>
        /// Officeサポートファイル情報
        /// </summary>
        private string m_strOfficeSupportFile = null;
        /// <summary>
        /// プレビューサポートファイル情報
        /// </summary>
        private string m_strPreviewSupportFile = null;
        /// <summary>
        /// 自動削除可否
        /// </summary>
        private string m_strAutoDeletePropriety = null;
        /// <summary>
        /// 自動削除予定日
        /// </summary>
        private string m_strAutoDeleteDate = null;
        /// <summary>
        /// 自動削除状態
        /// </summary>
        private string m_strAutoDeleteState = null;

        /// <summary>
        /// タグ
        /// </summary>
        private CSecuritybackupFileInfoFileTags m_Tags = null;
        /// <summary>
        /// 世代
        /// </summary>
        private CSecuritybackupFileInfoFileGenerations m_Generations = null;
        /// <summary>
        /// EXIF情報
        /// </summary>
        private CExif m_Exif = null;
        /// <summary>
        /// プレビュー情報
        /// </summary>
        private CSecuritybackupFileInfoFilePreview m_Preview = null;

        #region properties
        /// <summary>
        /// アカウントID
        /// </summary>
        [XmlElement("account_id")]
        public string AccountId
        {
            // Each property in this class is bound by its XmlElement string, so renaming the C#
            // property leaves deserialization intact, while changing the string stops that element
            // from being read and leaves the property null.
            get { return m_strAccountId; }
            set { m_strAccountId = value; }
        }

        /// <summary>
        /// ファイルID
        /// </summary>
        [XmlElement("file_id")]
        public string FileId
        {
            // Held as text, so an identifier with leading zeros or non-digit characters comes
            // through deserialization unchanged.
            get { return m_strFileId; }
            set { m_strFileId = value; }
        }
        /// <summary>
        /// ファイルパス
        /// </summary>
        [XmlElement("file_path")]
        public string FilePath
        {
            // Printed third by ToString, after account_id and file_id; the print order is fixed in
            // ToString and does not follow the order of elements in the reply.
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }
        /// <summary>
        /// ファイルIDパス
        /// </summary>
        [XmlElement("file_id_path")]
        public string FileIdPath
        {
            get { return m_strFileIdPath; }
            set { m_strFileIdPath = value; }
        }
        /// <summary>
        /// ファイルパス(ニックネーム付き)
        /// </summary>
        [XmlElement("file_path_with_nickname")]
        public string FilePathWithNickname
        {
            get { return m_strFilePathWithNickname; }
            set { m_strFilePathWithNickname = value; }
        }
        /// <summary>
        /// ファイルタイプ
        /// </summary>
        [XmlElement("file_type")]
        public string FileType
        {
            // Type values are kept as raw strings with no enum mapping, so any value the reply
            // sends is accepted as is.
            get { return m_strFileType; }
            set { m_strFileType = value; }
        }
        /// <summary>
        /// 親ファイルタイプ
        /// </summary>
        [XmlElement("parent_file_type")]
        public string ParentFileType
        {
            // Same raw-string handling as FileType, filled from the parent_file_type element.
            get { return m_strParentFileType; }
            set { m_strParentFileType = value; }
        }
        /// <summary>
        /// ストレージサブフォルダ
        /// </summary>
        [XmlElement("storage_sub_folder")]
        public string StorageSubFolder
        {
            get { return m_strStorageSubFolder; }
            set { m_strStorageSubFolder = value; }
        }
        /// <summary>
        /// ストレージルートフォルダ
        /// </summary>
        [XmlElement("storage_folder")]
        public string StorageFolder
        {
            get { return m_strStorageFolder; }
            set { m_strStorageFolder = value; }
        }
        /// <summary>
        /// フォルダフラグ
        /// </summary>
        [XmlElement("folder_flg")]
        public string FolderFlg
        {
            // A flag held as a string; no conversion to bool happens here, so callers compare the
            // raw text themselves.
            get { return m_strFolderFlg; }
            set { m_strFolderFlg = value; }
        }
        /// <summary>
        /// ファイル名
        /// </summary>
        [XmlElement("file_name")]
        public string FileName
        {
            // Printed by ToString between folder_flg and save_time; a null name gives the empty
            // pair <file_name></file_name>.
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }
        /// <summary>
        /// 保存日時
        /// </summary>
        [XmlElement("save_time")]
        public string SaveTime
        {
            // Times are stored exactly as received; any date parsing, with its format and time
            // zone handling, happens outside this class.
            get { return m_strSaveTime; }
            set { m_strSaveTime = value; }
        }
        /// <summary>
        /// 変更日時
        /// </summary>
        [XmlElement("modified_time")]
        public string ModifiedTime
        {
            // Kept as text like SaveTime, so comparing two times needs parsing first.
            get { return m_strModifiedTime; }
            set { m_strModifiedTime = value; }
        }
        /// <summary>
        /// ファイルサイズ
        /// </summary>
        [XmlElement("file_size")]
        public string FileSize
        {
            // A string rather than a number, so a size beyond int range is still held without
            // overflow; callers that need arithmetic parse it themselves.
            get { return m_strFileSize; }
            set { m_strFileSize = value; }
        }
        /// <summary>
        /// 拡張子
        /// </summary>
        [XmlElement("extension")]
        public string Extension
        {
            // Extension text is stored exactly as sent; whether it carries a leading dot depends
            // on the reply, not on this class.
            get { return m_strExtension; }
            set { m_strExtension = value; }
        }
        /// <summary>
        /// サムネイルURL
        /// </summary>
        [XmlElement("thumb_url")]
        public string ThumbUrl
        {
            // Stored and printed unchanged; nothing in this class builds or alters the URL.
            get { return m_strThumbUrl; }
            set { m_strThumbUrl = value; }
        }
        /// <summary>
        /// プレビューURL
        /// </summary>
        [XmlElement("preview_url")]
        public string PreviewUrl
        {
            get { return m_strPreviewUrl; }
            set { m_strPreviewUrl = value; }
        }
        /// <summary>
        /// 共有状態
        /// </summary>
        [XmlElement("share_status")]
        public string ShareStatus
        {
            // Share and exclusion states are opaque strings to this class; their values are not
            // interpreted anywhere in it.
            get { return m_strShareStatus; }
            set { m_strShareStatus = value; }
        }
        /// <summary>
        /// 排他状態
        /// </summary>
        [XmlElement("exclusion")]
        public string Exclusion
        {
            get { return m_strExclusion; }
            set { m_strExclusion = value; }
        }
        /// <summary>
        /// ファイルの自動削除
        /// </summary>
        [XmlElement("auto_delete")]
        public string AutoDelete
        {
            // AutoDelete and the auto-delete fields that follow are independent strings; nothing
            // here keeps them consistent with one another.
            get { return m_strAutoDelete; }
            set { m_strAutoDelete = value; }
        }
        /// <summary>
        /// Officeサポートファイル情報
        /// </summary>
        [XmlElement("office_support_file")]
        public string OfficeSupportFile
        {
            get { return m_strOfficeSupportFile; }
            set { m_strOfficeSupportFile = value; }
        }
        /// <summary>
        /// プレビューサポートファイル情報
        /// </summary>
        [XmlElement("preview_support_file")]
        public string PreviewSupportFile
        {
            get { return m_strPreviewSupportFile; }
            set { m_strPreviewSupportFile = value; }
        }
        /// <summary>
        /// 自動削除可否
        /// </summary>
        [XmlElement("auto_delete_propriety")]
        public string AutoDeletePropriety
        {
            // The element name auto_delete_propriety must match the reply's spelling exactly for
            // this value to be read.
            get { return m_strAutoDeletePropriety; }
            set { m_strAutoDeletePropriety = value; }
        }
        /// <summary>
        /// 自動削除予定日
        /// </summary>
        [XmlElement("auto_delete_date")]
        public string AutoDeleteDate
        {
            // Text like the other dates; an absent element leaves null, which ToString prints as
            // an empty tag pair.
            get { return m_strAutoDeleteDate; }
            set { m_strAutoDeleteDate = value; }
        }
        /// <summary>
        /// 自動削除状態
        /// </summary>
        [XmlElement("auto_delete_state")]
        public string AutoDeleteState
        {
            get { return m_strAutoDeleteState; }
            set { m_strAutoDeleteState = value; }
        }

        /// <summary>
        /// タグ
        /// </summary>
        [XmlElement("tags")]
        public CSecuritybackupFileInfoFileTags Tags
        {
            // Null when the reply has no tags element; ToString checks for that before appending
            // the nested listing.
            get { return m_Tags; }
            set { m_Tags = value; }
        }
        /// <summary>
        /// 世代
        /// </summary>
        [XmlElement("generations")]
        public CSecuritybackupFileInfoFileGenerations Generations
        {
            // Same optional handling as Tags; when present, its count attribute and generation
            // list come from the nested generations element.
            get { return m_Generations; }
            set { m_Generations = value; }
        }
        /// <summary>
        /// EXIF情報
        /// </summary>
        [XmlElement("exif")]
        public CExif Exif
        {
            // Nested element mapped to CExif by XmlSerializer; its own ToString supplies the text
            // this class appends.
            get { return m_Exif; }
            set { m_Exif = value; }
        }
        /// <summary>
        /// プレビュー情報
        /// </summary>
        [XmlElement("preview")]
        public CSecuritybackupFileInfoFilePreview Preview
        {
            // Null when no preview element exists; otherwise it holds the base64 attribute and the
            // element text.
            get { return m_Preview; }
            set { m_Preview = value; }
        }
        #endregion

        #region others
        public override string ToString()
        {
            // The null start works because string concatenation with += treats null as empty.
            String strResult = null;

            strResult += "<file>\n";

            // String.Format writes a null argument as empty text, so a missing field appears as an
            // empty pair, for example <account_id></account_id>.
            strResult += String.Format("<account_id>{0}</account_id>\n", m_strAccountId);
            strResult += String.Format("<file_id>{0}</file_id>\n", m_strFileId);
            strResult += String.Format("<file_path>{0}</file_path>\n", m_strFilePath);
            strResult += String.Format("<file_id_path>{0}</file_id_path>\n", m_strFileIdPath);
            strResult += String.Format("<file_path_with_nickname>{0}</file_path_with_nickname>\n", m_strFilePathWithNickname);
            strResult += String.Format("<file_type>{0}</file_type>\n", m_strFileType);
            strResult += String.Format("<parent_file_type>{0}</parent_file_type>\n", m_strParentFileType);
            strResult += String.Format("<storage_sub_folder>{0}</storage_sub_folder>\n", m_strStorageSubFolder);
            strResult += String.Format("<storage_folder>{0}</storage_folder>\n", m_strStorageFolder);
            strResult += String.Format("<folder_flg>{0}</folder_flg>\n", m_strFolderFlg);
            strResult += String.Format("<file_name>{0}</file_name>\n", m_strFileName);
            strResult += String.Format("<save_time>{0}</save_time>\n", m_strSaveTime);
            strResult += String.Format("<modified_time>{0}</modified_time>\n", m_strModifiedTime);
            strResult += String.Format("<file_size>{0}</file_size>\n", m_strFileSize);
            strResult += String.Format("<extension>{0}</extension>\n", m_strExtension);
            strResult += String.Format("<thumb_url>{0}</thumb_url>\n", m_strThumbUrl);
            strResult += String.Format("<preview_url>{0}</preview_url>\n", m_strPreviewUrl);
            strResult += String.Format("<share_status>{0}</share_status>\n", m_strShareStatus);
            strResult += String.Format("<exclusion>{0}</exclusion>\n", m_strExclusion);
            strResult += String.Format("<auto_delete>{0}</auto_delete>\n", m_strAutoDelete);
            strResult += String.Format("<office_support_file>{0}</office_support_file>\n", m_strOfficeSupportFile);
            strResult += String.Format("<preview_support_file>{0}</preview_support_file>\n", m_strPreviewSupportFile);
            strResult += String.Format("<auto_delete_propriety>{0}</auto_delete_propriety>\n", m_strAutoDeletePropriety);
            strResult += String.Format("<auto_delete_date>{0}</auto_delete_date>\n", m_strAutoDeleteDate);
            strResult += String.Format("<auto_delete_state>{0}</auto_delete_state>\n", m_strAutoDeleteState);

            // Nested objects are appended only when present and always in this order: tags,
            // generations, EXIF, preview, whatever their order in the reply.
            CSecuritybackupFileInfoFileTags Tags = m_Tags;
            if (Tags != null)
            {
                strResult += Tags.ToString();
            }
            CSecuritybackupFileInfoFileGenerations Generations = m_Generations;
            if (Generations != null)
            {
                strResult += Generations.ToString();
            }
            CExif Exif = m_Exif;
            if (Exif != null)
            {
                strResult += Exif.ToString();
            }

            CSecuritybackupFileInfoFilePreview Preview = m_Preview;
            if (Preview != null)
            {
                strResult += Preview.ToString();
            }

            // Closes the listing opened by the first line; tags, generations and preview each
            // contribute their own opening and closing lines in between.
            strResult += "</file>\n";

            // Returns text even when every field is null: the two file lines around 25 empty
            // scalar pairs and no nested sections.
            return strResult;
        }
        #endregion
    }
}
