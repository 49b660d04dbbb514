/*
 * Maps the address_list element of an address-book listing response. The count attribute is bound
 * to Count, and each adr child becomes a CAddressBookAdr in AdrList. ToString writes an
 * address_list fragment with a count recomputed from the list and the text of each contact in
 * order. CAddressBookRoot places that fragment inside the response element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// アドレスリスト
    /// </summary>
    public class CAddressBookAddressList
    {
        #region フィールド

        /// <summary>
        /// 件数
        /// </summary>
        private decimal m_nCount = 0;

        /// <summary>
        /// アドレス 一覧
        /// </summary>
        private List<CAddressBookAdr> m_lstAdr = null;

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
        /// アドレス 一覧
        /// </summary>
        [XmlElement("adr")]
        public List<CAddressBookAdr> AdrList
        {
            get
            {
                return m_lstAdr;
            }
            set
            {
                m_lstAdr = value;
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
            // Count is not used here. With three adr entries the tag reads count="3" whatever the
            // XML attribute held, and a null list gives 0.
            int nCount = 0;
            List<CAddressBookAdr> lstAdr = m_lstAdr;
            if (lstAdr != null)
            {
                nCount = lstAdr.Count;
            }

            string strResult = null;

            strResult += string.Format("<address_list count=\"{0}\">\n", nCount);

            lstAdr = m_lstAdr;
            if (lstAdr != null)
            {
                for (int nAdrN = 0; nAdrN < lstAdr.Count; ++nAdrN)
                {
                    // Entries must be non-null, because each contact renders its own adr block.
                    CAddressBookAdr objAdr = m_lstAdr[nAdrN];
                    strResult += objAdr.ToString();
                }
            }

            strResult += "</address_list>\n";

            return strResult;
        }
        #endregion
    }
}
