using Bratadex.Data;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
	public partial class FBSPROP0080
	{
		/// <summary>
		/// The record to delete is shown read-only; only then may it be deleted.
		/// </summary>
		private void MyNumberGetEmployee_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0080.cpp", "VELRINIX::FBSPROP0080::MyNumberGetEmployee_OnAsyncRequestResultRetrieved", 450))
			{
				m_Employee = new CEmployee(e.RequestResult.XmlData as CMyNumberEmployeeRoot);
				if (EmployeeInfo.SetEdit(m_Employee))
				{
					btnExecute.Enabled = true;
				}
				else
				{
					Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				}
			}
			this.hideProcessingScreen();
		}

		/// <summary>
		/// The employee is deleted: back to the employee list (past the detail screen, which shows
		/// a record that is gone), searched again.
		/// </summary>
		private void MyNumberDeleteEmployee_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			this.hideProcessingScreen();
			if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0080.cpp", "VELRINIX::FBSPROP0080::MyNumberDeleteEmployee_OnAsyncRequestResultRetrieved", 480, false))
			{
				btnExecute.Enabled = true;
				return;
			}
			FBSPROP0060 frm0060 = m_frmBackTo as FBSPROP0060;
			if (frm0060 != null)
			{
				m_frmBackTo = frm0060.BackTo;
				frm0060.Close();
			}
			btnBack_OnCommand(this, null);
		}

		private void EmployeeInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
		{
			new FBSPROP0300().Show1(m_strSessionId, m_strTerminalAuthId, e.FileId, e.FilePath);
		}
	}
}
