using System;
using System.Collections.Generic;

namespace msclr.interop
{
    // Basic marshalling context class. Keeps a list of objects
    // that are cleaned up when the context is disposed.
    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Objects without IDisposable may sit in this list; they are skipped at cleanup.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        // Disposes every object in the clean up list.
        private void dispose_clean_up_list()
        {
            // Objects are disposed in insertion order, and disposing twice disposes each node
            // twice.
            foreach (object node in _clean_up_list)
            {
                IDisposable disposable = node as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                dispose_clean_up_list();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // There is no finalizer here, so SuppressFinalize only matters for derived classes
            // that add one.
            GC.SuppressFinalize(this);
        }

        public class internal_marshaler
        {
            public internal_marshaler()
            {
            }
        }
    }
}
