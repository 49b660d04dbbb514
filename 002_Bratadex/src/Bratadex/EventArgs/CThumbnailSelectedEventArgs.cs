/*
 * Carries the index of a selected thumbnail image. The index is read and written through
 * GetSelectedImage and SetSelectedImage rather than a property.
 */
namespace Bratadex.EventArgs
{
    using System;
    using System.Runtime.InteropServices;

    public class CThumbnailSelectedEventArgs : System.EventArgs, IDisposable
    {
        private int m_nSelectedImage;

        public CThumbnailSelectedEventArgs(int nSelectedImage)
        {
            this.m_nSelectedImage = nSelectedImage;
        }

        /// <summary>
        /// This is the only release step among these event arguments that changes state: after
        /// Dispose, GetSelectedImage returns -1.
        /// </summary>
        private void ReleaseManagedResources()
        {
            this.m_nSelectedImage = -1;
        }

        public int GetSelectedImage()
        {
            return this.m_nSelectedImage;
        }

        public void SetSelectedImage(int nImage)
        {
            this.m_nSelectedImage = nImage;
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
