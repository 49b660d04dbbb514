/*
 * Maps the emails element of an address-book listing response for XmlSerializer. The count
 * attribute goes to Count, and each email child becomes an entry of Email. ToString rebuilds the
 * fragment by hand from the list and is called when a CAddressBookAdr prints itself.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// 連絡先のメールアドレスリスト
    /// </summary>
    public class CAddressBookAddressEmails
    {
        #region フィールド

        /// <summary>
        /// 件数
        /// </summary>
        private decimal m_nCount = 0;

        /// <summary>
        /// メールアドレス 一覧
        /// </summary>
        private List<string> m_lstEmail = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// 件数
        /// </summary>
        [XmlAttribute("count")]
        public decimal Count
        {
            // Count only holds what the XML said. ToString ignores it and counts the list instead,
            // so Count = 5 with two entries prints count="2".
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
        /// メールアドレス 一覧
        /// </summary>
        [XmlElement("email")]
        public List<string> Email
        {
            get
            {
                return m_lstEmail;
            }
            set
            {
                m_lstEmail = value;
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
            int nCount = 0;
            List<string> lstEmail = m_lstEmail;
            // A null list prints count="0" and no children.
            if (lstEmail != null)
            {
                nCount = lstEmail.Count;
            }

            string strResult = null;

            strResult += string.Format("<emails count=\"{0}\">\n", nCount);

            lstEmail = m_lstEmail;
            if (lstEmail != null)
            {
                for (int nEmailN = 0; nEmailN < lstEmail.Count; ++nEmailN)
                {
                    string strEmail = m_lstEmail[nEmailN];
                    // Entries are not filtered here. A null entry prints <email></email>, because
                    // string.Format treats a null argument as empty.
                    strResult += string.Format("<email>{0}</email>\n", strEmail);
                }
            }

            strResult += "</emails>\n";

            return strResult;
        }

        #endregion
    }
}
