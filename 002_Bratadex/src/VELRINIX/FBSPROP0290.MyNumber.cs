using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    public partial class FBSPROP0290
    {
        /// <summary>
        /// A batch of pages of a file of the online storage: shown as thumbnails; the next batch is
        /// asked for while the service says there is one, then the page count is shown.
        /// </summary>
        public void PreviewDownload_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0290.cpp", "VELRINIX::FBSPROP0290::PreviewDownload_OnAsyncRequestResultRetrieved", 640))
            {
                return;
            }
            CPreviewDownloadRoot xml = e.RequestResult.XmlData as CPreviewDownloadRoot;
            if (!LoadFilePreview(xml))
            {
                return;
            }
            if (xml.NextPage != 0 && xml.Pages.Page.Count > 0)
            {
                PreviewDownload(this.m_PreviewDownload.Offset + xml.Pages.Page.Count);
            }
            else
            {
                DisplayPageCount(CountPage());
            }
        }

        /// <summary>
        /// A batch of pages of an ID document of a MyNumber record, as above.
        /// </summary>
        public void MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            if (!CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0290.cpp", "VELRINIX::FBSPROP0290::MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved", 680))
            {
                return;
            }
            CMyNumberPreviewImageRoot xml = e.RequestResult.XmlData as CMyNumberPreviewImageRoot;
            if (!LoadFilePreview(xml))
            {
                return;
            }
            if (xml.NextPage != 0 && xml.Pages.Page.Count > 0)
            {
                MyNumberPreviewDownload(this.m_MyNumberGetPreviewImage.Offset + xml.Pages.Page.Count);
            }
            else
            {
                DisplayPageCount(CountPage());
            }
        }
    }
}
