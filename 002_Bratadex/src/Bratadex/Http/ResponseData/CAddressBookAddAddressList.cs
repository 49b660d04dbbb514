/*
 * Holds the contacts of an address-book add response and writes them out as an address_list XML
 * fragment. The constructor starts with an empty list, so callers can append to Address at once.
 * ToString emits the count attribute, then the text of each CAddressBookAddAdr in list order, then
 * the closing tag. CAddressBookAddRoot places that text inside its response element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// アドレスリスト
    /// </summary>
    public class CAddressBookAddAddressList
    {
        #region フィールド

        /// <summary>
        /// アドレス 一覧
        /// </summary>
        private List<CAddressBookAddAdr> m_lstAddress = null;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAddressBookAddAddressList()
        {
            // インスタンス作成
            m_lstAddress = new List<CAddressBookAddAdr>();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// アドレス 一覧
        /// </summary>
        public List<CAddressBookAddAdr> Address
        {
            get
            {
                return m_lstAddress;
            }
            // Null may be assigned here; ToString then writes count="0" and no children.
            set
            {
                m_lstAddress = value;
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
            // The count is the list size, so with two addresses the opening tag reads
            // <address_list count="2">.
            int nCount = 0;
            List<CAddressBookAddAdr> lstAdr = m_lstAddress;
            // リスト取得判定
            if (lstAdr != null)
            {
                // リスト件数を設定
                nCount = lstAdr.Count;
            }

            // Starting from null works because C# concatenation treats a null string as empty.
            string strResult = null;

            // アドレスリスト件数を文字列化
            strResult += string.Format("<address_list count=\"{0}\">\n", nCount);

            // アドレスリストの存在判定
            lstAdr = m_lstAddress;
            // Each entry must be non-null, because its own ToString supplies the address block.
            if (lstAdr != null)
            {
                // アドレスをループ
                for (int nAdrCnt = 0; nAdrCnt < lstAdr.Count; ++nAdrCnt)
                {
                    // アドレスの取り出し
                    CAddressBookAddAdr objAdr = m_lstAddress[nAdrCnt];
                    // 文字列化
                    strResult += objAdr.ToString();
                }
            }

            // アドレスリストを完了を文字列化
            strResult += "</address_list>\n";

            return strResult;
        }

        #endregion
    }
}
