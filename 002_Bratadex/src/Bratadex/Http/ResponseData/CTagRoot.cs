/*
 * Root type for a tag listing. XmlRoot binds it to the response element, and the tags child is
 * read into a CTags. ToString adds a response: line before that object's listing.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// タグ一覧（ルート）
    /// </summary>
    [XmlRoot("response")]
    public class CTagRoot
    {
        #region フィールド

        /// <summary>
        /// タグ
        /// </summary>
        private CTags m_Tags = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// タグ
        /// </summary>
        [XmlElement("tags")]
        public CTags Tags
        {
            get
            {
                return m_Tags;
            }
            set
            {
                m_Tags = value;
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
            // Tags must be non-null here. A response without a tags element leaves it null.
            strResult += string.Format("response:\n{0}", m_Tags.ToString());
            return strResult;
        }

        #endregion
    }
}
