using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace VELRINIX
{
	public partial class VELRINIXFoldersForm : VELRINIXExForm
	{
		public VELRINIXFoldersForm()
		{
			try
			{
				this.InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		private void releaseResources()
		{
			IContainer components = this.components;
			if (components != null)
			{
				components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(VELRINIXFoldersForm));
			this.bwFolders = new BackgroundWorker();
			this.picRetrieving = new PictureBox();
			this.lblRetrieving = new Label();
			((ISupportInitialize)this.picRetrieving).BeginInit();
			base.SuspendLayout();
			this.bwFolders.WorkerReportsProgress = true;
			this.bwFolders.WorkerSupportsCancellation = true;
			this.bwFolders.DoWork += new DoWorkEventHandler(this.bwFolders_DoWork);
			this.bwFolders.ProgressChanged += new ProgressChangedEventHandler(this.bwFolders_ProgressChanged);
			this.bwFolders.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwFolders_RunWorkerCompleted);
			this.picRetrieving.Image = (Image)componentResourceManager.GetObject("picRetrieving.Image");
            Point location = new Point(305, 140);
			this.picRetrieving.Location = location;
			this.picRetrieving.Name = "picRetrieving";
            Size size = new Size(80, 80);
			this.picRetrieving.Size = size;
			this.picRetrieving.TabIndex = 1;
			this.picRetrieving.TabStop = false;
			this.lblRetrieving.Font = new Font("MS UI Gothic", 14f, FontStyle.Bold, GraphicsUnit.Pixel, 128);
			Point location2 = new Point(305, 250);
			this.lblRetrieving.Location = location2;
			this.lblRetrieving.Name = "lblRetrieving";
            Size size2 = new Size(80, 16);
			this.lblRetrieving.Size = size2;
			this.lblRetrieving.TabIndex = 2;
			this.lblRetrieving.Text = "取得中";
			this.lblRetrieving.TextAlign = ContentAlignment.MiddleCenter;
            Color color = Color.White;
			this.BackColor = color;
            Size size3 = new Size(678, 420);
			this.ClientSize = size3;
			base.Controls.Add(this.lblRetrieving);
			base.Controls.Add(this.picRetrieving);
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "VELRINIXFoldersForm";
			base.ShowIcon = true;
			this.Text = "自動バックアップ専用ツール";
			base.Load += new EventHandler(this.VELRINIXFoldersForm_Load);
			((ISupportInitialize)this.picRetrieving).EndInit();
			base.ResumeLayout(false);
		}

        private void VELRINIXFoldersForm_Load(object sender, EventArgs e)
		{
			this.asyncFolders();
		}

		private void asyncFolders()
		{
			if (!this.bwFolders.IsBusy)
			{
				this.bwFolders.RunWorkerAsync();
			}
		}

		private void bwFolders_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

        private unsafe void bwFolders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!base.IsDisposed)
			{
				if (null != e.Error)
				{
                    int num = VELRINIXCommon.getErrorCode(e.Error);
					if (9006 != num || 1 != *(sbyte*)this.m_p_bForceLogout)
					{
						VELRINIXCommon.displayError(num);
					}
					if (9006 == num)
					{
						base.closeSelf(true, 5);
					}
					else if (1132 == num)
					{
						base.closeSelf(true, 5);
					}
					else if (1133 == num)
					{
						base.closeSelf(true, 5);
					}
				}
                BackupSettings* p_cBackupSettings = this.m_p_cBackupSettings;
				if (null != p_cBackupSettings && BackupSettings.isChangeToFolderMode(p_cBackupSettings))
				{
					base.closeSelf(false, 19);
					return;
				}
				base.closeSelf(false, 10);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.releaseResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}

		private BackgroundWorker bwFolders;

		private PictureBox picRetrieving;

		private Label lblRetrieving;

		private Container components;
	}
}
