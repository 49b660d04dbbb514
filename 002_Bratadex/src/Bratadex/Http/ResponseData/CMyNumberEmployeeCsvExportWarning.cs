/*
 * Holds one warning element read by XmlSerializer, mapping the control_number, item_name and
 * family_num children to string properties that stay null when an element is absent. ToString
 * lists the three values under a warning: header, one per line, and is the text
 * CMyNumberEmployeeCsvExportWarnings concatenates for each entry.
 */
using System;
using System.Xml;
using System.Xml.Serialization;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// <para>CSVエクスポート警告データ情報</para>
    /// </summary>
    public class CMyNumberEmployeeCsvExportWarning
    {
        /// <summary>
        /// 警告に関連する管理番号
        /// </summary>
        private string m_strControlNumber = null;
        /// <summary>
        /// 警告に関連する項目名
        /// </summary>
        private string m_strItemName = null;
        /// <summary>
        /// 警告に関連する家族番号
        /// </summary>
        private string m_strFamilyNum = null;

        #region properties
        /// <summary>
        /// 警告に関連する管理番号
        /// </summary>
        [XmlElement("control_number")]
        public string ControlNumber
        {
            get { return m_strControlNumber; }
            set { m_strControlNumber = value; }
        }

        /// <summary>
        /// 警告に関連する項目名
        /// </summary>
        [XmlElement("item_name")]
        public string ItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }
        /// <summary>
        /// 警告に関連する家族番号
        /// </summary>
        [XmlElement("family_num")]
        public string FamilyNum
        {
            get { return m_strFamilyNum; }
            set { m_strFamilyNum = value; }
        }
        #endregion

        #region others
        public override string ToString()
        {
            // The null start is fine because += on a null string concatenates as if it were empty.
            String strResult = null;

            strResult += "warning:\n";
            // String.Format writes an empty string for a null argument, so a missing element shows
            // as control_number: followed by nothing.
            strResult += String.Format("control_number: {0}\n", m_strControlNumber);
            strResult += String.Format("item_name: {0}\n", m_strItemName);
            strResult += String.Format("family_num: {0}\n", m_strFamilyNum);

            return strResult;
        }
        #endregion
    }
}
