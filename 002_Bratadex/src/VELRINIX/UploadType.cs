namespace VELRINIX
{
	/// <summary>
	/// アップロード元コントロールの種類 (asyncUpload / openTagInputScreen の iToControl)
	/// 1: オンラインストレージツリー、2: セキュリティスペースツリー、3: ファイル一覧へのドロップ
	/// </summary>
	public enum UploadType
	{
		PASTE = 4,		// クリップボードからの貼り付け
	}
}
