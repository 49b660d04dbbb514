/*
 * Holds one question entry of an inquiry listing as XmlSerializer reads it, binding the
 * question_id, question_title and display_no child elements. ToString prints it as a short
 * key-value block. CQuestions appends this block for each entry in its list.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// 問い合わせ
    /// </summary>
    public class CQuestion
    {
        #region フィールド

        /// <summary>
        /// 問い合わせID
        /// </summary>
        private string m_strQuestionId = null;

        /// <summary>
        /// 問い合わせタイトル
        /// </summary>
        private string m_strQuestionTitle = null;

        /// <summary>
        /// 表示順
        /// </summary>
        private int m_nDisplayNo = 0;

        #endregion

        #region プロパティ

        /// <summary>
        /// 問い合わせID
        /// </summary>
        [XmlElement("question_id")]
        public string QuestionId
        {
            get
            {
                return m_strQuestionId;
            }
            set
            {
                m_strQuestionId = value;
            }
        }

        /// <summary>
        /// 問い合わせタイトル
        /// </summary>
        [XmlElement("question_title")]
        public string QuestionTitle
        {
            get
            {
                return m_strQuestionTitle;
            }
            set
            {
                m_strQuestionTitle = value;
            }
        }

        /// <summary>
        /// 表示順
        /// </summary>
        [XmlElement("display_no")]
        public int DisplayNo
        {
            // An int read from display_no, so the element text must be an integer; a missing
            // element leaves 0. Nothing here sorts entries by this value.
            get
            {
                return m_nDisplayNo;
            }
            set
            {
                m_nDisplayNo = value;
            }
        }

        #endregion

        #region　メソッド

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Prints four lines, for example question:, question_id: q1, question_title: t1,
            // display_no: 2, each ending in \n. Null strings print as empty.
            string strResult = null;
            strResult += "question:\n";
            strResult += string.Format("question_id: {0}\n", m_strQuestionId);
            strResult += string.Format("question_title: {0}\n", m_strQuestionTitle);
            strResult += string.Format("display_no: {0}\n", m_nDisplayNo);
            return strResult;
        }

        #endregion
    }
}
