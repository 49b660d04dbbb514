/*
 * Holds the outcome of one HTTP request as plain settable state: a status value, the response URI,
 * the status code and its description, the response headers, the body in three alternative forms
 * (text, a deserialized object, raw bytes) and any caught exception. Every property is a bare
 * get/set pair with no validation, so whatever a caller assigns is exactly what later readers see.
 * A fresh instance starts with status RequestStatus.Default, code 0 and every reference null, and
 * readers tell unset fields apart by those values.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Bratadex.Http
{
    /// <summary>
    /// <para>リクエスト結果クラス</para>
    /// </summary>
    public class CRequestResult
    {
        /// <summary>
        /// リクエストステータス
        /// </summary>
        private RequestStatus m_RequestStatus;
        /// <summary>
        /// レスポンスURI
        /// </summary>
        private String m_strResponseUri;
        /// <summary>
        /// レスポンスのステータスコード
        /// </summary>
        private int m_nResponseStatusCode;
        /// <summary>
        /// レスポンスのステータスコードの説明
        /// </summary>
        private String m_strResponseStatusDescription;
        /// <summary>
        /// レスポンス用ヘッダ
        /// </summary>
        private Hashtable m_htResponseHeader;
        /// <summary>
        /// XML側のレスポンス用ボディ
        /// </summary>
        private String m_strXmlString;
        /// <summary>
        /// XMLデータ側のレスポンス用ボディ
        /// </summary>
        private Object m_objXmlData;
        /// <summary>
        /// Byte配列側のレスポンス用ボディ
        /// </summary>
        private List<Byte> m_lstByteData;
        /// <summary>
        /// キャッチした例外
        /// </summary>
        private Exception m_expCatched;


        #region constructor
        /// <summary>
        /// <para>コンストラクタ</para>
        /// </summary>
        public CRequestResult()
        {
            // リクエストステータス
            this.m_RequestStatus = RequestStatus.Default;
            // レスポンスURI
            this.m_strResponseUri = null;
            // レスポンスのステータスコード
            this.m_nResponseStatusCode = 0;
            // レスポンスのステータスコードの説明
            this.m_strResponseStatusDescription = null;
            // レスポンス用ヘッダ
            this.m_htResponseHeader = null;
            // XML側のレスポンス用ボディ
            this.m_strXmlString = null;
            // XMLデータ側のレスポンス用ボディ
            this.m_objXmlData = null;
            // Byte配列側のレスポンス用ボディ
            this.m_lstByteData = null;
            // キャッチした例外
            this.m_expCatched = null;
        }
        #endregion


        #region properties
        /// <summary>
        /// <para>リクエストステータス (プロパティー)</para>
        /// </summary>
        public RequestStatus RequestStatus
        {
            // Starts as RequestStatus.Default, so a result that was never filled in still reports
            // this value.
            get { return this.m_RequestStatus; }
            set { this.m_RequestStatus = value; }
        }
        /// <summary>
        /// <para>レスポンスURI (プロパティー)</para>
        /// </summary>
        public String ResponseUri
        {
            get { return this.m_strResponseUri; }
            set { this.m_strResponseUri = value; }
        }
        /// <summary>
        /// <para>レスポンスのステータスコード (プロパティー)</para>
        /// </summary>
        public int ResponseStatusCode
        {
            // Zero until a code is stored; the constructor sets 0 explicitly rather than any real
            // HTTP code.
            get { return this.m_nResponseStatusCode; }
            set { this.m_nResponseStatusCode = value; }
        }
        /// <summary>
        /// <para>レスポンスのステータスコードの説明 (プロパティー)</para>
        /// </summary>
        public String ResponseStatusDescription
        {
            get { return this.m_strResponseStatusDescription; }
            set { this.m_strResponseStatusDescription = value; }
        }
        /// <summary>
        /// <para>レスポンス用ヘッダ (プロパティー)</para>
        /// </summary>
        public Hashtable ResponseHeader
        {
            // Untyped Hashtable: keys and values come back as object and must be cast by the
            // reader; null until assigned.
            get { return this.m_htResponseHeader; }
            set { this.m_htResponseHeader = value; }
        }
        /// <summary>
        /// <para>XML側のレスポンス用ボディ (プロパティー)</para>
        /// </summary>
        public String XmlString
        {
            get { return this.m_strXmlString; }
            set { this.m_strXmlString = value; }
        }
        /// <summary>
        /// <para>XMLデータ側のレスポンス用ボディ (プロパティー)</para>
        /// </summary>
        public Object XmlData
        {
            // Typed as Object, so a reader casts it to the type it expects; nothing here records
            // or checks which type is stored.
            get { return this.m_objXmlData; }
            set { this.m_objXmlData = value; }
        }
        /// <summary>
        /// <para>Byte配列側のレスポンス用ボディ (プロパティー)</para>
        /// </summary>
        public List<Byte> ByteData
        {
            // The getter returns the same list instance that was assigned, so changes made through
            // either reference are seen by both.
            get { return this.m_lstByteData; }
            set { this.m_lstByteData = value; }
        }
        /// <summary>
        /// <para>キャッチした例外 (プロパティー)</para>
        /// </summary>
        public Exception CatchedException
        {
            // Null unless a caller stores an exception; the getter and setter do nothing beyond
            // reading and writing the field.
            get { return this.m_expCatched; }
            set { this.m_expCatched = value; }
        }
        #endregion
    }

}
