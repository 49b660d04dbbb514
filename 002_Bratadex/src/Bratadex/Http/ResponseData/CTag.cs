/*
 * Holds one tag entry as XmlSerializer reads it and prints it as a short key-value block for
 * CTags. The XML element names differ from the property names and the print labels, so each
 * binding is noted where it is made.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// タグ
    /// </summary>
    public class CTag
    {
        #region フィールド

        /// <summary>
        /// タグID
        /// </summary>
        private string m_strTagName = null;

        /// <summary>
        /// タグタイトル
        /// </summary>
        private string m_strUseTime = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// タグID
        /// </summary>
        [XmlElement("tag_name")]
        public string TagId
        {
            // TagId reads and writes the tag_name element.
            get
            {
                return m_strTagName;
            }
            set
            {
                m_strTagName = value;
            }
        }

        /// <summary>
        /// タグタイトル
        /// </summary>
        [XmlElement("use_time")]
        public string TagTitle
        {
            // TagTitle reads and writes the use_time element.
            get
            {
                return m_strUseTime;
            }
            set
            {
                m_strUseTime = value;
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
            strResult += "tag:\n";
            // The tag_name value is printed under the label tag_id, and the use_time value under
            // tag_title on the next line.
            strResult += string.Format("tag_id: {0}\n", m_strTagName);
            strResult += string.Format("tag_title: {0}\n", m_strUseTime);
            return strResult;
        }

        #endregion
    }
}
