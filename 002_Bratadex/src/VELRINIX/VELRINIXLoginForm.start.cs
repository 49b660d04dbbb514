using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    public partial class VELRINIXLoginForm
    {
        unsafe private void bwLogin_DoWork(object sender, DoWorkEventArgs e)
        {
            int rc = login(m_p_cConnectSettings, m_p_cClientData, m_p_cLoginData, m_p_cLoginSettings,
                txtLoginId.Text, txtLoginPass.Text, null, null, out m_iAccountRemainingTime);
            e.Result = new CALTEVEXWestLineAuthParam(rc, m_p_cLoginData);
        }

        private void bwCheckIpv6Settings_DoWork(object sender, DoWorkEventArgs e)
        {
            checkIpv6Settings();
        }

        unsafe private void lnkForgot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            launchIe(reminderPage(m_p_cConnectSettings->m_chConnectDivide), null, null, null, null);
        }

        /// <summary>The "forgot ID or password" page of the connection mode (opened in the browser).</summary>
        internal static string reminderPage(char chConnectDivide)
        {
            GlobalOemDefData cOem = GlobalOemDefData.getInst();
            string sUrl;
            switch (chConnectDivide)
            {
                case '2': sUrl = cOem.getIPv6PageLink(); break;
                case '3': sUrl = cOem.getAIONWPageLink(); break;
                case '4': sUrl = cOem.getAIOINPageLink(); break;
                case '5': sUrl = cOem.getWESTPageLink(); break;
                default: sUrl = cOem.getIPv4PageLink(); break;
            }
            return sUrl;
        }

        /// <summary>
        /// IPv6 check of modes 2 and 5: the server of the IPv6 line must be reachable. Throws 1133
        /// (IPv6 failed) as the worker's error code otherwise.
        /// </summary>
        internal static void checkIpv6Settings()
        {
            try
            {
                Uri cUri = new Uri(CInterface.DomainIpv6);
                using (System.Net.Sockets.TcpClient cClient = new System.Net.Sockets.TcpClient())
                {
                    cClient.Connect(cUri.Host, cUri.Port);
                }
            }
            catch (Exception)
            {
                throw new Exception("1133");
            }
        }

        /// <summary>
        /// Sends the login (ID, password; the image code when given) and fills the login data from the
        /// reply; the session ID is kept in the connect settings. 0 on success; 3400 when the account
        /// must first register (first login, or no mail address); otherwise the server's code.
        /// A typed login is saved for the automatic login of the next start.
        /// </summary>
        public static unsafe int login(ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData,
            LoginSettings* pLoginSettings, string sLoginId, string sPassword, string sImageAuthId, string sImageAuthCode,
            out int iAccountRemainingTime)
        {
            iAccountRemainingTime = 0;
            VELRINIXApp.setInterfaceParam(pConnectSettings, pClientData);
            CInterfaceAccount cLogin = new CInterfaceAccount("login", RequestMethod.POST);
            cLogin.TerminalAuthId = Module1.str(Module1.getsequeceid(pConnectSettings));
            cLogin.Add("login_id", sLoginId);
            cLogin.Add("password", sPassword);
            if (!string.IsNullOrEmpty(sImageAuthId))
            {
                cLogin.Add("image_auth_id", sImageAuthId);
                cLogin.Add("image_auth_code", sImageAuthCode);
            }
            XElement x;
            int rc = cLogin.Call(out x);
            Module1._Clear0LoginData(pLoginData);
            if (0 != rc)
            {
                // The refusal of the own-line authentication (4005) tells an administrator apart.
                pLoginData->Authority = CInterfaceAccount.Value(x, "authority") == "0" ? '0' : '1';
                return rc;
            }
            Module1.set(ref pConnectSettings->m_sJSessionId, CInterfaceAccount.Value(x, "session_id"));
            rc = Module1.saveConnectSettings(pConnectSettings);
            if (0 != rc)
            {
                return rc;
            }
            Module1.set(ref pLoginData->m_sAccountId, CInterfaceAccount.Value(x, "account_id"));
            Module1.set(ref pLoginData->sLoginId, CInterfaceAccount.Value(x, "login_id"));
            Module1.set(ref pLoginData->m_sLoginName, CInterfaceAccount.Value(x, "email"));
            Module1.set(ref pLoginData->m_sNickname, CInterfaceAccount.Value(x, "nickname"));
            Module1.set(ref pLoginData->OemEnterPriseCode, GlobalOemDefData.getInst().getOemEnterPrizeCode());
            pLoginData->Authority = CInterfaceAccount.Value(x, "authority") == "0" ? '0' : '1';
            pLoginData->Registration = CInterfaceAccount.Value(x, "registration") == "1" ? '1' : '0';
            pLoginData->m_chLoginFlag = CInterfaceAccount.Value(x, "login_flag") == "0" ? '0' : '1';
            pLoginData->m_chLoginStatus = '0';
            pLoginData->m_chMypage = CInterfaceAccount.Value(x, "mypage") == "1" ? '1' : '0';
            pLoginData->m_byCanMyNumberHandle = (byte)(CInterfaceAccount.Value(x, "mynumber_auth") == "1" ? '1' : '0');
            pLoginData->m_byOfficeLicense = (byte)(CInterfaceAccount.Value(x, "office_license") == "1" ? '1' : '0');
            pLoginData->m_byConnectUserType = (byte)(pLoginData->Authority == '0' ? '0' : '1');
            if (!Module1.isAutoLogin())
            {
                LoginSettings.set(pLoginSettings, sLoginId, sPassword);
                rc = LoginSettings.save(pLoginSettings);
            }
            if ('0' == pLoginData->m_chLoginFlag || '0' == pLoginData->Registration)
            {
                return 3400;
            }
            return rc;
        }
    }
}
