/*
 * Holds the tags element: the count attribute as a string, and each repeated tag child gathered
 * into a list through XmlElement on the List property. ToString emits an opening line with the
 * count, every tag's three lines in list order, then a closing line.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// <para>セキュリティーバックアップファイル情報ファイルタグ情報クラス</para>
    /// </summary>
    public class CSecuritybackupFileInfoFileTags
    {
        /// <summary>
        /// タグ情報数
        /// </summary>
        private string m_strCount = null;

        /// <summary>
        /// タグ情報
        /// </summary>
        private List<CSecuritybackupFileInfoFileTag> m_lstTag = null;

        #region properties
        /// <summary>
        /// タグ情報数
        /// </summary>
        [XmlAttribute("count")]
        public string Count
        {
            get { return m_strCount; }
            set { m_strCount = value; }
        }

        /// <summary>
        /// タグ情報
        /// </summary>
        [XmlElement("tag")]
        public List<CSecuritybackupFileInfoFileTag> Tag
        {
            get { return m_lstTag; }
            set { m_lstTag = value; }
        }
        #endregion

        #region others
        public override string ToString()
        {
            String strResult = null;


            strResult += String.Format("<tags count = \"{0}\">\n", m_strCount);

            Int32 i = 0;
            // Without this guard the do-while would read index 0 of an empty list; with three tags
            // the loop visits i = 0, 1 and 2, and exits when i reaches 3.
            if (0 < m_lstTag.Count)
            {
                do
                {
                    CSecuritybackupFileInfoFileTag Tag = m_lstTag[i];
                    strResult += Tag.ToString();

                    i++;
                } while (i < m_lstTag.Count);
            }

            strResult += "</tags>\n";

            return strResult;
        }
        #endregion
    }
}
