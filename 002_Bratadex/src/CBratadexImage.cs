using System;
using System.Drawing;
using System.Runtime.InteropServices;

/// <summary>
/// Holds one source image, computes a display rectangle scaled to a given height with a two-line
/// frame around it, and draws it with or without that frame.
/// </summary>
public class CBratadexImage : IDisposable
{
    private const uint SRCCOPY = 0x00CC0020;

    //■■■■■■■■■□□□□□□□□□■

    //Construtor

    public CBratadexImage()
    {
        // Destroy zeroes every size and rectangle, so Draw returns 0 until a Calc method has run.
        Destroy();
    }

    private void subTerm()
    {
        Destroy();
    }

    //■■■■■■■■■□□□□□□□□■
    //Métodos Acessor

    //■■■■■■■■■□□□□□□□□■
    //Obtenção de dados de imagem

    public Image GetImage()
    {
        return m_imgSrc;
    }

    //Caminho

    public string GetFilePath()
    {
        return m_strFilePath;
    }

    //Obter informações sobre imagens de origem (informações de tamanho)

    public Size GetSrcSize()
    {
        return m_sizeSrc;
    }

    //Obter informações de destino da exibição de gráficos (informações retangulares)

    public Rectangle GetDstRect()
    {
        return m_rctDst;
    }
    public Rectangle GetDstInnerBorderRect()
    {
        return m_rctInnerBorder;
    }
    public Rectangle GetDstOuterBorderRect()
    {
        return m_rctOuterBorder;
    }

    //Se for um item selecionado (é um alvo de exibição de gráficos)

    public int IsSelected()
    {
        return m_bSelected;
    }

    //■■■■■■■■■□□□□□□□□■
    //Fornece operações

    //■■■■■■■■■□□□□□□□□■
    public int Create(Image imgData)
    {
        Int32 iRet = 0;

        //Verifica a chegada do objeto de imagem

        if (null == imgData) { return iRet; }

        //Salve o objeto de imagem.

        m_imgSrc = imgData;

        //Obter informações sobre o tamanho imediato

        Size sizeData = imgData.Size;
        m_sizeSrc = sizeData;

        iRet = 1;

        return iRet;
    }

    public unsafe int Create(byte* pData, Int32 nDataSize)
    {
        Int32 iRet = 0;

        // The buffer is two bytes longer than the data. Only nDataSize bytes are copied, so the
        // last two stay zero. pData must point to at least nDataSize readable bytes.
        byte[] buffData = new byte[nDataSize + 2];

        Marshal.Copy((IntPtr)pData, buffData, 0, nDataSize);

        // Bytes that do not form a readable image make ConvertFrom throw. That exception
        // propagates, and m_imgSrc keeps its old value.
        Object objImage = new ImageConverter().ConvertFrom(buffData);
        m_imgSrc = (Image)(objImage);

        Size sizeData = ((Image)(objImage)).Size;
        m_sizeSrc = sizeData;

        iRet = 1;

        return iRet;
    }

    public int Create(string strFilePath)
    {
        Int32 iRet = 0;

        //Verifica a existência do arquivo de imagem

        if (!System.IO.File.Exists(strFilePath)) { return iRet; }

        //Salve o caminho

        m_strFilePath = strFilePath;

        //Lendo os dados da imagem

        Image imgData;

        // The path is already stored when this runs. If FromFile throws, m_strFilePath points to
        // the new file while m_imgSrc still holds the old image. Image.FromFile keeps the file
        // open until the image is disposed.
        imgData = System.Drawing.Image.FromFile(strFilePath);

        //Salve o objeto de dados de imagem.

        m_imgSrc = imgData;

        //Obter informações sobre o tamanho imediato

        Size sizeData = imgData.Size;
        m_sizeSrc = sizeData;

        iRet = 1;

        return iRet;
    }

    /// <summary>
    /// Clears the path, image reference and all rectangles. The selection flag is not reset.
    /// </summary>
    public void Destroy()
    {
        m_strFilePath = null;

        Size sizeData = new Size(0, 0);
        m_sizeSrc = sizeData;

        Rectangle rctData = new Rectangle(0, 0, 0, 0);
        m_rctDst = rctData;

        Rectangle rctBorderDat = new Rectangle(0, 0, 0, 0);
        m_rctInnerBorder = rctBorderDat;
        Rectangle rctBorderDataOut = new Rectangle(0, 0, 0, 0);
        m_rctOuterBorder = rctBorderDataOut;

        m_imgSrc = null;
    }

