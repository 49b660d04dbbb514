using System.Text;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
	public partial class FBSPROP0221
	{
		/// <summary>
		/// The rows are registered, or refused: with errors, the first 20 are listed and
		/// registering is barred; without, the done screen (FBSPROP0222) replaces the import
		/// screens.
		/// </summary>
		private void MyNumberEmployeeCsvImport_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			hideProcessingScreen();
			if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0221.cpp", "VELRINIX::FBSPROP0221::MyNumberEmployeeCsvImport_OnAsyncRequestResultRetrieved", 860))
			{
				return;
			}
			CMyNumberEmployeeCsvImportRoot xml = e.RequestResult.XmlData as CMyNumberEmployeeCsvImportRoot;
			if (xml != null && xml.Errors != null && xml.Errors.Error != null && 0 < xml.Errors.Error.Count)
			{
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < xml.Errors.Error.Count && i < 20; i++)
				{
					sb.AppendLine(ComposeImportErrorMessage(xml.Errors.Error[i]));
				}
				txtErrorList.Text = sb.ToString();
				ShowErrorList(true);
				return;
			}
			this.Hide();
			if (!new FBSPROP0222().Show1(m_strSessionId, m_strTerminalAuthId, m_nCsvLines, this))
			{
				Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				return;
			}
			if (m_frmBackTo is FBSPROP0220 && !m_frmBackTo.IsDisposed)
			{
				m_frmBackTo.Close();
			}
			this.Close();
		}
	}
}
