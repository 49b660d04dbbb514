/// <summary>
/// OEM差異化情報用クラス(Battery)
/// </summary>
class GlobalOemDefData : VELRINIX.IGlobalOemDefData
{
	/// <summary>
	/// OEM毎に切り替わるサービス名
	/// </summary>
	private string m_oServiceName;
	/// <summary>
	/// IPv4ログイン画面リンク
	/// </summary>
	private string m_oIPv4PageLink;
	/// <summary>
	/// IPv6ログイン画面リンク
	/// </summary>
	private string m_oIPv6PageLink;
	/// <summary>
	/// 管理者AIO-NWログイン画面リンク(Battery)
	/// </summary>
	private string m_oAIONWPageLink;
	/// <summary>
	/// 管理者AIO-INログイン画面リンク(Battery)
	/// </summary>
	private string m_oAIOINPageLink;
	/// <summary>
	/// 管理者WEST環境ログイン画面リンク(Battery)
	/// </summary>
	private string m_oWESTPageLink;
	/// <summary>
	/// 管理者IPv4ログイン画面リンク
	/// </summary>
	private string m_oAdminIPv4PageLink;
	/// <summary>
	/// 管理者IPv6ログイン画面リンク
	/// </summary>
	private string m_oAdminIPv6PageLink;
	/// <summary>
	/// OEM毎に切り替わる表示会社名
	/// </summary>
	private string m_oDispOemName;
	/// <summary>
	/// OEM毎に切り替わるガイド画面リンク
	/// </summary>
	private string m_oToolGuidePageLink;
	/// <summary>
	/// OEM毎に切り替わるサービス内容獲得できるページ
	/// </summary>
	private string m_oServiceIntroPageLink;
	/// <summary>
	/// OEM毎に切り替わる契約法人コード
	/// </summary>
	private string m_oOemEnterPrizeCode;
	/// <summary>
	/// ログインフラグ
	/// </summary>
	private int m_iLoginFlg;

	/// <summary>
	/// OEM差異化情報用オブジェクト
	/// </summary>
	private static GlobalOemDefData m_oOemData;


	/// <summary>
	/// コンストラクタ
	/// </summary>
	private GlobalOemDefData()
	{
		// サービス名
		m_oServiceName = "";
		// ログイン画面URL(IPv4)
		m_oIPv4PageLink = "https://www.storage-v4.example/id_pw_reminder.php";
		// ログイン画面URL(IPv6)
		m_oIPv6PageLink = "https://www.storage-v6.example/id_pw_reminder.php";
		// ログイン画面URL(AIO-NW)(Battery)
		m_oAIONWPageLink = "https://www.storage-aio.example/id_pw_reminder.php";
		// ログイン画面URL(AIO-IN)(Battery)
		m_oAIOINPageLink = "https://www.storage-v4.example/id_pw_reminder.php";
		// ログイン画面URL(WEST)(Battery)
		m_oWESTPageLink = "https://www.storage-west.example/id_pw_reminder.php";
		// 管理者ログイン画面URL(IPv4)
		m_oAdminIPv4PageLink = "";
		// 管理者ログイン画面URL(IPv6)
		m_oAdminIPv6PageLink = "";
		// 表示会社名を切り替える
		m_oDispOemName = "";
		// ガイド画面リンク
		m_oToolGuidePageLink = "";
		// サービス内容獲得できるページのURL
		m_oServiceIntroPageLink = "";
		// 契約法人コード
		m_oOemEnterPrizeCode = "";
		//ログインフラグ
		m_iLoginFlg = 0;
	}


	/// <summary>
	/// OEM差異化情報用オブジェクト生成
	/// </summary>
	/// <returns>OEM差異化情報用オブジェクト</returns>
	public static GlobalOemDefData getInst()
	{
		// Lazy creation without locking; two threads calling this at the same time for the first
		// time could each construct an instance, and one would be lost.
		if( m_oOemData == null ) m_oOemData = new GlobalOemDefData();

		// Every caller receives the same shared instance, so values are fixed for the process
		// lifetime; no setters exist here.
		return m_oOemData;
	}

	/// <summary>
	/// OEMサービス名切替
	/// </summary>
	/// <returns>サービス名</returns>
	public string getServiceName()
	{
		return m_oServiceName;
	}

	/// <summary>
	/// IPv4画面用URL取得
	/// </summary>
	/// <returns>IPv4画面用URL</returns>
	public string getIPv4PageLink()
	{
		return m_oIPv4PageLink;
	}

	/// <summary>
	/// IPv6画面用URL取得
	/// </summary>
	/// <returns>IPv6画面用URL</returns>
	public string getIPv6PageLink()
	{
		return m_oIPv6PageLink;
	}

	/// <summary>
	/// 集合住宅網(外部)用URL取得(Battery)
	/// </summary>
	/// <returns>集合住宅網(外部)用URL</returns>
	public string getAIONWPageLink()
	{
		return m_oAIONWPageLink;
	}

	/// <summary>
	/// 集合住宅網(内部)用URL取得(Battery)
	/// </summary>
	/// <returns>集合住宅網(内部)用URL</returns>
	public string getAIOINPageLink()
	{
		// The inner apartment network link is currently the same address as the IPv4 link, so both
		// getters return identical URLs.
		return m_oAIOINPageLink;
	}

	/// <summary>
	/// 西日本管理者用URL取得(Battery)
	/// </summary>
	/// <returns>西日本管理者用URL</returns>
	public string getWESTPageLink()
	{
		return m_oWESTPageLink;
	}

	/// <summary>
	/// 管理者IPv4画面用URL取得
	/// </summary>
	/// <returns>管理者IPv4画面用URL</returns>
	public string getAdminIPv4PageLink()
	{
		// The admin links, service name, display name, guide and intro links, and enterprise code
		// are empty strings, not null; callers must test for empty rather than null before using
		// them as URLs or text.
		return m_oAdminIPv4PageLink;
	}

	/// <summary>
	/// 管理者IPv6画面用URL取得
	/// </summary>
	/// <returns>管理者IPv6画面用URL</returns>
	public string getAdminIPv6PageLink()
	{
		return m_oAdminIPv6PageLink;
	}

	/// <summary>
	/// OEM会社名取得
	/// </summary>
	/// <returns></returns>
	public string getDispOemName()
	{
		return m_oDispOemName;
	}

	/// <summary>
	/// ツール利用ガイド用URL取得
	/// </summary>
	/// <returns></returns>
	public string getToolGuidePageLink()
	{
		return m_oToolGuidePageLink;
	}

	/// <summary>
	/// サービス内容獲得できるページのURL
	/// </summary>
	/// <returns></returns>
	public string getServiceIntroPageLink()
	{
		return m_oServiceIntroPageLink;
	}

	/// <summary>
	/// OEM登録法人コード取得
	/// </summary>
	/// <returns></returns>
	public string getOemEnterPrizeCode()
	{
		return m_oOemEnterPrizeCode;
	}

	/// <summary>
	/// ダイアログのタイトル文言取得
	/// </summary>
	/// <returns></returns>
	public string getDialogTitle()
	{
		// The title is composed on every call rather than stored, and ignores the service name
		// field, yielding "自動バックアップ専用ツール", the same text the lock form sets in its designer code.
		return string.Format("{0}専用ツール", "自動バックアップ");
	}

	/// <summary>
	/// ログインフラグ
	/// </summary>
	/// <returns></returns>
	public int getLoginFlg()
	{
		// Always 0 here since nothing changes the field after construction.
		return m_iLoginFlg;
	}


}
