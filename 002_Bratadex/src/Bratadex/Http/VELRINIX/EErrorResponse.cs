/*
 * Offers the response-header error code lookup as a static call that hands the header table
 * straight to Module1.getErrorCode.
 */
using System.Collections;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// <para>エラーレスポンス</para>
    /// </summary>
    public static class EErrorResponse
    {
        /// <summary>
        /// <para>レスポンスヘッダのエラーコードを取得する (Module1.getErrorCode)</para>
        /// </summary>
        public static int GetVELRINIXErrorCode(Hashtable htResponseHeader)
        {
            return Module1.getErrorCode(htResponseHeader);
        }
    }
}
