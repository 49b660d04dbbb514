using System;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXFolderListInvoke
	{
		/// <summary>
		/// マイナンバー取り扱い権限管理画面 (FBSPROP0010) を開く。開いていればアクティブにする。
		/// closedVELRINIXProp0010Screen follows its close. 0 when shown, 9004 without a session.
		/// </summary>
		public unsafe int openMyNumberProp0010Screen()
		{
			char* pa_chSessionId = (null == m_p_cConnectSettings) ? null : Module1.getjsessionid(m_p_cConnectSettings);
			if (null == pa_chSessionId)
			{
				return 9004;
			}
			if (null == m_p_cProp0010 || m_p_cProp0010.IsDisposed)
			{
				m_p_cProp0010 = new FBSPROP0010();
				m_p_cProp0010.FormClosed += new FormClosedEventHandler(closedVELRINIXProp0010Screen);
				m_p_cProp0010.setLocation(MyNumberScreenLocation(m_p_cProp0010));
				if (!m_p_cProp0010.Show1(new String(pa_chSessionId), null, null))
				{
					m_p_cProp0010.Dispose();
					m_p_cProp0010 = null;
					return 9004;
				}
			}
			else
			{
				m_p_cProp0010.activateSelf();
			}
			return 0;
		}

		/// <summary>
		/// マイナンバー管理メニュー画面 (FBSPROP0030) を開く。開いていればアクティブにする。
		/// closedVELRINIXProp0030Screen follows its close. 0 when shown, 9004 without a session.
		/// </summary>
		public unsafe int openMyNumberProp0030Screen()
		{
			char* pa_chSessionId = (null == m_p_cConnectSettings) ? null : Module1.getjsessionid(m_p_cConnectSettings);
			if (null == pa_chSessionId)
			{
				return 9004;
			}
			if (null == m_p_cProp0030 || m_p_cProp0030.IsDisposed)
			{
				m_p_cProp0030 = new FBSPROP0030();
				m_p_cProp0030.FormClosed += new FormClosedEventHandler(closedVELRINIXProp0030Screen);
				m_p_cProp0030.setLocation(MyNumberScreenLocation(m_p_cProp0030));
				if (!m_p_cProp0030.Show1(new String(pa_chSessionId), null, null))
				{
					m_p_cProp0030.Dispose();
					m_p_cProp0030 = null;
					return 9004;
				}
			}
			else
			{
				m_p_cProp0030.activateSelf();
			}
			return 0;
		}

		/// <summary>The place kept from the last screen, or the middle of this window, as openAutoDeleteListScreen does.</summary>
		private System.Drawing.Point MyNumberScreenLocation(Form frm)
		{
			if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
			{
				return new System.Drawing.Point(Location.X + (Size.Width - frm.Size.Width) / 2, Location.Y + (Size.Height - frm.Size.Height) / 2);
			}
			return m_pointLocation;
		}
	}
}
