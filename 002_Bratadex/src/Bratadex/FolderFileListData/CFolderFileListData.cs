/*
 * Holds one file or folder entry of a folder/file list. It is filled from one of several server
 * response shapes, from a native FileData record read through unsafe pointers, or by hand. Each
 * constructor copies the fields its source has, sets the rest to empty strings or 0, and fixes the
 * entry kind to one of four type constants. The two search-result constructors instead pick the
 * security kind when StorageFolder is exactly "3". GetDefaultImageIndex later reads only the kind,
 * FileType and Extension to choose an index, so those three must be set before calling it; the
 * parameterless constructor plus ComposeRootFolder builds a root folder in two steps, and the
 * properties are plain unchecked get/set pairs.
 */
using System;

namespace Bratadex.FolderFileListData
{
    // ファイルフォルダのデータ
    public class CFolderFileListData
    {
        // ファイルフォルダのタイプ
        private const int FILE_FOLDER_TYPE_FOLDER = 1;            // フォルダ
        /// <summary>
        /// Kind values 1 and 3 are the folder kinds and send GetDefaultImageIndex into its folder
        /// branch; 2, 4 and any other number take its extension branch.
        /// </summary>
        private const int FILE_FOLDER_TYPE_FILE = 2;              // ファイル
        private const int FILE_FOLDER_TYPE_SECURITY_FOLDER = 3;   // セキュリティフォルダ内のフォルダ
        private const int FILE_FOLDER_TYPE_SECURITY_FILE = 4;     // セキュリティフォルダ内のファイル

        /// <summary>
        /// Every constructor that reads response or native data sets this to one of the four
        /// constants; the manual constructor and the FileFolderType setter store any int unchecked,
        /// and the parameterless constructor leaves it at 0.
        /// </summary>
        int     m_FileFolderType;       // ファイルフォルダのタイプ
        string  m_strAccountId;         // アカウントID（fletsメインユーザーなら0）
        string  m_strFileId;            // ファイル／フォルダID(未使用)
        string  m_strFilePath;          // ファイルパス
        string  m_strFileIdPath;        // ファイルパス(未使用)
        string  m_strFilePathWithNickname;  // フォルダパス（見やすいように、フォルダIDの付近にニックネームを表示してあします）
        /// <summary>
        /// GetDefaultImageIndex compares this with "1", "2", "3" and "d" for folders and with "9"
        /// for files; the pointer constructor always stores exactly one character here.
        /// </summary>
        string  m_strFileType;
        string  m_strParentFileType;
        string  m_strStorageSubFolder;
        /// <summary>
        /// The search-result constructors treat exactly "3" here as the security kind; the other
        /// constructors copy it without looking at it.
        /// </summary>
        string  m_strStorageFolder;
        /// <summary>
        /// Files put their file name here and folders their folder name, so this is the one name
        /// field filled for both kinds; the pointer constructor puts the same name in all three
        /// name fields.
        /// </summary>
        string  m_strName;              // ファイル名／フォルダ名
        string  m_strFileName;          // ファイル名
        string  m_strFolderName;        // フォルダ名
        string  m_strSaveTime;          // 保存時刻
        string  m_strModifiedTime;      // ファイル更新時刻
        /// <summary>
        /// Folders always get 0; the pointer constructor casts the native size to decimal.
        /// </summary>
        decimal m_nFileSize;            // ファイルサイズ
        string  m_strExtension;         // ファイル拡張子
        string  m_strThumbUrl;          // サムネイル取得用URL
        string  m_strPreviewUrl;        // プレビュー用URL
        string  m_strNickname;          // ニックネーム
        string  m_strLoginId;           // アカウントID
        string  m_strAutoDeleteDate;    // 自動削除日時
        int     m_lShareStatus;         // ファイル ／ フォルダの共有状態
        int     m_nAttachment;          // 添付可／不可
        /// <summary>
        /// The pointer constructor stores these int flags as 1 or 0 from Convert.ToBoolean; the
        /// response constructors copy the server values as they are or force 0.
        /// </summary>
        int     m_nExclusion;           // 排他制御中かどうか
        int     m_lViewOnly;            // ビューアのみかどうか
        string  m_strAutoDelete;        // 自動削除属性
        string  m_strAutoDeleteState;	// 自動削除タイマー
	    int     m_nOfficeSupportFile;	// Officeファイル
        int     m_nPreviewSupportFile;	// ファイルのプレビュー可／不可
        int     m_lAutoDeletePropriety;	// ファイル／フォルダに対する自動削除の設定可／権限
        int     m_lSelectFlg;           // 選択状態

