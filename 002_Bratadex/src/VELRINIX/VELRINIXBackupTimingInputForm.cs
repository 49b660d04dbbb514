using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// The backup timing dialog. The backup settings hold no timing value (BackupSettings has none),
	/// so it only confirms and returns to the settings window.
	/// </summary>
	public unsafe class VELRINIXBackupTimingInputForm : VELRINIXExForm
	{
		private Button			btnOK;

		public VELRINIXBackupTimingInputForm()
		{
			this.btnOK = new Button();
			this.SuspendLayout();
			this.btnOK.Location = new Point(160, 40);
			this.btnOK.Size = new Size(80, 28);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.ClientSize = new Size(400, 90);
			this.Controls.Add(this.btnOK);
			this.Name = "VELRINIXBackupTimingInputForm";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.closeSelf(false, 1);
		}
	}
}
