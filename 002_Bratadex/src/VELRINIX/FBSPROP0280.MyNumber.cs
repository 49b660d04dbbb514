/*
 * Four result handlers, each first hiding the processing screen, then on success passing the
 * payload to a LoadFilePreview overload. Downloads pass raw bytes and previews pass parsed XML.
 * MEPCZ903 shows only when loading itself fails, because a failed request skips LoadFilePreview
 * through the short-circuit.
 */
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace VELRINIX
{
    public partial class FBSPROP0280
    {
        /// <summary>A file of the online storage, as bytes, is shown.</summary>
        private void DownloadFile_OnRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            // Hidden before the check, so the processing screen clears on success and failure
            // alike.
            hideProcessingScreen();
            // False as the last argument here, and on the other byte download, differs from the
            // two XML previews, which pass none.
            if (CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0280.cpp", "VELRINIX::FBSPROP0280::DownloadFile_OnRequestResultRetrieved", 700, false)
                && !LoadFilePreview(e.RequestResult.ByteData))
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        /// <summary>The preview of a file of the online storage is shown.</summary>
        private void PreviewDownload_OnRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            hideProcessingScreen();
            // The as cast yields null when the XML is of another type, and LoadFilePreview then
            // receives null.
            if (CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0280.cpp", "VELRINIX::FBSPROP0280::PreviewDownload_OnRequestResultRetrieved", 730)
                && !LoadFilePreview(e.RequestResult.XmlData as CPreviewDownloadRoot))
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        /// <summary>An ID document of a MyNumber record, as bytes, is shown.</summary>
        private void MyNumberDownload_OnRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            hideProcessingScreen();
            // Same flow as DownloadFile, but for a MyNumber record's ID document.
            if (CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0280.cpp", "VELRINIX::FBSPROP0280::MyNumberDownload_OnRequestResultRetrieved", 760, false)
                && !LoadFilePreview(e.RequestResult.ByteData))
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        /// <summary>The preview of an ID document of a MyNumber record is shown.</summary>
        private void MyNumberGetPreviewImage_OnRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            hideProcessingScreen();
            if (CMyNumberResultCheck.IsSuccess(e.RequestResult, "FBSPROP0280.cpp", "VELRINIX::FBSPROP0280::MyNumberGetPreviewImage_OnRequestResultRetrieved", 790)
                && !LoadFilePreview(e.RequestResult.XmlData as CMyNumberPreviewImageRoot))
            {
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
            }
        }
    }
}
