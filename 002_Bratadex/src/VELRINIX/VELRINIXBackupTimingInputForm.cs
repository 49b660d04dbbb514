/*
 * Lets the user pick the hour and minute of the daily backup and stores them as one count of
 * minutes since midnight in the shared backup settings. The Load handler splits the stored minutes
 * into the two spinners. OK joins them back, saves the settings through Module1 and closes only
 * when the save returns 0. Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// The backup timing dialog: the daily time of the scheduled backup, saved in the backup settings
	/// (BackupSettings.m_iBackupTime) that the App's backup timer reads.
	/// </summary>
	public unsafe class VELRINIXBackupTimingInputForm : VELRINIXExForm
	{
		private NumericUpDown	nudHour;
		private NumericUpDown	nudMinute;
		private Button			btnOK;
		private Button			btnCancel;

		public VELRINIXBackupTimingInputForm()
		{
			this.nudHour = new NumericUpDown();
			this.nudMinute = new NumericUpDown();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.nudHour.Location = new Point(100, 20);
			this.nudHour.Size = new Size(60, 20);
			// With hours capped at 23 and minutes at 59, the joined value stays within 0 to 1439.
			this.nudHour.Maximum = 23;
			this.nudMinute.Location = new Point(200, 20);
			this.nudMinute.Size = new Size(60, 20);
			this.nudMinute.Maximum = 59;
			this.btnOK.Location = new Point(110, 60);
			this.btnOK.Size = new Size(80, 28);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(210, 60);
			this.btnCancel.Size = new Size(80, 28);
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new Size(400, 110);
			this.Controls.Add(this.nudHour);
			this.Controls.Add(this.nudMinute);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "VELRINIXBackupTimingInputForm";
			this.Load += new EventHandler(this.VELRINIXBackupTimingInputForm_Load);
			this.ResumeLayout(false);
		}

		private void VELRINIXBackupTimingInputForm_Load(object sender, EventArgs e)
		{
			// Expects m_iBackupTime within 0 to 1439, since NumericUpDown rejects a Value above
			// its Maximum. For example, 750 shows as hour 12 and minute 30.
			this.nudHour.Value = this.m_p_cBackupSettings->m_iBackupTime / 60;
			this.nudMinute.Value = this.m_p_cBackupSettings->m_iBackupTime % 60;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The settings are written before saving, so after a failed save the new minutes stay
			// in memory while the dialog stays open for another try.
			this.m_p_cBackupSettings->m_iBackupTime = (int)this.nudHour.Value * 60 + (int)this.nudMinute.Value;
			int iRet = Module1.saveBackupSettings(this.m_p_cBackupSettings);
			if (0 != iRet)
			{
				VELRINIXCommon.displayError(iRet);
				return;
			}
			this.closeSelf(false, 1);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.closeSelf(false);
		}
	}
}
