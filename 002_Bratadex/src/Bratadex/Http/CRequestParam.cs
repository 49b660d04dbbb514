using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;


namespace Bratadex.Http
{

    /// <summary>
    /// <para>マルチパートフォームデータ文字列クラス</para>
    /// </summary>
    public class CMultipartFormDataString
    {
        /// <summary>
        /// 名前
        /// </summary>
        private String m_strName;
        /// <summary>
        /// 値
        /// </summary>
        private String m_strValue;


        #region constructor
        /// <summary>
        /// <para>コンストラクタ</para>
        /// </summary>
        public CMultipartFormDataString(String strName, String strValue)
        {
            // --- 引数チェック;

            // (チェック)名前がNullあるいは空文字では無い場合
            if (false == String.IsNullOrEmpty(strName))
            {
                // --- このクラスの設定;

                // 名前
                this.m_strName = strName;
                // 値
                this.m_strValue = strValue;
            }
        }

        /// <summary>
        /// <para>コンストラクタ</para>
        /// </summary>
        public CMultipartFormDataString()
        {
            // 名前
            this.m_strName = null;
            // 値
            this.m_strValue = null;
        }
        #endregion


        #region properties
        /// <summary>
        /// <para>名前 (プロパティー)</para>
        /// </summary>
        public String Name
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }
        /// <summary>
        /// <para>値 (プロパティー)</para>
        /// </summary>
        public String Value
        {
            get { return this.m_strValue; }
            set { this.m_strValue = value; }
        }
        #endregion
    }


    /// <summary>
    /// <para>マルチパートフォームデータファイルクラス</para>
    /// </summary>
    public class CMultipartFormDataFile
    {
        /// <summary>
        /// 名前
        /// </summary>
        private String m_strName;
        /// <summary>
        /// ファイル名
        /// </summary>
        private String m_strFileName;
        /// <summary>
        /// リクエスト用ボディ (ファイル)
        /// </summary>
        private List<byte> m_lstByte;


        #region constructor
        /// <summary>
        /// <para>コンストラクタ</para>
        /// </summary>
        public CMultipartFormDataFile(String strName, String strFileName, List<byte> lstByte)
        {
            // --- 引数チェック;

            // (チェック)名前、ファイル名がNullあるいは空文字では無い場合で、
            //          リクエスト用ボディ (ファイル) がNullでは無い
            if ((false == String.IsNullOrEmpty(strName)) &&
                (false == String.IsNullOrEmpty(strFileName)) &&
                (null != lstByte))
            {
                // --- このクラスの設定;

                // 名前
                this.m_strName = strName;
                // ファイル名
                this.m_strFileName = strFileName;
                // リクエスト用ボディ (ファイル)
                this.m_lstByte = lstByte;
            }
        }

        /// <summary>
        /// <para>コンストラクタ</para>
        /// </summary>
        public CMultipartFormDataFile()
        {
            // 名前
            this.m_strName = null;
            // ファイル名
            this.m_strFileName = null;
            // リクエスト用ボディ (ファイル)
            this.m_lstByte = null;
        }
        #endregion


        #region properties
        /// <summary>
        /// <para>名前 (プロパティー)</para>
        /// </summary>
        public String Name
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }
        /// <summary>
        /// <para>ファイル名 (プロパティー)</para>
        /// </summary>
        public String FileName
        {
            get { return this.m_strFileName; }
            set { this.m_strFileName = value; }
        }
        /// <summary>
        /// <para>リクエスト用ボディ (ファイル) (プロパティー)</para>
        /// </summary>
        public List<byte> ByteList
        {
            get { return this.m_lstByte; }
            set { this.m_lstByte = value; }
        }
        #endregion
    }


    /// <summary>
    /// <para>リクエスト用パラメータクラス</para>
    /// </summary>
    public class CRequestParam : IDisposable
    {
        /// <summary>
        /// 送信元オブジェクト
        /// </summary>
        private Object m_objSender;

        /// <summary>
        /// User-Agent (HTTPの通信に用いているクライアント)
        /// </summary>
        private String m_strUserAgent;
        /// <summary>
        /// プロキシ名
        /// </summary>
        private String m_strProxyName;

        /// <summary>
        /// ドメイン
        /// </summary>
        private String m_strDomain;
        /// <summary>
        /// I/FのURI
        /// </summary>
        private String m_strInterfaceUri;
        /// <summary>
        /// リクエストメソッド
        /// </summary>
        private RequestMethod m_enumRequestMethod;
        /// <summary>
        /// クエリ
        /// </summary>
        private List<String> m_lstQuery;
        /// <summary>
        /// リクエスト用ヘッダ
        /// </summary>
        private Hashtable m_htRequestHeader;
        /// <summary>
        /// リクエスト用ボディ モード
        /// </summary>
        private RequestBodyMode m_enumRequestBodyMode;
        /// <summary>
        /// リクエスト用ボディ
        /// </summary>
        private List<Object> m_lstRequestBody;

        /// <summary>
        /// タグ
        /// </summary>
        private List<String> m_lstTag;

        /// <summary>
        /// リクエスト用ボディ (ファイルパス)
        /// </summary>
        private String m_strRequestBodyFilePath;
        /// <summary>
        /// リクエスト用ボディ (ファイルストリーム)
        /// </summary>
        private FileStream m_fsRequestBody;
        /// <summary>
        /// リクエスト用ボディ (文字列)
        /// </summary>
        private String m_strRequestBody;

        /// <summary>
        /// リクエスト一回あたりのファイルサイズ
        /// </summary>
        private int m_nFileSizePerRequest;

        /// <summary>
        /// リクエストからレスポンスまでのタイムアウト時間 (ミリ秒)
        /// </summary>
        private int m_nTimeoutMilliSec;

        /// <summary>
        /// レスポンス用ヘッダキーリスト
        /// </summary>
        private List<String> m_lstResponseHeaderKey;
        /// <summary>
        /// レスポンス用ボディ モード
        /// </summary>
        private ResponseBodyMode m_enumResponseBodyMode;
        /// <summary>
        /// レスポンス用ボディ (データ型)
        /// </summary>
        private Type m_typResponseData;
        /// <summary>
        /// レスポンス用ボディ (文字列のエンコード)
        /// </summary>
        private Encoding m_encResponseString;
        /// <summary>
        /// レスポンス用ボディ (ファイルストリーム)
        /// </summary>
        private FileStream m_fsResponseBody;
        /// <summary>
        /// レスポンス用ボディ (Byte配列)
        /// </summary>
        private List<Byte> m_lstResponseBody;


        #region constructor
        /// <summary>
        /// <para>コンストラクタ</para>
        /// </summary>
        public CRequestParam()
        {
            // ドメイン
            this.m_strDomain = null;
            // I/FのURI
            this.m_strInterfaceUri = null;
            // リクエストメソッド
            this.m_enumRequestMethod = RequestMethod.Default;
            // クエリ
            this.m_lstQuery = null;
            // リクエスト用ヘッダ
            this.m_htRequestHeader = null;
            // リクエスト用ボディ モード
            this.m_enumRequestBodyMode = RequestBodyMode.SendParam;
            // リクエスト用ボディ
            this.m_lstRequestBody = null;

            // タグ
            this.m_lstTag = null;

            // リクエスト用ボディ (ファイルパス)
            this.m_strRequestBodyFilePath = null;
            // リクエスト用ボディ (ファイルストリーム)
            this.m_fsRequestBody = null;

            // リクエスト一回あたりのファイルサイズ
            this.m_nFileSizePerRequest = 2097152; // 2 メガバイト

            // リクエストからレスポンスまでのタイムアウト時間 (ミリ秒)
            this.m_nTimeoutMilliSec = 120000; // 2 分

            // レスポンス用ヘッダキーリスト
            this.m_lstResponseHeaderKey = null;
            // レスポンス用ボディ モード
            this.m_enumResponseBodyMode = ResponseBodyMode.XmlData;
            // レスポンス用ボディ (データ型)
            this.m_typResponseData = null;
            // レスポンス用ボディ (文字列のエンコード)
            this.m_encResponseString = Encoding.UTF8;
            // レスポンス用ボディ (ファイルストリーム)
            this.m_fsResponseBody = null;
            // レスポンス用ボディ (Byte配列)
            this.m_lstResponseBody = null;
        }
        #endregion


        #region properties
        /// <summary>
        /// <para>送信元オブジェクト (プロパティー)</para>
        /// </summary>
        public Object Sender
        {
            get { return this.m_objSender; }
            set { this.m_objSender = value; }
        }
        /// <summary>
        /// <para>User-Agent (HTTPの通信に用いているクライアント) (プロパティー)</para>
        /// </summary>
        public String UserAgent
        {
            get { return this.m_strUserAgent; }
            set { this.m_strUserAgent = value; }
        }
        /// <summary>
        /// <para>プロキシ名 (プロパティー)</para>
        /// </summary>
        public String ProxyName
        {
            get { return this.m_strProxyName; }
            set { this.m_strProxyName = value; }
        }
        /// <summary>
        /// <para>ドメイン (プロパティー)</para>
        /// </summary>
        public String Domain
        {
            get { return this.m_strDomain; }
            set { this.m_strDomain = value; }
        }
        /// <summary>
        /// <para>I/FのURI (プロパティー)</para>
        /// </summary>
        public String InterfaceUri
        {
            get { return this.m_strInterfaceUri; }
            set { this.m_strInterfaceUri = value; }
        }
        /// <summary>
        /// <para>リクエストメソッド (プロパティー)</para>
        /// </summary>
        public RequestMethod RequestMethod
        {
            get { return this.m_enumRequestMethod; }
            set { this.m_enumRequestMethod = value; }
        }
        /// <summary>
        /// <para>クエリ (プロパティー)</para>
        /// </summary>
        public List<String> Query
        {
            get { return this.m_lstQuery; }
            set { this.m_lstQuery = value; }
        }
        /// <summary>
        /// <para>リクエスト用ヘッダ (プロパティー)</para>
        /// </summary>
        public Hashtable RequestHeader
        {
            get { return this.m_htRequestHeader; }
            set { this.m_htRequestHeader = value; }
        }
        /// <summary>
        /// <para>リクエスト用ボディ モード (プロパティー)</para>
        /// </summary>
        public RequestBodyMode RequestBodyMode
        {
            get { return this.m_enumRequestBodyMode; }
            set { this.m_enumRequestBodyMode = value; }
        }
        /// <summary>
        /// <para>リクエスト用ボディ (プロパティー)</para>
        /// </summary>
        public List<Object> RequestBody
        {
            get { return this.m_lstRequestBody; }
            set { this.m_lstRequestBody = value; }
        }

        /// <summary>
        /// <para>タグ (プロパティー)</para>
        /// </summary>
        public List<String> Tag
        {
            get { return this.m_lstTag; }
            set { this.m_lstTag = value; }
        }

        /// <summary>
        /// <para>リクエスト用ボディ (ファイルパス) (プロパティー)</para>
        /// </summary>
        public String RequestBodyFilePath
        {
            get { return this.m_strRequestBodyFilePath; }
            set { this.m_strRequestBodyFilePath = value; }
        }
        /// <summary>
        /// <para>リクエスト用ボディ (ファイルストリーム) (プロパティー)</para>
        /// </summary>
        public FileStream RequestBodyFileStream
        {
            get { return this.m_fsRequestBody; }
            set { this.m_fsRequestBody = value; }
        }
        /// <summary>
        /// <para>リクエスト用ボディ (文字列) (プロパティー)</para>
        /// </summary>
        public String RequestBodyString
        {
            get { return this.m_strRequestBody; }
            set { this.m_strRequestBody = value; }
        }

        /// <summary>
        /// <para>リクエスト一回あたりのファイルサイズ (プロパティー)</para>
        /// </summary>
        public int FileSizePerRequest
        {
            get { return this.m_nFileSizePerRequest; }
            set { this.m_nFileSizePerRequest = value; }
        }

        /// <summary>
        /// <para>リクエストからレスポンスまでのタイムアウト時間 (ミリ秒) (プロパティー)</para>
        /// </summary>
        public int TimeoutMilliSec
        {
            get { return this.m_nTimeoutMilliSec; }
            set { this.m_nTimeoutMilliSec = value; }
        }

        /// <summary>
        /// <para>レスポンス用ヘッダキーリスト (プロパティー)</para>
        /// </summary>
        public List<String> ResponseHeaderKey
        {
            get { return this.m_lstResponseHeaderKey; }
            set { this.m_lstResponseHeaderKey = value; }
        }
        /// <summary>
        /// <para>レスポンス用ボディ モード (プロパティー)</para>
        /// </summary>
        public ResponseBodyMode ResponseBodyMode
        {
            get { return this.m_enumResponseBodyMode; }
            set { this.m_enumResponseBodyMode = value; }
        }
        /// <summary>
        /// <para>レスポンス用ボディ (データ型) (プロパティー)</para>
        /// </summary>
        public Type ResponseDataType
        {
            get { return this.m_typResponseData; }
            set { this.m_typResponseData = value; }
        }
        /// <summary>
        /// <para>レスポンス用ボディ (文字列のエンコード) (プロパティー)</para>
        /// </summary>
        public Encoding ResponseStringEncoding
        {
            get { return this.m_encResponseString; }
            set { this.m_encResponseString = value; }
        }
        /// <summary>
        /// <para>レスポンス用ボディ (ファイルストリーム) (プロパティー)</para>
        /// </summary>
        public FileStream ResponseBodyFileStream
        {
            get { return this.m_fsResponseBody; }
            set { this.m_fsResponseBody = value; }
        }
        /// <summary>
        /// <para>レスポンス用ボディ (Byte配列) (プロパティー)</para>
        /// </summary>
        public List<Byte> ResponseBodyByteList
        {
            get { return this.m_lstResponseBody; }
            set { this.m_lstResponseBody = value; }
        }
        #endregion


        #region methods
        /// <summary>
        /// <para>利用可能か判定</para>
        /// </summary>
        public Boolean IsAvailable()
        {
            // --- 利用可能かを判定;

            // ドメインがNull、もしくは空文字である
            if (true == String.IsNullOrEmpty(this.m_strDomain))
            {
                // Domain, URI, method, headers and timeout are all required. Query, body and
                // response settings are optional for availability.
                return false;
            }

            // I/FのURIがNull、もしくは空文字である
            if (true == String.IsNullOrEmpty(this.m_strInterfaceUri))
            {
                return false;
            }

            // リクエストメソッドがDefaultの値である
            if (RequestMethod.Default == this.m_enumRequestMethod)
            {
                // Default marks a method that was never set. The constructor leaves it at Default,
                // so a fresh instance is always unavailable.
                return false;
            }

            // リクエスト用ヘッダがNullである、もしくは、数が0である
            if ((null == this.m_htRequestHeader) || (0 == this.m_htRequestHeader.Count))
            {
                // At least one request header is required. An instance with no AddRequestHeader
                // call, or one after InitRequestHeader, is rejected.
                return false;
            }

            // リクエストからレスポンスまでのタイムアウト時間が1未満である
            if (1 > this.m_nTimeoutMilliSec)
            {
                // Zero and negative timeouts are rejected, and 1 ms is the smallest accepted
                // value. The default is 120000 ms.
                return false;
            }

            return true;
        }

        /// <summary>
        /// <para>クエリを初期化する</para>
        /// </summary>
        public void InitQuery()
        {
            // --- クエリを初期化;

            // クエリがNullでは無い
            if (null != this.m_lstQuery)
            {
                // Clear keeps the same list instance, so any caller holding a reference from Query
                // sees it emptied. A null list stays null.
                this.m_lstQuery.Clear();
            }
        }
        /// <summary>
        /// <para>リクエスト用ヘッダを初期化する</para>
        /// </summary>
        public void InitRequestHeader()
        {
            // --- リクエスト用ヘッダを初期化;

            // リクエスト用ヘッダがNullではない
            if (null != this.m_htRequestHeader)
            {
                // This empties the headers but keeps the table. IsAvailable then returns false
                // until a header is added again.
                this.m_htRequestHeader.Clear();
            }
        }
        /// <summary>
        /// <para>リクエスト用ボディを初期化する</para>
        /// </summary>
        public void InitRequestBody()
        {
            // --- リクエスト用ボディを初期化;

            // リクエスト用ボディがNullではない
            if (null != this.m_lstRequestBody)
            {
                this.m_lstRequestBody.Clear();
            }
        }
        /// <summary>
        /// <para>レスポンス用ヘッダキーリストを初期化する</para>
        /// </summary>
        public void InitResponseHeaderKey()
        {
            // --- レスポンス用ヘッダキーリストを初期化;

            // レスポンス用ヘッダキーリストがNullではない
            if (null != this.m_lstResponseHeaderKey)
            {
                this.m_lstResponseHeaderKey.Clear();
            }
        }


        /// <summary>
        /// <para>クエリを追加する</para>
        /// </summary>
        /// <param name="strKey">キー</param>
        /// <param name="strValue">値</param>
        public void AddQuery(String strKey, String strValue)
        {
            // --- クエリを追加;

            // クエリがNull
            if (null == this.m_lstQuery)
            {
                // クエリを生成
                this.m_lstQuery = new List<String>();
            }

            // URLにエンコード
            String strEncode = CBratadexUrlEncode.EscapeDataString(strValue);

            // Only the value is escaped. The key is joined unescaped, so it must already be safe
            // for a query string. For example, key "a" and value "x y" become "a=" followed by the
            // escaped form of "x y".
            String strQueryString = "";

            strQueryString = strKey + "=" + strEncode;

            // クエリのリストに追加
            this.m_lstQuery.Add(strQueryString);
        }
        /// <summary>
        /// <para>リクエスト用ヘッダを追加する</para>
        /// </summary>
        /// <param name="strKey">キー</param>
        /// <param name="strValue">値</param>
        public void AddRequestHeader(String strKey, String strValue)
        {
            // --- リクエスト用ヘッダを追加;

            // リクエスト用ヘッダがNull
            if (null == this.m_htRequestHeader)
            {
                // リクエスト用ヘッダを生成
                this.m_htRequestHeader = new Hashtable();
            }

            // リクエスト用ヘッダに追加
            this.m_htRequestHeader.Add(strKey, strValue);
        }
        /// <summary>
        /// <para>リクエスト用ボディを追加する</para>
        /// </summary>
        /// <param name="mfdFile">リクエスト用ボディ (ファイル)</param>
        public void AddRequestBody(CMultipartFormDataFile mfdFile)
        {
            // --- リクエスト用ボディを追加;

            // リクエスト用ボディ (ファイル) がNull以外
            if (mfdFile != null)
            {
                // リクエスト用ボディがNull
                if (null == this.m_lstRequestBody)
                {
                    // リクエスト用ボディを生成
                    this.m_lstRequestBody = new List<Object>();
                }
                
                // リクエスト用ボディに追加
                this.m_lstRequestBody.Add(mfdFile);
            }
        }
        /// <summary>
        /// <para>リクエスト用ボディを追加する</para>
        /// </summary>
        /// <param name="mfdString">リクエスト用ボディ (文字列)</param>
        public void AddRequestBody(CMultipartFormDataString mfdString)
        {
            // --- リクエスト用ボディを追加;

            // リクエスト用ボディ (文字列) がNull以外
            if (mfdString != null)
            {
                // リクエスト用ボディがNull
                if (null == this.m_lstRequestBody)
                {
                    // リクエスト用ボディを生成
                    this.m_lstRequestBody = new List<Object>();
                }

                // リクエスト用ボディに追加
                this.m_lstRequestBody.Add(mfdString);
            }
        }
        /// <summary>
        /// <para>リクエスト用ボディを追加する</para>
        /// </summary>
        /// <param name="strKey">キー</param>
        /// <param name="strSubscript">添字</param>
        /// <param name="strValue">値</param>
        /// <param name="bUrlEncode">Urlエンコードするかどうか</param>
        public void AddRequestBody(String strKey, String strSubscript,
                                    String strValue, Boolean bUrlEncode)
        {
            // --- リクエスト用ボディを添字付きで追加;

            // キーがNull、もしくは空文字では無い
            if (false == String.IsNullOrEmpty(strKey))
            {
                // リクエスト用ボディがNull
                if (null == this.m_lstRequestBody)
                {
                    // リクエスト用ボディを生成
                    this.m_lstRequestBody = new List<Object>();
                }

                // These hold the subscript and value after optional escaping.
                String strEncodeSubscript;
                String strEncodeValue;

                // When bUrlEncode is false the caller must pass text that is already encoded,
                // because it is inserted verbatim.
                if (bUrlEncode)
                {
                    // URLにエンコード
                    strEncodeSubscript = CBratadexUrlEncode.EscapeDataString(strSubscript);
                    strEncodeValue = CBratadexUrlEncode.EscapeDataString(strValue);
                }
                else
                {
                    strEncodeSubscript = strSubscript;
                    strEncodeValue = strValue;
                }

                String strBodyString = "";

                // The layout is key=subscript,value. For example, "k","1","v" gives "k=1,v". With
                // an empty subscript it gives "k=v", and with both empty it gives "k=".
                strBodyString = strKey + "=";                   // キー
                // A null or empty subscript omits both the subscript and its comma.
                if (false == String.IsNullOrEmpty(strEncodeSubscript))
                {
                    strBodyString += strEncodeSubscript + ","; // 添字
                }
                // A null or empty value leaves the entry ending at "=" or at the comma.
                if (false == String.IsNullOrEmpty(strEncodeValue))
                {
                    strBodyString += strEncodeValue;            // 値
                }

                // リクエスト用ボディに追加
                this.m_lstRequestBody.Add(strBodyString);
            }
        }
        /// <summary>
        /// <para>レスポンス用ヘッダキーを追加する</para>
        /// </summary>
        /// <param name="strKey">キー</param>
        public void AddResponseHeaderKey(String strKey)
        {
            // --- レスポンス用ヘッダキーを追加;

            // レスポンス用ヘッダキーリストがNull
            if (null == this.m_lstResponseHeaderKey)
            {
                // レスポンス用ヘッダキーリストを生成
                this.m_lstResponseHeaderKey = new List<String>();
            }

            // レスポンス用ヘッダキーリストに追加
            this.m_lstResponseHeaderKey.Add(strKey);
        }
        #endregion


        #region others
        /// <summary>
        /// <para>Disposeを実行する</para>
        /// </summary>
        protected virtual void Dispose(Boolean bDisposing)
        {
            // Resources are released only on an explicit Dispose call. No finalizer is declared.
            if (bDisposing)
            {
                this.ReleaseResources();
            }
        }

        /// <summary>
        /// This releases nothing. The request and response FileStreams are not closed here, so the
        /// code that created them has to close them.
        /// </summary>
        private void ReleaseResources()
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The finalizer call is suppressed after cleanup. It has no effect unless a derived
            // class adds a finalizer.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
