/*
 * Maps one group element of a group listing response, with group_id and group_name children bound
 * through XmlSerializer. ToString prints the same structure back as text. CAddressGroups renders
 * each of its entries through this ToString.
 */
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// グループ
    /// </summary>
    public class CAddressGroup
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
            get
            {
                return m_strGroupId;
            }
            // XmlSerializer sets this from the group_id element's text. The value stays a string,
            // and its form is not checked.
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
            // A missing child leaves the field null, which prints as an empty element, for example
            // <group_name></group_name>.
            strResult += string.Format("<group_id>{0}</group_id>\n", m_strGroupId);
            strResult += string.Format("<group_name>{0}</group_name>\n", m_strGroupName);
            strResult += "</group>\n";
            return strResult;
        }

        #endregion
    }
}
