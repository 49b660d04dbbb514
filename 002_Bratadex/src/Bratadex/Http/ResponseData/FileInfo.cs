/*
 * Describes the nested response for a single file so that XmlSerializer can fill it. CFileInfoRoot
 * holds one CFileInfoFile, which carries the file's scalar fields as raw strings plus optional
 * tags, generations, exif and preview sub-objects. Tags and generations carry a count attribute
 * and collect their items from repeated tag and generation elements. Each class's ToString
 * rebuilds an XML-like text of its own part and calls its children's ToString, so the root call
 * produces the whole tree from the top down. No value is parsed or checked, and absent elements
 * simply stay null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
	//受け取ったXMLを格納するクラスです。
	[XmlRoot("response")]
    public class CFileInfoRoot
    {
        #region メンバ変数
        /// <summary>
        /// Stays null when the response has no file element, and ToString below depends on it being
        /// set.
        /// </summary>
        private CFileInfoFile m_File;		//子要素のファイルタグを格納する変数
	    #endregion

	    #region プロパティ
	    //子要素のファイルタグにアクセスするためのプロパティ
	    [XmlElement("file")]
	    public CFileInfoFile File
	    {
		    get { return this.m_File; }
		    set { this.m_File = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    // Starting from null is fine because C# string concatenation treats a null operand as
		    // an empty string, so the first += yields just the opening tag.
		    String strResult = null;
		    strResult += "<response>\n";
		    // Throws NullReferenceException if no file element was deserialized. Inside the file,
		    // the tags, generations, exif and preview blocks are written only when they are
		    // present.
		    strResult += m_File.ToString();
		    strResult += "</response>\n";
		
		    return strResult;
	    }
	    #endregion
    }


	//受け取ったXMLを格納するクラスです。
	public class CFileInfoFile
    {
	    #region メンバ変数
	    /// <summary>
	    /// Every scalar field keeps the element's raw text with no type conversion, so numbers,
	    /// flags, times and sizes reach callers as strings. Any element missing from the response
	    /// leaves its field null.
	    /// </summary>
	    private String m_strFileId;					//「file_id」の情報を格納する変数
	    private String m_strFilePath;					//「file_path」の情報を格納する変数
	    private String m_strFileIdPath;					//「file_id_path」の情報を格納する変数
	    private String m_strFileType;					//「file_type」の情報を格納する変数
	    private String m_strParentFileType;				//「parent_file_type」の情報を格納する変数
	    private String m_strStorageSubFolder;			//「storage_sub_folder」の情報を格納する変数
	    private String m_strStorageFolder;				//「storage_folder」の情報を格納する変数
	    private String m_strFolderFlg;					//「folder_flg」の情報を格納する変数
	    private String m_strFileName;					//「file_name」の情報を格納する変数
	    private String m_strSaveTime;					//「save_time」の情報を格納する変数
	    private String m_strModifiedTime;				//「modified_time」の情報を格納する変数
	    private String m_strFileSize;					//「file_size」の情報を格納する変数
	    private String m_strExtension;					//「extension」の情報を格納する変数
	    private String m_strThumbUrl;					//「thumb_url」の情報を格納する変数
	    private String m_strPreviewUrl;					//「preview_url」の情報を格納する変数
	    private String m_strShareStatus;				//「share_status」の情報を格納する変数
	    private String m_strAttachment;					//「attachment」の情報を格納する変数
	    private String m_strExclusion;					//「exclusion」の情報を格納する変数
	    private String m_strViewOnly;					//「view_only」の情報を格納する変数
	    private String m_strAutoDelete;					//「auto_delete」の情報を格納する変数
	    private String m_strOfficeSupportFile;			//「office_support_file」の情報を格納する変数
	    private String m_strPreviewSupportFile;			//「preview_support_file」の情報を格納する変数
	    private String m_strFilePlacementLimit;			//「file_placement_limit」の情報を格納する変数
	    private String m_strAutoDeletePropriety;		//「auto_delete_propriety」の情報を格納する変数
	    private String m_strAutoDeleteDate;				//「auto_delete_date」の情報を格納する変数
	    private String m_strAutoDeleteState;			//「auto_delete_state」の情報を格納する変数
	    private String m_strSyncConfiguration;			//「sync_configuration」の情報を格納する変数
	    /// <summary>
	    /// The object-valued fields from here on map to optional nested elements and remain null
	    /// when those elements are absent, which ToString checks before formatting them.
	    /// </summary>
	    private CFileInfoFileTags m_Tags;		//子要素のタグスタグを格納する変数
	    private CFileInfoFileGenerations m_Generations;	//子要素のジェネレーションタグを格納する変数
	    private CExif m_Exif;							//Exifタグを格納する変数
	    private CFileInfoFilePreview m_Preview;			//プレビュータグを格納する変数
	    #endregion

	    #region プロパティ
	    //「file_id」のデータにアクセスするためのプロパティ
	    [XmlElement("file_id")]
	    public String FileId
	    {
		    // Each XmlElement name must match the response element exactly, since XmlSerializer
		    // matches names case-sensitively and ignores unknown elements. A mismatched name
		    // therefore leaves the field null without any error.
		    get { return this.m_strFileId; }
		    set { this.m_strFileId = value; }
	    }

	    //「file_path」のデータにアクセスするためのプロパティ
	    [XmlElement("file_path")]
	    public String FilePath
	    {
		    get { return this.m_strFilePath; }
		    set { this.m_strFilePath = value; }
	    }

	    //「file_id_path」のデータにアクセスするためのプロパティ
	    [XmlElement("file_id_path")]
	    public String FileIdPath
	    {
		    get { return this.m_strFileIdPath; }
		    set { this.m_strFileIdPath = value; }
	    }

	    //「file_type」のデータにアクセスするためのプロパティ
	    [XmlElement("file_type")]
	    public String FileType
	    {
		    get { return this.m_strFileType; }
		    set { this.m_strFileType = value; }
	    }

	    //「parent_file_type」のデータにアクセスするためのプロパティ
	    [XmlElement("parent_file_type")]
	    public String ParentFileType
	    {
		    get { return this.m_strParentFileType; }
            set { this.m_strParentFileType = value; }
	    }

	    //「storage_sub_folder」のデータにアクセスするためのプロパティ
	    [XmlElement("storage_sub_folder")]
	    public String StorageSubFolder
	    {
		    get { return this.m_strStorageSubFolder; }
		    set { this.m_strStorageSubFolder = value; }
	    }

	    //「storage_folder」のデータにアクセスするためのプロパティ
	    [XmlElement("storage_folder")]
	    public String StorageFolder
	    {
		    get { return this.m_strStorageFolder; }
		    set { this.m_strStorageFolder = value; }
	    }

	    //「folder_flg」のデータにアクセスするためのプロパティ
	    [XmlElement("folder_flg")]
	    public String FolderFlg
	    {
		    get { return this.m_strFolderFlg; }
		    set { this.m_strFolderFlg = value; }
	    }

	    //「file_name」のデータにアクセスするためのプロパティ
	    [XmlElement("file_name")]
	    public String FileName
	    {
		    get { return this.m_strFileName; }
		    set { this.m_strFileName = value; }
	    }

	    //「save_time」のデータにアクセスするためのプロパティ
	    [XmlElement("save_time")]
	    public String SaveTime
	    {
		    get { return this.m_strSaveTime; }
		    set { this.m_strSaveTime = value; }
	    }

	    //「modified_time」のデータにアクセスするためのプロパティ
	    [XmlElement("modified_time")]
	    public String ModifiedTime
	    {
		    get { return this.m_strModifiedTime; }
		    set { this.m_strModifiedTime = value; }
	    }

	    //「file_size」のデータにアクセスするためのプロパティ
	    [XmlElement("file_size")]
	    public String FileSize
	    {
		    get { return this.m_strFileSize; }
		    set { this.m_strFileSize = value; }
	    }

	    //「extension」のデータにアクセスするためのプロパティ
	    [XmlElement("extension")]
	    public String Extension
	    {
		    get { return this.m_strExtension; }
		    set { this.m_strExtension = value; }
	    }

	    //「thumb_url」のデータにアクセスするためのプロパティ
	    [XmlElement("thumb_url")]
	    public String ThumbUrl
	    {
		    get { return this.m_strThumbUrl; }
		    set { this.m_strThumbUrl = value; }
	    }

	    //「preview_url」のデータにアクセスするためのプロパティ
	    [XmlElement("preview_url")]
	    public String PreviewUrl
	    {
		    get { return this.m_strPreviewUrl; }
		    set { this.m_strPreviewUrl = value; }
	    }

	    //「share_status」のデータにアクセスするためのプロパティ
	    [XmlElement("share_status")]
	    public String ShareStatus
	    {
		    get { return this.m_strShareStatus; }
		    set { this.m_strShareStatus = value; }
	    }

	    //「attachment」のデータにアクセスするためのプロパティ
	    [XmlElement("attachment")]
	    public String Attachment
	    {
		    get { return this.m_strAttachment; }
		    set { this.m_strAttachment = value; }
	    }

	    //「exclusion」のデータにアクセスするためのプロパティ
	    [XmlElement("exclusion")]
	    public String Exclusion
	    {
		    get { return this.m_strExclusion; }
		    set { this.m_strExclusion = value; }
	    }

	    //「view_only」のデータにアクセスするためのプロパティ
	    [XmlElement("view_only")]
	    public String ViewOnly
	    {
		    get { return this.m_strViewOnly; }
		    set { this.m_strViewOnly = value; }
	    }

	    //「auto_delete」のデータにアクセスするためのプロパティ
	    [XmlElement("auto_delete")]
	    public String AutoDelete
	    {
		    get { return this.m_strAutoDelete; }
		    set { this.m_strAutoDelete = value; }
	    }

	    //「office_support_file」のデータにアクセスするためのプロパティ
	    [XmlElement("office_support_file")]
	    public String OfficeSupportFile
	    {
		    get { return this.m_strOfficeSupportFile; }
		    set { this.m_strOfficeSupportFile = value; }
	    }

	    //「preview_support_file」のデータにアクセスするためのプロパティ
	    [XmlElement("preview_support_file")]
	    public String PreviewSupportFile
	    {
		    get { return this.m_strPreviewSupportFile; }
		    set { this.m_strPreviewSupportFile = value; }
	    }

	    //「file_placement_limit」のデータにアクセスするためのプロパティ
	    [XmlElement("file_placement_limit")]
	    public String FilePlacementLimit
	    {
		    get { return this.m_strFilePlacementLimit; }
		    set { this.m_strFilePlacementLimit = value; }
	    }

	    //「auto_delete_propriety」のデータにアクセスするためのプロパティ
	    [XmlElement("auto_delete_propriety")]
	    public String AutoDeletePropriety
	    {
		    // The element name auto_delete_propriety is bound exactly as spelled here, so changing
		    // the spelling would stop the value from being read.
		    get { return this.m_strAutoDeletePropriety; }
		    set { this.m_strAutoDeletePropriety = value; }
	    }

	    //「auto_delete_date」のデータにアクセスするためのプロパティ
	    [XmlElement("auto_delete_date")]
	    public String AutoDeleteDate
	    {
		    get { return this.m_strAutoDeleteDate; }
		    set { this.m_strAutoDeleteDate = value; }
	    }

	    //「auto_delete_state」のデータにアクセスするためのプロパティ
	    [XmlElement("auto_delete_state")]
	    public String AutoDeleteState
	    {
		    get { return this.m_strAutoDeleteState; }
		    set { this.m_strAutoDeleteState = value; }
	    }

	    //「sync_configuration」のデータにアクセスするためのプロパティ
	    [XmlElement("sync_configuration")]
	    public String SyncConfiguration
	    {
		    get { return this.m_strSyncConfiguration; }
		    set { this.m_strSyncConfiguration = value; }
	    }

	    //子要素のタグスタグにアクセスするためのプロパティ
	    [XmlElement("tags")]
	    public CFileInfoFileTags Tags
	    {
		    // Bound to a single tags element; its repeated tag children are collected inside
		    // CFileInfoFileTags rather than here.
		    get { return this.m_Tags; }
		    set { this.m_Tags = value; }
	    }

	    //子要素のジェネレーションタグにアクセスするためのプロパティ
	    [XmlElement("generations")]
	    public CFileInfoFileGenerations Generations
	    {
		    get { return this.m_Generations; }
		    set { this.m_Generations = value; }
	    }

	    //Exifタグにアクセスするためのプロパティ
	    [XmlElement("exif")]
	    public CExif Exif
	    {
		    get { return this.m_Exif; }
		    set { this.m_Exif = value; }
	    }

	    //プレビュータグにアクセスするためのプロパティ
	    [XmlElement("preview")]
	    public CFileInfoFilePreview Preview
	    {
		    // Receives the preview element, whose base64 attribute and text body
		    // CFileInfoFilePreview splits into two properties.
		    get { return this.m_Preview; }
		    set { this.m_Preview = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		    strResult += "<file>\n";
		    // String.Format writes a null argument as an empty string, so a missing file_id gives
		    // <file_id></file_id> rather than an error.
		    strResult += String.Format("<file_id>{0}</file_id>\n", m_strFileId);
		    strResult += String.Format("<file_path>{0}</file_path>\n", m_strFilePath);
		    strResult += String.Format("<file_id_path>{0}</file_id_path>\n", m_strFileIdPath);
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
		    strResult += String.Format("<attachment>{0}</attachment>\n", m_strAttachment);
		    strResult += String.Format("<exclusion>{0}</exclusion>\n", m_strExclusion);
		    strResult += String.Format("<view_only>{0}</view_only>\n", m_strViewOnly);
		    strResult += String.Format("<auto_delete>{0}</auto_delete>\n", m_strAutoDelete);
		    strResult += String.Format("<office_support_file>{0}</office_support_file>\n", m_strOfficeSupportFile);
		    strResult += String.Format("<preview_support_file>{0}</preview_support_file>\n", m_strPreviewSupportFile);
		    strResult += String.Format("<file_placement_limit>{0}</file_placement_limit>\n", m_strFilePlacementLimit);
		    strResult += String.Format("<auto_delete_propriety>{0}</auto_delete_propriety>\n", m_strAutoDeletePropriety);
		    strResult += String.Format("<auto_delete_date>{0}</auto_delete_date>\n", m_strAutoDeleteDate);
		    strResult += String.Format("<auto_delete_state>{0}</auto_delete_state>\n", m_strAutoDeleteState);
		    // Scalar fields are written in this fixed order, whatever order the elements had in
		    // the received XML.
		    strResult += String.Format("<sync_configuration>{0}</sync_configuration>\n", m_strSyncConfiguration);

            // Each optional child is copied to a local and checked for null. A response without
            // tags, generations, exif or preview therefore omits that block instead of throwing.
            CFileInfoFileTags tempTags = m_Tags;
            if (tempTags != null)
            {
                strResult += tempTags.ToString();
            }

            CFileInfoFileGenerations tempGenerations = m_Generations;
            if (tempGenerations != null)
            {
                strResult += tempGenerations.ToString();
            }

            CExif tempExif = m_Exif;
            if (tempExif != null)
            {
                // The exif block is whatever CExif's own ToString returns, inserted unchanged.
                strResult += tempExif.ToString();
            }

            CFileInfoFilePreview tempPreview = m_Preview;
            if (tempPreview != null)
            {
                strResult += tempPreview.ToString();
            }
		    strResult += "</file>\n";

		    return strResult;
	    }
	    #endregion
    }

	//受け取ったXMLを格納するクラスです。
	public class CFileInfoFileTags
    {
        #region メンバ変数
        /// <summary>
        /// Holds the count attribute text verbatim; it is neither parsed nor compared with the
        /// number of tag elements actually received.
        /// </summary>
        private String m_strCount;					//属性の格納用の変数
        /// <summary>
        /// Filled from tag elements that sit directly under tags, because XmlElement on a List
        /// binds repeated elements with no extra wrapper. The list keeps document order.
        /// </summary>
        private List<CFileInfoFileTag> m_lstTag;	//子要素のタグタグを格納する変数
	    #endregion

	    #region プロパティ
	    //属性にアクセスするためのプロパティ
	    [XmlAttribute ("count")]
	    public String Count
	    {
		    get { return this.m_strCount; }
		    set { this.m_strCount = value; }
	    }

	    //子要素のタグタグにアクセスするためのプロパティ
	    [XmlElement("tag")]
	    public List<CFileInfoFileTag> Tag
	    {
		    get { return this.m_lstTag; }
		    set { this.m_lstTag = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		
		    // With count "2" and tags a and b, the result is the line <tags count = "2">, then
		    // <tag>, <tag_name>a</tag_name>, </tag>, the same three lines for b, and finally
		    // </tags>. The attribute is written with spaces around the equals sign.
		    strResult += String.Format("<tags count = \"{0}\">\n", m_strCount);

		    // The loop reads m_lstTag directly, so a list must have been assigned.
		    for(int i = 0; i < m_lstTag.Count; i++)
		    {
			    CFileInfoFileTag tempTag = this.m_lstTag[i];
			    // Each tag adds its own three-line block, so the output grows by three lines per
			    // list entry.
			    strResult += tempTag.ToString();
		    }

		    strResult += "</tags>\n";
		
		    return strResult;
	    }
	    #endregion
    }

    //受け取ったXMLを格納するクラスです。
	public class CFileInfoFileTag
    {
        #region メンバ変数
        /// <summary>
        /// Holds the text of tag_name; if that element is absent it stays null and prints as an
        /// empty tag pair.
        /// </summary>
        private String m_strTagName;	//タグ名を格納する変数
	    #endregion

	    #region プロパティ
	    //「tag_name」のデータにアクセスするためのプロパティ
	    [XmlElement("tag_name")]
	    public String TagName
	    {
		    get { return this.m_strTagName; }
		    set { this.m_strTagName = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
        {
            String strResult = null;
            strResult += "<tag>\n";
            strResult += String.Format("<tag_name>{0}</tag_name>\n", m_strTagName);
            strResult += "</tag>\n";

            return strResult;
        }
        #endregion
    }

    //受け取ったXMLを格納するクラスです。
	public class CFileInfoFileGenerations
    {
        #region メンバ変数
        /// <summary>
        /// Holds the count attribute text, kept unparsed like the one on tags.
        /// </summary>
        private String m_strCount;						    //属性の格納用の変数
        /// <summary>
        /// Each generation element under generations becomes one entry, in document order.
        /// </summary>
        private List<CFileInfoFileGeneration> m_lstGeneration;	//子要素のジェネレーションタグを格納する変数
	    #endregion

	    #region プロパティ
	    //属性にアクセスするためのプロパティ
	    [XmlAttribute ("count")]
	    public String Count
	    {
		    get { return this.m_strCount; }
		    set { this.m_strCount = value; }
	    }

	    //子要素のジェネレーションタグにアクセスするためのプロパティ
	    [XmlElement("generation")]
	    public List<CFileInfoFileGeneration> Generation
	    {
		    get { return this.m_lstGeneration; }
		    set { this.m_lstGeneration = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		
		    // Uses the same layout as the tags block: an opening line carrying the count as
		    // received, one block per generation, then the closing line.
		    strResult += String.Format("<generations count = \"{0}\">\n", m_strCount);

		    // Requires m_lstGeneration to hold a list, because it is read without a null check.
		    for(int i = 0; i < m_lstGeneration.Count; i++)
		    {
			    CFileInfoFileGeneration tempGeneration = this.m_lstGeneration[i];
			    strResult += tempGeneration.ToString();
		    }

		    strResult += "</generations>\n";
		
		    return strResult;
	    }
	    #endregion
    }

    //受け取ったXMLを格納するクラスです。
	public class CFileInfoFileGeneration
    {
        #region メンバ変数
        /// <summary>
        /// All three generation values stay strings, so target_date is not parsed as a date and
        /// file_size is not parsed as a number.
        /// </summary>
        private String m_strTargetDate;			//「target_date」の情報を格納する変数
        private String m_strGenerationNumber;	//「generation_number」の情報を格納する変数
        private String m_strFileSize;			//「file_size」の情報を格納する変数
	    #endregion

	    #region プロパティ
	    //「target_date」のデータにアクセスするためのプロパティ
	    [XmlElement("target_date")]
	    public String TargetDate
	    {
		    get { return this.m_strTargetDate; }
		    set { this.m_strTargetDate = value; }
	    }

	    //「generation_number」のデータにアクセスするためのプロパティ
	    [XmlElement("generation_number")]
	    public String GenerationNumber
	    {
		    get { return this.m_strGenerationNumber; }
		    set { this.m_strGenerationNumber = value; }
	    }

	    //「file_size」のデータにアクセスするためのプロパティ
	    [XmlElement("file_size")]
	    public String FileSize
	    {
            get { return this.m_strFileSize; }
		    set { this.m_strFileSize = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    // For target_date "x", generation_number "1" and file_size "10", this yields five
		    // lines: <generation>, <target_date>x</target_date>,
		    // <generation_number>1</generation_number>, <file_size>10</file_size> and
		    // </generation>.
		    String strResult = null;
		    strResult += "<generation>\n";
		    strResult += String.Format("<target_date>{0}</target_date>\n", m_strTargetDate);
		    strResult += String.Format("<generation_number>{0}</generation_number>\n", m_strGenerationNumber);
		    strResult += String.Format("<file_size>{0}</file_size>\n", m_strFileSize);
		    strResult += "</generation>\n";

		    return strResult;
	    }
	    #endregion
    }

    //受け取ったXMLを格納するクラスです。
	public class CFileInfoFilePreview
    {
        #region メンバ変数
        /// <summary>
        /// Keeps the base64 attribute as its raw string, unlike CMyNumberPreviewImagePagePreview,
        /// which reads it as bool.
        /// </summary>
        private String m_strBase64;		//属性の格納用の変数
        /// <summary>
        /// [XmlText] puts the element's character content here, so the preview body is read as one
        /// string and never decoded.
        /// </summary>
        private String m_strData;		//Text形式の格納用の変数
	    #endregion

	    #region プロパティ
	    //属性にアクセスするためのプロパティ
	    [XmlAttribute ("base64")]
	    public String Base64
	    {
		    get { return this.m_strBase64; }
		    set { this.m_strBase64 = value; }
	    }

	    //Text形式にアクセスするためのプロパティ
	    [XmlText]
	    public String Data
	    {
		    get { return this.m_strData; }
		    set { this.m_strData = value; }
	    }
	    #endregion

	    #region メソッド
	    //テキストボックスにレスポンスを表示させるメソッド
	    public override string ToString()
	    {
		    String strResult = null;
		
		    strResult += String.Format("<preview base64 = \"{0}\">\n", m_strBase64);
		    strResult += m_strData;
		    // Data sits on its own line. For base64 "1" and body "abc" the output is <preview
		    // base64 = "1">, abc and </preview> on three lines, and a null body leaves the middle
		    // line empty.
		    strResult += "\n</preview>\n";
		
		    return strResult;
	    }
	    #endregion
    }
}
