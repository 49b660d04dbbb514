/*
 * Holds native folder data in a TreeNode. It keeps owned FileData buffers for the current and old
 * state, an owned FileList of entries, three flags, a temporary image key and a Timer. The setters
 * never keep the caller's pointers. The FileData setters allocate a buffer on first use and
 * otherwise clear and reuse it, while setFileList always releases the old list and builds a fresh
 * copy. addFileList appends to the existing list and creates it on first use. Dispose(true)
 * releases the buffers, the list and the Timer and nulls each field, so repeated disposal skips
 * them; isLoading reads the stored timer.
 */
using System;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXTreeNode : TreeNode, IDisposable
	{
		// メンバ変数
		unsafe private FileData *m_p_cFileData;
		unsafe private FileData *m_p_cOldFileData;
		unsafe private FileList *m_p_cFileList;
		/// <summary>
		/// These three flags are only stored and returned by their accessors in this class.
		/// </summary>
		private bool m_bVirtualManualbackupfolderFlg;
		private bool m_bVirtualAutobackupfolderFlg;
		private bool m_bChildDummyFlg;
		/// <summary>
		/// Only stored and returned here; disposal just drops the reference.
		/// </summary>
		private string m_sTmpImageKey;
		/// <summary>
		/// Owned by the node once set: DestructMemberVariable disposes whatever Timer is stored
		/// here.
		/// </summary>
		private Timer m_tmrTimer;
		
		// メンバ変数を初期化するコンストラクタはここに用意します。
		unsafe public VELRINIXTreeNode()
		{
			// 各ポインタ初期化
			m_p_cFileData = (FileData *)0;
			m_p_cOldFileData = (FileData *)0;
			m_p_cFileList = (FileList *)0;
			
			// 各フラグ初期化
			m_bVirtualManualbackupfolderFlg = false;
			m_bVirtualAutobackupfolderFlg = false;
			m_bChildDummyFlg = false;
			m_sTmpImageKey = null;
			
			m_tmrTimer = null;
		}
		
		// メンバ変数をデストラクトします。
		private void DestructMemberVariable()
		{
			unsafe
			{
				// FileData情報は、消す必要あり。
				// FileList情報も消す必要あり。
				
				//------------------------------------
				// アドレス保持されてるメモリを解放
				//------------------------------------
				
				// ファイル情報
				FileData *p_cFileData;
				
				p_cFileData = m_p_cFileData;
				
				if (0 != (int)p_cFileData)
				{
					// デストラクタ呼び出し
					global::Module1.clear_FileData(p_cFileData);
					
					// 本体解放
					global::Module1.delete(p_cFileData);
					
					m_p_cFileData = (FileData *)0;
				}
				
				// 元ファイル情報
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
				
				// ファイルリスト
				FileList *p_cFileList;
				
				p_cFileList = m_p_cFileList;
				
				// The FileList is released with _Clear0FileList and then delete, the same pair
				// that setFileList and deleteFileList use.
				if (0 != (int)p_cFileList)
				{
					// デストラクタ呼び出し
					global::Module1._Clear0FileList(p_cFileList);
					
					// 本体解放
					global::Module1.delete(p_cFileList);
					
					m_p_cFileList = (FileList *)0;
				}
				
				if((string)null != m_sTmpImageKey)
				{
					m_sTmpImageKey = null;
				}

				Timer tmrTimer;
				
				tmrTimer = m_tmrTimer;
				
				// タイマーの破棄
				if(null != tmrTimer)
				{
					// Disposing the stored timer here means a caller must not keep using a Timer
					// it handed to setTimer after the node is disposed.
					tmrTimer.Dispose();
					m_tmrTimer = null;
				}
			}
			return;
		}
		unsafe public void setFileData(FileData *p_cFileData)
		{
			//----------------------------------------
			// まだFileDataのメモリが取得されていない場合は、ここで取得
			//----------------------------------------
			if(!(0 != (int)m_p_cFileData))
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
				m_p_cFileData = p_cNew;
				
				if(0 == (int)p_cNew)
				{
					// The field stays null and nothing is copied, so the next call tries to
					// allocate again.
					return;		// メモリの確保に失敗
				}
			}
			else
			{
				// The existing buffer is reused and its contents are cleared before the new copy.
				global::Module1.clear_FileData(m_p_cFileData);						// バッファ内を削除
			}
			global::Module1.copy_FileData(m_p_cFileData,p_cFileData);		//全データコピー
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
					// Same first-use allocation as setFileData; on failure the old data stays
					// absent and getOldFileData returns null.
					return;		// メモリの確保に失敗
				}
			}
			else
			{
				// The existing buffer is reused and its contents are cleared before the new copy.
				global::Module1.clear_FileData(m_p_cOldFileData);						// バッファ内を削除
			}
			global::Module1.copy_FileData(m_p_cOldFileData,p_cOldFileData);		//全データコピー
		}
		unsafe public FileData *getOldFileData()
		{
			return m_p_cOldFileData;
		}
		
		unsafe public void setFileList(FileList *p_cFileList)
		{
			// 一回削除しとこう
			{
				FileList *p_cFileList2;
				
				p_cFileList2 = m_p_cFileList;
				
				// The existing list is released first, whatever is passed in, so each call
				// replaces the list instead of adding to it.
				if (0 != (int)p_cFileList2)
				{
					// デストラクタ呼び出し
					global::Module1._Clear0FileList(p_cFileList2);
					
					// 本体解放
					global::Module1.delete(p_cFileList2);
					
					m_p_cFileList = (FileList *)0;
				}
			}

            // メモリをコンストラクタ付で取得
            {
                FileList* p_cMem;
                FileList* p_cNew;
                p_cMem = (FileList*)global::Module1.@new(48u);
                bool success = false;
                try
                {
                    // The success flag makes the finally block delete p_cMem only when
                    // construct_FileList throws; a null allocation counts as success.
                    if (null != p_cMem)
                    {
                        // コンストラクタ呼び出し
                        p_cNew = global::Module1.construct_FileList(p_cMem);
                        success = true;
                    }
                    else
                    {
                        p_cNew = (FileList*)0;
                        success = true;
                    }
                }
                finally
                {
                    if (!success)
                    {
                        global::Module1.delete(p_cMem);
                    }
                }
                m_p_cFileList = p_cNew;

                // On a failed allocation the node has no list and getFileList returns null;
                // otherwise the whole of p_cFileList is copied into the new list.
                if (0 != (int)p_cNew)
                {
                    // データをコピー
                    global::Module1.copy_FileList(m_p_cFileList, p_cFileList);		//全データコピー
                }
            }
		}
		unsafe public FileList *getFileList()
		{
			return m_p_cFileList;
		}
		
		/// <summary>
		/// After this call getFileList returns null and the next addFileList starts a fresh list
		/// through setFileList.
		/// </summary>
		unsafe public void deleteFileList()
		{
			// 削除
			{
				FileList *p_cFileList;
				
				p_cFileList = m_p_cFileList;
				
				if (0 != (int)p_cFileList)
				{
					// デストラクタ呼び出し
					global::Module1._Clear0FileList(p_cFileList);
					
					// 本体解放
					global::Module1.delete(p_cFileList);
					
					m_p_cFileList = (FileList *)0;
				}
			}
			return;
		}
		
		// 親にぶら下がるフォルダ達を、m_p_cFileListに追加していく
		unsafe public void addFileList(FileList *p_cFileList)
		{
			// With no list yet, setFileList makes a fresh copy instead of appending.
			if(!(0 != (int)m_p_cFileList))
			{
				// 新規作成
				setFileList(p_cFileList);
			}
			else
			{
				// 既存データに追加
				int i;
				// Entries are copied one by one from index 0, and the size of p_cFileList is read
				// again on every pass. The loop stops at the first non-zero result from
				// add_FileList, and entries added before that stay. For example, with size 3 and a
				// failure at index 1, only index 0 is appended.
				for(i = 0; i < global::Module1._get_Size_FileList(p_cFileList); i++)
				{
					// 0以外が返された場合は中断する。
					if(0 != global::Module1.add_FileList(getFileList(), 
						global::Module1.getFileData_FileList(p_cFileList, i)))
					{
						break;
					}
				}
			}
			
		}
		
		public void setVirtualManualbackupfolderFlg(bool bVirtualManualbackupfolderFlg)
		{
			m_bVirtualManualbackupfolderFlg = bVirtualManualbackupfolderFlg;
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool getVirtualManualbackupfolderFlg()
		{
			return m_bVirtualManualbackupfolderFlg;
		}
		public void setVirtualAutobackupfolderFlg(bool bVirtualAutobackupfolderFlg)
		{
			m_bVirtualAutobackupfolderFlg = bVirtualAutobackupfolderFlg;
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool getVirtualAutobackupfolderFlg()
		{
			return m_bVirtualAutobackupfolderFlg;
		}
		public void setChildDummyFlg(bool bChildDummyFlg)
		{
			m_bChildDummyFlg = bChildDummyFlg;
		}
		[return: System.Runtime.InteropServices.MarshalAsAttribute(
            global::System.Runtime.InteropServices.UnmanagedType.U1)]
		public bool getChildDummyFlg()
		{
			return m_bChildDummyFlg;
		}
		public void setTmpImageKey(string sTmpImageKey)
		{
			m_sTmpImageKey = sTmpImageKey;
		}
		public string getTmpImageKey()
		{
			return m_sTmpImageKey;
		}
		
		/// <summary>
		/// Replacing the stored Timer does not dispose the previous one; only the Timer held at
		/// disposal time is disposed.
		/// </summary>
		public void setTimer(Timer tmrTimer)
		{
			m_tmrTimer = tmrTimer;
		}
		public Timer getTimer()
		{
			return m_tmrTimer;
		}
		/// <summary>True while the node's loading icon timer runs, i.e. its folder load has not ended.</summary>
		public bool isLoading()
		{
			// A node with no timer counts as not loading, and so does a node whose timer has been
			// stopped.
			return null != m_tmrTimer && m_tmrTimer.Enabled;
		}
		
		#region Dispose メソッドは破棄可能なリソースを破棄するために
		protected virtual void Dispose(
			[System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
			bool disposing)
		{
			if (disposing)
			{
				// メンバ変数の削除等を行う
				this.DestructMemberVariable();						// メンバ変数を削除
			}
		}
		#endregion
		
		#region IDisposable の実装
		// このクラスは、破棄可能リソースをカプセル化します。
		public void Dispose()
		{
			Dispose(true);
			
			// デストラクタが重複して呼び出されるのを防ぐため
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
