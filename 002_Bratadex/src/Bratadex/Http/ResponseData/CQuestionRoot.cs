/*
 * Root type for an inquiry listing. XmlRoot binds it to the response element, and the questions
 * child is read into a CQuestions. ToString puts a response: line before that object's listing.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// 問い合わせ一覧（ルート）
    /// </summary>
    [XmlRoot("response")]
    public class CQuestionRoot
    {
        #region フィールド

        /// <summary>
        /// 管理者向け問い合わせ一覧
        /// </summary>
        private CQuestions m_Questions = null;

        #endregion

        #region プロパティ

        /// <summary>
        /// 管理者向け問い合わせ一覧
        /// </summary>
        [XmlElement("questions")]
        public CQuestions Questions
        {
            get
            {
                return m_Questions;
            }
            set
            {
                m_Questions = value;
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
            // Questions must be non-null, because its ToString is called directly. A response
            // without a questions element leaves it null.
            strResult += string.Format("response:\n{0}", m_Questions.ToString());
            return strResult;
        }

        #endregion
    }
}
