using System.Collections.Generic;
using Bratadex;
using Bratadex.Data;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
	public unsafe partial class FBSPROP0050
	{
		/// <summary>
		/// One page of employees: the rows keep the ticks made before (by employee and family id),
		/// the pager counts pages of m_nRowsPerPage rows, and "searched" export/collection opens
		/// once a search is in force.
		/// </summary>
		private void MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0050.cpp", "VELRINIX::FBSPROP0050::MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved", 700))
			{
				this.hideProcessingScreen();
				return;
			}
			CMyNumberEmployeeListRoot xml = e.RequestResult.XmlData as CMyNumberEmployeeListRoot;
			this.m_lstEmployee.Clear();
			int nTotal = 0;
			if (xml != null && xml.Employees != null)
			{
				nTotal = decimal.ToInt32(xml.Employees.Total);
				if (xml.Employees.Employee != null)
				{
					foreach (CMyNumberEmployee xmlEmployee in xml.Employees.Employee)
					{
						CEmployee employee = new CEmployee(xmlEmployee);
						employee.Checked = this.InitSelection(employee);
						this.m_lstEmployee.Add(employee);
					}
				}
			}
			int nLastPage = nTotal / this.m_nRowsPerPage;
			if (nTotal % this.m_nRowsPerPage != 0)
			{
				nLastPage++;
			}
			this.pgEmployee.LastPage = nLastPage < 1 ? 1 : nLastPage;
			this.pgEmployee.CurrPage = this.m_nPageOffset + 1;

			this.grdEmployee.GridCtrl.ComposeRows(this.m_lstEmployee.Count);
			this.grdEmployee.GridCtrl.Layout();
			// The check-all and check-none buttons (disabled in the designer) work once the
			// search has found rows, as the other list screens enable their buttons.
			this.btnCheckOnAll.Enabled = nTotal != 0;
			this.btnCheckOffAll.Enabled = nTotal != 0;

			this.mbSaveCsv.SetToolStripMenuEnabled(2, this.m_SearchQuery != null);
			this.mbOrderCollection.SetToolStripMenuEnabled(2, this.m_SearchQuery != null);
			this.mbSaveCsv.SetToolStripMenuEnabled(3, this.m_dicSelection.ContainsValue(true));
			this.mbOrderCollection.SetToolStripMenuEnabled(3, this.m_dicSelection.ContainsValue(true));
			this.hideProcessingScreen();
		}

		/// <summary>
		/// Every employee of the chosen target (all, the search, or the ticked ones): the CSV
		/// export (button 0) or a new collection request for them (button 1).
		/// </summary>
		private void MyNumberGetEmployeeList2_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			this.hideProcessingScreen();
			if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0050.cpp", "VELRINIX::FBSPROP0050::MyNumberGetEmployeeList2_OnAsyncRequestResultRetrieved", 760))
			{
				return;
			}
			CMyNumberEmployeeListRoot xml = e.RequestResult.XmlData as CMyNumberEmployeeListRoot;
			List<CEmployee> lstEmployee = new List<CEmployee>();
			if (xml != null && xml.Employees != null && xml.Employees.Employee != null)
			{
				foreach (CMyNumberEmployee xmlEmployee in xml.Employees.Employee)
				{
					CEmployee employee = new CEmployee(xmlEmployee);
					employee.Checked = this.GetSelection(employee);
					if (this.m_enumCommandTarget == CommandTarget.Checked && !this.GetSelection(employee))
					{
						continue;
					}
					lstEmployee.Add(employee);
				}
			}

			if (this.m_nCommandButton == 0)
			{
				using (FBSPROP0240 frmExport = new FBSPROP0240())
				{
					frmExport.ShowDialog1(this.m_strSessionId, this.m_strTerminalAuthId, this.m_enumCommandTarget, lstEmployee, this);
				}
			}
			else
			{
				// A collection goes to each employee once (the family rows are the employee's).
				List<CMNCollectionTarget> lstTarget = new List<CMNCollectionTarget>();
				List<string> lstEmployeeId = new List<string>();
				foreach (CEmployee employee in lstEmployee)
				{
					if (employee.ControlKind != 0 || lstEmployeeId.Contains(employee.EmployeeId))
					{
						continue;
					}
					lstEmployeeId.Add(employee.EmployeeId);
					CMNCollectionTarget target = new CMNCollectionTarget();
					target.EmployeeId = employee.EmployeeId;
					target.ControlType = employee.ControlType;
					target.ControlNumber = employee.ControlNumber;
					target.Department = employee.Department;
					target.Name = employee.LastName + " " + employee.FirstName;
					target.Email = employee.Email;
					target.Status = -1;
					lstTarget.Add(target);
				}
				this.Hide();
				if (!new FBSPROP0120().Show2(this.m_strSessionId, this.m_strTerminalAuthId, lstTarget, this))
				{
					Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
				}
			}
		}
	}
}
