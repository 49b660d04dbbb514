using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// アドレス
    /// </summary>
    public class CAddressBookAdr
    {
        #region フィールド

        /// <summary>
        /// アドレスID
        /// </summary>
        private string m_strAdrId = null;

        /// <summary>
        /// ユーザ名
        /// </summary>
        private string m_strUserName = null;

        /// <summary>
        /// ふりがな
        /// </summary>
        private string m_strFurigana = null;

        /// <summary>
        /// 連絡先のメールアドレス
        /// </summary>
        private CAddressBookAddressEmails m_Emails = null;

        /// <summary>
        /// 所属グループ
        /// </summary>
        private CAddressBookAddressGroups m_Groups = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// アドレスID
        /// </summary>
        [XmlElement("adr_id")]
        public string AdrId
        {
            get
            {
                return m_strAdrId;
            }
            set
            {
                m_strAdrId = value;
            }
        }

        /// <summary>
        /// ユーザ名
        /// </summary>
        [XmlElement("user_name")]
        public string UserName
        {
            get
            {
                return m_strUserName;
            }
            set
            {
                m_strUserName = value;
            }
        }

        /// <summary>
        /// ふりがな
        /// </summary>
        [XmlElement("furigana")]
        public string Furigana
        {
            get
            {
                return m_strFurigana;
            }
            set
            {
                m_strFurigana = value;
            }
        }

        /// <summary>
        /// 連絡先のメールアドレス
        /// </summary>
        [XmlElement("emails")]
        public CAddressBookAddressEmails Emails
        {
            get
            {
                return m_Emails;
            }
            set
            {
                m_Emails = value;
            }
        }

        /// <summary>
        /// 所属グループ
        /// </summary>
        [XmlElement("groups")]
        public CAddressBookAddressGroups Groups
        {
            get
            {
                return m_Groups;
            }
            set
            {
                m_Groups = value;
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
            // Writes an adr element with id, name and furigana in that order, followed by emails
            // and groups.
            string strResult = null;
            strResult += "<adr>\n";
            // Values are inserted as-is. Characters such as "<" or "&" in a name end up unescaped
            // in the output.
            strResult += string.Format("<adr_id>{0}</adr_id>\n", m_strAdrId);
            strResult += string.Format("<user_name>{0}</user_name>\n", m_strUserName);
            strResult += string.Format("<furigana>{0}</furigana>\n", m_strFurigana);
            // Emails and Groups that are not set are skipped. A contact whose XML had no emails
            // or groups element leaves these null.
            strResult += m_Emails;
            strResult += m_Groups;
            strResult += "</adr>\n";
            return strResult;
        }

        #endregion
    }
}
