/*
 * Shows a paged list of employee records fetched asynchronously from a server request, lets the
 * user check rows, and opens other forms for a chosen record. Show1 stores the session and
 * terminal ids in both request objects before the first Show, because Load then runs the first
 * Search. Search fills the paged request from the current query and starts it. The grid's layout
 * events draw rows from m_lstEmployee. Check marks are kept in m_dicSelection so they persist
 * across pages. The menu buttons record which button and target were chosen, then GetEmployeeList2
 * sends the second request with Offset and Limit both zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Data;
using Bratadex.EventArgs;
using Bratadex.VELRINIX;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
	public unsafe partial class FBSPROP0050 : VELRINIXExForm
	{
		/// <summary>
		/// Returns false and shows nothing when the session id is null or empty. Otherwise it
		/// copies the global connection, client and login settings and passes the ids to both
		/// request objects. These steps must happen before Show, since the first Show raises Load
		/// and Form_Load calls Search with these values.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
		{
			bool result;
			if (string.IsNullOrEmpty(strSessionId))
			{
				result = false;
			}
			else
			{
				// Menu item 3 on both buttons is enabled again only by the Check row command, once
				// any selection is true.
				this.mbSaveCsv.SetToolStripMenuEnabled(2, false);
				this.mbSaveCsv.SetToolStripMenuEnabled(3, false);
				this.mbOrderCollection.SetToolStripMenuEnabled(2, false);
				this.mbOrderCollection.SetToolStripMenuEnabled(3, false);
				// A null argument leaves any previously assigned back-to form in place.
				if (frmBackTo != null)
				{
					this.m_frmBackTo = frmBackTo;
				}
				this.m_strSessionId = strSessionId;
				this.m_strTerminalAuthId = strTerminalAuthId;
				this.setConnectSettings(CParam.m_p_cConnectSettings);
				this.setClientData(CParam.m_p_cClientData);
				this.setLoginData(CParam.m_p_cLoginData);
                this.m_MyNumberGetEmployeeList.SessionId = this.m_strSessionId;
                this.m_MyNumberGetEmployeeList.TerminalAuthId = this.m_strTerminalAuthId;
                this.m_MyNumberGetEmployeeList2.SessionId = this.m_strSessionId;
                this.m_MyNumberGetEmployeeList2.TerminalAuthId = this.m_strTerminalAuthId;
                // The IsDisposed test keeps the form from reading the Location of a form that has
                // already been disposed.
                if (frmBackTo != null && !frmBackTo.IsDisposed)
                {
                    var point = frmBackTo.Location;
                    this.Location = point;
                    var location = this.Location;
                    setLocation(location);
                }
                Show();
                Activate();
                result = true;
			}
			return result;
		}

		/// <summary>
		/// Always returns true; the data arrives later in
		/// MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved. The offset is the zero-based page
		/// index times 1000, which matches the Limit of m_nRowsPerPage (1000) set in the
		/// constructor. For example, page 3 in the pager gives m_nPageOffset 2 and Offset 2000.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Search([MarshalAs(UnmanagedType.U1)] bool bInitSelection)
		{
			this.dispProcessingScreen("取得中", true);
			// New searches, form load and ReturnDisp pass true. Page changes pass false so that
			// checks made on other pages are kept.
			if (bInitSelection)
			{
				this.m_dicSelection.Clear();
			}
			this.m_MyNumberGetEmployeeList.Offset = this.m_nPageOffset * 1000;
			Bratadex.Query.CEmployee query = m_SearchQuery;
			if (query != null)
			{
				this.m_MyNumberGetEmployeeList.ControlType = query.ControlType;
				this.m_MyNumberGetEmployeeList.ControlNumber = this.m_SearchQuery.ControlNumber;
				this.m_MyNumberGetEmployeeList.Department = this.m_SearchQuery.Department;
				this.m_MyNumberGetEmployeeList.LastName = this.m_SearchQuery.LastName;
				this.m_MyNumberGetEmployeeList.FirstName = this.m_SearchQuery.FirstName;
				this.m_MyNumberGetEmployeeList.LastNameKana = this.m_SearchQuery.LastNameKana;
				this.m_MyNumberGetEmployeeList.FirstNameKana = this.m_SearchQuery.FirstNameKana;
				this.m_MyNumberGetEmployeeList.Address = this.m_SearchQuery.Address;
				this.m_MyNumberGetEmployeeList.MyNumberStatus = this.m_SearchQuery.MyNumberStatus;
				this.m_MyNumberGetEmployeeList.MyNumberFileStatus = this.m_SearchQuery.MyNumberFile;
				this.m_MyNumberGetEmployeeList.IdentityFileStatus = this.m_SearchQuery.IdentityFile;
				this.m_MyNumberGetEmployeeList.FromDate = this.m_SearchQuery.MyNumberDateFrom;
				this.m_MyNumberGetEmployeeList.ToDate = this.m_SearchQuery.MyNumberDateTo;
			}
			else
			{
				// With no query, every filter gets the same -1 or null value, so the request is
				// the same as the one sent after ReturnDisp.
				this.m_MyNumberGetEmployeeList.ControlType = -1;
				this.m_MyNumberGetEmployeeList.ControlNumber = null;
				this.m_MyNumberGetEmployeeList.Department = null;
				this.m_MyNumberGetEmployeeList.LastName = null;
				this.m_MyNumberGetEmployeeList.FirstName = null;
				this.m_MyNumberGetEmployeeList.LastNameKana = null;
				this.m_MyNumberGetEmployeeList.FirstNameKana = null;
				this.m_MyNumberGetEmployeeList.Address = null;
				this.m_MyNumberGetEmployeeList.MyNumberStatus = -1;
				this.m_MyNumberGetEmployeeList.MyNumberFileStatus = -1;
				this.m_MyNumberGetEmployeeList.IdentityFileStatus = -1;
				this.m_MyNumberGetEmployeeList.FromDate = null;
				this.m_MyNumberGetEmployeeList.ToDate = null;
			}
            // Both disable flags are set to 1 on every request, whether or not a query exists.
            this.m_MyNumberGetEmployeeList.MyNumberDisable = 1;
            this.m_MyNumberGetEmployeeList.FamilyMyNumberDisable = 1;
            this.m_MyNumberGetEmployeeList.AsyncRequest();
			return true;
		}

		/// <summary>
		/// Redisplays the form with no query on the first page. It resets the search box keys and
		/// clears all selections through Search(true) before showing the form again.
		/// </summary>
		public void ReturnDisp()
		{
			this.m_nPageOffset = 0;
			this.m_SearchQuery = null;
			this.sbxEmployee.SearchKeyInit();
			this.Search(true);
			this.Show();
			this.Activate();
		}

		/// <summary>
		/// Returns false and sends nothing while the previous second request is still busy, so
		/// repeated menu commands do not overlap. The query is used only when the command target is
		/// Searched and a query exists. For any other target, the filters are reset to -1 or null.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool GetEmployeeList2()
		{
			bool result;
			if (this.m_MyNumberGetEmployeeList2.IsAsyncBusy())
			{
				result = false;
			}
			else
			{
				this.dispProcessingScreen("取得中", true);
				// Unlike the paged request, Offset and Limit are both fixed at zero on each call.
				this.m_MyNumberGetEmployeeList2.Offset = 0;
				this.m_MyNumberGetEmployeeList2.Limit = 0;
				Bratadex.Query.CEmployee query = m_SearchQuery;
				if (this.m_enumCommandTarget == CommandTarget.Searched && query != null)
				{
					this.m_MyNumberGetEmployeeList2.ControlType = query.ControlType;
					this.m_MyNumberGetEmployeeList2.ControlNumber = this.m_SearchQuery.ControlNumber;
					this.m_MyNumberGetEmployeeList2.Department = this.m_SearchQuery.Department;
					this.m_MyNumberGetEmployeeList2.LastName = this.m_SearchQuery.LastName;
					this.m_MyNumberGetEmployeeList2.FirstName = this.m_SearchQuery.FirstName;
					this.m_MyNumberGetEmployeeList2.LastNameKana = this.m_SearchQuery.LastNameKana;
					this.m_MyNumberGetEmployeeList2.FirstNameKana = this.m_SearchQuery.FirstNameKana;
					this.m_MyNumberGetEmployeeList2.Address = this.m_SearchQuery.Address;
					this.m_MyNumberGetEmployeeList2.MyNumberStatus = this.m_SearchQuery.MyNumberStatus;
					this.m_MyNumberGetEmployeeList2.MyNumberFileStatus = this.m_SearchQuery.MyNumberFile;
					this.m_MyNumberGetEmployeeList2.IdentityFileStatus = this.m_SearchQuery.IdentityFile;
					this.m_MyNumberGetEmployeeList2.FromDate = this.m_SearchQuery.MyNumberDateFrom;
					this.m_MyNumberGetEmployeeList2.ToDate = this.m_SearchQuery.MyNumberDateTo;
				}
				else
				{
					this.m_MyNumberGetEmployeeList2.ControlType = -1;
					this.m_MyNumberGetEmployeeList2.ControlNumber = null;
					this.m_MyNumberGetEmployeeList2.Department = null;
					this.m_MyNumberGetEmployeeList2.LastName = null;
					this.m_MyNumberGetEmployeeList2.FirstName = null;
					this.m_MyNumberGetEmployeeList2.LastNameKana = null;
					this.m_MyNumberGetEmployeeList2.FirstNameKana = null;
					this.m_MyNumberGetEmployeeList2.Address = null;
					this.m_MyNumberGetEmployeeList2.MyNumberStatus = -1;
					this.m_MyNumberGetEmployeeList2.MyNumberFileStatus = -1;
					this.m_MyNumberGetEmployeeList2.IdentityFileStatus = -1;
					this.m_MyNumberGetEmployeeList2.FromDate = null;
					this.m_MyNumberGetEmployeeList2.ToDate = null;
				}
                this.m_MyNumberGetEmployeeList2.MyNumberDisable = 1;
                this.m_MyNumberGetEmployeeList2.FamilyMyNumberDisable = 1;
				result = this.m_MyNumberGetEmployeeList2.AsyncRequest();
			}
			return result;
		}

		/// <summary>
		/// Returns the stored check for the record, adding it with false first if absent. The key
		/// is EmployeeId concatenated with FamilyId, the same key used by GetSelection and
		/// SetSelection.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool InitSelection(CEmployee employee)
		{
			if (!this.m_dicSelection.ContainsKey(employee.EmployeeId + employee.FamilyId))
			{
				this.m_dicSelection.Add(employee.EmployeeId + employee.FamilyId, false);
			}
			return this.m_dicSelection[employee.EmployeeId + employee.FamilyId];
		}

		/// <summary>
		/// A read-only lookup that returns false for unknown records without adding them.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool GetSelection(CEmployee employee)
		{
			bool result;
			if (this.m_dicSelection.ContainsKey(employee.EmployeeId + employee.FamilyId))
			{
				result = this.m_dicSelection[employee.EmployeeId + employee.FamilyId];
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Inserts the key or overwrites it, so calling it twice with the same record keeps a
		/// single entry.
		/// </summary>
		private void SetSelection(CEmployee employee, [MarshalAs(UnmanagedType.U1)] bool bChecked)
		{
			if (this.m_dicSelection.ContainsKey(employee.EmployeeId + employee.FamilyId))
			{
				this.m_dicSelection[employee.EmployeeId + employee.FamilyId] = bChecked;
			}
			else
			{
				this.m_dicSelection.Add(employee.EmployeeId + employee.FamilyId, bChecked);
			}
		}

		/// <summary>
		/// Waits for the first request to complete before Load returns, unlike later searches,
		/// which return at once.
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			this.Search(true);
			this.m_MyNumberGetEmployeeList.WaitForAsyncCompleted();
		}

		/// <summary>
		/// A new query starts from page zero, clears all checks, and is kept for later page changes
		/// and for Searched-target commands.
		/// </summary>
		private void sbxEmployee_OnSearch(object sender, CSearchEmployeeEventArgs e)
		{
			this.m_nPageOffset = 0;
			this.m_SearchQuery = e.Query;
			this.Search(true);
		}

		/// <summary>
		/// Error 109 passes its Param as the only message argument. Error 110 passes the two fixed
		/// date labels, end date first and then start date. Any other code is only written to the
		/// debug output.
		/// </summary>
		private void sbxEmployee_OnVELRINIXError(object sender, CFBSErrorEventArgs e)
		{
			Debug.WriteLine(string.Format("ErrorCode = {0}, Param = {1}", e.ErrorCode, e.Param));
			var lst = new List<string>();
			switch (e.ErrorCode)
			{
			case 109:
				lst.Add(e.Param);
				Module1.ShowMessage(VELRINIXMessageCode.MEPCP109, lst);
				break;
			case 110:
				lst.Add("終了日");
				lst.Add("開始日");
				Module1.ShowMessage(VELRINIXMessageCode.MEPCP110, lst);
				break;
			}
		}

		/// <summary>
		/// Moves the button row and grid down below the expanded search box. The grid's bottom
		/// stays at 549 (305 + 244), the same as in the designer layout.
		/// </summary>
		private void sbxEmployee_OnBoxExpand(object sender, EventArgs e)
		{
			this.btnOpen0040.Top = 275;
			this.btnCheckOnAll.Top = 275;
			this.btnCheckOffAll.Top = 275;
			this.grdEmployee.Top = 305;
			this.grdEmployee.Height = 244;
		}

		/// <summary>
		/// Moves the buttons and grid up and makes the grid taller. The bottom is still 549 (110 +
		/// 439). After resizing, if the scroll position is at or past the last position the grid
		/// reports, it is set to that last position.
		/// </summary>
		private void sbxEmployee_OnBoxCollapse(object sender, EventArgs e)
		{
			this.btnOpen0040.Top = 80;
			this.btnCheckOnAll.Top = 80;
			this.btnCheckOffAll.Top = 80;
			this.grdEmployee.Top = 110;
			this.grdEmployee.Height = 439;
			int vscrollPosition = this.grdEmployee.GridCtrl.GetVScrollPosition();
			int vscrollLastPosition = this.grdEmployee.GridCtrl.GetVScrollLastPosition();
			if (vscrollPosition >= vscrollLastPosition)
			{
				this.grdEmployee.GridCtrl.SetVScrollPosition(vscrollLastPosition);
			}
		}

		/// <summary>
		/// Records button 0 and the chosen target before sending the request, so both describe this
		/// command when its result arrives.
		/// </summary>
		private void mbSaveCsv_OnCommand(object sender, CMenuButtonCommandEventArgs e)
		{
			this.m_nCommandButton = 0;
			this.m_enumCommandTarget = e.CommandTarget;
			this.GetEmployeeList2();
		}

		/// <summary>
		/// The same as the CSV command, but records button 1.
		/// </summary>
		private void mbOrderCollection_OnCommand(object sender, CMenuButtonCommandEventArgs e)
		{
			this.m_nCommandButton = 1;
			this.m_enumCommandTarget = e.CommandTarget;
			this.GetEmployeeList2();
		}

		private void pgEmployee_OnCurrPageGotFocus(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The pager counts from 1 while m_nPageOffset counts from 0. Page 2 gives offset index 1
		/// and request Offset 1000. Search(false) keeps the existing checks.
		/// </summary>
		private void pgEmployee_OnCurrPageChanged(object sender, CPageChangedEventArgs e)
		{
			this.m_nPageOffset = e.NewCurrPage - 1;
			this.Search(false);
		}

		/// <summary>
		/// Hides this form and passes itself as the back-to form of the next one.
		/// </summary>
		private void btnOpen0030_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			this.Hide();
			new FBSPROP0030().Show1(this.m_strSessionId, this.m_strTerminalAuthId, this);
		}

		private void btnOpen0040_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			this.Hide();
			new FBSPROP0040().Show1(this.m_strSessionId, this.m_strTerminalAuthId, this);
		}

		/// <summary>
		/// Marks only the records of the current page, in both the data objects and the selection
		/// dictionary. The second loop then sets the check box of every grid row that exists.
		/// Entries for other pages are left as they are.
		/// </summary>
		private void btnCheckOnAll_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			int count = this.m_lstEmployee.Count;
			for (int i = 0; i < count; i++)
			{
				CEmployee employee = this.m_lstEmployee[i];
				employee.Checked = true;
				this.SetSelection(employee, true);
			}
			int rowCount = this.grdEmployee.GridCtrl.LGrid.Rows.Count;
			for (int j = 0; j < rowCount; j++)
			{
				((CGridCellCheckBox)this.grdEmployee.GridCtrl.LGrid.Rows[j].Cell[0].Ctrl).CheckBox.Checked = true;
				((CGridCellCheckBox)this.grdEmployee.GridCtrl.LGrid.Rows[j].Cell[0].Ctrl).CheckBox.Focus();
			}
		}

		/// <summary>
		/// The opposite of check-all: it clears the current page's records and the check boxes of
		/// the existing grid rows.
		/// </summary>
		private void btnCheckOffAll_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			int count = this.m_lstEmployee.Count;
			for (int i = 0; i < count; i++)
			{
				CEmployee employee = this.m_lstEmployee[i];
				employee.Checked = false;
				this.SetSelection(employee, false);
			}
			int rowCount = this.grdEmployee.GridCtrl.LGrid.Rows.Count;
			for (int j = 0; j < rowCount; j++)
			{
				((CGridCellCheckBox)this.grdEmployee.GridCtrl.LGrid.Rows[j].Cell[0].Ctrl).CheckBox.Checked = false;
				((CGridCellCheckBox)this.grdEmployee.GridCtrl.LGrid.Rows[j].Cell[0].Ctrl).CheckBox.Focus();
			}
		}

        /// <summary>
        /// Copies the record's Checked flag into the check box whenever a row is laid out, so the
        /// check boxes follow the data after scrolling or paging. A RealRow outside m_lstEmployee
        /// is ignored.
        /// </summary>
        private void grdEmployee_OnGridRowCheckLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            var gridRow = e.RowLayouted;
            var realRow = gridRow.RealRow;
            if (realRow >= 0 && realRow < m_lstEmployee.Count)
            {
                var employee = m_lstEmployee[realRow];

                var cell = (CGridCellCheckBox)gridRow.Cell[0].Ctrl;
                cell.CheckBox.Checked = employee.Checked;
                cell.CheckBox.Focus();
            }
        }

        /// <summary>
        /// Fills columns 0 to 10 from the record at RealRow. ControlType 0 selects the first label,
        /// and any other value the second. ControlKind 0 shows the person's own name in column 3
        /// and "-" in column 4. Any other kind shows EmployeeLastName and EmployeeFirstName in
        /// column 3 and the person's name in column 4.
        /// </summary>
        private void grdEmployee_OnGridRowLayouted(object sender, CGridRowLayoutedEventArgs e)
        {
            var gridRow = e.RowLayouted;
            var realRow = gridRow.RealRow;
            if (realRow >= 0 && realRow < m_lstEmployee.Count)
            {
                var employee = m_lstEmployee[realRow];
                string controlType;
                if (employee.ControlType == 0) 
                {
                    controlType = "従業員";
                }
                else
                {
                    controlType = "個人事業主";
                }
                gridRow.Cell[0].Ctrl.Text = controlType;
                gridRow.Cell[1].Ctrl.Text = employee.Department;

                gridRow.Cell[2].Ctrl.Text = employee.ControlNumber;
                if (employee.ControlKind == 0)
                {
                    gridRow.Cell[3].Ctrl.Text = employee.LastName + " " + employee.FirstName;
                    gridRow.Cell[4].Ctrl.Text = "-";
                }
                else
                {
                    gridRow.Cell[3].Ctrl.Text = employee.EmployeeLastName + " " + employee.EmployeeFirstName;
                    gridRow.Cell[4].Ctrl.Text = employee.LastName + " " + employee.FirstName;
                }
                string myNumberStatus;
                // For each of the three status columns (5 to 7), the value 0 selects one label and
                // colour, and any nonzero value selects the other pair.
                if (employee.MyNumberStatus == 0)
                {
                    myNumberStatus = "未登録";
                }
                else
                {
                    myNumberStatus = "登録済み";
                }
                gridRow.Cell[5].Ctrl.Text = myNumberStatus;
                if (employee.MyNumberStatus == 0)
                {
                    var color = Color.FromArgb(14493823);
                    gridRow.Cell[5].Ctrl.ForeColor = color;
                }
                else
                {
                    var color2 = Color.FromArgb(5350356);
                    gridRow.Cell[5].Ctrl.ForeColor = color2;
                }

                string myNumberFileStatus;
                if (employee.MyNumberFileRegistered == 0)
                {
                    myNumberFileStatus = "未登録";
                }
                else
                {
                    myNumberFileStatus = "登録済み";
                }
                gridRow.Cell[6].Ctrl.Text = myNumberFileStatus;
                if (employee.MyNumberFileRegistered == 0)
                {
                    var color3 = Color.FromArgb(14493823);
                    gridRow.Cell[6].Ctrl.ForeColor = color3;
                }
                else
                {
                    var color4 = Color.FromArgb(5350356);
                    gridRow.Cell[6].Ctrl.ForeColor = color4;
                }
                string identityFileStatus;
                if (employee.IdentityFileRegistered == 0)
                {
                    identityFileStatus = "未登録";
                }
                else
                {
                    identityFileStatus = "登録済み";
                }
                gridRow.Cell[7].Ctrl.Text = identityFileStatus;
                if (employee.IdentityFileRegistered == 0)
                {
                    var color5 = Color.FromArgb(14493823);
                    gridRow.Cell[7].Ctrl.ForeColor = color5;
                }
                else
                {
                    var color6 = Color.FromArgb(5350356);
                    gridRow.Cell[7].Ctrl.ForeColor = color6;
                }

                gridRow.Cell[8].Ctrl.Text = employee.Address;
                gridRow.Cell[9].Ctrl.Text = employee.Email;

                gridRow.Cell[10].Ctrl.Text = employee.MyNumberDate;
            }
        }

		/// <summary>
		/// The detail, edit and delete buttons are shown only for ControlKind 0 and hidden for any
		/// other kind.
		/// </summary>
		private void grdEmployee_OnGridRowCommandLayouted(object sender, CGridRowLayoutedEventArgs e)
		{
			CGridRow rowLayouted = e.RowLayouted;
			int realRow = rowLayouted.RealRow;
			if (realRow >= 0 && realRow < this.m_lstEmployee.Count)
			{
				CEmployee employee = this.m_lstEmployee[realRow];
				CGridCellCommand4 cGridCellCommand = (CGridCellCommand4)rowLayouted.Cell[0].Ctrl;
				if (employee.ControlKind == 0)
				{
					cGridCellCommand.DetailButton.Visible = true;
					cGridCellCommand.EditButton.Visible = true;
					cGridCellCommand.DeleteButton.Visible = true;
				}
				else
				{
					cGridCellCommand.DetailButton.Visible = false;
					cGridCellCommand.EditButton.Visible = false;
					cGridCellCommand.DeleteButton.Visible = false;
				}
			}
		}

		/// <summary>
		/// Check and Uncheck update both the record and the selection dictionary. ContainsValue
		/// looks through the whole dictionary, so menu item 3 stays enabled while a row on any page
		/// is checked. Detail, Edit and Delete hide this form and open another with the record's
		/// EmployeeId. Message MEPCZ903 is shown when that form's Show1 returns false.
		/// </summary>
		private void grdEmployee_OnGridRowCommanded(object sender, CGridRowCommandedEventArgs e)
		{
			Debug.WriteLine(string.Format("{0} 行目でコマンド {1} が発行されました.", e.RowCommanded.RealRow, e.Command));
			int realRow = e.RowCommanded.RealRow;
			if (realRow < this.m_lstEmployee.Count)
			{
				CEmployee employee = this.m_lstEmployee[realRow];
				string employeeId = employee.EmployeeId;
                switch (e.Command)
                {
                case GridRowCommand.Check:
					employee.Checked = true;
					this.SetSelection(employee, true);
					if (this.m_dicSelection.ContainsValue(true))
					{
						this.mbSaveCsv.SetToolStripMenuEnabled(3, true);
						this.mbOrderCollection.SetToolStripMenuEnabled(3, true);
					}
					break;
				case GridRowCommand.Uncheck:
					employee.Checked = false;
					this.SetSelection(employee, false);
					if (!this.m_dicSelection.ContainsValue(true))
					{
						this.mbSaveCsv.SetToolStripMenuEnabled(3, false);
						this.mbOrderCollection.SetToolStripMenuEnabled(3, false);
					}
					break;
				case GridRowCommand.Detail:
					this.Hide();
					if (!new FBSPROP0060().Show1(this.m_strSessionId, this.m_strTerminalAuthId, employeeId, this))
					{
						Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
					}
					break;
				case GridRowCommand.Edit:
					this.Hide();
					if (!new FBSPROP0070().Show1(this.m_strSessionId, this.m_strTerminalAuthId, employeeId, this))
					{
						Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
					}
					break;
				case GridRowCommand.Delete:
					this.Hide();
					if (!new FBSPROP0080().Show1(this.m_strSessionId, this.m_strTerminalAuthId, employeeId, this))
					{
						Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
					}
					break;
				}
			}
		}

		/// <summary>
		/// The setter changes only this field. Only Show1 copies the id into the two request
		/// objects.
		/// </summary>
		public string SessionId
		{
			get
			{
				return this.m_strSessionId;
			}
			set
			{
				this.m_strSessionId = value;
			}
		}

		public string TerminalAuthId
		{
			get
			{
				return this.m_strTerminalAuthId;
			}
			set
			{
				this.m_strTerminalAuthId = value;
			}
		}

		/// <summary>
		/// Backed by the same field that Show1 sets when it is given a non-null form.
		/// </summary>
		public VELRINIXExForm BackTo
		{
			get
			{
				return this.m_frmBackTo;
			}
			set
			{
				this.m_frmBackTo = value;
			}
		}

		/// <summary>
		/// m_nRowsPerPage is assigned before the initializer reads it for Limit. The second request
		/// keeps its default Limit, and GetEmployeeList2 sets its Offset and Limit itself. If any
		/// step throws, the finally block disposes the base form before the exception leaves the
		/// constructor.
		/// </summary>
		public FBSPROP0050()
		{
			bool initialized = false;
			try
			{
                m_nPageOffset = 0;
                m_nRowsPerPage = 1000;
				this.InitializeComponent();
                this.m_MyNumberGetEmployeeList = new CInterfaceMyNumberGetEmployeeList
                {
                    Limit = m_nRowsPerPage
                };
                this.m_MyNumberGetEmployeeList2 = new CInterfaceMyNumberGetEmployeeList();
                this.m_dicSelection = new Dictionary<string, bool>();
                this.m_SearchQuery = null;
                this.m_lstEmployee = new List<CEmployee>();
                this.m_enumCommandTarget = CommandTarget.All;
                this.m_nCommandButton = 0;
                // Load is raised by the first Show, which is what triggers the first Search.
                Load += Form_Load;
                this.sbxEmployee.BoxCollapse += this.sbxEmployee_OnBoxCollapse;
                this.sbxEmployee.BoxExpand += this.sbxEmployee_OnBoxExpand;
                this.sbxEmployee.SearchEmployee += this.sbxEmployee_OnSearch;
                this.sbxEmployee.VELRINIXMessageCode += this.sbxEmployee_OnVELRINIXError;
                this.grdEmployee.GridRowCheckLayouted += this.grdEmployee_OnGridRowCheckLayouted;
                this.grdEmployee.GridRowLayouted += this.grdEmployee_OnGridRowLayouted;
                this.grdEmployee.GridRowCommandLayouted += this.grdEmployee_OnGridRowCommandLayouted;
                this.grdEmployee.GridRowCommanded += this.grdEmployee_OnGridRowCommanded;
                this.btnOpen0030.Command += this.btnOpen0030_OnCommand;
                this.btnOpen0040.Command += this.btnOpen0040_OnCommand;
                this.btnCheckOnAll.Command += this.btnCheckOnAll_OnCommand;
                this.btnCheckOffAll.Command += this.btnCheckOffAll_OnCommand;
                this.mbSaveCsv.Command += this.mbSaveCsv_OnCommand;
                this.mbOrderCollection.Command += this.mbOrderCollection_OnCommand;
                this.pgEmployee.CurrPageGotFocus += this.pgEmployee_OnCurrPageGotFocus;
                this.pgEmployee.CurrPageChanged += this.pgEmployee_OnCurrPageChanged;
                this.m_MyNumberGetEmployeeList.OnAsyncRequestResultRetrieved += this.MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved;
                this.m_MyNumberGetEmployeeList2.OnAsyncRequestResultRetrieved += this.MyNumberGetEmployeeList2_OnAsyncRequestResultRetrieved;
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Disposes the components container only when one exists.
		/// </summary>
		private void DisposeComponents()
		{
			var container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		/// <summary>
		/// The positions match the expanded search box: the buttons are at 275 and the grid at 305
		/// with height 244, the same values used in sbxEmployee_OnBoxExpand. Both check-all buttons
		/// start disabled. SuspendLayout and ResumeLayout(false) batch the layout changes while the
		/// controls are set up.
		/// </summary>
		private void InitializeComponent()
		{
            var componentResourceManager = new ComponentResourceManager(typeof(FBSPROP0050));
          this.lblTitle = new Label();
            btnOpen0040 = new FBSPROP0050_ImageButton();
            btnOpen0030 = new FBSPROP0050_ImageButton();
            btnCheckOnAll = new FBSPROP0050_ImageButton();
            btnCheckOffAll = new FBSPROP0050_ImageButton();
            mbSaveCsv = new FBSPROP0050_MenuButton();
            mbOrderCollection = new FBSPROP0050_MenuButton();
            sbxEmployee = new FBSPROP0050_SearchBox();
            grdEmployee = new FBSPROP0050_Grid();
            pgEmployee = new FBSPROP0050_Page();
			SuspendLayout();
			this.lblTitle.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);

            var point = new Point(20, 10);
            this.lblTitle.Location = point;
			this.lblTitle.Name = "lblTitle";

            var size = new Size(682, 21);
            this.lblTitle.Size = size;
			this.lblTitle.TabIndex = 142;
            this.lblTitle.Text = "マイナンバー 従業員・個人事業主管理";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOpen0040.BackColor = Color.Transparent;
			this.btnOpen0040.Image = (Image)componentResourceManager.GetObject("btnOpen0040.Image");
			this.btnOpen0040.ImageHover = (Image)componentResourceManager.GetObject("btnOpen0040.ImageHover");
			this.btnOpen0040.ImageNormal = (Image)componentResourceManager.GetObject("btnOpen0040.ImageNormal");

            var point2 = new Point(26, 275);
			btnOpen0040.Location = point2;
            var padding = new Padding(0);
			btnOpen0040.Margin = padding;
			this.btnOpen0040.Name = "btnOpen0040";

            var size2 = new Size(158, 30);
			btnOpen0040.Size = size2;
			this.btnOpen0040.TabIndex = 1;
            this.btnOpen0030.BackColor = Color.Transparent;
			this.btnOpen0030.Image = (Image)componentResourceManager.GetObject("btnOpen0030.Image");
			this.btnOpen0030.ImageHover = (Image)componentResourceManager.GetObject("btnOpen0030.ImageHover");
			this.btnOpen0030.ImageNormal = (Image)componentResourceManager.GetObject("btnOpen0030.ImageNormal");

            var point3 = new Point(739, 3);
			btnOpen0030.Location = point3;
            var padding2 = new Padding(0);
			btnOpen0030.Margin = padding2;
			this.btnOpen0030.Name = "btnOpen0030";

            var size3 = new Size(178, 30);
			btnOpen0030.Size = size3;
			this.btnOpen0030.TabIndex = 170;
            this.btnCheckOnAll.BackColor = Color.Transparent;
			this.btnCheckOnAll.Enabled = false;
			this.btnCheckOnAll.Image = (Image)componentResourceManager.GetObject("btnCheckOnAll.Image");
			this.btnCheckOnAll.ImageHover = (Image)componentResourceManager.GetObject("btnCheckOnAll.ImageHover");
			this.btnCheckOnAll.ImageNormal = (Image)componentResourceManager.GetObject("btnCheckOnAll.ImageNormal");

            var point4 = new Point(631, 275);
			btnCheckOnAll.Location = point4;
            var padding3 = new Padding(0);
			btnCheckOnAll.Margin = padding3;
			this.btnCheckOnAll.Name = "btnCheckOnAll";

            var size4 = new Size(138, 30);
			btnCheckOnAll.Size = size4;
			this.btnCheckOnAll.TabIndex = 2;
            this.btnCheckOffAll.BackColor = Color.Transparent;
			this.btnCheckOffAll.Enabled = false;
			this.btnCheckOffAll.Image = (Image)componentResourceManager.GetObject("btnCheckOffAll.Image");
			this.btnCheckOffAll.ImageHover = (Image)componentResourceManager.GetObject("btnCheckOffAll.ImageHover");
			this.btnCheckOffAll.ImageNormal = (Image)componentResourceManager.GetObject("btnCheckOffAll.ImageNormal");

            var point5 = new Point(782, 275);
			btnCheckOffAll.Location = point5;
            var padding4 = new Padding(0);
			btnCheckOffAll.Margin = padding4;
			this.btnCheckOffAll.Name = "btnCheckOffAll";

            var size5 = new Size(138, 30);
			btnCheckOffAll.Size = size5;
			this.btnCheckOffAll.TabIndex = 3;
            this.mbSaveCsv.Image = (Image)componentResourceManager.GetObject("mbSaveCsv.Image");
			this.mbSaveCsv.ImageHover = (Image)componentResourceManager.GetObject("mbSaveCsv.ImageHover");
			this.mbSaveCsv.ImageNormal = (Image)componentResourceManager.GetObject("mbSaveCsv.ImageNormal");

            var point6 = new Point(26, 550);
			mbSaveCsv.Location = point6;
			this.mbSaveCsv.Name = "mbSaveCsv";

            var size6 = new Size(161, 46);
			mbSaveCsv.Size = size6;
			this.mbSaveCsv.TabIndex = 6;
            this.mbOrderCollection.Image = (Image)componentResourceManager.GetObject("mbOrderCollection.Image");
			this.mbOrderCollection.ImageHover = (Image)componentResourceManager.GetObject("mbOrderCollection.ImageHover");
			this.mbOrderCollection.ImageNormal = (Image)componentResourceManager.GetObject("mbOrderCollection.ImageNormal");

            var point7 = new Point(207, 550);
			mbOrderCollection.Location = point7;
			this.mbOrderCollection.Name = "mbOrderCollection";

            var size7 = new Size(161, 46);
			mbOrderCollection.Size = size7;
			this.mbOrderCollection.TabIndex = 7;
            this.sbxEmployee.BackgroundImage = (Image)componentResourceManager.GetObject("sbxEmployee.BackgroundImage");

            var point8 = new Point(25, 36);
			sbxEmployee.Location = point8;
			this.sbxEmployee.Name = "sbxEmployee";

            var size8 = new Size(895, 235);
			sbxEmployee.Size = size8;
			this.sbxEmployee.TabIndex = 0;

            var point9 = new Point(25, 305);
			grdEmployee.Location = point9;
			this.grdEmployee.Name = "grdEmployee";

            var size9 = new Size(911, 244);
			grdEmployee.Size = size9;
			this.grdEmployee.TabIndex = 4;
            this.pgEmployee.CurrPage = 1;
            this.pgEmployee.LastPage = 1;

            var point10 = new Point(535, 550);
			pgEmployee.Location = point10;
			this.pgEmployee.Name = "pgEmployee";

            var size10 = new Size(383, 31);
			pgEmployee.Size = size10;
			this.pgEmployee.TabIndex = 5;

            var sizef = new SizeF(6f, 12f);
			AutoScaleDimensions = sizef;
			AutoScaleMode = AutoScaleMode.Font;

            var whiteSmoke = Color.WhiteSmoke;
			BackColor= whiteSmoke;

            var size11 = new Size(944, 602);
			ClientSize = size11;
            Controls.Add(pgEmployee);
            Controls.Add(grdEmployee);
            Controls.Add(sbxEmployee);
            Controls.Add(btnOpen0030);
            Controls.Add(btnCheckOffAll);
            Controls.Add(btnCheckOnAll);
            Controls.Add(btnOpen0040);
            Controls.Add(mbOrderCollection);
            Controls.Add(mbSaveCsv);
            Controls.Add(lblTitle);
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			Name = "FBSPROP0050";
			ShowIcon = true;
            Text = "自動バックアップ　専用ツール";
			ResumeLayout(false);
		}

		/// <summary>
		/// When disposing is true, the components are disposed first and base.Dispose(true) runs in
		/// a finally block, so the base form is disposed even if that step throws. When disposing
		/// is false, the call goes straight to the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
                    base.Dispose(true);
				}
			}
			else
			{
                base.Dispose(false);
			}
		}

		private Label lblTitle;

		private FBSPROP0050_ImageButton btnOpen0030;

		private FBSPROP0050_ImageButton btnOpen0040;

		private FBSPROP0050_ImageButton btnCheckOnAll;

		private FBSPROP0050_ImageButton btnCheckOffAll;

		private FBSPROP0050_MenuButton mbSaveCsv;

		private FBSPROP0050_MenuButton mbOrderCollection;

		private FBSPROP0050_SearchBox sbxEmployee;

		private FBSPROP0050_Grid grdEmployee;

		private FBSPROP0050_Page pgEmployee;

		private string m_strSessionId;

		private string m_strTerminalAuthId;

		/// <summary>
		/// A null value means no filter. It is read by both Search and GetEmployeeList2.
		/// </summary>
		private Bratadex.Query.CEmployee m_SearchQuery;

		/// <summary>
		/// A zero-based page index. Search multiplies it by 1000 to get the request offset.
		/// </summary>
		private int m_nPageOffset;

		private int m_nRowsPerPage;

		/// <summary>
		/// The records of the current page only, indexed by a grid row's RealRow in the layout and
		/// command handlers.
		/// </summary>
		private List<CEmployee> m_lstEmployee;

		/// <summary>
		/// Maps EmployeeId plus FamilyId to a check flag. It is cleared only by Search(true), so
		/// checks persist across page changes.
		/// </summary>
		private Dictionary<string, bool> m_dicSelection;

		/// <summary>
		/// Set by the last menu command. GetEmployeeList2 uses the query only when this is
		/// Searched.
		/// </summary>
		private CommandTarget m_enumCommandTarget;

		/// <summary>
		/// 0 after the CSV button and 1 after the order collection button.
		/// </summary>
		private int m_nCommandButton;

		/// <summary>
		/// The paged request used by Search, with Limit set to m_nRowsPerPage.
		/// </summary>
		private CInterfaceMyNumberGetEmployeeList m_MyNumberGetEmployeeList;

		/// <summary>
		/// The request used by GetEmployeeList2, with Offset and Limit set to zero on each call.
		/// </summary>
		private CInterfaceMyNumberGetEmployeeList m_MyNumberGetEmployeeList2;

		private VELRINIXExForm m_frm0120;

		private VELRINIXExForm m_frmBackTo;

		private Container components;
	}
}
