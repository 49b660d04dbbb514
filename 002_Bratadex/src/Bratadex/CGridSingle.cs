/*
 * Puts a CGrid together with two auto-scrolling panels, one as a horizontal bar under the grid and
 * one as a vertical bar on its right, and keeps the grid's header and rows in step with them. The
 * call order is AddCol, then CreateContainer once to attach everything to a parent and hook
 * events, then SetSizeAndPosition, ComposeRows and Layout. Layout gives each panel a dummy child
 * sized to the grid's content, so the panel's own scrollbar gets the matching range. Scroll, wheel
 * and ScrollToBottom all map the vertical panel's small pixel range in proportion onto the full
 * data height. They then move the rows container and pass the first visible row index to
 * CGrid.RowsSwapping, while an idle handler moves focus between the parent and the vertical panel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace Bratadex
{
  public class CGridSingle
  {
    protected int                 m_cyHScroll             = 18;               // 横スクロールバーの高さ
    protected int                 m_cxVScroll             = 18;               // 縦スクロールバーの幅
    /// <summary>
    /// Capped at 5000 by ComposeRows and the RowDataCount setter; the scroll mapping reads the
    /// grid's own RowDataCount, not this field.
    /// </summary>
    protected int                 m_nRowDataCount         = 0;                // ローのデータ数

    protected Point               m_ptGridSingle          = new Point();      //!< 位置
    protected Size                m_sizeGridSingle        = new Size();       //!< サイズ
    protected Control             m_ctrlParentContainer   = null;             //!< 親コントロール

    /// <summary>
    /// Created with the object, so columns can be added through AddCol before CreateContainer runs.
    /// </summary>
    protected CGrid               m_Grid                  = new CGrid(); //!< グリッド
    protected Panel               m_pnlHScroll            = new Panel();      //!< 横スクロールタグ用のコンテナ
    protected Panel               m_pnlVScroll            = new Panel();      //!< 縦スクロールタグ用のコンテナ

    public CGridSingle()
    {
    }
    /// <summary>
    /// Hands the column straight to the grid and returns its result; the columns decide the
    /// ColsContainer width that Layout copies into the horizontal dummy panel.
    /// </summary>
    public int AddCol(string strText, int nWidth, Type typCell )
    {
      return m_Grid.AddCol(strText, nWidth, typCell);
    }
    /// <summary>
    /// Returns false for a null parent without changing anything. If the grid fails, the parent is
    /// already stored but no panels or handlers are added. Each call adds the panels again and
    /// subscribes another set of handlers, including one on the static Application.Idle.
    /// </summary>
    public  bool  CreateContainer(Control ctrlParentContainer)
    {
      if (ctrlParentContainer == null) {
        return false;
      }
      m_ctrlParentContainer = ctrlParentContainer;
      if(!m_Grid.CreateContainer(ctrlParentContainer))  {
        return false;
      }
      m_ctrlParentContainer.Controls.Add(m_pnlHScroll);
      m_ctrlParentContainer.Controls.Add(m_pnlVScroll);
      //---------
      // 横スクロールタグ用のコンテナを初期化します
      m_pnlHScroll.AutoScroll = true;
      m_pnlHScroll.BackColor = Color.White;
      //---------
      // 縦スクロールタグ用のコンテナを初期化します
      m_pnlVScroll.AutoScroll = true;
      m_pnlVScroll.BackColor = Color.White;
      // The panel has no content yet, so it stays hidden until Layout gives it a child taller than
      // itself.
      m_pnlVScroll.Visible = m_pnlVScroll.VerticalScroll.Visible;
      //---------
      // イベントハンドラを作成します。
      m_pnlHScroll.Scroll                     += new ScrollEventHandler(this.OnScroll);
      m_pnlVScroll.Scroll                     += new ScrollEventHandler(this.OnScroll);
      m_pnlVScroll.MouseWheel                 += new MouseEventHandler(this.OnMouseWheel);
      // The wheel is handled both on the grid and on the vertical panel, so rolling it over the
      // rows scrolls them too.
      m_Grid.GridContainer.MouseWheel         += new MouseEventHandler(this.OnMouseWheel);
      // The idle handler moves focus every idle cycle depending on where the cursor is; it is
      // unhooked when the parent container is disposed.
      Application.Idle                        += new EventHandler(this.Application_OnIdle);
      // Pairs the static Idle subscription with the parent's lifetime; otherwise Application.Idle
      // would keep calling into this object after its controls are gone.
      m_ctrlParentContainer.Disposed          += new EventHandler(this.ParentContainer_OnDisposed);

      return true;
    }
    /// <summary>
    /// The grid takes the full width and the height minus m_cyHScroll. For example, a 400x300 area
    /// at (10,10) gives a 400x282 grid and a 400x18 horizontal panel at (10,292). The vertical
    /// panel sits at x=410 and starts below the column header.
    /// </summary>
    public  bool  SetSizeAndPosition(Point ptGridSingle, Size sizeGridSingle)
    {
      m_ptGridSingle          = ptGridSingle;
      m_sizeGridSingle        = sizeGridSingle;
      if(!m_Grid.SetSizeAndPosition(new Point(m_ptGridSingle.X, m_ptGridSingle.Y), new Size(m_sizeGridSingle.Width, m_sizeGridSingle.Height - m_cyHScroll)))  {
        return false;
      }
      m_pnlHScroll.Left       = m_Grid.Location.X;
      m_pnlHScroll.Top        = m_Grid.Size.Height + m_Grid.Location.Y;
      m_pnlHScroll.Width      = m_Grid.Size.Width;
      m_pnlHScroll.Height     = m_cyHScroll;
      // Shown only when the panel's content is wider than the panel, so that its horizontal
      // scrollbar is needed.
      m_pnlHScroll.Visible    = m_pnlHScroll.HorizontalScroll.Visible;

      m_pnlVScroll.Left       = m_Grid.Size.Width + m_Grid.Location.X;
      m_pnlVScroll.Top        = m_Grid.ColHeight  + m_Grid.Location.Y;
      m_pnlVScroll.Width      = m_cxVScroll;
      m_pnlVScroll.Height     = m_Grid.Size.Height - m_Grid.ColHeight;
      // Mono works the bar out only while the panel is visible.
      m_pnlVScroll.Visible    = true;
      m_pnlVScroll.Visible    = m_pnlVScroll.VerticalScroll.Visible;
      return true;
    }
    /// <summary>
    /// Caps the count at 5000 before storing it and building the grid's rows; for example, 12000
    /// becomes 5000, while 0 or a negative value passes through unchanged.
    /// </summary>
    public bool ComposeRows(int nRowDataCount)
    {
      int nMaxRowDataCount  = (nRowDataCount > 5000) ? 5000 : nRowDataCount;
      m_nRowDataCount       = nMaxRowDataCount;
      return m_Grid.ComposeRows(nMaxRowDataCount);
    }
    /// <summary>
    /// Reads the grid's sizes after its own layout, so it belongs after SetSizeAndPosition and
    /// ComposeRows. Returns false, with the panels untouched, if the grid's layout fails.
    /// </summary>
    public  bool  Layout()
    {
      if(!m_Grid.Layout())  {
        return false;
      }
      //---------------
      // ＨＳＣＲおよびＶＳＣＲのスクロールバーを構成します
      Panel     pnlHScrollTmp = new Panel();
      pnlHScrollTmp.Width     = m_Grid.ColsContainer.Width;
      pnlHScrollTmp.Height    = 1;
      pnlHScrollTmp.BackColor = Color.White;
      Panel     pnlVScrollTmp = new Panel();
      pnlVScrollTmp.Width     = 1;
      pnlVScrollTmp.Height    = m_Grid.RowsContainer.Height;
      pnlVScrollTmp.BackColor = Color.White;
      Button    btnVScrollTmp = new Button();
      btnVScrollTmp.Width     = 1;
      btnVScrollTmp.Height    = 1;
      btnVScrollTmp.BackColor = Color.White;

      m_pnlHScroll.Left       = m_Grid.Location.X;
      m_pnlHScroll.Top        = m_Grid.Size.Height + m_Grid.Location.Y;
      m_pnlHScroll.Width      = m_Grid.Size.Width;
      m_pnlHScroll.Height     = m_cyHScroll;
      // Clearing first drops the dummy from an earlier Layout, so repeated layouts don't pile up
      // children.
      m_pnlHScroll.Controls.Clear();
      m_pnlHScroll.Controls.Add(pnlHScrollTmp);
      m_pnlHScroll.Visible    = m_pnlHScroll.HorizontalScroll.Visible;

      m_pnlVScroll.Left       = m_Grid.Size.Width + m_Grid.Location.X;
      m_pnlVScroll.Top        = m_Grid.ColHeight + m_Grid.Location.Y;
      m_pnlVScroll.Width      = m_cxVScroll;
      m_pnlVScroll.Height     = m_Grid.Size.Height - m_Grid.ColHeight;
      m_pnlVScroll.Controls.Clear();
      m_pnlVScroll.Controls.Add(pnlVScrollTmp);
      m_pnlVScroll.Controls.Add(btnVScrollTmp);
      m_pnlVScroll.Visible    = true;
      // While hidden, OnMouseWheel does nothing, because it checks VerticalScroll.Visible.
      m_pnlVScroll.Visible    = m_pnlVScroll.VerticalScroll.Visible;
      return true;
    }
    /// <summary>
    /// True when the cursor is over the grid or over either panel. The grid is tested against its
    /// client rectangle in its own coordinates. The panels' Bounds are in parent coordinates, so
    /// for them the cursor is converted to the parent's client space.
    /// </summary>
    public  bool  CursorInControl()
    {
      //-------------
      // グリッドにマウスが存在するか
      Point ptCursorInGrid    = m_Grid.GridContainer.PointToClient(Cursor.Position);
      // HSCRにマウスが存在するか
      Point ptCursorInHScroll = m_ctrlParentContainer.PointToClient(Cursor.Position);
      // VSCRにマウスが存在するか
      Point ptCursorInVScroll = m_ctrlParentContainer.PointToClient(Cursor.Position);
      bool  bCursorInMine     = m_Grid.GridContainer.ClientRectangle.Contains(ptCursorInGrid);
      bool  bCursorInHScroll  = m_pnlHScroll.Bounds.Contains(ptCursorInHScroll);
      bool  bCursorInVScroll  = m_pnlVScroll.Bounds.Contains(ptCursorInVScroll);
      if (!bCursorInMine && !bCursorInHScroll && !bCursorInVScroll)
      {
        return false;
      }
      return true;
    }
    /// <summary>
    /// Same parent-coordinate Bounds test as CursorInControl, for the vertical panel only.
    /// </summary>
    public  bool  CursorInVScrollBar()
    {

      Point     ptCursorInVScroll = m_ctrlParentContainer.PointToClient(Cursor.Position);
      bool      bCursorInVScroll  = m_pnlVScroll.Bounds.Contains(ptCursorInVScroll);
      return bCursorInVScroll;
    }
    /// <summary>
    /// Covers the whole grid container, header included, not just the row area.
    /// </summary>
    public  bool  CursorInRows()
    {
      Point     ptCursorInRows  = m_Grid.GridContainer.PointToClient(Cursor.Position);
      bool      bCursorInRows   = m_Grid.GridContainer.ClientRectangle.Contains(ptCursorInRows);
      return bCursorInRows;
    }
    //-------------
    // 縦スクロールバーの高さを取得します
    //-------------
    public  int GetVScrollBarHeight()
    {
      Panel     pnlVScroll = m_pnlVScroll;
      if (pnlVScroll == null)
      {
        return 0;
      }
      if (pnlVScroll.IsDisposed)
      {
        return 0;
      }
      return m_pnlVScroll.Height;
    }
    //-------------
    // 縦スクロールの面積（高さ）をスクロールトラック（≒ByRow表示窓）サイズから取得します
    //-------------
    public  int GetVScrollAreaHeightVirtual()
    {
      CGrid       grid = m_Grid;
      if (grid == null)
      {
        return 0;
      }
      if (grid.RowsContainer == null)
      {
        return 0;
      }
      return m_Grid.RowsContainer.Height;
    }
    //-------------
    // 縦スクロールの面積（高さ）をデータ行数から取得します
    //-------------
    public  int GetVScrollAreaHeightReal()
    {
      CGrid       grid = m_Grid;
      if (grid == null)
      {
        return 0;
      }
      int nRowTop           = grid.RowHeight;
      int  nRowDataCount    = m_Grid.RowDataCount;
      return nRowDataCount * (nRowTop - 1);
    }
    //-------------
    // 縦スクロールの最大数量を取得します
    //-------------
    public  int CalcVScrollMaxVirtual()
    {
      int    nVScrollBarHeight   = GetVScrollBarHeight();
      int    nVScrollAreaHeight  = GetVScrollAreaHeightVirtual();
      return nVScrollAreaHeight - nVScrollBarHeight;
    }
    //-------------
    // 縦スクロールの最大数量を取得します
    //-------------
    public  int CalcVScrollMaxReal()
    {
      int    nVScrollBarHeight   = GetVScrollBarHeight();
      int    nCalcVScrollMaxReal = GetVScrollAreaHeightReal() - nVScrollBarHeight;
      return nCalcVScrollMaxReal;
    }
    //-------------
    // 縦スクロールバー値からスクロール数量を取得します
    //-------------
    public  int CalcScrollVolumeFromVScrollBarValue(int nVScrollBarValue)
    {
      int     nVScrollVolume      = nVScrollBarValue;
      int     nVScrollAreaHeight  = GetVScrollAreaHeightVirtual();
      int     nVScrollBarHeight   = GetVScrollBarHeight();
      int     nCalcVScrollMax     = nVScrollAreaHeight - nVScrollBarHeight;
      nVScrollBarHeight           = GetVScrollBarHeight();
      int     nCalcVScrollMaxReal = GetVScrollAreaHeightReal() - nVScrollBarHeight;
      if (nVScrollBarValue == nCalcVScrollMax)
      {
        nVScrollVolume    = nCalcVScrollMaxReal;
      }
      else
      {
        if (nCalcVScrollMax > 0)
        {
          nVScrollVolume  = (int)((double)nCalcVScrollMaxReal / nCalcVScrollMax * nVScrollBarValue);
        }
      }
      return nVScrollVolume;
    }
    //-------------
    // スクロール数量から列位置を取得します
    //-------------
    public  int CalcTopFromVScrollVolume(int nVScrollVolume)
    {
      CGrid       grid = m_Grid;
      if (grid == null)
      {
        return 0;
      }
      int nTop  = 0;
      if (grid.ColsContainer == null)
      {
        return 0;
      }
      nTop        = m_Grid.ColsContainer.Height - nVScrollVolume - 1;
      return nTop;
    }
    //-------------
    // スクロール数量の100%位置を超える超過分を0から続くスクロール数量に返還します
    //-------------
    public  int CalcVirtualTopFromScrollVolume(int nVScrollVolume)
    {
      int nRowCount = 0;
      CGrid       grid = m_Grid;
      if (grid == null)
      {
        return 0;
      }
      if (grid.Rows != null)
      {
        nRowCount   = m_Grid.Rows.Count;
      }
      return (CalcTopFromVScrollVolume(nVScrollVolume) % ((m_Grid.RowHeight - 1) * nRowCount * 10));
    }
    /// <summary>
    /// Moves the panel to its maximum and then runs the same mapping as OnScroll, where a value
    /// equal to the maximum selects the data maximum directly, showing the last rows. Returns
    /// quietly if the grid, its containers or the panel are missing.
    /// </summary>
    public void ScrollToBottom() {
      if (m_Grid == null) {
        return;
      }
      if (m_Grid.ColsContainer == null) {
        return;
      }
      if (m_Grid.RowsContainer == null) {
        return;
      }
      if (m_pnlVScroll == null) {
        return;
      }
      int         nVScrollMax, nVScrollVolume;
      int         nTop;
      int         nRowIndex, nRowHeight, nRowListHeight;
      int         nVScrollMaxReal;
      int         nVScrollHeight          = GetVScrollBarHeight();
      int         nVScrollAreaHeight      = GetVScrollAreaHeightVirtual();
      nVScrollVolume                      = nVScrollAreaHeight - nVScrollHeight;
      // AutoScrollPosition takes a positive offset here, although it reads back as negative.
      m_pnlVScroll.AutoScrollPosition     = new Point(0, nVScrollVolume);
      nVScrollHeight                      = m_pnlVScroll.Height;
      nRowListHeight                      = m_Grid.RowsContainer.Height;
      nRowHeight                          = m_Grid.RowHeight;
      nVScrollMax                         = nRowListHeight - nVScrollHeight;
      nVScrollMaxReal                     = m_Grid.RowDataCount * (nRowHeight - 1) - nVScrollHeight;
      if (nVScrollVolume == nVScrollMax)
      {
        nVScrollVolume    = nVScrollMaxReal;
      }
      else
      {
        if (nVScrollMax > 0)
        {
          nVScrollVolume  = (int)((double)nVScrollMaxReal / nVScrollMax * nVScrollVolume);
        }
      }
      nTop                                = m_Grid.ColsContainer.Height - nVScrollVolume - 1;
      int nVirtualTop                     = nTop % (m_Grid.Rows.Count * (m_Grid.RowHeight - 1) * 10);
      int nHScrollHeight                  = m_cyHScroll + 1;
      m_Grid.RowsContainer.Top            = nVirtualTop;
      nRowHeight                          = m_Grid.RowHeight;
      if (nRowHeight > 0)
      {
        nRowIndex   = -((nTop - nHScrollHeight) / (nRowHeight - 1));          // nRowIndex値は、見えているROWの一行目の行を表わします
      }
      else
      {
        nRowIndex   = 0;
      }
      nRowHeight                          = m_Grid.RowHeight;
      // For example, a top of -9880 with a row height of 21 gives -((-9880 - 19) / 20) = 494,
      // because integer division truncates toward zero; RowsSwapping gets the bar height plus one,
      // the wrapped top and that row.
      m_Grid.RowsSwapping(m_cyHScroll + 1, nVirtualTop, nRowIndex);
    }
    /// <summary>
    /// Horizontal scrolling slides the header and rows together. Vertical scrolling maps e.NewValue
    /// onto the data height as CalcScrollVolumeFromVScrollBarValue does, then moves and refills the
    /// rows.
    /// </summary>
    protected void OnScroll(object sender, ScrollEventArgs e)
    {
      int         nVScrollMax, nVScrollVolume;
      int         nTop;
      int         nRowIndex, nRowHeight, nRowListHeight;
      int         nVScrollMaxReal;
      // The sender tells which panel scrolled: Mono reports every panel's scroll as horizontal.
      switch(sender == m_pnlVScroll ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll) {
      case ScrollOrientation.HorizontalScroll:
        // A negative offset shifts the content left as the bar moves right; the rows copy the
        // header's Left so the columns stay aligned.
        m_Grid.ColsContainer.Left   = -e.NewValue;
        m_Grid.RowsContainer.Left   = m_Grid.ColsContainer.Left;
        break;
      case ScrollOrientation.VerticalScroll:
        int         nVScrollHeight  = m_pnlVScroll.Height;
        nRowListHeight      = m_Grid.RowsContainer.Height;
        nRowHeight          = m_Grid.RowHeight;
        nVScrollMax         = nRowListHeight - nVScrollHeight;
        nVScrollMaxReal     = m_Grid.RowDataCount * (nRowHeight - 1) - nVScrollHeight;
        nVScrollVolume      = e.NewValue;
        if (nVScrollVolume == nVScrollMax) {
          nVScrollVolume  = nVScrollMaxReal;
        }
        else {
          if (nVScrollMax > 0)  {
            nVScrollVolume = (int)(e.NewValue * ((double)nVScrollMaxReal / nVScrollMax));
          }
        }
        nTop              = m_Grid.ColsContainer.Height - nVScrollVolume - 1;
        // Keeps the container offset within one wrap length, while nRowIndex below still tracks
        // the true data position.
        int nVirtualTop   = (nTop % (m_Grid.Rows.Count         * (m_Grid.RowHeight - 1) * 10));
        int nHScrollHeight          = (m_cyHScroll + 1);
        m_Grid.RowsContainer.Top    = nVirtualTop;
        nRowHeight                  = m_Grid.RowHeight;
        if (nRowHeight > 0)
        {
          nRowIndex   = -((nTop - nHScrollHeight) / (nRowHeight - 1));          // nRowIndex値は、見えているROWの一行目の行を表わします
        }
        else
        {
          nRowIndex   = 0;
        }
        nRowHeight                  = m_Grid.RowHeight;
        m_Grid.RowsSwapping(m_cyHScroll + 1, nVirtualTop, nRowIndex);
        break;
      }
    }
    /// <summary>
    /// Ignored when the cursor is outside the grid and both panels, or when the vertical bar is
    /// hidden. Otherwise it moves the panel's own scroll value and then repeats OnScroll's vertical
    /// mapping with that value.
    /// </summary>
    protected void OnMouseWheel(object sender, MouseEventArgs e)
    {
      if (!CursorInControl()) {
        return;
      }
      VScrollProperties pro = m_pnlVScroll.VerticalScroll;
      if (!pro.Visible) return;
      //---------
      int maxSpin = 1 - pro.LargeChange + pro.Maximum;
      // A standard notch of 120 gives -4, so rolling forward scrolls up by four SmallChange steps;
      // for example, SmallChange 10 moves the value by -40 before it is clamped between Minimum
      // and maxSpin.
      int numWheelClick = -e.Delta / 30;//ホイールの回転方向を逆に
      int scrollUnit = pro.SmallChange * numWheelClick;

      int val = Math.Min(Math.Max(pro.Value + scrollUnit, pro.Minimum), maxSpin);
      pro.Value = val;              //new値を代入
      //---------
      int         nVScrollMax, nVScrollVolume;
      int         nTop;
      int         nRowIndex, nRowHeight, nRowListHeight;
      int         nVScrollMaxReal;
      Point       ptAutoScrollPosition;
      ptAutoScrollPosition      = m_pnlVScroll.AutoScrollPosition;
      Debug.WriteLine(String.Format("### vscrollpos: {0}", ptAutoScrollPosition));
      int         nVScrollHeight  = m_pnlVScroll.Height;
      nRowListHeight              = m_Grid.RowsContainer.Height;
      nRowHeight                  = m_Grid.RowHeight;
      nVScrollMax                 = nRowListHeight - nVScrollHeight;
      nVScrollMaxReal             = m_Grid.RowDataCount * (nRowHeight - 1) - nVScrollHeight;
      // The clamped val, not the read-back position, drives the mapping.
      nVScrollVolume              = val;
      if (nVScrollVolume == nVScrollMax) {
        nVScrollVolume  = nVScrollMaxReal;
      }
      else {
        if (nVScrollMax > 0)  {
          nVScrollVolume = (int)((double)nVScrollMaxReal / nVScrollMax * val);
        }
      }
      nTop              = m_Grid.ColsContainer.Height - nVScrollVolume - 1;
      int nVirtualTop   = (nTop % (m_Grid.Rows.Count         * (m_Grid.RowHeight - 1) * 10));
      int nHScrollHeight          = (m_cyHScroll + 1);
      m_Grid.RowsContainer.Top    = nVirtualTop;
      nRowHeight                  = m_Grid.RowHeight;
      if (nRowHeight > 0)
      {
        nRowIndex   = -((nTop - nHScrollHeight) / (nRowHeight - 1));          // nRowIndex値は、見えているROWの一行目の行を表わします
      }
      else
      {
        nRowIndex   = 0;
      }
      nRowHeight              = m_Grid.RowHeight;
      m_Grid.RowsSwapping(m_cyHScroll + 1, nVirtualTop, nRowIndex);
    }
    /// <summary>
    /// Runs every idle cycle, and acts only while the parent's form is the active form; bActiveIn
    /// records whether focus is in or on the grid container. If the vertical panel has focus but
    /// the cursor has left the grid and both bars, focus returns to the parent. Otherwise the
    /// vertical panel is selected when the cursor is over it while it lacks focus, or over the grid
    /// while focus is elsewhere.
    /// </summary>
    protected void Application_OnIdle(object sender, System.EventArgs e)
    {
      System.Windows.Forms.Form      frmParentContainer  = m_ctrlParentContainer.FindForm();
      if (frmParentContainer == null)
      {
        return;
      }
      if (System.Windows.Forms.Form.ActiveForm != frmParentContainer)
      {
        return;
      }
      Control   ctlrControl = frmParentContainer.ActiveControl;
      bool      bActiveIn   = false;
      if (ctlrControl != null)
      {
        if (m_Grid.GridContainer.Contains(ctlrControl))
        {
          bActiveIn = true;
        }
        else if (m_Grid.GridContainer == ctlrControl)
        {
          bActiveIn     = true;
        }
      }
      bool      bCursorInVScroll        = ((ctlrControl == m_pnlVScroll) ? true : false);
      bool      bCursorInControl        = CursorInControl();
      bool      bRowsIn                 = CursorInRows();
      // Holds the CursorInVScrollBar result, the test for the vertical panel.
      bool      bHScrollBarIn           = CursorInVScrollBar();
      if (bCursorInVScroll && !bCursorInControl)
      {
        m_ctrlParentContainer.Select();
      } 
      else if (bHScrollBarIn && !bCursorInVScroll)
      {
        m_pnlVScroll.Select();
      }
      else if (bRowsIn && !bActiveIn)
      {
        m_pnlVScroll.Select();
      }
    }
    /// <summary>
    /// A new delegate over the same target and method removes the one added in CreateContainer.
    /// </summary>
    private void ParentContainer_OnDisposed(object sender, System.EventArgs e)
    {
      Application.Idle                        -= new EventHandler(this.Application_OnIdle);
    }
    #region     property
    public  Control                 ParentContainer   { //!< 親コントロール
      get { return m_ctrlParentContainer; }                                                                          
    }
    public  Point                   Location          { //!< 位置
      get { return m_ptGridSingle;}
      set { m_ptGridSingle = value;}
    }
    public  Size                    Size              { //!< サイズ
      get { return m_sizeGridSingle;}
      set { m_sizeGridSingle = value;}
    }
    public  int                     RowDataCount      { //!< ローのデータ数
      get { return m_nRowDataCount;}
      // Same 5000 cap as ComposeRows, but it only stores the count; the grid's rows are not
      // rebuilt.
      set {
        int           nMaxRowDataCount    = (value > 5000) ? 5000 : value;
        m_nRowDataCount = nMaxRowDataCount;
      }
    }
    public  CGrid                   Grid              { //!< グリッド
      get { return m_Grid; }
    }
    #endregion  //!< property
  }
}
