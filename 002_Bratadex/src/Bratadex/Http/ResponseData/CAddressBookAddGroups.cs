/*
 * Holds the groups that a contact being added belongs to and renders them as a groups XML
 * fragment. The constructor creates an empty list. ToString writes the list size as the count
 * attribute, then each CAddressBookAddGroup's group element in list order. CAddressBookAddAdr
 * embeds the whole fragment after the emails.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// 所属グループリスト
    /// </summary>
    public class CAddressBookAddGroups
    {
        #region フィールド

        /// <summary>
        /// 所属グループ　一覧
        /// </summary>
        private List<CAddressBookAddGroup> m_lstGroup = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAddressBookAddGroups()
        {
            // インスタンス作成
            m_lstGroup = new List<CAddressBookAddGroup>();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 所属グループ　一覧
        /// </summary>
        public List<CAddressBookAddGroup> Group
        {
            get
            {
                return m_lstGroup;
            }
            // Null may be assigned; ToString then writes <groups count="0"> directly followed by
            // the closing tag.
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
            // No entries are filtered here, so the count equals the number of group elements
            // written. With three groups the output is the opening tag with count="3", three group
            // blocks and </groups>. Each entry must be non-null, because its ToString is called.
            int nCount = 0;
            List<CAddressBookAddGroup> lstGroup = m_lstGroup;
            // リスト取得判定
            if (lstGroup != null)
            {
                // リスト件数を設定
                nCount = lstGroup.Count;
            }

            string strResult = null;

            // 所属グループリストを文字列化
            strResult += string.Format("<groups count=\"{0}\">\n", nCount);

            // 所属グループリストの存在判定
            lstGroup = m_lstGroup;
            if (lstGroup != null)
            {
                // 所属グループをループ
                for (int nGroupCnt = 0; nGroupCnt < lstGroup.Count; ++nGroupCnt)
                {
                    // 所属グループの取り出し
                    CAddressBookAddGroup objGroup = m_lstGroup[nGroupCnt];
                    // 文字列化
                    strResult += objGroup.ToString();
                }
            }

            // 所属グループリストを完了を文字列化
            strResult += "</groups>\n";

            return strResult;
        }
        #endregion
    }
}
