using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    public unsafe partial class FBSPROP0021
    {
        /// <summary>
        /// The permissions are set: the signed-in account's own data is read again, as its own
        /// permission may have changed with them.
        /// </summary>
        private void MyNumberAuthSetting_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0021.cpp", "VELRINIX::FBSPROP0021::MyNumberAuthSetting_OnAsyncRequestResultRetrieved", 420, false))
            {
                this.hideProcessingScreen();
                return;
            }
            this.GetUserInfo_Request();
        }

        /// <summary>
        /// Keeps the account's own MyNumber permission ('1' or '0', as the menu reads it) and goes
        /// on to the done screen.
        /// </summary>
        private void GetUserInfo_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0021.cpp", "VELRINIX::FBSPROP0021::GetUserInfo_OnAsyncRequestResultRetrieved", 460))
            {
                CUserInfo info = e.RequestResult.XmlData as CUserInfo;
                if (info != null && Bratadex.VELRINIX.CParam.m_p_cLoginData != null)
                {
                    Bratadex.VELRINIX.CParam.m_p_cLoginData->m_byCanMyNumberHandle = (byte)(info.MyNumberAuth == 1 ? '1' : '0');
                }
            }
            this.hideProcessingScreen();
            this.Hide();
            (new FBSPROP0022()).Show1(m_strSessionId, m_strTerminalAuthId, this);
        }
    }
}
