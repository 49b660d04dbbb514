/*
 * Holds one generation element with target_date and generation_number children, both kept as
 * strings by XmlSerializer. ToString renders the pair between generation lines and is what the
 * generations list appends for each entry.
 */
using System;
using System.Xml;
using System.Xml.Serialization;


namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// <para>セキュリティーバックアップファイル情報ファイル世代クラス</para>
    /// </summary>
    public class CSecuritybackupFileInfoFileGeneration
    {
        /// <summary>
        /// 対象日
        /// </summary>
        private string m_strTargetDate = null;
        /// <summary>
        /// 世代
        /// </summary>
        private string m_strGenerationNumber = null;

        #region properties
        /// <summary>
        /// 対象日
        /// </summary>
        [XmlElement("target_date")]
        public string TargetDate
        {
            get { return m_strTargetDate; }
            set { m_strTargetDate = value; }
        }
        /// <summary>
        /// 世代
        /// </summary>
        [XmlElement("generation_number")]
        public string GenerationNumber
        {
            get { return m_strGenerationNumber; }
            set { m_strGenerationNumber = value; }
        }
        #endregion

        #region others
        public override string ToString()
        {
            // += on the null start behaves like concatenating onto an empty string.
            String strResult = null;


            strResult += "<generation>\n";
            // A null value prints as an empty pair, for example <target_date></target_date>; the
            // generation number is printed as text without parsing.
            strResult += String.Format("<target_date>{0}</target_date>\n", m_strTargetDate);
            strResult += String.Format("<generation_number>{0}</generation_number>\n", m_strGenerationNumber);
            strResult += "</generation>\n";

            return strResult;
        }
        #endregion
    }
}
