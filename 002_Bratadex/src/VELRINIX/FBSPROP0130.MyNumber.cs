using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
	public unsafe partial class FBSPROP0130
	{
		/// <summary>
		/// The request to edit: its fields and its targets fill the screen.
		/// </summary>
		private void MyNumberGetRequest_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0130.cpp", "VELRINIX::FBSPROP0130::MyNumberGetRequest_OnAsyncRequestResultRetrieved", 730))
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
}
