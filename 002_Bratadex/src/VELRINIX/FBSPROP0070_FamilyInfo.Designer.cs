using System.Runtime.InteropServices;

namespace VELRINIX
{
	public class FBSPROP0070_FamilyInfo : System.Windows.Forms.UserControl
	{
		private global::System.Windows.Forms.PictureBox picLine1;

		private global::System.Windows.Forms.PictureBox picLine2;

		private global::System.Windows.Forms.Label lblTitle;

		private global::VELRINIX.FBSPROP0050_ImageButton btnAddFamilyInfo;

		private global::System.Windows.Forms.Label lblFamilyCountValue;

		private global::System.Windows.Forms.Label lblFamilyCount;

		private global::System.EventHandler layoutHandler;

		private global::System.EventHandler removeHandler;

		private global::System.EventHandler editChangedHandler;

		private global::Bratadex.Message.VELRINIXMessageHandler velrinixMessageHandler;

		private global::Bratadex.Delegate.VELRINIXFileLinkClickedHandler fileLinkClickedHandler;

		private global::Bratadex.Delegate.PreviewFileHandler previewFileHandler;

		private global::System.EventHandler scrollLockHandler;

		private global::System.EventHandler scrollUnlockHandler;

		private global::System.Collections.Generic.List<global::VELRINIX.FBSPROP0070_FamilyMemberInfo> m_lstFamilyMemberInfo;

		private string m_strSessionId;

		private string m_strTerminalAuthId;

		private global::System.ComponentModel.Container components;

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
		{
			bool result;
			if (string.IsNullOrEmpty(strSessionId))
			{
				result = false;
			}
			else
			{
				this.m_strSessionId = strSessionId;
				this.m_strTerminalAuthId = strTerminalAuthId;
				if (this.m_lstFamilyMemberInfo != null)
				{
					int count = this.m_lstFamilyMemberInfo.Count;
					int num = 0;
					if (num < count)
					{
						do
						{
							this.m_lstFamilyMemberInfo[num].SetConnectSettings(this.m_strSessionId, this.m_strTerminalAuthId);
							num++;
						}
						while (num < count);
					}
				}
				result = true;
			}
			return result;
		}