        //
        // コンストラクタ
        //
        public CFolderFileListData(Bratadex.Http.ResponseData.CFileSearchFile xmlFile)
        {
            // File hit from a search response. A null argument leaves every field at its default
            // (null strings, 0 ints) without throwing. StorageFolder "3" gives the security file
            // kind; any other value, null included, gives the plain file kind, since
            // String.Compare with a null first argument returns a non-zero result. Account ID,
            // nickname path, nickname and login ID are set empty because this source carries none
            // of them.
            if (xmlFile != null)
            {
                if (String.Compare(xmlFile.StorageFolder, "3", false) == 0)
		    	    m_FileFolderType = FILE_FOLDER_TYPE_SECURITY_FILE;
                else
			        m_FileFolderType = FILE_FOLDER_TYPE_FILE;

                m_strAccountId = "";
                m_strFileId = xmlFile.FileId;
                m_strFilePath = xmlFile.FilePath;
                m_strFileIdPath = xmlFile.FileIdPath;
                m_strFilePathWithNickname = "";
                m_strFileType = xmlFile.FileType;
                m_strParentFileType = xmlFile.ParentFileType;
                m_strStorageSubFolder = xmlFile.StorageSubFolder;
                m_strStorageFolder = xmlFile.StorageFolder;
                m_strName = xmlFile.FileName;      // ファイル名はフォルダパスと結合して表示する
                m_strFileName = xmlFile.FileName;	// ファイル名
                m_strFolderName = "";	            // フォルダ名
                m_strSaveTime = xmlFile.SaveTime;	// 保存時刻
                m_strModifiedTime = xmlFile.ModifiedTime;	// ファイル更新時刻
                m_nFileSize = xmlFile.FileSize;	// ファイルサイズ
                m_strExtension = xmlFile.Extension;	// ファイル拡張子
                m_strThumbUrl = xmlFile.ThumbUrl;	// サムネイル取得用URL
                m_strNickname = "";	                // ニックネーム
                m_strLoginId = "";	                // ログインID
                m_strAutoDeleteDate = xmlFile.AutoDeleteDate;	// 自動削除日時
                m_strPreviewUrl = xmlFile.PreviewUrl;	        // プレビュー用URL
                m_lShareStatus = xmlFile.ShareStatus;	        // ファイル ／ フォルダの共有状態
                m_nAttachment = 0;	                            // 添付可／不可（UIOZ_FILESEARCHFILEは、添付情報を持っていないので「０（不可）」を設定しておきます）
                m_nExclusion = xmlFile.Exclusion;	            // 排他制御中かどうか
                m_lViewOnly = xmlFile.ViewOnly;	                // ビューアのみかどうか
                m_strAutoDelete = xmlFile.AutoDelete;	        // 自動削除属性
                m_strAutoDeleteState = xmlFile.AutoDeleteState;	// 自動削除タイマー
                m_nOfficeSupportFile = xmlFile.OfficeSupportFile; // Officeファイル
                m_nPreviewSupportFile = xmlFile.PreviewSupportFile;	// ファイルのプレビュー可／不可
                m_lAutoDeletePropriety = xmlFile.AutoDeletePropriety;	// ファイル／フォルダに対する自動削除の設定可／権限
                m_lSelectFlg = 0;	                            // 選択状態
            }
        }

        public CFolderFileListData(Bratadex.Http.ResponseData.CFileSearchFolder xmlFolder)
        {
            // Folder hit from a search response, using the same "3" rule to choose between the
            // security folder kind and the plain folder kind. File-only fields (file name,
            // modified time, extension, preview URL, size) are blanked, exclusion and the
            // Office/preview flags are forced to 0, while the auto-delete date and timer state are
            // kept from the response.
            if (xmlFolder != null)
            {
                if (String.Compare(xmlFolder.StorageFolder, "3", false) == 0)
                    m_FileFolderType = FILE_FOLDER_TYPE_SECURITY_FOLDER;
                else
                    m_FileFolderType = FILE_FOLDER_TYPE_FOLDER;

                m_strAccountId = "";                            // アカウントID（fletsメインユーザーなら0）
                m_strFileId = xmlFolder.FileId;	                // ファイル／フォルダID(未使用)
                m_strFilePath = xmlFolder.FilePath;	            // ファイルパス
                m_strFileIdPath = xmlFolder.FileIdPath;	        // ファイルパス(未使用)
                m_strFilePathWithNickname = "";                 // フォルダパス（見やすいように、フォルダIDの付近にニックネームを表示してあります）
                m_strFileType = xmlFolder.FileType;
                m_strParentFileType = xmlFolder.ParentFileType;
                m_strStorageSubFolder = xmlFolder.StorageSubFolder; 
                m_strStorageFolder = xmlFolder.StorageFolder;
                m_strName = xmlFolder.FolderName;	            // ファイル名／フォルダ名
                m_strFileName = "";	                            // ファイル名
                m_strFolderName = xmlFolder.FolderName;	        // フォルダ名
                m_strSaveTime = xmlFolder.SaveTime;             // 保存時刻
                m_strModifiedTime = "";	                        // ファイル更新時刻
                m_nFileSize = 0;	                            // ファイルサイズ
                m_strExtension = "";                            // ファイル拡張子
                m_strThumbUrl = xmlFolder.ThumbUrl;	            // サムネイル取得用URL
                m_strPreviewUrl = "";                           // プレビュー用URL
                m_strNickname = "";	                            // ニックネーム
                m_strLoginId = "";	                            // ログインID
                m_strAutoDeleteDate = xmlFolder.AutoDeleteDate; // 自動削除日時
                m_lShareStatus = xmlFolder.ShareStatus;	        // ファイル ／ フォルダの共有状態
                m_nAttachment = 0;                              // 添付可／不可
                m_nExclusion = 0;                               // 排他制御中かどうか
                m_lViewOnly = xmlFolder.ViewOnly;	            // ビューアのみかどうか
                m_strAutoDelete = xmlFolder.AutoDelete;         // 自動削除属性
                m_strAutoDeleteState = xmlFolder.AutoDeleteState; // 自動削除タイマー
                m_nOfficeSupportFile = 0; 
                m_nPreviewSupportFile = 0;                      // ファイルのプレビュー可／不可
                m_lAutoDeletePropriety = xmlFolder.AutoDeletePropriety; // ファイル／フォルダに対する自動削除の設定可／権限
                m_lSelectFlg = 0;	                            // 選択状態
            }
        }

