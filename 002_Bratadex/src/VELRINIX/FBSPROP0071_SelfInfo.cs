/*
 * Shows one person's details read-only, together with image boxes for a personal-number file and
 * for identity files, and a box listing related files. SetConnectSettings stores the session and
 * terminal ids and pushes them into the file boxes. SetEdit then fills the text fields, moves rows
 * by control type and loads the files, adding one identity box per file after the first through
 * AddIdentityFile. The control's height follows whichever is lower on screen: the relation box or
 * the last identity box. Each height change raises this class's Layout event. Preview and
 * link-click events from the child boxes are passed on to this control's subscribers with the
 * child as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Bratadex;
using Bratadex.EventArgs;
using Bratadex.Delegate;
using Bratadex.Message;
using Bratadex.Data;
using Bratadex.Ctrl;

namespace VELRINIX
{
	public class FBSPROP0071_SelfInfo : UserControl
	{
		#region Event

		/// <summary>
		/// A separate event from the inherited Control.Layout, which has a different handler type;
		/// it is raised only by raise_Layout after the height is recomputed.
		/// </summary>
		public event System.EventHandler Layout;
		[CompilerGenerated]
		protected void raise_Layout(object value0, EventArgs value1)
		{
			// The delegate is copied to a local so that an unsubscribe between the null check and
			// the call cannot leave it null.
			EventHandler @event = Layout;
			if (@event != null)
			{
				@event.Invoke(value0, value1);
			}
		}

		public event VELRINIXMessageHandler VELRINIXMessage;
		[CompilerGenerated]
		protected void raise_VELRINIXMessage(object value0, CFBSMessageEventArgs value1)
		{
			VELRINIXMessageHandler @event = VELRINIXMessage;
			if (@event != null)
			{
				@event.Invoke(value0, value1);
			}
		}

		public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;
		[CompilerGenerated]
		protected void raise_VELRINIXFileLinkClicked(object value0, CFBSFileLinkClickedEventArgs value1)
		{
			VELRINIXFileLinkClickedHandler @event = VELRINIXFileLinkClicked;
			if (@event != null)
			{
				@event.Invoke(value0, value1);
			}
		}

		public event PreviewFileHandler PreviewFile;
		[CompilerGenerated]
		protected void raise_PreviewFile(object value0, CPreviewFileEventArgs value1)
		{
			PreviewFileHandler @event = PreviewFile;
			if (@event != null)
			{
				@event.Invoke(value0, value1);
			}
		}

		private void rfbRelationFile_OnLayout(object sender, EventArgs e)
		{
			// Example: relation box bottom 386 (332+54) and last identity box bottom 365 give a
			// height of 386. This relies on m_lstIdentityFile never being empty, which the
			// constructor ensures.
			int lBottom = rfbRelationFile.Bottom;
			lBottom = Math.Max(lBottom, m_lstIdentityFile[m_lstIdentityFile.Count - 1].Bottom);
			this.Height = lBottom;

			raise_Layout(this, new EventArgs());
		}

		private void rfbRelationFile_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
		{
			raise_VELRINIXFileLinkClicked(sender, e);
		}

		private void fibMyNumberFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
		{
			raise_PreviewFile(sender, e);
		}

		private void fibIdentityFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
		{
			raise_PreviewFile(sender, e);
		}

		#endregion

		#region Method

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
		{
			// An empty session id changes nothing and returns false; a null terminal id is
			// accepted.
			if (string.IsNullOrEmpty(strSessionId))
			{
				return false;
			}
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			fibMyNumberFile.SessionId = strSessionId;
			fibMyNumberFile.TerminalAuthId = m_strTerminalAuthId;
			// The ids are also kept in fields so that boxes created later by AddIdentityFile
			// receive them; this loop covers the fixed box and any boxes already added.
			if (m_lstIdentityFile != null)
			{
				int count = m_lstIdentityFile.Count;
				for (int i = 0; i < count; i++)
				{
					FBSPROP0070_FileImageBox fileImageBoxTemp = m_lstIdentityFile[i];
					fileImageBoxTemp.SessionId = m_strSessionId;
					fileImageBoxTemp.TerminalAuthId = m_strTerminalAuthId;
				}
			}

			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetEdit(CEmployee Employee)
		{
			// A null employee returns false before any field is touched.
			if (Employee == null)
			{
				return false;
			}

			// 区分による表示レイアウト変更
			LayoutDisp(Employee.ControlType);

			// 区分
			string lControlTypeValue = Employee.ControlType == 0 ? "従業員" : "個人事業主";
			// Zero picks the first label and any other value the second, which matches the branch
			// in LayoutDisp.
			lblControlTypeValue.Text = lControlTypeValue;

			// 社員・管理番号
			txtControlNumber.Text = Employee.ControlNumber;

			// 部署
			txtDepartment.Text = Employee.Department;

			// 氏名
			txtFullName.Text = Employee.LastName + " " + Employee.FirstName;

			// 氏名かな
			txtFullNameKana.Text = Employee.LastNameKana + " " + Employee.FirstNameKana;

			// 個人番号
			if (Employee.MyNumberDirty)
			{
				// The stored number itself is never shown. A dirty record shows a mask if a new
				// number is present, or blank otherwise. A clean record shows the registered text
				// if a number exists, or blank otherwise.
				if (string.IsNullOrEmpty(Employee.NewMyNumber))
				{
					lblMyNumberValue.Text = "";
				}
				else
				{
					lblMyNumberValue.Text = "************";
				}
			}
			else if (string.IsNullOrEmpty(Employee.MyNumber))
			{
				lblMyNumberValue.Text = "";
			}
			else
			{
				lblMyNumberValue.Text = "登録済み";
			}
			

			// メールアドレス
			txtEmail.Text = Employee.Email;

			// 住所
			txtAddress.Text = Employee.Address;

			// 生年月日
			lblBirthdayValue.Text = Employee.Birthday;

			// Mode and Type are set before Initialize, and Dirty before SetSource, so each box is
			// prepared in the current mode before it receives data.
			fibMyNumberFile.Mode = m_enumMode;
			fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
			fibMyNumberFile.Initialize();
			CEmployeeFile employeeFile;

			if (Employee.MyNumberFile != null)
			{
				employeeFile = Employee.MyNumberFile;
				fibMyNumberFile.Dirty = employeeFile.Dirty;
				if (!fibMyNumberFile.SetSource(employeeFile))
				{
					// A failed load ends SetEdit here, so the identity and relation files are left
					// unloaded.
					return false;
				}
			}

			fibIdentityFile.Mode = m_enumMode;
			fibIdentityFile.Type = FileImageBoxType.IdentityFile;
			fibIdentityFile.Initialize();

			if (Employee.IdentityFileList != null)
			{
				int count;
				count = Employee.IdentityFileList.Count;
				for (int i = 0; i < count; i++)
				{
					CEmployeeFile employeeFileTemp;
					employeeFileTemp = Employee.IdentityFileList[i];
					// The first file goes into the fixed designer box and each later one gets a
					// new box. For example, three files give the fixed box plus two added ones, so
					// the list count is 3.
					if ((0 == i))
					{
						fibIdentityFile.Dirty = employeeFileTemp.Dirty;
						if (!fibIdentityFile.SetSource(employeeFileTemp))
						{
							return false;
						}
					}
					else
					{
						if (!this.AddIdentityFile(employeeFileTemp))
						{
							return false;
						}
					}
				}
			}

			if (Employee.RelationFileList != null)
			{
				int lCount;
				lCount = Employee.RelationFileList.Count;
				for (int i = 0; i < lCount; i++)
				{
					CEmployeeRelationFile lRelationFile = Employee.RelationFileList[i];
					// Relation files are appended in list order; the first failure ends SetEdit
					// with false.
					if (!rfbRelationFile.AddFile(lRelationFile))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Uses the same height rule as the relation-box layout handler, for callers that need the
		/// height refreshed on demand.
		/// </summary>
		public void Expand()
		{
			int lBottom = rfbRelationFile.Bottom;
			lBottom = Math.Max(lBottom, m_lstIdentityFile[m_lstIdentityFile.Count - 1].Bottom);
			this.Height = lBottom;

			raise_Layout(this, new EventArgs());
		}

		public void UpdateFileImageBoxMode()
		{
			// Re-initializes the personal-number box and every identity box in the current mode;
			// the Mode setter calls this.
			fibMyNumberFile.Mode = m_enumMode;
			fibMyNumberFile.Initialize();

			int count = m_lstIdentityFile.Count;
			for (int i = 0; i < count; i++)
			{
				FBSPROP0070_FileImageBox fileImageBoxTemp = m_lstIdentityFile[i];
				fileImageBoxTemp.Mode = m_enumMode;
				fileImageBoxTemp.Initialize();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool AddIdentityFile(CEmployeeFile IdentityFile)
		{
			// The current last box is taken before the new one is added, so the new box sits
			// directly under it: a last bottom of 365 gives Top 365.
			FBSPROP0070_FileImageBox l_fibLastIdentityFile = m_lstIdentityFile[m_lstIdentityFile.Count - 1];
			FBSPROP0070_FileImageBox l_fibIdentityFile = new FBSPROP0070_FileImageBox();

			// The box is in Controls and in the list before SetSource runs, so it stays there even
			// when this method returns false.
			this.Controls.Add(l_fibIdentityFile);
			m_lstIdentityFile.Add(l_fibIdentityFile);
			l_fibIdentityFile.Mode = m_enumMode;
			l_fibIdentityFile.Type = FileImageBoxType.IdentityFile;
			l_fibIdentityFile.SessionId = m_strSessionId;
			l_fibIdentityFile.TerminalAuthId = m_strTerminalAuthId;
			l_fibIdentityFile.Left = fibIdentityFile.Left;
			l_fibIdentityFile.Top = l_fibLastIdentityFile.Bottom;
			// Uses the same handler as the fixed box, so previews from added boxes are forwarded
			// the same way.
			l_fibIdentityFile.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(this.fibIdentityFile_OnPreviewFile);

			// A null file adds an empty box and still resizes the control.
			if (IdentityFile != null)
			{
				l_fibIdentityFile.Dirty = IdentityFile.Dirty;
				if (!l_fibIdentityFile.SetSource(IdentityFile))
				{
					return false;
				}
			}

			// Example: three boxes of height 138 starting at 227 end at 641, which beats 386, so
			// Height becomes 641.
			int lBottom = rfbRelationFile.Bottom;
			lBottom = Math.Max(lBottom, m_lstIdentityFile[m_lstIdentityFile.Count - 1].Bottom);
			this.Height = lBottom;

			raise_Layout(this, new EventArgs());
			return true;
		}

		// レイアウト
		public void LayoutDisp(int nControlType)
		{
			// Rows are spaced 30 pixels apart. Zero shows the department row and starts the name
			// row at 142, matching the designer. Any other value hides the department and moves
			// every later row up by 30, so the name takes the department's row at 112.
			if (nControlType == 0)
			{
				// 従業員の場合

				// 部署の表示
				lblDepartment.Visible = true;
				txtDepartment.Visible = true;

				// 部署以降の項目を下へずらす
				this.lblFullName.Top = 142;
				this.txtFullName.Top = 142;
				this.lblFullNameKana.Top = 172;
				this.txtFullNameKana.Top = 172;
				this.lblMyNumber.Top = 202;
				this.lblMyNumberValue.Top = 202;
				this.lblEmail.Top = 232;
				this.txtEmail.Top = 232;
				this.lblAddress.Top = 262;
				this.txtAddress.Top = 262;
				this.lblBirthday.Top = 292;
				this.lblBirthdayValue.Top = 292;
			}
			else
			{
				// 個人事業主の場合

				// 部署の非表示
				lblDepartment.Visible = false;
				txtDepartment.Visible = false;

				// 部署以降の項目を上へずらす
				this.lblFullName.Top = 112;
				this.txtFullName.Top = 112;
				this.lblFullNameKana.Top = 142;
				this.txtFullNameKana.Top = 142;
				this.lblMyNumber.Top = 172;
				this.lblMyNumberValue.Top = 172;
				this.lblEmail.Top = 202;
				this.txtEmail.Top = 202;
				this.lblAddress.Top = 232;
				this.txtAddress.Top = 232;
				this.lblBirthday.Top = 262;
				this.lblBirthdayValue.Top = 262;
			}
		}
		#endregion

		#region Property

		/// <summary>
		/// Setting the mode re-initializes all file boxes at once, not only the boxes filled
		/// afterwards.
		/// </summary>
		public FileImageBoxMode Mode
		{
			get
			{
				return m_enumMode;
			}
			set
			{
				m_enumMode = value;
				this.UpdateFileImageBoxMode();
			}
		}

		#endregion

		#region Constructor

		public FBSPROP0071_SelfInfo()
		{
			// If anything below throws, the finally block disposes the base control and the
			// exception continues to the caller.
			bool bolBase = false;
			try
			{
				// フォームの初回描画のちらつきを抑える
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.ResizeRedraw, true);
				// The list and mode are set before InitializeComponent, and fibIdentityFile is
				// added after it, because the designer box exists only once InitializeComponent
				// has run.
				m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();
				m_enumMode = FileImageBoxMode.Confirmation;

				InitializeComponent();

				// イベント割り当て
				rfbRelationFile.Layout += new System.EventHandler(this.rfbRelationFile_OnLayout);
				rfbRelationFile.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(this.rfbRelationFile_OnVELRINIXFileLinkClicked);
				fibMyNumberFile.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(this.fibMyNumberFile_OnPreviewFile);
				fibIdentityFile.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(this.fibIdentityFile_OnPreviewFile);

				// FileImageBoxリストに登録
				m_lstIdentityFile.Add(fibIdentityFile);

				// The relation box is made non-editable, as the rest of this control is
				// display-only.
				rfbRelationFile.SetEditable(false);

				bolBase = true;
			}
			finally
			{
				if (!bolBase)
					base.Dispose(true);
			}

		}

		#endregion

		#region Dispose

		/// <summary>
		/// With disposing true, the container is released first and base.Dispose still runs if that
		/// throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					InternalDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#endregion

		#region Component Designer generated code

		private void InternalDispose()
		{
			// The container is disposed only when non-null.
			var r = components;
			if (r != null)
				r.Dispose();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0071_SelfInfo));
			this.lblTitle = new System.Windows.Forms.Label();
			this.picLine1 = new System.Windows.Forms.PictureBox();
			this.lblControlType = new System.Windows.Forms.Label();
			this.lblControlTypeValue = new System.Windows.Forms.Label();
			this.lblControlNumber = new System.Windows.Forms.Label();
			this.txtControlNumber = new Bratadex.Ctrl.CDragableTextBox();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.txtDepartment = new Bratadex.Ctrl.CDragableTextBox();
			this.lblFullName = new System.Windows.Forms.Label();
			this.txtFullName = new Bratadex.Ctrl.CDragableTextBox();
			this.lblFullNameKana = new System.Windows.Forms.Label();
			this.txtFullNameKana = new Bratadex.Ctrl.CDragableTextBox();
			this.lblMyNumber = new System.Windows.Forms.Label();
			this.lblMyNumberValue = new System.Windows.Forms.Label();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new Bratadex.Ctrl.CDragableTextBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.txtAddress = new Bratadex.Ctrl.CDragableTextBox();
			this.lblBirthday = new System.Windows.Forms.Label();
			this.lblBirthdayValue = new System.Windows.Forms.Label();
			this.picLine2 = new System.Windows.Forms.PictureBox();
			this.lblRelationFile = new System.Windows.Forms.Label();
			this.rfbRelationFile = new FBSPROP0070_RelationFileBox();
			this.lblMyNumberFile = new System.Windows.Forms.Label();
			this.fibMyNumberFile = new FBSPROP0070_FileImageBox();
			this.lblIdentityFile = new System.Windows.Forms.Label();
			this.fibIdentityFile = new FBSPROP0070_FileImageBox();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(57, 12);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "本人情報";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picLine1
			// 
			this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
			this.picLine1.Location = new System.Drawing.Point(10, 36);
			this.picLine1.Name = "picLine1";
			this.picLine1.Size = new System.Drawing.Size(750, 2);
			this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine1.TabIndex = 265;
			this.picLine1.TabStop = false;
			// 
			// lblControlType
			// 
			this.lblControlType.AutoSize = true;
			this.lblControlType.BackColor = System.Drawing.Color.Transparent;
			this.lblControlType.Location = new System.Drawing.Point(257, 52);
			this.lblControlType.Name = "lblControlType";
			this.lblControlType.Size = new System.Drawing.Size(29, 12);
			this.lblControlType.TabIndex = 1;
			this.lblControlType.Text = "区分";
			this.lblControlType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblControlTypeValue
			// 
			this.lblControlTypeValue.AutoSize = true;
			this.lblControlTypeValue.BackColor = System.Drawing.Color.Transparent;
			this.lblControlTypeValue.Location = new System.Drawing.Point(378, 52);
			this.lblControlTypeValue.Name = "lblControlTypeValue";
			this.lblControlTypeValue.Size = new System.Drawing.Size(53, 12);
			this.lblControlTypeValue.TabIndex = 2;
			this.lblControlTypeValue.Text = "区分表示";
			this.lblControlTypeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblControlNumber
			// 
			this.lblControlNumber.AutoSize = true;
			this.lblControlNumber.BackColor = System.Drawing.Color.Transparent;
			this.lblControlNumber.Location = new System.Drawing.Point(257, 82);
			this.lblControlNumber.Name = "lblControlNumber";
			this.lblControlNumber.Size = new System.Drawing.Size(83, 12);
			this.lblControlNumber.TabIndex = 3;
			this.lblControlNumber.Text = "社員・管理番号";
			this.lblControlNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtControlNumber
			// 
			this.txtControlNumber.BackColor = System.Drawing.Color.Transparent;
			this.txtControlNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtControlNumber.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtControlNumber.Location = new System.Drawing.Point(380, 82);
			this.txtControlNumber.Name = "txtControlNumber";
			this.txtControlNumber.ReadOnly = true;
			this.txtControlNumber.Size = new System.Drawing.Size(300, 12);
			this.txtControlNumber.TabIndex = 4;
			this.txtControlNumber.TabStop = false;
			this.txtControlNumber.Text = "社員・管理番号表示";
			// 
			// lblDepartment
			// 
			this.lblDepartment.AutoSize = true;
			this.lblDepartment.BackColor = System.Drawing.Color.Transparent;
			this.lblDepartment.Location = new System.Drawing.Point(257, 112);
			this.lblDepartment.Name = "lblDepartment";
			this.lblDepartment.Size = new System.Drawing.Size(29, 12);
			this.lblDepartment.TabIndex = 5;
			this.lblDepartment.Text = "部署";
			this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDepartment
			// 
			this.txtDepartment.BackColor = System.Drawing.Color.Transparent;
			this.txtDepartment.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDepartment.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtDepartment.Location = new System.Drawing.Point(380, 112);
			this.txtDepartment.Name = "txtDepartment";
			this.txtDepartment.ReadOnly = true;
			this.txtDepartment.Size = new System.Drawing.Size(300, 12);
			this.txtDepartment.TabIndex = 6;
			this.txtDepartment.TabStop = false;
			this.txtDepartment.Text = "部署表示";
			// 
			// lblFullName
			// 
			this.lblFullName.AutoSize = true;
			this.lblFullName.BackColor = System.Drawing.Color.Transparent;
			this.lblFullName.Location = new System.Drawing.Point(257, 142);
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.Size = new System.Drawing.Size(29, 12);
			this.lblFullName.TabIndex = 7;
			this.lblFullName.Text = "氏名";
			this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFullName
			// 
			this.txtFullName.BackColor = System.Drawing.Color.Transparent;
			this.txtFullName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtFullName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtFullName.Location = new System.Drawing.Point(380, 142);
			this.txtFullName.Name = "txtFullName";
			this.txtFullName.ReadOnly = true;
			this.txtFullName.Size = new System.Drawing.Size(300, 12);
			this.txtFullName.TabIndex = 8;
			this.txtFullName.TabStop = false;
			this.txtFullName.Text = "氏名表示";
			// 
			// lblFullNameKana
			// 
			this.lblFullNameKana.AutoSize = true;
			this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
			this.lblFullNameKana.Location = new System.Drawing.Point(257, 172);
			this.lblFullNameKana.Name = "lblFullNameKana";
			this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
			this.lblFullNameKana.TabIndex = 9;
			this.lblFullNameKana.Text = "氏名カナ";
			this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFullNameKana
			// 
			this.txtFullNameKana.BackColor = System.Drawing.Color.Transparent;
			this.txtFullNameKana.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtFullNameKana.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtFullNameKana.Location = new System.Drawing.Point(380, 172);
			this.txtFullNameKana.Name = "txtFullNameKana";
			this.txtFullNameKana.ReadOnly = true;
			this.txtFullNameKana.Size = new System.Drawing.Size(300, 12);
			this.txtFullNameKana.TabIndex = 10;
			this.txtFullNameKana.TabStop = false;
			this.txtFullNameKana.Text = "氏名カナ表示";
			// 
			// lblMyNumber
			// 
			this.lblMyNumber.AutoSize = true;
			this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumber.Location = new System.Drawing.Point(257, 202);
			this.lblMyNumber.Name = "lblMyNumber";
			this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
			this.lblMyNumber.TabIndex = 11;
			this.lblMyNumber.Text = "個人番号";
			this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMyNumberValue
			// 
			this.lblMyNumberValue.AutoSize = true;
			this.lblMyNumberValue.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumberValue.Location = new System.Drawing.Point(378, 202);
			this.lblMyNumberValue.Name = "lblMyNumberValue";
			this.lblMyNumberValue.Size = new System.Drawing.Size(77, 12);
			this.lblMyNumberValue.TabIndex = 12;
			this.lblMyNumberValue.Text = "個人番号表示";
			this.lblMyNumberValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.BackColor = System.Drawing.Color.Transparent;
			this.lblEmail.Location = new System.Drawing.Point(257, 232);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(69, 12);
			this.lblEmail.TabIndex = 13;
			this.lblEmail.Text = "メールアドレス";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtEmail
			// 
			this.txtEmail.BackColor = System.Drawing.Color.Transparent;
			this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtEmail.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtEmail.Location = new System.Drawing.Point(380, 232);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.ReadOnly = true;
			this.txtEmail.Size = new System.Drawing.Size(300, 12);
			this.txtEmail.TabIndex = 14;
			this.txtEmail.TabStop = false;
			this.txtEmail.Text = "メールアドレス表示";
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.BackColor = System.Drawing.Color.Transparent;
			this.lblAddress.Location = new System.Drawing.Point(257, 262);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(29, 12);
			this.lblAddress.TabIndex = 15;
			this.lblAddress.Text = "住所";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAddress
			// 
			this.txtAddress.BackColor = System.Drawing.Color.Transparent;
			this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtAddress.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtAddress.Location = new System.Drawing.Point(380, 262);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.ReadOnly = true;
			this.txtAddress.Size = new System.Drawing.Size(300, 12);
			this.txtAddress.TabIndex = 16;
			this.txtAddress.TabStop = false;
			this.txtAddress.Text = "住所表示";
			// 
			// lblBirthday
			// 
			this.lblBirthday.AutoSize = true;
			this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
			this.lblBirthday.Location = new System.Drawing.Point(257, 292);
			this.lblBirthday.Name = "lblBirthday";
			this.lblBirthday.Size = new System.Drawing.Size(53, 12);
			this.lblBirthday.TabIndex = 17;
			this.lblBirthday.Text = "生年月日";
			this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBirthdayValue
			// 
			this.lblBirthdayValue.AutoSize = true;
			this.lblBirthdayValue.BackColor = System.Drawing.Color.Transparent;
			this.lblBirthdayValue.Location = new System.Drawing.Point(378, 292);
			this.lblBirthdayValue.Name = "lblBirthdayValue";
			this.lblBirthdayValue.Size = new System.Drawing.Size(77, 12);
			this.lblBirthdayValue.TabIndex = 18;
			this.lblBirthdayValue.Text = "生年月日表示";
			this.lblBirthdayValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picLine2
			// 
			this.picLine2.Image = ((System.Drawing.Image)(resources.GetObject("picLine2.Image")));
			this.picLine2.Location = new System.Drawing.Point(255, 322);
			this.picLine2.Name = "picLine2";
			this.picLine2.Size = new System.Drawing.Size(505, 2);
			this.picLine2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine2.TabIndex = 277;
			this.picLine2.TabStop = false;
			// 
			// lblRelationFile
			// 
			this.lblRelationFile.AutoSize = true;
			this.lblRelationFile.BackColor = System.Drawing.Color.Transparent;
			this.lblRelationFile.Location = new System.Drawing.Point(257, 340);
			this.lblRelationFile.Name = "lblRelationFile";
			this.lblRelationFile.Size = new System.Drawing.Size(110, 12);
			this.lblRelationFile.TabIndex = 19;
			this.lblRelationFile.Text = "関連ファイル／フォルダ";
			this.lblRelationFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rfbRelationFile
			// 
			this.rfbRelationFile.Location = new System.Drawing.Point(328, 332);
			this.rfbRelationFile.Name = "rfbRelationFile";
			this.rfbRelationFile.SessionId = null;
			this.rfbRelationFile.Size = new System.Drawing.Size(428, 54);
			this.rfbRelationFile.TabIndex = 20;
			this.rfbRelationFile.TerminalAuthId = null;
			// 
			// lblMyNumberFile
			// 
			this.lblMyNumberFile.AutoSize = true;
			this.lblMyNumberFile.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumberFile.Location = new System.Drawing.Point(28, 59);
			this.lblMyNumberFile.Name = "lblMyNumberFile";
			this.lblMyNumberFile.Size = new System.Drawing.Size(123, 12);
			this.lblMyNumberFile.TabIndex = 21;
			this.lblMyNumberFile.Text = "個人番号確認用ファイル";
			this.lblMyNumberFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fibMyNumberFile
			// 
			this.fibMyNumberFile.BackColor = System.Drawing.Color.Transparent;
			this.fibMyNumberFile.Dirty = false;
			this.fibMyNumberFile.DispType = DispType.Show;
			this.fibMyNumberFile.DispVisible = true;
			this.fibMyNumberFile.ExpandVisible = true;
			this.fibMyNumberFile.FileId = null;
			this.fibMyNumberFile.FilePath = null;
			this.fibMyNumberFile.LocalFileData = null;
			this.fibMyNumberFile.Location = new System.Drawing.Point(5, 69);
			this.fibMyNumberFile.Mode = FileImageBoxMode.Confirmation;
			this.fibMyNumberFile.Name = "fibMyNumberFile";
			this.fibMyNumberFile.PreviewSupport = false;
			this.fibMyNumberFile.SessionId = null;
			this.fibMyNumberFile.Size = new System.Drawing.Size(225, 138);
			this.fibMyNumberFile.SourceLocation = SourceLocation.Default;
			this.fibMyNumberFile.TabIndex = 22;
			this.fibMyNumberFile.TerminalAuthId = null;
			this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
			this.fibMyNumberFile.XVisible = false;
			// 
			// lblIdentityFile
			// 
			this.lblIdentityFile.AutoSize = true;
			this.lblIdentityFile.BackColor = System.Drawing.Color.Transparent;
			this.lblIdentityFile.Location = new System.Drawing.Point(28, 217);
			this.lblIdentityFile.Name = "lblIdentityFile";
			this.lblIdentityFile.Size = new System.Drawing.Size(99, 12);
			this.lblIdentityFile.TabIndex = 23;
			this.lblIdentityFile.Text = "身元確認用ファイル";
			this.lblIdentityFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fibIdentityFile
			// 
			this.fibIdentityFile.BackColor = System.Drawing.Color.Transparent;
			this.fibIdentityFile.Dirty = false;
			this.fibIdentityFile.DispType = DispType.Show;
			this.fibIdentityFile.DispVisible = true;
			this.fibIdentityFile.ExpandVisible = true;
			this.fibIdentityFile.FileId = null;
			this.fibIdentityFile.FilePath = null;
			this.fibIdentityFile.LocalFileData = null;
			this.fibIdentityFile.Location = new System.Drawing.Point(5, 227);
			this.fibIdentityFile.Mode = FileImageBoxMode.Confirmation;
			this.fibIdentityFile.Name = "fibIdentityFile";
			this.fibIdentityFile.PreviewSupport = false;
			this.fibIdentityFile.SessionId = null;
			this.fibIdentityFile.Size = new System.Drawing.Size(225, 138);
			this.fibIdentityFile.SourceLocation = SourceLocation.Default;
			this.fibIdentityFile.TabIndex = 24;
			this.fibIdentityFile.TerminalAuthId = null;
			this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
			this.fibIdentityFile.XVisible = false;
			// 
			// FBSPROP0071_SelfInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblBirthdayValue);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.lblMyNumberValue);
			this.Controls.Add(this.txtFullNameKana);
			this.Controls.Add(this.txtFullName);
			this.Controls.Add(this.txtDepartment);
			this.Controls.Add(this.txtControlNumber);
			this.Controls.Add(this.lblControlTypeValue);
			this.Controls.Add(this.lblRelationFile);
			this.Controls.Add(this.picLine2);
			this.Controls.Add(this.lblIdentityFile);
			this.Controls.Add(this.lblMyNumberFile);
			this.Controls.Add(this.lblBirthday);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.lblMyNumber);
			this.Controls.Add(this.lblFullNameKana);
			this.Controls.Add(this.lblFullName);
			this.Controls.Add(this.lblDepartment);
			this.Controls.Add(this.lblControlNumber);
			this.Controls.Add(this.lblControlType);
			this.Controls.Add(this.picLine1);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.rfbRelationFile);
			this.Controls.Add(this.fibMyNumberFile);
			this.Controls.Add(this.fibIdentityFile);
			this.Name = "FBSPROP0071_SelfInfo";
			this.Size = new System.Drawing.Size(770, 394);
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Declarations

		private Label lblTitle;
		private PictureBox picLine1;
		private Label lblControlType;
		private Label lblControlTypeValue;
		private Label lblControlNumber;
		private CDragableTextBox txtControlNumber;
		private Label lblDepartment;
		private CDragableTextBox txtDepartment;
		private Label lblFullName;
		private CDragableTextBox txtFullName;
		private Label lblFullNameKana;
		private CDragableTextBox txtFullNameKana;
		private Label lblMyNumber;
		private Label lblMyNumberValue;
		private Label lblEmail;
		private CDragableTextBox txtEmail;
		private Label lblAddress;
		private CDragableTextBox txtAddress;
		private Label lblBirthday;
		private Label lblBirthdayValue;
		private PictureBox picLine2;
		private Label lblRelationFile;
		private FBSPROP0070_RelationFileBox rfbRelationFile;
		private Label lblMyNumberFile;
		private FBSPROP0070_FileImageBox fibMyNumberFile;
		private Label lblIdentityFile;
		private FBSPROP0070_FileImageBox fibIdentityFile;
		/// <summary>
		/// Identity boxes in top-to-bottom order; element 0 is always fibIdentityFile, so index
		/// Count-1 is the lowest box.
		/// </summary>
		private List<FBSPROP0070_FileImageBox> m_lstIdentityFile;

		/// <summary>
		/// Kept so that identity boxes created after SetConnectSettings get the same session id.
		/// </summary>
		private string m_strSessionId;

		private string m_strTerminalAuthId;

		/// <summary>
		/// Starts as Confirmation and is applied to every file box in SetEdit, AddIdentityFile and
		/// UpdateFileImageBoxMode.
		/// </summary>
		private FileImageBoxMode m_enumMode;

		private System.ComponentModel.Container components;
		#endregion

	}
}
