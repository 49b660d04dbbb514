using System.Collections;

// レスポンスヘッダのエラーコード (X-VELRINIX-Error-Code) の取得: どれも Module1.jtr
namespace VELRINIX
{
    public static partial class VELRINIXCommon
    {
        public static int VELRINIX_GetMessage(Hashtable htResponseHeader) { return Module1.jtr(htResponseHeader); }
    }

    public static partial class CEnvironment
    {
        public static int PickUpErrorCode(Hashtable htResponseHeader) { return Module1.jtr(htResponseHeader); }
    }

    public static partial class CErrorHelper
    {
        public static int GetXmlErrorCode(Hashtable htResponseHeader) { return Module1.jtr(htResponseHeader); }
    }

    public static partial class RequestDataUtility
    {
        public static int GetErrorCode(Hashtable htResponseHeader) { return Module1.jtr(htResponseHeader); }
    }

    public static partial class ErrorCodeEtc
    {
        public static int GetScreenLockKind(Hashtable htResponseHeader) { return Module1.jtr(htResponseHeader); }
    }
}

public static partial class GlobalFunctions
{
    public static int GetResponseErrorCode(Hashtable htResponseHeader) { return Module1.jtr(htResponseHeader); }
}
