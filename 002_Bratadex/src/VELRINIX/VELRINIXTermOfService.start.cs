using System;
using System.Windows.Forms;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    public unsafe partial class VELRINIXTermOfService
    {
        private void VELRINIXTermOfService_Shown(object sender, EventArgs e)
        {
            // Both IDs are read once, when the form is shown, and PutAgreement sends these copies
            // rather than reading the connect settings again.
            this.m_strSessionId = Module1.str(Module1.getjsessionid(m_p_cConnectSettings));
            this.m_strTerminalAuthId = Module1.str(Module1.getsequeceid(m_p_cConnectSettings));
            // Subscribed before Navigate so that the completion of the first load is not missed.
            this.wbStatement.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.OnDocumentCompleted);
            // The statement is a page of the service.
            this.wbStatement.Navigate(CInterface.DomainIpv4 + "/service/velrinix/agreement");
        }

        /// <summary>Sends the user's consent to the terms; a refusal is thrown as its code.</summary>
        private void PutAgreement()
        {
            CInterfaceAccount cAgreement = new CInterfaceAccount("agreement", RequestMethod.POST);
            cAgreement.SessionId = this.m_strSessionId;
            cAgreement.TerminalAuthId = this.m_strTerminalAuthId;
            cAgreement.Add("agreement", "1");
            XElement x;
            int rc = cAgreement.Call(out x);
            // Any nonzero code is thrown with its decimal text as the message; for example 1135
            // becomes "1135".
            if (0 != rc)
            {
                throw new Exception(rc.ToString());
            }
        }
    }
}
