/*
 * Root type for reading a group listing. XmlRoot binds it to the response element, and the groups
 * child is read into a CAddressGroups through the Gruops property. ToString writes an XML
 * declaration and a response element around that object's own text.
 */
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// グループ一覧
    /// </summary>
    [XmlRoot("response")]
    public class CAddressGroupRoot
    {
        #region フィールド

        /// <summary>
        /// グループ一覧
        /// </summary>
        private CAddressGroups m_Groups = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// グループ一覧
        /// </summary>
        [XmlElement("groups")]
        public CAddressGroups Gruops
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
            strResult += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
            strResult += "<response>\n";
            // Gruops must be non-null here. A response without a groups element leaves it null.
            strResult += m_Groups.ToString();
            strResult += "</response>\n";
            return strResult;
        }

        #endregion
    }
}
