/*
 * Event data that hands a result code and a question list from a background fetch to its
 * subscribers. The list reference is stored as passed, not copied, so handlers see the same list
 * object the sender holds. Dispose does nothing here: DisposeManaged is empty and the list is left
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Bratadex.VELRINIXEventArgs {
    using Bratadex.VELRINIXData;

    public class CQuestionListComposedEventArgs : System.EventArgs, IDisposable {

        private int m_nRC;
        private List<CQuestion> m_lstQuestion;


        public CQuestionListComposedEventArgs(int nRC, List<CQuestion> lstQuestion) {
            m_nRC = nRC;
            m_lstQuestion = lstQuestion;
        }

        #region class プロパティ

        public int RC {
            set { m_nRC = value; }
            get { return m_nRC; }
        }

        public List<CQuestion> QuestionList {
            set { m_lstQuestion = value; }
            get { return m_lstQuestion; }
        }

        #endregion

        #region IDisposable メンバ

        private void DisposeManaged() {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.DisposeManaged();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
