/*
 * Shows one family member's details read-only in a user control: full name, kana name, birthday, a
 * masked MyNumber with a reveal button, a MyNumber file box, a vertical stack of identity file
 * boxes and a relation file box. Callers pass the session with SetConnectSettings and fill the
 * fields with SetEdit. A reveal needs both the session and the family id, so both calls must come
 * first. Clicking the button starts an async request; the result handler shows the number and
 * flips the button, and a second click masks it again. Whenever boxes grow, the control's Height
 * becomes the lower of the relation box bottom and the last identity box bottom, and its own
 * Layout event tells the parent. Preview, link and message events from the child boxes and the
 * request are forwarded through this control's events.
 */
using System; 
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Ctrl;
using Bratadex.Data;
using Bratadex.Delegate;
using Bratadex.EventArgs;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;
using Bratadex.Message;

namespace VELRINIX
{
	public class FBSPROP0060_FamilyMemberInfo : UserControl
	{
		private Label lblFullName;

		private CDragableTextBox txtFullName;

		private Label lblFullNameKana;

		private CDragableTextBox txtFullNameKana;

		private FBSPROP0070_FileImageBox fibMyNumberFile;

		private FBSPROP0070_FileImageBox fibIdentityFile;

		private FBSPROP0070_RelationFileBox rfbRelationFile;

		private PictureBox picLine1;

		private Label lblTitle;

		private Label lblRelationFile;

		private FBSPROP0050_ImageButton btnShowMyNumber;

		private PictureBox picLine2;

		private Label lblBirthdayValue;

		private Label lblMyNumberValue;

		private Label lblBirthday;

		private Label lblMyNumber;

		private Label lblIdentityFile;

		private ImageList ilShowMyNumber;

		private Label lblMyNumberFile;

		private int m_nIndex;

		/// <summary>
		/// Holds fibIdentityFile at index 0 from the constructor onward, so it is never empty and
		/// Count - 1 always names the lowest identity box.
		/// </summary>
		private List<FBSPROP0070_FileImageBox> m_lstIdentityFile;

		private string m_strSessionId;

		private string m_strTerminalAuthId;

		private string m_strFamilyId;

		/// <summary>
		/// Show means the number is masked and the next click fetches it; Hide means it is visible
		/// and the next click masks it.
		/// </summary>
		private DispType m_enumShowMyNumber;

		/// <summary>
		/// One request object is reused for every reveal; its busy flag lets the click handler drop
		/// clicks while a request is pending.
		/// </summary>
		private CInterfaceMyNumberMyNumber m_MyNumberMyNumber;

		private IContainer components;

		/// <summary>
		/// Returns false and changes nothing when the session id is null or empty. The terminal
		/// auth id is copied as given. Every box already in the identity list is updated, including
		/// ones added by SetEdit earlier.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
		{
			bool flag;
			if (string.IsNullOrEmpty(strSessionId))
			{
				flag = false;
			}
			else
			{
				m_strSessionId = strSessionId;
				m_strTerminalAuthId = strTerminalAuthId;
				fibMyNumberFile.SessionId = strSessionId;
				fibMyNumberFile.TerminalAuthId = m_strTerminalAuthId;
				if (m_lstIdentityFile != null)
				{
					int count = m_lstIdentityFile.Count;
					int num = 0;
					if (0 < count)
					{
						do
						{
							FBSPROP0070_FileImageBox identityFileBox = m_lstIdentityFile[num];
							identityFileBox.SessionId = m_strSessionId;
							identityFileBox.TerminalAuthId = m_strTerminalAuthId;
							num++;
						}
						while (num < count);
					}
				}
				flag = true;
			}
			return flag;
		}

