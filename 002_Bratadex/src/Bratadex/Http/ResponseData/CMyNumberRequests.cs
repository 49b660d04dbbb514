/*
 * Maps a list of submission requests: a node with count and total attributes and request elements
 * repeated directly inside it. XmlSerializer reads each request element into a CMyNumberRequest
 * holding the request id, request_step, title, purpose, period, create_date, the two counts and
 * the cancel flags. With no XmlRoot attribute, the node takes its element name from the property
 * that refers to it, or from the class name if deserialized alone. ToString prints the node's
 * header and counts, then each request's block in list order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData
{
    ///////////////////////////////////////////////////////////////////
    // マイナンバー提出案件一覧情報（複数）
    ///////////////////////////////////////////////////////////////////
    public class CMyNumberRequests
    {
        /// <summary>
        /// Both attributes are parsed as decimals, and a missing attribute leaves zero; nothing
        /// checks count against the list length or against total.
        /// </summary>
        private decimal m_nCount = 0;                                   // 一覧件数
        private decimal m_nTotal = 0;                                   // 全件数
        /// <summary>
        /// Flattened list: request elements sit directly under this node with no wrapper, and each
        /// becomes one item in document order.
        /// </summary>
        private List<CMyNumberRequest> m_lstRequest = null;             // マイナンバー提出案件情報（複数）
        //==========================================
        // 一覧件数
        //==========================================
        [XmlAttribute("count")]
        public decimal Count
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }

        //==========================================
        // 全件数
        //==========================================
        [XmlAttribute("total")]
        public decimal Total
        {
            get { return m_nTotal; }
            set { m_nTotal = value; }
        }

        //==========================================
        // マイナンバー提出案件情報（複数）
        //==========================================
        [XmlElement("request")]
        public List<CMyNumberRequest> Request
        {
            get { return m_lstRequest; }
            set { m_lstRequest = value; }
        }

        //==========================================
        // マイナンバー提出案件一覧情報（複数）
        //   デバッグＵＩ表示用に値を文字列で返す
        //==========================================
        public override string ToString()
        {
            string strRet = null;
            
            // Unlike the employees nodes of the request view, this node writes its own requests:
            // header.
            strRet += "requests:\n";
            strRet += string.Format("count: {0}\n", m_nCount);
            strRet += string.Format("total: {0}\n", m_nTotal);

            // Appends nothing when the reply had no request elements and the list is
            // still null.
            for (int inx = 0; m_lstRequest != null && inx < m_lstRequest.Count; inx++)
            {
                CMyNumberRequest Request = m_lstRequest[inx];
                // Blocks are appended back to back, relying on each request block ending in a
                // newline.
                strRet += Request.ToString();
            }

            return strRet;
        }
    }

    ///////////////////////////////////////////////////////////////////
    // マイナンバー提出案件情報
    ///////////////////////////////////////////////////////////////////
    public class CMyNumberRequest
    {
        /// <summary>
        /// Kept as a string, so the id is passed on exactly as received, leading zeros included.
        /// </summary>
        private string m_strRequestId = null;                           // 提出案件ID
        /// <summary>
        /// The ints below default to zero, so a missing element cannot be told apart from an
        /// explicit 0.
        /// </summary>
        private int m_nRequestStep = 0;                                 // 登録状態
        private string m_strTitle = null;                               // タイトル
        private string m_strPurpose = null;                             // 目的
        private string m_strRequestStart = null;                        // 提出依頼期間（開始）
        private string m_strRequestEnd = null;                          // 提出依頼期間（終了）
        private string m_strCreateDate = null;                          // 作成日時
        /// <summary>
        /// registration_count and request_count are separate ints read as given; nothing here
        /// derives one from the other.
        /// </summary>
        private int m_nRegistrationCount = 0;                           // 登録件数
        private int m_nRequestCount = 0;                                // 依頼件数
        private int m_nCancel = 0;                                      // 提出依頼取消フラグ
        private int m_nCancelPropriety = 0;	                            // 依頼取消可否
        //==========================================
        // 提出案件ID
        //==========================================
        [XmlElement("request_id")]
        public string RequestId
        {
            get { return m_strRequestId; }
            set { m_strRequestId = value; }
        }

        //==========================================
        // 登録状態
        //==========================================
        [XmlElement("request_step")]
        public int RequestStep
        {
            get { return m_nRequestStep; }
            set { m_nRequestStep = value; }
        }

        //==========================================
        // タイトル
        //==========================================
        [XmlElement("title")]
        public string Title
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        //==========================================
        // 目的（空の場合は要素なし）
        //==========================================
        [XmlElement("purpose")]
        public string Purpose
        {
            get { return m_strPurpose; }
            set { m_strPurpose = value; }
        }

        //==========================================
        // 提出依頼期間（開始）
        //==========================================
        [XmlElement("request_start")]
        public string RequestStart
        {
            get { return m_strRequestStart; }
            set { m_strRequestStart = value; }
        }

        //==========================================
        // 提出依頼期間（終了）
        //==========================================
        [XmlElement("request_end")]
        public string RequestEnd
        {
            get { return m_strRequestEnd; }
            set { m_strRequestEnd = value; }
        }

        //==========================================
        // 作成日時
        //==========================================
        [XmlElement("create_date")]
        public string CreateDate
        {
            get { return m_strCreateDate; }
            set { m_strCreateDate = value; }
        }

        //==========================================
        // 登録件数（登録ステータスにかかわらず数える）
        //==========================================
        [XmlElement("registration_count")]
        public int RegistrationCount
        {
            get { return m_nRegistrationCount; }
            set { m_nRegistrationCount = value; }
        }

        //==========================================
        // 依頼件数（登録ステータスにかかわらず数える）
        //==========================================
        [XmlElement("request_count")]
        public int RequestCount
        {
            get { return m_nRequestCount; }
            set { m_nRequestCount = value; }
        }

        //==========================================
        // 提出依頼取消フラグ
        //==========================================
        [XmlElement("cancel")]
        public int Cancel
        {
            get { return m_nCancel; }
            set { m_nCancel = value; }
        }

        //==========================================
        // 依頼取消可否
        //==========================================
        [XmlElement("cancel_propriety")]
        public int CancelPropriety
        {
            get { return m_nCancelPropriety; }
            set { m_nCancelPropriety = value; }
        }

        //===========================================
        // マイナンバー提出案件情報
        //   デバッグＵＩ表示用に値を文字列で返す
        //===========================================
        public override string ToString()
        {
            // Prints the fields in declaration order, from request_id to cancel_propriety; null
            // strings show as bare labels such as purpose:.
            string strRet = null;

            strRet += "request:\n";
            strRet += string.Format("request_id: {0}\n", m_strRequestId);
            strRet += string.Format("request_step: {0}\n", m_nRequestStep);
            strRet += string.Format("title: {0}\n", m_strTitle);
            strRet += string.Format("purpose: {0}\n", m_strPurpose);
            strRet += string.Format("request_start: {0}\n", m_strRequestStart);
            strRet += string.Format("request_end: {0}\n", m_strRequestEnd);
            strRet += string.Format("create_date: {0}\n", m_strCreateDate);
            strRet += string.Format("registration_count: {0}\n", m_nRegistrationCount);
            strRet += string.Format("request_count: {0}\n", m_nRequestCount);
            strRet += string.Format("cancel: {0}\n", m_nCancel);
            // Ends with a newline so the list's ToString can concatenate the next request block
            // directly.
            strRet += string.Format("cancel_propriety: {0}\n", m_nCancelPropriety);

            return strRet;
        }
    }
}
