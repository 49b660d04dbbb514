using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace VELRINIX
{
	public partial class VELRINIXToFolderInputForm : VELRINIXExForm
	{
		public unsafe VELRINIXToFolderInputForm()
		{
			try
			{
				this.InitializeComponent();
				this.m_p_cToFolderFileData = null;
				this.m_p_sToFolderId = null;
				this.m_p_cFromFolderInputForm = null;
				this.m_iFormGroup = 1;
				this.btnNext.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
				this.btnNext.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
				this.btnSkip.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSkip.png"));
				this.btnSkip.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSkipOver.png"));
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		private unsafe void releaseResources()
		{
			FileData* ptr = this.m_p_cToFolderFileData;
			if (ptr != null)
			{
				FileData* p_cToFolderFileData = ptr;
				FileData.destruct(p_cToFolderFileData);
				FileData._delete(p_cToFolderFileData);
				this.m_p_cToFolderFileData = null;
			}
			if (null != this.m_p_sToFolderId)
			{
				this.m_p_sToFolderId = null;
			}
			IContainer components = this.components;
			if (components != null)
			{
				components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(VELRINIXToFolderInputForm));
			this.label1 = new VELRINIXLabel();
			this.label2 = new VELRINIXLabel();
			this.txtFolderName = new TextBox();
			this.bwCreateFolder = new BackgroundWorker();
			this.bwFileDetail = new BackgroundWorker();
			this.btnNext = new VELRINIXImageButton();
			this.pictureBox1 = new PictureBox();
			this.btnSkip = new VELRINIXImageButton();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
            Color color = Color.Transparent;
			this.label1.BackColor = color;
			this.label1.BorderStyle = BorderStyle.None;
			this.label1.Font = new Font("MS UI Gothic", 14f, FontStyle.Bold, GraphicsUnit.Pixel, 128);
			Point location = new Point(94, 147);
			this.label1.Location = location;
			this.label1.Name = "label1";
			this.label1.ReadOnly = true;
            Size size = new Size(480, 14);
			this.label1.Size = size;
			this.label1.TabIndex = 0;
			this.label1.TabStop = false;
			this.label1.Text = "バックアップ先のフォルダ名を入力してください。";
			color = Color.Transparent;
			this.label2.BackColor = color;
			this.label2.BorderStyle = BorderStyle.None;
			this.label2.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			Point location2 = new Point(94, 213);
			this.label2.Location = location2;
			this.label2.Name = "label2";
			this.label2.ReadOnly = true;
            Size size2 = new Size(357, 12);
			this.label2.Size = size2;
			this.label2.TabIndex = 1;
			this.label2.TabStop = false;
			this.label2.Text = "例）仕事用ノートパソコン、家庭用パソコン等";
			this.txtFolderName.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			Point location3 = new Point(94, 179);
			this.txtFolderName.Location = location3;
			this.txtFolderName.Name = "txtFolderName";
            Size size3 = new Size(490, 19);
			this.txtFolderName.Size = size3;
			this.txtFolderName.TabIndex = 2;
			this.txtFolderName.TextChanged += new EventHandler(this.txtFolderName_TextChanged);
			this.bwCreateFolder.WorkerReportsProgress = true;
			this.bwCreateFolder.WorkerSupportsCancellation = true;
			this.bwCreateFolder.DoWork += new DoWorkEventHandler(this.bwCreateFolder_DoWork);
			this.bwCreateFolder.ProgressChanged += new ProgressChangedEventHandler(this.bwCreateFolder_ProgressChanged);
			this.bwCreateFolder.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwCreateFolder_RunWorkerCompleted);
			this.bwFileDetail.WorkerReportsProgress = true;
			this.bwFileDetail.WorkerSupportsCancellation = true;
			this.bwFileDetail.DoWork += new DoWorkEventHandler(this.bwFileDetail_DoWork);
			this.bwFileDetail.ProgressChanged += new ProgressChangedEventHandler(this.bwFileDetail_ProgressChanged);
			this.bwFileDetail.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwFileDetail_RunWorkerCompleted);
			this.btnNext.AutoSize = true;
			this.btnNext.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Color backColor = Color.Transparent;
			this.btnNext.BackColor = backColor;
			this.btnNext.Cursor = Cursors.Hand;
            this.btnNext.Enabled = false;
			this.btnNext.FlatAppearance.BorderSize = 0;
			backColor = Color.Transparent;
			this.btnNext.FlatAppearance.MouseDownBackColor = backColor;
			backColor = Color.Transparent;
			this.btnNext.FlatAppearance.MouseOverBackColor = backColor;
			this.btnNext.FlatStyle = FlatStyle.Flat;
			this.btnNext.Image = (Image)componentResourceManager.GetObject("btnNext.Image");
            this.btnNext.ImageHover = null;
            this.btnNext.ImageInvalid = null;
            this.btnNext.ImageNormal = null;
			Point location4 = new Point(476, 259);
			this.btnNext.Location = location4;
			Padding margin = new Padding(0);
			this.btnNext.Margin = margin;
			this.btnNext.Name = "btnNext";
            Size size4 = new Size(138, 43);
			this.btnNext.Size = size4;
			this.btnNext.TabIndex = 53;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
			Point location5 = new Point(64, 125);
			this.pictureBox1.Location = location5;
			this.pictureBox1.Name = "pictureBox1";
            Size size5 = new Size(550, 128);
			this.pictureBox1.Size = size5;
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 54;
			this.pictureBox1.TabStop = false;
			this.btnSkip.AutoSize = true;
			this.btnSkip.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			backColor = Color.Transparent;
			this.btnSkip.BackColor = backColor;
			this.btnSkip.Cursor = Cursors.Hand;
			this.btnSkip.FlatAppearance.BorderSize = 0;
			backColor = Color.Transparent;
			this.btnSkip.FlatAppearance.MouseDownBackColor = backColor;
			backColor = Color.Transparent;
			this.btnSkip.FlatAppearance.MouseOverBackColor = backColor;
			this.btnSkip.FlatStyle = FlatStyle.Flat;
			this.btnSkip.Image = (Image)componentResourceManager.GetObject("btnSkip.Image");
            this.btnSkip.ImageHover = null;
            this.btnSkip.ImageInvalid = null;
            this.btnSkip.ImageNormal = null;
			Point location6 = new Point(332, 259);
			this.btnSkip.Location = location6;
			Padding margin2 = new Padding(0);
			this.btnSkip.Margin = margin2;
			this.btnSkip.Name = "btnSkip";
            Size size6 = new Size(138, 43);
			this.btnSkip.Size = size6;
			this.btnSkip.TabIndex = 52;
			this.btnSkip.UseVisualStyleBackColor = false;
			this.btnSkip.Visible = false;
			this.btnSkip.Click += new EventHandler(this.btnSkip_Click);
            color = Color.FromArgb(238, 238, 238);
			this.BackColor = color;
			this.BackgroundImage = (Image)componentResourceManager.GetObject("$this.BackgroundImage");
            Size size7 = new Size(678, 420);
			this.ClientSize = size7;
			base.Controls.Add(this.btnSkip);
			base.Controls.Add(this.btnNext);
			base.Controls.Add(this.txtFolderName);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.pictureBox1);
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "VELRINIXToFolderInputForm";
			base.ShowIcon = true;
			this.Text = "自動バックアップ専用ツール";
			base.FormClosed += new FormClosedEventHandler(this.VELRINIXToFolderInput_FormClosed);
			base.Load += new EventHandler(this.VELRINIXToFolderInputForm_Load);
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
            base.PerformLayout();
        }

		private unsafe void VELRINIXToFolderInputForm_Load(object sender, EventArgs e)
		{
            int num = this.dispScreen();
			if (0 != num)
			{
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
			else
			{
                BackupSettings* p_cBackupSettings = this.m_p_cBackupSettings;
				if (p_cBackupSettings != null && !BackupSettings.isChangeToFolderMode(p_cBackupSettings))
				{
					this.btnSkip.Visible = true;
				}
			}
		}

		private void VELRINIXToFolderInput_FormClosed(object sender, FormClosedEventArgs e)
		{
			BackgroundWorker backgroundWorker = this.bwCreateFolder;
			if (null != backgroundWorker && backgroundWorker.IsBusy)
			{
				this.bwCreateFolder.CancelAsync();
			}
			BackgroundWorker backgroundWorker2 = this.bwFileDetail;
			if (null != backgroundWorker2 && backgroundWorker2.IsBusy)
			{
				this.bwFileDetail.CancelAsync();
			}
			this.closeFromFolderInputForm();
		}

		private void txtFolderName_TextChanged(object sender, EventArgs e)
		{
            if (0 < this.txtFolderName.Text.Length)
			{
				this.btnNext.Enabled = true;
			}
			else
			{
				this.btnNext.Enabled = false;
			}
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			this.txtFolderName.Text = this.txtFolderName.Text.Trim();
			int num;
			VELRINIXBackupManagement p_cBackupManagement = this.m_p_cBackupManagement;
			if (p_cBackupManagement != null && p_cBackupManagement.checkBackupExec())
			{
				num = 1011;
			}
			else if (1 > this.txtFolderName.Text.Length)
			{
				return;
			}
			else if (255 < this.txtFolderName.Text.Length)
			{
				num = 1014;
			}
			else if (Regex.IsMatch(this.txtFolderName.Text, "^[.]"))
			{
				num = 1013;
			}
			else
			{
				if (!Regex.IsMatch(this.txtFolderName.Text, "[\\\\/:*?\"<>|]"))
				{
					this.btnNext.Enabled = false;
					this.asyncCreateFolder();
					return;
				}
				num = 1012;
			}
			VELRINIXCommon.displayError(num);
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

		private void bwFileDetail_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (!base.IsDisposed)
			{
				object[] array = (object[])e.UserState;
                if (-1 == (int)array[0])
				{
					this.txtFolderName.Text = Environment.MachineName;
				}
			}
		}

		private unsafe void bwFileDetail_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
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
				else
				{
					if (!e.Cancelled)
					{
                        FileData* p_cToFolderFileData = this.m_p_cToFolderFileData;
						if (p_cToFolderFileData != null)
						{
							this.txtFolderName.Text = new string(FileData.getFileName(p_cToFolderFileData));
						}
						else
						{
                            this.txtFolderName.Text = "";
						}
					}
					if (1 > this.txtFolderName.Text.Length)
					{
                        this.txtFolderName.Text = Environment.MachineName;
					}
				}
			}
		}

		private void bwCreateFolder_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

        private unsafe void bwCreateFolder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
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
					else if (1135 == num)
					{
                        BackupSettings* p_cBackupSettings = this.m_p_cBackupSettings;
						if (null == p_cBackupSettings || !BackupSettings.isChangeToFolderMode(p_cBackupSettings))
						{
							base.closeSelf(true, 5);
						}
					}
				}
				else if (!e.Cancelled)
				{
                    BackupSettings* p_cBackupSettings2 = this.m_p_cBackupSettings;
					if (p_cBackupSettings2 != null && BackupSettings.isChangeToFolderMode(p_cBackupSettings2))
					{
						this.closeSelf(false);
					}
					else
					{
						this.openFromFolderInputForm();
						this.hideSelf();
					}
				}
                this.btnNext.Enabled = true;
			}
		}

		private int dispScreen()
		{
			this.asyncLoadFileDetail();
			return 0;
		}

		private void asyncLoadFileDetail()
		{
			if (!this.bwFileDetail.IsBusy)
			{
				this.bwFileDetail.RunWorkerAsync();
			}
		}

		private void asyncCreateFolder()
		{
			if (!this.bwCreateFolder.IsBusy)
			{
				this.bwCreateFolder.RunWorkerAsync();
			}
		}

        private unsafe void openFromFolderInputForm()
		{
			if (null == this.m_p_cFromFolderInputForm)
			{
				this.m_p_cFromFolderInputForm = new VELRINIXFromFolderInputForm();
				this.m_p_cFromFolderInputForm.FormClosed += new FormClosedEventHandler(this.closedFromFolderInputForm);
				this.m_p_cFromFolderInputForm.setLocation(this.m_pointLocation);
				this.m_p_cFromFolderInputForm.setLoginData(this.m_p_cLoginData);
				this.m_p_cFromFolderInputForm.setBackupSettings(this.m_p_cBackupSettings);
				this.m_p_cFromFolderInputForm.setWidgetSettings(this.m_p_cWidgetSettings);
				this.m_p_cFromFolderInputForm.setNoticeSettings(this.m_p_cNoticeSettings);
				this.m_p_cFromFolderInputForm.setConnectSettings(this.m_p_cConnectSettings);
				this.m_p_cFromFolderInputForm.setActiveTime(this.m_p_cActiveTime);
				this.m_p_cFromFolderInputForm.setClientData(this.m_p_cClientData);
				this.m_p_cFromFolderInputForm.setForceLogout(this.m_p_bForceLogout);
                BackupSettings* p_cBackupSettings = this.m_p_cBackupSettings;
				if (null == p_cBackupSettings || !BackupSettings.isChangeToFolderMode(p_cBackupSettings))
				{
					this.m_p_cFromFolderInputForm.setToFolderId(this.m_p_sToFolderId);
					this.m_p_cFromFolderInputForm.setToFolderPath(this.txtFolderName.Text);
				}
				this.m_p_cFromFolderInputForm.showSelf();
			}
		}

		private void closeFromFolderInputForm()
		{
            VELRINIXFromFolderInputForm p_cFromFolderInputForm = this.m_p_cFromFolderInputForm;
			if (null != p_cFromFolderInputForm)
			{
                p_cFromFolderInputForm.closeSelf();
                p_cFromFolderInputForm = this.m_p_cFromFolderInputForm;
				if (null != p_cFromFolderInputForm)
				{
                    p_cFromFolderInputForm.Dispose();
					this.m_p_cFromFolderInputForm = null;
				}
			}
		}

		private void closedFromFolderInputForm(object sender, FormClosedEventArgs e)
		{
			if (!base.IsDisposed)
			{
                Point location = this.m_p_cFromFolderInputForm.Location;
                this.Location = location;
				if (this.m_p_cFromFolderInputForm.getParentClose())
				{
					if (0 != this.m_p_cFromFolderInputForm.getOpenFormId())
					{
						base.closeSelf(true, this.m_p_cFromFolderInputForm.getOpenFormId());
					}
					else
					{
						base.closeSelf(true);
					}
				}
				else
				{
					this.showSelf();
				}
				if (null != this.m_p_cFromFolderInputForm)
				{
					this.m_p_cFromFolderInputForm.Dispose();
					this.m_p_cFromFolderInputForm = null;
				}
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

		private VELRINIXLabel label1;

		private VELRINIXLabel label2;

		private TextBox txtFolderName;

		private BackgroundWorker bwCreateFolder;

		private BackgroundWorker bwFileDetail;

		private VELRINIXImageButton btnNext;

		private PictureBox pictureBox1;

		private VELRINIXImageButton btnSkip;

		private Container components;

		private unsafe FileData* m_p_cToFolderFileData;

		private string m_p_sToFolderId;

		private VELRINIXFromFolderInputForm m_p_cFromFolderInputForm;
	}
}