        /// <summary>
        /// The first identity file goes into the designer box and each later one into a new box
        /// from AddIdentityFile. For three files that means index 0 in fibIdentityFile and indexes
        /// 1 and 2 in new boxes, so the list count becomes 3. A failed SetSource or AddFile returns
        /// false at once, and items set before it stay shown.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetEdit(CEmployeeFamily Family)
		{
			bool flag;
			if (Family == null)
			{
				flag = false;
			}
			else
			{
				m_strFamilyId = Family.FamilyId;
				((TextBox)txtFullName).Text = Family.LastName + " " + Family.FirstName;
				((TextBox)txtFullNameKana).Text = Family.LastNameKana + " " + Family.FirstNameKana;
				// When the member has a MyNumber, only twelve asterisks are shown; the real value
				// comes from the server on reveal. When there is none, the button is hidden so no
				// request can be made.
				if (string.IsNullOrEmpty(Family.MyNumber))
				{
					lblMyNumberValue.Text = "";
					btnShowMyNumber.Visible = false;
				}
				else
				{
					lblMyNumberValue.Text = "************";
					btnShowMyNumber.Visible = true;
				}
				lblBirthdayValue.Text = Family.Birthday;
				fibMyNumberFile.Mode = FileImageBoxMode.Detail;
				fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
				fibMyNumberFile.Initialize();
				if (Family.MyNumberFile != null && !fibMyNumberFile.SetSource(Family.MyNumberFile))
				{
					flag = false;
				}
				else
				{
					fibIdentityFile.Mode = FileImageBoxMode.Detail;
					fibIdentityFile.Type = FileImageBoxType.IdentityFile;
					fibIdentityFile.Initialize();
					if (Family.IdentityFileList != null)
					{
						int count = Family.IdentityFileList.Count;
						int num = 0;
						if (0 < count)
						{
							CEmployeeFile element;
							do
							{
								element = Family.IdentityFileList[num];
								if (num == 0)
								{
									if (!fibIdentityFile.SetSource(element))
									{
										return false;
									}
								}
								else if (!AddIdentityFile(element))
								{
									return false;
								}
								num++;
							}
							while (num < count);
						}
					}
					if (Family.RelationFileList != null)
					{
						int endExclusive = Family.RelationFileList.Count;
						int start = 0;
						if (0 < endExclusive)
						{
							do
							{
								CEmployeeRelationFile employeeRelationFile = Family.RelationFileList[start];
								if (!rfbRelationFile.AddFile(employeeRelationFile))
								{
									return false;
								}
								start++;
							}
							while (start < endExclusive);
						}
					}
					flag = true;
				}
			}
			return flag;
		}