        public CFolderFileListData(Bratadex.Http.ResponseData.CSecurityFileFolderListFile xmlFile)
        {
            // File from a security folder listing: the kind is always the security file kind,
            // whatever StorageFolder holds. Unlike the search constructors it copies the account
            // ID and the path with nicknames, but forces ViewOnly to 0 and leaves nickname and
            // login ID empty.
            if (xmlFile != null)
            {
                m_FileFolderType = FILE_FOLDER_TYPE_SECURITY_FILE;

                m_strAccountId = xmlFile.AccountId;
                m_strFileId = xmlFile.FileId;	                // ファイル／フォルダID(未使用)
                m_strFilePath = xmlFile.FilePath;	            // ファイルパス
                m_strFileIdPath = xmlFile.FileIdPath;	        // ファイルパス(未使用)
                m_strFilePathWithNickname = xmlFile.FilePathWithNickname;  // フォルダパス（見やすいように、フォルダIDの付近にニックネームを表示してあります）
                m_strFileType = xmlFile.FileType;
                m_strParentFileType = xmlFile.ParentFileType;
                m_strStorageSubFolder = xmlFile.StorageSubFolder; 
                m_strStorageFolder = xmlFile.StorageFolder;
                m_strName = xmlFile.FileName;	                // ファイル名／フォルダ名
                m_strFileName = xmlFile.FileName;	            // ファイル名
                m_strFolderName = "";	                        // フォルダ名
                m_strSaveTime = xmlFile.SaveTime;	            // 保存時刻
                m_strModifiedTime = xmlFile.ModifiedTime;	    // ファイル更新時刻
                m_nFileSize = xmlFile.FileSize;	                // ファイルサイズ
                m_strExtension = xmlFile.Extension;	            // ファイル拡張子
                m_strThumbUrl = xmlFile.ThumbUrl;	            // サムネイル取得用URL
                m_strNickname = "";                             // ニックネーム
                m_strLoginId = "";	                            // ログインID
                m_strAutoDeleteDate = xmlFile.AutoDeleteDate;   // 自動削除日時
                m_strPreviewUrl = xmlFile.PreviewUrl;	        // プレビュー用URL
                m_lShareStatus = xmlFile.ShareStatus;	        // ファイル ／ フォルダの共有状態
                m_nAttachment = 0;                              // 添付可／不可
                m_nExclusion = xmlFile.Exclusion;               // 排他制御中かどうか
                m_lViewOnly = 0;                                // ビューアのみかどうか
                m_strAutoDelete = xmlFile.AutoDelete;           // 自動削除属性
                m_strAutoDeleteState = xmlFile.AutoDeleteState;	// 自動削除タイマー
                m_nOfficeSupportFile = xmlFile.OfficeSupportFile;	// Officeファイル
                m_nPreviewSupportFile = xmlFile.PreviewSupportFile;	// ファイルのプレビュー可／不可
                m_lAutoDeletePropriety = xmlFile.AutoDeletePropriety;	// ファイル／フォルダに対する自動削除の設定可／権限
                m_lSelectFlg = 0;	                            // 選択状態
            }
        }

        public CFolderFileListData(Bratadex.Http.ResponseData.CSecurityFileFolderListFolder xmlFolder)
        {
            // Folder from a security folder listing, always of the security folder kind. Among the
            // response-based constructors it alone copies Nickname and LoginId; ViewOnly,
            // exclusion and the Office/preview flags are 0 and the file-only fields are blanked.
            if (xmlFolder != null)
            {
                m_FileFolderType = FILE_FOLDER_TYPE_SECURITY_FOLDER;

                m_strAccountId = xmlFolder.AccountId;               // アカウントID（fletsメインユーザーなら0）
                m_strFileId = xmlFolder.FileId;	                    // ファイル／フォルダID(未使用)
                m_strFilePath = xmlFolder.FilePath;	                // ファイルパス
                m_strFileIdPath = xmlFolder.FileIdPath;	            // ファイルパス(未使用)
                m_strFilePathWithNickname = xmlFolder.FilePathWithNickname; // フォルダパス（見やすいように、フォルダIDの付近にニックネームを表示してあります）
                m_strFileType = xmlFolder.FileType;
                m_strParentFileType = xmlFolder.ParentFileType;
                m_strStorageSubFolder = xmlFolder.StorageSubFolder; 
                m_strStorageFolder = xmlFolder.StorageFolder;
                m_strName = xmlFolder.FolderName;	                // ファイル名／フォルダ名
                m_strFileName = "";	                                // ファイル名
                m_strFolderName = xmlFolder.FolderName;	            // フォルダ名
                m_strSaveTime = xmlFolder.SaveTime;	                // 保存時刻
                m_strModifiedTime = "";	                            // ファイル更新時刻
                m_nFileSize = 0;	                                // ファイルサイズ
                m_strExtension = "";	                            // ファイル拡張子
                m_strThumbUrl = xmlFolder.ThumbUrl;	                // サムネイル取得用URL
                m_strPreviewUrl = "";                               // プレビュー用URL
                m_strNickname = xmlFolder.Nickname;	                // ニックネーム
                m_strLoginId = xmlFolder.LoginId;	                // ログインID
                m_strAutoDeleteDate = xmlFolder.AutoDeleteDate;	    // 自動削除日時
                m_lShareStatus = xmlFolder.ShareStatus;	            // ファイル ／ フォルダの共有状態
                m_nAttachment = 0;	                                // 添付可／不可
                m_nExclusion = 0;                                   // 排他制御中かどうか
                m_lViewOnly = 0;                                    // ビューアのみかどうか
                m_strAutoDelete = xmlFolder.AutoDelete;	            // 自動削除属性
                m_strAutoDeleteState = xmlFolder.AutoDeleteState;	// 自動削除タイマー
                m_nOfficeSupportFile = 0;	                        // Officeファイル
                m_nPreviewSupportFile = 0;	                        // ファイルのプレビュー可／不可
                m_lAutoDeletePropriety = xmlFolder.AutoDeletePropriety;	// ファイル／フォルダに対する自動削除の設定可／権限
                m_lSelectFlg = 0;	                                // 選択状態
            }
        }

