/*
 * Keeps the email addresses of one contact being added and renders them as an emails XML fragment.
 * The fragment has a count attribute followed by one email element per address. The list is
 * created in the constructor, and CAddressBookAddAdr fills it and embeds the result in its own
 * address fragment.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// 連絡先のメールアドレスリスト
    /// </summary>
    public class CAddressBookAddEmails
    {
        #region フィールド

        /// <summary>
        /// メールアドレス 一覧
        /// </summary>
        private List<string> m_lstEmail = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAddressBookAddEmails()
        {
            // インスタンス作成
            m_lstEmail = new List<string>();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// メールアドレス 一覧
        /// </summary>
        public List<string> Email
        {
            get
            {
                return m_lstEmail;
            }
            // A null list is accepted and renders as count="0" with no children.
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
            // The count is the size of the whole list, taken before empty entries are skipped
            // below. So {"a@x", ""} gives count="2" with one email element. Lists filled by the
            // CAddressBookAddAdr constructor contain no empty entries.
            int nCount = 0;
            List<string> lstEmail = m_lstEmail;
            // リスト取得判定
            if (lstEmail != null)
            {
                // リスト件数を設定
                nCount = lstEmail.Count;
            }

            string strResult = null;

            // メールアドレスリストを文字列化
            strResult += string.Format("<emails count=\"{0}\">\n", nCount);

            // メールアドレスリストの存在判定
            lstEmail = m_lstEmail;
            if (lstEmail != null)
            {
                // メールアドレスをループ
                for (int nEmailCnt = 0; nEmailCnt < lstEmail.Count; ++nEmailCnt)
                {
                    // メールアドレスの取り出し
                    string strEmail = m_lstEmail[nEmailCnt];

                    // Null or empty entries produce no element at all.
                    if (!string.IsNullOrEmpty(strEmail))
                    {
                        // 文字列化
                        strResult +=
                            string.Format("<email>{0}</email>\n", strEmail);
                    }
                }
            }

            // メールアドレスリストを完了を文字列化
            strResult += "</emails>\n";

            return strResult;
        }
        #endregion
    }
}
