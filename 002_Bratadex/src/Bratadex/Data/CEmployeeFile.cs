/*
 * Defines two plain data holders for files tied to an employee record. CEmployeeFile describes an
 * input file by its source, ID, preview flag, path, downloaded bytes and an edited flag.
 * CEmployeeRelationFile describes a related file or folder by ID, preview flag, folder flag, path,
 * ID path and login ID. Neither class validates or derives anything: each property reads and
 * writes its field directly, and each ToString builds a multi-line dump of the fields for
 * debugging.
 */
using System.Collections.Generic;

using VELRINIX;

namespace Bratadex.Data
{
    /// <summary>
    /// 職員ファイル情報クラス
    /// 入力ファイル（個人番号確認用／身元確認用）のデータ
    /// </summary>
    public class CEmployeeFile
    {
        /// <summary>
        /// Left at the enum's zero value until set. The CEmployeeFamily response constructor sets
        /// it for every file it creates.
        /// </summary>
        private SourceLocation  m_enumSourceLocation;    // データ取得先を表す列挙値
        private string          m_strFileId;             // ファイルのID
        private bool            m_bPreviewSupportFile;   // プレビューサポートファイルフラグ
        /// <summary>
        /// CEmployeeFamily leaves this null for files built from a response, so it stays null until
        /// a caller assigns a path.
        /// </summary>
        private string          m_strFilePath;           // ファイルパス
        /// <summary>
        /// Null until assigned. ToString does not include it, so byte contents never appear in the
        /// dump.
        /// </summary>
        private List<byte>      m_lstLocalFileData;      // サーバから取得したローカルファイルのデータ
        /// <summary>
        /// Starts false and changes only through the Dirty setter.
        /// </summary>
        private bool            m_bDirty;                // 編集済みフラグ

        public CEmployeeFile()
        {
        }

        /// <summary>
        /// データ取得先を表す列挙値
        /// 入力情報がファイルかマイナポータルAPIかを表す。
        /// </summary>
        public SourceLocation SourceLocation
        {
            get
            {
                return m_enumSourceLocation;
            }
            set
            {
                m_enumSourceLocation = value;
            }
        }

        /// <summary>
        /// ファイルのID
        /// </summary>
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
        /// プレビューサポートファイルフラグ
        /// </summary>
        public bool PreviewSupportFile
        {
            get
            {
                return m_bPreviewSupportFile;
            }
            set
            {
                m_bPreviewSupportFile = value;
            }
        }

        /// <summary>
        /// ファイルパス
        /// </summary>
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

        /// <summary>
        /// サーバから取得したローカルファイルのデータ
        /// </summary>
        public List<byte> LocalFileData
        {
            get
            {
                // Returns the stored list itself, so edits by the caller change this object's
                // data.
                return m_lstLocalFileData;
            }
            set
            {
                m_lstLocalFileData = value;
            }
        }

        /// <summary>
        /// 編集済みフラグ
        /// </summary>
        public bool Dirty
        {
            get
            {
                return m_bDirty;
            }
            set
            {
                m_bDirty = value;
            }
        }

        /// <summary>
        /// ToString()
        /// デバッグ用
        /// プロパティ情報をダンプする。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string strDump;			//プロパティ情報

            // Starting from null is fine: concatenating onto null behaves like concatenating onto
            // an empty string.
            strDump = null;

            // The enum prints as its member name, or as its number if the value has no named
            // member.
            strDump += string.Format("データ取得先: {0}\n", m_enumSourceLocation);
            strDump += string.Format("ファイル ID: {0}\n", m_strFileId);
            strDump += string.Format("プレビューサポートファイルフラグ: {0}\n", m_bPreviewSupportFile);
            // A null path prints as nothing after the label, since string.Format renders null
            // arguments as empty.
            strDump += string.Format("ファイルパス: {0}\n", m_strFilePath);
            strDump += string.Format("編集済みフラグ: {0}\n", m_bDirty);

            return strDump;
        }   //ToString()
    }



    /// <summary>
    /// 職員関連ファイル情報クラス
    /// </summary>
    public class CEmployeeRelationFile
    {
        private string  m_strFileId;                 // ファイルのID
        private bool    m_bPreviewSupportFile;       // プレビューサポートファイルフラグ
        /// <summary>
        /// CEmployeeFamily sets this to true only when the response flag equals 1.
        /// </summary>
        private bool    m_bFolder;                   // フォルダフラグ
        private string  m_strFilePath;               // ファイルパス
        private string  m_strFileIdPath;             // ファイルIDのパス
        private string  m_strLoginId;                // ログインID

        public CEmployeeRelationFile()
        {
        }

        /// <summary>
        /// ファイルのID
        /// </summary>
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
        /// プレビューサポートファイルフラグ
        /// </summary>
        public bool PreviewSupportFile
        {
            get
            {
                return m_bPreviewSupportFile;
            }
            set
            {
                m_bPreviewSupportFile = value;
            }
        }

        /// <summary>
        /// フォルダフラグ
        /// </summary>
        public bool Folder
        {
            get
            {
                return m_bFolder;
            }
            set
            {
                m_bFolder = value;
            }
        }

        /// <summary>
        /// ファイルパス
        /// </summary>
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

        /// <summary>
        /// ファイルIDのパス
        /// </summary>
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
        /// ログインID
        /// </summary>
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
        /// ToString()
        /// デバッグ用
        /// プロパティ情報をダンプする。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string strDump;			//プロパティ情報

            // Every field is printed here, including the login ID. The layout is the same
            // one-line-per-field form as CEmployeeFile.ToString.
            strDump = null;

            strDump += string.Format("ファイル ID: {0}\n", m_strFileId);
            strDump += string.Format("プレビューサポートファイルフラグ: {0}\n", m_bPreviewSupportFile);
            strDump += string.Format("フォルダフラグ: {0}\n", m_bFolder);
            strDump += string.Format("ファイルパス: {0}\n", m_strFilePath);
            strDump += string.Format("ファイル ID パス: {0}\n", m_strFileIdPath);
            strDump += string.Format("ログイン ID: {0}\n", m_strLoginId);

            return strDump;
        }   //ToString()
    }
}
