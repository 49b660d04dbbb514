/*
 * Keeps two node references for callers of a TreeView, one saved for a screen switch and one saved
 * for a right-click, and provides findNode to locate a node by a slash path. Both references are
 * only borrowed: Dispose(true) sets them to null without disposing the nodes, which stay with the
 * tree. findNode walks one level at a time. It rewrites each node's full path so that a leading
 * root display name becomes "/", and then compares it with sPath.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace VELRINIX
{
	public class VELRINIXTreeView : TreeView
	{
		// メンバ変数
		private VELRINIXTreeNode m_tnEvacuationNode;
		private VELRINIXTreeNode m_tnRightClickNode;
		
		// メンバ変数を初期化するコンストラクタはここに用意します。
		public VELRINIXTreeView()
		{
			try
			{
				// VELRINIXTreeNode画面切替用の退避用ポインタクリア
				m_tnEvacuationNode = null;
				// VELRINIXTreeNode右クリック用の退避用ポインタクリア
				m_tnRightClickNode = null;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		
		// メンバ変数をデストラクトします。
		private void DestructMemberVariable()
		{
			// 退避用TreeNodeは消すな
			m_tnEvacuationNode = null;
			// The nodes are not disposed here, only the references are dropped, because the tree's
			// node collections still hold them.
			m_tnRightClickNode = null;
			return;
		}
		
		// 画面切替用にFBSTreeNodeを一時的に保存しておく
		public void setEvacuationNode(VELRINIXTreeNode tnEvacuationNode)
		{
			m_tnEvacuationNode = tnEvacuationNode;
		}
		// 退避用FBSTreeNodeを渡す
		public VELRINIXTreeNode getEvacuationNode()
		{
			return m_tnEvacuationNode;
		}
		
		// 右クリック用にFBSTreeNodeを一時的に保存しておく
		// データはそのままもらう
		// こっちは特に消さないので、代入時にメモリの確保やデストラクタ処理は行わない
		public void setRightClickNode(VELRINIXTreeNode tnRightClickNode)
		{
			m_tnRightClickNode = tnRightClickNode;
		}
		
		// 右クリック用で退避させておくFBSTreeNodeを渡す
		public VELRINIXTreeNode getRightClickNode()
		{
			return m_tnRightClickNode;
		}
		
		/// <summary>
		/// Returns the first node whose rewritten path equals sPath, cast to VELRINIXTreeNode, so a
		/// matching node of another type throws. It returns null when nothing matches.
		/// </summary>
		public static VELRINIXTreeNode findNode(TreeNodeCollection nodes, string sPath)
		{
			int	i_pos;
			string s_nodepath;
			VELRINIXTreeNode tn_node = null;

			for(i_pos = 0; i_pos < nodes.Count; i_pos++)
			{
				s_nodepath = nodes[i_pos].FullPath;

				// ルートの表示名称をパスの区切りに置き換える
				s_nodepath = Regex.Replace(s_nodepath,"^"+"オンラインストレージ","/");
				s_nodepath = Regex.Replace(s_nodepath,"^"+"セキュリティ領域（フォルダ）","/");
				
				// 発見
				if(0 == string.Compare(sPath,s_nodepath))
				{
					tn_node = (VELRINIXTreeNode)nodes[i_pos];
					break;
				}
				
				// 階層を１つ下げる
				if(0 == (sPath + "/").IndexOf(s_nodepath + "/"))
				{
					if((0) <= (i_pos))
					{
						tn_node = findNode(nodes[i_pos].Nodes, sPath);
					}
					break;
				}
				
			}
			return tn_node;
		}
		
		#region Dispose メソッドは破棄可能なリソースを破棄するために
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(
			[System.Runtime.InteropServices.MarshalAsAttribute(
			    global::System.Runtime.InteropServices.UnmanagedType.U1)]
			bool disposing)
		{
			if (disposing)
			{
				// マネージドオブジェクトの削除等を行う
				
				try
				{
					// メンバ変数の削除等を行う
					{
						// VELRINIXTreeView派生元デストラクタ
						DestructMemberVariable();
					}
				}
				finally
				{
					// This runs in finally, so the base TreeView is disposed even when clearing
					// the references throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion
	}
}
