/*
 * Event data with no values. Dispose follows the standard pattern: it calls Dispose(true), whose
 * release step is empty, and then suppresses finalization.
 */
namespace Bratadex.EventArgs
{
    using System;
    using System.Runtime.InteropServices;

    public class CButtonCommandEventArgs : System.EventArgs, IDisposable
    {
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
    }
}
