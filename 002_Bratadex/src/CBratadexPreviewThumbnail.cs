using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;

/// <summary>
/// リサイズ可能なプレビューサムネイルコントロールクラスです。
/// </summary>
/// <remarks>
/// このクラスはサムネイルのメイン表示となるパネルコントロールクラスです。 <br />
/// This class is thumbnail panel control.
/// </remarks>
partial class CBratadexPreviewThumbnail : Panel
{
  #region Member Variables

  private System.Type m_typResourceManagerForm;
  private string m_strResourceImageStreamL;
  private string m_strResourceImageStreamR;
  private string m_strImageNameLButtonDef;
  private string m_strImageNameLButtonInvalid;
  private string m_strImageNameLButtonOver;
  private string m_strImageNameRButtonDef;
  private string m_strImageNameRButtonInvalid;
  private string m_strImageNameRButtonOver;
  private ImageList m_ilL;
  private ImageList m_ilR;
  private PictureBox m_pbCanvas;
  private readonly CBratadexMemDC m_memDC;
  public Button m_btnL;
  public Button m_btnR;

  #endregion

  #region Member Methods

  /// <summary>
  /// 指定したウィンドウに表示されているページに割り当てられたリソースマネージャーが関与する
  /// Type クラスオブジェクトを返します。 <br />
  /// Tries to return a Type object concerned about ResourceManager object
  /// assigned for the page drawn in the window.
  /// </summary>
  /// <returns>
  /// 成功した場合は Type クラスオブジェクト、失敗した場合は NULL 。
  /// Successful-> A Type object, Failure -> NULL .
  /// </returns>
  /// <remarks>
  /// WinForm クラスを継承生成する場合、デザイナで画面デザインします。
  /// その際デザインファイルに記述される InitializeComponent メソッドの内部で
  /// 画像配列（ImageList クラスオブジェクト、ImageStream プロパティ）を保存するため、
  /// ResourceManager クラスオブジェクトを生成して初期化しています。
  /// </remarks>
  public System.Type GetResourceManagerFormType()
  {
    return m_typResourceManagerForm;
  }

  /// <summary>
  /// 左ボタンの画像配列のリソース名を返します。 <br />
  /// Tries to return the resource name of left button image list.
  /// </summary>
  /// <returns>
  /// 左ボタンの画像配列のリソース名を文字列で返します。 <br />
  /// A string containing the resource name of the image list.
  /// </returns>
  public string GetResourceImageStreamL()
  {
    return m_strResourceImageStreamL;
  }

  /// <summary>
  /// 右ボタンの画像配列のリソース名を返します。 <br />
  /// Tries to return the resource name of right button image list.
  /// </summary>
  /// <returns>
  /// 右ボタンの画像配列のリソース名を文字列で返します。 <br />
  /// A string containing the resource name of the image list.
  /// </returns>
  public string GetResourceImageStreamR()
  {
    return m_strResourceImageStreamR;
  }

  /// <summary>
  /// 左ボタンの画像配列名を返します。 <br />
  /// Tries to return an image list name of left button.
  /// </summary>
  /// <returns>
  /// 左ボタンの画像配列名を文字列で返します。 <br />
  /// A string containing the image list name.
  /// </returns>
  public string GetImageNameLButtonDef()
  {
    return m_strImageNameLButtonDef;
  }

  /// <summary>
  /// 左ボタンの画像配列名を返します。 <br />
  /// Tries to return an image list name of left button.
  /// </summary>
  /// <returns>
  /// 左ボタンの画像配列名を文字列で返します。 <br />
  /// A string containing the image list name.
  /// </returns>
  public string GetImageNameLButtonInvalid()
  {
    return m_strImageNameLButtonInvalid;
  }

  /// <summary>
  /// 左ボタンの画像配列名を返します。 <br />
  /// Tries to return an image list name of left button.
  /// </summary>
  /// <returns>
  /// 左ボタンの画像配列名を文字列で返します。 <br />
  /// A string containing the image list name.
  /// </returns>
  public string GetImageNameLButtonOver()
  {
    return m_strImageNameLButtonOver;
  }

  /// <summary>
  /// 左ボタンの画像配列名を設定します。 <br />
  /// Tries to set an image name list of left button.
  /// </summary>
  /// <param name="strImageName">
  /// (i) 左ボタンの画像配列名を文字列で指定して下さい。 <br />
  /// (i) Specify an image list name of left button by using a string.
  /// </param>
  public void SetImageNameLButtonDef(string strImageName)
  {
    m_strImageNameLButtonDef = strImageName;
  }

  /// <summary>
  /// 左ボタンの画像配列名を設定します。 <br />
  /// Tries to set an image name list of left button.
  /// </summary>
  /// <param name="strImageName">
  /// (i) 左ボタンの画像配列名を文字列で指定して下さい。 <br />
  /// (i) Specify an image list name of left button by using a string.
  /// </param>
  public void SetImageNameLButtonInvalid(string strImageName)
  {
    m_strImageNameLButtonInvalid = strImageName;
  }

