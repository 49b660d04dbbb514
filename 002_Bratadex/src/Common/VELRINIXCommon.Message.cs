namespace VELRINIX
{
    public static unsafe partial class VELRINIXCommon
    {
        /// <summary>
        /// <para>メッセージ番号の文字列を取得する (Module1.getErrorMessage)</para>
        /// </summary>
        public static char* loadMessage(int nCode) { return Module1.getErrorMessage(nCode); }

        /// <summary>
        /// <para>メッセージ番号の文字列を取得する (Module1.getErrorMessage)</para>
        /// </summary>
        public static char* getMessageUtf(int nCode) { return Module1.getErrorMessage(nCode); }
    }
}
