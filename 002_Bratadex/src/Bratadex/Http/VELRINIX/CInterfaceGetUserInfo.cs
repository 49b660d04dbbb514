/*
 * Extends the base OnRequest hook. The base fills in the domain, agent and common headers, and
 * this override then rejects a missing session id and sets the URI, GET method, response type and
 * session headers before SyncRequest sends the param. The result hook does no extra work, so
 * retries and status handling stay with the base loop.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace Bratadex.Http.VELRINIX
{
    /// <summary>
    /// Fetches the user's details from /service/velrinix, parsed as CUserInfo; a session id is required.
    /// </summary>
    public class CInterfaceGetUserInfo : CInterface
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        public CInterfaceGetUserInfo()
        {
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
        }

        public string SessionId
        {
            get
            {
                return this.m_strSessionId;
            }
            set
            {
                this.m_strSessionId = value;
            }
        }

        public string TerminalAuthId
        {
            get
            {
                return this.m_strTerminalAuthId;
            }
            set
            {
                this.m_strTerminalAuthId = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequest()
        {
            if (!base.OnRequest())
            {
                return false;
            }
            if (string.IsNullOrEmpty(this.m_strSessionId))
            {
                // The status is set on the fresh result SyncRequest created for this attempt. The
                // false return ends SyncRequest without a network call or a retry.
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            this.m_RequestParam.InterfaceUri = "/service/velrinix";
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseDataType = typeof(CUserInfo);
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
            // The terminal auth header is sent only with Protocol '1', the case in which the base
            // picks DomainIpv4. With '2' it is left out even when TerminalAuthId is set.
            if (('1' == Protocol) && !string.IsNullOrEmpty(this.m_strTerminalAuthId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            // SyncRequest ignores this return value, so the retry decision rests on the base loop
            // alone.
            return true;
        }
    }
}
