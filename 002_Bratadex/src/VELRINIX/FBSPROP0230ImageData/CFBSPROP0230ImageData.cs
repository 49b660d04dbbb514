/*
 * Holds seven values describing one file entry: a thumbnail state and an image-list index as ints,
 * and a file name, file ID, file type, storage folder and thumbnail URL as strings. Each property
 * reads and writes its own private field with no checks, so null strings and any int values pass
 * through unchanged.
 */
namespace VELRINIX.FBSPROP0230ImageData
{
    /// <summary>
    /// データクラス
    /// </summary>
    class CFBSPROP0230ImageData
    {
        /// <summary>
        /// Sets nothing, so both ints start at 0 and all five strings start null until a setter is
        /// called.
        /// </summary>
        public CFBSPROP0230ImageData()
        {
        }

        public int ThumbGet//Nサムネイル取得状態
        {
            get { return m_lThumbGet; }
            set { m_lThumbGet = value; }
        }
        public int ImageIndex//N画像リストインデックス
        {
            get { return m_lImageIndex; }
            set { m_lImageIndex = value; }
        }
        public string Name//Sファイル名
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        public string FileId//Sファイル管理番号
        {
            get { return m_strFileId; }
            set { m_strFileId = value; }
        }
        public string FileType//Sファイルタイプ
        {
            get { return m_strFileType; }
            set { m_strFileType = value; }
        }
        public string StorageFolder//Sストレージ種別
        {
            get { return m_strStorageFolder; }
            set { m_strStorageFolder = value; }
        }
        public string ThumbUrl//Sサムネイル取得Url
        {
            get { return m_strThumbUrl; }
            set { m_strThumbUrl = value; }
        }

        /// <summary>
        /// Because ThumbGet and ImageIndex default to zero, a zero value cannot be told apart from
        /// one that was never assigned.
        /// </summary>
        private int m_lThumbGet;       //Nサムネイル取得状態
        private int m_lImageIndex;     //N画像リストインデックス
        private string m_strName;         //Sファイル名
        private string m_strFileId;       //Sファイル管理番号
        private string m_strFileType;     //Sファイルタイプ
        private string m_strStorageFolder;//Sストレージ種別
        private string m_strThumbUrl;     //Sサムネイル取得Url
    }
}
