/*
 * Two marshalling context nodes that each own native string memory. One holds a narrow buffer
 * freed with NativeFunctions.Delete; the other copies a managed string into HGlobal UTF-16 memory
 * and writes its address to the caller's pointer. Both follow the dispose pattern: Dispose frees
 * at once and suppresses the finalizer, otherwise the finalizer frees.
 */
using System;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    // Context node holding a native narrow string buffer.
    internal class context_node_to_char_ptr : context_node_base, IDisposable
    {
        /// <summary>
        /// No constructor here sets it; both release and the disposing path pass it to
        /// NativeFunctions.Delete.
        /// </summary>
        private unsafe sbyte* _ptr;

        private unsafe void release()
        {
            NativeFunctions.Delete((void*)_ptr);
        }

        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                NativeFunctions.Delete((void*)_ptr);
                // Cleared only on the explicit Dispose path; release, used by the finalizer,
                // leaves the pointer as it was.
                _ptr = null;
            }
            else
            {
                release();
            }
        }

        ~context_node_to_char_ptr()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    // Context node that copies a managed string into native wide-character memory.
    internal class context_node_to_wchar_ptr : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe context_node_to_wchar_ptr(char** _to_object, string _from_object)
        {
            // The string is copied with a terminating null; the pointer written to *_to_object
            // stays valid only until this node is disposed or finalized.
            IntPtr ip = Marshal.StringToHGlobalUni(_from_object);
            _ip = ip;
            *_to_object = (char*)_ip.ToPointer();
        }

        private void cleanup()
        {
            // A zero handle is skipped, and _ip is reset after freeing, so a second call does nothing.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
                _ip = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Both branches call cleanup, since HGlobal memory holds no managed object and may be
        /// freed from the finalizer too.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                cleanup();
            }
            else
            {
                cleanup();
            }
        }

        ~context_node_to_wchar_ptr()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
