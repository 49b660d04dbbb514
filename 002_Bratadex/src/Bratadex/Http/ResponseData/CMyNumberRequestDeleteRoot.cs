/*
 * Maps the response reply returned for a deleted request onto an object that XmlSerializer fills
 * through its public properties. The object holds five strings (title, purpose, request period and
 * comment) and an employees node of type CMyNumberRequestDeleteEmployees. ToString lays the
 * strings out one per line for a debug display, then appends whatever the node's ToString returns.
 */
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    //================================================================
    // マイナンバー提出対象者一覧情報（依頼情報削除）
    //================================================================
    [XmlRoot(ElementName = "response")]
    public class CMyNumberRequestDeleteRoot
    {
        /// <summary>
        /// Each string stays null when its element is missing, and ToString prints it as a bare
        /// label such as purpose:.
        /// </summary>
        private string m_strTitle = null;                                           // タイトル
        private string m_strPurpose = null;                                         // 目的
        private string m_strRequestStart = null;                                    // 提出期間開始日時
        private string m_strRequestEnd = null;                                      // 提出期間終了日時
        private string m_strComment = null;                                         // コメント
        /// <summary>
        /// Null unless the reply contains an employees element; the serializer then builds the node
        /// from that element's content.
        /// </summary>
        private CMyNumberRequestDeleteEmployees m_Employees = null;                 // 提出対象者一覧情報ノード

        //================================
        // タイトル
        //================================
        [XmlElement("title")]
        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        //================================
        // 目的（空の場合は要素なし）
        //================================
        [XmlElement("purpose")]
        public string Purpose
        {
            get { return m_strPurpose; }
            set { m_strPurpose = value; }
        }

        //================================
        // 提出依頼期間（開始）
        //================================
        [XmlElement("request_start")]
        public string RequestStart
        {
            get { return m_strRequestStart; }
            set { m_strRequestStart = value; }
        }

        //================================
        // 提出依頼期間（終了）
        //================================
        [XmlElement("request_end")]
        public string RequestEnd
        {
            get { return m_strRequestEnd; }
            set { m_strRequestEnd = value; }
        }

        //================================
        // 依頼メール本文（空の場合は要素なし）
        //================================
        [XmlElement("comment")]
        public string Comment
        {
            get { return m_strComment; }
            set { m_strComment = value; }
        }

        //================================
        // 提出対象者一覧情報
        //================================
        [XmlElement("employees")]
        public CMyNumberRequestDeleteEmployees Employees
        {
            get { return m_Employees; }
            set { m_Employees = value; }
        }

        //================================
        // マイナンバー提出者一覧情報
        //   デバッグＵＩ表示用に値を文字列で返す
        //================================
        public override string ToString()
        {
            // Begins null; the first += treats it as empty, so the text starts with response:.
            string strRet = null;

            strRet += "response:\n";
            strRet += string.Format("title: {0}\n", m_strTitle);
            strRet += string.Format("purpose: {0}\n", m_strPurpose);
            strRet += string.Format("request_start: {0}\n", m_strRequestStart);
            strRet += string.Format("request_end: {0}\n", m_strRequestEnd);
            strRet += string.Format("comment: {0}\n", m_strComment);
            // Employees is null when the reply had no employees element, and then prints nothing.
            strRet += string.Format("employees:\n{0}", m_Employees);

            // The text ends with the node's output, so any trailing newline after employees: comes
            // from that node's ToString.
            return strRet;
        }
    }
}
