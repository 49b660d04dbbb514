/*
 * Event data pairing a result code with the CRegistration that was submitted, both stored by
 * reference exactly as given. Both properties are settable, so a handler may replace them.
 * Disposing does nothing because DisposeManaged is empty, and the registration's own fields are
 * not cleared.
 */
using System;
using System.Runtime.InteropServices;

namespace Bratadex.VELRINIXEventArgs {
    using Bratadex.VELRINIXData;

    public class CRegistrationCompletedEventArgs : System.EventArgs, IDisposable {

        private int m_nRC;
        private CRegistration m_Registration;

        public CRegistrationCompletedEventArgs(int nRC, CRegistration data) {
            m_nRC = nRC;
            m_Registration = data;
        }

        #region クラスプロパティ

        public int RC {
            set { m_nRC = value; }
            get { return m_nRC; }
        }

        public CRegistration Registration {
            set { m_Registration = value; }
            get { return m_Registration; }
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
