/*
 * Lays out a horizontal strip of thumbnails, taken from the JPEG files of a folder or added one at
 * a time from images or raw bytes, with each image scaled to a shared height. Create and the
 * AddImage overloads fill the list and grow m_cxSlideTotal by each image's outer border width,
 * plus one margin between neighbours. Positions are not stored. GetFirstVisibleImage,
 * GetLastVisibleImage, both Draw overloads and SelectedIsVisibleFully each walk the list from
 * CalcFirstImagePosition and call CalcDstRect to place each image before testing it. SelectAtPoint
 * and the Count methods do not place images themselves; they read the rectangles left by the last
 * such walk. Most methods return 1 on success and 0 on failure, and index lookups return -1 when
 * no image is found.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public class CBratadexImageManager : System.IDisposable
{
    /// <summary>
    /// Folder passed to the last Create call that found it; null after Destroy.
    /// </summary>
    private string m_strImageDir;
    private System.Collections.Generic.List<CBratadexImage> m_lstImage;
    /// <summary>
    /// Target height handed to CalcDstSize and CalcDstRect for every image; defaults to 70.
    /// </summary>
    private int m_cyImage;
    /// <summary>
    /// Width is the gap between neighbouring images; Height is the offset above the first image.
    /// </summary>
    private System.Drawing.Size m_sizeMargin;
    private System.Drawing.Point m_ptStart;
    /// <summary>
    /// Strip width: the outer widths of all images plus one margin per gap, so n images add n-1
    /// margins.
    /// </summary>
    private int m_cxSlideTotal;
    /// <summary>
    /// Int flag passed unchanged to the image sizing and placing calls; 0 after Destroy.
    /// </summary>
    private int m_bAspectRatioKeeping;

    public CBratadexImageManager()
    {
        // The list is still null here, so Destroy only sets the default settings.
        Destroy();
    }

    private void Cleanup()
    {
        Destroy();
    }

    public string GetImageDir() => m_strImageDir;

    public List<CBratadexImage> GetImageList() => m_lstImage;

    public int GetImageCY() => m_cyImage;

    public void SetImageCY(int cyImage)
    {
        m_cyImage = cyImage;
    }

    public System.Drawing.Size GetMargin() => m_sizeMargin;

    public void SetMargin(System.Drawing.Size sizeMargin)
    {
        m_sizeMargin = sizeMargin;
    }

    public System.Drawing.Point GetStartPosition() => m_ptStart;

    public void SetStartPosition(System.Drawing.Point ptStart)
    {
        m_ptStart = ptStart;
    }

    public int GetSlideTotalCX() => m_cxSlideTotal;

    public int GetAspectRatioKeeping() => m_bAspectRatioKeeping;

    public void SetAspectRatioKeeping(int bKeep)
    {
        m_bAspectRatioKeeping = bKeep;
    }

    /// <summary>
    /// Returns 0 and leaves all state untouched when the folder does not exist.
    /// </summary>
    public int Create(string strImageDir)
    {
        if (!System.IO.Directory.Exists(strImageDir))
        {
            return 0;
        }

        m_strImageDir = strImageDir;
        if (m_lstImage == null)
        {
            m_lstImage = new System.Collections.Generic.List<CBratadexImage>();
        }
        else
        {
            m_lstImage.Clear();
        }

        // Example with outer widths 80, 60 and 100 and a margin width of 10: the total goes 80,
        // then 80+10+60=150, then 150+10+100=260.
        m_cxSlideTotal = 0;

        // Only the *.jpg pattern is matched, and the strip order is the order GetFiles returns.
        var files = System.IO.Directory.GetFiles(m_strImageDir, "*.jpg");
        for (int i = 0; i < files.Length; i++)
        {
            var image = new CBratadexImage();
            if (image.Create(files[i]) == 0)
            {
                // A failure returns at once, keeping the earlier images and their partial width
                // total.
                return 0;
            }

            if (image.CalcDstSize(m_cyImage, m_bAspectRatioKeeping) == 0)
            {
                return 0;
            }

            if (i > 0)
            {
                m_cxSlideTotal = m_sizeMargin.Width + m_cxSlideTotal;
            }

            var rc = image.GetDstOuterBorderRect();
            m_cxSlideTotal = rc.Width + m_cxSlideTotal;
            m_lstImage.Add(image);
        }

        return 1;
    }

    /// <summary>
    /// Starts an empty strip for the AddImage overloads and keeps the current height, margin and
    /// start settings.
    /// </summary>
    public int Create()
    {
        if (m_lstImage == null)
        {
            m_lstImage = new System.Collections.Generic.List<CBratadexImage>();
        }
        else
        {
            m_lstImage.Clear();
        }

        m_cxSlideTotal = 0;

        return 1;
    }

    /// <summary>
    /// Also resets height, margin, start and flag to their defaults, so setters must be applied
    /// again after it.
    /// </summary>
    public int Destroy()
    {
        m_strImageDir = null;
        m_ptStart = new System.Drawing.Point(0, 0);
        m_sizeMargin = new System.Drawing.Size(10, 10);
        m_cyImage = 70;
        m_bAspectRatioKeeping = 0;

        if (m_lstImage != null)
        {
            foreach (var image in m_lstImage)
            {
                // Lets queued window messages run between images while a long list is released.
                System.Windows.Forms.Application.DoEvents();
                image.Destroy();
            }

            m_lstImage.Clear();
            m_lstImage = null;
            m_cxSlideTotal = 0;
        }

        return 1;
    }

    /// <summary>
    /// Needs Create or Create() to have made the list first, because m_lstImage.Count is read.
    /// </summary>
    public int AddImage(System.Drawing.Image imgData)
    {
        var image = new CBratadexImage();
        if (image.Create(imgData) == 0)
        {
            return 0;
        }

        if (image.CalcDstSize(m_cyImage, m_bAspectRatioKeeping) == 0)
        {
            return 0;
        }

        // The first image adds no margin; every later one adds the margin before its own width.
        if (m_lstImage.Count > 0)
        {
            m_cxSlideTotal = m_sizeMargin.Width + m_cxSlideTotal;
        }

        var rc = image.GetDstOuterBorderRect();
        m_cxSlideTotal = rc.Width + m_cxSlideTotal;
        m_lstImage.Add(image);
        return 1;
    }

    /// <summary>
    /// Same steps as the Image overload, building the image from nDataSize bytes at pData.
    /// </summary>
    public unsafe int AddImage(byte* pData, int nDataSize)
    {
        var image = new CBratadexImage();
        if (image.Create(pData, nDataSize) == 0)
        {
            return 0;
        }

        if (image.CalcDstSize(m_cyImage, m_bAspectRatioKeeping) == 0)
        {
            return 0;
        }

        if (m_lstImage.Count > 0)
        {
            m_cxSlideTotal = m_sizeMargin.Width + m_cxSlideTotal;
        }

        var rc = image.GetDstOuterBorderRect();
        m_cxSlideTotal = rc.Width + m_cxSlideTotal;
        m_lstImage.Add(image);
        return 1;
    }

    public System.Drawing.Point CalcFirstImagePosition()
    {
        var pt = new System.Drawing.Point(0, 0);
        // X is the start plus one border thickness, so the border drawn left of the first image
        // stays at m_ptStart.X. Y also skips the margin height, giving (b, 10+b) for start (0,0),
        // margin height 10 and border b.
        pt.X = m_ptStart.X + CBratadexImage.GetDstBorderThick();
        var y = m_ptStart.Y + m_sizeMargin.Height;
        pt.Y = CBratadexImage.GetDstBorderThick() + y;
        return pt;
    }

    /// <summary>
    /// Returns 0 when the whole strip fits inside cxMemDC; otherwise returns a negative leftmost
    /// offset.
    /// </summary>
    public int CalcFirstImageMinHPosition(int cxMemDC)
    {
        if (cxMemDC - m_cxSlideTotal > 0)
        {
            return 0;
        }

        // Per-image step of two borders, one margin and the image height. The visible width is
        // rounded down to whole steps by integer division. Example: cxMemDC 500, step 84, strip
        // 1000 gives 500/84=5, 5*84=420, and 420-1000-10=-590.
        var cxTotal = CBratadexImage.GetDstBorderThick() * 2 + m_sizeMargin.Width + m_cyImage;
        return cxMemDC / cxTotal * cxTotal - m_cxSlideTotal - 10;
    }

    /// <summary>
    /// Positive slide distance that brings hidden images in from the left. It returns 0 when no
    /// image is visible, when image 0 is the first visible one, or when no image is fully visible.
    /// </summary>
    public int CalcLSlideCX(System.Drawing.Rectangle rctMemDC)
    {
        int cx;
        int iImage = GetFirstVisibleImage(rctMemDC);
        if (iImage == -1)
        {
            return 0;
        }

        var image = m_lstImage[iImage];
        var rc = image.GetDstOuterBorderRect();
        int l = rc.Left;
        var tmpCx = rctMemDC.Left - l;
        // cx is how far the first visible image's left edge lies left of the view, clamped at 0
        // when the edge lies inside the view.
        cx = (tmpCx >= 0) ? tmpCx : 0;

        if (iImage == 0)
        {
            return 0;
        }

        var prevImage = m_lstImage[iImage - 1];
        var prevRect = prevImage.GetDstOuterBorderRect();
        int cxPrevImage = prevRect.Width;
        // The previous image's width plus one margin is the step used for every fully visible
        // image.
        int cxTotalImage = m_sizeMargin.Width + cxPrevImage;

        var n = CountVisibleFullyImage(rctMemDC);
        if (n < 1)
        {
            return 0;
        }

        // Example: 4 fully visible images, previous width 80, margin 10 and cx 15 give
        // 3*90+15=285.
        return (n - 1) * cxTotalImage + cx;
    }

    /// <summary>
    /// Negative slide distance, used for sliding toward later images.
    /// </summary>
    public int CalcRSlideCX(System.Drawing.Rectangle rctMemDC)
    {
        int iImage = GetFirstVisibleImage(rctMemDC);
        if (iImage == -1)
        {
            return 0;
        }

        var image = m_lstImage[iImage];
        var rc = image.GetDstOuterBorderRect();
        int l = rc.Left;
        int cx = rctMemDC.Left - l;
        int cxTotal = 0;
        var imageRc = m_lstImage[iImage].GetDstOuterBorderRect();
        int cxImage = imageRc.Width;
        int cxMargin = m_sizeMargin.Width;
        // When the first visible image is cut off on the left, its remaining visible part plus one
        // margin is added. Example: width 80, margin 10 and cx 30 give 10-30+80=60.
        if (cx > 0)
        {
            cxTotal = cxMargin - cx + cxImage;
        }

        var n = CountVisibleFullyImage(rctMemDC);
        if (n < 1)
        {
            return 0;
        }

        // With 4 fully visible images in the case above, the result is -(90*3+60) = -330.
        return -((cxMargin + cxImage) * (n - 1) + cxTotal);
    }

    /// <summary>
    /// Distance that moves image nImage to where the first visible image is now, using the inner
    /// rectangles. It is positive when nImage lies to the left, and 0 for a bad index or an image
    /// that is already fully visible.
    /// </summary>
    public int CalcSlideCXToFirst(System.Drawing.Rectangle rctMemDC, int nImage)
    {
        var image = GetImage(nImage);
        if (image == null)
        {
            return 0;
        }

        // This test reads nImage's rectangle from the last layout walk, before
        // GetFirstVisibleImage places the images again.
        if (image.IsVisibleFully(rctMemDC) != 0)
        {
            return 0;
        }

        int iImage = GetFirstVisibleImage(rctMemDC);
        if (iImage == -1)
        {
            return 0;
        }

        var firstImage = GetImage(iImage);
        if (firstImage == null)
        {
            return 0;
        }

        var imageRect = image.GetDstRect();
        int l = imageRect.Left;
        var firstRect = firstImage.GetDstRect();
        return firstRect.Left - l;
    }

    /// <summary>
    /// Distance that moves image nImage to where the last visible image now ends. The result is
    /// negative when nImage lies further right, and 0 for a bad index or an image that is already
    /// fully visible.
    /// </summary>
    public int CalcSlideCXToLast(System.Drawing.Rectangle rctMemDC, int nImage)
    {
        var image = GetImage(nImage);
        if (image == null)
        {
            return 0;
        }

        if (image.IsVisibleFully(rctMemDC) != 0)
        {
            return 0;
        }

        int iImage = GetLastVisibleImage(rctMemDC);
        if (iImage == -1)
        {
            return 0;
        }

        // An image left of the last visible one is brought to the first position instead, so the
        // strip is never slid past its left end.
        if (nImage < iImage)
        {
            return CalcSlideCXToFirst(rctMemDC, nImage);
        }

        var lastImage = GetImage(iImage);
        if (lastImage == null)
        {
            return 0;
        }

        var imageRect = image.GetDstRect();
        int r = imageRect.Right;
        var lastRect = lastImage.GetDstRect();
        return lastRect.Right - r;
    }

    /// <summary>
    /// Places each image in turn, advancing X by its outer width plus the margin, and stops at the
    /// first visible one. Images after that index keep the rectangles of an earlier walk. Returns
    /// -1 for an empty list, no visible image, or a failed placement.
    /// </summary>
    public int GetFirstVisibleImage(System.Drawing.Rectangle rctMemDC)
    {
        var pt = CalcFirstImagePosition();
        for (int i = 0; i < m_lstImage.Count; i++)
        {
            var image = m_lstImage[i];
            if (image.CalcDstRect(pt, m_cyImage, m_bAspectRatioKeeping) == 0)
            {
                return -1;
            }

            var r = image.GetDstOuterBorderRect();
            int cx = r.Width + m_sizeMargin.Width;
            pt.X = pt.X + cx;
            if (image.IsVisible(rctMemDC) != 0)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Places images until a non-visible one follows a visible run and returns the last visible
    /// index, or -1 if no image is visible.
    /// </summary>
    public int GetLastVisibleImage(System.Drawing.Rectangle rctMemDC)
    {
        int iImage = -1;
        var pt = CalcFirstImagePosition();
        for (int i = 0, n = m_lstImage.Count; i < n; i++)
        {
            var image = m_lstImage[i];
            if (image.CalcDstRect(pt, m_cyImage, m_bAspectRatioKeeping) == 0)
            {
                return -1;
            }

            var r = image.GetDstOuterBorderRect();
            int cxImage = r.Width;
            int cxMargin = m_sizeMargin.Width;
            pt.X = pt.X + cxMargin + cxImage;
            // Stopping here treats the visible images as one unbroken run.
            if (image.IsVisible(rctMemDC) == 0 && iImage != -1)
            {
                break;
            }
            iImage = (image.IsVisible(rctMemDC) != 0) ? i : iImage;
        }

        return iImage;
    }

    public CBratadexImage GetFirstImage()
    {
        if (m_lstImage == null)
        {
            return null;
        }

        if (m_lstImage.Count <= 0)
        {
            return null;
        }

        return m_lstImage[0];
    }

    public CBratadexImage GetLastImage()
    {
        if (m_lstImage == null)
        {
            return null;
        }

        int n = m_lstImage.Count;
        if (n <= 0)
        {
            return null;
        }

        return m_lstImage[n - 1];
    }

    /// <summary>
    /// Returns null for a null or empty list and for any index outside 0..Count-1.
    /// </summary>
    public CBratadexImage GetImage(int nImage)
    {
        if (m_lstImage == null)
        {
            return null;
        }

        int nCount = m_lstImage.Count;
        if (nCount <= 0)
        {
            return null;
        }

        if (0 <= nImage && nImage < nCount)
        {
            return m_lstImage[nImage];
        }

        return null;
    }

    /// <summary>
    /// Places every image and draws only the visible ones. Returns 0 at the first placement or
    /// drawing failure, leaving later images undrawn.
    /// </summary>
    public int Draw(System.Drawing.Graphics grpDst, System.Drawing.Rectangle rctMemDC)
    {
        var pt = CalcFirstImagePosition();
        for (int i = 0, n = m_lstImage.Count; i < n; i++)
        {
            var image = m_lstImage[i];
            // Lets queued window messages run between images during a long redraw.
            System.Windows.Forms.Application.DoEvents();
            if (image.CalcDstRect(pt, m_cyImage, m_bAspectRatioKeeping) == 0)
            {
                return 0;
            }

            var r = image.GetDstOuterBorderRect();
            int cx = r.Width + m_sizeMargin.Width;
            pt.X = pt.X + cx;
            if (image.IsVisible(rctMemDC) != 0)
            {
                if (image.Draw(ref grpDst) == 0)
                {
                    return 0;
                }
            }
        }

        return 1;
    }

    /// <summary>
    /// Same walk as the Graphics overload, drawing into a raw device context handle.
    /// </summary>
    public unsafe int Draw(HDC__* hDstDC, System.Drawing.Rectangle rctMemDC)
    {
        var pt = CalcFirstImagePosition();
        foreach (var image in m_lstImage)
        {
            System.Windows.Forms.Application.DoEvents();
            if (image.CalcDstRect(pt, m_cyImage, m_bAspectRatioKeeping) == 0)
            {
                return 0;
            }

            var r = image.GetDstOuterBorderRect();
            int cx = r.Width + m_sizeMargin.Width;
            pt.X = pt.X + cx;
            if (image.IsVisible(rctMemDC) != 0)
            {
                if (image.Draw(hDstDC) == 0)
                {
                    return 0;
                }
            }
        }

        return 1;
    }

    /// <summary>
    /// Returns 1 only when the strip is strictly wider than the view; equal widths give 0.
    /// </summary>
    public int IsSlidable(int cxMemDC)
    {
        return cxMemDC < m_cxSlideTotal ? 1 : 0;
    }

    /// <summary>
    /// Marks exactly image nImage as selected and clears all others. A bad index returns 0 and
    /// leaves the selection unchanged.
    /// </summary>
    public int SelectImage(int nImage)
    {
        if (m_lstImage == null)
        {
            return 0;
        }

        int n = m_lstImage.Count;
        if (0 <= nImage && nImage < n)
        {
            for (int i = 0; i < n; i++)
            {
                int selected = (i == nImage) ? 1 : 0;
                m_lstImage[i].SetSelected(selected);
            }

            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Tests the inner rectangles from the last layout walk, so a click on a margin or border
    /// clears every selection and returns -1. If several rectangles contain the point, the highest
    /// such index is returned.
    /// </summary>
    public int SelectAtPoint(System.Drawing.Point ptSelect)
    {
        int iSelected = -1;
        for (int i = 0; i < m_lstImage.Count; i++)
        {
            var rc = m_lstImage[i].GetDstRect();
            if (rc.Contains(ptSelect))
            {
                iSelected = i;
                m_lstImage[i].SetSelected(1);
            }
            else
            {
                m_lstImage[i].SetSelected(0);
            }
        }

        return iSelected;
    }

    /// <summary>
    /// Returns the lowest selected index, or -1 when nothing is selected.
    /// </summary>
    public int GetSelectedImage()
    {
        int iSelected = -1;
        for (int i = 0; i < m_lstImage.Count; i++)
        {
            if (m_lstImage[i].IsSelected() != 0)
            {
                iSelected = i;
                break;
            }
        }

        return iSelected;
    }

    /// <summary>
    /// Counts from the rectangles set by the last layout walk; it does not place any image.
    /// </summary>
    public int CountVisibleImage(System.Drawing.Rectangle rctMemDC)
    {
        int n = 0;
        for (int i = 0, nImages = m_lstImage.Count; i < nImages; i++)
        {
            if (m_lstImage[i].IsVisible(rctMemDC) != 0)
            {
                n = n + 1;
            }
        }

        return n;
    }

    public int CountVisibleFullyImage(System.Drawing.Rectangle rctMemDC)
    {
        int n = 0;
        for (int i = 0, nImages = m_lstImage.Count; i < nImages; i++)
        {
            if (m_lstImage[i].IsVisibleFully(rctMemDC) != 0)
            {
                n = n + 1;
            }
        }

        return n;
    }

    /// <summary>
    /// Returns the full visibility of the selected image, or 0 when none is selected.
    /// </summary>
    public int SelectedIsVisibleFully(System.Drawing.Rectangle rctMemDC)
    {
        int vis = 0;
        // Walks the whole list so every image is placed again. If several images are selected, the
        // last one's result is returned.
        var pt = CalcFirstImagePosition();
        for (int i = 0, n = m_lstImage.Count; i < n; i++)
        {
            var image = m_lstImage[i];
            System.Windows.Forms.Application.DoEvents();
            if (image.CalcDstRect(pt, m_cyImage, m_bAspectRatioKeeping) == 0)
            {
                return 0;
            }

            var r = image.GetDstOuterBorderRect();
            int cxImage = r.Width;
            int cxMargin = m_sizeMargin.Width;
            pt.X = pt.X + cxMargin + cxImage;
            if (image.IsSelected() != 0)
            {
                vis = image.IsVisibleFully(rctMemDC);
            }
        }

        return vis;
    }

    /// <summary>
    /// Only the disposing call cleans up; without a finalizer, a dropped instance is never cleaned
    /// here.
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
