/*
 * Fetches the question list off the calling thread through a BackgroundWorker and reports the
 * outcome with OnQuestionListComposed. AsyncDo checks its three pointers and that no run is
 * active, stores them, clears the previous list and starts the worker. bwDoWork calls
 * ReceiveQuestionList and keeps the list on success, or throws with the code as its message on
 * failure. bwRunWorkerCompleted turns the outcome into a code and raises the event with the stored
 * list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Bratadex.VELRINIXThread {
    using Bratadex.VELRINIXData;
    using Bratadex.VELRINIXEventArgs;
    using Bratadex.VELRINIXEventHandler;

    public class CGetQuestionsThread {

        private BackgroundWorker m_bw;
        private List<CQuestion> m_lstQuestion;
        /// <summary>
        /// These pointers are only copied here and used later on the worker thread, so the memory
        /// they point to must stay valid until OnQuestionListComposed is raised.
        /// </summary>
        unsafe private ConnectSettings* m_pConnectSettings;
        unsafe private ClientData* m_pClientData;
        unsafe private LoginData* m_pLoginData;

        public unsafe CGetQuestionsThread() {
            m_lstQuestion = null;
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

        public List<CQuestion> QuestionList {
            get { return m_lstQuestion; }
        }

        #endregion

        #region class メソッド

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool AsyncDo(ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData) {
            if (pConnectSettings == null) {
                return false;
            }
            if (pClientData == null) {
                return false;
            }
            if (pLoginData == null) {
                return false;
            }
            if (m_bw == null) {
                return false;
            }
            // RunWorkerAsync throws InvalidOperationException while a run is in progress, so a
            // second call during a fetch returns false instead.
            if (m_bw.IsBusy) {
                return false;
            }

            m_pConnectSettings = pConnectSettings;
            m_pClientData = pClientData;
            m_pLoginData = pLoginData;
            // Resetting the list means a failed run reports a null list rather than the list from
            // an earlier run.
            m_lstQuestion = null;

            m_bw.RunWorkerAsync();

            return true;
        }

        #endregion

        #region クラスイベント

        // デリゲート//

        public event QuestionListComposedHandler OnQuestionListComposed;

        // イベントを起こす//

        protected void raise_OnQuestionListComposed(Object sender, CQuestionListComposedEventArgs e) {
            QuestionListComposedHandler eh = OnQuestionListComposed;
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
            List<CQuestion> lstQuestion;
            int nMax;

            nRC = Bratadex.VELRINIXQuestion.CVelrinixQuestion.ReceiveQuestionList(m_pConnectSettings, m_pClientData, m_pLoginData, out lstQuestion);

            // On success the list is published through the field, which bwRunWorkerCompleted reads
            // after this method returns.
            if (nRC == 0) {
                m_lstQuestion = lstQuestion;
                nMax = lstQuestion.Count;
                for (int i = 0; i < nMax; i++) {
                    // Sends one progress report per question, each at 100 percent; an empty list
                    // sends none, and bwProgressChanged ignores them all.
                    m_bw.ReportProgress(100);
                }
            } else {
                // The code travels as the exception message. BackgroundWorker catches the
                // exception and hands it to bwRunWorkerCompleted as e.Error; for example, a code
                // of 3 becomes an exception with the message "3".
                throw new Exception(nRC.ToString());
            }
        }

        #endregion

        #region メインスレッドからUIスレッドへ処理を渡すメソッド

        public void bwProgressChanged(object sender, ProgressChangedEventArgs e) {

        }

        /// <summary>
        /// Runs on the thread that started the worker once bwDoWork ends. An exception's message is
        /// converted to the result code, and a message that is not a number uses the exception's
        /// HResult. Cancellation keeps the code at 0.
        /// </summary>
        public void bwRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            int nRC = 0;
            if (e.Error != null) {
                nRC = global::VELRINIX.VELRINIXCommon.getErrorCode(e.Error);
            } else {
                if (e.Cancelled == true) {

                } else {
                    nRC = 0;
                }
            }
            // The event carries m_lstQuestion, which is null after an error because AsyncDo
            // cleared it.
            CQuestionListComposedEventArgs ce = new CQuestionListComposedEventArgs(nRC, m_lstQuestion);
            raise_OnQuestionListComposed(this, ce);
        }
        #endregion

    }
}
