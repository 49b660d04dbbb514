// 命名空間
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Bratadex.VELRINIX
{
// ファイルとフォルダ情報
public class CFBSFileSystemNode
{
	private System.String m_strSessionId;
	private System.String m_strTerminalAuthId;
	/// <summary>
	/// Holds a CFileFolderListFolder, a CFileFolderListFile, or null for a node made by the
	/// two-argument constructor; GetFileId and ToString branch on which one it is.
	/// </summary>
	private System.Object m_objXmlItem;
	/// <summary>
	/// Null until Expand succeeds; every successful Expand builds a new list, dropping the earlier
	/// children.
	/// </summary>
	private System.Collections.Generic.List<CFBSFileSystemNode> m_lstChildren;

	// コンストラクタ
	// Xml 指定
	public CFBSFileSystemNode(
		 System.String strSessionId // SessionId
		,System.String strTerminalAuthId // TerminalAuthId
		,Bratadex.Http.ResponseData.CFileFolderListFile xmlFileFolderListFile // xmlFileFolderListFile
	)
	{
		// 初期化
		m_strSessionId				= strSessionId;
		m_strTerminalAuthId			= strTerminalAuthId;
		m_objXmlItem				= xmlFileFolderListFile;
		m_lstChildren				= null;
	}
	public CFBSFileSystemNode(
		 System.String strSessionId // SessionId
		,System.String strTerminalAuthId // TerminalAuthId
		,Bratadex.Http.ResponseData.CFileFolderListFolder xmlFileFolderListFolder // xmlFileFolderListFolder
	)
	{
		// 初期化
		m_strSessionId				= strSessionId;
		m_strTerminalAuthId			= strTerminalAuthId;
		m_objXmlItem				= xmlFileFolderListFolder;
		m_lstChildren				= null;
	}
	/// <summary>
	/// With no item, GetFileId returns null and Expand sends a null parent id.
	/// </summary>
	public CFBSFileSystemNode(
		 System.String strSessionId // SessionId
		,System.String strTerminalAuthId // TerminalAuthId
	)
	{
		// 初期化
		m_strSessionId				= strSessionId;
		m_strTerminalAuthId			= strTerminalAuthId;
		m_objXmlItem				= null;
		m_lstChildren				= null;
	}

	// FileId の取得
	public System.String GetFileId()
	{
		System.String strFileId = null;
		if(m_objXmlItem == null)
		{
			return null;
		}
		// The exact-type test means an object of any other type, including a subclass, leaves
		// strFileId null.
		if(m_objXmlItem.GetType() == typeof(Bratadex.Http.ResponseData.CFileFolderListFolder))
		{
			strFileId = (m_objXmlItem as Bratadex.Http.ResponseData.CFileFolderListFolder).FileId;
		}
		else if(m_objXmlItem.GetType() == typeof(Bratadex.Http.ResponseData.CFileFolderListFile))
		{
			strFileId = (m_objXmlItem as Bratadex.Http.ResponseData.CFileFolderListFile).FileId;
		}
		return strFileId;
	}

	// 展開処理
	public bool Expand(
		Bratadex.Http.VELRINIX.Kind enumKind // 種別
	)
	{
		// 先に使えるかどうか確認する
		if(System.String.IsNullOrEmpty(m_strSessionId))
		{
			return false;
		}

		// リクエスト実行
		Bratadex.VELRINIX.CFBSFileSystem fileSystem = new Bratadex.VELRINIX.CFBSFileSystem();
		fileSystem.SessionId		= m_strSessionId;
		fileSystem.TerminalAuthId	= m_strTerminalAuthId;

		// ファイルシステムのエクスパンド
		System.String strFileId = GetFileId();
		// On failure m_lstChildren is left as it was, either null or the children of an earlier
		// expansion.
		if(!fileSystem.Expand(strFileId, enumKind))
		{
			return false;
		}

		// List 初期化
		m_lstChildren = new System.Collections.Generic.List<CFBSFileSystemNode>();

		// フォルダ
		System.Collections.Generic.List<Bratadex.Http.ResponseData.CFileFolderListFolder> lstFolder = fileSystem.GetFolderList();
		// Folders are added before files, so Children holds all folders first, then all files,
		// each group in response order.
		if(lstFolder != null)
		{
			int iCount = lstFolder.Count;
			for(int i = 0; i < iCount; i++)
			{
				Bratadex.Http.ResponseData.CFileFolderListFolder xmlFileFolderListFolder = lstFolder[i];
				// Each child copies this node's current ids; changing this node's properties later
				// does not reach children already built.
				CFBSFileSystemNode item = new CFBSFileSystemNode(m_strSessionId, m_strTerminalAuthId, xmlFileFolderListFolder);
				m_lstChildren.Add(item);
			}
		}

		// ファイル
		System.Collections.Generic.List<Bratadex.Http.ResponseData.CFileFolderListFile> lstFile = fileSystem.GetFileList();
		if(lstFile != null)
		{
			int iCount = lstFile.Count;
			for(int i = 0; i < iCount; i++)
			{
				Bratadex.Http.ResponseData.CFileFolderListFile xmlFileFolderListFile = lstFile[i];
				CFBSFileSystemNode item = new CFBSFileSystemNode(m_strSessionId, m_strTerminalAuthId, xmlFileFolderListFile);
				m_lstChildren.Add(item);
			}
		}

		// 終了
		return true;
	}

	// デバッグ
	public override System.String ToString()
	{
		// Appending to a null string in C# gives the appended text. Each node writes one line,
		// then its children recurse depth-first with no indentation, e.g. a root with one folder
		// child gives "### [CFBSFileSystemNode] \n" followed by the folder's file_id, path and
		// folder line.
		System.String str = null;
		str += "### [CFBSFileSystemNode] ";
		if(m_objXmlItem != null)
		{
			if(m_objXmlItem.GetType() == typeof(Bratadex.Http.ResponseData.CFileFolderListFolder))
			{
				Bratadex.Http.ResponseData.CFileFolderListFolder xmlFileFolderListFolder = m_objXmlItem as Bratadex.Http.ResponseData.CFileFolderListFolder;
				str += String.Concat("file_id: " + xmlFileFolderListFolder.FileId, ", ");
				str += String.Concat("path: " + xmlFileFolderListFolder.FilePath, ", ");
				str += String.Concat("folder: " + xmlFileFolderListFolder.FolderName);
			}
			else if(m_objXmlItem.GetType() == typeof(Bratadex.Http.ResponseData.CFileFolderListFile))
			{
				Bratadex.Http.ResponseData.CFileFolderListFile xmlFileFolderListFile = m_objXmlItem as Bratadex.Http.ResponseData.CFileFolderListFile;
				str += String.Concat("file_id: " + xmlFileFolderListFile.FileId, ", ");
				str += String.Concat("path: " + xmlFileFolderListFile.FilePath, ", ");
				str += String.Concat("file: " + xmlFileFolderListFile.FileName);
			}
		}
		str += "\n";
		if(m_lstChildren != null)
		{
			int iCount = m_lstChildren.Count;
			for(int i = 0; i < iCount; i++)
			{
				Bratadex.VELRINIX.CFBSFileSystemNode child = m_lstChildren[i];
				str += child.ToString();
			}
		}
		return str;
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
	public System.Object XmlItem
	{
		get
		{
			return m_objXmlItem;
		}
	}
	/// <summary>
	/// Returns the node's own list, so changes made through it change this node's children.
	/// </summary>
	public System.Collections.Generic.List<Bratadex.VELRINIX.CFBSFileSystemNode> Children
	{
		get
		{
			return m_lstChildren;
		}
	}
}

} // namespace Bratadex.VELRINIX
