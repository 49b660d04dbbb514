/*
 * Downloads binary data from the URI in ThumbUrl, either into the file named by FilePath or, when
 * that is empty, into a byte list on the param. Its SyncRequest replaces the base loop so it can
 * prepare the body target on each attempt, call OnRequest, send through Module1.DoThread, and
 * close the file before deciding whether to retry. OnRequest builds on the base setup with a GET
 * to ThumbUrl, binary response mode, the session headers and a content-type response key.
 * OnRequestResultRetrieved reads that key to log the type on a 200 reply.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceThumbUrlDownload : CInterface
    {
        private string m_strFilePath;
        private string m_strThumbUrl;
        private string m_strSessionId;
        private string m_strTerminalAuthId;

        public CInterfaceThumbUrlDownload()
        {
            this.m_strFilePath = null;
            this.m_strThumbUrl = null;
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
        }

        public string FilePath
        {
            get
            {
                return this.m_strFilePath;
            }
            set
            {
                this.m_strFilePath = value;
            }
        }

        public string ThumbUrl
        {
            get
            {
                return this.m_strThumbUrl;
            }
            set
            {
                this.m_strThumbUrl = value;
            }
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

        public override CRequestResult SyncRequest()
        {
            int num = 0;
            // The attempt count and stop rule are the same as in the base. Zero or fewer attempts
            // skip the loop and return the previous m_RequestResult.
            if (0 < this.m_nRetryRequest)
            {
                do
                {
                    this.m_RequestResult = new CRequestResult();
                    if (!string.IsNullOrEmpty(this.m_strFilePath))
                    {
                        // Create truncates an existing file, so a shorter download into an existing
                        // longer file leaves no old bytes at the tail.
                        this.m_RequestParam.ResponseBodyFileStream = new FileStream(this.m_strFilePath, FileMode.Create);
                        this.m_RequestParam.ResponseBodyFileStream.Position = 0L;
                        if (!this.OnRequest())
                        {
                            // The stream is closed before returning so the file handle does not
                            // stay open when the arguments are rejected. FileMode.Create has
                            // already left an empty file at FilePath.
                            this.m_RequestParam.ResponseBodyFileStream.Close();
                            return this.m_RequestResult;
                        }
                        CRequestResult result = Module1.DoThread(this.m_RequestParam);
                        this.m_RequestResult = result;
                        this.OnRequestResultRetrieved(result);
                        // The stream is closed before the retry check so that File.Delete below
                        // can remove the file.
                        this.m_RequestParam.ResponseBodyFileStream.Close();
                    }
                    else
                    {
                        // A new list for each attempt keeps a retry from appending to the bytes of
                        // a failed attempt.
                        this.m_RequestParam.ResponseBodyByteList = new List<byte>();
                        if (!this.OnRequest())
                        {
                            return this.m_RequestResult;
                        }
                        CRequestResult result2 = Module1.DoThread(this.m_RequestParam);
                        this.m_RequestResult = result2;
                        this.OnRequestResultRetrieved(result2);
                    }
                    // As in CInterface.SyncRequest, Success with any status except 408 ends the
                    // loop. A Success with 404 therefore returns at once and keeps whatever body
                    // was written to the file.
                    if ((this.m_RequestResult.RequestStatus == RequestStatus.Success) && ((this.m_RequestResult.ResponseStatusCode == 200) || (this.m_RequestResult.ResponseStatusCode != 408)))
                    {
                        break;
                    }
                    // This is reached only on a failed RequestStatus or a 408. The file from the
                    // failed attempt is removed before the wait, and the next attempt creates it
                    // again.
                    if (!string.IsNullOrEmpty(this.m_strFilePath) && (this.m_RequestResult.ResponseStatusCode != 200))
                    {
                        File.Delete(this.m_strFilePath);
                    }
                    System.Threading.Thread.Sleep(this.m_nRetryWait);
                    num++;
                }
                while (num < this.m_nRetryRequest);
            }
            return this.m_RequestResult;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequest()
        {
            if (!base.OnRequest())
            {
                return false;
            }
            if (string.IsNullOrEmpty(this.m_strThumbUrl))
            {
                // Both checks come after the base call, so on failure the status is set on this
                // attempt's result and SyncRequest returns without sending.
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            if (string.IsNullOrEmpty(this.m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                return false;
            }
            this.m_RequestParam.InterfaceUri = this.m_strThumbUrl;
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseDataType = null;
            // This overrides the mode the base copied from ResponseBodeyMode, so this class always
            // asks for BinaryData.
            this.m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
            if (('1' == Protocol) && !string.IsNullOrEmpty(this.m_strTerminalAuthId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);
            }
            // The key is added after the base has reset the response header keys, so
            // OnRequestResultRetrieved can index rr.ResponseHeader by it.
            this.m_RequestParam.AddResponseHeaderKey("content-type");
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            // SyncRequest ignores the false return. This hook only logs and never changes the
            // result.
            if (rr.RequestStatus != RequestStatus.Success)
            {
                return false;
            }
            if (rr.ResponseStatusCode == 200)
            {
                object[] parameters = new object[] { rr.ResponseHeader["content-type"] };
                Debug.WriteLine("content-type: {0}", parameters);
            }
            return true;
        }
    }
}
