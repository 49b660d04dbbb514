namespace VELRINIX
{
	/// <summary>
	/// OEM差異化情報取得(Battery)
	/// </summary>
	public interface IGlobalOemDefData
	{
		/// <summary>
		/// サービス名取得
		/// </summary>
		/// <returns>サービス名</returns>
		string getServiceName();
		/// <summary>
		/// IPv4画面用URL取得
		/// </summary>
		/// <returns>IPv4画面用URL</returns>
		string getIPv4PageLink();
		/// <summary>
		/// IPv6画面用URL取得
		/// </summary>
		/// <returns>IPv6画面用URL</returns>
		string getIPv6PageLink();
		/// <summary>
		/// 集合住宅網(外部)用URL取得
		/// </summary>
		/// <returns>集合住宅網(外部)用URL</returns>
		string getAIONWPageLink();
		/// <summary>
		/// 集合住宅網(内部)用URL取得
		/// </summary>
		/// <returns>集合住宅網(内部)用URL</returns>
		string getAIOINPageLink();
		/// <summary>
		/// 西日本管理者用URL取得
		/// </summary>
		/// <returns>西日本管理者用URL</returns>
		string getWESTPageLink();
		/// <summary>
		/// 管理者IPv4画面用URL取得
		/// </summary>
		/// <returns>管理者IPv4画面用URL</returns>
		string getAdminIPv4PageLink();
		/// <summary>
		/// 管理者IPv6画面用URL取得
		/// </summary>
		/// <returns>管理者IPv6画面用URL</returns>
		string getAdminIPv6PageLink();
		/// <summary>
		/// OEM会社名取得
		/// </summary>
		/// <returns>OEM会社名</returns>
		string getDispOemName();
		/// <summary>
		/// ツール利用ガイド用URL取得
		/// </summary>
		string getToolGuidePageLink();
		/// <summary>
		/// サービス内容獲得できるページのURL取得
		/// </summary>
		string getServiceIntroPageLink();
		/// <summary>
		/// OEM登録法人コード取得
		/// </summary>
		/// <returns>OEM登録法人コード</returns>
		string getOemEnterPrizeCode();
		/// <summary>
		/// ダイアログタイトル文言
		/// </summary>
		string getDialogTitle();
		/// <summary>
		/// ログインフラグ
		/// </summary>
		int getLoginFlg();



	}
}
