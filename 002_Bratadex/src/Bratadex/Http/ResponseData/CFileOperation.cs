/*
 * XmlSerializer target for the response element of the file operation replies, with each property
 * mapped to one child element. An element missing from a reply leaves its field at the initializer
 * value: null for the file ID, and 0 for the counts and total size.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// ファイル操作（名前変更・削除・移動・複写・タグ設定・容量取得） レスポンスデータ
    /// </summary>
    [XmlRoot("response")]
    public class CFileOperation
    {
        private string m_strFileId = null;
        private long m_llFileCount = 0;
        private long m_llFolderCount = 0;
        private long m_llFileSize = 0;

        /// <summary>ファイルID</summary>
        [XmlElement("file_id")]
        public string FileId { get { return m_strFileId; } set { m_strFileId = value; } }

        /// <summary>配下のファイル数（容量取得）</summary>
        [XmlElement("file_count")]
        public long FileCount { get { return m_llFileCount; } set { m_llFileCount = value; } }

        /// <summary>配下のフォルダ数（容量取得）</summary>
        [XmlElement("folder_count")]
        public long FolderCount { get { return m_llFolderCount; } set { m_llFolderCount = value; } }

        /// <summary>配下のファイルサイズ合計（容量取得）</summary>
        [XmlElement("file_size")]
        public long FileSize { get { return m_llFileSize; } set { m_llFileSize = value; } }
    }
}
