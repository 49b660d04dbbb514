using System;
using System.Windows.Forms;

namespace VELRINIX
{
	public unsafe partial class VELRINIXBackupManagement
	{
		/// <summary>Whether any backup window is running a backup (mode '1' or '2') or ending one ('3').</summary>
		public bool checkBackupExec()
		{
			for (int intIdx = 0; intIdx < m_p_cBackupState2FormList.Count; intIdx++) {
				char chMode = ((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx]).getMode();
				if ('1' == chMode || '2' == chMode || '3' == chMode) {
					return true;
				}
			}
			return false;
		}

		/// <summary>Cancels every running backup (logout).</summary>
		public void cancelBackupAll()
		{
			for (int intIdx = m_p_cBackupState2FormList.Count - 1; intIdx >= 0; intIdx--) {
				VELRINIXBackupState2Form objForm = (VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx];
				if ('4' != objForm.getMode() && '0' != objForm.getMode()) {
					objForm.cancel('3');
				}
			}
		}

		/// <summary>The index of the window running the backup of that ID (not one that only displays, mode '4', or has ended, '0'), or -1.</summary>
		private int searchExecIdx(char* pa_chClientAutobackupId)
		{
			string sId = new string(pa_chClientAutobackupId);
			for (int intIdx = 0; intIdx < m_p_cBackupState2FormList.Count; intIdx++) {
				VELRINIXBackupState2Form objForm = (VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx];
				if ('4' != objForm.getMode() && '0' != objForm.getMode() && sId == objForm.getClientAutobackupId()) {
					return intIdx;
				}
			}
			return -1;
		}

		/// <summary>The index of any window of the backup of that ID, or -1.</summary>
		private int searchDispIdx(char* pa_chClientAutobackupId)
		{
			string sId = new string(pa_chClientAutobackupId);
			for (int intIdx = 0; intIdx < m_p_cBackupState2FormList.Count; intIdx++) {
				if (sId == ((VELRINIXBackupState2Form)m_p_cBackupState2FormList[intIdx]).getClientAutobackupId()) {
					return intIdx;
				}
			}
			return -1;
		}

		/// <summary>A disposed window leaves the table.</summary>
		private void disposedBackup(object sender, EventArgs e)
		{
			if (null != m_p_cBackupState2FormList) {
				m_p_cBackupState2FormList.Remove(sender);
			}
		}

		private void closedErrorSkipDialogForm(object sender, FormClosedEventArgs e)
		{
			VELRINIXErrorSkipDialogForm objForm = (VELRINIXErrorSkipDialogForm)sender;
			if (null != m_p_cErrorSkipDialogList) {
				m_p_cErrorSkipDialogList.Remove(objForm);
			}
			objForm.Dispose();
		}
	}
}
