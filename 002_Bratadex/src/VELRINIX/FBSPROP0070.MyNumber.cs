/*
 * Fills the MyNumber edit screen with the employee record that the server returns, and opens a
 * linked file or folder in FBSPROP0300. The record is built from the response and handed to
 * EmployeeInfo, and the Next button follows EmployeeInfo's check of the required fields.
 */
using Bratadex.Data;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    public partial class FBSPROP0070
    {
        /// <summary>
        /// The record fills the edit boxes; Next follows the required fields from then on.
        /// </summary>
        private void MyNumberGetEmployee_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0070.cpp", "VELRINIX::FBSPROP0070::MyNumberGetEmployee_OnAsyncRequestResultRetrieved", 400))
            {
                // The record is local to this method; nothing on this screen keeps it after
                // EmployeeInfo takes it.
                CEmployee Employee = new CEmployee(e.RequestResult.XmlData as CMyNumberEmployeeRoot);
                if (EmployeeInfo.SetEdit(Employee))
                {
                    // When SetEdit fails, Next keeps whatever state it had and MEPCZ903 is shown
                    // instead.
                    btnNext.Enabled = EmployeeInfo.ValidRequired();
                }
                else
                {
                    global::Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                }
            }
            // Runs after a success and after a failed result alike, so the processing screen comes
            // down in both cases.
            this.hideProcessingScreen();
        }

        private void EmployeeInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
        {
            new FBSPROP0300().Show1(m_strSessionId, m_strTerminalAuthId, e.FileId, e.FilePath);
        }
    }
}
