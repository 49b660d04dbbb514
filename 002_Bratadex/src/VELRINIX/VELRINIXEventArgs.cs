/*
 * Carries up to four values with an event: two int parameters and two long parameters, each kept
 * in its own field, so the int and long overloads of setParam1 and setParam2 never overwrite each
 * other. Every constructor first zeroes all four through initMemberVariable and then fills only
 * the ones it takes, so any value not given reads back as 0. Dispose(bool) does nothing here, so
 * Dispose() only suppresses finalization.
 */
using System;

namespace VELRINIX
{
	public class VELRINIXEventArgs : EventArgs, IDisposable
	{
		// メンバ変数
		private long m_llParam1;
		private int m_iParam1;
		private long m_llParam2;
		private int m_iParam2;
		
		// コンストラクタ
		public VELRINIXEventArgs(int iParam1)
		{
			initMemberVariable();
			m_iParam1 = iParam1;
		}
		
		// コンストラクタ
		public VELRINIXEventArgs(long llParam1, long llParam2)
		{
			initMemberVariable();
			m_llParam1 = llParam1;
			m_llParam2 = llParam2;
		}
		
		// コンストラクタ
		public VELRINIXEventArgs()
		{
			initMemberVariable();
		}
		
		// パラメータ１にセットします。
		public void setParam1(int iParam1)
		{
			m_iParam1 = iParam1;
		}
		
		// ロングロングのパラメータ１にセットします。
		public void setParam1(long llParam1)
		{
			// Sets only the long slot. For example, setParam1(5) then setParam1(7L) leaves
			// getIntParam1() at 5 and getLonglongParam1() at 7, and an int argument reaches this
			// overload only through a cast to long.
			m_llParam1 = llParam1;
		}
		
		// ロングロングのパラメータ１を取得します。
		public long getLonglongParam1()
		{
			return m_llParam1;
		}
		
		// パラメータ１を取得します。
		public int getIntParam1()
		{
			return m_iParam1;
		}
		
		// パラメータ２にセットします。
		public void setParam2(int iParam2)
		{
			m_iParam2 = iParam2;
		}
		
		// ロングロングのパラメータ２にセットします。
		public void setParam2(long llParam2)
		{
			m_llParam2 = llParam2;
		}
		
		// ロングロングのパラメータ２を取得します。
		public long getLonglongParam2()
		{
			return m_llParam2;
		}
		
		// パラメータ２を取得します。
		public int getIntParam2()
		{
			return m_iParam2;
		}
		
		// メンバ変数のイニシャライズを行います。
		private void initMemberVariable()
		{
			m_llParam1 = 0;
			m_iParam1  = 0;
			m_llParam2 = 0;
			m_iParam2  = 0;
		}
		protected virtual void Dispose(
			[System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}
	}
}