        public CFolderFileListData(Bratadex.Http.ResponseData.CFileFolderListFile xmlFile)
        {
            // File from a normal folder listing, always of the plain file kind. It is the only
            // constructor that copies an attachment flag from its input; every other one sets
            // Attachment to 0. The auto-delete date and timer state are left empty here, though
            // the auto-delete attribute itself is copied.
            if (xmlFile != null)
            {
                m_FileFolderType = FILE_FOLDER_TYPE_FILE;

                m_strAccountId = "";                                // アカウントID（fletsメインユーザーなら0）
                m_strFileId = xmlFile.FileId;	                    // ファイル／フォルダID(未使用)
                m_strFilePath = xmlFile.FilePath;                   // ファイルパス
                m_strFileIdPath = xmlFile.FileIdPath;	            // ファイルパス(未使用)
                m_strFilePathWithNickname = "";	                    // フォルダパス（見やすいように、フォルダIDの付近にニックネームを表示してあります）
                m_strFileType = xmlFile.FileType;
                m_strParentFileType = xmlFile.ParentFileType;
                m_strStorageSubFolder = xmlFile.StorageSubFolder; 
                m_strStorageFolder = xmlFile.StorageFolder;
                m_strName = xmlFile.FileName;	                    // ファイル名／フォルダ名
                m_strFileName = xmlFile.FileName;	                // ファイル名
                m_strFolderName = "";	                            // フォルダ名
                m_strSaveTime = xmlFile.SaveTime;	                // 保存時刻
                m_strModifiedTime = xmlFile.ModifiedTime;	        // ファイル更新時刻
                m_nFileSize = xmlFile.FileSize;	                    // ファイルサイズ
                m_strExtension = xmlFile.Extension;	                // ファイル拡張子
                m_strThumbUrl = xmlFile.ThumbUrl;	                // サムネイル取得用URL
                m_strNickname = "";                                 // ニックネーム
                m_strLoginId = "";	                                // ログインID
                m_strAutoDeleteDate = "";                           // 自動削除日時
                m_strPreviewUrl = xmlFile.PreviewUrl;	            // プレビュー用URL
                m_lShareStatus = xmlFile.ShareStatus;	            // ファイル ／ フォルダの共有状態
                m_nAttachment = xmlFile.Attachment;	                // 添付可／不可
                m_nExclusion = xmlFile.Exclusion;	                // 排他制御中かどうか
                m_lViewOnly = xmlFile.ViewOnly;	                    // ビューアのみかどうか
                m_strAutoDelete = xmlFile.AutoDelete;               // 自動削除属性
                m_strAutoDeleteState = "";                          // 自動削除タイマー
                m_nOfficeSupportFile = xmlFile.OfficeSupportFile;	// Officeファイル
                m_nPreviewSupportFile = xmlFile.PreviewSupportFile; // ファイルのプレビュー可／不可
                m_lAutoDeletePropriety = xmlFile.AutoDeletePropriety; // ファイル／フォルダに対する自動削除の設定可／権限
                m_lSelectFlg = 0;	                                // 選択状態
            }
        }

        public CFolderFileListData(Bratadex.Http.ResponseData.CFileFolderListFolder xmlFolder)
        {
            // Folder from a normal folder listing, always of the plain folder kind. It maps fields
            // the same way ComposeRootFolder does, and also resets the selection flag to 0.
            if (xmlFolder != null)
            {
                m_FileFolderType = FILE_FOLDER_TYPE_FOLDER;                         // ファイルフォルダのタイプ

                m_strAccountId = "";                                                // アカウントID（fletsメインユーザーなら0）
                m_strFileId = xmlFolder.FileId;	                                    // ファイル／フォルダID(未使用)
                m_strFilePath = xmlFolder.FilePath;                                 // ファイルパス
                m_strFileIdPath = xmlFolder.FileIdPath;	                            // ファイルパス(未使用)
                m_strFilePathWithNickname = "";	                                    // フォルダパス（見やすいように、フォルダIDの付近にニックネームを表示してあります）
                m_strFileType = xmlFolder.FileType;
                m_strParentFileType = xmlFolder.ParentFileType;
                m_strStorageSubFolder = xmlFolder.StorageSubFolder; 
                m_strStorageFolder = xmlFolder.StorageFolder;
                m_strName = xmlFolder.FolderName;	                                // ファイル名／フォルダ名
                m_strFileName = "";	                                                // ファイル名
                m_strFolderName = xmlFolder.FolderName;	                            // フォルダ名
                m_strSaveTime = xmlFolder.SaveTime;	                                // 保存時刻
                m_strModifiedTime = "";	                                            // ファイル更新時刻
                m_nFileSize = 0;	                                                // ファイルサイズ
                m_strExtension = "";	                                            // ファイル拡張子
                m_strThumbUrl = xmlFolder.ThumbUrl;	                                // サムネイル取得用URL
                m_strNickname = "";                                                 // ニックネーム
                m_strLoginId = "";	                                                // ログインID
                m_strAutoDeleteDate = "";                                           // 自動削除日時
                m_strPreviewUrl = "";                                               // プレビュー用URL
                m_lShareStatus = xmlFolder.ShareStatus;	                            // ファイル ／ フォルダの共有状態
                m_nAttachment = 0;	                                                // 添付可／不可
                m_nExclusion = 0;	                                                // 排他制御中かどうか
                m_lViewOnly = xmlFolder.ViewOnly;	                                // ビューアのみかどうか
                m_strAutoDelete = xmlFolder.AutoDelete;	                            // 自動削除属性
                m_strAutoDeleteState = "";	                                        // 自動削除タイマー
                m_nOfficeSupportFile = 0;	                                        // Officeファイル
                m_nPreviewSupportFile = 0;	                                        // ファイルのプレビュー可／不可
                m_lAutoDeletePropriety = xmlFolder.AutoDeletePropriety;	            // ファイル／フォルダに対する自動削除の設定可／権限
                m_lSelectFlg = 0;	                                                // 選択状態
            }
        }

