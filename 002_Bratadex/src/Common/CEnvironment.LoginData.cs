/*
 * Reads the authority character and the account and login IDs from a native LoginData block. Each
 * method dereferences the pointer with no check, so it must point to a valid block.
 */
namespace VELRINIX
{
    /// <summary>
    /// <para>ログイン情報の取得 (FBSPROP0300)</para>
    /// </summary>
    public static unsafe partial class CEnvironment
    {
        public static char GetAuthority(LoginData* pLoginData) { return pLoginData->Authority; }
        public static char* GetAccountId(LoginData* pLoginData) { return Module1.getAccountId_LoginData(pLoginData); }
        public static char* GetLoginId(LoginData* pLoginData) { return Module1.getLoginId_LoginData(pLoginData); }
    }
}
