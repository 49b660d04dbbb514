using System.Collections;

namespace VELRINIX
{
    public static partial class VELRINIXCommon
    {
        /// <summary>
        /// <para>レスポンスヘッダのエラーコードを取得する (Module1.getErrorCode)</para>
        /// </summary>
        public static int VELRINIX_GetMessage(Hashtable htResponseHeader) { return Module1.getErrorCode(htResponseHeader); }
    }
}