        /// <summary>
        /// Builds an entry by hand: the kind is stored as given with no check against the four
        /// constants, strFolderName fills Name and FolderName, every other string is empty and
        /// every number 0. For example, kind 1 with file type "d" makes GetDefaultImageIndex return
        /// 4, while kind 2 returns -1 because the empty extension matches nothing in the table.
        /// </summary>
        public CFolderFileListData(int nFileFolderType, String strFileType, String strFolderName)
        {
            m_FileFolderType = nFileFolderType;         // ファイルフォルダのタイプ
            m_strAccountId = "";                        // アカウントID（fletsメインユーザーなら0）
            m_strFileId = "";                           // ファイル／フォルダID(未使用)
            m_strFilePath = "";                         // ファイルパス
            m_strFileIdPath = "";	                    // ファイルパス(未使用)
            m_strFilePathWithNickname = "";	            // フォルダパス（見やすいように、フォルダIDの付近にニックネームを表示してあります）
            m_strFileType = strFileType;
            m_strParentFileType = "";
            m_strStorageSubFolder = ""; 
            m_strStorageFolder = "";
            m_strName = strFolderName;	                // ファイル名／フォルダ名
            m_strFileName = "";	                        // ファイル名
            m_strFolderName = strFolderName;	        // フォルダ名
            m_strSaveTime = "";	                        // 保存時刻
            m_strModifiedTime = "";	                    // ファイル更新時刻
            m_nFileSize = 0;	                        // ファイルサイズ
            m_strExtension = "";	                    // ファイル拡張子
            m_strThumbUrl = "";	                        // サムネイル取得用URL
            m_strPreviewUrl = "";	                    // プレビュー用URL
            m_strNickname = "";	                        // ニックネーム
            m_strLoginId = "";	                        // ログインID
            m_strAutoDeleteDate = "";                   // 自動削除日時
            m_lShareStatus = 0;	                        // ファイル ／ フォルダの共有状態
            m_nAttachment = 0;	                        // 添付可／不可
            m_nExclusion = 0;	                        // 排他制御中かどうか
            m_lViewOnly = 0;	                        // ビューアのみかどうか
            m_strAutoDelete = "";	                    // 自動削除属性
            m_strAutoDeleteState = "";	                // 自動削除タイマー
            m_nOfficeSupportFile = 0;	                // Officeファイル
            m_nPreviewSupportFile = 0;	                // ファイルのプレビュー可／不可
            m_lAutoDeletePropriety = 0;                 // ファイル／フォルダに対する自動削除の設定可／権限
            m_lSelectFlg = 0;	                        // 選択状態
        }

        /// <summary>
        /// Copies a native FileData record through FileDataAccessor; a null pointer leaves all
        /// fields at their defaults. The kind is always set to the plain folder kind whatever the
        /// record holds, so GetDefaultImageIndex uses its folder branch for every entry built here.
        /// </summary>
        public unsafe CFolderFileListData(FileData* pFileData)
        {
            if (pFileData != null)
            {
                m_FileFolderType = FILE_FOLDER_TYPE_FOLDER;

                // The single-argument string constructor copies characters from the returned
                // pointer up to the first null character, so each accessor must return a
                // null-terminated buffer that stays valid during this call.
                m_strAccountId = new string(FileDataAccessor.GetAccountId(pFileData));
                m_strFileId = new string(FileDataAccessor.GetFileId(pFileData));
                m_strFilePath = new string(FileDataAccessor.GetFilePath(pFileData));
                m_strFileIdPath = new string(FileDataAccessor.GetFileIdPath(pFileData));
                m_strFilePathWithNickname = new string(FileDataAccessor.GetFilePathWithNickname(pFileData));
                // new string(c, 1) builds a one-character string from the single char the accessor
                // returns, so these four fields and the auto-delete timer state hold exactly one
                // character each.
                m_strFileType = new string(FileDataAccessor.GetFileType(pFileData), 1);
                m_strParentFileType = new string(FileDataAccessor.GetParentFileType(pFileData), 1);
                m_strStorageSubFolder = new string(FileDataAccessor.GetStorageSubFolder(pFileData), 1);
                m_strStorageFolder = new string(FileDataAccessor.GetStorageFolder(pFileData), 1);
                // The one name is shared by Name, FileName and FolderName, whereas the response
                // constructors leave one of the last two empty.
                String strName = new string(FileDataAccessor.GetName(pFileData));
                m_strName = strName;
                m_strFileName = strName;
                m_strFolderName = strName;
                m_strSaveTime = new string(FileDataAccessor.GetSaveTime(pFileData));
                m_strModifiedTime = new string(FileDataAccessor.GetModifiedTime(pFileData));
                m_nFileSize = (decimal)FileDataAccessor.GetFileSize(pFileData);
                m_strExtension = new string(FileDataAccessor.GetExtension(pFileData));
                m_strThumbUrl = new string(FileDataAccessor.GetThumbUrl(pFileData));
                m_strPreviewUrl = new string(FileDataAccessor.GetPreviewUrl(pFileData));
                m_strNickname = new string(FileDataAccessor.GetNickname(pFileData));
                m_strLoginId = new string(FileDataAccessor.GetLoginId(pFileData));
                m_strAutoDeleteDate = new string(FileDataAccessor.GetAutoDeleteDate(pFileData));
                // Share status is converted with Convert.ToInt32; the flags below become 1 when
                // Convert.ToBoolean gives true and 0 otherwise, and Attachment is always 0.
                m_lShareStatus = Convert.ToInt32(FileDataAccessor.GetShareStatus(pFileData));
                m_nAttachment = 0;
                m_nExclusion = Convert.ToBoolean(FileDataAccessor.GetExclusion(pFileData)) ? 1 : 0;
                m_lViewOnly = Convert.ToBoolean(FileDataAccessor.GetViewOnly(pFileData)) ? 1 : 0;
                // The auto-delete attribute is stored as the string "1" or "0" from the helper's
                // boolean result.
                m_strAutoDelete = Module1.isAutoDelete_FileData(pFileData) ? "1" : "0";
                m_strAutoDeleteState = new string(FileDataAccessor.GetAutoDeleteState(pFileData), 1);
                m_nOfficeSupportFile = Convert.ToBoolean(FileDataAccessor.GetOfficeSupportFile(pFileData)) ? 1 : 0;
                m_nPreviewSupportFile = Convert.ToBoolean(FileDataAccessor.GetPreviewSupportFile(pFileData)) ? 1 : 0;
                m_lAutoDeletePropriety = Convert.ToBoolean(FileDataAccessor.GetAutoDeletePropriety(pFileData)) ? 1 : 0;
                m_lSelectFlg = 0;
            }
        }