  /// <summary>
  /// 左ボタンの画像配列名を設定します。 <br />
  /// Tries to set an image name list of left button.
  /// </summary>
  /// <param name="strImageName">
  /// (i) 左ボタンの画像配列名を文字列で指定して下さい。 <br />
  /// (i) Specify an image list name of left button by using a string.
  /// </param>
  public void SetImageNameLButtonOver(string strImageName)
  {
    m_strImageNameLButtonOver = strImageName;
  }

  /// <summary>
  /// 右ボタンの画像配列名を返します。 <br />
  /// Tries to return an image list name of right button.
  /// </summary>
  /// <returns>
  /// 右ボタンの画像配列名を文字列で返します。 <br />
  /// A string containing the image list name.
  /// </returns>
  public string GetImageNameRButtonDef()
  {
    return m_strImageNameRButtonDef;
  }

  /// <summary>
  /// 右ボタンの画像配列名を返します。 <br />
  /// Tries to return an image list name of right button.
  /// </summary>
  /// <returns>
  /// 右ボタンの画像配列名を文字列で返します。 <br />
  /// A string containing the image list name.
  /// </returns>
  public string GetImageNameRButtonInvalid()
  {
    return m_strImageNameRButtonInvalid;
  }

  /// <summary>
  /// 右ボタンの画像配列名を返します。 <br />
  /// Tries to return an image list name of right button.
  /// </summary>
  /// <returns>
  /// 右ボタンの画像配列名を文字列で返します。 <br />
  /// A string containing the image list name.
  /// </returns>
  public string GetImageNameRButtonOver()
  {
    return m_strImageNameRButtonOver;
  }

  /// <summary>
  /// 右ボタンの画像配列名を設定します。 <br />
  /// Tries to set an image name list of right button.
  /// </summary>
  /// <param name="strImageName">
  /// (i) 右ボタンの画像配列名を文字列で指定して下さい。 <br />
  /// (i) Specify an image name list of right button by using a string.
  /// </param>
  public void SetImageNameRButtonDef(string strImageName)
  {
    m_strImageNameRButtonDef = strImageName;
  }

  /// <summary>
  /// 右ボタンの画像配列名を設定します。 <br />
  /// Tries to set an image name list of right button.
  /// </summary>
  /// <param name="strImageName">
  /// (i) 右ボタンの画像配列名を文字列で指定して下さい。 <br />
  /// (i) Specify an image name list of right button by using a string.
  /// </param>
  public void SetImageNameRButtonInvalid(string strImageName)
  {
    m_strImageNameRButtonInvalid = strImageName;
  }

  /// <summary>
  /// 右ボタンの画像配列名を設定します。 <br />
  /// Tries to set an image name list of right button.
  /// </summary>
  /// <param name="strImageName">
  /// (i) 右ボタンの画像配列名を文字列で指定して下さい。 <br />
  /// (i) Specify an image name list of right button by using a string.
  /// </param>
  public void SetImageNameRButtonOver(string strImageName)
  {
    m_strImageNameRButtonOver = strImageName;
  }

  /// <summary>
  /// 画像配列左部用 ImageList クラスオブジェクトの参照ポインタを返します。 <br />
  /// Tries to return a reference pointer of an ImageList class object for left image list.
  /// </summary>
  /// <returns>
  /// 成功した場合は ImageList クラスオブジェクト、失敗した場合は NULL 。
  /// Successful-> an ImageList class object, Failure -> NULL .
  /// </returns>
  public ImageList GetImageListL()
  {
    return m_ilL;
  }

  /// <summary>
  /// 画像配列右部用 ImageList クラスオブジェクトの参照ポインタを返します。 <br />
  /// Tries to return a reference pointer of an ImageList class object for right image list.
  /// </summary>
  /// <returns>
  /// 成功した場合は ImageList クラスオブジェクト、失敗した場合は NULL 。
  /// Successful-> an ImageList class object, Failure -> NULL .
  /// </returns>
  public ImageList GetImageListR()
  {
    return m_ilR;
  }

  /// <summary>
  /// 左ボタンの Button クラスオブジェクトの参照ポインタを返します。 <br />
  /// Tries to return a reference pointer of the Button class object for left button.
  /// </summary>
  /// <returns>
  /// 成功した場合は Button クラスオブジェクト、失敗した場合は NULL 。
  /// Successful-> a Button class object, Failure -> NULL .
  /// </returns>
  public Button GetButtonL()
  {
    return m_btnL;
  }

  /// <summary>
  /// 右ボタンの Button クラスオブジェクトの参照ポインタを返します。 <br />
  /// Tries to return a reference pointer of the Button class object for right button.
  /// </summary>
  /// <returns>
  /// 成功した場合は Button クラスオブジェクト、失敗した場合は NULL 。
  /// Successful-> a Button class object, Failure -> NULL .
  /// </returns>
  public Button GetButtonR()
  {
    return m_btnR;
  }

  /// <summary>
  /// キャンバスの PictureBox クラスオブジェクトの参照ポインタを返します。 <br />
  /// Tries to return a reference pointer of the PictureBox class object for canvas.
  /// </summary>
  /// <returns>
  /// 成功した場合は PictureBox クラスオブジェクト、失敗した場合は NULL 。
  /// Successful-> a PictureBox class object, Failure -> NULL .
  /// </returns>
  public PictureBox GetCanvas()
  {
    return m_pbCanvas;
  }

