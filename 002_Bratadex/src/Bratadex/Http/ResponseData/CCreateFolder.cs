/*
 * Reads the response to a folder creation. XmlSerializer takes the file_id child of the response
 * element into FileId. ToString prints a short key-value listing rather than XML.
 */
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// フォルダ作成 レスポンスデータ
    /// </summary>
    [XmlRoot("response")]
    public class CCreateFolder
    {
        #region フィールド

        /// <summary>
        /// ファイルID
        /// </summary>
        private string m_strFileId = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// ファイルID
        /// </summary>
        [XmlElement("file_id")]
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

        #endregion

        #region メソッド

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string strResult = null;
            strResult += "response:\n";
            // A null FileId prints as "file_id: " followed by a newline, because string.Format
            // treats a null argument as empty.
            strResult += string.Format("file_id: {0}\n", m_strFileId);
            return strResult;
        }

        #endregion
    }
}
