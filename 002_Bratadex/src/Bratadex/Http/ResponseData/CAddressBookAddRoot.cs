/*
 * Renders the top of the address-book add response: an XML declaration and a response element
 * around the address_list fragment of its CAddressBookAddAddressList. The constructor creates that
 * list, so ToString works on a fresh instance.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// 連絡先追加（ルート）
    /// </summary>
    public class CAddressBookAddRoot
    {
        #region フィールド

        /// <summary>
        /// 連絡先　アドレスリスト
        /// </summary>
        private CAddressBookAddAddressList m_AddressList = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAddressBookAddRoot()
        {
            // インスタンス作成
            m_AddressList = new CAddressBookAddAddressList();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 連絡先　アドレスリスト
        /// </summary>
        public CAddressBookAddAddressList AddressList
        {
            get
            {
                return m_AddressList;
            }
            // AddressList must be non-null when ToString runs, because ToString is called on it
            // directly.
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
            // Lines are joined with \n only, so the whole document uses LF line endings.
            strResult += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
            strResult += "<response>\n";
            strResult += m_AddressList.ToString();
            strResult += "</response>\n";
            return strResult;
        }

        #endregion
    }
}
