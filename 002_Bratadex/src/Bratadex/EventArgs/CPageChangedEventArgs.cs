/*
 * Reports a page change as the current page and last page before and after the change. All four
 * values are set by the constructor and writable through properties, and disposal releases
 * nothing.
 */
namespace Bratadex.EventArgs
{
    using System;
    using System.Runtime.InteropServices;

    public class CPageChangedEventArgs : System.EventArgs, IDisposable
    {
        private int m_nNewCurrPage;
        private int m_nNewLastPage;
        private int m_nOldCurrPage;
        private int m_nOldLastPage;

        /// <summary>
        /// The argument order differs from the property pairs: new current, old current, new last,
        /// old last. For example, (3, 2, 10, 10) gives NewCurrPage 3, OldCurrPage 2, NewLastPage 10
        /// and OldLastPage 10.
        /// </summary>
        public CPageChangedEventArgs(int nNewCurrPage, int nOldCurrPage, int nNewLastPage, int nOldLastPage)
        {
            this.m_nNewCurrPage = nNewCurrPage;
            this.m_nOldCurrPage = nOldCurrPage;
            this.m_nNewLastPage = nNewLastPage;
            this.m_nOldLastPage = nOldLastPage;
        }

        private void ReleaseManagedResources()
        {
        }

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

        public int OldCurrPage
        {
            get => 
                this.m_nOldCurrPage;
            set => 
                this.m_nOldCurrPage = value;
        }

        public int OldLastPage
        {
            get => 
                this.m_nOldLastPage;
            set => 
                this.m_nOldLastPage = value;
        }

        public int NewCurrPage
        {
            get => 
                this.m_nNewCurrPage;
            set => 
                this.m_nNewCurrPage = value;
        }

        public int NewLastPage
        {
            get => 
                this.m_nNewLastPage;
            set => 
                this.m_nNewLastPage = value;
        }
    }
}
