/*
 * Wraps one group ID of a contact being added and renders it as a group element holding a group_id
 * child. CAddressBookAdr creates one of these for each non-empty ID through the one-argument
 * constructor. The parameterless constructor leaves the ID null.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// 所属グループ
    /// </summary>
    public class CAddressBookAddGroup
    {
        #region フィールド
        /// <summary>
        /// グループID
        /// </summary>
        private string m_strGroupId = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAddressBookAddGroup() { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAddressBookAddGroup(string strGroupId)
        {
            // 値をセット
            m_strGroupId = strGroupId;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// グループID
        /// </summary>
        public string GroupId
        {
            get
            {
                return m_strGroupId;
            }
            set
            {
                m_strGroupId = value;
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
            strResult += "<group>\n";
            // A null ID is formatted as empty text, giving <group_id></group_id>, because
            // string.Format treats a null argument as an empty string.
            strResult += string.Format("<group_id>{0}</group_id>\n", m_strGroupId);
            strResult += "</group>\n";
            return strResult;
        }

        #endregion
    }
}