		/// <summary>
		/// Expects the list to hold at least the designer box. The new box joins Controls and the
		/// list before SetSource runs, so it stays even when SetSource fails. A null file still
		/// adds an empty box.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool AddIdentityFile(CEmployeeFile IdentityFile)
		{
			int lastIndex = m_lstIdentityFile.Count - 1;
			FBSPROP0070_FileImageBox previousFileBox = m_lstIdentityFile[lastIndex];
			FBSPROP0070_FileImageBox fileImageBox = new FBSPROP0070_FileImageBox();
			Controls.Add(fileImageBox);
			m_lstIdentityFile.Add(fileImageBox);
			fileImageBox.Mode = FileImageBoxMode.Detail;
			fileImageBox.Type = FileImageBoxType.IdentityFile;
			fileImageBox.SessionId = m_strSessionId;
			fileImageBox.TerminalAuthId = m_strTerminalAuthId;
			fileImageBox.Left = fibIdentityFile.Left;
			// Stacks the box directly under the previous one: the designer box at top 227 with
			// height 138 ends at 365, so the first added box starts at 365.
			fileImageBox.Top = previousFileBox.Bottom;
			fileImageBox.PreviewFile += fibIdentityFile_OnPreviewFile;
			bool result;
			if (IdentityFile != null && !fileImageBox.SetSource(IdentityFile))
			{
				result = false;
			}
			else
			{
				int num2 = rfbRelationFile.Bottom;
				int num3 = m_lstIdentityFile.Count - 1;
				FBSPROP0070_FileImageBox lastFileBox = m_lstIdentityFile[num3];
				// The relation box ends at 166 + 54 = 220 and the first added box at 365 + 138 =
				// 503, so Height becomes 503.
				num2 = Math.Max(num2, lastFileBox.Bottom);
				Height = num2;
				this.Layout?.Invoke(this, new EventArgs());
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Returns false without a request when the session or family id is missing. True only
		/// means the request was started; the outcome arrives in
		/// MyNumberMyNumber_OnAsyncRequestResultRetrieved.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetMyNumber()
		{
			bool result;
			if (string.IsNullOrEmpty(m_strSessionId))
			{
				result = false;
			}
			else if (string.IsNullOrEmpty(m_strFamilyId))
			{
				result = false;
			}
			else
			{
				CInterfaceMyNumberMyNumber mMyNumberMyNumber = m_MyNumberMyNumber;
				mMyNumberMyNumber.SessionId = m_strSessionId;
				mMyNumberMyNumber.TerminalAuthId = m_strTerminalAuthId;
				mMyNumberMyNumber.Id = m_strFamilyId;
				mMyNumberMyNumber.IdType = 2;
				m_MyNumberMyNumber.AsyncRequest();
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Hides Control.Layout; subscribers to this event are told only when this code resizes the
		/// control for its file boxes.
		/// </summary>
		public new event EventHandler Layout;

		public event VELRINIXMessageHandler VELRINIXMessage;

		public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;

		public event PreviewFileHandler PreviewFile;

		public void rfbRelationFile_OnLayout(object sender, EventArgs e)
		{
			int num = rfbRelationFile.Bottom;
			int num2 = m_lstIdentityFile.Count - 1;
			FBSPROP0070_FileImageBox lastFileBox = m_lstIdentityFile[num2];
			num = Math.Max(num, lastFileBox.Bottom);
			Height = num;
			this.Layout?.Invoke(this, new EventArgs());
		}

		public void rfbRelationFile_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
		{
			this.VELRINIXFileLinkClicked?.Invoke(sender, e);
		}

		/// <summary>
		/// The Show case leaves the state unchanged; only a successful result switches it to Hide.
		/// </summary>
		public void btnShowMyNumber_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			switch (m_enumShowMyNumber)
			{
			case DispType.Show:
				if (!m_MyNumberMyNumber.IsAsyncBusy())
				{
					GetMyNumber();
				}
				break;
			case DispType.Hide:
			{
				FBSPROP0050_ImageButton fBSPROP0050_ImageButton = btnShowMyNumber;
				// Images 0 and 1 are the normal and hover pictures of one button look; images 2
				// and 3, set in the result handler, are those of the other.
				fBSPROP0050_ImageButton.Image = ilShowMyNumber.Images[1];
				fBSPROP0050_ImageButton.ImageHover = ilShowMyNumber.Images[1];
				fBSPROP0050_ImageButton.ImageNormal = ilShowMyNumber.Images[0];
				lblMyNumberValue.Text = "************";
				m_enumShowMyNumber = DispType.Show;
				break;
			}
			}
		}

		/// <summary>
		/// On failure, a 401 whose description exactly matches "Trust Failure" (case-sensitive)
		/// raises MEPCZ126, and any other failure raises MEPCZ903. A 200 with parsed XML shows the
		/// number and switches to Hide. A 200 without XML only writes the raw text to debug output,
		/// so the number stays masked.
		/// </summary>
		public void MyNumberMyNumber_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
		{
			CRequestResult requestResult = e.RequestResult;
			if (requestResult.RequestStatus != RequestStatus.Success)
			{
				if (requestResult.ResponseStatusCode == 401 && string.Compare(requestResult.ResponseStatusDescription, "Trust Failure", ignoreCase: false) == 0)
				{
					CFBSMessageEventArgs e2 = new CFBSMessageEventArgs("FBSPROP0060_FamilyMemberInfo.cpp", 275, VELRINIXMessageCode.MEPCZ126, null);
					this.VELRINIXMessage?.Invoke(this, e2);
				}
				else
				{
					CFBSMessageEventArgs e3 = new CFBSMessageEventArgs("FBSPROP0060_FamilyMemberInfo.cpp", 284, VELRINIXMessageCode.MEPCZ903, null);
					this.VELRINIXMessage?.Invoke(this, e3);
				}
			}
			else if (requestResult.ResponseStatusCode == 200)
			{
				if (requestResult.XmlData != null)
				{
					string myNumber = (requestResult.XmlData as CMyNumberMyNumberRoot).MyNumber;
					FBSPROP0050_ImageButton fBSPROP0050_ImageButton = btnShowMyNumber;
					fBSPROP0050_ImageButton.Image = ilShowMyNumber.Images[3];
					fBSPROP0050_ImageButton.ImageHover = ilShowMyNumber.Images[3];
					fBSPROP0050_ImageButton.ImageNormal = ilShowMyNumber.Images[2];
					lblMyNumberValue.Text = myNumber;
					m_enumShowMyNumber = DispType.Hide;
				}
				else
				{
					Debug.WriteLine(requestResult.XmlString);
				}
			}
			else
			{
				// For other status codes, nothing is shown to the user. An error code read from
				// the response header is logged only when IsHttpError accepts the pair.
				int responseStatusCode = requestResult.ResponseStatusCode;
				int requestId = global::GlobalFunctions.GetResponseErrorCode(requestResult.ResponseHeader);
				if (global::GlobalFunctions.IsHttpError(responseStatusCode, requestId))
				{
					global::GlobalFunctions.WriteHttpErrorLog("FBSPROP0060_FamilyMemberInfo.cpp", "VELRINIX::FBSPROP0060_FamilyMemberInfo::MyNumberMyNumber_OnAsyncRequestResultRetrieved", 296, responseStatusCode, requestId);
				}
			}
		}

		public void fibMyNumberFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
		{
			this.PreviewFile?.Invoke(sender, e);
		}

		/// <summary>
		/// Also serves every identity box added by AddIdentityFile. The original sender is passed
		/// on so listeners can tell which box asked for the preview.
		/// </summary>
		public void fibIdentityFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
		{
			this.PreviewFile?.Invoke(sender, e);
		}

		public string Title
		{
			get
			{
				return lblTitle.Text;
			}
			set
			{
				lblTitle.Text = value;
			}
		}

		/// <summary>
		/// The list and request object are created before InitializeComponent, and the designer
		/// identity box is added after it so that it is index 0. If any step throws, the finally
		/// disposes the control before the exception propagates.
		/// </summary>
		public FBSPROP0060_FamilyMemberInfo()
		{
			bool flag = false;
			try
			{
				SetStyle(ControlStyles.SupportsTransparentBackColor, value: true);
				SetStyle(ControlStyles.UserPaint, value: true);
				SetStyle(ControlStyles.ResizeRedraw, value: true);
				m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();
				m_MyNumberMyNumber = new CInterfaceMyNumberMyNumber();
				InitializeComponent();
				rfbRelationFile.Layout += rfbRelationFile_OnLayout;
				rfbRelationFile.VELRINIXFileLinkClicked += rfbRelationFile_OnVELRINIXFileLinkClicked;
				btnShowMyNumber.Command += btnShowMyNumber_OnCommand;
				m_MyNumberMyNumber.OnAsyncRequestResultRetrieved += MyNumberMyNumber_OnAsyncRequestResultRetrieved;
				fibMyNumberFile.PreviewFile += fibMyNumberFile_OnPreviewFile;
				fibIdentityFile.PreviewFile += fibIdentityFile_OnPreviewFile;
				m_lstIdentityFile.Add(fibIdentityFile);
				rfbRelationFile.SetEditable(bEditable: false);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(disposing: true);
				}
			}
		}

		/// <summary>
		/// Fixed designer positions: AddIdentityFile and the height calculation build on
		/// fibIdentityFile's location and size and rfbRelationFile's bounds. The button images are
		/// read by index from the ImageList order set here. fibIdentityFile's Edit mode here is
		/// overwritten with Detail by SetEdit.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FBSPROP0060_FamilyMemberInfo));
			this.picLine1 = new PictureBox();
			this.lblTitle = new Label();
			this.lblRelationFile = new Label();
			this.btnShowMyNumber = new FBSPROP0050_ImageButton();
			this.picLine2 = new PictureBox();
			this.lblBirthdayValue = new Label();
			this.lblMyNumberValue = new Label();
			this.txtFullNameKana = new CDragableTextBox();
			this.txtFullName = new CDragableTextBox();
			this.lblBirthday = new Label();
			this.lblMyNumber = new Label();
			this.lblFullNameKana = new Label();
			this.lblFullName = new Label();
			this.lblIdentityFile = new Label();
			this.lblMyNumberFile = new Label();
			this.fibMyNumberFile = new FBSPROP0070_FileImageBox();
			this.fibIdentityFile = new FBSPROP0070_FileImageBox();
			this.rfbRelationFile = new FBSPROP0070_RelationFileBox();
			this.ilShowMyNumber = new ImageList(this.components);
			((ISupportInitialize)this.picLine1).BeginInit();
			((ISupportInitialize)this.picLine2).BeginInit();
			this.SuspendLayout();
			// 
			// picLine1
			// 
			this.picLine1.Image = (Image)resources.GetObject("picLine1.Image");
			this.picLine1.Location = new Point(36, 38);
			this.picLine1.Name = "picLine1";
			this.picLine1.Size = new Size(730, 2);
			this.picLine1.TabIndex = 79;
			this.picLine1.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = Color.White;
			this.lblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new Point(36, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(64, 12);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "家族情報1";
			// 
			// lblRelationFile
			// 
			this.lblRelationFile.AutoSize = true;
			this.lblRelationFile.BackColor = Color.Transparent;
			this.lblRelationFile.Location = new Point(275, 174);
			this.lblRelationFile.Name = "lblRelationFile";
			this.lblRelationFile.Size = new Size(110, 12);
			this.lblRelationFile.TabIndex = 10;
			this.lblRelationFile.Text = "関連ファイル／フォルダ";
			this.lblRelationFile.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// btnShowMyNumber
			// 
			this.btnShowMyNumber.BackColor = Color.Transparent;
			this.btnShowMyNumber.Image = (Image)resources.GetObject("btnShowMyNumber.Image");
			this.btnShowMyNumber.ImageHover = (Image)resources.GetObject("btnShowMyNumber.ImageHover");
			this.btnShowMyNumber.ImageNormal = (Image)resources.GetObject("btnShowMyNumber.ImageNormal");
			this.btnShowMyNumber.Location = new Point(550, 95);
			this.btnShowMyNumber.Margin = new Padding(0);
			this.btnShowMyNumber.Name = "btnShowMyNumber";
			this.btnShowMyNumber.Size = new Size(72, 30);
			this.btnShowMyNumber.TabIndex = 7;
			// 
			// picLine2
			// 
			this.picLine2.Image = (Image)resources.GetObject("picLine2.Image");
			this.picLine2.Location = new Point(261, 159);
			this.picLine2.Name = "picLine2";
			this.picLine2.Size = new Size(505, 2);
			this.picLine2.TabIndex = 113;
			this.picLine2.TabStop = false;
			// 
			// lblBirthdayValue
			// 
			this.lblBirthdayValue.BackColor = Color.Transparent;
			this.lblBirthdayValue.Location = new Point(398, 130);
			this.lblBirthdayValue.Name = "lblBirthdayValue";
			this.lblBirthdayValue.Size = new Size(300, 14);
			this.lblBirthdayValue.TabIndex = 8;
			this.lblBirthdayValue.Text = "生年月日";
			this.lblBirthdayValue.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblMyNumberValue
			// 
			this.lblMyNumberValue.BackColor = Color.Transparent;
			this.lblMyNumberValue.Location = new Point(398, 105);
			this.lblMyNumberValue.Name = "lblMyNumberValue";
			this.lblMyNumberValue.Size = new Size(300, 14);
			this.lblMyNumberValue.TabIndex = 6;
			this.lblMyNumberValue.Text = "個人番号";
			this.lblMyNumberValue.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txtFullNameKana
			// 
			((TextBoxBase)this.txtFullNameKana).BackColor = Color.Transparent;
			this.txtFullNameKana.BorderStyle = BorderStyle.None;
			this.txtFullNameKana.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
			this.txtFullNameKana.Location = new Point(398, 80);
			this.txtFullNameKana.Name = "txtFullNameKana";
			this.txtFullNameKana.ReadOnly = true;
			this.txtFullNameKana.Size = new Size(300, 14);
			this.txtFullNameKana.TabIndex = 4;
			this.txtFullNameKana.TabStop = false;
			((TextBox)this.txtFullNameKana).Text = "氏名カナ";
			// 
			// txtFullName
			// 
			((TextBoxBase)this.txtFullName).BackColor = Color.Transparent;
			this.txtFullName.BorderStyle = BorderStyle.None;
			this.txtFullName.Font = new Font("MS UI Gothic", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
			this.txtFullName.Location = new Point(398, 55);
			this.txtFullName.Name = "txtFullName";
			this.txtFullName.ReadOnly = true;
			this.txtFullName.Size = new Size(300, 14);
			this.txtFullName.TabIndex = 2;
			this.txtFullName.TabStop = false;
			((TextBox)this.txtFullName).Text = "氏名";
			// 
			// lblBirthday
			// 
			this.lblBirthday.AutoSize = true;
			this.lblBirthday.BackColor = Color.Transparent;
			this.lblBirthday.Location = new Point(275, 130);
			this.lblBirthday.Name = "lblBirthday";
			this.lblBirthday.Size = new Size(53, 12);
			this.lblBirthday.TabIndex = 7;
			this.lblBirthday.Text = "生年月日";
			this.lblBirthday.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblMyNumber
			// 
			this.lblMyNumber.AutoSize = true;
			this.lblMyNumber.BackColor = Color.Transparent;
			this.lblMyNumber.Location = new Point(275, 105);
			this.lblMyNumber.Name = "lblMyNumber";
			this.lblMyNumber.Size = new Size(53, 12);
			this.lblMyNumber.TabIndex = 5;
			this.lblMyNumber.Text = "個人番号";
			this.lblMyNumber.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblFullNameKana
			// 
			this.lblFullNameKana.AutoSize = true;
			this.lblFullNameKana.BackColor = Color.Transparent;
			this.lblFullNameKana.Location = new Point(275, 80);
			this.lblFullNameKana.Name = "lblFullNameKana";
			this.lblFullNameKana.Size = new Size(48, 12);
			this.lblFullNameKana.TabIndex = 3;
			this.lblFullNameKana.Text = "氏名カナ";
			this.lblFullNameKana.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblFullName
			// 
			this.lblFullName.AutoSize = true;
			this.lblFullName.BackColor = Color.Transparent;
			this.lblFullName.Location = new Point(275, 55);
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.Size = new Size(29, 12);
			this.lblFullName.TabIndex = 1;
			this.lblFullName.Text = "氏名";
			this.lblFullName.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblIdentityFile
			// 
			this.lblIdentityFile.AutoSize = true;
			this.lblIdentityFile.Location = new Point(40, 212);
			this.lblIdentityFile.Name = "lblIdentityFile";
			this.lblIdentityFile.Size = new Size(99, 12);
			this.lblIdentityFile.TabIndex = 14;
			this.lblIdentityFile.Text = "身元確認用ファイル";
			// 
			// lblMyNumberFile
			// 
			this.lblMyNumberFile.AutoSize = true;
			this.lblMyNumberFile.Location = new Point(40, 57);
			this.lblMyNumberFile.Name = "lblMyNumberFile";
			this.lblMyNumberFile.Size = new Size(123, 12);
			this.lblMyNumberFile.TabIndex = 12;
			this.lblMyNumberFile.Text = "個人番号確認用ファイル";
			// 
			// fibMyNumberFile
			// 
			this.fibMyNumberFile.BackColor = Color.Transparent;
			this.fibMyNumberFile.Dirty = false;
			this.fibMyNumberFile.DispType = DispType.Show;
			this.fibMyNumberFile.DispVisible = false;
			this.fibMyNumberFile.ExpandVisible = false;
			this.fibMyNumberFile.FileId = null;
			this.fibMyNumberFile.FilePath = null;
			this.fibMyNumberFile.LocalFileData = null;
			this.fibMyNumberFile.Location = new Point(14, 73);
			this.fibMyNumberFile.Mode = FileImageBoxMode.Detail;
			this.fibMyNumberFile.Name = "fibMyNumberFile";
			this.fibMyNumberFile.PreviewSupport = false;
			this.fibMyNumberFile.SessionId = null;
			this.fibMyNumberFile.Size = new Size(225, 138);
			this.fibMyNumberFile.SourceLocation = SourceLocation.Default;
			this.fibMyNumberFile.TabIndex = 12;
			this.fibMyNumberFile.TerminalAuthId = null;
			this.fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
			this.fibMyNumberFile.XVisible = false;
			// 
			// fibIdentityFile
			// 
			this.fibIdentityFile.BackColor = Color.Transparent;
			this.fibIdentityFile.Dirty = false;
			this.fibIdentityFile.DispType = DispType.Show;
			this.fibIdentityFile.DispVisible = false;
			this.fibIdentityFile.ExpandVisible = false;
			this.fibIdentityFile.FileId = null;
			this.fibIdentityFile.FilePath = null;
			this.fibIdentityFile.LocalFileData = null;
			this.fibIdentityFile.Location = new Point(14, 227);
			this.fibIdentityFile.Mode = FileImageBoxMode.Edit;
			this.fibIdentityFile.Name = "fibIdentityFile";
			this.fibIdentityFile.PreviewSupport = false;
			this.fibIdentityFile.SessionId = null;
			this.fibIdentityFile.Size = new Size(225, 138);
			this.fibIdentityFile.SourceLocation = SourceLocation.Default;
			this.fibIdentityFile.TabIndex = 14;
			this.fibIdentityFile.TerminalAuthId = null;
			this.fibIdentityFile.Type = FileImageBoxType.IdentityFile;
			this.fibIdentityFile.XVisible = false;
			// 
			// rfbRelationFile
			// 
			this.rfbRelationFile.Location = new Point(336, 166);
			this.rfbRelationFile.Name = "rfbRelationFile";
			this.rfbRelationFile.SessionId = null;
			this.rfbRelationFile.Size = new Size(430, 54);
			this.rfbRelationFile.TabIndex = 10;
			this.rfbRelationFile.TerminalAuthId = null;
			// 
			// ilShowMyNumber
			// 
			this.ilShowMyNumber.ImageStream = (ImageListStreamer)resources.GetObject("ilShowMyNumber.ImageStream");
			this.ilShowMyNumber.TransparentColor = Color.Transparent;
			this.ilShowMyNumber.Images.SetKeyName(0, "imgBtnMyNoDisp.png");
			this.ilShowMyNumber.Images.SetKeyName(1, "imgBtnMyNoDispOv.png");
			this.ilShowMyNumber.Images.SetKeyName(2, "imgBtnMyNoHd.png");
			this.ilShowMyNumber.Images.SetKeyName(3, "imgBtnMyNoHdOv.png");
			// 
			// FBSPROP0060_FamilyMemberInfo
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.Controls.Add(this.fibIdentityFile);
			this.Controls.Add(this.lblRelationFile);
			this.Controls.Add(this.btnShowMyNumber);
			this.Controls.Add(this.picLine2);
			this.Controls.Add(this.lblBirthdayValue);
			this.Controls.Add(this.lblMyNumberValue);
			this.Controls.Add(this.txtFullNameKana);
			this.Controls.Add(this.txtFullName);
			this.Controls.Add(this.lblBirthday);
			this.Controls.Add(this.lblMyNumber);
			this.Controls.Add(this.lblFullNameKana);
			this.Controls.Add(this.lblFullName);
			this.Controls.Add(this.lblIdentityFile);
			this.Controls.Add(this.lblMyNumberFile);
			this.Controls.Add(this.picLine1);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.fibMyNumberFile);
			this.Controls.Add(this.rfbRelationFile);
			this.Name = "FBSPROP0060_FamilyMemberInfo";
			this.Size = new Size(780, 367);
			((ISupportInitialize)this.picLine1).EndInit();
			((ISupportInitialize)this.picLine2).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Disposes the designer container, which owns the ImageList. The finally makes sure base
		/// disposal runs even if that throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
    }
}
