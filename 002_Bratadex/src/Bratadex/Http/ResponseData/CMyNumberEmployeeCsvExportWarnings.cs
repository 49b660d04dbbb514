/*
 * Holds the warnings element: its count attribute parsed as a decimal, and each repeated warning
 * child collected into a list by XmlSerializer, since XmlElement on a List maps repeated elements
 * with no wrapper. ToString prints the count as received, then appends each warning's own text in
 * list order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// <para>CSVエクスポート警告データリスト情報</para>
    /// </summary>
    public class CMyNumberEmployeeCsvExportWarnings
    {
        /// <summary>
        /// 警告の数
        /// </summary>
        private decimal m_nCount = 0;
        /// <summary>
        /// 警告データ
        /// </summary>
        private List<CMyNumberEmployeeCsvExportWarning> m_lstWarning = null;

        #region properties
        /// <summary>
        /// 警告の数
        /// </summary>
        [XmlAttribute("count")]
        public decimal Count
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }

        /// <summary>
        /// 警告データ
        /// </summary>
        [XmlElement("warning")]
        public List<CMyNumberEmployeeCsvExportWarning> Warning
        {
            get { return m_lstWarning; }
            set { m_lstWarning = value; }
        }
        #endregion

        #region others
        public override string ToString()
        {
            String strResult = null;

            strResult += "warnings:\n";

            strResult += String.Format("count: {0}\n", m_nCount);

            Int32 i = 0;
            // The guard keeps the do-while from reading index 0 of an empty list; with two
            // warnings it runs for i = 0 and 1, then stops when i reaches 2.
            if (0 < m_lstWarning.Count)
            {
                do
                {
                    CMyNumberEmployeeCsvExportWarning Warning = m_lstWarning[i];
                    strResult += Warning.ToString();

                    i++;
                } while (i < m_lstWarning.Count);
            }

            return strResult;
        }
        #endregion
    }
}
