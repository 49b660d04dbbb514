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
			}
			if (null != bwDownload && bwDownload.IsBusy)
			{
				bwDownload.CancelAsync();
			}
		}
	}
}
