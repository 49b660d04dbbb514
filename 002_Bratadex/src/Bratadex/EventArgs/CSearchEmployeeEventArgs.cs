/*
 * Carries a search query to event handlers. CEmployee here is Bratadex.Query.CEmployee, brought in
 * by the using directive, not the Data record. Disposal neither clears nor disposes the query.
 */
namespace Bratadex.EventArgs
{
    using Bratadex.Query;
    using System;
    using System.Runtime.InteropServices;

    public class CSearchEmployeeEventArgs : System.EventArgs, IDisposable
    {
        private CEmployee m_queryEmployee;

        public CSearchEmployeeEventArgs(CEmployee queryEmployee)
        {
            this.m_queryEmployee = queryEmployee;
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

        /// <summary>
        /// The getter returns the same instance that was passed in, so a handler's changes to its
        /// fields are seen by every holder of that object.
        /// </summary>
        public CEmployee Query
        {
            get => 
                this.m_queryEmployee;
            set => 
                this.m_queryEmployee = value;
        }
    }
}
