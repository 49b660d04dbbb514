/*
 * Handles the employee-list reply: btnOpen0050 and btnOpen0090 are enabled only when the parsed
 * list reports a total above zero.
 */
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    public unsafe partial class FBSPROP0030
    {
        /// <summary>
        /// The employee list and the collection menu open only once an employee is registered.
        /// </summary>
        private void MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0030.cpp", "VELRINIX::FBSPROP0030::MyNumberGetEmployeeList_OnAsyncRequestResultRetrieved", 120))
            {
                CMyNumberEmployeeListRoot xml = e.RequestResult.XmlData as CMyNumberEmployeeListRoot;
                // A missing root or Employees element counts as none and disables both buttons.
                bool bAny = (xml != null && xml.Employees != null && 0 < xml.Employees.Total);
                this.btnOpen0050.Enabled = bAny;
                this.btnOpen0090.Enabled = bAny;
            }
            // Runs on a failed reply too, so the processing screen is hidden either way.
            this.hideProcessingScreen();
        }
    }
}
