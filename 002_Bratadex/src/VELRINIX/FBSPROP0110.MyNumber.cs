using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    public unsafe partial class FBSPROP0110
    {
        /// <summary>
        /// The request and its targets: the request's own fields go to m_CollectionState, which
        /// loadResult shows with the targets of the chosen status.
        /// </summary>
        private void MyNumberGetRequest_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0110.cpp", "VELRINIX::FBSPROP0110::MyNumberGetRequest_OnAsyncRequestResultRetrieved", 580))
            {
                this.hideProcessingScreen();
                return;
            }
            this.xmlMyNumberRequest = e.RequestResult.XmlData as CMyNumberRequestRoot;
            CMyNumberRequestCopy.ToState(this.xmlMyNumberRequest, this.m_strRequestID, this.m_CollectionState);
            this.loadResult();
            this.dispScreen();
        }

        /// <summary>The screen this one returns to.</summary>
        public VELRINIXExForm BackTo
        {
            get { return m_frmBackTo; }
        }
    }

    /// <summary>A request's own fields, as the request screens keep them.</summary>
    internal static class CMyNumberRequestCopy
    {
        public static void ToState(CMyNumberRequestRoot xml, string strRequestID, Bratadex.Data.CMNCollectionState state)
        {
            state.RequestID = strRequestID;
            state.Title = xml.Title;
            state.Purpose = xml.Purpose;
            state.RequestStart = xml.RequestStart;
            state.RequestEnd = xml.RequestEnd;
            state.Comment = xml.Comment;
            state.CreateDate = xml.CreateDate;
            state.RequestStep = xml.RequestStep;
            state.Cancel = xml.Cancel;
            state.CancelPropriety = xml.CancelPropriety;
        }
    }
}
