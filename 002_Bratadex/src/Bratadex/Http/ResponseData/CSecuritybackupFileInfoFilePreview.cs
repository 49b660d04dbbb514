/*
 * Holds a preview element: XmlAttribute binds its base64 attribute and XmlText binds the element's
 * text content to Data, both as strings. ToString wraps Data between an opening line that shows
 * the attribute and a closing line.
 */
using System;
using System.Xml;
using System.Xml.Serialization;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// <para>セキュリティーバックアップファイル情報ファイルプレビュークラス</para>
    /// </summary>
    public class CSecuritybackupFileInfoFilePreview
    {
        /// <summary>
        /// BASE64
        /// </summary>
        private string m_strBase64 = null;
        /// <summary>
        /// データ
        /// </summary>
        private string m_strData = null;

        #region properties
        /// <summary>
        /// BASE64
        /// </summary>
        [XmlAttribute("base64")]
        public string Base64
        {
            get { return m_strBase64; }
            set { m_strBase64 = value; }
        }
        /// <summary>
        /// データ
        /// </summary>
        [XmlText]
        public string Data
        {
            get { return m_strData; }
            set { m_strData = value; }
        }
        #endregion

        #region others
        public override string ToString()
        {
            String strResult = null;


            strResult += String.Format("<preview base64 = \"{0}\">\n", m_strBase64);
            // Data is written without a trailing newline, so the closing string starts with one to
            // put </preview> on its own line.
            strResult += String.Format("{0}", m_strData);
            strResult += "\n</preview>\n";

            return strResult;
        }
        #endregion
    }
}
