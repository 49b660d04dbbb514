/*
 * Maps an XML reply whose root element is response and carries one control_number child onto a
 * single string property for XmlSerializer, and ToString renders it as two text lines.
 */
using System;
using System.Xml;
using System.Xml.Serialization;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// <para>CSV作成処理 エラーCSVエクスポート情報クラス</para>
    /// </summary>
    [XmlRoot("response")]
    public class CMyNumberEmployeeCsvExportErrorRoot
    {
        /// <summary>
        /// エラーCSVエクスポートエラー情報
        /// </summary>
        private string m_strControlNumber = null;

        #region others
        public override string ToString()
        {
            // Starting from null is harmless: string concatenation treats null as empty, so the
            // first += yields just the header line.
            String strResult = null;

            strResult += "response\n";
            strResult += String.Format("control_number: {0}\n", m_strControlNumber);

            return strResult;
        }
        #endregion

        #region properties
        /// <summary>
        /// エラーCSVエクスポートエラー情報
        /// </summary>
        [XmlElement("control_number")]
        public string ControlNumber
        {
            get { return m_strControlNumber; }
            set { m_strControlNumber = value; }
        }
        #endregion
    }
}
