/*
 * Holds the generations element: its count attribute as a string, and every repeated generation
 * child collected into a list by XmlSerializer. ToString prints an opening line carrying the
 * count, each generation's text in list order, then a closing line; the count is printed as
 * received and never compared with the list length.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// <para>セキュリティーバックアップファイル情報ファイル世代情報クラス</para>
    /// </summary>
    public class CSecuritybackupFileInfoFileGenerations
    {
        /// <summary>
        /// 世代情報数
        /// </summary>
        private string m_strCount = null;

        /// <summary>
        /// 世代情報
        /// </summary>
        private List<CSecuritybackupFileInfoFileGeneration> m_lstGeneration = null;

        #region properties
        /// <summary>
        /// 世代情報数
        /// </summary>
        [XmlAttribute("count")]
        public string Count
        {
            get { return m_strCount; }
            set { m_strCount = value; }
        }

        /// <summary>
        /// 世代情報
        /// </summary>
        [XmlElement("generation")]
        public List<CSecuritybackupFileInfoFileGeneration> Generation
        {
            get { return m_lstGeneration; }
            set { m_lstGeneration = value; }
        }
        #endregion

        #region others
        public override string ToString()
        {
            String strResult = null;


            strResult += String.Format("<generations count = \"{0}\">\n", m_strCount);

            Int32 i = 0;
            // The guard stops the do-while from touching index 0 of an empty list, which then
            // prints only the opening and closing lines.
            if (0 < m_lstGeneration.Count)
            {
                do
                {
                    CSecuritybackupFileInfoFileGeneration Generation = m_lstGeneration[i];
                    strResult += Generation.ToString();

                    i++;
                } while (i < m_lstGeneration.Count);
            }

            strResult += "</generations>\n";

            return strResult;
        }
        #endregion
    }
}
