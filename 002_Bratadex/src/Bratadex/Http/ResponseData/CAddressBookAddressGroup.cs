/*
 * Maps one group element of an address-book listing response, with group_id and group_name
 * children bound by XmlSerializer. ToString renders the same shape back as text.
 * CAddressBookAddressGroups prints each of its entries this way.
 */
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// 所属グループ
    /// </summary>
    public class CAddressBookAddressGroup
    {
        #region フィールド

        /// <summary>
        /// グループID
        /// </summary>
        private string m_strGroupId = null;

        /// <summary>
        /// グループ名
        /// </summary>
        private string m_strGroupName = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// グループID
        /// </summary>
        [XmlElement("group_id")]
        public string GroupId
        {
            // Both values stay strings exactly as read; the ID is not parsed as a number.
            get
            {
                return m_strGroupId;
            }
            set
            {
                m_strGroupId = value;
            }
        }

        /// <summary>
        /// グループ名
        /// </summary>
        [XmlElement("group_name")]
        public string GroupName
        {
            get
            {
                return m_strGroupName;
            }
            set
            {
                m_strGroupName = value;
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
            // Children are written in the order group_id, then group_name. A null value yields an
            // empty element such as <group_name></group_name>.
            strResult += string.Format("<group_id>{0}</group_id>\n", m_strGroupId);
            strResult += string.Format("<group_name>{0}</group_name>\n", m_strGroupName);
            strResult += "</group>\n";
            return strResult;
        }

        #endregion
    }
}
