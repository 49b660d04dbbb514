/*
 * Builds a scrollable grid inside a WinForms parent from three panels: a header panel of column
 * controls and a row panel holding a small reusable pool of row controls, both nested in an outer
 * grid panel. Columns must be added with AddCol before CreateContainer, which places them;
 * SetSizeAndPosition needs the panel CreateContainer made, ComposeRows sizes the pool from the
 * stored grid height, and Layout positions everything. Scrolling goes through SetVScrollPosition,
 * which moves the row panel and calls RowsSwapping to renumber each pooled row. Row events are
 * relayed through this class's own events, and OnGridRowLayouted is raised after every row layout
 * there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Bratadex
{
    public class CGrid
    {
        /// <summary>
        /// Raised once per pooled row each time RowsSwapping lays it out, carrying that row after
        /// its RealRow and VirtualRow were reassigned.
        /// </summary>
        public event GridRowLayoutedHandler OnGridRowLayouted;
        /// <summary>
        /// Relayed from every row created by AddRow through _OnGridRowCommanded; the sender is the
        /// row, not the grid.
        /// </summary>
        public event GridRowCommandedHandler OnGridRowCommanded;
        /// <summary>
        /// These two relay the rows' own MouseHover and MouseLeave, again with the row as sender.
        /// </summary>
        public event EventHandler MouseHover;
        public event EventHandler MouseLeave;

        Control m_ctrlParentContainer = null;
        int m_nColHeight = 0;
        int m_nRowHeight = 0;
        /// <summary>
        /// Number of data rows the grid spans, capped at 5000 by ComposeRows and RowDataCount;
        /// Layout sizes the row panel from it, not from the pool size.
        /// </summary>
        int m_nRowDataCount = 0; // #REQ0161, #REQ0162
        Point m_ptGrid;
        Size m_sizeGrid;

        List<CGridColumn> m_lstCol;
        /// <summary>
        /// Pool of row controls, usually far fewer than m_nRowDataCount; ComposeRows decides its
        /// size.
        /// </summary>
        List<CGridRow> m_lstRow;
        Panel m_pnlCols = null;
        Panel m_pnlRows = null;
        Panel m_pnlGrid = null;

        /// <summary>
        /// Defaults are a 20-pixel header, 66-pixel rows and a 300x400 grid; the panels stay null
        /// until CreateContainer.
        /// </summary>
        public CGrid()
        {
            m_nColHeight = 20;
            m_nRowHeight = 66;
            m_nRowDataCount = 0;
            m_ptGrid = new Point(0, 0);
            m_sizeGrid = new Size(300, 400);
            m_lstCol = new List<CGridColumn>();
            m_lstRow = new List<CGridRow>();
        }

        /// <summary>
        /// Appends one pooled row whose id is its index in the pool and which shares the live
        /// column list; its command and mouse events are wired to this grid's relays.
        /// </summary>
        protected CGridRow AddRow()
        {
            CGridRow oRow = null;
            List<CGridColumn> lstCol = m_lstCol;
            List<CGridRow> lstRow = m_lstRow;
            int nColCount = 0;

            if (lstCol == null)
                return null;
            if (lstRow == null)
                return null;
            nColCount = lstCol.Count;

            // nId를 넘겨주는 이유는 CellValue()에서 현재 행번호가 필요하기 때문.
            oRow = new CGridRow(lstRow.Count, m_lstCol);

            oRow.OnRowCommanded += new GridRowCommandedHandler(_OnGridRowCommanded);
            oRow.MouseHover += new EventHandler(GridRow_OnMouseHover); // #REQ0169
            oRow.MouseLeave += new EventHandler(GridRow_OnMouseLeave); // #REQ0169
            m_lstRow.Add(oRow);
            return oRow;
        }

        /// <summary>
        /// Hands the row panel to every pooled row so it can place its cells; returns false before
        /// CreateContainer.
        /// </summary>
        protected bool PutRowsOnContainer()
        {
            if (m_pnlRows == null)
                return false;

            int nRow = 0;
            int nRowCount = 0;
            List<CGridRow> lstRow = m_lstRow;

            if (lstRow == null)
                return false;

            nRowCount = lstRow.Count;

            // Rows
            for (nRow = 0; nRow < nRowCount; nRow++)
                m_lstRow[nRow].PutCellsOnContainer(m_pnlRows);

            return true;
        }

        /// <summary>
        /// Takes every pooled row's cells off the panel and then empties the pool, so the next
        /// AddRow starts again at id 0.
        /// </summary>
        protected bool RemoveRowsFromContainer()
        {
            if (m_pnlRows == null)
                return false;

            int nRow = 0;
            int nRowCount = 0;
            List<CGridRow> lstRow = m_lstRow;

            if (lstRow == null)
                return false;

            nRowCount = lstRow.Count;

            // Rows
            for (nRow = 0; nRow < nRowCount; nRow++)
                m_lstRow[nRow].RemoveCellsFromContainer();

            m_lstRow.Clear();

            return true;
        }

        /// <summary>
        /// Adds each column control to the header panel; CreateContainer calls it, so only columns
        /// added before that call are placed.
        /// </summary>
        public bool PutColsOnContainer()
        {
            if (m_pnlCols == null)
                return false;

            int nCol = 0;
            int nColCount = 0;

            List<CGridColumn> lstCol = m_lstCol;

            if (lstCol == null)
                return false;

            nColCount = lstCol.Count;

            // Cols
            for (nCol = 0; nCol < nColCount; nCol++)
                m_pnlCols.Controls.Add(m_lstCol[nCol]);

            return true;
        }

        /// <summary>
        /// Detaches the columns from the header panel and clears the column list, so AddCol
        /// restarts at index 0.
        /// </summary>
        public bool RemoveColsFromContainer()
        {
            if (m_pnlCols == null)
                return false;

            int nCol = 0;
            int nColCount = 0;

            List<CGridColumn> lstCol = m_lstCol;

            if (lstCol == null)
                return false;

            nColCount = lstCol.Count;

            // Cols
            for (nCol = 0; nCol < nColCount; nCol++)
                m_pnlCols.Controls.Remove(m_lstCol[nCol]);

            m_lstCol.Clear();

            return true;
        }

        /// <summary>
        /// Returns the new column count, which equals the new column's index plus one.
        /// </summary>
        public int AddCol(string strText, int nWidth, Type typCell)
        {
            CGridColumn oCol = new CGridColumn(m_lstCol.Count, strText, nWidth, typCell);
            m_lstCol.Add(oCol);
            return m_lstCol.Count;
        }

        /// <summary>
        /// Returns false for a null parent. SetSizeAndPosition and SetVScrollPosition use the
        /// panels directly and need this call first.
        /// </summary>
        public bool CreateContainer(Control ctrlParentContainer)
        {
            if (ctrlParentContainer == null)
                return false;

            m_ctrlParentContainer = ctrlParentContainer;

            // Cols(Columns), Headers Panel.
            m_pnlCols = new Panel();
            m_pnlRows = new Panel();
            m_pnlGrid = new Panel();

            // ADD
            // 1) Panel_Grid에 Panel_Col, Panel_Cell을 담아 Scroll용도로 쓴다.
            // 2) Panel_Col에 Column들을 담는다. (OnePage로 GUI를 구성한다.)
            // 3) Panel_Cell에 Row들을 담는다.
            // 4) Row에는 Cell들을 Table의 Row처럼 구성한다.

            m_pnlGrid.Controls.Add(m_pnlCols);
            m_pnlGrid.Controls.Add(m_pnlRows);

            m_pnlGrid.BorderStyle = BorderStyle.FixedSingle;
            m_pnlGrid.BackColor = Color.White;
            m_ctrlParentContainer.Controls.Add(m_pnlGrid);

            PutColsOnContainer();

            return true;
        }

        /// <summary>
        /// Applies size and location to the grid panel; the Location and Size properties only store
        /// them. ComposeRows reads the height stored here.
        /// </summary>
        public bool SetSizeAndPosition(Point ptGrid, Size sizeGrid)
        {
            m_ptGrid = ptGrid;
            m_sizeGrid = sizeGrid;

            m_pnlGrid.Size = m_sizeGrid;
            m_pnlGrid.Location = m_ptGrid;

            return true;
        }

        public bool ComposeRows(int nRowDataCount)// #REQ0161, #REQ0162
        {
            // <NAME> ComposeRows </NAME>
            // <DESC> DtRow에 있는 Row 정보를 읽어들여 Grid에 Row를 구성하여 Add한다.</DESC>
            // <RETURN> bool - 성공적으로 종료하였는지 여부</RETURN>
            // <PARAM name="nRowDataCount" type="int"> Row Data Count </PARAM>

            int nRowVisibleCount = 0;
            int nRow = 0;
            int nRowHeight = 0;
            int nGridHeight = 0;
            // The capped count is stored before the pool is rebuilt, and Layout later sizes the
            // row panel from it.
            nRowDataCount = Math.Min(nRowDataCount, 5000);
            m_nRowDataCount = nRowDataCount; // #REQ0161, #REQ0162

            // Clear Rows
            RemoveRowsFromContainer();

            // RowVisibleCount 구하기. 보이지 않는 Row를 고려해서 여유분을 더한다.
            // 여유분이 없으면 Scroll-Page가 자연스럽게 전환되지 않는다.
            nGridHeight = m_sizeGrid.Height;
            nRowHeight = m_nRowHeight;
            // Rows overlap by one pixel, so each takes RowHeight - 1 pixels of pitch; with
            // defaults 400 / 65 = 6 visible rows.
            nRowVisibleCount = nRowHeight <= 0 ? 0 : nGridHeight / (nRowHeight - 1);
            // Rounds up to an even count and adds four spares: 6 + 0 + 4 = 10 pooled rows, cut to
            // the data count when fewer rows exist.
            nRowVisibleCount = Math.Min(nRowVisibleCount + nRowVisibleCount % 2 + 4, m_nRowDataCount);

            for (nRow = nRowVisibleCount; nRow > 0; nRow--)
            {
                AddRow();
            }

            // Cells go onto the row panel only after the whole pool exists.
            PutRowsOnContainer();

            return true;
        }

        /// <summary>
        /// Places the columns, sizes the row panel for all data rows, lays out each pooled row,
        /// then resets numbering to the top. Returns false before CreateContainer or when a row's
        /// layout fails.
        /// </summary>
        public bool Layout()
        {
            if (m_ctrlParentContainer == null)
                return false;

            m_pnlGrid.AutoScroll = false;

            int nCol = 0;
            int nRow = 0;
            int nColCount = m_lstCol.Count;
            int nRowCount = m_lstRow.Count;

            for (nCol = 0; nCol < nColCount; nCol++)
            {
                m_lstCol[nCol].Height = m_nColHeight;
                m_lstCol[nCol].Top = -1;
                m_lstCol[nCol].Left = -1;

                // Column의 시작 Left값을 연속적으로 이어 붙인다.
                if (nCol > 0)
                {
                    // Adjacent borders overlap by one pixel: widths 100 and 80 give Lefts -1 and
                    // 98 and a header width of 178.
                    m_lstCol[nCol].Left = m_lstCol[nCol - 1].Right - 1;
                }
            }

            if (nColCount > 0)
            {
                m_pnlCols.Height = m_nColHeight;
                m_pnlCols.Width = m_lstCol[nColCount - 1].Right;
                m_pnlCols.Left = 0;
                m_pnlCols.Top = 0;
            }

            for (nRow = 0; nRow < nRowCount; nRow++)
            {
                if (m_lstRow[nRow].Layout(m_nRowHeight, m_lstCol) == false) // Fields, FieldDescriptor, Data
                    return false;
            }

            // Calcuate Rows Height.
            m_pnlRows.Height = (m_nRowHeight - 1) * m_nRowDataCount + 1; // #REQ0150 #REQ0154 //#REQ0161, #REQ0162
            m_pnlRows.Width = m_pnlCols.Width;
            m_pnlRows.Left = 0;
            // Rows start one pixel above the header's bottom; a 20-pixel header gives Top 19.
            m_pnlRows.Top = m_pnlCols.Bottom - 1;

            int nStart = m_pnlRows.Top;
            // Passing the start as both start and position yields index 0, so each pooled row gets
            // RealRow and VirtualRow equal to its pool index.
            RowsSwapping(nStart, nStart, 0);

            return true;
        }

        /// <summary>
        /// Turns a scroll value into a row-panel Top and a count of rows scrolled past; with a
        /// 20-pixel header, value 0 gives nPos 19, the Top Layout sets.
        /// </summary>
        public bool SetVScrollPosition(int nNewValue)
        {
            int nGrid = m_pnlCols.Height;
            int nPos = nGrid - nNewValue - 1;

            // Equals the row panel's Top after Layout only when ColHeight is 20.
            int nVScrollStart = 19; // VScrollBar의 TopOffset.

            // Wraps the panel offset by ten times the pool's total pitch. This keeps Top inside a
            // bounded range. A pool with no rows leaves the offset unwrapped.
            int nWrap = m_lstRow.Count * (m_nRowHeight - 1) * 10;
            // The C# remainder keeps the sign, so a negative position stays negative: ten pooled
            // rows at height 66 give nWrap 6500, and nPos -6700 becomes -200.
            int nTop = nWrap == 0 ? nPos : nPos % nWrap;
            m_pnlRows.Top = nTop; // X는 변하지 않는다.
            int nRowHeight = m_nRowHeight;
            // Counted from the unwrapped position: value 200 gives nPos -181, and -((-200) / 65) =
            // 3, since integer division truncates toward zero.
            int nPartialYIndex = nRowHeight <= 0 ? 0 : -((nPos - 19)/ (nRowHeight - 1));

            RowsSwapping(nVScrollStart, nTop, nPartialYIndex);

            return true;
        }

        /// <summary>
        /// Renumbers each pooled row from a panel position, relays it out and raises
        /// OnGridRowLayouted for it, returning false as soon as a row's layout fails.
        /// </summary>
        public bool RowsSwapping(int nVScrollStart, int nVScrollPos, int nRealUnvisibleUpperRows)
        {
            CGridRow oRow = null;
            int nRow = 0;

            int nRowHeight = m_nRowHeight;
            int nPos = nVScrollPos;
            int nStart = nVScrollStart;
            // Whole pitches between start and position; start 19, position -181 and height 66 give
            // 3.
            int nIndex2 = nRowHeight <= 0 ? 0 : -((nPos - nStart)/ (nRowHeight - 1));
            int nRows = m_lstRow.Count;

            int nRealRow = 0;
            int nUnvisibleUpperRows = 0;

            int nRealVisibilityRowIndex = 0;
            int nRealDataRowIndex1 = 0;

            // 실제 배치 순서는
            // 맨 상위의 숨겨지는 Rows 수 + 보이는 Rows 수 + 맨 하위의 숨겨지는 Rows 수가 되어야하며 각각의 RealRow의 순서번호가 증가해야 한다.

            if (m_lstRow.Count > 0)
                nUnvisibleUpperRows = nIndex2 % m_lstRow.Count;
            else
                nUnvisibleUpperRows = 0;

            // Both indices drop by one when positive, so a caller's count of 3 makes the first
            // visible RealRow 2.
            if (nRealUnvisibleUpperRows > 0)
                nRealVisibilityRowIndex = nRealUnvisibleUpperRows - 1; // 0..
            else
                nRealVisibilityRowIndex = 0;

            // This index comes from the possibly wrapped position, nRealVisibilityRowIndex from
            // the caller's count; as SetVScrollPosition calls it they match when nothing wrapped
            // and VirtualRow equals RealRow, otherwise VirtualRow is shifted by their difference.
            if (nIndex2 > 0)
                nRealDataRowIndex1 = nIndex2 - 1;
            else
                nRealDataRowIndex1 = 0;

            // 1) 맨 상위의 숨겨지는 Rows
            for (nRow = 0; nRow < nUnvisibleUpperRows; nRow++)
            {
                oRow = m_lstRow[nRow];
                // Slots before nUnvisibleUpperRows continue after the last visible slot: ten rows,
                // three such slots and visibility index 2 give RealRows 9, 10 and 11.
                nRealRow = (nRealVisibilityRowIndex - nUnvisibleUpperRows) + nRows + nRow;
                oRow.VirtualRow = (nRealDataRowIndex1 - nRealVisibilityRowIndex) + nRealRow;
                oRow.RealRow = nRealRow;
                if (oRow.Layout(m_nRowHeight, m_lstCol) == false) // Fields, FieldDescriptor, Data
                    return false;

                // Raised right after the row's layout, with its new numbers already set.
                if (OnGridRowLayouted != null)
                {
                    CGridRowLayoutedEventArgs e = new CGridRowLayoutedEventArgs(oRow);
                    OnGridRowLayouted(this, e);
                }
            }
            // 2) 나머지
            for (nRow = nUnvisibleUpperRows; nRow < nRows; nRow++)
            {
                oRow = m_lstRow[nRow];
                // Later slots take RealRows from the visibility index upward, 2 to 8 in the same
                // example, so the pool covers 2 through 11 without gaps.
                nRealRow = nRealVisibilityRowIndex + (nRow - nUnvisibleUpperRows);
                oRow.VirtualRow = (nRealDataRowIndex1 - nRealVisibilityRowIndex) + nRealRow;
                oRow.RealRow = nRealRow;
                if (oRow.Layout(m_nRowHeight, m_lstCol) == false) // Fields, FieldDescriptor, Data
                    return false;

                if (OnGridRowLayouted != null)
                {
                    CGridRowLayoutedEventArgs e = new CGridRowLayoutedEventArgs(oRow);
                    OnGridRowLayouted(this, e);
                }
            }

            return true;
        }

        public int ColHeight
        {
            get { return this.m_nColHeight; }
            set { this.m_nColHeight = value; }
        }

        public int RowHeight
        {
            get { return this.m_nRowHeight; }
            set { this.m_nRowHeight = value; }
        }

        public int RowDataCount
        {
            get { return this.m_nRowDataCount; }
            // Only stores the capped count; the row panel height changes at the next Layout.
            set { this.m_nRowDataCount = Math.Min(value, 5000); } // #REQ0161, #REQ0162
        }

        public Point Location
        {
            get { return this.m_ptGrid; }
            // Only stored; SetSizeAndPosition is what moves the grid panel.
            set { this.m_ptGrid = value; }
        }

        public Size Size
        {
            get { return this.m_sizeGrid; }
            // Only stored; ComposeRows reads this height when sizing the pool.
            set { this.m_sizeGrid = value; }
        }

        public List<CGridColumn> Cols
        {
            // The live column list that AddRow shares with every row and Layout positions.
            get { return this.m_lstCol; }
        }

        public List<CGridRow> Rows
        {
            get { return this.m_lstRow; }
        }

        public Panel GridContainer
        {
            // Null until CreateContainer, as are the two panels below.
            get { return this.m_pnlGrid; }
        }

        public Panel ColsContainer
        {
            get { return this.m_pnlCols; }
        }

        public Panel RowsContainer
        {
            get { return this.m_pnlRows; }
        }

        /// <summary>
        /// Forwards a row's command unchanged, with the row as sender.
        /// </summary>
        public void _OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
            if (OnGridRowCommanded != null)
            {
                OnGridRowCommanded(sender, e);
            }
        }

        // #REQ0169
        public void GridRow_OnMouseHover(object sender, System.EventArgs e)
        {
            // Forwards the row's hover with the row as sender; MouseLeave below does the same.
            if (MouseHover != null)
            {
                MouseHover(sender, e);
            }
        }

        // #REQ0169
        public void GridRow_OnMouseLeave(object sender, System.EventArgs e)
        {
            if (MouseLeave != null)
            {
                MouseLeave(sender, e);
            }
        }
    }

}
