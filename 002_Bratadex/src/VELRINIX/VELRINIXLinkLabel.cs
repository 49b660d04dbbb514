/*
 * Lets a LinkLabel's link look be switched on and off. setLinkEnabled stores the flag that
 * getLinkEnabled returns. For true it sets a blue link colour, a red active colour, a hand cursor
 * and the system-default underline; for false it makes both colours black, uses the default cursor
 * and never underlines, so the text looks plain. The class also holds a raw char pointer that
 * starts null; Dispose(true) hands a non-null pointer to Module1.free before the base LinkLabel is
 * disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VELRINIX
{
	public partial class VELRINIXLinkLabel : LinkLabel
	{
		private bool m_bLinkEnabled;
		unsafe private Char* m_pa_chFileId;
		
		// メンバ変数を初期化するコンストラクタはここに用意します。
		unsafe public VELRINIXLinkLabel()
		{
			try
			{
				// ここでメンバ変数を初期化できます。
				
				m_pa_chFileId = (Char *)0;
			}
			catch
			{
				// If construction fails, the base control is disposed before the exception is
				// rethrown.
				base.Dispose(true);
				throw;
			}
		}
		
		#region Dispose メソッドは破棄可能なリソースを破棄するために
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose(
			[System.Runtime.InteropServices.MarshalAsAttribute(
			    global::System.Runtime.InteropServices.UnmanagedType.U1)]
			bool disposing)
		{
			if (disposing)
			{
				// マネージドオブジェクトの削除等を行う
				
				try
				{
					// ファイルIDのバッファの開放
					Char *pa_chFileId;
					pa_chFileId = m_pa_chFileId;
					
					if(0 != (Int32)pa_chFileId)
					{
						global::Module1.free((void *)pa_chFileId);
						// The field is reset to null after the free, so a second Dispose(true)
						// skips it.
						m_pa_chFileId = (Char *)0;
					}
				}
				finally
				{
					// This runs in finally, so the base LinkLabel is disposed even when the free
					// throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion
		
		public void setLinkEnabled(
			[System.Runtime.InteropServices.MarshalAsAttribute(
			    global::System.Runtime.InteropServices.UnmanagedType.U1)]
            bool bLinkEnabled)
		{
			// Only colours, cursor and underline change here, not Enabled or the links, so
			// LinkClicked handlers still fire and must check getLinkEnabled themselves.
			m_bLinkEnabled = bLinkEnabled;
			
			// Trueの時
			if(true == bLinkEnabled)
			{
				//---------------------
				// 背景色 のセット
				//---------------------

				// [特に変更しない]
				
				//---------------------
				// リンク色 のセット
				//---------------------

				// 指定色(青):12, 67, 186
				Color CI_BACK, CI_ACTIVE;
				CI_BACK            = Color.FromArgb(12, 67, 186);
				
				// 指定色(赤):255, 0, 0
				CI_ACTIVE          = Color.Red;

				LinkColor          = CI_BACK;
				ActiveLinkColor    = CI_ACTIVE;
				
				//---------------------
				// LinkLabel の動作 のセット
				//---------------------

				// マウスカーソルは指カーソルに変える
				Cursor            = Cursors.Hand;
				
				// 標準の動作として下線を引く
				LinkBehavior      = LinkBehavior.SystemDefault;
			}
			
			// Falseの時
			else
			{
				//---------------------
				// 背景色 のセット
				//---------------------
				
				// [特に変更しない]
				
				//---------------------
				// リンク色 のセット
				//---------------------

				// 指定色(黒)に変更
				Color CI_BACK, CI_ACTIVE;
				CI_BACK             = Color.Black;
				CI_ACTIVE           = Color.Black;

				LinkColor           = CI_BACK;
				ActiveLinkColor     = CI_ACTIVE;
				
				
				//---------------------
				// 文字色 のセット
				//---------------------
				// [特に変更しない]
				
				
				//---------------------
				// LinkLabel の動作 のセット
				//---------------------

				// マウスカーソルは標準カーソルにする
				Cursor              = Cursors.Default;
				
				// 下線を引かない
				LinkBehavior        = LinkBehavior.NeverUnderline;
			}
			return;
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool getLinkEnabled()
		{
			return m_bLinkEnabled;
		}
	}
}
