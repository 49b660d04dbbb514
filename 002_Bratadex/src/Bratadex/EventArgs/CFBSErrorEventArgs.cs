/*
 * Carries an integer error code and a string parameter to event handlers. The constructor sets
 * both, and the properties can replace them.
 */
namespace Bratadex.EventArgs
{
    using System;
    using System.Runtime.InteropServices;

    public class CFBSErrorEventArgs : System.EventArgs, IDisposable
    {
        private int m_nErrorCode;
        private string m_strParam;

        public CFBSErrorEventArgs(int nErrorCode, string strParam)
        {
            this.m_nErrorCode = nErrorCode;
            this.m_strParam = strParam;
        }

        private void ReleaseManagedResources()
        {
        }

        /// <summary>
        /// disposing is true only when called from the public Dispose. The release step is empty,
        /// so ErrorCode and Param stay readable after disposal.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManagedResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public int ErrorCode
        {
            get => 
                this.m_nErrorCode;
            set => 
                this.m_nErrorCode = value;
        }

        public string Param
        {
            get => 
                this.m_strParam;
            set => 
                this.m_strParam = value;
        }
    }
}
