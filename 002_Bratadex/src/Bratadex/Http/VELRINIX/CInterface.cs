/*
 * Base class for one HTTP interface call: it fills a CRequestParam, sends it through
 * Module1.DoThread with retries, and keeps the last CRequestResult. For each attempt, SyncRequest
 * calls the virtual OnRequest hook to rebuild the param, checks the param, sends it, and passes
 * the result to the OnRequestResultRetrieved hook. Subclasses override these two hooks to add
 * their URI, headers and response type. AsyncRequest runs the same SyncRequest on an owned
 * CInterfaceThread, whose completion event is forwarded to OnAsyncRequestResultRetrieved. The
 * static agent, domain, Protocol and proxy fields are shared by every instance and read again on
 * each attempt.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace Bratadex.Http.VELRINIX
{
    public class CInterface
    {
        private RequestResultRetrievedHandler onAsyncRequestResultRetrievedEventHandler;
        /// <summary>
        /// The number of attempts SyncRequest makes. Zero or less skips the loop entirely and
        /// returns the previous m_RequestResult, which is null on a fresh instance.
        /// </summary>
        protected int m_nRetryRequest;
        /// <summary>
        /// The pause between attempts in milliseconds, passed to Thread.Sleep. The default 0x1388
        /// is 5000 ms.
        /// </summary>
        protected int m_nRetryWait;
        protected CRequestParam m_RequestParam;
        protected CInterfaceThread m_InterfaceThread;
        protected RequestBodyMode m_enumRequestBodyMode;
        protected ResponseBodyMode m_enumResponseBodyMode;
        protected CRequestResult m_RequestResult;
        public static string UserAgent;
        public static string DomainIpv6;
        public static string DomainIpv4;
        /// <summary>
        /// Selects the network path in OnRequest: '1' uses DomainIpv4 and ProxyName, '2' uses
        /// DomainIpv6 with no proxy, and any other value leaves Domain null.
        /// </summary>
        public static char Protocol;
        public static string ProxyName;

        public CInterface()
        {
            this.m_nRetryRequest = 3;
            this.m_nRetryWait = 0x1388;
            CRequestParam param = new CRequestParam();
            this.m_RequestParam = param;
            this.m_RequestParam.Sender = this;
            this.m_InterfaceThread = new CInterfaceThread();
            // Subscribed once here, so every completed async run updates m_RequestResult and
            // reaches the OnAsyncRequestResultRetrieved subscribers.
            this.m_InterfaceThread.OnRequestResultRetrieved += new RequestResultRetrievedHandler(this.InterfaceThread_OnRequestResultRetrieved);
            this.m_RequestResult = null;
        }

        public int RetryRequest
        {
            get
            {
                return this.m_nRetryRequest;
            }
            set
            {
                this.m_nRetryRequest = value;
            }
        }

        public int RetryWait
        {
            get
            {
                return this.m_nRetryWait;
            }
            set
            {
                this.m_nRetryWait = value;
            }
        }

        public CRequestParam RequestParam
        {
            get
            {
                return this.m_RequestParam;
            }
            set
            {
                this.m_RequestParam = value;
            }
        }

        public RequestBodyMode RequestBodyMode
        {
            get
            {
                return this.m_enumRequestBodyMode;
            }
            set
            {
                this.m_enumRequestBodyMode = value;
            }
        }

        public ResponseBodyMode ResponseBodeyMode
        {
            get
            {
                return this.m_enumResponseBodyMode;
            }
            set
            {
                this.m_enumResponseBodyMode = value;
            }
        }

        public CRequestResult RequestResult
        {
            get
            {
                return this.m_RequestResult;
            }
            set
            {
                this.m_RequestResult = value;
            }
        }

        public virtual CRequestResult SyncRequest()
        {
            int num = 0;
            if (0 < this.m_nRetryRequest)
            {
                do
                {
                    // A fresh result for each attempt gives OnRequest an object to mark
                    // InvalidArgment on. Subclasses write to m_RequestResult, so this assignment
                    // must come before the hook.
                    this.m_RequestResult = new CRequestResult();
                    // A false hook ends SyncRequest at once, with no network call and no retry,
                    // and returns whatever status the hook set.
                    if (!this.OnRequest())
                    {
                        return this.m_RequestResult;
                    }
                    if (!this.m_RequestParam.IsAvailable())
                    {
                        // When IsAvailable rejects the filled param, the attempt ends with
                        // InvalidArgment and is not retried.
                        this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                        return this.m_RequestResult;
                    }
                    CRequestResult result = Module1.DoThread(this.m_RequestParam);
                    this.m_RequestResult = result;
                    // The hook's bool result is ignored here and cannot stop the retry loop.
                    this.OnRequestResultRetrieved(result);
                    // The loop ends on Success with any status other than 408; a failed
                    // RequestStatus or a 408 waits RetryWait and tries again. Example with the
                    // defaults: three 408 replies give three requests and three 5000 ms waits, and
                    // the third 408 result is returned.
                    if ((this.m_RequestResult.RequestStatus == RequestStatus.Success) && ((this.m_RequestResult.ResponseStatusCode == 200) || (this.m_RequestResult.ResponseStatusCode != 408)))
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(this.m_nRetryWait);
                    num++;
                }
                while (num < this.m_nRetryRequest);
            }
            return this.m_RequestResult;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool AsyncRequest()
        {
            CInterfaceThread thread = this.m_InterfaceThread;
            if (thread == null)
            {
                return false;
            }
            // RunWorkerAsync throws on a busy worker, so the previous run is awaited here, with UI
            // messages pumped, before this one starts. A second AsyncRequest made during a run
            // therefore blocks until the first run completes.
            thread.WaitForCompleted();
            // The thread calls this same instance's SyncRequest on the worker, so m_RequestParam
            // and m_RequestResult are shared with the worker while it runs.
            this.m_InterfaceThread.AsyncDo(this);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsAsyncBusy()
        {
            CInterfaceThread thread = this.m_InterfaceThread;
            if (thread == null)
            {
                return false;
            }
            return thread.IsBusy();
        }

        public void AsyncCancel()
        {
            // This only requests cancellation. An attempt already inside SyncRequest finishes, and
            // a cancelled run raises no OnAsyncRequestResultRetrieved event.
            if (this.m_InterfaceThread.IsBusy())
            {
                this.m_InterfaceThread.Cancel();
            }
        }

        public CRequestResult WaitForAsyncCompleted()
        {
            CInterfaceThread thread = this.m_InterfaceThread;
            if (thread == null)
            {
                return null;
            }
            thread.WaitForCompleted();
            // After a normal run, the completion handler has already stored the result here. After
            // a cancel or an exception, this holds whatever SyncRequest last wrote on the worker
            // thread.
            return this.m_RequestResult;
        }

        public virtual Type GetResponseBodyType(CRequestResult rr)
        {
            // rr is not consulted. The type comes from the param, which OnRequest resets to null
            // and subclasses then set.
            return this.m_RequestParam.ResponseDataType;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected virtual bool OnRequest()
        {
            object[] parameters = new object[] { Protocol };
            Debug.WriteLine("Bratadex::Http::VELRINIX::CInterface::Protocol: {0}", parameters);
            string str = null;
            // 0x31 and 0x32 are the chars '1' and '2'. For any other value Domain becomes null and
            // ProxyName keeps its previous value.
            if (Protocol == 0x31)
            {
                str = DomainIpv4;
                this.m_RequestParam.ProxyName = ProxyName;
            }
            else if (Protocol == 0x32)
            {
                str = DomainIpv6;
                this.m_RequestParam.ProxyName = null;
            }
            this.m_RequestParam.UserAgent = UserAgent;
            this.m_RequestParam.Domain = str;
            // These resets run on every attempt. Subclasses call this base first and then set
            // their own URI, method, type and headers; reversing that order would let these resets
            // wipe them.
            this.m_RequestParam.InterfaceUri = null;
            this.m_RequestParam.RequestMethod = RequestMethod.Default;
            this.m_RequestParam.ResponseDataType = null;
            this.m_RequestParam.RequestBodyMode = this.m_enumRequestBodyMode;
            this.m_RequestParam.ResponseBodyMode = this.m_enumResponseBodyMode;
            this.m_RequestParam.InitQuery();
            this.m_RequestParam.InitRequestHeader();
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Company-id", "<COMPANY_ID>");
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Service-id", "<SERVICE_ID>");
            this.m_RequestParam.InitRequestBody();
            this.m_RequestParam.InitResponseHeaderKey();
            this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Error-Code");
            this.m_RequestParam.AddResponseHeaderKey("X-VELRINIX-Error-String");
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected virtual bool OnRequestResultRetrieved(CRequestResult rr)
        {
            return true;
        }

        protected virtual void InterfaceThread_OnRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            Debug.WriteLine(string.Format("#fire InterfaceThread_OnRequestResultRetrieved of [{0}]", base.GetType().Name));
            // This runs on the thread that started the worker. It stores the same result object
            // SyncRequest already returned, then forwards the same event args with this interface
            // as the sender.
            this.m_RequestResult = e.RequestResult;
            RequestResultRetrievedHandler handler = this.onAsyncRequestResultRetrievedEventHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event RequestResultRetrievedHandler OnAsyncRequestResultRetrieved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onAsyncRequestResultRetrievedEventHandler = (RequestResultRetrievedHandler)System.Delegate.Combine(this.onAsyncRequestResultRetrievedEventHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onAsyncRequestResultRetrievedEventHandler = (RequestResultRetrievedHandler)System.Delegate.Remove(this.onAsyncRequestResultRetrievedEventHandler, value);
            }
        }

        [SpecialName]
        protected void raise_OnAsyncRequestResultRetrieved(object value0, CRequestResultRetrievedEventArgs value1)
        {
            // The delegate is copied into a local so a handler removed concurrently cannot make it
            // null between the check and the call.
            RequestResultRetrievedHandler handler = this.onAsyncRequestResultRetrievedEventHandler;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }
    }
}
