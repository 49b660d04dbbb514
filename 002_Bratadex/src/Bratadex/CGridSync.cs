/*
 * Keeps three CGrid instances side by side as one table: a left grid with one check-box column, a
 * centre grid with the caller's columns, and a right grid with one command column, plus two
 * auto-scrolling panels that act as the horizontal and vertical scroll bars. Callers add centre
 * columns with AddCol, then call CreateContainer, then SetSizeAndPosition, ComposeRows and Layout.
 * Scroll and wheel events set the rows container Top of all three grids to one value and call
 * RowsSwapping on each, so their rows stay level. Horizontal scrolling moves only the centre grid.
 * An idle handler gives focus to the vertical panel when the cursor is over it, and is detached
 * when the parent is disposed.
 */
namespace Bratadex
{
using System;
using System.Drawing;
using System.Windows.Forms;

//==============================================================
// CGridSync
// 

//==============================================================
public class CGridSync
{
//__ private methods, constructors, opertors ____________________
//

/// <summary>
/// コンストラクタ
/// </summary>
//______________________________________________________________
public CGridSync()
{
	// Defaults: both side grids are 60 pixels wide, the horizontal panel is 18 high and the
	// vertical panel is 18 wide. Each grid's header row is 30 high.
	m_nLGridWidth = 60;
	m_nRGridWidth = 60;
	m_cyHScroll = 18;
	m_cxVScroll = 18;

	m_ctrlParentContainer = null;
	m_LGrid = new CGrid();
	m_CGrid = new CGrid();
	m_RGrid = new CGrid();

	m_LGrid.ColHeight = 30;
	m_CGrid.ColHeight = 30;
	m_RGrid.ColHeight = 30;

	m_pnlHScroll = new Panel();
	m_pnlVScroll = new Panel();
}

//__ public methods ______________________________________________
//

//--------------------------------------------------------------
/// <summary>
/// グリッドコントロール列情報を追加
/// </summary>
//--------------------------------------------------------------
public int AddCol(string strText, int nWidth, System.Type typCell)
{
	// Columns added here go only to the centre grid. The side grids get their single columns in
	// CreateContainer.
	int nIndex = m_CGrid.AddCol(strText, nWidth, typCell);
	return nIndex;
}

//--------------------------------------------------------------
/// <summary>
/// コントロール作成
/// </summary>
//--------------------------------------------------------------
public bool CreateContainer(Control ctrlParentContainer)
{
	// A null parent returns false before anything is added or any handler is attached.
	if (ctrlParentContainer == null)
	{
		return false;
	}

	m_ctrlParentContainer = ctrlParentContainer;

	// 左端マージン部列情報を作成
	m_LGrid.AddCol("", m_nLGridWidth, typeof(Bratadex.CGridCellCheckBox));
	// 右マージン部列情報を作成
	m_RGrid.AddCol("", m_nRGridWidth, typeof(Bratadex.CGridCellCommand4));


	// All three grids must be created before the panels and handlers below, because those handlers
	// read each grid's GridContainer. A failing grid stops the chain at once, so later grids are
	// left uncreated.
	if (m_LGrid.CreateContainer(m_ctrlParentContainer) == false)
	{
		return false;
	}
	if (m_CGrid.CreateContainer(m_ctrlParentContainer) == false)
	{
		return false;
	}
	if (m_RGrid.CreateContainer(m_ctrlParentContainer) == false)
	{
		return false;
	}

	// スクロール用のパネルコントロールを作成
	m_ctrlParentContainer.Controls.Add(m_pnlHScroll);
	m_ctrlParentContainer.Controls.Add(m_pnlVScroll);

	// AutoScroll makes each panel show its own bar once its child controls, the fillers added in
	// Layout, are larger than the panel.
	m_pnlHScroll.AutoScroll = true;
	m_pnlHScroll.BackColor = Color.White;

	m_pnlVScroll.AutoScroll = true;
	m_pnlVScroll.BackColor = Color.White;

	// スクロールバー変更イベントを設定
	m_pnlHScroll.Scroll += new ScrollEventHandler(OnScroll);
	// Both panels share OnScroll, which tells them apart by sender.
	m_pnlVScroll.Scroll += new ScrollEventHandler(OnScroll);

	// マウスホイールイベントを設定
	m_pnlVScroll.MouseWheel += new MouseEventHandler(OnMouseWheel);
	// The wheel is hooked on the vertical panel and on every grid, so it scrolls the rows wherever
	// the focus sits among them.
	m_LGrid.GridContainer.MouseWheel += new MouseEventHandler(OnMouseWheel);
	m_CGrid.GridContainer.MouseWheel += new MouseEventHandler(OnMouseWheel);
	m_RGrid.GridContainer.MouseWheel += new MouseEventHandler(OnMouseWheel);

	// アイドルイベントを設定
	Application.Idle += new EventHandler(this.Application_OnIdle);
	m_ctrlParentContainer.Disposed += new EventHandler(this.ParentContainer_OnDisposed);
	
	return true;
}

//--------------------------------------------------------------
/// <summary>
/// コントロールのサイズと表示位置を変更
/// </summary>
//--------------------------------------------------------------
public bool SetSizeAndPosition(Point ptGridSync, Size sizeGridSync)
{
	m_ptGridSync = ptGridSync;
	m_sizeGridSync = sizeGridSync;

	// Worked example, at (0,0) with size 500x300: the left grid is at x=0 and is 60 wide. The
	// centre grid is 500-(60+60)=380 wide and sits at x=0+60-1=59. The right grid sits at
	// x=59+380-1=438. The -1 makes each grid overlap its neighbour by one pixel. All three are 300
	// high.
	int nPtLGridX = m_nLGridWidth;
	int nPtLGridY = m_sizeGridSync.Height;
	int nPtRGridX = m_nRGridWidth;

	int nPtCGridX = m_sizeGridSync.Width - (nPtRGridX + nPtLGridX);
	int nPtCGridY = m_sizeGridSync.Height;
	int nPtRGridY = m_sizeGridSync.Height;

	int nX1 = m_ptGridSync.X;
	int nX2 = nPtLGridX + nX1 - 1;
	int nX3 = nPtCGridX + nX2 - 1;

	int nY = m_ptGridSync.Y;

	Point ptLGridSync = new Point(nX1, nY);
	Point ptCGridSync = new Point(nX2, nY);
	Point ptRGridSync = new Point(nX3, nY);

	Size sizeLGrid = new Size(nPtLGridX, nPtLGridY);
	Size sizeCGrid = new Size(nPtCGridX, nPtCGridY);
	Size sizeRGrid = new Size(nPtRGridX, nPtRGridY);

	// Sizing stops at the first grid that fails, so the later grids keep their old bounds.
	if (m_LGrid.SetSizeAndPosition(ptLGridSync, sizeLGrid) == false)
	{
		return false;
	}
	if (m_CGrid.SetSizeAndPosition(ptCGridSync, sizeCGrid) == false)
	{
		return false;
	}
	if (m_RGrid.SetSizeAndPosition(ptRGridSync, sizeRGrid) == false)
	{
		return false;
	}

	// The horizontal panel runs just under the centre grid and matches its width, because only the
	// centre grid scrolls sideways.
	m_pnlHScroll.Left = m_CGrid.Location.X;
	m_pnlHScroll.Top = m_CGrid.Size.Height + m_CGrid.Location.Y;
	m_pnlHScroll.Width = m_CGrid.Size.Width;
	m_pnlHScroll.Height = m_cyHScroll;

	// The vertical panel sits just right of the right grid. It starts below the header row
	// (ColHeight), so it spans only the rows area.
	m_pnlVScroll.Left = m_RGrid.Size.Width + m_RGrid.Location.X;
	m_pnlVScroll.Top = m_CGrid.ColHeight + m_RGrid.Location.Y;
	m_pnlVScroll.Width = m_cxVScroll;
	m_pnlVScroll.Height = m_RGrid.Size.Height - m_CGrid.ColHeight;
	// Visibility follows the panel's own vertical bar, which shows only when its content is taller
	// than the panel (Mono works the bar out only while the panel is visible).
	m_pnlVScroll.Visible = true;
	m_pnlVScroll.Visible = m_pnlVScroll.VerticalScroll.Visible;

	return true;
}

//--------------------------------------------------------------
/// <summary>
/// コントロールリスト要素数計算
/// </summary>
//--------------------------------------------------------------
public bool ComposeRows(int nRowDataCount)
{
	// 行を設定
	int nGridRows;
	// The row count is capped at 5000. For example, 12000 data rows give 5000 grid rows, and that
	// capped value is what RowDataCount then reports.
	if (nRowDataCount <= 5000)
	{
		nGridRows = nRowDataCount;
	}
	else
	{
		nGridRows = 5000;
	}
	m_nRowDataCount = nGridRows;

	// Every grid gets the same row count, so row i lines up across the left, centre and right
	// grids.
	if (m_LGrid.ComposeRows(nGridRows) == false)
	{
		return false;
	}
	if (m_CGrid.ComposeRows(m_nRowDataCount) == false)
	{
		return false;
	}
	if (m_RGrid.ComposeRows(m_nRowDataCount) == false)
	{
		return false;
	}

	return true;
}

//--------------------------------------------------------------
/// <summary>
/// レイアウト設定
/// </summary>
//--------------------------------------------------------------
public bool Layout()
{
	// 列幅と行幅を補正
	if (m_LGrid.Layout() == false)
	{
		return false;
	}
	if (m_CGrid.Layout() == false)
	{
		return false;
	}
	if (m_RGrid.Layout() == false)
	{
		return false;
	}

	// The panels have no real content, so each holds a filler the size of the centre grid's
	// content. The filler's width sets the horizontal scroll range to the header width, and its
	// height sets the vertical range to the rows height.
	Panel pnlHFiller = new Panel();
	pnlHFiller.Width = m_CGrid.ColsContainer.Width;
	pnlHFiller.Height = 1;
	pnlHFiller.BackColor = Color.White;

	Panel pnlVFiller = new Panel();
	pnlVFiller.Width = 1;
	pnlVFiller.Height = m_CGrid.RowsContainer.Height;
	pnlVFiller.BackColor = Color.White;

	Button btnVHFiller = new Button();
	btnVHFiller.Width = 1;
	btnVHFiller.Height = 1;
	btnVHFiller.BackColor = Color.White;

	// スクロール用コントロールの領域を設定
	m_pnlHScroll.Left = m_CGrid.Location.X;
	m_pnlHScroll.Top = m_CGrid.Size.Height + m_CGrid.Location.Y;
	m_pnlHScroll.Width = m_CGrid.Size.Width;
	m_pnlHScroll.Height = m_cyHScroll;
	// The old fillers are cleared first, so repeated Layout calls leave one set of fillers in each
	// panel.
	m_pnlHScroll.Controls.Clear();
	m_pnlHScroll.Controls.Add(pnlHFiller);

	m_pnlVScroll.Left = m_RGrid.Size.Width + m_RGrid.Location.X;
	m_pnlVScroll.Top = m_CGrid.ColHeight + m_RGrid.Location.Y;
	m_pnlVScroll.Width = m_cxVScroll;
	m_pnlVScroll.Height = m_RGrid.Size.Height - m_CGrid.ColHeight;
	m_pnlVScroll.Controls.Clear();
	m_pnlVScroll.Controls.Add(pnlVFiller);
	m_pnlVScroll.Controls.Add(btnVHFiller);
	// This uses the same show-then-read step as SetSizeAndPosition, so that the new filler height
	// is reflected in the panel's visibility.
	m_pnlVScroll.Visible = true;
	m_pnlVScroll.Visible = m_pnlVScroll.VerticalScroll.Visible;

	return true;
}

//--------------------------------------------------------------
/// <summary>
/// 垂直スクロールバーの位置を設定
/// </summary>
//--------------------------------------------------------------
public bool SetVScrollPosition(int nNewValue)
{
	Panel pnlVScrollContainer = m_pnlVScroll;
	// This returns false when the bar is hidden (all rows fit), and then no grid is moved.
	if (pnlVScrollContainer == null)
	{
		return false;
	}
	if (m_LGrid == null)
	{
		return false;
	}
	if (m_CGrid == null)
	{
		return false;
	}
	if (m_RGrid == null)
	{
		return false;
	}
	VScrollProperties sbVScroll = pnlVScrollContainer.VerticalScroll;
	if (sbVScroll.Visible == false)
	{
		return false;
	}

	// VScrollProperties.Value throws if the value lies outside the bar's Minimum..Maximum, so
	// callers must pass a value in range.
	sbVScroll.Value = nNewValue;

	// The bar value and each grid are set to the same number. A failure part-way leaves the
	// earlier grids moved.
	if (m_LGrid.SetVScrollPosition(nNewValue) == false)
	{
		return false;
	}
	if (m_CGrid.SetVScrollPosition(nNewValue) == false)
	{
		return false;
	}
	if (m_RGrid.SetVScrollPosition(nNewValue) == false)
	{
		return false;
	}

	return true;
}

//--------------------------------------------------------------
/// <summary>
/// 垂直スクロールバーの位置を取得
/// </summary>
//--------------------------------------------------------------
public int GetVScrollPosition()
{
	// With no visible bar this returns m_cyHScroll + 2, which is 20 with the defaults, rather than
	// the bar's value.
	int nValue = m_cyHScroll + 2;

	Panel pnlVScrollContainer = m_pnlVScroll;
	if (pnlVScrollContainer == null)
	{
		return nValue;
	}
	VScrollProperties sbVScroll = pnlVScrollContainer.VerticalScroll;
	if (sbVScroll.Visible == false)
	{
		return nValue;
	}

	return sbVScroll.Value;
}

//--------------------------------------------------------------
/// <summary>
/// 垂直スクロールバーの最終位置を取得
/// </summary>
//--------------------------------------------------------------
public int GetVScrollLastPosition()
{
	// This reads only the centre grid's sizes. For example, rows 5000 high in a grid container 300
	// high give 5000 + (12 - 300) = 4712.
	int nHeight = m_CGrid.GridContainer.Height;
	return m_CGrid.RowsContainer.Height + (12 - nHeight);
}

//--------------------------------------------------------------
/// <summary>
/// マウスカーソルがコントロール範囲内にあるかどうかを返す
/// </summary>
//--------------------------------------------------------------
public bool CursorInControl()
{
	// マウスが目標グリッドの上にあるかどうかを調べる
	Point ptMouse = Control.MousePosition;
	// Each grid is tested in its own client coordinates against its ClientRectangle. The scroll
	// panels' Bounds are in parent coordinates, so the cursor is converted to the parent's client
	// space for them.
	Point ptLCell = m_LGrid.GridContainer.PointToClient(ptMouse);
	Point ptCCell = m_CGrid.GridContainer.PointToClient(ptMouse);
	Point ptRCell = m_RGrid.GridContainer.PointToClient(ptMouse);
	Point ptCtrlCell = m_ctrlParentContainer.PointToClient(ptMouse);

	bool bResultVScroll;
	Point ptClient = m_ctrlParentContainer.PointToClient(ptMouse);

	Rectangle rectLGrid = m_LGrid.GridContainer.ClientRectangle;
	Rectangle rectCGrid = m_CGrid.GridContainer.ClientRectangle;
	Rectangle rectRGrid = m_RGrid.GridContainer.ClientRectangle;
	Rectangle rectHScroll = m_pnlHScroll.Bounds;
	Rectangle rectVScroll = m_pnlVScroll.Bounds;

	bool bResultLGrid = rectLGrid.Contains(ptLCell);
	bool bResultCGrid = rectCGrid.Contains(ptCCell);
	bool bResultRGrid = rectRGrid.Contains(ptRCell);
	bool bResultHScroll = rectHScroll.Contains(ptCtrlCell);

	bResultVScroll = rectVScroll.Contains(ptClient);
	// The result is true if the cursor is over any of the five areas: the three grids or either
	// scroll panel.
	if (!bResultLGrid && !bResultCGrid && !bResultRGrid && !bResultHScroll && !bResultVScroll)
	{
		return false;
	}

	return true;
}

//--------------------------------------------------------------
/// <summary>
/// マウスカーソルが垂直スクロールバー範囲内にあるかどうかを返す
/// </summary>
//--------------------------------------------------------------
public bool CursorInVScrollBar()
{
	// The panel's Bounds are relative to the parent, so the screen cursor position is converted to
	// the parent's client coordinates before the test.
	Point ptClient = Control.MousePosition;
	Point ptCtrlCell = m_ctrlParentContainer.PointToClient(ptClient);

	Rectangle rectVScroll = m_pnlVScroll.Bounds;

	return rectVScroll.Contains(ptCtrlCell);
}

//--------------------------------------------------------------
/// <summary>
/// マウスカーソルが行内にあるかどうかを返す
/// </summary>
//--------------------------------------------------------------
public bool CursorInRows()
{
	Point ptMouse = Control.MousePosition;
	Point ptLCell = m_LGrid.GridContainer.PointToClient(ptMouse);
	Point ptCCell = m_CGrid.GridContainer.PointToClient(ptMouse);
	Point ptRCell = m_RGrid.GridContainer.PointToClient(ptMouse);

	// Unlike CursorInControl, this ignores the scroll panels and counts only the three grid areas.
	bool bResultLGrid = m_LGrid.GridContainer.ClientRectangle.Contains(ptLCell);
	bool bResultCGrid = m_CGrid.GridContainer.ClientRectangle.Contains(ptCCell);
	bool bResultRGrid = m_RGrid.GridContainer.ClientRectangle.Contains(ptRCell);
	if ((bResultLGrid == false) && (bResultCGrid == false) && (bResultRGrid == false))
	{
		return false;
	}

	return true;
}

//__ protected methods __________________________________________
//
	
//--------------------------------------------------------------
/// <summary>
/// スクロールバー変更イベント
/// </summary>
//--------------------------------------------------------------
protected void OnScroll(Object sender, ScrollEventArgs e)
{
	int nChildRowHeight;

	// Both the scroll-bar panels feed this handler (the sender tells which: Mono reports every
	// panel's scroll as horizontal); the horizontal case moves only the centre grid's header and
	// rows, since the side grids have fixed single columns.
	switch (sender == m_pnlVScroll ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll)
	{
		case ScrollOrientation.HorizontalScroll:
			// The header and rows containers of the centre grid both move left by the scroll
			// value, so the columns stay under their headings.
			m_CGrid.ColsContainer.Left = -e.NewValue;
			m_CGrid.RowsContainer.Left = m_CGrid.ColsContainer.Left;
			break;
		case ScrollOrientation.VerticalScroll:
			// Worked example: header 30, value 100, 20 rows of height 25. nPosition = 30-100-1 =
			// -71. The divisor is 20*24*10 = 4800, and -71 % 4800 stays -71, because the C#
			// remainder keeps the dividend's sign. All rows containers move to Top -71.
			int nValue = e.NewValue;
			int nColsContainerHeight = m_CGrid.ColsContainer.Height;
			int nPosition = nColsContainerHeight - nValue - 1;
			int nRows = m_CGrid.Rows.Count;
			int nRowHeight = m_CGrid.RowHeight;
			int nSurRow = nPosition % (nRows * (nRowHeight - 1) * 10);
			int nTop = nSurRow;

			m_LGrid.RowsContainer.Top = nTop;
			m_CGrid.RowsContainer.Top = nTop;
			m_RGrid.RowsContainer.Top = nTop;

			// Continuing the example: nStartShift = 19, so nFirstRowIsOnTheTopOf = -((-71-19)/24)
			// = -(-90/24) = 3. Integer division truncates toward zero.
			int nStartShift = m_cyHScroll + 1;
			nChildRowHeight = m_CGrid.RowHeight;
			int nFirstRowIsOnTheTopOf = 0;
			// The row-height check only skips the division when RowHeight is 0 or below. The
			// divisor it guards is RowHeight - 1.
			if (nChildRowHeight > 0)
			{
				nFirstRowIsOnTheTopOf = -((nPosition - nStartShift) / (nChildRowHeight - 1));
			}

			nChildRowHeight = m_CGrid.RowHeight;
			// All three grids get identical arguments, so their swapped-in rows stay aligned.
			m_CGrid.RowsSwapping(nStartShift, nSurRow, nFirstRowIsOnTheTopOf);
			m_LGrid.RowsSwapping(nStartShift, nSurRow, nFirstRowIsOnTheTopOf);
			m_RGrid.RowsSwapping(nStartShift, nSurRow, nFirstRowIsOnTheTopOf);
			break;
	}
}

//--------------------------------------------------------------
/// <summary>
/// マウスホイールイベント
/// </summary>
//--------------------------------------------------------------
protected void OnMouseWheel(Object sender, MouseEventArgs e)
{
	// Wheel turns are ignored unless the cursor is over the grids or the scroll panels, and also
	// when the vertical bar is hidden.
	if (CursorInControl() == false)
	{
		return;
	}

	VScrollProperties sbVScroll = m_pnlVScroll.VerticalScroll;
	if (sbVScroll.Visible == false)
	{
		return;
	}

	int nLastScrollMaximum;
	int nLastScrollValue;
	int nChildRowHeight;

	// The top clamp is Maximum - LargeChange + 1, the highest value a WinForms bar reaches by
	// dragging. For example, Maximum 1000 and LargeChange 200 give 801.
	int nChangeSize = 1 - sbVScroll.LargeChange;
	nLastScrollMaximum = sbVScroll.Maximum + nChangeSize;

	// One notch up (Delta +120) gives 120 / -30 = -4 steps. This is multiplied by SmallChange, so
	// scrolling up lowers Value and scrolling down raises it.
	nLastScrollValue = e.Delta / -30;
	int nProduct = sbVScroll.SmallChange * nLastScrollValue;
	int nScrollValue = System.Math.Min(System.Math.Max(sbVScroll.Value + nProduct, sbVScroll.Minimum), nLastScrollMaximum);

	sbVScroll.Value = nScrollValue;

	// From here on the steps copy the vertical case of OnScroll. Both copies must change together,
	// or the wheel and the dragged bar will place rows differently.
	int nValue = nScrollValue;
	int nColsContainerHeight = m_CGrid.ColsContainer.Height;
	int nPosition = nColsContainerHeight - nValue - 1;
	int nRows = m_CGrid.Rows.Count;
	int nRowHeight = m_CGrid.RowHeight;
	int nSurRow = nPosition % (nRows * (nRowHeight - 1) * 10);
		int nTop = nSurRow;

	m_LGrid.RowsContainer.Top = nTop;
	m_CGrid.RowsContainer.Top = nTop;
	m_RGrid.RowsContainer.Top = nTop;

	int nStartShift = m_cyHScroll + 1;
	nChildRowHeight = m_CGrid.RowHeight;
	int nFirstRowIsOnTheTopOf = 0;
	if (nChildRowHeight > 0)
	{
		nFirstRowIsOnTheTopOf = -((nPosition - nStartShift) / (nChildRowHeight - 1));
	}

	nChildRowHeight = m_CGrid.RowHeight;
	m_CGrid.RowsSwapping(nStartShift, nSurRow, nFirstRowIsOnTheTopOf);
	m_LGrid.RowsSwapping(nStartShift, nSurRow, nFirstRowIsOnTheTopOf);
	m_RGrid.RowsSwapping(nStartShift, nSurRow, nFirstRowIsOnTheTopOf);
}

//--------------------------------------------------------------
/// <summary>
/// Applicationのアイドルイベント
/// </summary>
//--------------------------------------------------------------
protected void Application_OnIdle(Object sender, System.EventArgs e)
{
	Control ctrlActive;
	// This runs on every idle pass, but does nothing unless the parent's form is the active form.
	System.Windows.Forms.Form clParentForm = m_ctrlParentContainer.FindForm();

	if (clParentForm != null)
	{
		if (System.Windows.Forms.Form.ActiveForm == clParentForm)
		{
			ctrlActive = clParentForm.ActiveControl;
			// If the active control is a ComboBox outside all three grids, the handler returns and
			// focus stays with that ComboBox.
			if ((ctrlActive != null)
				&& (m_LGrid.GridContainer.Contains(ctrlActive) == false)
				&& (m_LGrid.GridContainer != ctrlActive)
				&& (m_CGrid.GridContainer.Contains(ctrlActive) == false)
				&& (m_CGrid.GridContainer != ctrlActive)
				&& (m_RGrid.GridContainer.Contains(ctrlActive) == false)
				&& (m_RGrid.GridContainer != ctrlActive)
				&& (ctrlActive.GetType() == typeof(ComboBox)))
			{
				return;
			}

			bool bMouseOnVScroll = ctrlActive == m_pnlVScroll;
			bool bMouseInControl = CursorInControl();

			bool bCursorInRows = CursorInRows();
			bool bCursorInVScrollBar = CursorInVScrollBar();
			// The inner test needs the panel not yet active, which already makes the outer test
			// true. So the net effect is to select the panel whenever the cursor is over the
			// vertical bar and the panel does not hold focus. WinForms sends wheel events to the
			// focused control, so this sends the wheel to OnMouseWheel.
			if (bMouseOnVScroll == false || bMouseInControl == true)
			{
				if (bCursorInVScrollBar == true && bMouseOnVScroll == false)
				{
					m_pnlVScroll.Select();
				}
			}
		}
	}
}

//--------------------------------------------------------------
/// <summary>
/// 親コンテナ破棄時にアイドルイベントを解除
/// </summary>
//--------------------------------------------------------------
private void ParentContainer_OnDisposed(Object sender, System.EventArgs e)
{
	// Removing a new delegate works because delegates compare equal by target and method. Without
	// this, the static Idle event keeps calling the handler after the parent is gone.
	Application.Idle -= new EventHandler(this.Application_OnIdle);
}

//__ public properties ___________________________________________
//

/// <summary>
/// 親コンテナ
/// </summary>
//--------------------------------------------------------------
public Control ParentContainer
{
	get
	{
		// This is null until CreateContainer succeeds.
		return m_ctrlParentContainer;
	}
}

/// <summary>
/// コントロールの表位置
/// </summary>
//--------------------------------------------------------------
public Point Location
{
	// Setting this only stores the point. Nothing moves until SetSizeAndPosition, which overwrites
	// the stored value with its own argument.
	set
	{
		m_ptGridSync = value;
	}
	get
	{
		return m_ptGridSync;
	}
}

/// <summary>
/// コントロールのサイズ
/// </summary>
//--------------------------------------------------------------
public Size Size
{
	// Like Location, this only stores the value. SetSizeAndPosition sets it again from its
	// argument.
	set
	{
		m_sizeGridSync = value;
	}
	get
	{
		return m_sizeGridSync;
	}
}

/// <summary>
/// 行データ数
/// </summary>
//--------------------------------------------------------------
public int RowDataCount
{
	set
	{
		// This uses the same 5000 cap as ComposeRows, but only stores the count. No grid rows are
		// built or changed.
		int nRowCount;
		if (value <= 5000)
		{
			nRowCount = value;
		}
		else
		{
			nRowCount = 5000;
		}
		m_nRowDataCount = nRowCount;
	}
	get
	{
		return m_nRowDataCount;
	}
}

/// <summary>
/// グリッドコントロール
/// </summary>
//--------------------------------------------------------------
public CGrid CGrid
{
	get
	{
		return m_CGrid;
	}
}

/// <summary>
/// 左側グリッドコントロール
/// </summary>
//--------------------------------------------------------------
public CGrid LGrid
{
	get
	{
		return m_LGrid;
	}
}

/// <summary>
/// 右側グリッドコントロール
/// </summary>
//--------------------------------------------------------------
public CGrid RGrid
{
	get
	{
		return m_RGrid;
	}
}

//__ private variables ___________________________________________
//
	
private int  m_nLGridWidth;
/// <summary>
/// The side grid widths are set once in the constructor and read by CreateContainer for the margin
/// columns and by SetSizeAndPosition for layout.
/// </summary>
private int  m_nRGridWidth;
/// <summary>
/// The horizontal panel's height is also the base for the row shift in the scroll handlers (plus 1)
/// and for GetVScrollPosition's hidden-bar result (plus 2).
/// </summary>
private int  m_cyHScroll;
private int  m_cxVScroll;
/// <summary>
/// This holds the capped row count from ComposeRows or RowDataCount.
/// </summary>
private int  m_nRowDataCount;

private Point m_ptGridSync;
private Size  m_sizeGridSync;

/// <summary>
/// The parent is set only by CreateContainer. CursorInControl, CursorInVScrollBar and the idle
/// handler dereference it.
/// </summary>
private Control  m_ctrlParentContainer;
private CGrid    m_LGrid;
private CGrid    m_CGrid;
private CGrid    m_RGrid;
/// <summary>
/// Both panels are created in the constructor but are added to the parent only by CreateContainer.
/// </summary>
private Panel    m_pnlHScroll;
private Panel    m_pnlVScroll;
}

}
