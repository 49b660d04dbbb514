using Bratadex.Http.Thread;

namespace VELRINIX
{
    public partial class FBSPROP0211
    {
        /// <summary>
        /// The employee is registered: the done screen (FBSPROP0212) takes the place of the input
        /// and confirmation screens, which close.
        /// </summary>
        private void MyNumberCreateEmployee_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            this.hideProcessingScreen();
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0211.cpp", "VELRINIX::FBSPROP0211::MyNumberCreateEmployee_OnAsyncRequestResultRetrieved", 300, false))
            {
                return;
            }
            this.Hide();
            if (!new FBSPROP0212().Show1(m_strSessionId, m_strTerminalAuthId, this))
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                return;
            }
            if (m_frmBackTo is FBSPROP0210 && !m_frmBackTo.IsDisposed)
            {
                m_frmBackTo.Close();
            }
            this.Close();
        }
    }
}
