using Bratadex.Http.Thread;

namespace VELRINIX
{
    public unsafe partial class FBSPROP0010
    {
        /// <summary>
        /// The list of accounts and their MyNumber permission: kept whole, then drawn from page 1.
        /// </summary>
        private void MyNumberAuthList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0010.cpp", "VELRINIX::FBSPROP0010::MyNumberAuthList_OnAsyncRequestResultRetrieved", 300))
            {
                this.hideProcessingScreen();
                return;
            }
            this.m_xmlMyNumberAuthList = e.RequestResult.XmlData as Bratadex.Http.ResponseData.CMyNumberAuthListRoot;
            this.dispScreen();
        }
    }
}