    //Gravar com base na altura

    public int CalcDstSize(Int32 cyImage, Int32 bAspectRatioKeeping)
    {
        Int32 iRet = 0;
        Double dblResize;

        // A height of 0 or less returns 0 and leaves every rectangle unchanged.
        if (cyImage <= 0)
        {
            return iRet;
        }

        //Verificar se a proporção deve ser considerada
        if (0 != bAspectRatioKeeping)
        {
            //[Height]: [Width] = [Height de exibição]: [Largura de exibição] considera [Largura de exibição] = [Largura original] * ([Altura de exibição]/[Altura original])
            dblResize = ((double)cyImage) / m_sizeSrc.Height;
            // Width is truncated toward zero. For example, a 400x300 source at height 150 gives a
            // factor of 0.5 and a width of 200.
            m_rctDst.Width = (Int32)(m_sizeSrc.Width * dblResize);
        }
        else
        {
            // Without aspect keeping, the display area is a cyImage-by-cyImage square.
            m_rctDst.Width = cyImage;
        }

        m_rctDst.Height = cyImage;

        // CalcDstSize keeps whatever X and Y m_rctDst already had. Only CalcDstRect sets the
        // location.
        m_rctInnerBorder = m_rctDst;

        //As bordas internas são mostradas com uma largura de 1 dot de cada lado.
        //Um ponto é colocado no ponto de início/fim do retângulo original.
        m_rctInnerBorder.X = m_rctInnerBorder.X - 1;
        m_rctInnerBorder.Y = m_rctInnerBorder.Y - 1;
        // With a thickness of 2, each frame moves 1 pixel up and left and grows by 2. For example,
        // dst (10,10,200,150) gives inner (9,9,202,152) and outer (8,8,204,154).
        m_rctInnerBorder.Width = m_rctInnerBorder.Width + ((CBratadexImage.GetDstBorderThick() - 1) * 2);
        m_rctInnerBorder.Height = m_rctInnerBorder.Height + ((CBratadexImage.GetDstBorderThick() - 1) * 2);

        //A fronteira externa é mostrada com uma largura de 1 ponto de cada lado.
        m_rctOuterBorder = m_rctInnerBorder;

        m_rctOuterBorder.X = m_rctOuterBorder.X - 1;
        m_rctOuterBorder.Y = m_rctOuterBorder.Y - 1;
        m_rctOuterBorder.Width = m_rctOuterBorder.Width + ((CBratadexImage.GetDstBorderThick() - 1) * 2);
        m_rctOuterBorder.Height = m_rctOuterBorder.Height + ((CBratadexImage.GetDstBorderThick() - 1) * 2);

        iRet = 1;

        return iRet;
    }

    public int CalcDstRect(Point ptImage, Int32 cyImage, Int32 bAspectRatioKeeping)
    {
        Int32 iRet = 0;
        Double dblResize;

        if (cyImage <= 0)
        {
            return iRet;
        }

        //Verificar se a proporção deve ser considerada
        if (0 != bAspectRatioKeeping)
        {
            //[Height]: [Width] = [Height de exibição]: [Largura de exibição] considera [Largura de exibição] = [Largura original] * ([Altura de exibição]/[Altura original])
            dblResize = ((Double)cyImage) / (Double)m_sizeSrc.Height;
            m_rctDst.Width = (Int32)(m_sizeSrc.Width * dblResize);
        }
        else
        {
            m_rctDst.Width = cyImage;
        }

        m_rctDst.Height = cyImage;
        // Set after the size so the frames below are derived from the final position.
        m_rctDst.Location = ptImage;

        m_rctInnerBorder = m_rctDst;

        //As bordas internas são mostradas com uma largura de 1 dot de cada lado.
        //Um ponto é colocado no ponto de início/fim do retângulo original.
        m_rctInnerBorder.X = m_rctInnerBorder.X - 1;
        m_rctInnerBorder.Y = m_rctInnerBorder.Y - 1;
        m_rctInnerBorder.Width = m_rctInnerBorder.Width + ((CBratadexImage.GetDstBorderThick() - 1) * 2);
        m_rctInnerBorder.Height = m_rctInnerBorder.Height + ((CBratadexImage.GetDstBorderThick() - 1) * 2);

        //A fronteira externa é mostrada com uma largura de 1 ponto de cada lado.
        m_rctOuterBorder = m_rctInnerBorder;

        m_rctOuterBorder.X = m_rctOuterBorder.X - 1;
        m_rctOuterBorder.Y = m_rctOuterBorder.Y - 1;
        m_rctOuterBorder.Width = m_rctOuterBorder.Width + ((CBratadexImage.GetDstBorderThick() - 1) * 2);
        m_rctOuterBorder.Height = m_rctOuterBorder.Height + ((CBratadexImage.GetDstBorderThick() - 1) * 2);

        iRet = 1;

        return iRet;
    }

