/*
 * Carries a file path, file ID, SourceLocation and preview flag to its handlers. Unlike the other
 * event argument classes here, it does not implement IDisposable, so there is nothing to dispose.
 * Data.CEmployee tags the files it builds with SourceLocation.MyNumber.
 */
namespace Bratadex.EventArgs
{
    using global::VELRINIX;
    using System;
    using System.Runtime.InteropServices;

    public class CPreviewFileEventArgs : System.EventArgs
    {
        private string m_strFilePath;
        private string m_strFileId;
        private SourceLocation m_enumSourceLocation;
        private bool m_bIsPreviewFile;

        /// <summary>
        /// All four values are stored unchanged, and none is checked for null.
        /// </summary>
        public CPreviewFileEventArgs(string strFilePath, string strFileId, SourceLocation enumSourceLocation, [MarshalAs(UnmanagedType.U1)] bool bIsPreviewFile)
        {
            this.m_strFilePath = strFilePath;
            this.m_strFileId = strFileId;
            this.m_enumSourceLocation = enumSourceLocation;
            this.m_bIsPreviewFile = bIsPreviewFile;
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

        public SourceLocation SourceLocation
        {
            get => 
                this.m_enumSourceLocation;
            set => 
                this.m_enumSourceLocation = value;
        }

        public bool IsPreviewFile
        {
            get => 
                this.m_bIsPreviewFile;
            set => 
                this.m_bIsPreviewFile = value;
        }
    }
}
