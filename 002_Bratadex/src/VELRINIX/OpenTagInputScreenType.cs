namespace VELRINIX
{
	/// <summary>
	/// タグ入力画面を開いた処理の種類 (openTagInputScreen の iToControl)
	/// 1～4 はアップロード元コントロール (UploadType)
	/// </summary>
	public enum OpenTagInputScreenType
	{
		TAG_SEARCHER = 5,	// 選択ファイルのタグ取得後のタグ編集
	}
}
