/*
 * Sends one HTTP request on the calling thread and packs the outcome into a CRequestResult.
 * DoThread builds the URL, method, timeouts, proxy and headers from the CRequestParam.
 * GetRequestBody builds the body by mode, using WritePart for multipart parts. ReadResponse copies
 * the status, the listed headers and the body, as XML or bytes. A reply of any HTTP status counts
 * as received, while transport failures and other exceptions end as ExtraException. getErrorCode
 * reads the server's code from the copied headers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

/// <summary>
/// <para>HTTP通信 (DoThread、エラーコード取得 getErrorCode)</para>
/// </summary>
public static unsafe partial class Module1
{
    /// <summary>
    /// <para>リクエストを送信してレスポンスを受信する</para>
    /// </summary>
    /// <param name="rp">リクエスト用パラメータ</param>
    public static CRequestResult DoThread(CRequestParam rp)
    {
        CRequestResult rr = new CRequestResult();
        try
        {
            // URL = ドメイン + I/FのURI (+ "?" + クエリ)
            String strUri = rp.Domain + rp.InterfaceUri;
            // Entries are joined by & after a ?, so two entries whose text is a=1 and b=2 give
            // ...?a=1&b=2. A null or empty list adds nothing.
            if ((null != rp.Query) && (0 < rp.Query.Count))
            {
                strUri += "?" + String.Join("&", rp.Query);
            }
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(strUri);
            // DELETE_ is sent as the verb DELETE; every other member is sent by its own name, such
            // as POST.
            req.Method = (RequestMethod.DELETE_ == rp.RequestMethod) ? "DELETE" : rp.RequestMethod.ToString();
            req.UserAgent = rp.UserAgent;
            req.Timeout = rp.TimeoutMilliSec;
            req.ReadWriteTimeout = rp.TimeoutMilliSec;
            if (false == String.IsNullOrEmpty(rp.ProxyName))
            {
                req.Proxy = new WebProxy(rp.ProxyName);
            }

            // リクエスト用ヘッダ (content-type からマルチパートの境界を取る)
            String strBoundary = null;
            foreach (DictionaryEntry de in rp.RequestHeader)
            {
                String strValue = Convert.ToString(de.Value);
                // The match ignores case. HttpWebRequest rejects Content-Type in Headers, so it
                // goes through the ContentType property instead.
                if (0 == String.Compare((String)de.Key, "content-type", true))
                {
                    req.ContentType = strValue;
                    int nIndex = strValue.IndexOf("boundary=");
                    if (0 <= nIndex)
                    {
                        // Takes the rest of the value: multipart/form-data; boundary=abc123 gives
                        // abc123, which delimits the multipart parts. Without boundary= the
                        // boundary stays null.
                        strBoundary = strValue.Substring(nIndex + "boundary=".Length);
                    }
                }
                else
                {
                    req.Headers[(String)de.Key] = strValue;
                }
            }

            // リクエスト用ボディ
            byte[] aryBody = GetRequestBody(rp, strBoundary);
            if (null != aryBody)
            {
                req.ContentLength = aryBody.Length;
                using (Stream s = req.GetRequestStream())
                {
                    s.Write(aryBody, 0, aryBody.Length);
                }
            }

            // 200以外のレスポンスも受信結果として読む
            HttpWebResponse res;
            // HttpWebRequest throws on 4xx and 5xx replies. Such a reply is read like any other,
            // so the caller still sees its status and error-code header. A WebException without a
            // response, such as a timeout, goes to the outer catches.
            try
            {
                res = (HttpWebResponse)req.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                res = (HttpWebResponse)ex.Response;
            }
            using (res)
            {
                ReadResponse(rp, rr, res);
            }
            // 9006 (fee unpaid) on any call sets the application's forced-logout flag
            unsafe
            {
                // Checked only after the reply is read. It fires only when X-VELRINIX-Error-Code
                // was listed in ResponseHeaderKey and ForceLogout has been set.
                if (9006 == getErrorCode(rr.ResponseHeader) && null != Bratadex.Http.VELRINIX.CInterfaceAccount.ForceLogout)
                {
                    *Bratadex.Http.VELRINIX.CInterfaceAccount.ForceLogout = 1;
                }
            }
        }
        catch (WebException ex) when (WebExceptionStatus.TrustFailure == ex.Status)
        {
            // 証明書の検証に失敗した
            rr.RequestStatus = RequestStatus.ExtraException;
            // This filtered catch comes before the general one, so a certificate failure is
            // reported as 401 with this description rather than as a bare communication failure.
            rr.ResponseStatusCode = 401;
            rr.ResponseStatusDescription = "Trust Failure";
            rr.CatchedException = ex;
        }
        catch (Exception ex)
        {
            // 通信に失敗した
            rr.RequestStatus = RequestStatus.ExtraException;
            rr.CatchedException = ex;
        }
        return rr;
    }

    /// <summary>
    /// <para>レスポンスヘッダのエラーコード (X-VELRINIX-Error-Code) を取得する。無い場合は0</para>
    /// </summary>
    /// <param name="htResponseHeader">レスポンス用ヘッダ</param>
    public static int getErrorCode(Hashtable htResponseHeader)
    {
        int nErrorCode = 0;
        if (null != htResponseHeader)
        {
            // Http通信結果のヘッダ情報表示
            foreach (DictionaryEntry de in htResponseHeader)
            {
                Debug.WriteLine("{0}: {1}", de.Key, de.Value);
            }
            // A missing header becomes an empty string, so TryParse fails and yields 0. For
            // example, 9006 gives 9006, while empty or non-numeric text gives 0, the same as no
            // error.
            Int32.TryParse(Convert.ToString(htResponseHeader["X-VELRINIX-Error-Code"]), out nErrorCode);
        }
        return nErrorCode;
    }

    /// <summary>
    /// <para>リクエスト用ボディ モードに従ってボディを作る (ボディ無しはnull)</para>
    /// </summary>
    private static byte[] GetRequestBody(CRequestParam rp, String strBoundary)
    {
        switch (rp.RequestBodyMode)
        {
            case RequestBodyMode.UploadString:
                return Encoding.UTF8.GetBytes(rp.RequestBodyString ?? "");

            case RequestBodyMode.UploadData:
            case RequestBodyMode.UploadFile:
                MemoryStream ms = new MemoryStream();
                if (RequestBodyMode.UploadData == rp.RequestBodyMode)
                {
                    // Elements are told apart by runtime type: text fields become plain parts and
                    // files become parts with a file name. Any element of another type is skipped.
                    foreach (Object obj in (IEnumerable<Object>)rp.RequestBody ?? new Object[0])
                    {
                        CMultipartFormDataString mfdString = obj as CMultipartFormDataString;
                        CMultipartFormDataFile mfdFile = obj as CMultipartFormDataFile;
                        if (null != mfdString)
                        {
                            WritePart(ms, strBoundary, mfdString.Name, null, Encoding.UTF8.GetBytes(mfdString.Value ?? ""));
                        }
                        else if (null != mfdFile)
                        {
                            WritePart(ms, strBoundary, mfdFile.Name, mfdFile.FileName, mfdFile.ByteList.ToArray());
                        }
                    }
                }
                else
                {
                    foreach (String strTag in (IEnumerable<String>)rp.Tag ?? new String[0])
                    {
                        WritePart(ms, strBoundary, "tag[]", null, Encoding.UTF8.GetBytes(strTag));
                    }
                    // ファイルの現在位置から一回あたりのサイズまで読む (位置は進む)
                    FileStream fs = rp.RequestBodyFileStream;
                    // The chunk is the smaller of the per-request size and what remains of the
                    // file. For example, 4 MB per request on a 10 MB file at position 8 MB reads 2
                    // MB. The position advances, so repeated calls send consecutive chunks.
                    byte[] aryFile = new byte[Math.Min(rp.FileSizePerRequest, fs.Length - fs.Position)];
                    int nRead = 0;
                    // Read may return fewer bytes than asked, so it repeats until the array is
                    // full or a read returns 0.
                    while (nRead < aryFile.Length)
                    {
                        int n = fs.Read(aryFile, nRead, aryFile.Length - nRead);
                        if (0 >= n)
                        {
                            break;
                        }
                        nRead += n;
                    }
                    WritePart(ms, strBoundary, "file", Path.GetFileName(rp.RequestBodyFilePath), aryFile);
                }
                byte[] aryEnd = Encoding.UTF8.GetBytes("--" + strBoundary + "--\r\n");
                ms.Write(aryEnd, 0, aryEnd.Length);
                return ms.ToArray();

            default:
                // GET と DELETE はボディ無し
                if ((RequestMethod.GET == rp.RequestMethod) || (RequestMethod.DELETE_ == rp.RequestMethod))
                {
                    return null;
                }
                // Other methods, including POST, send RequestBody joined by &, or an empty body
                // when RequestBody is null.
                return Encoding.UTF8.GetBytes((null == rp.RequestBody) ? "" : String.Join("&", rp.RequestBody));
        }
    }

    /// <summary>
    /// <para>マルチパートの一部を書く (ファイル名がある場合はファイル)</para>
    /// </summary>
    private static void WritePart(Stream s, String strBoundary, String strName, String strFileName, byte[] aryData)
    {
        // For boundary XyZ, name file and file name a.txt, the part is: --XyZ, CRLF,
        // Content-Disposition: form-data; name="file"; filename="a.txt", CRLF, Content-Type:
        // application/octet-stream, a blank line, the data, CRLF. A null file name drops both
        // filename and Content-Type.
        String strHead = "--" + strBoundary + "\r\nContent-Disposition: form-data; name=\"" + strName + "\"";
        if (null != strFileName)
        {
            strHead += "; filename=\"" + strFileName + "\"\r\nContent-Type: application/octet-stream";
        }
        byte[] aryHead = Encoding.UTF8.GetBytes(strHead + "\r\n\r\n");
        s.Write(aryHead, 0, aryHead.Length);
        s.Write(aryData, 0, aryData.Length);
        s.Write(new byte[] { 13, 10 }, 0, 2);
    }

    /// <summary>
    /// <para>ステータス、登録されたレスポンスヘッダ、ボディを読む</para>
    /// </summary>
    private static void ReadResponse(CRequestParam rp, CRequestResult rr, HttpWebResponse res)
    {
        rr.ResponseUri = res.ResponseUri.ToString();
        rr.ResponseStatusCode = (int)res.StatusCode;
        rr.ResponseStatusDescription = res.StatusDescription;
        rr.ResponseHeader = new Hashtable();
        // Only names listed in ResponseHeaderKey and present in the reply are copied, so
        // getErrorCode cannot see an X-VELRINIX-Error-Code that was not listed.
        foreach (String strKey in (IEnumerable<String>)rp.ResponseHeaderKey ?? new String[0])
        {
            if (null != res.Headers[strKey])
            {
                rr.ResponseHeader[strKey] = res.Headers[strKey];
            }
        }

        using (Stream s = res.GetResponseStream())
        {
            // With a target file stream, the body goes straight into it at its current position,
            // and neither ByteData nor XmlString is set.
            if ((ResponseBodyMode.BinaryData == rp.ResponseBodyMode) && (null != rp.ResponseBodyFileStream))
            {
                // ファイルストリームの現在位置に書く (位置は進む)
                s.CopyTo(rp.ResponseBodyFileStream);
            }
            else
            {
                MemoryStream ms = new MemoryStream();
                s.CopyTo(ms);
                if (ResponseBodyMode.BinaryData == rp.ResponseBodyMode)
                {
                    rr.ByteData = rp.ResponseBodyByteList ?? new List<byte>();
                    rr.ByteData.AddRange(ms.ToArray());
                }
                else
                {
                    rr.XmlString = rp.ResponseStringEncoding.GetString(ms.ToArray());
                    // 型はステータスとヘッダを読んでから送信元に決めてもらう
                    CInterface objInterface = rp.Sender as CInterface;
                    // A CInterface sender chooses the type after the status and headers are known;
                    // any other sender uses the fixed ResponseDataType.
                    Type typ = (null != objInterface) ? objInterface.GetResponseBodyType(rr) : rp.ResponseDataType;
                    if ((null != typ) && (0 < ms.Length))
                    {
                        try
                        {
                            // XmlSerializer reports unreadable XML as InvalidOperationException,
                            // which is kept here without failing the request. Any other exception
                            // reaches DoThread's general catch.
                            rr.XmlData = new XmlSerializer(typ).Deserialize(new MemoryStream(ms.ToArray()));
                        }
                        catch (InvalidOperationException ex)
                        {
                            // XMLとして読めないボディ: XmlData は null のまま
                            rr.CatchedException = ex;
                        }
                    }
                }
            }
        }
        // Set last, so Success means the whole reply was read, whatever its HTTP status. Callers
        // such as ResultCode still check ResponseStatusCode and the error code themselves.
        rr.RequestStatus = RequestStatus.Success;
    }
}