    //Obtenha as coordenadas do canto superior esquerdo do retângulo gráfico exibido

    public Point GetDstTopLeft()
    {
        Point ptRet = new Point(m_rctDst.Left, m_rctDst.Top);

        return ptRet;
    }
    //Obtenha as coordenadas do canto superior direito do retângulo gráfico exibido

    public Point GetDstTopRight()
    {
        Point ptRet = new Point(m_rctDst.Right, m_rctDst.Top);

        return ptRet;
    }
    //Obtenha as coordenadas do canto inferior esquerdo do retângulo gráfico

    public Point GetDstBottomLeft()
    {
        Point ptRet = new Point(m_rctDst.Left, m_rctDst.Bottom);

        return ptRet;
    }
    //Obtenha as coordenadas do canto inferior direito do gráfico que é exibido

    public Point GetDstBottomRight()
    {
        Point ptRet = new Point(m_rctDst.Right, m_rctDst.Bottom);

        return ptRet;
    }

    /// <summary>
    /// Returns 1 if any corner lies inside the area. An image that covers the area with all four
    /// corners outside returns 0.
    /// </summary>
    public int IsVisible(Rectangle rctMemDC)
    {
        Point ptData;
        ptData = GetDstTopLeft();
        //Verifica a existência de pontos
        if (rctMemDC.Contains(ptData)) { return 1; }

        ptData = GetDstTopRight();
        if (rctMemDC.Contains(ptData)) { return 1; }

        ptData = GetDstBottomLeft();
        if (rctMemDC.Contains(ptData)) { return 1; }
        {

            ptData = GetDstBottomRight();
            if (rctMemDC.Contains(ptData)) { return 1; }
            return 0;
        }
    }

    /// <summary>
    /// Rectangle.Contains excludes the right and bottom edges, and Right is X plus Width. An image
    /// exactly filling rctMemDC therefore returns 0.
    /// </summary>
    public int IsVisibleFully(Rectangle rctMemDC)
    {
        Point ptData;
        ptData = GetDstTopLeft();
        //Verifica a existência de pontos
        if (!rctMemDC.Contains(ptData)) { return 0; }

        ptData = GetDstTopRight();
        if (!rctMemDC.Contains(ptData)) { return 0; }

        ptData = GetDstBottomLeft();
        if (!rctMemDC.Contains(ptData)) { return 0; }
        {

            ptData = GetDstBottomRight();
            if (!rctMemDC.Contains(ptData)) { return 0; }
            return 1;
        }
    }

    public int Draw(ref Graphics grpDst)
    {
        Int32 iRet = 0;

        // A zero width or height, as after Destroy or before a Calc call, returns 0 without
        // drawing.
        if (grpDst == null) { return iRet; }

        //Se não houver exibição, saia
        if (m_rctDst.Width == 0) { return iRet; }
        if (m_rctDst.Height == 0) { return iRet; }

        //O gráfico é traçado de acordo com o tamanho de exibição calculado

        grpDst.DrawImage(m_imgSrc, m_rctDst.X, m_rctDst.Y, m_rctDst.Width, m_rctDst.Height);

        //O quadro ao redor do gráfico desenhado é o item da caixa para verificar se ele está selecionado.

        if (m_bSelected != 0)
        {
            //Desenhado completamente
            //Linha azul embaixo

            Pen penData = Pens.Blue;

            // The frames extend 1 and 2 pixels beyond m_rctDst, so room is needed around the
            // image.
            grpDst.DrawRectangle(penData, m_rctInnerBorder);

            //Mais uma linha amarela

            penData = Pens.Yellow;

            grpDst.DrawRectangle(penData, m_rctOuterBorder);
        }
        else
        {
            //Desenhado como uma tela opaca.

            Brush brhData;
            // An unselected image is dimmed with black at alpha 128 of 255, about half strength.
            brhData = new SolidBrush(Color.FromArgb(128, Color.Black));

            grpDst.FillRectangle(brhData, m_rctDst);
        }

        iRet = 1;

        return iRet;
    }

