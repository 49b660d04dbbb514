using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
	public unsafe partial class FBSPROP0250
	{
		/// <summary>
		/// Every employee who may be a collection target fills the left list.
		/// </summary>
		private void MyNumberGetEmployeeSubjectList_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0250.cpp", "VELRINIX::FBSPROP0250::MyNumberGetEmployeeSubjectList_OnAsyncRequestResultRetrieved", 560))
			{
				hideProcessingScreen();
				return;
			}
			xmlMyNumberEmployeeSubjectList = e.RequestResult.XmlData as CMyNumberEmployeeSubjectListRoot;
			dispScreen();
		}
	}
}
