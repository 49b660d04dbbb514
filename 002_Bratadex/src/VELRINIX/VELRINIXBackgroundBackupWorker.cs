/*
 * A BackgroundWorker that also carries a manual-reset event, created unsignaled, for other code to
 * wait on. SetComplete signals it, and since nothing resets it, every wait made afterwards returns
 * at once.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace VELRINIX
{
    class VELRINIXBackgroundBackupWorker : BackgroundWorker
    {
        readonly ManualResetEvent m_oComplete = null;
        public VELRINIXBackgroundBackupWorker()
        {
            try
            {
                // Starting unsignaled makes waiters on GetCompleteEvent block until SetComplete.
                m_oComplete = new ManualResetEvent(false);
            }
#pragma warning disable
            catch (Exception l_cException)
#pragma warning restore
            {
                Dispose();
                throw;
            }
        }
        public System.Threading.WaitHandle GetCompleteEvent()
        {
            lock (this)
            {
                return m_oComplete;
            }
        }
        public void SetComplete()
        {
            lock (this)
            {
                m_oComplete.Set();
            }
        }
    }
}
