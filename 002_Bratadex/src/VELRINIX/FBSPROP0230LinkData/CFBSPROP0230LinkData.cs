/*
 * Holds one linked file entry: an int storage type plus string file ID, path, type and name. Each
 * value sits behind a plain get/set property backed by a private field, so setters store whatever
 * they are given, null included.
 */
namespace VELRINIX.FBSPROP0230LinkData
{
    /// <summary>
    /// データクラス
    /// </summary>
    public class CFBSPROP0230LinkData
    {
        public CFBSPROP0230LinkData()
        {
        }

        /// <summary>
        /// Stored as an int here, while FBSPROP0231_DoubleClickedItemData keeps its storage type as
        /// a string, so moving a value between the two needs a conversion.
        /// </summary>
        public int FileFolderType//Nストレージ種別
        {
            get { return m_FileFolderType; }
            set { m_FileFolderType = value; }
        }
        public string FileId//Sファイル管理番号
        {
            get { return m_strFileId; }
            set { m_strFileId = value; }
        }
        public string FilePath//SファイルパスStorageFolder
        {
            get { return m_strFilePath; }
            set { m_strFilePath = value; }
        }
        public string FileType//SファイルタイプStorageFolder
        {
            get { return m_strFileType; }
            set { m_strFileType = value; }
        }
        public string Name//Sファイル名
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        private int m_FileFolderType;//Nストレージ種別
        private string m_strFileId;//Sファイル管理番号
        private string m_strFilePath;//SファイルパスStorageFolder
        private string m_strFileType;//SファイルタイプStorageFolder
        private string m_strParentFileType;//S親ファイルタイプStorageFolder
        private string m_strName;//Sファイル名
    }
}
