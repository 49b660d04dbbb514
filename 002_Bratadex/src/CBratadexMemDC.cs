/*
 * Keeps an off-screen buffer: a memory device context compatible with the screen, with its own
 * bitmap selected into it, plus the image manager whose strip is painted there. CreateDCW builds
 * and clears the buffer, CreateContents loads or starts the strip, DrawContents repaints the
 * visible thumbnails, and BitBlt copies the buffer to a target context. DrawContents and the slide
 * helpers use m_ImageManager without a null check, so contents must exist before they are called.
 * The slide helpers pass the whole buffer as the visible rectangle.
 */
using System;
using System.Drawing;

public partial class CBratadexMemDC : System.IDisposable
{
    private int m_nBackColorBrush;
    /// <summary>
    /// Screen context from GetDC(0), used as the model for the compatible context and bitmap.
    /// </summary>
    private unsafe HDC__* m_hOrgDC;
    private unsafe HDC__* m_hMemDC;
    private System.Drawing.Size m_sizeMemDC;
    private unsafe HBITMAP__* m_hMemBitmap;
    /// <summary>
    /// Bitmap that was in the new context before m_hMemBitmap; it is selected back before the
    /// buffer bitmap is deleted.
    /// </summary>
    private unsafe HBITMAP__* m_hOldBitmap;
    private CBratadexImageManager m_ImageManager;

    public unsafe CBratadexMemDC()
    {
        m_nBackColorBrush = 4;
        m_hOrgDC = null;
        m_hMemDC = null;
        m_sizeMemDC = new System.Drawing.Size(0, 0);
        m_hMemBitmap = null;
        m_hOldBitmap = null;
        m_ImageManager = null;
    }

    private void Cleanup()
    {
        if (m_ImageManager != null)
        {
            m_ImageManager.Destroy();
        }

        DestroyDC();
    }

    public int GetBackColorBrush() => m_nBackColorBrush;

    public void SetBackColorBrush(int nBackColorBrush)
    {
        m_nBackColorBrush = nBackColorBrush;
    }

    public unsafe HDC__* GetHdc() => m_hMemDC;

    public System.Drawing.Size GetSize() => m_sizeMemDC;

    public CBratadexImageManager GetImageManger() => m_ImageManager;

    /// <summary>
    /// Takes the buffer apart in reverse order: restore the old bitmap, delete the buffer bitmap,
    /// delete the memory context, then release the screen context. Null handles are skipped, so a
    /// partly built buffer from CreateDCW can be passed through it.
    /// </summary>
    public unsafe void DestroyDC()
    {
        if (m_hMemDC != null)
        {
            if (m_hMemBitmap != null)
            {
                Module1.SelectObject(m_hMemDC, m_hOldBitmap);
                m_hOldBitmap = null;
                Module1.DeleteObject(m_hMemBitmap);
                m_hMemBitmap = null;
            }

            Module1.DeleteDC(m_hMemDC);
            m_hMemDC = null;
        }

        Module1.ReleaseDC(null, m_hOrgDC);
        m_hOrgDC = null;
        m_sizeMemDC = new System.Drawing.Size(0, 0);
    }

    /// <summary>
    /// Builds the memory DC with a bitmap of the given size selected into it, cleared with the
    /// background brush. Returns 0 when a step fails, with what was made released again.
    /// </summary>
    public unsafe int CreateDCW(System.Drawing.Size sizeDC)
    {
        m_hOrgDC = Module1.GetDC(0);
        m_hMemDC = Module1.CreateCompatibleDC(m_hOrgDC);
        m_hMemBitmap = Module1.CreateCompatibleBitmap(m_hOrgDC, sizeDC.Width, sizeDC.Height);
        // All three handles are requested before any is checked, so one failure releases whichever
        // of the others were made.
        if (m_hOrgDC == null || m_hMemDC == null || m_hMemBitmap == null)
        {
            DestroyDC();
            return 0;
        }

        m_hOldBitmap = (HBITMAP__*)Module1.SelectObject(m_hMemDC, m_hMemBitmap);
        m_sizeMemDC = sizeDC;
        return ClearDC();
    }

    /// <summary>
    /// Fills the whole buffer with the background brush (a stock brush index).
    /// </summary>
    public unsafe int ClearDC()
    {
        // Fails unless both handles exist and the width and height are non-zero.
        if (DcIsCreated() == 0)
        {
            return 0;
        }

        return Module1.FillRect(m_hMemDC, new System.Drawing.Rectangle(0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height), m_nBackColorBrush);
    }

