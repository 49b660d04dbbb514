using System;
using System.Text;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    public partial class FBSPROP0240
    {
        /// <summary>
        /// The items chosen for the last manual export are chosen again.
        /// </summary>
        private void MyNumberEmployeeCsvList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0240.cpp", "VELRINIX::FBSPROP0240::MyNumberEmployeeCsvList_OnAsyncRequestResultRetrieved", 560))
            {
                return;
            }
            CMyNumberEmployeeCsvListRoot xml = e.RequestResult.XmlData as CMyNumberEmployeeCsvListRoot;
            this.selSelector.SetSelectedDataId(xml.DataId);
        }

        /// <summary>
        /// The file is saved (or not): the download screen says which.
        /// </summary>
        private void MyNumberEmployeeCsvDownload_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            bool bSuccess = CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0240.cpp", "VELRINIX::FBSPROP0240::MyNumberEmployeeCsvDownload_OnAsyncRequestResultRetrieved", 600, false);
            this.m_bDownloading = false;
            this.changeDownloadingForm(bSuccess);
        }

        /// <summary>
        /// The service has prepared the export for the 達人 format: its request id is kept, the
        /// warnings (the first 20) are shown above the password, and the password is asked for.
        /// </summary>
        private void MyNumberEmployeeCsvDownloadTatsuzin_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            this.hideProcessingScreen();
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0240.cpp", "VELRINIX::FBSPROP0240::MyNumberEmployeeCsvDownloadTatsuzin_OnAsyncRequestResultRetrieved", 640))
            {
                return;
            }
            CMyNumberEmployeeCsvExportRoot xml = e.RequestResult.XmlData as CMyNumberEmployeeCsvExportRoot;
            this.m_strRequestId = xml.RequestId;
            StringBuilder sb = new StringBuilder();
            decimal nCount = 0;
            if (xml.Warnings != null && xml.Warnings.Warning != null)
            {
                nCount = xml.Warnings.Warning.Count;
                for (int i = 0; i < xml.Warnings.Warning.Count && i < 20; i++)
                {
                    sb.AppendLine(this.ComposeWarningMessage(xml.Warnings.Warning[i]));
                }
            }
            this.pwdPassword.SetWarning(sb.ToString(), nCount);
            this.cmbFormat_OnSelectedIndexChanged(this, EventArgs.Empty);
        }
    }
}