        /// <summary>
        /// Leaves every string null and every number 0, the kind included, so GetDefaultImageIndex
        /// on a bare instance takes the extension branch and returns -1; use ComposeRootFolder or
        /// the setters to fill it.
        /// </summary>
        public CFolderFileListData()
        {
        }

        //
        // ルートフォルダの生成専用
        // src:     xmlFolder       結果XMLから取得したフォルダ情報
        // dest:    なし
        // result:  true            成功、false 失敗
        public bool ComposeRootFolder(Bratadex.Http.ResponseData.CFileFolderListFolder xmlFolder)
        {
            // Returns false and changes nothing when the folder is null. Otherwise it overwrites
            // the fields with the same mapping as the normal-listing folder constructor and
            // returns true. The selection flag is the one field it does not set, so it stays 0 on
            // an instance from the parameterless constructor and keeps its old value on a reused
            // instance.
            if (xmlFolder == null)
                return false;

            m_FileFolderType = FILE_FOLDER_TYPE_FOLDER;
            m_strAccountId = "";	        // アカウントID（fletsメインユーザーなら0）
            m_strFileId = xmlFolder.FileId;	                // ファイル／フォルダID(未使用)
            m_strFilePath = xmlFolder.FilePath;	            // ファイルパス
            m_strFileIdPath = xmlFolder.FileIdPath;	        // ファイルパス(未使用)
            m_strFilePathWithNickname = "";      // フォルダパス（見やすいように、フォルダIDの付近にニックネームを表示してあります）
            m_strFileType = xmlFolder.FileType;	            // ファイル種別
            m_strParentFileType = xmlFolder.ParentFileType;
            m_strStorageSubFolder = xmlFolder.StorageSubFolder;
            m_strStorageFolder = xmlFolder.StorageFolder;   // ストレージフォルダ
            m_strName = xmlFolder.FolderName;	        // ファイル名／フォルダ名
            m_strFileName = "";	                        // ファイル名
            m_strFolderName = xmlFolder.FolderName;	    // フォルダ名
            m_strSaveTime = xmlFolder.SaveTime;	        // 保存時刻
            m_strModifiedTime = "";	                    // ファイル更新時刻
            m_nFileSize = 0;	                        // ファイルサイズ
            m_strExtension = "";	                    // ファイル拡張子
            m_strThumbUrl = xmlFolder.ThumbUrl;	        // サムネイル取得用URL
            m_strNickname = "";	                        // ニックネーム
            m_strLoginId = "";	                        // ログインID
            m_strAutoDeleteDate = "";                   // 自動削除日時
            m_strPreviewUrl = "";                       // プレビュー用URL
            m_lShareStatus = xmlFolder.ShareStatus;     // 共有状態
            m_nAttachment = 0;	                        // 添付可／不可
            m_nExclusion = 0;	                        // 排他制御中かどうか
            m_lViewOnly = xmlFolder.ViewOnly;	        // ビューアのみかどうか
            m_strAutoDelete = xmlFolder.AutoDelete;	    // 自動削除属性
            m_strAutoDeleteState = "";	                // 自動削除タイマー
            m_nOfficeSupportFile = 0;	                // Officeファイル
            m_nPreviewSupportFile = 0;	                // ファイルのプレビュー可／不可
            m_lAutoDeletePropriety = xmlFolder.AutoDeletePropriety;	// ファイル／フォルダに対する自動削除の設定可／権限
            return true;
        }

