/*
 * Maps the questions element of an inquiry listing, with the count attribute in Count and each
 * question child in Question. ToString prints them as a plain text block under CQuestionRoot's
 * response: line.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// 問い合わせ一覧
    /// </summary>
    public class CQuestions
    {
        #region フィールド

        /// <summary>
        /// 件数
        /// </summary>
        private decimal m_nCount = 0;

        /// <summary>
        /// 問い合わせ 一覧
        /// </summary>
        private List<CQuestion> m_lstQuestion = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// 件数
        /// </summary>
        [XmlAttribute("count")]
        public decimal Count
        {
            get
            {
                return m_nCount;
            }
            // A decimal holds the attribute value; it is printed with the current culture's
            // formatting.
            set
            {
                m_nCount = value;
            }
        }

        /// <summary>
        /// 問い合わせ 一覧
        /// </summary>
        [XmlElement("question")]
        public List<CQuestion> Question
        {
            get
            {
                return m_lstQuestion;
            }
            set
            {
                m_lstQuestion = value;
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
            strResult += "questions:\n";
            // This listing prints the count received in the XML, not the list size. A count
            // attribute of 3 with two question children prints "count: 3" followed by two blocks.
            strResult += string.Format("count: {0}\n", m_nCount);
            // Question must be non-null here, because its Count is read without a check.
            for (int i = 0; i < m_lstQuestion.Count; ++i)
            {
                CQuestion objQuestion = m_lstQuestion[i];
                strResult += objQuestion.ToString();
            }
            return strResult;
        }

        #endregion
    }
}