    //Indo para o DC de exibição do arquivo especificado (API do Windows)

    public unsafe Int32 Draw(HDC__* hDstDC)
    {
        // This overload reloads the bitmap from m_strFilePath. Images created from an Image or
        // from raw bytes have no path here.
        Int32 iRet = 0;

        if (null == hDstDC) { return iRet; }

        //Se não houver exibição, saia
        if (m_rctDst.Width == 0) { return iRet; }
        if (m_rctDst.Height == 0) { return iRet; }

        //Obter identificador DC

        HDC__* hSrcDC = Module1.GetDC(0);
        if (null == hSrcDC) { return iRet; }

        //Crie um DC de memória que possa ser lido e traçado no imediato.

        HDC__* hMemDC = Module1.CreateCompatibleDC(hSrcDC);
        if (null == hMemDC)
        {
            Module1.ReleaseDC(0, hSrcDC);
            return iRet;
        }

        //Ler imagens

        Bitmap imgBits = new Bitmap(m_strFilePath);
        if (imgBits == null)
        {
            Module1.DeleteDC(hMemDC);
            Module1.ReleaseDC(0, hSrcDC);
            return iRet;
        }

        HBITMAP__* hOldBmp;
        Size szExec;
        Point ptExec;

        IntPtr hBmp = imgBits.GetHbitmap();
        hOldBmp = (HBITMAP__*)Module1.SelectObject(hMemDC, hBmp.ToPointer());

        szExec = m_rctDst.Size;
        ptExec = m_rctDst.Location;
        Rectangle rctData = new Rectangle(ptExec, szExec);

        // The source size comes from m_sizeSrc as recorded when the image was created, and the
        // whole bitmap is stretched into m_rctDst.
        if (Module1.StretchBlt(hDstDC, rctData.X, rctData.Y, rctData.Width, rctData.Height,
                hMemDC, 0, 0, m_sizeSrc.Width, m_sizeSrc.Height, SRCCOPY) == 0)
        {
            Module1.SelectObject(hMemDC, hOldBmp);
            Module1.DeleteDC(hMemDC);
            Module1.DeleteObject((HBITMAP__*)hBmp);
            imgBits.Dispose();
            Module1.ReleaseDC(0, hSrcDC);
            return iRet;
        }

        Module1.SelectObject(hMemDC, hOldBmp);
        Module1.DeleteDC(hMemDC);
        Module1.DeleteObject((HBITMAP__*)hBmp);
        imgBits.Dispose();

        Module1.ReleaseDC(0, hSrcDC);

        iRet = 1;

        return iRet;
    }

    //Salve as informações em destaque do item

    public void SetSelected(int bSelected)
    {
        m_bSelected = bSelected;
    }

    //■■■■■■■■■□□□□□□□□■
    //Métodos estáticos que fornecem operações

    //■■■■■■■■■□□□□□□□□■
    public static int GetDstBorderThick()
    {
        // Every frame offset uses this value. With 2, each side grows by (2-1)*2 = 2 pixels.
        return 2;
    }

    //■■■■■■■■■□□□□□□□□■

    protected virtual void Dispose(bool disposing)
    {
        // Cleanup runs only when disposing is true. No finalizer path calls subTerm.
        if (true == disposing)
        {
            subTerm();
        }
    }

    public void Dispose()
    {
        Dispose(true);

        GC.SuppressFinalize(this);
    }

    //■■■■■■■■■□□□□□□□□■
    Image m_imgSrc;
    //Nome do arquivo

    string m_strFilePath;
    //Imagem Fulll Size

    Size m_sizeSrc;
    //Área exibida

    Rectangle m_rctDst;
    //Quadro interno

    Rectangle m_rctInnerBorder;
    //Estrutura externa

    Rectangle m_rctOuterBorder;

    /// <summary>
    /// Nonzero means selected.
    /// </summary>
    Int32 m_bSelected;
}