        //
        // 指定したファイルのインデックスを返す
        //
        public int GetDefaultImageIndex()
        {
            //--------------------------------
            // 拡張子のセット
            //--------------------------------
            String[] TYPE_INDEX_EXTENSION = {
	            "jpg",      // 0
	            "jpeg",     // 1
	            "gif",      // 2
	            "png",      // 3
	            "mp4",      // 4
                "mov",      // 5
                "mpg",      // 6
                "avi",      // 7
                "3gp",      // 8
                "wmv",      // 9
                "3g2",      // 10
                "asf",      // 11
                "wav",      // 12
                "aif",      // 13
                "aiff",     // 14
                "m4a",      // 15
                "aac",      // 16
                "wma",      // 17
                "mid",      // 18
                "midi",     // 19
                "ra",       // 20
                "mp3",      // 21
                "3ga",      // 22
                "doc",      // 23
                "docx",     // 24
                "ppt",      // 25
                "pptx",     // 26
                "xls",      // 27
                "xlsx",     // 28
                "pdf",      // 29
                "txt"       // 30
	            };

            //--------------------------------
            // 初期化
            //--------------------------------
            int nResult;

            // Reads only the kind, FileType and Extension and changes no field. Folder kinds yield
            // 2 to 6; other kinds yield -1 when the extension is not in the table and 7 to 14
            // otherwise, so -1 is the only "no match" result.
            switch( m_FileFolderType )
            {
            // フォルダの場合
            case FILE_FOLDER_TYPE_FOLDER:
            // Both folder kinds share one branch and ignore the extension. FileType is matched
            // exactly and case-sensitively: "1" gives 2, "2" gives 3, "3" gives 5, "d" gives 4;
            // "D", an empty string or null all fall through to 6.
            case FILE_FOLDER_TYPE_SECURITY_FOLDER:
                {
                    // file_type で判別
                    if (String.Compare(m_strFileType, "1", false) == 0)
                        nResult = 2;
                    else if (String.Compare(m_strFileType, "2", false) == 0)
                        nResult = 3;
                    else if (String.Compare(m_strFileType, "3", false) == 0)
                        nResult = 5;
                    else if (String.Compare(m_strFileType, "d", false) == 0)
                        nResult = 4;
                    else
                        nResult = 6;
                }
                break;
            // Taken by both file kinds and by any kind value that is not 1 or 3, including 0 from
            // the parameterless constructor.
            default:
                {
                    // ファイル拡張子のチェック (図形の判別)
                    int i;
                    // Linear search: after the loop i is the index of the first exact match, or
                    // equals the table length (31) when nothing matched. For example "mp3" stops
                    // at 21 and "txt" at 30.
                    int nArraySize = TYPE_INDEX_EXTENSION.Length;

                    for (i = 0; i < nArraySize; i++ )
                    {
                        // String == compares ordinally, so "JPG" or ".jpg" does not match and a
                        // null extension matches nothing; an extension has to be stored lower-case
                        // and without a dot to be found.
                        if (TYPE_INDEX_EXTENSION[i] == m_strExtension)
                        {
                            break;
                        }
                    }

                    // サポート拡張子以外の場合
                    if (i >= nArraySize)
                    {
                        // Unsupported extensions give -1 whatever FileType holds.
                        nResult = -1;
                    }
                    else if (String.Compare(m_strFileType, "9", false) == 0)
                    {
                        // 共有アイコンの表示を行う
                        if (i >= 0 && i <= 3)                   // 画像ファイル
                            nResult = 14;
                        else if (i >= 4 && i <= 11)             // 動画ファイル
                            nResult = 12;
                        else if (i >= 12 && i <= 22)            // 音声ファイル
                            nResult = 13;
                        else if (i >= 23 && i <= 24)            // Word
                            nResult = 9;
                        else if (i >= 25 && i <= 26)            // PowerPoint
                            nResult = 11;
                        else if (i >= 27 && i <= 28)            // Excel
                            nResult = 8;
                        else if (i == 29)                       // PDF
                            nResult = 10;
                        else                                    // フォーマット外
                            nResult = 7;
                    }
                    else
                    {
                        // Any table hit without FileType "9" gives 7, the same value "txt" gets in
                        // the "9" branch, so only "9" entries get a per-category index; with "9",
                        // for example, "png" (3) gives 14, "mp3" (21) gives 13 and "pdf" (29)
                        // gives 10.
                        nResult = 7;
                    }
                }
                break;
            }

            //--------------------------------
            // 返却
            //--------------------------------
            return nResult;
        }

        // ファイルフォルダのタイプ
        public int FileFolderType
        {
            // The setter accepts any int; only 1 and 3 make GetDefaultImageIndex use the folder
            // branch, and changing the kind does not adjust the name fields.
            get { return m_FileFolderType; }
            set { m_FileFolderType = value; }
        }

        // アカウントID（fletsメインユーザーなら0）
        public string AccountId
        {
            // Empty for every entry except those from the two security listing constructors and
            // the pointer constructor.
            get { return m_strAccountId; }
            set { m_strAccountId = value; }
        }

        // ファイル／フォルダID(未使用)
        public string FileId
        {
            get { return m_strFileId; }
            set { m_strFileId = value; }
        }

        // ファイルパス
        public string FilePath
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }

        // ファイルパス(未使用)
        public string FileIdPath
        {
            get { return m_strFileIdPath; }
            set { m_strFileIdPath = value; }
        }

        // フォルダパス（見やすいように、フォルダIDの付近にニックネームを表示してあります）
        public string FilePathWithNickname
        {
            // Filled only by the two security listing constructors and the pointer constructor;
            // all other sources leave it empty.
            get { return m_strFilePathWithNickname; }
            set { m_strFilePathWithNickname = value; }
        }

        // ファイルの種別
        public string FileType
        {
            // Changing it changes what GetDefaultImageIndex returns; for file kinds only the value
            // "9" makes a difference there.
            get { return m_strFileType; }
            set { m_strFileType = value; }
        }

        /// <summary>
        /// Copied unchanged from every response source and as one character from the native record;
        /// empty for hand-built entries.
        /// </summary>
        public string ParentFileType
        {
            get { return m_strParentFileType; }
            set { m_strParentFileType = value; }
        }

        /// <summary>
        /// Filled the same way as ParentFileType: copied from responses, one character from the
        /// native record, empty when built by hand.
        /// </summary>
        public string StorageSubFolder
        {
            get { return m_strStorageSubFolder; }
            set { m_strStorageSubFolder = value; }
        }

