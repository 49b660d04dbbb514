/*
 * Root type for reading an address-book listing. XmlRoot binds it to the response element, and
 * XmlElement binds its address_list child to AddressList. ToString rebuilds a full document, with
 * an XML declaration around the list's own text.
 */
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// 連絡先一覧
    /// </summary>
    [XmlRoot("response")]
    public class CAddressBookRoot
    {
        #region フィールド

        /// <summary>
        /// 連絡先　アドレスリスト
        /// </summary>
        private CAddressBookAddressList m_AddressList = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// 連絡先　アドレスリスト
        /// </summary>
        [XmlElement("address_list")]
        public CAddressBookAddressList AddressList
        {
            get
            {
                return m_AddressList;
            }
            // No constructor fills this field. It stays null unless the XML had an address_list
            // element or a caller sets it, and ToString requires it to be non-null.
            set
            {
                m_AddressList = value;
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
            strResult += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
            strResult += "<response>\n";
            strResult += m_AddressList.ToString();
            strResult += "</response>\n";
            return strResult;
        }

        #endregion
    }
}
