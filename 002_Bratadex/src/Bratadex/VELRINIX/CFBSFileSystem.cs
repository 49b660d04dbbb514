// 命名空間
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Bratadex.VELRINIX
{
// ファイルシステム
public class CFBSFileSystem
{
	/// <summary>
	/// Expand refuses to send a request while this is null or empty.
	/// </summary>
	private System.String m_strSessionId;
	private System.String m_strTerminalAuthId;
	/// <summary>
	/// Null until an Expand succeeds; GetFolderList and GetFileList read only from here.
	/// </summary>
	private Bratadex.Http.ResponseData.CFileFolderListRoot m_xmlResponse;

	// コンストラクタ
	public CFBSFileSystem(
	)
	{
	}

	// フォルダリスト
	public System.Collections.Generic.List<Bratadex.Http.ResponseData.CFileFolderListFolder> GetFolderList(
	)
	{
		// Still null before the first successful Expand, or when the parsed XML was not a
		// CFileFolderListRoot.
		if(m_xmlResponse == null)
		{
			return null;
		}
		if(m_xmlResponse.Folders == null)
		{
			return null;
		}
		return m_xmlResponse.Folders.Folder;
	}

	// ファイルリスト
	public System.Collections.Generic.List<Bratadex.Http.ResponseData.CFileFolderListFile> GetFileList(
	)
	{
		if(m_xmlResponse == null)
		{
			return null;
		}
		if(m_xmlResponse.Files == null)
		{
			return null;
		}
		return m_xmlResponse.Files.File;
	}

	// 展開処理
	public bool Expand(
		 System.String strParentFileId // 親ファイルの指定
		,Bratadex.Http.VELRINIX.Kind enumKind // 種別
	)
	{
		// 先に使えるかどうか確認する
		if(System.String.IsNullOrEmpty(m_strSessionId))
		{
			return false;
		}

		// リクエスト実行
		Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList request = new Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList();
		request.ParentFileId			= strParentFileId;
		request.SessionId				= 	m_strSessionId;
		request.TerminalAuthId			= m_strTerminalAuthId;
		request.Kind					= enumKind;
		// All three Sync*Disable flags are set to 1 on every request this class sends.
		request.SyncStopDisable			= 1;
		request.SyncWithdrawalDisable	= 1;
		request.SyncPlanfreeDisable		= 1;

		// 同期送信
		Bratadex.Http.CRequestResult result = request.SyncRequest();
		// Transport success, HTTP 200 and parsed XML are checked in that order; any failure
		// returns false and keeps the previous response unchanged.
		if(result.RequestStatus != Bratadex.Http.RequestStatus.Success)
		{
			return false;
		}
		if(result.ResponseStatusCode != 200)
		{
			return false;
		}
		if(result.XmlData == null)
		{
			return false;
		}
		// The as cast yields null for any other XML type, yet true is still returned, so both
		// lists then come back null.
		m_xmlResponse = result.XmlData as Bratadex.Http.ResponseData.CFileFolderListRoot;

		// 終了
		return true;
	}

	// プロパティ
	public System.String SessionId
	{
		get
		{
			return m_strSessionId;
		}
		set
		{
			m_strSessionId = value;
		}
	}
	public System.String TerminalAuthId
	{
		get
		{
			return m_strTerminalAuthId;
		}
		set
		{
			m_strTerminalAuthId = value;
		}
	}
	/// <summary>
	/// Read-only, so only Expand can replace the stored response.
	/// </summary>
	public Bratadex.Http.ResponseData.CFileFolderListRoot Response
	{
		get
		{
			return m_xmlResponse;
		}
	}
}

} // namespace Bratadex.VELRINIX
