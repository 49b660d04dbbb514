using System;
using System.Xml;
using System.Xml.Serialization;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// <para>CSVエクスポート結果情報 取りまとめ型クラス</para>
    /// </summary>
    [XmlRoot("response")]
    public class CMyNumberEmployeeCsvExportRoot
    {
        /// <summary>
        /// リクエストID
        /// </summary>
        private string m_strRequestId = null;
        /// <summary>
        /// 警告情報
        /// </summary>
        private CMyNumberEmployeeCsvExportWarnings m_Warnings = null;

        #region properties
        /// <summary>
        /// リクエストID
        /// </summary>
        [XmlElement("request_id")]
        public string RequestId
        {
            get { return m_strRequestId; }
            set { m_strRequestId = value; }
        }

        /// <summary>
        /// 警告情報
        /// </summary>
        [XmlElement("warnings")]
        public CMyNumberEmployeeCsvExportWarnings Warnings
        {
            get { return m_Warnings; }
            set { m_Warnings = value; }
        }
        #endregion

        #region others
        /// <summary>
        /// Unlike the storage dumps, this output uses a "name: value" text layout. The request id
        /// is not included.
        /// </summary>
        public override string ToString()
        {
            String strResult = null;

            strResult += "response:\n";

            // Warnings stays null when the reply has no warnings element, so it is then
            // omitted.
            strResult += m_Warnings;

            return strResult;
        }
        #endregion
    }
}
