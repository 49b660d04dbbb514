/*
 * Builds and manages one visual row of a grid from per-column cell controls. The constructor
 * creates one cell per column, in column order. PutCellsOnContainer adds their controls to a panel
 * and remembers that panel. Layout sizes, positions, colors and wires each cell from the column
 * list and the virtual row number. RemoveCellsFromContainer takes the controls back off the
 * remembered panel. Hover and leave from the cells pass through the row's own events, while the
 * clicks and check changes wired in Layout become one OnRowCommanded event that carries the row
 * and a GridRowCommand value.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;

namespace Bratadex
{
    /// <summary>
    /// One row of cells. The virtual row number drives the control names, the background tint and
    /// the vertical position, while the real row number starts at -1 and is only stored.
    /// </summary>
    public class CGridRow
    {
        // --------
        #region ctor-dtor

        public CGridRow(int nVirtualRow, List<CGridColumn> lstCol)
            : base()
        {
            // 가상 Row
            m_nVirtualRow = nVirtualRow;
            // The real row is not known at construction and stays -1 until a caller sets RealRow.
            m_nRealRow = -1;

            m_lstCell = new List<CGridCell>();

            CGridCell ctrlGridCell;
            // Cell i is created for column i, so the list order matches the column order; an empty
            // column list gives a row with no cells.
            for (int i = 0, nColumnCount = lstCol.Count; i < nColumnCount; i++)
            {
                ctrlGridCell = new CGridCell(lstCol[i].CellType);
                // Control names combine the virtual row and the column index, e.g. row 3, column 1
                // gives Grid_Cel_3_1; changing VirtualRow later does not rename them.
                ctrlGridCell.Ctrl.Name = string.Format("Grid_Cel_{0}_{1}", m_nVirtualRow, i);

                // Hover and leave are subscribed once here rather than in Layout, so repeated
                // layouts never duplicate them.
                ctrlGridCell.MouseHover += new EventHandler(GridCell_OnMouseHover);
                ctrlGridCell.MouseLeave += new EventHandler(GridCell_OnMouseLeave);

                m_lstCell.Add(ctrlGridCell);
            }
        } // public CGridRow(int nVirtualRow, List<CGridColumn> lstCol) : base()

        #endregion ctor-dtor
        // --------
        #region Operation

        public bool PutCellsOnContainer(Panel pnlContainer)
        {
            #region 예외처리

            // Returns false without changing anything when either the cell list or the panel is
            // null; otherwise the panel is stored even if the list is empty.
            if (m_lstCell == null)
                return false;
            if (pnlContainer == null)
                return false;

            #endregion 예외처리

            // The panel is remembered so that RemoveCellsFromContainer can later remove the
            // controls from the same panel without being given it again.
            m_pnlContainer = pnlContainer;

            // m_lstCell에 있는 cell들을 m_pnlContainer 위에 놓는다.
            // 이때 Row의 m_lstCell에 있는 순서대로 놓아야 한다.
            // (m_lstCell의 순서는 보여주고자 하는 순서대로 정리되어 있어야 한다)
            int nCount = m_lstCell.Count;
            for (int i = 0; i < nCount; i++)
            {
                // Controls are added in list order, so the panel's child order follows the column
                // order.
                m_pnlContainer.Controls.Add(m_lstCell[i].Ctrl);
            }

            return true;
        } // public bool PutCellsOnContainer(Panel pnlContainer)

        /// <summary>
        /// Undoes PutCellsOnContainer through the stored panel, and returns false if no panel was
        /// ever stored or Container was set to null. The panel reference is kept afterwards, so a
        /// second call finds nothing left to remove but still returns true.
        /// </summary>
        public bool RemoveCellsFromContainer()
        {
            #region 예외처리

            if (m_lstCell == null)
                return false;
            if (m_pnlContainer == null)
                return false;

            #endregion 예외처리

            // m_lstCell에 있는 cell들을 m_pnlContainer 에서 제거한다.
            int nCount = m_lstCell.Count;
            for (int i = 0; i < nCount; i++)
            {
                m_pnlContainer.Controls.Remove(m_lstCell[i].Ctrl);
            }

            return true;
        } // public bool RemoveCellsFromContainer()

        /// <summary>
        /// Gives each cell its size, position, border and background by matching the column's cell
        /// type against the known cell classes, then wires the controls that raise row commands.
        /// Even virtual rows get a light tint and odd rows stay white. It can run again, for
        /// example after column widths change, because every handler is detached before it is
        /// attached. Cells whose column type matches no branch are left untouched.
        /// </summary>
        public bool Layout(int nRowHeight, List<CGridColumn> lstCol)
        {
            // -
            Color backColor1 = Color.White;
            // -
            if(m_nVirtualRow % 2 == 0) backColor1 = Color.FromArgb(238, 247, 248);
            else backColor1 = Color.FromArgb(255, 255, 255);

            // -
            int nTop = 0;
            {
                int row = m_nVirtualRow;
                if (row >= 1)
                {
                    // Each row after the first starts one pixel higher than a full row height, so
                    // neighbouring rows share a border line; with a height of 30, row 1 starts at
                    // 29 and row 2 at 58. Row 0 and lower numbers, including the initial -1, start
                    // at 0.
                    nTop = ( nRowHeight - 1 ) * row;
                }
            }

            // -
            int nColumnCount = lstCol.Count;
            // Column j is paired with cell j from the constructor, so the column list must have
            // the same count and order as the one used there.
            for (int j = 0; j < nColumnCount; j++)
            {
                CGridColumn gridCol = lstCol[j];
                                
                // Branches compare the exact Type, so a subclass of one of these cell classes
                // matches none of them.
                if (gridCol.CellType == typeof(CGridCellLabel))
                {
                    // The as-cast relies on the cell's control having been created for this same
                    // column type, which holds when the column list matches the constructor's.
                    CGridCellLabel gridCell = m_lstCell[j].Ctrl as CGridCellLabel;

                    gridCell.Height = nRowHeight;
                    gridCell.Width = gridCol.Width;

                    // X comes from the column's Left, so the cells sit side by side across the
                    // panel as the columns define.
                    Point ptLocation = new Point(gridCol.Left, nTop);
                    gridCell.Location = ptLocation;

                    gridCell.BackColor = backColor1;
                    gridCell.BorderStyle = BorderStyle.FixedSingle;

                    // --
                    gridCell.Click -= new EventHandler(OnCellClicked);
                    // Removing the same handler first keeps a single subscription however many
                    // times Layout runs, so one click raises one CellClicked event.
                    gridCell.Click += new EventHandler(OnCellClicked);
                } // if (gridCol.CellType == typeof(CGridCellLabel))
                else if (gridCol.CellType == typeof(CGridCellLabelTitled))
                {
                    // Titled label cell: a fixed 25-pixel title strip at the top and a content
                    // area that fills the rest of the cell.
                    CGridCellLabelTitled gridCell = m_lstCell[j].Ctrl as CGridCellLabelTitled;

                    // ------------
                    gridCell.Height = nRowHeight;
                    gridCell.Width = gridCol.Width;

                    Point ptLocation = new Point(gridCol.Left, nTop);
                    gridCell.Location = ptLocation;

                    gridCell.BackColor = backColor1;
                    gridCell.BorderStyle = BorderStyle.FixedSingle;

                    // ------------          
                    gridCell.Title.Height = 25;
                    gridCell.Title.Width = gridCell.Width;

                    Point ptTitleLocation = new Point(0, 0);
                    gridCell.Title.Location = ptTitleLocation;

                    // The title and the content take the cell's alternating color, so the stripe
                    // covers the whole cell.
                    gridCell.Title.BackColor = gridCell.BackColor;

                    // ------------
                    gridCell.Content.Height = gridCell.Height - gridCell.Title.Height;
                    gridCell.Content.Width = gridCell.Width;

                    // Content starts right below the title; for a 60-pixel row the content set
                    // just above is 35 pixels high and starts at 25.
                    gridCell.Content.Top = gridCell.Title.Top + gridCell.Title.Height;
                    gridCell.Content.Left = gridCell.Title.Left;

                    gridCell.Content.BackColor = gridCell.BackColor;

                    // ------------
                    gridCell.Click -= new EventHandler(OnCellClicked);
                    gridCell.Click += new EventHandler(OnCellClicked);

                    gridCell.Title.Click -= new EventHandler(OnCellClicked);
                    // Title and content together cover the cell's surface, so their clicks are
                    // sent to the same handler as the cell's own click.
                    gridCell.Title.Click += new EventHandler(OnCellClicked);

                    gridCell.Content.Click -= new EventHandler(OnCellClicked);
                    gridCell.Content.Click += new EventHandler(OnCellClicked);
                } // if (gridCol.CellType == typeof(CGridCellLabelTitled))
                else if (gridCol.CellType == typeof(CGridCellTextBox))
                {
                    CGridCellTextBox gridCell = m_lstCell[j].Ctrl as CGridCellTextBox;

                    // ------------
                    gridCell.Height = nRowHeight;
                    gridCell.Width = gridCol.Width;

                    Point ptLocation = new Point(gridCol.Left, nTop);
                    gridCell.Location = ptLocation;

                    gridCell.Left = gridCol.Left;

                    gridCell.BackColor = backColor1;
                    gridCell.BorderStyle = BorderStyle.FixedSingle;

                    // --
                    gridCell.Click -= new EventHandler(OnCellClicked);
                    gridCell.Click += new EventHandler(OnCellClicked);
                } // if (gridCol.CellType == typeof(CGridCellTextBox))
                else if (gridCol.CellType == typeof(CGridCellIconTextBox))
                {
                    // Icon text box cell: the thumbnail and content take the row color, and
                    // LayoutCtrl is called only after this cell's size and location have been set.
                    CGridCellIconTextBox gridCell = m_lstCell[j].Ctrl as CGridCellIconTextBox;

                    // ------------
                    gridCell.Height = nRowHeight;
                    gridCell.Width = gridCol.Width;

                    Point ptLocation = new Point(gridCol.Left, nTop);
                    gridCell.Location = ptLocation;

                    gridCell.BackColor = backColor1;
                    gridCell.BorderStyle = BorderStyle.FixedSingle;

                    // ------------
                    gridCell.Thumbnail.BackColor = gridCell.BackColor;

                    // ------------
                    gridCell.Content.BackColor = gridCell.BackColor;

                    // ------------
                    gridCell.LayoutCtrl();

                    // --
                    gridCell.Click -= new EventHandler(OnCellClicked);
                    gridCell.Click += new EventHandler(OnCellClicked);
                } // if (gridCol.CellType == typeof(CGridCellIconTextBox))
                else if (gridCol.CellType == typeof(CGridCellCheckBox))
                {
                    // The check box cell raises Checked or UnChecked instead of CellClicked; only
                    // its check box is wired, not the cell's Click.
                    CGridCellCheckBox gridCell = m_lstCell[j].Ctrl as CGridCellCheckBox;

                    // ------------
                    gridCell.Height = nRowHeight;
                    gridCell.Width = gridCol.Width;

                    Point ptLocation = new Point(gridCol.Left, nTop);
                    gridCell.Location = ptLocation;

                    gridCell.Left = gridCol.Left;

                    gridCell.BackColor = backColor1;
                    gridCell.BorderStyle = BorderStyle.FixedSingle;

                    // ------------
                    int nCheckBoxWidth = 12;
                    // nEmptyWidth is 12 minus the check box height; for a 40-pixel cell and a
                    // 14-pixel box it is -2, so Left becomes (40 - 2) / 2 = 19.
                    int nEmptyWidth = nCheckBoxWidth - gridCell.CheckBox.Height;

                    gridCell.CheckBox.Left = ( gridCell.Width + nEmptyWidth ) / 2;
                    // Vertical centering uses integer division, e.g. a 30-pixel row and a 14-pixel
                    // box give Top 8.
                    gridCell.CheckBox.Top = ( gridCell.Height - gridCell.CheckBox.Height ) / 2;

                    // --
                    gridCell.CheckBox.CheckedChanged -= new EventHandler(OnCheckedChanged);
                    // Same detach-then-attach pattern as the clicks, so repeated layouts never
                    // raise two events for one toggle.
                    gridCell.CheckBox.CheckedChanged += new EventHandler(OnCheckedChanged);
                } // if (gridCol.CellType == typeof(CGridCellCheckBox))
                else if (gridCol.CellType == typeof(CGridCellCommand1))
                {
                    // Single-button command cells center the button and wire only its Click, not
                    // the cell's; this class raises Open, and the next two raise Reset and X.
                    CGridCellCommand1 gridCell = m_lstCell[j].Ctrl as CGridCellCommand1;

                    // ------------
                    gridCell.Height = nRowHeight;
                    gridCell.Width = gridCol.Width;

                    Point ptLocation = new Point(gridCol.Left, nTop);
                    gridCell.Location = ptLocation;

                    gridCell.Left = gridCol.Left;

                    gridCell.BackColor = backColor1;
                    gridCell.BorderStyle = BorderStyle.FixedSingle;

                    // ------------
                    gridCell.OpenButton.Left = ( gridCell.Width - gridCell.OpenButton.Width ) / 2;
                    // For an 80 by 30 cell and a 24 by 20 button, the button lands at (28, 5).
                    gridCell.OpenButton.Top = ( gridCell.Height - gridCell.OpenButton.Height ) / 2;

                    // --
                    gridCell.OpenButton.Click -= new EventHandler(OnOpenClicked);
                    gridCell.OpenButton.Click += new EventHandler(OnOpenClicked);
                } // if (gridCol.CellType == typeof(CGridCellCommand1))
                else if (gridCol.CellType == typeof(CGridCellCommand2))
                {
                    CGridCellCommand2 gridCell = m_lstCell[j].Ctrl as CGridCellCommand2;

                    // ------------
                    gridCell.Height = nRowHeight;
                    gridCell.Width = gridCol.Width;

                    Point ptLocation = new Point(gridCol.Left, nTop);
                    gridCell.Location = ptLocation;

                    gridCell.Left = gridCol.Left;

                    gridCell.BackColor = backColor1;
                    gridCell.BorderStyle = BorderStyle.FixedSingle;

                    // ------------
                    gridCell.ResetButton.Left = ( gridCell.Width - gridCell.ResetButton.Width ) / 2;
                    gridCell.ResetButton.Top = ( gridCell.Height - gridCell.ResetButton.Height ) / 2;

                    // --
                    gridCell.ResetButton.Click -= new EventHandler(OnResetClicked);
                    gridCell.ResetButton.Click += new EventHandler(OnResetClicked);
                } // if (gridCol.CellType == typeof(CGridCellCommand2))
                else if (gridCol.CellType == typeof(CGridCellCommand3))
                {
                    CGridCellCommand3 gridCell = m_lstCell[j].Ctrl as CGridCellCommand3;

                    // ------------
                    gridCell.Height = nRowHeight;
                    gridCell.Width = gridCol.Width;

                    Point ptLocation = new Point(gridCol.Left, nTop);
                    gridCell.Location = ptLocation;

                    gridCell.Left = gridCol.Left;

                    gridCell.BackColor = backColor1;
                    gridCell.BorderStyle = BorderStyle.FixedSingle;

                    // ------------
                    gridCell.XButton.Left = ( gridCell.Width - gridCell.XButton.Width ) / 2;
                    gridCell.XButton.Top = ( gridCell.Height - gridCell.XButton.Height ) / 2;

                    // --
                    gridCell.XButton.Click -= new EventHandler(OnXClicked);
                    gridCell.XButton.Click += new EventHandler(OnXClicked);
                } // if (gridCol.CellType == typeof(CGridCellCommand3))
                else if (gridCol.CellType == typeof(CGridCellCommand4))
                {
                    // Command cells 4 and 5 stack three horizontally centered buttons and share
                    // the Detail and Edit commands; the third button raises Delete here and Cancel
                    // in CGridCellCommand5.
                    CGridCellCommand4 gridCell = m_lstCell[j].Ctrl as CGridCellCommand4;

                    // ------------
                    gridCell.Height = nRowHeight;
                    gridCell.Width = gridCol.Width;

                    Point ptLocation = new Point(gridCol.Left, nTop);
                    gridCell.Location = ptLocation;

                    gridCell.Left = gridCol.Left;

                    gridCell.BackColor = backColor1;
                    gridCell.BorderStyle = BorderStyle.FixedSingle;

                    // ------------
                    gridCell.DetailButton.Left = ( gridCell.Width - gridCell.DetailButton.Width ) / 2;
                    gridCell.EditButton.Left = ( gridCell.Width - gridCell.EditButton.Width ) / 2;
                    gridCell.DeleteButton.Left = ( gridCell.Width - gridCell.DeleteButton.Width ) / 2;

                    gridCell.DetailButton.Top = -2;
                    gridCell.EditButton.Top = gridCell.DetailButton.Bottom - 3;
                    // Stacking starts 2 pixels above the cell, and each button starts 3 pixels
                    // above the previous button's bottom; with 20-pixel buttons the tops are -2,
                    // 15 and 32, whatever the row height.
                    gridCell.DeleteButton.Top = gridCell.EditButton.Bottom - 3;

                    // --
                    gridCell.DetailButton.Click -= new EventHandler(OnDetailClicked);
                    gridCell.DetailButton.Click += new EventHandler(OnDetailClicked);

                    gridCell.EditButton.Click -= new EventHandler(OnEditClicked);
                    gridCell.EditButton.Click += new EventHandler(OnEditClicked);

                    gridCell.DeleteButton.Click -= new EventHandler(OnDeleteClicked);
                    gridCell.DeleteButton.Click += new EventHandler(OnDeleteClicked);
                } // if (gridCol.CellType == typeof(CGridCellCommand4))
                else if (gridCol.CellType == typeof(CGridCellCommand5))
                {
                    CGridCellCommand5 gridCell = m_lstCell[j].Ctrl as CGridCellCommand5;

                    // ------------
                    gridCell.Height = nRowHeight;
                    gridCell.Width = gridCol.Width;

                    Point ptLocation = new Point(gridCol.Left, nTop);
                    gridCell.Location = ptLocation;

                    gridCell.Left = gridCol.Left;

                    gridCell.BackColor = backColor1;
                    gridCell.BorderStyle = BorderStyle.FixedSingle;

                    // ------------
                    gridCell.DetailButton.Left = ( gridCell.Width - gridCell.DetailButton.Width ) / 2;
                    gridCell.EditButton.Left = ( gridCell.Width - gridCell.EditButton.Width ) / 2;
                    gridCell.CancelButton.Left = ( gridCell.Width - gridCell.CancelButton.Width ) / 2;

                    gridCell.DetailButton.Top = -2;
                    gridCell.EditButton.Top = gridCell.DetailButton.Bottom - 3;
                    // Same stacking as in the CGridCellCommand4 branch, with CancelButton in the
                    // third place.
                    gridCell.CancelButton.Top = gridCell.EditButton.Bottom - 3;

                    // --
                    gridCell.DetailButton.Click -= new EventHandler(OnDetailClicked);
                    gridCell.DetailButton.Click += new EventHandler(OnDetailClicked);

                    gridCell.EditButton.Click -= new EventHandler(OnEditClicked);
                    gridCell.EditButton.Click += new EventHandler(OnEditClicked);

                    gridCell.CancelButton.Click -= new EventHandler(OnCancelClicked);
                    gridCell.CancelButton.Click += new EventHandler(OnCancelClicked);
                } // if (gridCol.CellType == typeof(CGridCellCommand5))
            }

            // ----
            return true;
        } // public bool Layout(int nRowHeight, List<CGridColumn> lstCol)

        #endregion Operation
        // --------
        #region Event
        public event EventHandler MouseHover;
        
        /// <summary>
        /// Lets a derived class raise MouseHover; handlers receive whatever sender is passed.
        /// </summary>
        protected void raise_MouseHover(object sender, System.EventArgs e)
        {
            // Copying the delegate to a local before the null check means a handler removed on
            // another thread between the check and the call cannot cause a null invocation.
            EventHandler eh = MouseHover;
            if (eh != null) eh(sender, e);
        }

        public event EventHandler MouseLeave;

        protected void raise_MouseLeave(object sender, System.EventArgs e)
        {
            EventHandler eh = MouseLeave;
            if (eh != null) eh(sender, e);
        }

        // --------
        private void GridCell_OnMouseHover(object sender, System.EventArgs e)
        {
            // The sender given by the cell is passed on unchanged rather than replaced by the row.
            EventHandler eh = MouseHover;
            if (eh != null) eh(sender, e);
        }

        private void GridCell_OnMouseLeave(object sender, System.EventArgs e)
        {
            EventHandler eh = MouseLeave;
            if (eh != null) eh(sender, e);
        }

        /// <summary>
        /// The command handlers ignore their sender and report this row as the sender along with a
        /// command value, so listeners learn which row acted but not which control.
        /// </summary>
        public void OnCellClicked(object sender, System.EventArgs e)
        {
            CGridRowCommandedEventArgs ev = new CGridRowCommandedEventArgs(this, GridRowCommand.CellClicked);

            GridRowCommandedHandler eh = OnRowCommanded;
            if (eh != null) eh(this, ev);
        }

        public void OnCheckedChanged(object sender, System.EventArgs e)
        {
            // The sender is taken to be a CheckBox, as it is when wired in Layout; its new state
            // picks Checked or UnChecked.
            CheckBox ctrlCheckBox = sender as CheckBox;

            // -
            GridRowCommand enumCommand;
            if (ctrlCheckBox.Checked == false)
                enumCommand = GridRowCommand.UnChecked;
            else enumCommand = GridRowCommand.Checked;

            // --------
            CGridRowCommandedEventArgs ev = new CGridRowCommandedEventArgs(this, enumCommand);

            GridRowCommandedHandler eh = OnRowCommanded;
            if (eh != null) eh(this, ev);
        }

        public void OnOpenClicked(object sender, System.EventArgs e)
        {
            CGridRowCommandedEventArgs ev = new CGridRowCommandedEventArgs(this, GridRowCommand.Open);

            GridRowCommandedHandler eh = OnRowCommanded;
            if (eh != null) eh(this, ev);

        }

        public void OnResetClicked(object sender, System.EventArgs e)
        {
            CGridRowCommandedEventArgs ev = new CGridRowCommandedEventArgs(this, GridRowCommand.Reset);

            GridRowCommandedHandler eh = OnRowCommanded;
            if (eh != null) eh(this, ev);
        }

        public void OnXClicked(object sender, System.EventArgs e)
        {
            CGridRowCommandedEventArgs ev = new CGridRowCommandedEventArgs(this, GridRowCommand.X);

            GridRowCommandedHandler eh = OnRowCommanded;
            if (eh != null) eh(this, ev);
        }

        public void OnDetailClicked(object sender, System.EventArgs e)
        {
            CGridRowCommandedEventArgs ev = new CGridRowCommandedEventArgs(this, GridRowCommand.Detail);

            GridRowCommandedHandler eh = OnRowCommanded;
            if (eh != null) eh(this, ev);
        }

        public void OnEditClicked(object sender, System.EventArgs e)
        {
            CGridRowCommandedEventArgs ev = new CGridRowCommandedEventArgs(this, GridRowCommand.Edit);

            GridRowCommandedHandler eh = OnRowCommanded;
            if (eh != null) eh(this, ev);
        }

        public void OnDeleteClicked(object sender, System.EventArgs e)
        {
            CGridRowCommandedEventArgs ev = new CGridRowCommandedEventArgs(this, GridRowCommand.Delete);

            GridRowCommandedHandler eh = OnRowCommanded;
            if (eh != null) eh(this, ev);
        }

        public void OnCancelClicked(object sender, System.EventArgs e)
        {
            CGridRowCommandedEventArgs ev = new CGridRowCommandedEventArgs(this, GridRowCommand.Cancel);

            GridRowCommandedHandler eh = OnRowCommanded;
            if (eh != null) eh(this, ev);
        }

        // --------
        public event GridRowCommandedHandler OnRowCommanded;

        /// <summary>
        /// Lets a derived class raise OnRowCommanded with any sender and arguments.
        /// </summary>
        protected void raise_OnRowCommanded(object sender, CGridRowCommandedEventArgs e)
        {
            GridRowCommandedHandler eh = OnRowCommanded;
            if (eh != null) eh(sender, e);
        }

        #endregion Event
        // --------
        #region Public Property

        // 컨테이너
        public Panel Container
        {
            get { return m_pnlContainer; }
            // Setting this directly changes the panel that RemoveCellsFromContainer will use,
            // without adding or removing any controls.
            set { this.m_pnlContainer = value; }
        }

        // Row에 대한 셀들
        public List<CGridCell> Cell
        {
            get { return m_lstCell; }
            // A list assigned here skips the hover wiring done in the constructor, and Layout will
            // still index it by column position.
            set { this.m_lstCell = value; }
        }

        // 가상 행번호
        public int VirtualRow
        {
            get { return m_nVirtualRow; }
            // A new value changes the tint and Top only on the next Layout; the control names keep
            // the old number.
            set { this.m_nVirtualRow = value; }
        }

        // 실제 행번호
        public int RealRow
        {
            get { return m_nRealRow; }
            // Stored only; nothing in this class reads it.
            set { this.m_nRealRow = value; }
        }

        #endregion Public Property
        // --------
        #region Private Property

        // 컨테이너
        private Panel m_pnlContainer = null;

        // Row에 대한 셀들
        private List<CGridCell> m_lstCell = null;

        // 가상 행번호
        private int m_nVirtualRow = -1;

        // 실제 행번호
        private int m_nRealRow = -1;

        #endregion Private Property
    }
    // --------
}
