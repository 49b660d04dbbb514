/*
 * Keeps up to two native FileData buffers in a ListViewItem: the current data and the old data.
 * Each buffer is allocated with Module1.@new and construct_FileData, filled by copy_FileData from
 * the caller's pointer, and released with clear_FileData and then Module1.delete. The item never
 * stores the caller's pointer, only the copy it made, and getFileData and getOldFileData return
 * those item-owned buffers, which Dispose(true) releases. setFileData releases and rebuilds its
 * buffer on each call, while setOldFileData allocates once and then clears and reuses the buffer.
 * Both fields are reset to null after release, so repeated disposal skips them.
 */
using System;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXListViewItem : ListViewItem, IDisposable
	{
		// メンバ変数
		unsafe private FileData* m_p_cFileData;
		unsafe private FileData* m_p_cOldFileData;
		
		// メンバ変数を初期化するコンストラクタはここに用意します。
		unsafe public VELRINIXListViewItem()
		{
			// 各ポインタ初期化
			m_p_cFileData    = (FileData *)0;
			m_p_cOldFileData = (FileData *)0;
		}
		
		// メンバ変数をデストラクトします。
		private void DestructMemberVariable()
		{
			unsafe
			{
				// FileData情報は、消す必要あり。
				
				//------------------------------------
				// アドレス保持されてるメモリを解放
				//------------------------------------
				
				// ファイル情報
				FileData *p_cFileData;
				
				p_cFileData = m_p_cFileData;
				
				// Each release nulls its field afterwards, so a later setter call or a second
				// Dispose does not touch the released buffer.
				if (0 != (int)p_cFileData)
				{
					// デストラクタ呼び出し
					global::Module1.clear_FileData(p_cFileData);
					
					// 本体解放
					global::Module1.delete(p_cFileData);
					
					m_p_cFileData = (FileData *)0;
				}
				
				// 元情報
				FileData *p_cOldFileData;
				
				p_cOldFileData = m_p_cOldFileData;
				
				if (0 != (int)p_cOldFileData)
				{
					// デストラクタ呼び出し
					global::Module1.clear_FileData(p_cOldFileData);
					
					// 本体解放
					global::Module1.delete(p_cOldFileData);
					
					m_p_cOldFileData = (FileData *)0;
				}
			}
			return;
		}
		public unsafe void setFileData(FileData *p_cFileData)
		{
			// 一回削除しとこう
			{
				FileData *p_cDelete;
				
				p_cDelete = m_p_cFileData;
				
				// The previous buffer is always released first, so setFileData with a null pointer
				// leaves the item with no data and getFileData returns null.
				if (0 != (int)p_cDelete)
				{
					// デストラクタ呼び出し
					global::Module1.clear_FileData(p_cDelete);
					
					// 本体解放
					global::Module1.delete(p_cDelete);
					
					m_p_cFileData = (FileData *)0;
				}
			}
			
			if(0 != (int)p_cFileData)
			{
				// メモリをコンストラクタ付で確保
				{
					FileData *p_cMem;
					FileData *p_cNew;
					
					p_cMem = (FileData *)global::Module1.@new(200u);
					// The success flag makes the finally block delete p_cMem only when
					// construct_FileData throws. A null allocation counts as success and just
					// leaves p_cNew null.
					bool success = false;
					try
					{
						if(null != p_cMem)
						{
							// コンストラクタ呼び出し
							p_cNew = global::Module1.construct_FileData(p_cMem);
							success = true;
						}
						else
						{
							p_cNew = (FileData *)0;
							success = true;
						}
					}
					finally
					{
						if(!success)
						{
							global::Module1.delete(p_cMem);
						}
					}
					m_p_cFileData = p_cNew;
					
					// On a failed allocation nothing is copied and the field stays null.
					if(0 != (int)p_cNew)
					{
						// データをコピー
						global::Module1.copy_FileData(m_p_cFileData,p_cFileData);		//全データコピー
					}
				}
			}
		}
		unsafe public FileData *getFileData()
		{
			return m_p_cFileData;
		}
		unsafe public void setOldFileData(FileData *p_cOldFileData)
		{
			//----------------------------------------
			// まだFileDataのメモリが取得されていない場合は、ここで取得
			//----------------------------------------
			if(!(0 != (int)m_p_cOldFileData))
			{
				// メモリをコンストラクタ付で確保
				FileData *p_cMem;
				FileData *p_cNew;
				
				p_cMem = (FileData *)global::Module1.@new(200u);
				bool success = false;
				try
				{
					if(null != p_cMem)
					{
						// コンストラクタ呼び出し
						p_cNew = global::Module1.construct_FileData(p_cMem);
						success = true;
					}
					else
					{
						p_cNew = (FileData *)0;
						success = true;
					}
				}
				finally
				{
					if(!success)
					{
						global::Module1.delete(p_cMem);
					}
				}
				m_p_cOldFileData = p_cNew;
				
				if(0 == (int)p_cNew)
				{
					// The field stays null and nothing is copied, so the next call tries to
					// allocate again.
					return;		// メモリの確保に失敗
				}
			}
			else
			{
				// The existing buffer is reused; its old contents are cleared before the new copy
				// is written into it.
				global::Module1.clear_FileData(m_p_cOldFileData);						// バッファ内を削除
			}
			global::Module1.copy_FileData(m_p_cOldFileData,p_cOldFileData);		//全データコピー
		}
		unsafe public FileData *getOldFileData()
		{
			return m_p_cOldFileData;
		}
		
		#region Dispose メソッドは破棄可能なリソースを破棄するために
		protected virtual void Dispose(
			[System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
		{
			if (disposing)
			{
				// メンバ変数の削除等を行う
				this.DestructMemberVariable();					// メンバ変数を削除
			}
		}
		#endregion
		
		#region IDisposable の実装
		// このクラスは、破棄可能リソースをカプセル化します。
		public void Dispose()
		{
			// Only disposing true releases the buffers, so the native memory is freed only through
			// this Dispose call.
			Dispose(true);
			
			// デストラクタが重複して呼び出されるのを防ぐため
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