		public void LayoutControls()
		{
			int bottom = this.lblFamilyCount.Bottom;
			int count = this.m_lstFamilyMemberInfo.Count;
			int num = 0;
			if (num < count)
			{
				do
				{
					FBSPROP0070_FamilyMemberInfo fbsprop0070_FamilyMemberInfo = this.m_lstFamilyMemberInfo[num];
					fbsprop0070_FamilyMemberInfo.ControlIndex = num;
					fbsprop0070_FamilyMemberInfo.Location = new global::System.Drawing.Point(0, bottom);
					fbsprop0070_FamilyMemberInfo.Title = string.Format("家族情報{0}", num + 1);
					bottom = fbsprop0070_FamilyMemberInfo.Bottom;
					num++;
				}
				while (num < count);
			}
			this.picLine2.Top = bottom + 20;
			this.btnAddFamilyInfo.Top = this.picLine2.Top + 5;
			base.Height = this.btnAddFamilyInfo.Bottom + 20;
			this.lblFamilyCountValue.Text = string.Format("{0}人 ／ {1}人", count, 10);
			this.btnAddFamilyInfo.Enabled = (count != 10);
			this.raise_Layout(this, new global::System.EventArgs());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetEdit(global::Bratadex.Data.CEmployee Employee)
		{
			bool result;
			if (Employee == null)
			{
				result = false;
			}
			else if (this.m_lstFamilyMemberInfo == null)
			{
				result = false;
			}
			else
			{
				int count = this.m_lstFamilyMemberInfo.Count;
				if (count > 0)
				{
					Employee.Families = new global::System.Collections.Generic.List<global::Bratadex.Data.CEmployeeFamily>();
				}
				int num = 0;
				if (num < count)
				{
					do
					{
						FBSPROP0070_FamilyMemberInfo fbsprop0070_FamilyMemberInfo = this.m_lstFamilyMemberInfo[num];
						global::Bratadex.Data.CEmployeeFamily cemployeeFamily = new global::Bratadex.Data.CEmployeeFamily();
						if (fbsprop0070_FamilyMemberInfo.GetEdit(cemployeeFamily))
						{
							Employee.Families.Add(cemployeeFamily);
						}
						num++;
					}
					while (num < count);
				}
				result = true;
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetEdit(global::Bratadex.Data.CEmployee Employee)
		{
			bool result;
			if (Employee == null)
			{
				result = false;
			}
			else if (Employee.Families == null)
			{
				result = true;
			}
			else
			{
				int count = Employee.Families.Count;
				if (count > 0)
				{
					this.m_lstFamilyMemberInfo = new global::System.Collections.Generic.List<FBSPROP0070_FamilyMemberInfo>();
				}
				result = true;
				int num = 0;
				if (num < count)
				{
					do
					{
						global::Bratadex.Data.CEmployeeFamily employeeFamily = Employee.Families[num];
						if (!this.AddFamilyInfo(employeeFamily))
						{
							result = false;
							break;
						}
						num++;
					}
					while (num < count);
				}
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool AddFamilyInfo(Bratadex.Data.CEmployeeFamily Family)
		{
			this.raise_ScrollLock(this, new global::System.EventArgs());
			FBSPROP0070_FamilyMemberInfo fbsprop0070_FamilyMemberInfo = new FBSPROP0070_FamilyMemberInfo();
			fbsprop0070_FamilyMemberInfo.SetConnectSettings(this.m_strSessionId, this.m_strTerminalAuthId);
			bool result;
			if (Family != null && !fbsprop0070_FamilyMemberInfo.SetEdit(Family))
			{
				this.raise_ScrollUnlock(this, new global::System.EventArgs());
				result = false;
			}
			else
			{
				fbsprop0070_FamilyMemberInfo.ControlIndex = this.m_lstFamilyMemberInfo.Count;
				this.m_lstFamilyMemberInfo.Add(fbsprop0070_FamilyMemberInfo);
				this.Controls.Add(fbsprop0070_FamilyMemberInfo);
				fbsprop0070_FamilyMemberInfo.Layout += new global::System.EventHandler(this.FamilyMemberInfo_OnLayout);
				fbsprop0070_FamilyMemberInfo.EditChanged += new global::System.EventHandler(this.FamilyMemberInfo_OnEditChanged);
				fbsprop0070_FamilyMemberInfo.Remove += new global::System.EventHandler(this.FamilyMemberInfo_OnRemove);
				fbsprop0070_FamilyMemberInfo.VELRINIXMessage += new global::Bratadex.Message.VELRINIXMessageHandler(this.FamilyMemberInfo_OnVELRINIXMessage);
				fbsprop0070_FamilyMemberInfo.VELRINIXFileLinkClicked += new global::Bratadex.Delegate.VELRINIXFileLinkClickedHandler(this.FamilyMemberInfo_OnVELRINIXFileLinkClicked);
				fbsprop0070_FamilyMemberInfo.PreviewFile += new global::Bratadex.Delegate.PreviewFileHandler(this.FamilyMemberInfo_OnPreviewFile);
				fbsprop0070_FamilyMemberInfo.ScrollLock += new global::System.EventHandler(this.FamilyMemberInfo_OnScrollLock);
				fbsprop0070_FamilyMemberInfo.ScrollUnlock += new global::System.EventHandler(this.FamilyMemberInfo_OnScrollUnlock);
				this.LayoutControls();
				this.raise_EditChanged(this, new global::System.EventArgs());
				result = true;
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ValidRequired()
		{
			bool result;
			if (this.m_lstFamilyMemberInfo == null)
			{
				result = true;
			}
			else
			{
				int count = this.m_lstFamilyMemberInfo.Count;
				result = true;
				int num = 0;
				if (num < count)
				{
					do
					{
						if (!this.m_lstFamilyMemberInfo[num].ValidRequired())
						{
							result = false;
							break;
						}
						num++;
					}
					while (num < count);
				}
			}
			return result;
		}

		public global::Bratadex.VELRINIXMessageCode ValidLength(ref global::System.Collections.Generic.List<string> lstMessageParam)
		{
			global::Bratadex.VELRINIXMessageCode result = global::Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
			if (this.m_lstFamilyMemberInfo != null)
			{
				int count = this.m_lstFamilyMemberInfo.Count;
				int num = 0;
				while (num < count)
				{
					global::Bratadex.VELRINIXMessageCode fbsmessageCode = this.m_lstFamilyMemberInfo[num].ValidLength(ref lstMessageParam);
					if (fbsmessageCode != global::Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR)
					{
						result = fbsmessageCode;
						break;
					}
					num++;
				}
			}
			return result;
		}

		public global::Bratadex.VELRINIXMessageCode ValidFormat(ref global::System.Collections.Generic.List<string> lstMessageParam)
		{
			global::Bratadex.VELRINIXMessageCode result = global::Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR;
			if (this.m_lstFamilyMemberInfo != null)
			{
				int count = this.m_lstFamilyMemberInfo.Count;
				int num = 0;
				while (num < count)
				{
					global::Bratadex.VELRINIXMessageCode fbsmessageCode = this.m_lstFamilyMemberInfo[num].ValidFormat(ref lstMessageParam);
					if (fbsmessageCode != global::Bratadex.VELRINIXMessageCode.VELRINIX_NO_ERROR)
					{
						result = fbsmessageCode;
						break;
					}
					num++;
				}
			}
			return result;
		}

		public event global::System.EventHandler Layout
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.layoutHandler = (global::System.EventHandler)global::System.Delegate.Combine(this.layoutHandler, value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.layoutHandler = (global::System.EventHandler)global::System.Delegate.Remove(this.layoutHandler, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected void raise_Layout(object value0, global::System.EventArgs value1)
		{
			global::System.EventHandler eventHandler = this.layoutHandler;
			if (eventHandler != null)
			{
				eventHandler(value0, value1);
			}
		}

		public event global::System.EventHandler Remove
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.removeHandler = (global::System.EventHandler)global::System.Delegate.Combine(this.removeHandler, value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.removeHandler = (global::System.EventHandler)global::System.Delegate.Remove(this.removeHandler, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected void raise_Remove(object value0, global::System.EventArgs value1)
		{
			global::System.EventHandler eventHandler = this.removeHandler;
			if (eventHandler != null)
			{
				eventHandler(value0, value1);
			}
		}

		public event global::System.EventHandler EditChanged
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.editChangedHandler = (global::System.EventHandler)global::System.Delegate.Combine(this.editChangedHandler, value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.editChangedHandler = (global::System.EventHandler)global::System.Delegate.Remove(this.editChangedHandler, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected void raise_EditChanged(object value0, global::System.EventArgs value1)
		{
			global::System.EventHandler eventHandler = this.editChangedHandler;
			if (eventHandler != null)
			{
				eventHandler(value0, value1);
			}
		}

		public event global::Bratadex.Message.VELRINIXMessageHandler VELRINIXMessage
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.velrinixMessageHandler = (global::Bratadex.Message.VELRINIXMessageHandler)global::System.Delegate.Combine(this.velrinixMessageHandler, value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.velrinixMessageHandler = (global::Bratadex.Message.VELRINIXMessageHandler)global::System.Delegate.Remove(this.velrinixMessageHandler, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected void raise_VELRINIXMessage(object value0, global::Bratadex.Message.CFBSMessageEventArgs value1)
		{
			global::Bratadex.Message.VELRINIXMessageHandler fbsmessageHandler = this.velrinixMessageHandler;
			if (fbsmessageHandler != null)
			{
				fbsmessageHandler(value0, value1);
			}
		}

		public event global::Bratadex.Delegate.VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.fileLinkClickedHandler = (global::Bratadex.Delegate.VELRINIXFileLinkClickedHandler)global::System.Delegate.Combine(this.fileLinkClickedHandler, value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.fileLinkClickedHandler = (global::Bratadex.Delegate.VELRINIXFileLinkClickedHandler)global::System.Delegate.Remove(this.fileLinkClickedHandler, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected void raise_VELRINIXFileLinkClicked(object value0, global::Bratadex.EventArgs.CFBSFileLinkClickedEventArgs value1)
		{
			global::Bratadex.Delegate.VELRINIXFileLinkClickedHandler fbsfileLinkClickedHandler = this.fileLinkClickedHandler;
			if (fbsfileLinkClickedHandler != null)
			{
				fbsfileLinkClickedHandler(value0, value1);
			}
		}

		public event global::Bratadex.Delegate.PreviewFileHandler PreviewFile
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.previewFileHandler = (global::Bratadex.Delegate.PreviewFileHandler)global::System.Delegate.Combine(this.previewFileHandler, value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.previewFileHandler = (global::Bratadex.Delegate.PreviewFileHandler)global::System.Delegate.Remove(this.previewFileHandler, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected void raise_PreviewFile(object value0, global::Bratadex.EventArgs.CPreviewFileEventArgs value1)
		{
			global::Bratadex.Delegate.PreviewFileHandler previewFileHandler = this.previewFileHandler;
			if (previewFileHandler != null)
			{
				previewFileHandler(value0, value1);
			}
		}

		public event global::System.EventHandler ScrollLock
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.scrollLockHandler = (global::System.EventHandler)global::System.Delegate.Combine(this.scrollLockHandler, value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.scrollLockHandler = (global::System.EventHandler)global::System.Delegate.Remove(this.scrollLockHandler, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected void raise_ScrollLock(object value0, global::System.EventArgs value1)
		{
			global::System.EventHandler eventHandler = this.scrollLockHandler;
			if (eventHandler != null)
			{
				eventHandler(value0, value1);
			}
		}

		public event global::System.EventHandler ScrollUnlock
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.scrollUnlockHandler = (global::System.EventHandler)global::System.Delegate.Combine(this.scrollUnlockHandler, value);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.scrollUnlockHandler = (global::System.EventHandler)global::System.Delegate.Remove(this.scrollUnlockHandler, value);
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		protected void raise_ScrollUnlock(object value0, global::System.EventArgs value1)
		{
			global::System.EventHandler eventHandler = this.scrollUnlockHandler;
			if (eventHandler != null)
			{
				eventHandler(value0, value1);
			}
		}

		public void btnAddFamilyInfo_OnCommand(object sender, global::Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			this.AddFamilyInfo(null);
		}

		public void FamilyMemberInfo_OnLayout(object sender, global::System.EventArgs e)
		{
			this.LayoutControls();
			this.raise_EditChanged(this, new global::System.EventArgs());
		}

		public void FamilyMemberInfo_OnEditChanged(object sender, global::System.EventArgs e)
		{
			this.raise_EditChanged(this, new global::System.EventArgs());
		}

		public void FamilyMemberInfo_OnRemove(object sender, global::System.EventArgs e)
		{
			this.raise_ScrollLock(this, new global::System.EventArgs());
			FBSPROP0070_FamilyMemberInfo item = sender as FBSPROP0070_FamilyMemberInfo;
			this.m_lstFamilyMemberInfo.Remove(item);
			this.Controls.Remove(item);
			this.LayoutControls();
			this.raise_EditChanged(this, new global::System.EventArgs());
		}

		public void FamilyMemberInfo_OnVELRINIXMessage(object sender, global::Bratadex.Message.CFBSMessageEventArgs e)
		{
			this.raise_VELRINIXMessage(sender, e);
		}

		public void FamilyMemberInfo_OnVELRINIXFileLinkClicked(object sender, global::Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
		{
			this.raise_VELRINIXFileLinkClicked(sender, e);
		}

		public void FamilyMemberInfo_OnPreviewFile(object sender, global::Bratadex.EventArgs.CPreviewFileEventArgs e)
		{
			this.raise_PreviewFile(sender, e);
		}

		public void FamilyMemberInfo_OnScrollLock(object sender, global::System.EventArgs e)
		{
			this.raise_ScrollLock(sender, e);
		}

		public void FamilyMemberInfo_OnScrollUnlock(object sender, global::System.EventArgs e)
		{
			this.raise_ScrollUnlock(sender, e);
		}

		public FBSPROP0070_FamilyInfo()
		{
			bool flag = false;
			try
			{
				base.SetStyle(global::System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
				base.SetStyle(global::System.Windows.Forms.ControlStyles.UserPaint, true);
				base.SetStyle(global::System.Windows.Forms.ControlStyles.ResizeRedraw, true);
				this.m_lstFamilyMemberInfo = new global::System.Collections.Generic.List<FBSPROP0070_FamilyMemberInfo>();
				this.InitializeComponent();
				this.btnAddFamilyInfo.Command += new global::Bratadex.Delegate.ButtonCommandHandler(this.btnAddFamilyInfo_OnCommand);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070_FamilyInfo));
			this.btnAddFamilyInfo = new FBSPROP0050_ImageButton();
			this.picLine2 = new global::System.Windows.Forms.PictureBox();
			this.lblFamilyCountValue = new global::System.Windows.Forms.Label();
			this.lblFamilyCount = new global::System.Windows.Forms.Label();
			this.picLine1 = new global::System.Windows.Forms.PictureBox();
			this.lblTitle = new global::System.Windows.Forms.Label();
			((global::System.ComponentModel.ISupportInitialize)this.picLine2).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.picLine1).BeginInit();
			base.SuspendLayout();
			this.btnAddFamilyInfo.BackColor = global::System.Drawing.Color.Transparent;
			this.btnAddFamilyInfo.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("btnAddFamilyInfo.Image");
			this.btnAddFamilyInfo.ImageHover = (global::System.Drawing.Image)componentResourceManager.GetObject("btnAddFamilyInfo.ImageHover");
			this.btnAddFamilyInfo.ImageNormal = (global::System.Drawing.Image)componentResourceManager.GetObject("btnAddFamilyInfo.ImageNormal");
			this.btnAddFamilyInfo.Location = new global::System.Drawing.Point(29, 103);
			this.btnAddFamilyInfo.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnAddFamilyInfo.Name = "btnAddFamilyInfo";
			this.btnAddFamilyInfo.Size = new global::System.Drawing.Size(138, 30);
			this.btnAddFamilyInfo.TabIndex = 3;
			this.picLine2.BackColor = global::System.Drawing.Color.Transparent;
			this.picLine2.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("picLine2.Image");
			this.picLine2.Location = new global::System.Drawing.Point(30, 92);
			this.picLine2.Name = "picLine2";
			this.picLine2.Size = new global::System.Drawing.Size(730, 2);
			this.picLine2.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine2.TabIndex = 259;
			this.picLine2.TabStop = false;
			this.lblFamilyCountValue.AutoSize = true;
			this.lblFamilyCountValue.BackColor = global::System.Drawing.Color.Transparent;
			this.lblFamilyCountValue.Location = new global::System.Drawing.Point(161, 52);
			this.lblFamilyCountValue.Name = "lblFamilyCountValue";
			this.lblFamilyCountValue.Size = new global::System.Drawing.Size(73, 12);
			this.lblFamilyCountValue.TabIndex = 2;
			this.lblFamilyCountValue.Text = "10人 ／ 10人";
			this.lblFamilyCountValue.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFamilyCount.AutoSize = true;
			this.lblFamilyCount.BackColor = global::System.Drawing.Color.Transparent;
			this.lblFamilyCount.Location = new global::System.Drawing.Point(33, 52);
			this.lblFamilyCount.Name = "lblFamilyCount";
			this.lblFamilyCount.Size = new global::System.Drawing.Size(53, 12);
			this.lblFamilyCount.TabIndex = 1;
			this.lblFamilyCount.Text = "扶養家族";
			this.lblFamilyCount.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.picLine1.BackColor = global::System.Drawing.Color.Transparent;
			this.picLine1.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("picLine1.Image");
			this.picLine1.Location = new global::System.Drawing.Point(10, 38);
			this.picLine1.Name = "picLine1";
			this.picLine1.Size = new global::System.Drawing.Size(750, 2);
			this.picLine1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine1.TabIndex = 256;
			this.picLine1.TabStop = false;
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = global::System.Drawing.Color.Transparent;
			this.lblTitle.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblTitle.Location = new global::System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new global::System.Drawing.Size(57, 12);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "家族情報";
			this.lblTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.Transparent;
			base.Controls.Add(this.btnAddFamilyInfo);
			base.Controls.Add(this.picLine2);
			base.Controls.Add(this.lblFamilyCountValue);
			base.Controls.Add(this.lblFamilyCount);
			base.Controls.Add(this.picLine1);
			base.Controls.Add(this.lblTitle);
			base.Name = "FBSPROP0070_FamilyInfo";
			base.Size = new global::System.Drawing.Size(770, 140);
			((global::System.ComponentModel.ISupportInitialize)this.picLine2).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.picLine1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
}