  /// <summary>
  /// メモリ上の画像を管理している CBratadexImageManager クラスオブジェクトを返します。 <br />
  /// Tries to return a CBratadexImageManager class object which is managing 
  /// images on the memory.
  /// </summary>
  /// <return>
  /// CBratadexImageManager クラスオブジェクト。 <br />
  /// A CBratadexImageManager class object.
  /// </return>
  /// <remarks>
  /// 本メソッドは継承クラス内から直接メモリ DC を操作する場合に使用します。
  /// このメソッドで取得したクラスオブジェクトを利用して、メモリ DC 上に画像を
  /// 描写することが出来ます。
  /// </remarks>
  public CBratadexImageManager GetImageManager()
  {
    return m_memDC.GetImageManger();
  }

  /// <summary>
  /// このクラスが管理しているコンポーネントのレイアウトを再設定して下さい。 <br />
  /// Please reset the locations/sizes of all components this class is managing.
  /// </summary>
  /// <returns>
  /// 成功した場合は 1 を、失敗した場合は 0 を返します。 <br />
  /// If successfull, this method returns 1.
  /// If failed, returns 0.
  /// </returns>
  /// <remarks>
  /// WinForm クラスを継承している場合は、ウィンドウリサイズ時（ OnResized メソッド）
  /// に本メソッドを必ず呼び出して下さい。
  /// </remarks>
  public int LayoutComponents()
  {
    // The two 17-pixel arrow buttons need at least 34 pixels side by side. A narrower client area
    // leaves the layout untouched and returns 0.
    if (this.ClientSize.Width < 34)
    {
      return 0;
    }

    // Each arrow button is 25 pixels tall, so a shorter client area cannot hold it and the layout
    // is skipped.
    if (this.ClientSize.Height < 25)
    {
      return 0;
    }

    // Centres the 25-pixel buttons vertically. For a client height of 250 the buttons sit at Y =
    // 112.
    int nBtnCY = (this.ClientSize.Height - 25) / 2;

    m_btnL.SetBounds(0, nBtnCY, 17, 25);

    Rectangle rectClient = this.ClientRectangle;
    Rectangle rectMargin = this.ClientRectangle;
    // The canvas width reserves 54 pixels: two 17-pixel buttons plus a 10-pixel gap on each side.
    // For a client width of 500 the canvas starts at X = 27 and is 446 wide, so the right button
    // at X = 483 ends exactly at 500.
    m_pbCanvas.SetBounds(
        m_btnL.Right + 10,
        0,
        rectMargin.Right - 54,
        rectClient.Height);

    // The right button is placed relative to the canvas's right edge, so the canvas must be sized
    // before this call.
    m_btnR.SetBounds(
        m_pbCanvas.Right + 10,
        nBtnCY,
        17,
        25);

    return 1;
  }

  /// <summary>
  /// サムネイル制御用のメモリ DC を初期化し、サムネイル制御用の画像リストを生成します。 <br />
  /// This method initializes the memory DC for thumbnail control,
  /// and creates an image list for thumbnail control.
  /// </summary>
  /// <returns>
  /// 成功した場合は 1 を、失敗した場合は 0 を返します。 <br />
  /// If successfull, this method returns 1.
  /// If failed, returns 0.
  /// </returns> 
  public int InitImageList()
  {
    // Existing contents are destroyed before new ones are created, so calling this again starts
    // from an empty image list instead of adding to the old one.
    if (m_memDC.ContentsIsCreated() != 0)
    {
      m_memDC.DestroyContents();
    }

    // Collapses the result of CreateContents to 1 or 0 to keep the 1/0 convention used by the
    // other methods.
    return (m_memDC.CreateContents() != 0) ? 1 : 0;
  }

  /// <summary>
  /// サムネイル制御用の画像リストに画像を追加します。 <br />
  /// This method adds an image to the image list for thumbnail control.
  /// </summary>
  /// <param name="imgData">
  /// (i) 追加する画像アイテムを指定して下さい。 <br />
  /// (i) Specify the image of item to add.
  /// </param>
  public int AddImageListItem(Image imgData)
  {
    return m_memDC.AddImage(imgData);
  }

  /// <summary>
  /// サムネイル制御用の画像リストに画像を追加します。 <br />
  /// This method adds an image to the image list for thumbnail control.
  /// </summary>
  /// <param name="pData">
  /// (i) 追加する画像のアドレスを指定して下さい。 <br />
  /// (i) Specify the image of address to add.
  /// </param>
  /// <param name="nDataSize">
  /// (i) 追加する画像のサイズを指定して下さい。 <br />
  /// (i) Specify the image of size to add.
  /// </param>
  public unsafe int AddImageListItem(byte* pData, int nDataSize)
  {
    return m_memDC.AddImage(pData, nDataSize);
  }

