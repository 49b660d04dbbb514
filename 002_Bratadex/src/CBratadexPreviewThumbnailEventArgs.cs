/*
 * Event data carrying the index of the selected thumbnail, or -1 when none is set. The EventArgs
 * passed to the constructor is not used, and Dispose only resets the index to -1.
 */
using System;

internal class CBratadexPreviewThumbnailEventArgs : System.EventArgs, System.IDisposable
{
    private int m_nSelectedImage;

    public CBratadexPreviewThumbnailEventArgs(System.EventArgs e)
    {
        m_nSelectedImage = -1;
    }

    private void Cleanup()
    {
        m_nSelectedImage = -1;
    }

    public int GetSelectedImage() => m_nSelectedImage;

    public void SetSelectedImage(int nImage)
    {
        m_nSelectedImage = nImage;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Cleanup();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
