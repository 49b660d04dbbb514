using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    public unsafe partial class FBSPROP0020
    {
        /// <summary>
        /// The list of accounts and their MyNumber permission: kept whole, then drawn from page 1.
        /// </summary>
        private void MyNumberAuthList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "prop0020d.cpp", "VELRINIX::FBSPROP0020::MyNumberAuthList_OnAsyncRequestResultRetrieved", 430))
            {
                this.hideProcessingScreen();
                return;
            }
            this.xmlMyNumberAuthList = e.RequestResult.XmlData as CMyNumberAuthListRoot;
            // The tick of every user starts at the permission the user holds now; FBSPROP0021 sends
            // only the users whose tick differs.
            int nTotal = decimal.ToInt32(this.xmlMyNumberAuthList.Users.Total);
            this.ariMyNumberCheckStatus = new int[nTotal];
            for (int i = 0; i < nTotal && i < this.xmlMyNumberAuthList.Users.User.Count; i++)
            {
                CMyNumberUser user = this.xmlMyNumberAuthList.Users.User[i];
                this.ariMyNumberCheckStatus[i] = (user != null && user.MyNumberAuth == 1) ? 1 : 0;
            }
            this.dispScreen();
        }
    }
}
