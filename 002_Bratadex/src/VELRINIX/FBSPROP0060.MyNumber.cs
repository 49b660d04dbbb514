using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
	public partial class FBSPROP0060
	{
		/// <summary>
		/// The employee's record (self, family, ID documents, remand note) fills the detail panel.
		/// </summary>
		private void MyNumberGetEmployee_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0060.cpp", "VELRINIX::FBSPROP0060::MyNumberGetEmployee_OnAsyncRequestResultRetrieved", 700))
			{
				m_Employee = new Bratadex.Data.CEmployee(e.RequestResult.XmlData as CMyNumberEmployeeRoot);
				if (!EmployeeInfo.SetEdit(m_Employee))
				{
					Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				}
			}
			hideProcessingScreen();
		}

		/// <summary>
		/// The submission is approved or refused: back to the screen this one came from, which
		/// reads its list again.
		/// </summary>
		private void MyNumberEmployee_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			hideProcessingScreen();
			if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0060.cpp", "VELRINIX::FBSPROP0060::MyNumberEmployee_OnAsyncRequestResultRetrieved", 760, false))
			{
				return;
			}
			btnBack_OnCommand(this, null);
		}

		/// <summary>
		/// A linked file or folder of the online storage: its details.
		/// </summary>
		private void EmployeeInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
		{
			new FBSPROP0300().Show1(m_strSessionId, m_strTerminalAuthId, e.FileId, e.FilePath);
		}
	}
}
