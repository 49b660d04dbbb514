/*
 * Registers the login mail address with the server and, once it is accepted, records it in the
 * login data.
 */
using System;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
	public partial class VELRINIXLoginMailAddressForm
	{
		/// <summary>Registers m_strEmail as the account's login mail address; a refusal is thrown as its code.</summary>
		private unsafe void PutEmail()
		{
			// The IDs are kept in fields as well as sent with the request.
			this.m_strSessionId = Module1.str(Module1.getjsessionid(this.m_p_cConnectSettings));
			this.m_strTerminalAuthId = Module1.str(Module1.getsequeceid(this.m_p_cConnectSettings));
			CInterfaceAccount cEmail = new CInterfaceAccount("email", RequestMethod.POST);
			cEmail.SessionId = this.m_strSessionId;
			cEmail.TerminalAuthId = this.m_strTerminalAuthId;
			cEmail.Add("email", this.m_strEmail);
			XElement x;
			int rc = cEmail.Call(out x);
			if (0 != rc)
			{
				throw new Exception(rc.ToString());
			}
			Module1.set(ref this.m_p_cLoginData->m_sLoginName, this.m_strEmail);
			// Marks the registration as done; login returns 3400 while Registration is '0'.
			this.m_p_cLoginData->Registration = '1';
		}
	}
}