    /// <summary>
    /// Returns 0 if contents already exist, so it cannot replace a loaded manager until
    /// DestroyContents has dropped it; the manager is kept even if loading fails.
    /// </summary>
    public int CreateContents(string strImageDir)
    {
        if (m_ImageManager != null)
        {
            return 0;
        }

        m_ImageManager = new CBratadexImageManager();
        return m_ImageManager.Create(strImageDir) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Reuses an existing manager, emptying its list but keeping its height, margin and start
    /// settings.
    /// </summary>
    public int CreateContents()
    {
        if (m_ImageManager == null)
        {
            m_ImageManager = new CBratadexImageManager();
        }

        return m_ImageManager.Create() != 0 ? 1 : 0;
    }

    public void DestroyContents()
    {
        if (m_ImageManager != null)
        {
            m_ImageManager.Destroy();
            m_ImageManager = null;
        }
    }

    public int AddImage(System.Drawing.Image imgData)
    {
        if (m_ImageManager == null)
        {
            return 0;
        }

        return m_ImageManager.AddImage(imgData);
    }

    public unsafe int AddImage(byte* pData, int nDataSize)
    {
        if (m_ImageManager == null)
        {
            return 0;
        }

        return m_ImageManager.AddImage(pData, nDataSize);
    }

    public unsafe int DrawContents()
    {
        if (ClearDC() == 0)
        {
            return 0;
        }

        // The black fill covers the whole buffer after ClearDC, so images are drawn on black
        // whatever the background brush is.
        var dstGraphics = Module1.FromHdc(m_hMemDC);
        var memDCRc = new System.Drawing.Rectangle(0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height);
        dstGraphics.FillRectangle(System.Drawing.Brushes.Black, memDCRc);
        return m_ImageManager.Draw(dstGraphics, memDCRc) != 0 ? 1 : 0;
    }

    public unsafe int BitBlt(HDC__* hDC)
    {
        // Copies the whole buffer to the top-left corner of hDC.
        return Module1.BitBlt(hDC, 0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height, m_hMemDC, 0, 0, 0xCC0020);
    }

    /// <summary>
    /// Requires both handles and a non-zero size.
    /// </summary>
    public unsafe int DcIsCreated()
    {
        if (m_hMemDC == null)
        {
            return 0;
        }

        if (m_hMemBitmap == null)
        {
            return 0;
        }

        if (m_sizeMemDC.Width == 0)
        {
            return 0;
        }

        return (m_sizeMemDC.Height == 0) ? 0 : 1;
    }

    public int ContentsIsCreated()
    {
        return (m_ImageManager != null) ? 1 : 0;
    }

    public int CalcFirstImageMinHPosition()
    {
        return m_ImageManager.CalcFirstImageMinHPosition(m_sizeMemDC.Width);
    }

    public int CalcSlideCXToFirst(int nImage)
    {
        var rctMemDC = new System.Drawing.Rectangle(0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height);
        return m_ImageManager.CalcSlideCXToFirst(rctMemDC, nImage);
    }

    public int CalcSlideCXToLast(int nImage)
    {
        var rctMemDC = new System.Drawing.Rectangle(0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height);
        return m_ImageManager.CalcSlideCXToLast(rctMemDC, nImage);
    }

    public int CalcLSlideCX()
    {
        var rctMemDC = new System.Drawing.Rectangle(0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height);
        return m_ImageManager.CalcLSlideCX(rctMemDC);
    }

    public int CalcRSlideCX()
    {
        var rctMemDC = new System.Drawing.Rectangle(0, 0, m_sizeMemDC.Width, m_sizeMemDC.Height);
        return m_ImageManager.CalcRSlideCX(rctMemDC);
    }

    public int IsSlidable()
    {
        return m_ImageManager.IsSlidable(m_sizeMemDC.Width);
    }

    public unsafe System.Drawing.Graphics CreateGraphics()
    {
        return Module1.FromHdc(m_hMemDC);
    }

    public unsafe System.Drawing.Image CreateImage()
    {
        return Module1.FromHbitmap(m_hMemBitmap);
    }

    /// <summary>
    /// Cleanup empties the manager but keeps the reference, so ContentsIsCreated still returns 1
    /// afterwards.
    /// </summary>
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
