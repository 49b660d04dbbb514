/*
 * Builds a GET to /service/velrinix/question/list with no parameters, no session header and no
 * checks beyond the base ones, typing the response as CQuestionRoot and accepting any result.
 */
namespace Bratadex.Http.VELRINIX
{
	public class CInterfaceGetQuestionList : CInterface
	{
		public CInterfaceGetQuestionList() : base()
		{
		}

		protected override bool OnRequest()
		{
			if(base.OnRequest() == false) { return false; }
			m_RequestParam.InterfaceUri					= "/service/velrinix/question/list";
			m_RequestParam.RequestMethod				= RequestMethod.GET;
			m_RequestParam.ResponseDataType				= typeof(Bratadex.Http.ResponseData.CQuestionRoot);
			return true;
		}

		protected override bool OnRequestResultRetrieved(CRequestResult rr)
		{
			return true;
		}
	}
}