  /// <summary>
  /// サムネイルのメモリ DC を再構築します。 <br />
  /// This method rebuilds the memory DC for the thumbnail.
  /// </summary>
  /// <return>
  /// 成功した場合は 1 を、失敗した場合は 0 を返します。 <br />
  /// If successfull, this method returns 1.
  /// If failed, returns 0.
  /// </return>
  public int RebuildMemImage(Size sizeClient)
  {
    // The off-screen DC is created on first use and rebuilt only when the canvas size changes, so
    // repeated calls at the same size reuse it.
    if (m_memDC.DcIsCreated() == 0)
    {
      if (m_memDC.CreateDCW(sizeClient) == 0)
      {
        return 0;
      }
    }
    else if (m_memDC.GetSize() != sizeClient)
    {
      m_memDC.DestroyDC();

      if (m_memDC.CreateDCW(sizeClient) == 0)
      {
        return 0;
      }
    }

    if (m_memDC.ContentsIsCreated() == 0)
    {
      if (m_memDC.CreateContents() == 0)
      {
        return 0;
      }
    }

    // Both arrows start out enabled only when the thumbnails are wider than the canvas.
    bool bSlidable = (m_memDC.IsSlidable() != 0) ? true : false;

    m_btnL.Enabled = bSlidable;
    m_btnR.Enabled = bSlidable;

    // When everything fits, the strip is reset to its origin so no thumbnail stays scrolled out of
    // view.
    if (bSlidable == false)
    {
      m_memDC.GetImageManger().SetStartPosition(new Point(0, 0));
    }

    Point pntStart = m_memDC.GetImageManger().GetStartPosition();
    // A start X of 0 means the strip is already at its leftmost position, so scrolling left is
    // disabled even if the strip can slide.
    if (pntStart.X == 0)
    {
      m_btnL.Enabled = false;
    }

    // Returns 1 only when the contents have also been drawn, so callers refresh the canvas only
    // after a successful draw.
    return (m_memDC.DrawContents() != 0) ? 1 : 0;
  }

  /// <summary>
  /// サムネイルのメモリ DC を再構築します。 <br />
  /// This method rebuilds the memory DC for the thumbnail.
  /// </summary>
  /// <return>
  /// 成功した場合は 1 を、失敗した場合は 0 を返します。 <br />
  /// If successfull, this method returns 1.
  /// If failed, returns 0.
  /// </return>
  public int RebuildMemImage()
  {
    // Uses the canvas's current client size, so LayoutComponents should run before this for the
    // size to be up to date.
    Size sizeClient = m_pbCanvas.ClientSize;

    return RebuildMemImage(sizeClient);
  }

  /// <summary>
  /// 指定したインデックスを持つ画像を選択します。 <br />
  /// This method selects the image with specified index.
  /// </summary>
  /// <param name="nImage">
  /// (i) 選択する画像のインデックスを指定して下さい。 <br />
  /// (i) Specify the image of index to select.
  /// </param>
  /// <returns>
  /// 成功した場合は 1 を、失敗した場合は 0を返します。 <br />
  /// If successfull, retruns 1. 
  ///  if failed returns 0.
  /// </returns>
  public int SelectImage(int nImage)
  {
    // Selection needs the contents to exist. Before InitImageList or RebuildMemImage has created
    // them, this returns 0.
    if (m_memDC.ContentsIsCreated() == 0)
    {
      return 0;
    }

    return m_memDC.GetImageManger().SelectImage(nImage);
  }

  /// <summary>
  /// 指定したインデックスを持つ画像を左端にスライドさせ、選択します。 <br />
  /// Tries to slide the index specified image to the left end and select it.
  /// </summary>
  /// <param name="nImage">
  /// (i) 選択する画像のインデックスを指定して下さい。 <br />
  /// (i) Specify an image index to select.
  /// </param>
  /// <returns>
  /// 成功した場合は 1 を、失敗した場合は 0を返します。 <br />
  /// If successfull, retruns 1. 
  ///  if failed returns 0.
  /// </returns>
  public int SlideImageToFirst(int nImage)
  {
    if (m_memDC.DcIsCreated() == 0)
    {
      return 0;
    }

    if (m_memDC.ContentsIsCreated() == 0)
    {
      return 0;
    }

    CBratadexImage pimg = m_memDC.GetImageManger().GetImage(nImage);
    if (pimg == null)
    {
      return 0;
    }

    // An image that is already fully inside the off-screen area needs no slide. In that case the
    // method returns 0 and the start position is unchanged.
    if (pimg.IsVisibleFully(new Rectangle(0, 0, m_memDC.GetSize().Width, m_memDC.GetSize().Height)) != 0)
    {
      return 0;
    }

    m_btnL.Enabled = false;

    int nSlideCX = m_memDC.CalcSlideCXToFirst(nImage);
    Point pntStart, pntStart_First;

    pntStart = pntStart_First = m_memDC.GetImageManger().GetStartPosition();
    if (nSlideCX != 0)
    {
      int nStep;

      // The slide runs in 8 animation frames. Integer division can drop a remainder, and the last
      // frame makes up for it. For nSlideCX = -100 each step is -12, so after 7 frames X has moved
      // -84, and frame 8 sets it to the exact target of -100.
      nStep = nSlideCX / 8;

      for (int i = 0; i < 8; i++)
      {
        pntStart.X += nStep;

        // On the last frame the position is set from the starting point plus the full distance
        // rather than by adding a step, so the remainder lost by the division is not carried into
        // the end position.
        if (i == (8 - 1))
        {
          pntStart.X = pntStart_First.X + nSlideCX;
        }

        // The start position never goes above 0, because 0 means the first thumbnail is already at
        // the left edge.
        if (pntStart.X > 0)
        {
          pntStart.X = 0;
        }

        m_memDC.GetImageManger().SetStartPosition(pntStart);

        if (m_memDC.DrawContents() != 0)
        {
          m_pbCanvas.Refresh();
        }

        // Pumps pending window messages between frames so the strip repaints during the slide. The
        // left button is disabled beforehand so a click cannot start a second slide while this one
        // runs.
        Application.DoEvents();
      }
    }

    // At X = 0 nothing lies further left, so the left button stays disabled. Otherwise it is
    // re-enabled after the slide.
    if (pntStart.X == 0)
    {
      m_btnL.Enabled = false;
    }
    else
    {
      m_btnL.Enabled = true;
    }

    // After sliding left, a nonzero right slide distance means thumbnails lie beyond the right
    // edge, so the right button is enabled.
    if (m_memDC.CalcRSlideCX() != 0)
    {
      m_btnR.Enabled = true;
    }

    return 1;
  }

