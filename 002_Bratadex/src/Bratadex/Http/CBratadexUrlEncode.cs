/*
 * Wraps Uri.EscapeDataString so that a null value comes back as null instead of throwing. For
 * example, "a b&c" becomes "a%20b%26c".
 */
using System;

namespace Bratadex.Http
{
    /// <summary>
    /// <para>URLエンコードクラス</para>
    /// </summary>
    public static class CBratadexUrlEncode
    {
        /// <summary>
        /// <para>文字列をURLのデータとしてエスケープする (Nullはそのまま返す)</para>
        /// </summary>
        /// <param name="strValue">値</param>
        public static String EscapeDataString(String strValue)
        {
            if (null == strValue)
            {
                return null;
            }
            return Uri.EscapeDataString(strValue);
        }
    }
}
