/*
 * Holds the event-argument type that carries a CRequestResult to subscribers, and a worker wrapper
 * that sends a raw CRequestParam to Module1.DoThread on a BackgroundWorker thread. CRequestThread
 * follows the same pattern as CInterfaceThread: the constructor wires the worker handlers once,
 * AsyncDo starts a run, and OnDoWork makes the blocking call off the calling thread.
 * OnRunWorkerCompleted then raises OnRequestResultRetrieved when the run neither failed nor was
 * cancelled. The param is passed on as given, with no OnRequest setup and no retry loop.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Bratadex.Http.Thread
{
    /// <summary>
    /// Wraps one CRequestResult for the OnRequestResultRetrieved events of both worker classes and
    /// for CInterface.OnAsyncRequestResultRetrieved.
    /// </summary>
    public class CRequestResultRetrievedEventArgs : System.EventArgs, IDisposable
    {
        private CRequestResult m_RequestResult;

        public CRequestResultRetrievedEventArgs(CRequestResult RequestResult)
        {
            this.RequestResult = RequestResult;
        }

        private void DisposeManaged()
        {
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

        /// <summary>
        /// flag is true when called from Dispose() and leads to DisposeManaged, which releases
        /// nothing. Disposing therefore leaves the wrapped RequestResult untouched and still
        /// readable.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool flag)
        {
            if (flag)
            {
                this.DisposeManaged();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class CRequestThread
    {
        private RequestResultRetrievedHandler onRequestResultRetrievedEventHandler;
        private BackgroundWorker m_bw;

        public CRequestThread()
        {
            BackgroundWorker worker = new BackgroundWorker();
            this.m_bw = worker;
            worker.WorkerReportsProgress = true;
            this.m_bw.WorkerSupportsCancellation = true;
            this.m_bw.DoWork += new DoWorkEventHandler(this.OnDoWork);
            this.m_bw.ProgressChanged += new ProgressChangedEventHandler(this.OnProgressChanged);
            this.m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnRunWorkerCompleted);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AsyncDo(CRequestParam rp)
        {
            // RunWorkerAsync throws if the worker is still busy, so the true result never signals
            // a refused start. Callers check IsBusy or call WaitForCompleted first. A null rp
            // reaches Module1.DoThread as null.
            this.m_bw.RunWorkerAsync(rp);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsBusy()
        {
            BackgroundWorker worker = this.m_bw;
            if (worker == null)
            {
                return false;
            }
            return worker.IsBusy;
        }

        public void WaitForCompleted()
        {
            BackgroundWorker worker = this.m_bw;
            if ((worker != null) && worker.IsBusy)
            {
                // Messages are pumped while polling because the worker clears IsBusy only after
                // its completion callback has run on the starting thread. Completion handlers may
                // therefore fire inside this loop.
                do
                {
                    Application.DoEvents();
                }
                while (this.m_bw.IsBusy);
            }
        }

        public event RequestResultRetrievedHandler OnRequestResultRetrieved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onRequestResultRetrievedEventHandler = (RequestResultRetrievedHandler)System.Delegate.Combine(this.onRequestResultRetrievedEventHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onRequestResultRetrievedEventHandler = (RequestResultRetrievedHandler)System.Delegate.Remove(this.onRequestResultRetrievedEventHandler, value);
            }
        }

        [SpecialName]
        protected void raise_OnRequestResultRetrieved(object value0, CRequestResultRetrievedEventArgs value1)
        {
            // The local copy keeps a handler removed on another thread from turning the delegate
            // null between the check and the call.
            RequestResultRetrievedHandler handler = this.onRequestResultRetrievedEventHandler;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        protected virtual void OnDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            CRequestResult result;
            CRequestParam argument = e.Argument as CRequestParam;
            // Cancellation is checked only before and after the blocking DoThread call. Setting
            // e.Cancel makes OnRunWorkerCompleted drop the result.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                result = Module1.DoThread(argument);
                e.Result = result;
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
        }

        protected virtual void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        protected virtual void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RequestResultRetrievedHandler handler;
            // An exception thrown by DoThread lands in e.Error, and a cancelled run sets
            // e.Cancelled; both skip the event. e.Result is read only after these checks because
            // it throws in those cases.
            if ((e.Error == null) && !e.Cancelled)
            {
                CRequestResultRetrievedEventArgs args = new CRequestResultRetrievedEventArgs(e.Result as CRequestResult);
                handler = this.onRequestResultRetrievedEventHandler;
                if (handler != null)
                {
                    handler(this, args);
                }
            }
        }
    }
}
