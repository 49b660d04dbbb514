using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
	public partial class FBSPROP0270
	{
		/// <summary>
		/// The employee's name, department and mail address, and the request's title, are shown
		/// above the reason box.
		/// </summary>
		private void MyNumberGetEmployee_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0270.cpp", "VELRINIX::FBSPROP0270::MyNumberGetEmployee_OnAsyncRequestResultRetrieved", 500))
			{
				m_Employee = new Bratadex.Data.CEmployee(e.RequestResult.XmlData as CMyNumberEmployeeRoot);
				txtRequestTitle.Text = m_strRequestTitle;
				txtDepartment.Text = m_Employee.Department;
				txtFullName.Text = m_Employee.LastName + " " + m_Employee.FirstName;
				txtFullNameKana.Text = m_Employee.LastNameKana + " " + m_Employee.FirstNameKana;
				txtEmail.Text = m_Employee.Email;
				LayoutDisp(m_Employee.ControlType);
			}
			hideProcessingScreen();
		}

		/// <summary>
		/// The submission is sent back: the detail screen closes too and the request's progress
		/// list is read again.
		/// </summary>
		private void MyNumberEmployee_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			hideProcessingScreen();
			if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0270.cpp", "VELRINIX::FBSPROP0270::MyNumberEmployee_OnAsyncRequestResultRetrieved", 560, false))
			{
				return;
			}
			VELRINIXExForm backTo = m_frmBackTo;
			FBSPROP0060 frm0060 = backTo as FBSPROP0060;
			if (frm0060 != null && frm0060.BackTo != null && !frm0060.BackTo.IsDisposed)
			{
				backTo = frm0060.BackTo;
				frm0060.Close();
			}
			if (backTo != null && !backTo.IsDisposed)
			{
				backTo.setLocation(Location);
				backTo.Location = Location;
				backTo.Show();
				backTo.Activate();
				if (backTo is FBSPROP0110)
				{
					((FBSPROP0110)backTo).Request();
				}
			}
			Close();
		}
	}
}
