using System;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// 切り取り・貼り付けによる移動 (移動確認画面から、または確認なしで開始する)
	/// 移動元は切り取り時に保持したアイテム (m_a_oSourceFileList / m_iSourceControl)
	/// </summary>
	public unsafe class CBratadexMove
	{
		/// <summary>
		/// 移動を開始する。戻り値は asyncMove の結果 (0: 開始した)
		/// </summary>
		/// <param name="frmTarget">フォルダ一覧画面</param>
		/// <param name="nPasteTargetCtrl">貼り付け先のコントロール (1: オンラインストレージツリー、2: セキュリティスペースツリー、3: ファイル一覧)</param>
		/// <param name="pToFileData">貼り付け先のフォルダ</param>
		public int Start(Form frmTarget, int nPasteTargetCtrl, FileData* pToFileData)
		{
			VELRINIXFolderListInvoke frm = (VELRINIXFolderListInvoke)frmTarget;

			return frm.asyncMove(frm.m_a_oSourceFileList, pToFileData, frm.m_iSourceControl, nPasteTargetCtrl);
		}
	}
}
