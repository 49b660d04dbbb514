/*
 * Describes a clicked file link by its path, file ID, a folder flag and a preview-support flag,
 * all set by the constructor and writable through properties. MarshalAs(UnmanagedType.U1) marshals
 * the booleans as single bytes for native interop and does not change managed behaviour. Disposal
 * releases nothing.
 */
namespace Bratadex.EventArgs
{
    using System;
    using System.Runtime.InteropServices;

    public class CFBSFileLinkClickedEventArgs : System.EventArgs, IDisposable
    {
        private string m_strFilePath;
        private string m_strFileId;
        private bool m_bFolder;
        private bool m_bPreviewSupport;

        /// <summary>
        /// Each argument is stored unchanged: bFolder fills Folder and bPreviewSupport fills
        /// PreviewSupport.
        /// </summary>
        public CFBSFileLinkClickedEventArgs(string strFilePath, string strFileId, [MarshalAs(UnmanagedType.U1)] bool bFolder, [MarshalAs(UnmanagedType.U1)] bool bPreviewSupport)
        {
            this.m_strFilePath = strFilePath;
            this.m_strFileId = strFileId;
            this.m_bFolder = bFolder;
            this.m_bPreviewSupport = bPreviewSupport;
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

        public string FilePath
        {
            get => 
                this.m_strFilePath;
            set => 
                this.m_strFilePath = value;
        }

        public string FileId
        {
            get => 
                this.m_strFileId;
            set => 
                this.m_strFileId = value;
        }

        public bool Folder
        {
            // The getter's return value is marshalled as a one-byte boolean, matching the
            // constructor parameter.
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                this.m_bFolder;
            set => 
                this.m_bFolder = value;
        }

        public bool PreviewSupport
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => 
                this.m_bPreviewSupport;
            set => 
                this.m_bPreviewSupport = value;
        }
    }
}