        public string StorageFolder
        {
            // Changing it after construction does not change FileFolderType, which the search
            // constructors derive from it only once.
            get { return m_strStorageFolder; }
            set { m_strStorageFolder = value; }
        }

        // ファイル名／フォルダ名
        public string Name
        {
            // Each name field is separate storage; setting Name does not update FileName or
            // FolderName.
            get { return m_strName; }
            set { m_strName = value; }
        }

        // ファイル名
        public string FileName
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }

        // フォルダ名
        public string FolderName
        {
            get { return m_strFolderName; }
            set { m_strFolderName = value; }
        }

        // 保存時刻
        public string SaveTime
        {
            // Kept as the source string, not parsed, for both files and folders; empty only for
            // hand-built entries.
            get { return m_strSaveTime; }
            set { m_strSaveTime = value; }
        }

        // 最終更新時刻
        public string ModifiedTime
        {
            // Empty for folders; files copy it from their source as a string with no parsing.
            get { return m_strModifiedTime; }
            set { m_strModifiedTime = value; }
        }

        // ファイルサイズ
        public decimal FileSize
        {
            // 0 for every folder entry; files get the size from their source.
            get { return m_nFileSize; }
            set { m_nFileSize = value; }
        }

        // ファイル拡張子
        public string Extension
        {
            // Must equal a table entry exactly, such as "jpg" and not "JPG", for
            // GetDefaultImageIndex to return anything but -1 for a file.
            get { return m_strExtension; }
            set { m_strExtension = value; }
        }

        // サムネイル取得用URL
        public string ThumbUrl
        {
            get { return m_strThumbUrl; }
            set { m_strThumbUrl = value; }
        }

        // プレビュー用URL
        public string PreviewUrl
        {
            get { return m_strPreviewUrl; }
            set { m_strPreviewUrl = value; }
        }

        // ニックネーム
        public string Nickname
        {
            // Filled only by the security folder listing constructor and the pointer constructor.
            get { return m_strNickname; }
            set { m_strNickname = value; }
        }

        // ログインID
        public string LoginId
        {
            get { return m_strLoginId; }
            set { m_strLoginId = value; }
        }

        // セキュリティフォルダの自動削除日時の格納
        public string AutoDeleteDate
        {
            get { return m_strAutoDeleteDate; }
            set { m_strAutoDeleteDate = value; }
        }

        // ファイル─フォルダの共有状態
        public int ShareStatus
        {
            // Copied from every response source; the pointer constructor converts the native value
            // with Convert.ToInt32, and hand-built entries start at 0.
            get { return m_lShareStatus; }
            set { m_lShareStatus = value; }
        }

        // 添付可／不可
        public int Attachment
        {
            // Non-zero only when built from a normal file listing or set here.
            get { return m_nAttachment; }
            set { m_nAttachment = value; }
        }

        // 排他制御中かどうか
        public int Exclusion
        {
            // 0 for every folder entry; files copy it, and the pointer constructor stores 1 or 0.
            get { return m_nExclusion; }
            set { m_nExclusion = value; }
        }

        // ビューアのみ
        public int ViewOnly
        {
            // Set to 0 by both security listing constructors and by the manual constructor; the
            // other response constructors copy it.
            get { return m_lViewOnly; }
            set { m_lViewOnly = value; }
        }

        // 自動削除属性
        public string AutoDelete
        {
            // Holds whatever string the source gave; the pointer constructor writes "1" or "0".
            get { return m_strAutoDelete; }
            set { m_strAutoDelete = value; }
        }

        // 自動削除属性の拡張（タイマー）
        public string AutoDeleteState
        {
            // Empty for entries from the normal listing constructors, ComposeRootFolder and the
            // manual constructor; the pointer constructor stores one character.
            get { return m_strAutoDeleteState; }
            set { m_strAutoDeleteState = value; }
        }

        // Officeファイルかどうか
        public int OfficeSupportFile
        {
            get { return m_nOfficeSupportFile; }
            set { m_nOfficeSupportFile = value; }
        }

        // ファイルのプレビュー可／不可
        public int PreviewSupportFile
        {
            // Always 0 for folders and for hand-built entries.
            get { return m_nPreviewSupportFile; }
            set { m_nPreviewSupportFile = value; }
        }

        // ファイル／フォルダに対する自動削除の設定可／権限
        public int AutoDeletePropriety
        {
            get { return m_lAutoDeletePropriety; }
            set { m_lAutoDeletePropriety = value; }
        }

        // 選択状態
        public int SelectFlg
        {
            // Every data constructor starts it at 0; ComposeRootFolder leaves it as it was.
            get { return m_lSelectFlg; }
            set { m_lSelectFlg = value; }
        }

        // 指定したデータを出力します
        public override string ToString()
        {
            // Builds a text dump of the path and the three name fields, one "key: value" line each
            // after a fixed header line. strResult starts null and += treats null as empty, so the
            // result begins with "### ". Lines end with "\n" only, and a null field prints as an
            // empty value because string.Format renders null arguments as empty.
            string strResult = null;
            strResult += string.Format("### {0}\n", "class System::String ^__clrcall Bratadex::FolderFileListData::CFolderFileListData::ToString(void)");
            string strFilePath = m_strFilePath;
            strResult += string.Format("file_path: {0}\n", strFilePath);
            string strName = m_strName;
            strResult += string.Format("name: {0}\n", strName);
            string strFileName = m_strFileName;
            strResult += string.Format("file_name: {0}\n", strFileName);
            string strFolderName = m_strFolderName;
            strResult += string.Format("folder_name: {0}\n", strFolderName);
            return strResult;
        }
    }
}
