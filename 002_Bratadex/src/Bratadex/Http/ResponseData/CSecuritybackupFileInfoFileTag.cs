/*
 * Holds one tag element whose tag_name child XmlSerializer maps to a string, and ToString renders
 * it as three lines for the tags list to concatenate.
 */
using System;
using System.Xml;
using System.Xml.Serialization;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// <para>セキュリティーバックアップファイル情報ファイルタグクラス</para>
    /// </summary>
    public class CSecuritybackupFileInfoFileTag
    {
        /// <summary>
        /// タグ名
        /// </summary>
        private string m_strTagName = null;

        #region properties
        /// <summary>
        /// タグ名
        /// </summary>
        [XmlElement("tag_name")]
        public string TagName
        {
            get { return m_strTagName; }
            set { m_strTagName = value; }
        }
        #endregion

        #region others
        public override string ToString()
        {
            String strResult = null;


            strResult += "<tag>\n";
            // A missing tag_name prints as <tag_name></tag_name>, because String.Format writes
            // null arguments as empty text.
            strResult += String.Format("<tag_name>{0}</tag_name>\n", m_strTagName);
            strResult += "</tag>\n";

            return strResult;
        }
        #endregion
    }
}
