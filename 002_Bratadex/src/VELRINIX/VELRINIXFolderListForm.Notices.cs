/*
 * Before suspend, cancels running copy and move jobs and asks any busy upload or download worker
 * to cancel, also raising its matching pending flag.
 */
namespace VELRINIX
{
	public partial class VELRINIXFolderListForm
	{
		/// <summary>
		/// サスペンドの前: 動いているコピー・移動・アップロード・ダウンロードを取り消す
		/// </summary>
		public void NotifyToBeSuspended()
		{
			bwCancelCopy();
			bwCancelMove();
			if (null != bwUpload && bwUpload.IsBusy)
			{
				bwUpload.CancelAsync();
				// 送る前のファイルはこの印で送らない (CancelAsync だけでは子アップロード・ダウンロードの繰り返しは止まらない)
				m_bUploadCancellationPending = true;
			}
			if (null != bwDownload && bwDownload.IsBusy)
			{
				bwDownload.CancelAsync();
				m_bDownloadCancellationPending = true;
			}
		}
	}
}
