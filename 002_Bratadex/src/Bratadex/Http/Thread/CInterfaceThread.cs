/*
 * Runs one CInterface request on a BackgroundWorker thread and reports the result through the
 * OnRequestResultRetrieved event. The constructor wires the worker's handlers once. AsyncDo then
 * starts a run, OnDoWork calls SyncRequest on the worker thread, and OnRunWorkerCompleted wraps
 * the result and raises the event only when the run neither threw nor was cancelled.
 * RunWorkerAsync throws while the worker is busy, so a caller must wait for the previous run
 * before calling AsyncDo again.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bratadex.Http.VELRINIX;

namespace Bratadex.Http.Thread
{
    public class CInterfaceThread
    {
        private RequestResultRetrievedHandler onRequestResultRetrievedEventHandler;
        private BackgroundWorker m_bw;

        public CInterfaceThread()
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
        public bool AsyncDo(object objInterface)
        {
            // An argument that is not a CInterface arrives in OnDoWork as null, and the
            // SyncRequest call there throws. BackgroundWorker stores that exception in e.Error, so
            // no event is raised. The return value is always true; a busy worker makes
            // RunWorkerAsync throw rather than returning false.
            this.m_bw.RunWorkerAsync(objInterface as CInterface);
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

        public void Cancel()
        {
            BackgroundWorker worker = this.m_bw;
            if ((worker != null) && worker.IsBusy)
            {
                // This only sets CancellationPending. OnDoWork checks it before and after
                // SyncRequest, so a request already under way runs to its end and its result is
                // then dropped.
                this.m_bw.CancelAsync();
            }
        }

        public void WaitForCompleted()
        {
            BackgroundWorker worker = this.m_bw;
            if ((worker != null) && worker.IsBusy)
            {
                // IsBusy clears only after the completion callback has run on the thread that
                // started the worker. When that thread is the UI thread, waiting without
                // Application.DoEvents would never see it clear. Other UI events, including
                // OnRequestResultRetrieved handlers, can therefore run inside this loop.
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
            // The delegate is copied into a local first, so a handler removed on another thread
            // between the null check and the call cannot make it null.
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
            CInterface argument = e.Argument as CInterface;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                result = argument.SyncRequest();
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
            // Reading e.Result on a failed or cancelled run throws, so these checks come first. In
            // both cases subscribers hear nothing.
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
