using System;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXRestoreManagement
	{
		/// <summary>Whether any restore window is running a restore ('2') or ending one ('3').</summary>
		public bool checkRestoreExec()
		{
			for (int i = 0; i < this.m_p_cRestoreState2FormList.Count; i++) {
				char chMode = ((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[i]).getMode();
				if ('2' == chMode || '3' == chMode) {
					return true;
				}
			}
			return false;
		}

		/// <summary>Cancels every running restore (logout).</summary>
		public void cancelRestoreAll()
		{
			for (int i = this.m_p_cRestoreState2FormList.Count - 1; 0 <= i; --i) {
				VELRINIXRestoreState2Form cForm = (VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[i];
				if ('4' != cForm.getMode()) {
					cForm.cancel('3');
				}
			}
		}

		/// <summary>The index of the window running the restore of that ID (not one that only displays, mode '4', or has ended, '0'), or -1.</summary>
		unsafe private int searchExecIdx(char* pa_chClientRestoreId)
		{
			string sId = new string(pa_chClientRestoreId);
			for (int i = 0; i < this.m_p_cRestoreState2FormList.Count; i++) {
				VELRINIXRestoreState2Form cForm = (VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[i];
				if ('4' != cForm.getMode() && '0' != cForm.getMode() && sId == cForm.getClientRestoreId()) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>The index of any window of the restore of that ID, or -1.</summary>
		unsafe private int searchDispIdx(char* pa_chClientRestoreId)
		{
			string sId = new string(pa_chClientRestoreId);
			for (int i = 0; i < this.m_p_cRestoreState2FormList.Count; i++) {
				if (sId == ((VELRINIXRestoreState2Form)this.m_p_cRestoreState2FormList[i]).getClientRestoreId()) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>A disposed window leaves the table.</summary>
		private void disposedRestore(object sender, EventArgs e)
		{
			if (null != this.m_p_cRestoreState2FormList) {
				this.m_p_cRestoreState2FormList.Remove(sender);
			}
		}

		private void closedErrorSkipDialogForm(object sender, FormClosedEventArgs e)
		{
			VELRINIXErrorSkipDialogForm cForm = (VELRINIXErrorSkipDialogForm)sender;
			if (null != this.m_p_cErrorSkipDialogList) {
				this.m_p_cErrorSkipDialogList.Remove(cForm);
			}
			cForm.Dispose();
		}
	}
}
