using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// フォルダ・ファイル一覧
    /// </summary>
    [XmlRoot("response")]
    public class CSecurityFileFolderListRoot
    {
        #region フィールド

        /// <summary>
        /// フォルダ
        /// </summary>
        private CSecurityFileFolderListFolders m_Folders = null;

        /// <summary>
        /// ファイル
        /// </summary>
        private CSecurityFileFolderListFiles m_Files = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// フォルダ
        /// </summary>
        [XmlElement("folders")]
        public CSecurityFileFolderListFolders Folders
        {
            get
            {
                return m_Folders;
            }
            set
            {
                m_Folders = value;
            }
        }

        /// <summary>
        /// ファイル
        /// </summary>
        [XmlElement("files")]
        public CSecurityFileFolderListFiles Files
        {
            get
            {
                return m_Files;
            }
            set
            {
                m_Files = value;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A missing folders or files element prints only its label. Each section prints its own
            // label before the nested text.
            string strResult = null;
            strResult += "response:\n";
            // Folders are printed before files, whatever order the XML used.
            strResult += string.Format("folders:\n{0}", m_Folders);
            strResult += string.Format("files:\n{0}", m_Files);
            return strResult;
        }

        #endregion
    }
}
