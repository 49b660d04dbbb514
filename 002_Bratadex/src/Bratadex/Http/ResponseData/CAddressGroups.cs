/*
 * Maps the groups element of a group listing. The count attribute is bound to Count, and each
 * group child becomes a CAddressGroup in GroupList. ToString writes the fragment back with a count
 * attribute taken from the list, then each group's text in list order. CAddressGroupRoot wraps the
 * result in a response element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// グループ　リスト
    /// </summary>
    public class CAddressGroups
    {
        #region フィールド

        /// <summary>
        /// 件数
        /// </summary>
        private decimal m_nCount = 0;

        /// <summary>
        /// グループ　一覧
        /// </summary>
        private List<CAddressGroup> m_lstGroup = null;

        #endregion



        #region プロパティ

        /// <summary>
        /// 件数
        /// </summary>
        [XmlAttribute("count")]
        public decimal Count
        {
            // The received count is kept only for callers; ToString never reads it.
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
        /// グループ　一覧
        /// </summary>
        [XmlElement("group")]
        public List<CAddressGroup> GroupList
        {
            get
            {
                return m_lstGroup;
            }
            set
            {
                m_lstGroup = value;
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
            // With GroupList null the output is <groups count="0"> followed by </groups>. With two
            // entries the attribute reads count="2", whatever Count holds.
            int nCount = 0;
            List<CAddressGroup> lstGroup = m_lstGroup;
            if (lstGroup != null)
            {
                nCount = lstGroup.Count;
            }

            string strResult = null;

            strResult += string.Format("<groups count=\"{0}\">\n", nCount);

            lstGroup = m_lstGroup;
            if (lstGroup != null)
            {
                for (int nGroupN = 0; nGroupN < lstGroup.Count; ++nGroupN)
                {
                    // Each entry must be non-null, because its ToString is called.
                    CAddressGroup objGroup = m_lstGroup[nGroupN];
                    strResult += objGroup.ToString();
                }
            }

            strResult += "</groups>\n";

            return strResult;
        }


        #endregion
    }
}
