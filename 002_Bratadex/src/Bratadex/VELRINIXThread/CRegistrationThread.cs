/*
 * Submits a new-account registration off the calling thread through a BackgroundWorker and reports
 * the outcome with OnRegistrationCompleted. AsyncDo checks its pointers, the registration and that
 * no run is active, then stores them and starts the worker. bwDoWork passes the stored login ID,
 * password, mail address, question IDs and answers to RegistNewIdAndRefleshId and sets its code as
 * the worker result. bwRunWorkerCompleted reads that code, or derives one from an exception, and
 * raises the event with the same registration.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Bratadex.VELRINIXThread {
    using Bratadex.VELRINIXData;
    using Bratadex.VELRINIXEventArgs;
    using Bratadex.VELRINIXEventHandler;

    public class CRegistrationThread {

        private BackgroundWorker m_bw;
        private CRegistration m_Registration;
        /// <summary>
        /// These pointers are only copied here and used later on the worker thread, so the memory
        /// behind them must stay valid until OnRegistrationCompleted is raised.
        /// </summary>
        unsafe private ConnectSettings* m_pConnectSettings;
        unsafe private ClientData* m_pClientData;
        unsafe private LoginData* m_pLoginData;

        public unsafe CRegistrationThread() {
            m_Registration = null;
            m_pConnectSettings = null;
            m_pClientData = null;
            m_pLoginData = null;

            m_bw = new BackgroundWorker();
            m_bw.WorkerReportsProgress = true;
            m_bw.WorkerSupportsCancellation = true;
            m_bw.DoWork += new DoWorkEventHandler(this.bwDoWork);
            m_bw.ProgressChanged += new ProgressChangedEventHandler(this.bwProgressChanged);
            m_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwRunWorkerCompleted);
        }

        #region class プロパティ

        public CRegistration Registration {
            set { m_Registration = value; }
            get { return m_Registration; }
        }

        #endregion

        #region class メソッド

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool AsyncDo(ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData, CRegistration Registration) {
            if (pConnectSettings == null) {
                return false;
            }
            if (pClientData == null) {
                return false;
            }
            if (pLoginData == null) {
                return false;
            }
            // Question1 and Question2 must also be set, because bwDoWork reads their Id. A null
            // question throws on the worker thread and reaches bwRunWorkerCompleted as e.Error,
            // whose non-numeric message yields the HResult as the code.
            if (Registration == null) {
                return false;
            }
            if (m_bw == null) {
                return false;
            }
            if (m_bw.IsBusy) {
                return false;
            }

            m_pConnectSettings = pConnectSettings;
            m_pClientData = pClientData;
            m_pLoginData = pLoginData;
            // The registration is kept by reference, so bwDoWork reads its values when it runs,
            // not as they were at this call.
            m_Registration = Registration;

            m_bw.RunWorkerAsync();

            return true;
        }

        #endregion

        #region クラスイベント

        // デリゲート//

        public event RegistrationCompletedHandler OnRegistrationCompleted;

        // イベントを起こす//

        protected void raise_OnRegistrationCompleted(Object sender, CRegistrationCompletedEventArgs e) {
            RegistrationCompletedHandler eh = OnRegistrationCompleted;
            if (eh != null)
                eh(sender, e);
        }

        #endregion

        #region メソッドツリー

        /*

        AsyncDo                         --- [BackgroundWorker] --- --- bwDoWork
                                                                    |- bwProgressChanged
                                                                    - bwRunWorkerCompleted

        */

        #endregion

        #region メインスレッド

        unsafe public void bwDoWork(object sender, DoWorkEventArgs e) {
            int nRC;

            nRC = Bratadex.VELRINIXSignup.CVelrinixSignup.RegistNewIdAndRefleshId(m_pConnectSettings, m_pClientData, m_pLoginData, m_Registration.NewLoginId, m_Registration.NewPassword, m_Registration.MailAddress, m_Registration.Question1.Id, m_Registration.Answer1, m_Registration.Question2.Id, m_Registration.Answer2);

            // The result code is passed on from the worker to the completion handler.
            e.Result = nRC;
            // Unlike the question fetch, a nonzero code is not thrown; it reaches the completion
            // handler through e.Result. Only success sends a progress report, and
            // bwProgressChanged ignores it.
            if (nRC == 0) {
                m_bw.ReportProgress(100);
            }
        }

        #endregion

        #region メインスレッドからUIスレッドへ処理を渡すメソッド

        public void bwProgressChanged(object sender, ProgressChangedEventArgs e) {

        }

        /// <summary>
        /// An exception's message is parsed as the result code, and a non-numeric message uses the
        /// exception's HResult. Otherwise the worker's code is used; a cancelled run reports 0.
        /// </summary>
        public void bwRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            int nRC = 0;
            if (e.Error != null) {
                if (!int.TryParse(e.Error.Message, out nRC)) {
                    nRC = e.Error.HResult;
                }
            } else {
                if (e.Cancelled == true) {

                } else {
                    // e.Result is read only on this branch because it throws when the run ended
                    // with an error. It holds the boxed int from bwDoWork; for example, a signup
                    // code of 5 arrives here as 5.
                    nRC = (int)e.Result;
                }
            }
            // Subscribers receive the same registration object that was submitted, whether or not
            // the call succeeded.
            CRegistrationCompletedEventArgs ce = new CRegistrationCompletedEventArgs(nRC, m_Registration);
            raise_OnRegistrationCompleted(this, ce);
        }
        #endregion


    }
}
