/*
 * Maps XML responses onto plain objects for System.Xml.Serialization.XmlSerializer and turns them
 * back into readable text. CFileRoot and CFileSearchRoot are the two types whose root element is
 * response: the first holds one file element as CFileFile, with optional tags, generations and
 * exif children, and the second holds a folders list and a files list. Each element or attribute
 * name is bound to a public property backed by a private field, so the serializer fills objects
 * through the setters and leaves absent elements at their defaults: null for strings and objects,
 * 0 for numbers. Every ToString appends to a string that starts as null and calls the children's
 * ToString in document order; the file classes write XML-like tags, while the folder-list and
 * search classes write "name: value" lines.
 */
using System.Collections.Generic;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// One file entry without an XmlRoot, so it is read only as a nested element of whatever type
    /// contains it. Several fields share element names with CFileFile but not their types:
    /// attachment, office_support_file and preview_support_file are int here and string there.
    /// </summary>
    public class CFileFolderListFile
    {
        private string m_strFileId;

        [System.Xml.Serialization.XmlElement("file_id")]
        public string FileId { get { return m_strFileId; } set { m_strFileId = value; } }

        private string m_strFilePath;

        [System.Xml.Serialization.XmlElement("file_path")]
        public string FilePath { get { return m_strFilePath; } set { m_strFilePath = value; } }

        private string m_strFileIdPath;

        [System.Xml.Serialization.XmlElement("file_id_path")]
        public string FileIdPath { get { return m_strFileIdPath; } set { m_strFileIdPath = value; } }

        private string m_strFileType;

        [System.Xml.Serialization.XmlElement("file_type")]
        public string FileType { get { return m_strFileType; } set { m_strFileType = value; } }

        private string m_strParentFileType;

        [System.Xml.Serialization.XmlElement("parent_file_type")]
        public string ParentFileType { get { return m_strParentFileType; } set { m_strParentFileType = value; } }

        private string m_strStorageSubFolder;

        [System.Xml.Serialization.XmlElement("storage_sub_folder")]
        public string StorageSubFolder { get { return m_strStorageSubFolder; } set { m_strStorageSubFolder = value; } }

        private string m_strStorageFolder;

        [System.Xml.Serialization.XmlElement("storage_folder")]
        public string StorageFolder { get { return m_strStorageFolder; } set { m_strStorageFolder = value; } }

        private string m_strFileName;

        [System.Xml.Serialization.XmlElement("file_name")]
        public string FileName { get { return m_strFileName; } set { m_strFileName = value; } }

        private string m_strSaveTime;

        [System.Xml.Serialization.XmlElement("save_time")]
        public string SaveTime { get { return m_strSaveTime; } set { m_strSaveTime = value; } }

        private string m_strModifiedTime;

        [System.Xml.Serialization.XmlElement("modified_time")]
        public string ModifiedTime { get { return m_strModifiedTime; } set { m_strModifiedTime = value; } }

        /// <summary>
        /// Read with the serializer's culture-invariant number rules, so "1024.5" parses the same
        /// on any machine. A missing file_size element leaves 0, but an empty one cannot be read as
        /// decimal and makes the whole deserialization fail.
        /// </summary>
        private decimal m_nFileSize;

        [System.Xml.Serialization.XmlElement("file_size")]
        public decimal FileSize { get { return m_nFileSize; } set { m_nFileSize = value; } }

        private string m_strExtension;

        [System.Xml.Serialization.XmlElement("extension")]
        public string Extension { get { return m_strExtension; } set { m_strExtension = value; } }

        private string m_strThumbUrl;

        [System.Xml.Serialization.XmlElement("thumb_url")]
        public string ThumbUrl { get { return m_strThumbUrl; } set { m_strThumbUrl = value; } }

        private string m_strPreviewUrl;

        [System.Xml.Serialization.XmlElement("preview_url")]
        public string PreviewUrl { get { return m_strPreviewUrl; } set { m_strPreviewUrl = value; } }

        private int m_nShareStatus;

        [System.Xml.Serialization.XmlElement("share_status")]
        public int ShareStatus { get { return m_nShareStatus; } set { m_nShareStatus = value; } }

        /// <summary>
        /// Typed int here, while CFileFile maps the same attachment element to a string. A
        /// non-numeric value therefore fails deserialization of this class but is kept as text in
        /// CFileFile.
        /// </summary>
        private int m_nAttachment;

        [System.Xml.Serialization.XmlElement("attachment")]
        public int Attachment { get { return m_nAttachment; } set { m_nAttachment = value; } }

        private int m_nExclusion;

        [System.Xml.Serialization.XmlElement("exclusion")]
        public int Exclusion { get { return m_nExclusion; } set { m_nExclusion = value; } }

        private int m_nViewOnly;

        [System.Xml.Serialization.XmlElement("view_only")]
        public int ViewOnly { get { return m_nViewOnly; } set { m_nViewOnly = value; } }

        private string m_strAutoDelete;

        [System.Xml.Serialization.XmlElement("auto_delete")]
        public string AutoDelete { get { return m_strAutoDelete; } set { m_strAutoDelete = value; } }

        /// <summary>
        /// Typed int, as is preview_support_file below, so an empty element fails to parse;
        /// CFileFile reads both as strings.
        /// </summary>
        private int m_nOfficeSupportFile;

        [System.Xml.Serialization.XmlElement("office_support_file")]
        public int OfficeSupportFile { get { return m_nOfficeSupportFile; } set { m_nOfficeSupportFile = value; } }

        private int m_nPreviewSupportFile;

        [System.Xml.Serialization.XmlElement("preview_support_file")]
        public int PreviewSupportFile { get { return m_nPreviewSupportFile; } set { m_nPreviewSupportFile = value; } }

        private int m_nAutoDeletePropriety;

        [System.Xml.Serialization.XmlElement("auto_delete_propriety")]
        public int AutoDeletePropriety { get { return m_nAutoDeletePropriety; } set { m_nAutoDeletePropriety = value; } }

        /// <summary>
        /// Writes one "name: value" line per field, in declaration order, under a "file:" heading.
        /// Labels use the XML element names, not the property names. A null string gives an empty
        /// value, e.g. FileName null yields "file_name: \n", and an unset number prints 0.
        /// </summary>
        public override string ToString()
        {
            // Starting from null works because string concatenation treats null as empty, so the
            // first append yields just "file:\n".
            string strResult = null;

            strResult += "file:\n";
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
            // Formatted with the current culture, unlike the invariant parse. So 1234.5 prints as
            // "1234,5" where the comma is the decimal separator. A scale read from XML is kept, so
            // "10.00" prints "10.00".
            strResult += string.Format("file_size: {0}\n", m_nFileSize);
            strResult += string.Format("extension: {0}\n", m_strExtension);
            strResult += string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strResult += string.Format("preview_url: {0}\n", m_strPreviewUrl);
            strResult += string.Format("share_status: {0}\n", m_nShareStatus);
            strResult += string.Format("attachment: {0}\n", m_nAttachment);
            strResult += string.Format("exclusion: {0}\n", m_nExclusion);
            strResult += string.Format("view_only: {0}\n", m_nViewOnly);
            strResult += string.Format("auto_delete: {0}\n", m_strAutoDelete);
            strResult += string.Format("office_support_file: {0}\n", m_nOfficeSupportFile);
            strResult += string.Format("preview_support_file: {0}\n", m_nPreviewSupportFile);
            strResult += string.Format("auto_delete_propriety: {0}\n", m_nAutoDeletePropriety);

            return strResult;
        }


    }
    /// <summary>
    /// The serializer matches on the root element name response. CFileSearchRoot uses the same
    /// name, so the element alone does not tell the two apart; the type the caller deserializes
    /// with decides which children are read. Other child elements are skipped by XmlSerializer by
    /// default.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("response")]
    public class CFileRoot
    {
        private CFileFile m_File;

        [System.Xml.Serialization.XmlElement("file")]
        public CFileFile File { get { return m_File; } set { m_File = value; } }

        /// <summary>
        /// Wraps the file block in &lt;response&gt; lines. m_File is dereferenced without a check,
        /// so File must be set: a response with no file element leaves it null, and this call then
        /// throws NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            string strResult = null;

            strResult = strResult + "<response>\n";
            strResult = strResult + m_File.ToString();
            strResult = strResult + "</response>\n";

            return strResult;
        }


    }
    /// <summary>
    /// The single file element of CFileRoot. Beyond the fields CFileFolderListFile has, it carries
    /// folder_flg, the placement, auto-delete date and state, and sync fields, plus three optional
    /// child objects. Those children stay null when their elements are absent.
    /// </summary>
    public class CFileFile
    {
        private string m_strFileId;

        [System.Xml.Serialization.XmlElement("file_id")]
        public string FileId { get { return m_strFileId; } set { m_strFileId = value; } }

        private string m_strFilePath;

        [System.Xml.Serialization.XmlElement("file_path")]
        public string FilePath { get { return m_strFilePath; } set { m_strFilePath = value; } }

        private string m_strFileIdPath;

        [System.Xml.Serialization.XmlElement("file_id_path")]
        public string FileIdPath { get { return m_strFileIdPath; } set { m_strFileIdPath = value; } }

        private string m_strFileType;

        [System.Xml.Serialization.XmlElement("file_type")]
        public string FileType { get { return m_strFileType; } set { m_strFileType = value; } }

        private string m_strParentFileType;

        [System.Xml.Serialization.XmlElement("parent_file_type")]
        public string ParentFileType { get { return m_strParentFileType; } set { m_strParentFileType = value; } }

        private string m_strStorageSubFolder;

        [System.Xml.Serialization.XmlElement("storage_sub_folder")]
        public string StorageSubFolder { get { return m_strStorageSubFolder; } set { m_strStorageSubFolder = value; } }

        private string m_strStorageFolder;

        [System.Xml.Serialization.XmlElement("storage_folder")]
        public string StorageFolder { get { return m_strStorageFolder; } set { m_strStorageFolder = value; } }

        private int m_nFolderFlg;

        [System.Xml.Serialization.XmlElement("folder_flg")]
        public int FolderFlg { get { return m_nFolderFlg; } set { m_nFolderFlg = value; } }

        private string m_strFileName;

        [System.Xml.Serialization.XmlElement("file_name")]
        public string FileName { get { return m_strFileName; } set { m_strFileName = value; } }

        private string m_strSaveTime;

        [System.Xml.Serialization.XmlElement("save_time")]
        public string SaveTime { get { return m_strSaveTime; } set { m_strSaveTime = value; } }

        private string m_strModifiedTime;

        [System.Xml.Serialization.XmlElement("modified_time")]
        public string ModifiedTime { get { return m_strModifiedTime; } set { m_strModifiedTime = value; } }

        /// <summary>
        /// Decimal, as in CFileFolderListFile, whereas each CFileFileGeneration keeps its own
        /// file_size as a string.
        /// </summary>
        private decimal m_nFileSize;

        [System.Xml.Serialization.XmlElement("file_size")]
        public decimal FileSize { get { return m_nFileSize; } set { m_nFileSize = value; } }

        private string m_strExtension;

        [System.Xml.Serialization.XmlElement("extension")]
        public string Extension { get { return m_strExtension; } set { m_strExtension = value; } }

        private string m_strThumbUrl;

        [System.Xml.Serialization.XmlElement("thumb_url")]
        public string ThumbUrl { get { return m_strThumbUrl; } set { m_strThumbUrl = value; } }

        private string m_strPreviewUrl;

        [System.Xml.Serialization.XmlElement("preview_url")]
        public string PreviewUrl { get { return m_strPreviewUrl; } set { m_strPreviewUrl = value; } }

        private int m_nShareStatus;

        [System.Xml.Serialization.XmlElement("share_status")]
        public int ShareStatus { get { return m_nShareStatus; } set { m_nShareStatus = value; } }

        /// <summary>
        /// String here, so any attachment text, including an empty element, is kept as read instead
        /// of failing as the int version in the other classes would.
        /// </summary>
        private string m_strAttachment;

        [System.Xml.Serialization.XmlElement("attachment")]
        public string Attachment { get { return m_strAttachment; } set { m_strAttachment = value; } }

        private int m_nExclusion;

        [System.Xml.Serialization.XmlElement("exclusion")]
        public int Exclusion { get { return m_nExclusion; } set { m_nExclusion = value; } }

        private int m_nViewOnly;

        [System.Xml.Serialization.XmlElement("view_only")]
        public int ViewOnly { get { return m_nViewOnly; } set { m_nViewOnly = value; } }

        private string m_strAutoDelete;

        [System.Xml.Serialization.XmlElement("auto_delete")]
        public string AutoDelete { get { return m_strAutoDelete; } set { m_strAutoDelete = value; } }

        /// <summary>
        /// String here, unlike the int fields of the same element name in CFileFolderListFile. This
        /// one and preview_support_file print exactly the text received.
        /// </summary>
        private string m_strOfficeSupportFile;

        [System.Xml.Serialization.XmlElement("office_support_file")]
        public string OfficeSupportFile { get { return m_strOfficeSupportFile; } set { m_strOfficeSupportFile = value; } }

        private string m_strPreviewSupportFile;

        [System.Xml.Serialization.XmlElement("preview_support_file")]
        public string PreviewSupportFile { get { return m_strPreviewSupportFile; } set { m_strPreviewSupportFile = value; } }

        private string m_strFilePlacementLimit;

        [System.Xml.Serialization.XmlElement("file_placement_limit")]
        public string FilePlacementLimit { get { return m_strFilePlacementLimit; } set { m_strFilePlacementLimit = value; } }

        private int m_nAutoDeletePropriety;

        [System.Xml.Serialization.XmlElement("auto_delete_propriety")]
        public int AutoDeletePropriety { get { return m_nAutoDeletePropriety; } set { m_nAutoDeletePropriety = value; } }

        private string m_strAutoDeleteDate;

        [System.Xml.Serialization.XmlElement("auto_delete_date")]
        public string AutoDeleteDate { get { return m_strAutoDeleteDate; } set { m_strAutoDeleteDate = value; } }

        private string m_strAutoDeleteState;

        [System.Xml.Serialization.XmlElement("auto_delete_state")]
        public string AutoDeleteState { get { return m_strAutoDeleteState; } set { m_strAutoDeleteState = value; } }

        private string m_strSyncConfiguration;

        [System.Xml.Serialization.XmlElement("sync_configuration")]
        public string SyncConfiguration { get { return m_strSyncConfiguration; } set { m_strSyncConfiguration = value; } }

        /// <summary>
        /// Null when the response has no tags element, and ToString then skips it. When present,
        /// CFileFileTags.ToString still needs its Tag list to be non-null.
        /// </summary>
        private CFileFileTags m_Tags;

        [System.Xml.Serialization.XmlElement("tags")]
        public CFileFileTags Tags { get { return m_Tags; } set { m_Tags = value; } }

        private CFileFileGenerations m_Generations;

        [System.Xml.Serialization.XmlElement("generations")]
        public CFileFileGenerations Generations { get { return m_Generations; } set { m_Generations = value; } }

        /// <summary>
        /// Filled from the exif element. Only its ToString is used here, after tags and
        /// generations.
        /// </summary>
        private CExif m_Exif;

        [System.Xml.Serialization.XmlElement("exif")]
        public CExif Exif { get { return m_Exif; } set { m_Exif = value; } }

        /// <summary>
        /// Produces one tagged line per scalar element in property order, then appends tags,
        /// generations and exif in that order when each is present. Values sit between the tags
        /// exactly as stored, with no escaping. A file name such as "a&lt;b" therefore appears
        /// literally, and the result may not parse back as XML.
        /// </summary>
        public override string ToString()
        {
            string strResult = null;

            strResult = strResult + "<file>\n";
            strResult = strResult + string.Format("<file_id>{0}</file_id>\n", m_strFileId);
            strResult = strResult + string.Format("<file_path>{0}</file_path>\n", m_strFilePath);
            strResult = strResult + string.Format("<file_id_path>{0}</file_id_path>\n", m_strFileIdPath);
            strResult = strResult + string.Format("<file_type>{0}</file_type>\n", m_strFileType);
            strResult = strResult + string.Format("<parent_file_type>{0}</parent_file_type>\n", m_strParentFileType);
            strResult = strResult + string.Format("<storage_sub_folder>{0}</storage_sub_folder>\n", m_strStorageSubFolder);
            strResult = strResult + string.Format("<storage_folder>{0}</storage_folder>\n", m_strStorageFolder);
            strResult = strResult + string.Format("<folder_flg>{0}</folder_flg>\n", m_nFolderFlg);
            strResult = strResult + string.Format("<file_name>{0}</file_name>\n", m_strFileName);
            strResult = strResult + string.Format("<save_time>{0}</save_time>\n", m_strSaveTime);
            strResult = strResult + string.Format("<modified_time>{0}</modified_time>\n", m_strModifiedTime);
            strResult = strResult + string.Format("<file_size>{0}</file_size>\n", m_nFileSize);
            strResult = strResult + string.Format("<extension>{0}</extension>\n", m_strExtension);
            strResult = strResult + string.Format("<thumb_url>{0}</thumb_url>\n", m_strThumbUrl);
            strResult = strResult + string.Format("<preview_url>{0}</preview_url>\n", m_strPreviewUrl);
            strResult = strResult + string.Format("<share_status>{0}</share_status>\n", m_nShareStatus);
            strResult = strResult + string.Format("<attachment>{0}</attachment>\n", m_strAttachment);
            strResult = strResult + string.Format("<exclusion>{0}</exclusion>\n", m_nExclusion);
            strResult = strResult + string.Format("<view_only>{0}</view_only>\n", m_nViewOnly);
            strResult = strResult + string.Format("<auto_delete>{0}</auto_delete>\n", m_strAutoDelete);
            strResult = strResult + string.Format("<office_support_file>{0}</office_support_file>\n", m_strOfficeSupportFile);
            strResult = strResult + string.Format("<preview_support_file>{0}</preview_support_file>\n", m_strPreviewSupportFile);
            strResult = strResult + string.Format("<file_placement_limit>{0}</file_placement_limit>\n", m_strFilePlacementLimit);
            strResult = strResult + string.Format("<auto_delete_propriety>{0}</auto_delete_propriety>\n", m_nAutoDeletePropriety);
            strResult = strResult + string.Format("<auto_delete_date>{0}</auto_delete_date>\n", m_strAutoDeleteDate);
            strResult = strResult + string.Format("<auto_delete_state>{0}</auto_delete_state>\n", m_strAutoDeleteState);
            strResult = strResult + string.Format("<sync_configuration>{0}</sync_configuration>\n", m_strSyncConfiguration);

            // Each child is read once into a local and checked for null, so an absent optional
            // element adds nothing rather than an empty wrapper or an exception.
            CFileFileTags tags = m_Tags;

            if (tags != null)
            {
                strResult = strResult + tags.ToString();
            }

            CFileFileGenerations generations = m_Generations;

            if (generations != null)
            {
                strResult = strResult + generations.ToString();
            }

            CExif exif = m_Exif;

            if (exif != null)
            {
                strResult = strResult + exif.ToString();
            }

            strResult = strResult + "</file>\n";

            return strResult;
        }


    }
    /// <summary>
    /// The tags wrapper: count comes from an XML attribute and the tag elements fill a list.
    /// Nothing ties the two, so Count can differ from Tag.Count.
    /// </summary>
    public class CFileFileTags
    {
        private decimal m_nCount;

        [System.Xml.Serialization.XmlAttribute("count")]
        public decimal Count { get { return m_nCount; } set { m_nCount = value; } }

        private List<CFileFileTag> m_lstTag;

        [System.Xml.Serialization.XmlElement("tag")]
        public List<CFileFileTag> Tag { get { return m_lstTag; } set { m_lstTag = value; } }

        /// <summary>
        /// Prints the count attribute as read, then each tag's block in list order, then the
        /// closing line. For example, count 2 with two tags gives "&lt;tags count = \"2\"&gt;\n",
        /// two &lt;tag&gt; blocks and "&lt;/tags&gt;\n". m_lstTag is indexed directly, so a null
        /// list throws.
        /// </summary>
        public override string ToString()
        {
            string strResult = null;

            strResult = strResult + string.Format("<tags count = \"{0}\">\n", m_nCount);

            // The bound comes from the list, not from m_nCount, so the number of blocks printed
            // equals the number of parsed tag elements even when the attribute says otherwise.
            for (int nIndex = 0; nIndex < m_lstTag.Count; nIndex++)
            {
                CFileFileTag tag = m_lstTag[nIndex];

                strResult = strResult + tag.ToString();
            }

            strResult = strResult + "</tags>\n";

            return strResult;
        }


    }
    /// <summary>
    /// One tag element holding a single tag_name string.
    /// </summary>
    public class CFileFileTag
    {
        private string m_strTagName;

        [System.Xml.Serialization.XmlElement("tag_name")]
        public string TagName { get { return m_strTagName; } set { m_strTagName = value; } }

        /// <summary>
        /// Three lines: the opening tag, tag_name with its value (empty when null), and the closing
        /// tag.
        /// </summary>
        public override string ToString()
        {
            string strResult = null;

            strResult += "<tag>\n";
            strResult += string.Format("<tag_name>{0}</tag_name>\n", m_strTagName);
            strResult += "</tag>\n";

            return strResult;
        }


    }
    /// <summary>
    /// Same shape as CFileFileTags: a count attribute, read separately, next to a list of
    /// generation elements.
    /// </summary>
    public class CFileFileGenerations
    {
        private decimal m_nCount;

        [System.Xml.Serialization.XmlAttribute("count")]
        public decimal Count { get { return m_nCount; } set { m_nCount = value; } }

        private List<CFileFileGeneration> m_lstGeneration;

        [System.Xml.Serialization.XmlElement("generation")]
        public List<CFileFileGeneration> Generation { get { return m_lstGeneration; } set { m_lstGeneration = value; } }

        /// <summary>
        /// Mirrors CFileFileTags.ToString: the attribute count first, then one block per list
        /// entry, then the closing line. A null generation list throws at the loop.
        /// </summary>
        public override string ToString()
        {
            string strResult = null;

            strResult = strResult + string.Format("<generations count = \"{0}\">\n", m_nCount);

            // Iterates the list's own length, so the printed blocks match the parsed generation
            // elements rather than the count attribute.
            for (int nIndex = 0; nIndex < m_lstGeneration.Count; nIndex++)
            {
                CFileFileGeneration generation = m_lstGeneration[nIndex];

                strResult = strResult + generation.ToString();
            }

            strResult = strResult + "</generations>\n";

            return strResult;
        }


    }
    /// <summary>
    /// One generation entry; all three values are kept as strings, so none of them can fail numeric
    /// parsing.
    /// </summary>
    public class CFileFileGeneration
    {
        private string m_strTargetDate;

        [System.Xml.Serialization.XmlElement("target_date")]
        public string TargetDate { get { return m_strTargetDate; } set { m_strTargetDate = value; } }

        private string m_strGenerationNumber;

        [System.Xml.Serialization.XmlElement("generation_number")]
        public string GenerationNumber { get { return m_strGenerationNumber; } set { m_strGenerationNumber = value; } }

        /// <summary>
        /// A string here, unlike the decimal file_size of CFileFile, so the text is printed
        /// unchanged with no culture formatting.
        /// </summary>
        private string m_strFileSize;

        [System.Xml.Serialization.XmlElement("file_size")]
        public string FileSize { get { return m_strFileSize; } set { m_strFileSize = value; } }

        /// <summary>
        /// Writes target_date, generation_number and file_size inside a &lt;generation&gt; block,
        /// with an empty value for each null field.
        /// </summary>
        public override string ToString()
        {
            string strResult = null;

            strResult = strResult + "<generation>\n";
            strResult = strResult + string.Format("<target_date>{0}</target_date>\n", m_strTargetDate);
            strResult = strResult + string.Format("<generation_number>{0}</generation_number>\n", m_strGenerationNumber);
            strResult = strResult + string.Format("<file_size>{0}</file_size>\n", m_strFileSize);
            strResult = strResult + "</generation>\n";

            return strResult;
        }


    }
    /// <summary>
    /// Search result root. Folders and Files are each null when their element is missing; ToString
    /// tolerates this, but the nested ToString methods need non-null lists.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("response")]
    public class CFileSearchRoot
    {
        /// <summary>
        /// Holds the folders element and its count attribute; see CFileSearchFolders for the list
        /// rules.
        /// </summary>
        private CFileSearchFolders m_Folders;

        [System.Xml.Serialization.XmlElement("folders")]
        public CFileSearchFolders Folders { get { return m_Folders; } set { m_Folders = value; } }

        private CFileSearchFiles m_Files;

        [System.Xml.Serialization.XmlElement("files")]
        public CFileSearchFiles Files { get { return m_Files; } set { m_Files = value; } }

        /// <summary>
        /// A missing Folders or Files prints only its label. The nested ToString methods print their
        /// own heading as well, so with two folders the text begins
        /// "response:\nfolders:\nfolders:\ncount: 2\n".
        /// </summary>
        public override string ToString()
        {
            string strResult = null;

            strResult += "response:\n";
            strResult += string.Format("folders:\n{0}", m_Folders);
            strResult += string.Format("files:\n{0}", m_Files);

            return strResult;
        }


    }
    /// <summary>
    /// Folder list of a search response: a count attribute read separately from the folder
    /// elements, so the two may disagree.
    /// </summary>
    public class CFileSearchFolders
    {
        private decimal m_nCount;

        [System.Xml.Serialization.XmlAttribute("count")]
        public decimal Count { get { return m_nCount; } set { m_nCount = value; } }

        private List<CFileSearchFolder> m_lstFolder;

        [System.Xml.Serialization.XmlElement("folder")]
        public List<CFileSearchFolder> Folder { get { return m_lstFolder; } set { m_lstFolder = value; } }

        /// <summary>
        /// Prints a heading, the attribute count, then each folder's lines in list order. There is
        /// no closing marker, so in CFileSearchRoot the files section follows directly. m_lstFolder
        /// must be non-null or the loop throws.
        /// </summary>
        public override string ToString()
        {
            string strResult = null;

            strResult += "folders:\n";
            strResult += string.Format("count: {0}\n", m_nCount);

            // Loops over the parsed list, not the count, so count 3 with two folder elements
            // prints "count: 3" followed by two blocks.
            for (int nIndex = 0; nIndex < m_lstFolder.Count; nIndex++)
            {
                CFileSearchFolder folder = m_lstFolder[nIndex];

                strResult += folder.ToString();
            }

            return strResult;
        }


    }
    /// <summary>
    /// File list of a search response, with the same count-versus-list separation as
    /// CFileSearchFolders.
    /// </summary>
    public class CFileSearchFiles
    {
        private decimal m_nCount;

        [System.Xml.Serialization.XmlAttribute("count")]
        public decimal Count { get { return m_nCount; } set { m_nCount = value; } }

        private List<CFileSearchFile> m_lstFile;

        [System.Xml.Serialization.XmlElement("file")]
        public List<CFileSearchFile> File { get { return m_lstFile; } set { m_lstFile = value; } }

        /// <summary>
        /// Same layout as CFileSearchFolders.ToString: heading, attribute count, then each
        /// CFileSearchFile's own text in list order. A null list throws at the loop.
        /// </summary>
        public override string ToString()
        {
            string strResult = null;

            strResult += "files:\n";
            strResult += string.Format("count: {0}\n", m_nCount);

            for (int nIndex = 0; nIndex < m_lstFile.Count; nIndex++)
            {
                CFileSearchFile file = m_lstFile[nIndex];

                strResult += file.ToString();
            }

            return strResult;
        }


    }
    /// <summary>
    /// One folder hit. It has folder_name instead of file_name and no size, extension, preview or
    /// exclusion fields. Attachment is an int here, so an empty attachment element fails to parse.
    /// </summary>
    public class CFileSearchFolder
    {
        private string m_strFileId;

        [System.Xml.Serialization.XmlElement("file_id")]
        public string FileId { get { return m_strFileId; } set { m_strFileId = value; } }

        private string m_strFilePath;

        [System.Xml.Serialization.XmlElement("file_path")]
        public string FilePath { get { return m_strFilePath; } set { m_strFilePath = value; } }

        private string m_strFileIdPath;

        [System.Xml.Serialization.XmlElement("file_id_path")]
        public string FileIdPath { get { return m_strFileIdPath; } set { m_strFileIdPath = value; } }

        private string m_strFileType;

        [System.Xml.Serialization.XmlElement("file_type")]
        public string FileType { get { return m_strFileType; } set { m_strFileType = value; } }

        private string m_strParentFileType;

        [System.Xml.Serialization.XmlElement("parent_file_type")]
        public string ParentFileType { get { return m_strParentFileType; } set { m_strParentFileType = value; } }

        private string m_strStorageSubFolder;

        [System.Xml.Serialization.XmlElement("storage_sub_folder")]
        public string StorageSubFolder { get { return m_strStorageSubFolder; } set { m_strStorageSubFolder = value; } }

        private string m_strStorageFolder;

        [System.Xml.Serialization.XmlElement("storage_folder")]
        public string StorageFolder { get { return m_strStorageFolder; } set { m_strStorageFolder = value; } }

        private string m_strFolderName;

        [System.Xml.Serialization.XmlElement("folder_name")]
        public string FolderName { get { return m_strFolderName; } set { m_strFolderName = value; } }

        private string m_strSaveTime;

        [System.Xml.Serialization.XmlElement("save_time")]
        public string SaveTime { get { return m_strSaveTime; } set { m_strSaveTime = value; } }

        private string m_strThumbUrl;

        [System.Xml.Serialization.XmlElement("thumb_url")]
        public string ThumbUrl { get { return m_strThumbUrl; } set { m_strThumbUrl = value; } }

        /// <summary>
        /// An absent share_status element leaves 0, which prints the same as a received 0; the
        /// printed text cannot tell the two apart.
        /// </summary>
        private int m_nShareStatus;

        [System.Xml.Serialization.XmlElement("share_status")]
        public int ShareStatus { get { return m_nShareStatus; } set { m_nShareStatus = value; } }

        private int m_nAttachment;

        [System.Xml.Serialization.XmlElement("attachment")]
        public int Attachment { get { return m_nAttachment; } set { m_nAttachment = value; } }

        private int m_nViewOnly;

        [System.Xml.Serialization.XmlElement("view_only")]
        public int ViewOnly { get { return m_nViewOnly; } set { m_nViewOnly = value; } }

        private string m_strAutoDelete;

        [System.Xml.Serialization.XmlElement("auto_delete")]
        public string AutoDelete { get { return m_strAutoDelete; } set { m_strAutoDelete = value; } }

        private string m_strFilePlacementLimit;

        [System.Xml.Serialization.XmlElement("file_placement_limit")]
        public string FilePlacementLimit { get { return m_strFilePlacementLimit; } set { m_strFilePlacementLimit = value; } }

        private int m_nAutoDeletePropriety;

        [System.Xml.Serialization.XmlElement("auto_delete_propriety")]
        public int AutoDeletePropriety { get { return m_nAutoDeletePropriety; } set { m_nAutoDeletePropriety = value; } }

        private string m_strAutoDeleteDate;

        [System.Xml.Serialization.XmlElement("auto_delete_date")]
        public string AutoDeleteDate { get { return m_strAutoDeleteDate; } set { m_strAutoDeleteDate = value; } }

        private string m_strAutoDeleteState;

        [System.Xml.Serialization.XmlElement("auto_delete_state")]
        public string AutoDeleteState { get { return m_strAutoDeleteState; } set { m_strAutoDeleteState = value; } }

        private string m_strSyncConfiguration;

        [System.Xml.Serialization.XmlElement("sync_configuration")]
        public string SyncConfiguration { get { return m_strSyncConfiguration; } set { m_strSyncConfiguration = value; } }

        /// <summary>
        /// Writes "name: value" lines under a "folder:" heading, in declaration order, using the
        /// XML element names. Null strings print as empty values, e.g. "folder_name: \n".
        /// </summary>
        public override string ToString()
        {
            string strResult = null;

            strResult += "folder:\n";
            strResult += string.Format("file_id: {0}\n", m_strFileId);
            strResult += string.Format("file_path: {0}\n", m_strFilePath);
            strResult += string.Format("file_id_path: {0}\n", m_strFileIdPath);
            strResult += string.Format("file_type: {0}\n", m_strFileType);
            strResult += string.Format("parent_file_type: {0}\n", m_strParentFileType);
            strResult += string.Format("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strResult += string.Format("storage_folder: {0}\n", m_strStorageFolder);
            strResult += string.Format("folder_name: {0}\n", m_strFolderName);
            strResult += string.Format("save_time: {0}\n", m_strSaveTime);
            strResult += string.Format("thumb_url: {0}\n", m_strThumbUrl);
            strResult += string.Format("share_status: {0}\n", m_nShareStatus);
            strResult += string.Format("attachment: {0}\n", m_nAttachment);
            strResult += string.Format("view_only: {0}\n", m_nViewOnly);
            strResult += string.Format("auto_delete: {0}\n", m_strAutoDelete);
            strResult += string.Format("file_placement_limit: {0}\n", m_strFilePlacementLimit);
            strResult += string.Format("auto_delete_propriety: {0}\n", m_nAutoDeletePropriety);
            strResult += string.Format("auto_delete_date: {0}\n", m_strAutoDeleteDate);
            strResult += string.Format("auto_delete_state: {0}\n", m_strAutoDeleteState);
            strResult += string.Format("sync_configuration: {0}\n", m_strSyncConfiguration);

            return strResult;
        }


    }
}