  /// <summary>
  /// 指定したインデックスを持つ画像を右端にスライドさせ、選択します。 <br />
  /// Tries to slide the index specified image to the right end and select it.
  /// </summary>
  /// <param name="nImage">
  /// (i) 選択する画像のインデックスを指定して下さい。 <br />
  /// (i) Specify an image index to select.
  /// </param>
  /// <returns>
  /// 成功した場合は 1 を、失敗した場合は 0を返します。 <br />
  /// If successfull, retruns 1. 
  ///  if failed returns 0.
  /// </returns>
  public int SlideImageToLast(int nImage)
  {
    if (m_memDC.DcIsCreated() == 0)
    {
      return 0;
    }

    if (m_memDC.ContentsIsCreated() == 0)
    {
      return 0;
    }

    CBratadexImage pimg = m_memDC.GetImageManger().GetImage(nImage);
    if (pimg == null)
    {
      return 0;
    }

    if (pimg.IsVisibleFully(new Rectangle(0, 0, m_memDC.GetSize().Width, m_memDC.GetSize().Height)) != 0)
    {
      return 0;
    }

    m_btnR.Enabled = false;

    int nSlideCX = m_memDC.CalcSlideCXToLast(nImage);
    int nMinHPosition = m_memDC.CalcFirstImageMinHPosition();
    Point pntStart, pntStart_First;

    pntStart = pntStart_First = m_memDC.GetImageManger().GetStartPosition();
    if (nSlideCX != 0)
    {
      int nStep;

      // This uses the same 8-frame scheme as the left slide. The step and the total are expected
      // to be negative here, since moving toward the last image shifts the start leftwards.
      nStep = nSlideCX / 8;

      for (int i = 0; i < 8; i++)
      {
        pntStart.X += nStep;

        if (i == (8 - 1))
        {
          pntStart.X = pntStart_First.X + nSlideCX;
        }

        // nMinHPosition is the leftmost allowed start position, where the last thumbnail reaches
        // the right edge. Frames never go past it.
        if (pntStart.X < nMinHPosition)
        {
          pntStart.X = nMinHPosition;
        }

        m_memDC.GetImageManger().SetStartPosition(pntStart);

        if (m_memDC.DrawContents() != 0)
        {
          m_pbCanvas.Refresh();
        }

        Application.DoEvents();
      }
    }

    // Reaching the minimum position means nothing lies further right, so the right button stays
    // disabled.
    if (pntStart.X == nMinHPosition)
    {
      m_btnR.Enabled = false;
    }
    else
    {
      m_btnR.Enabled = true;
    }

    // After moving right, a nonzero left slide distance means thumbnails are hidden on the left,
    // so the left button is enabled.
    if (m_memDC.CalcLSlideCX() != 0)
    {
      m_btnL.Enabled = true;
    }

    return 1;
  }

  #endregion

  #region Member Methods

