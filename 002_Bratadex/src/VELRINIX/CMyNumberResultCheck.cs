using System;
using System.Diagnostics;
using Bratadex;
using Bratadex.Http;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    /// <summary>
    /// The checks every result handler of the MyNumber screens makes before it reads a reply:
    /// a transport failure shows MEPCZ126 (a 401 "Trust Failure") or MEPCZ903; a status other
    /// than 200 shows the server's code (or MEPCZ217 when the code is not one the client knows);
    /// a 200 without parsed XML is written to the debug output.
    /// </summary>
    internal static class CMyNumberResultCheck
    {
        /// <summary>True when the reply is a 200 (and, when bNeedXml, carries parsed XML).</summary>
        public static bool IsSuccess(CRequestResult objRequestResult, string strFile, string strFunction, int nLine, bool bNeedXml = true)
        {
            if (objRequestResult.RequestStatus != RequestStatus.Success)
            {
                if (objRequestResult.ResponseStatusCode == 401 && String.Compare(objRequestResult.ResponseStatusDescription, "Trust Failure", false) == 0)
                {
                    CErrorHelper.CreateMessage(VELRINIXMessageCode.MEPCZ126, null);
                    CErrorHelper.WriteMessageLog(strFile, strFunction, nLine, 1210);
                }
                else
                {
                    CErrorHelper.CreateMessage(VELRINIXMessageCode.MEPCZ903, null);
                }
                return false;
            }

            if (objRequestResult.ResponseStatusCode != 200)
            {
                int iErrorCode = CErrorHelper.GetXmlErrorCode(objRequestResult.ResponseHeader);
                if (CErrorHelper.CheckApiErrorCode(objRequestResult.ResponseStatusCode, iErrorCode))
                {
                    CErrorHelper.SendApiErrorMessage(strFile, strFunction, nLine, objRequestResult.ResponseStatusCode, iErrorCode);
                }
                else
                {
                    CErrorHelper.CreateMessage(VELRINIXMessageCode.MEPCZ217, null);
                    CErrorHelper.WriteMessageLog(strFile, strFunction, nLine, 1106);
                }
                return false;
            }

            if (bNeedXml && objRequestResult.XmlData == null)
            {
                Debug.WriteLine(objRequestResult.XmlString);
                return false;
            }
            return true;
        }
    }
}
