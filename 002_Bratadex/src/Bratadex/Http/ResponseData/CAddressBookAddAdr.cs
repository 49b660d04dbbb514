/*
 * Represents one contact to add, with a user name, a furigana reading, email addresses and group
 * IDs, and renders it as an address XML fragment. The parameterized constructor turns plain string
 * arrays into the nested CAddressBookAddEmails and CAddressBookAddGroups objects and drops null or
 * empty entries. The parameterless constructor leaves both collections empty for callers that fill
 * the properties themselves. ToString writes the two text fields, then asks each collection for
 * its own fragment, so emails and groups nest inside address.
 */
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// アドレス
    /// </summary>
    public class CAddressBookAddAdr
    {
        #region フィールド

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
        private CAddressBookAddEmails m_Emails = null;

        /// <summary>
        /// 所属グループ
        /// </summary>
        private CAddressBookAddGroups m_Groups = null;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strFurigana"></param>
        /// <param name="aryEmail"></param>
        /// <param name="aryGroupId"></param>
        public CAddressBookAddAdr(
            string strUserName,
            string strFurigana,
            string[] aryEmail,
            string[] aryGroupId)
        {
            // インスタンス作成
            m_Emails = new CAddressBookAddEmails();
            // Both collection objects exist before any array is read. A null aryEmail or
            // aryGroupId therefore still leaves an empty collection, which renders as count="0".
            m_Groups = new CAddressBookAddGroups();

            // 値をセット
            m_strUserName = strUserName;
            // The names are stored as given, including null, which ToString prints as an empty
            // element.
            m_strFurigana = strFurigana;

            // メールアドレスが指定されたか？
            if (aryEmail != null)
            {
                // 文字列配列からメールアドレスを追加
                string strEmail;
                int nLength = aryEmail.Length;
                for (int i = 0; i < nLength; ++i)
                {
                    strEmail = aryEmail[i];
                    // NULL判定
                    if (!string.IsNullOrEmpty(strEmail))
                    {
                        // Entries keep their array order and duplicates are not merged. For
                        // {"a@x", "", null, "a@x"} the list ends up holding "a@x" twice.
                        m_Emails.Email.Add(strEmail);
                    }
                }
            }

            // グループIDが指定されたか？
            if (aryGroupId != null)
            {
                // 配列からグループを追加
                string strGroupId;
                int nLength = aryGroupId.Length;
                for (int i = 0; i < nLength; ++i)
                {
                    // Each non-empty ID becomes its own CAddressBookAddGroup, so {"10", null,
                    // "20"} yields two group entries, "10" then "20".
                    strGroupId = aryGroupId[i];
                    // NULL判定
                    if (!string.IsNullOrEmpty(strGroupId))
                    {
                        // 作成
                        CAddressBookAddGroup objGroup
                            = new CAddressBookAddGroup(strGroupId);
                        // リストに追加
                        m_Groups.Group.Add(objGroup);
                    }
                }
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAddressBookAddAdr()
        {
            // インスタンス作成
            m_Emails = new CAddressBookAddEmails();
            m_Groups = new CAddressBookAddGroups();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ユーザ名
        /// </summary>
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
        public CAddressBookAddEmails Emails
        {
            get
            {
                return m_Emails;
            }
            // Emails and Groups must stay non-null, because ToString calls ToString on both
            // directly.
            set
            {
                m_Emails = value;
            }
        }

        /// <summary>
        /// 所属グループ
        /// </summary>
        public CAddressBookAddGroups Groups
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
            string strResult = null;
            strResult += "<address>\n";
            // Values are written verbatim between the tags. A null value gives an empty element
            // such as <furigana></furigana>.
            strResult += string.Format("<user_name>{0}</user_name>\n", m_strUserName);
            strResult += string.Format("<furigana>{0}</furigana>\n", m_strFurigana);
            strResult += m_Emails.ToString();
            strResult += m_Groups.ToString();
            strResult += "</address>\n";
            return strResult;
        }

        #endregion
    }
}
