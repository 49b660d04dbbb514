/*
 * Handles the result of the asynchronous request-list call: on success it keeps the returned list
 * and redraws the screen from it.
 */
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
	public unsafe partial class FBSPROP0100
	{
		/// <summary>
		/// One page of collection requests (newest first) fills the grid.
		/// </summary>
		private void MyNumberGetRequestList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			// On a failed result only the processing screen is hidden; the stored list and the
			// grid stay as they were.
			if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0100.cpp", "VELRINIX::FBSPROP0100::MyNumberGetRequestList_OnAsyncRequestResultRetrieved", 500))
			{
				hideProcessingScreen();
				return;
			}
			xmlMyNumberRequestList = e.RequestResult.XmlData as CMyNumberRequestListRoot;
			dispScreen();
		}
	}
}
