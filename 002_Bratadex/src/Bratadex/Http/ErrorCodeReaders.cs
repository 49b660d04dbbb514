/*
 * Gives several classes their own name for one lookup: each of the five methods returns
 * Module1.getErrorCode of the header table. That is the parsed X-VELRINIX-Error-Code, or 0 when
 * the table is null or the value is missing or not an integer.
 */
using System.Collections;

namespace VELRINIX
{
    /// <summary>
    /// <para>レスポンスヘッダのエラーコードを取得する (Module1.getErrorCode)</para>
    /// </summary>
    public static partial class CEnvironment
    {
        public static int PickUpErrorCode(Hashtable htResponseHeader) { return Module1.getErrorCode(htResponseHeader); }
    }

    /// <summary>
    /// <para>レスポンスヘッダのエラーコードを取得する (Module1.getErrorCode)</para>
    /// </summary>
    public static partial class CErrorHelper
    {
        public static int GetXmlErrorCode(Hashtable htResponseHeader) { return Module1.getErrorCode(htResponseHeader); }
    }

    /// <summary>
    /// <para>レスポンスヘッダのエラーコードを取得する (Module1.getErrorCode)</para>
    /// </summary>
    public static partial class RequestDataUtility
    {
        public static int GetErrorCode(Hashtable htResponseHeader) { return Module1.getErrorCode(htResponseHeader); }
    }

    /// <summary>
    /// <para>レスポンスヘッダのエラーコード (画面ロック区分) を取得する (Module1.getErrorCode)</para>
    /// </summary>
    public static partial class ErrorCodeEtc
    {
        /// <summary>
        /// Returns the same error code as the other four; no separate lock kind is read.
        /// </summary>
        public static int GetScreenLockKind(Hashtable htResponseHeader) { return Module1.getErrorCode(htResponseHeader); }
    }
}

/// <summary>
/// <para>レスポンスヘッダのエラーコードを取得する (Module1.getErrorCode)</para>
/// </summary>
public static partial class GlobalFunctions
{
    /// <summary>
    /// Declared outside any namespace, so callers reach it without a using directive.
    /// </summary>
    public static int GetResponseErrorCode(Hashtable htResponseHeader) { return Module1.getErrorCode(htResponseHeader); }
}