  /// <summary>
  /// Windows フォーム デザイナのサポートに必要なメソッドです。
  /// コードエディタで変更しないでください。 <br />
  /// This method is a needed for Windows Form Designer support.
  /// Please do not change this method by the code editor.
  /// </summary>
  protected virtual void InitializeComponent()
  {
    this.m_ilL = new System.Windows.Forms.ImageList();
    this.m_ilR = new System.Windows.Forms.ImageList();
    this.m_btnL = new System.Windows.Forms.Button();
    this.m_btnR = new System.Windows.Forms.Button();
    this.m_pbCanvas = new System.Windows.Forms.PictureBox();

    ComponentResourceManager resources = new ComponentResourceManager(m_typResourceManagerForm);
    m_ilL.ImageStream = ((ImageListStreamer)(resources.GetObject(m_strResourceImageStreamL)));
    m_ilL.TransparentColor = Color.Transparent;
    m_ilL.Images.SetKeyName(0, m_strImageNameLButtonDef);
    m_ilL.Images.SetKeyName(1, m_strImageNameLButtonInvalid);
    m_ilL.Images.SetKeyName(2, m_strImageNameLButtonOver);
    m_ilR.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(m_strResourceImageStreamR)));
    m_ilR.TransparentColor = Color.Transparent;
    m_ilR.Images.SetKeyName(0, m_strImageNameRButtonDef);
    m_ilR.Images.SetKeyName(1, m_strImageNameRButtonInvalid);
    m_ilR.Images.SetKeyName(2, m_strImageNameRButtonOver);

    this.BackColor = Color.Black;
    this.Location = new Point(0, 0);
    if (string.IsNullOrEmpty(this.Name))
    {
      this.Name = "PreviewThumbnail";
    }
    this.Size = new Size(500, 250);

    this.Controls.Add(this.m_btnL);
    this.Controls.Add(this.m_btnR);
    this.Controls.Add(this.m_pbCanvas);

    this.EnabledChanged += new EventHandler(this.OnPanelEnableChanged);
    this.Resize += new EventHandler(this.OnPanelResize);

    this.m_btnL.FlatStyle = FlatStyle.Popup;
    this.m_btnL.ImageIndex = 0;
    this.m_btnL.ImageList = this.m_ilL;
    this.m_btnL.Location = new Point(0, (this.ClientSize.Height - 25) / 2);
    this.m_btnL.Margin = new System.Windows.Forms.Padding(0);
    this.m_btnL.Name = this.Name + "_LButton";
    this.m_btnL.Size = new Size(17, 25);
    this.m_btnL.TabIndex = 0;
    this.m_btnL.UseVisualStyleBackColor = true;
    this.m_btnL.EnabledChanged += new EventHandler(this.OnLButtonEnabledChanged);
    this.m_btnL.MouseEnter += new EventHandler(this.OnLButtonMouseEnter);
    this.m_btnL.MouseLeave += new EventHandler(this.OnLButtonMouseLeave);
    this.m_btnL.Click += new EventHandler(this.OnLButtonClick);

    this.m_pbCanvas.Location = new Point(27, 0);
    this.m_pbCanvas.Name = this.Name + "_Canvas";
    this.m_pbCanvas.Size = new Size(400, 150);
    this.m_pbCanvas.TabStop = false;
    this.m_pbCanvas.Paint += new PaintEventHandler(this.OnCanvasPaint);
    this.m_pbCanvas.MouseDown += new MouseEventHandler(this.OnCanvasMouseDown);
    this.m_pbCanvas.Resize += new EventHandler(this.OnCanvasResize);

    this.m_btnR.FlatStyle = FlatStyle.Popup;
    this.m_btnR.ImageIndex = 0;
    this.m_btnR.ImageList = this.m_ilR;
    this.m_btnR.Location = new Point(this.ClientSize.Width - 17, (this.ClientSize.Height - 25) / 2);
    this.m_btnR.Margin = new System.Windows.Forms.Padding(0);
    this.m_btnR.Name = this.Name + "_RButton";
    this.m_btnR.Size = new Size(17, 25);
    this.m_btnR.UseVisualStyleBackColor = true;
    this.m_btnR.EnabledChanged += new EventHandler(this.OnRButtonEnabledChanged);
    this.m_btnR.MouseEnter += new EventHandler(this.OnRButtonMouseEnter);
    this.m_btnR.MouseLeave += new EventHandler(this.OnRButtonMouseLeave);
    this.m_btnR.Click += new EventHandler(this.OnRButtonClick);

    return;
  }

  /// <summary>
  /// リソースを解放します。 <br />
  /// This method releases the resources.
  /// </summary>
  /// <param name="bDisposing">
  /// [in] trueの場合マネージリソースとアンマネージリソースを破棄します。
  /// falseの場合はアンマネージリソースのみを破棄します。 <br />
  /// (i) True ‐ releases the managed resources as well as unmanaged resources.
  /// False ‐ releases only the unmanaged resources.
  /// </param>
  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose(bool bDisposing)
  {
    if (bDisposing)
    {
      // The memory DC is disposed in a finally block, so it is released even if the base Dispose
      // throws.
      try { base.Dispose(true); }
      finally { ((System.IDisposable)m_memDC).Dispose(); }
    }
    else
    {
      // On the finalizer path only the base class is disposed, and the managed memory DC is left
      // alone.
      base.Dispose(false);
    }
  }

  #endregion

  #region Member Event

  /// <summary>
  /// サムネイルで画像の選択操作があった時に発生するイベントです。 <br />
  /// This event occurs when a image is selected on the thumbnail.
  /// </summary>
  /// <remarks>
  /// <code>
  /// protected void pv_OnBratadexPreviewThumbnailSelected(object sender, EventArgs e)
  /// {
  ///   CBratadexPreviewThumbnailEventArgs thumbnailArg = e as CBratadexPreviewThumbnailEventArgs;
  ///
  ///   ・・・・
  /// }
  /// </code>
  /// </remarks>
  public event EventHandler OnThumbnailSelected;

  /// <summary>
  /// サムネイルのパネルコントロールの Enabled プロパティが変更されるときに発生するイベントです。 
  /// This event occurs when the Thumbnail panel control's "Enabled" property is changed.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param> 
  private void OnPanelEnableChanged(object sender, EventArgs e)
  {
    // Child controls follow the panel's Enabled state directly.
    Control panel = (Control)sender;

    m_btnL.Enabled = panel.Enabled;
    m_btnR.Enabled = panel.Enabled;
    m_pbCanvas.Enabled = panel.Enabled;
  }

  /// <summary>
  /// 左ボタンの Enabled プロパティが変更されるときに発生するイベントです。 <br />
  /// This event occurs when the left button's 'Enabled' property is changed.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>
  private void OnLButtonEnabledChanged(object sender, EventArgs e)
  {
    // Index 0 is the default image and 1 the disabled image, matching the key order set on the
    // image list in InitializeComponent.
    int nImageIndex = ((Control)sender).Enabled ? 0 : 1;
    m_btnL.ImageIndex = nImageIndex;
  }

  /// <summary>
  /// 右ボタンの Enabled プロパティが変更されるときに発生するイベントです。 <br />
  /// This event occurs when the right button's 'Enabled' property is changed.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>
  private void OnRButtonEnabledChanged(object sender, EventArgs e)
  {
    // Index 0 is the default image and 1 the disabled image, matching the key order set on the
    // image list in InitializeComponent.
    int nImageIndex = ((Control)sender).Enabled ? 0 : 1;
    m_btnR.ImageIndex = nImageIndex;
  }

  /// <summary>
  /// パネルのリサイズ時に発生するイベントです。 <br />
  /// This event occurs when the panel is resized.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ<br />
  /// (i) A reference pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>
  private void OnPanelResize(object sender, EventArgs e)
  {
    // The return value is ignored. If the panel is too small, the controls simply keep their last
    // bounds.
    this.LayoutComponents();
  }

  /// <summary>
  /// キャンバスのリサイズ時に発生するイベントです。 <br />
  /// This event occurs when the canvas is resized.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>
  private void OnCanvasResize(object sender, EventArgs e)
  {
    Control canvas = (Control)sender;
    Size sizeCanvas = canvas.ClientSize;

    // The canvas is repainted only when the off-screen image was rebuilt successfully for the new
    // size.
    if (RebuildMemImage(sizeCanvas) != 0)
    {
      canvas.Refresh();
    }
  }

  /// <summary>
  /// キャンバスのペイント時に発生するイベントです。 <br />
  /// This event occurs when the canvas is pained.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>
  private void OnCanvasPaint(object sender, PaintEventArgs e)
  {
    // Until a DC exists there is nothing to copy, and the canvas shows only its background.
    if (m_memDC.DcIsCreated() != 0)
    {
      e.Graphics.DrawImage(m_memDC.CreateImage(), 0, 0);
    }
  }

  /// <summary>
  /// キャンバスをクリックしたときに発生するイベントです。 <br />
  /// This event occurs when the canvas is left-clicked.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A refrence pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>
  private void OnCanvasMouseDown(object sender, MouseEventArgs e)
  {
    m_memDC.GetImageManger().GetSelectedImage();
    int nCurSelImage;

    Point pntClicked = e.Location;
    nCurSelImage = m_memDC.GetImageManger().SelectAtPoint(pntClicked);
    // SelectAtPoint returns -1 when the click hits no thumbnail. Then no redraw happens and no
    // event is raised.
    if (nCurSelImage != -1)
    {
      // The selection is redrawn and repainted before listeners are notified, so a handler that
      // blocks still leaves the new selection visible.
      if (m_memDC.DrawContents() != 0)
      {
        m_pbCanvas.Refresh();
      }

      Application.DoEvents();

      // The arguments object carries the selected index for handlers that cast the EventArgs to
      // CBratadexPreviewThumbnailEventArgs.
      CBratadexPreviewThumbnailEventArgs args = new CBratadexPreviewThumbnailEventArgs(e);
      args.SetSelectedImage(nCurSelImage);

      // The delegate is copied before the null check, so a handler removed between the check and
      // the call is still invoked safely.
      EventHandler handler = this.OnThumbnailSelected;
      if (handler != null)
      {
        handler(this, args);
      }
    }
  }

  /// <summary>
  /// 左ボタンをクリックしたときに発生するイベントです。 <br />
  /// This event occurs when the left button is clicked.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A refrence pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>
  private void OnLButtonClick(object sender, EventArgs e)
  {
    // Disabling the button first blocks re-entrant clicks while DoEvents runs inside the animation
    // loop.
    m_btnL.Enabled = false;

    int nSlideCX = m_memDC.CalcLSlideCX();
    Point pntStart, pntStart_First;

    pntStart = pntStart_First = m_memDC.GetImageManger().GetStartPosition();
    if (nSlideCX != 0)
    {
      // This uses 8 frames with the step rounded toward zero. The final frame snaps to the exact
      // distance, so for nSlideCX = 50 the frames move by 6 each and the last one lands on +50.
      int nStep = nSlideCX / 8;

      for (int i = 0; i < 8; i++)
      {
        pntStart.X += nStep;

        if (i == (8 - 1))
        {
          pntStart.X = pntStart_First.X + nSlideCX;
        }

        // The start position never goes above 0, the point where the first thumbnail is at the
        // left edge.
        if (pntStart.X > 0)
        {
          pntStart.X = 0;
        }

        m_memDC.GetImageManger().SetStartPosition(pntStart);

        // Each frame is redrawn into the memory DC and pushed to the canvas immediately, and
        // DoEvents lets the repaint show before the next step.
        if (m_memDC.DrawContents() != 0)
        {
          m_pbCanvas.Refresh();
        }

        Application.DoEvents();
      }
    }

    if (pntStart.X == 0)
    {
      m_btnL.Enabled = false;
    }
    else
    {
      m_btnL.Enabled = true;
    }

    // Sliding left always frees room on the right, so the right button is enabled whenever a right
    // slide distance exists.
    if (m_memDC.CalcRSlideCX() != 0)
    {
      m_btnR.Enabled = true;
    }
  }

  /// <summary>
  /// 左ボタンにマウスカーソルが入ったときに発生するイベントです。 <br />
  /// This event occurs when a mouse cursor is moved over the left button.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A refrence pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>
  private void OnLButtonMouseEnter(object sender, EventArgs e)
  {
    // Index 2 is the hover image. A disabled button keeps its disabled image (1) while the cursor
    // is over it.
    int nImageIndex = (m_btnL.Enabled == false) ? 1 : 2;
    m_btnL.ImageIndex = nImageIndex;
  }

  /// <summary>
  /// 左ボタンからマウスカーソルが出たときに発生するイベントです。 <br />
  /// This event occurs when a mouse cursor is moved out of the left button.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A refrence pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>
  private void OnLButtonMouseLeave(object sender, EventArgs e)
  {
    // Leaving the button restores the default image, or the disabled one if the button is
    // disabled.
    int nImageIndex = (m_btnL.Enabled == false) ? 1 : 0;
    m_btnL.ImageIndex = nImageIndex;
  }

  /// <summary>
  /// 右ボタンをクリックしたときに発生するイベントです。 <br />
  /// This event occurs when the right button is clicked.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A refrence pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>  
  private void OnRButtonClick(object sender, EventArgs e)
  {
    // Disabling the button first blocks re-entrant clicks while DoEvents runs inside the animation
    // loop.
    m_btnR.Enabled = false;

    int nSlideCX = m_memDC.CalcRSlideCX();
    int nMinHPosition = m_memDC.CalcFirstImageMinHPosition();
    Point pntStart, pntStart_First;

    pntStart = pntStart_First = m_memDC.GetImageManger().GetStartPosition();
    if (nSlideCX != 0)
    {
      int nStep = nSlideCX / 8;

      for (int i = 0; i < 8; i++)
      {
        pntStart.X += nStep;

        if (i == (8 - 1))
        {
          pntStart.X = pntStart_First.X + nSlideCX;
        }

        // The start position never goes below nMinHPosition, where the last thumbnail meets the
        // right edge of the canvas.
        if (pntStart.X < nMinHPosition)
        {
          pntStart.X = nMinHPosition;
        }

        m_memDC.GetImageManger().SetStartPosition(pntStart);

        if (m_memDC.DrawContents() != 0)
        {
          m_pbCanvas.Refresh();
        }

        Application.DoEvents();
      }
    }

    // The right button is disabled only when the clamp to nMinHPosition was reached.
    if (pntStart.X == nMinHPosition)
    {
      m_btnR.Enabled = false;
    }
    else
    {
      m_btnR.Enabled = true;
    }

    if (m_memDC.CalcLSlideCX() != 0)
    {
      m_btnL.Enabled = true;
    }
  }

  /// <summary>
  /// 右ボタンにマウスカーソルが入ったときに発生するイベントです。 <br />
  /// This event occurs when a mouse cursor is moved over the right button.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A refrence pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>
  private void OnRButtonMouseEnter(object sender, EventArgs e)
  {
    // Index 2 is the hover image. A disabled button keeps its disabled image (1) while the cursor
    // is over it.
    int nImageIndex = (m_btnR.Enabled == false) ? 1 : 2;
    m_btnR.ImageIndex = nImageIndex;
  }

  /// <summary>
  /// 右ボタンからマウスカーソルが出たときに発生するイベントです。 <br />
  /// This event occurs when a mouse cursor is moved out of the right button.
  /// </summary>
  /// <param name="sender">
  /// (i) 呼出し元の object クラスオブジェクトの参照ポインタ <br />
  /// (i) A refrence pointer of a calling object class object
  /// </param>
  /// <param name="e">
  /// (i) EventArgs クラスオブジェクトの参照ポインタ <br />
  /// (i) A reference pointer of an EventArgs class object.
  /// </param>
  private void OnRButtonMouseLeave(object sender, EventArgs e)
  {
    // Leaving the button restores the default image, or the disabled one if the button is
    // disabled.
    int nImageIndex = (m_btnR.Enabled == false) ? 1 : 0;
    m_btnR.ImageIndex = nImageIndex;
  }

  #endregion
}
