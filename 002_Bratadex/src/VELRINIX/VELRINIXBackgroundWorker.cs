/*
 * A BackgroundWorker that carries one int value, starting at 0, stored and read through
 * setLongValue and getLongValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELRINIX
{
    class VELRINIXBackgroundWorker : BackgroundWorker
    {
        private int m_lLongValue = 0;
        public VELRINIXBackgroundWorker()
        {
            try
            {
                m_lLongValue = 0;
            }
#pragma warning disable
            catch (Exception l_cException)
#pragma warning restore
            {
                Dispose();
                throw;
            }
        }
        private void __Dispose()
        {
            return;
        }

        public void setLongValue(int lLongValue)
        {
            m_lLongValue = lLongValue;
        }

        public int getLongValue()
        {
            return m_lLongValue;
        }

        /// <summary>
        /// When disposing, the private cleanup runs first and base disposal sits in finally, so it
        /// still runs if the cleanup throws; the finalizer path goes straight to the base.
        /// </summary>
        protected override void Dispose(bool A_0)
        {
            if (A_0)
            {
                try
                {
                    __Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
