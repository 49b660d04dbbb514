using System;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace Bratadex.VELRINIXSignup
{
    /// <summary>The ID registration of a first login (本登録): the account's new ID, password, mail and secret answers.</summary>
    public static class CVelrinixSignup
    {
        /// <summary>
        /// Registers the new ID and, on success, the login data takes the new ID and mail. Returns 0;
        /// a refusal is thrown with its code as the message (the caller's worker reads it).
        /// </summary>
        public static unsafe int RegistNewIdAndRefleshId(ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData,
            string sNewLoginId, string sNewPassword, string sMailAddress, string sQuestion1Id, string sAnswer1, string sQuestion2Id, string sAnswer2)
        {
            global::VELRINIX.VELRINIXApp.setInterfaceParam(pConnectSettings, pClientData);
            CInterfaceAccount cSignup = new CInterfaceAccount("registration", RequestMethod.POST);
            cSignup.SessionId = Module1.str(Module1.getjsessionid(pConnectSettings));
            cSignup.TerminalAuthId = Module1.str(Module1.getsequeceid(pConnectSettings));
            cSignup.Add("new_login_id", sNewLoginId);
            cSignup.Add("new_password", sNewPassword);
            cSignup.Add("email", sMailAddress);
            cSignup.Add("question_id_1", sQuestion1Id);
            cSignup.Add("answer_1", sAnswer1);
            cSignup.Add("question_id_2", sQuestion2Id);
            cSignup.Add("answer_2", sAnswer2);
            XElement x;
            int rc = cSignup.Call(out x);
            if (0 != rc)
            {
                throw new Exception(rc.ToString());
            }
            Module1.set(ref pLoginData->sLoginId, sNewLoginId);
            Module1.set(ref pLoginData->m_sLoginName, sMailAddress);
            pLoginData->m_chLoginFlag = '1';
            pLoginData->Registration = '1';
            return 0;
        }
    }
}
