/*
 * Maps the tags element of a tag listing. The count attribute is bound to Count, and each tag
 * child becomes a CTag in Tag. ToString prints them as a text block under CTagRoot's response:
 * line.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// タグ一覧（タグ部）
    /// </summary>
    public class CTags
    {
        #region フィールド

        /// <summary>
        /// 件数
        /// </summary>
        private decimal m_nCount = 0;

        /// <summary>
        /// タグ 一覧
        /// </summary>
        private List<CTag> m_lstTag = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// 件数
        /// </summary>
        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                return m_nCount;
            }
            set
            {
                m_nCount = value;
            }
        }

        /// <summary>
        /// タグ 一覧
        /// </summary>
        [XmlElement("tag")]
        public List<CTag> Tag
        {
            get
            {
                return m_lstTag;
            }
            set
            {
                m_lstTag = value;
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
            strResult += "tags:\n";
            // The printed count is the attribute value as received, not the number of tags. A
            // count of 0 with one tag child prints "count: 0" and then one tag block.
            strResult += string.Format("count: {0}\n", m_nCount);
            // Tag must be non-null, because its Count is read without a check.
            for (int i = 0; i < m_lstTag.Count; ++i)
            {
                CTag objTag = m_lstTag[i];
                strResult += objTag.ToString();
            }
            return strResult;
        }

        #endregion
    }
}
