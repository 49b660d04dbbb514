/*
 * A WinForms user control showing one family member's read-only details: full name, kana name, the
 * personal-number status (never the number itself) and birthday. Beside these sit a
 * personal-number file box, a stack of identity file boxes that grows downward and a relation file
 * box. Callers store connection ids with SetConnectSettings and pick Mode before SetEdit, which
 * fills the labels and hands each file to a child box. Height follows whichever of the relation
 * box or the last identity box reaches lower, and Layout is raised after each change. Preview and
 * link-click events from the children are passed on unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Ctrl;
using Bratadex.Data;
using Bratadex.Message;
using Bratadex.Delegate;
using Bratadex.EventArgs;

namespace VELRINIX
{
	public class FBSPROP0071_FamilyMemberInfo : UserControl
	{
		private Label lblTitle;
		private PictureBox picLine1;
		private Label lblFullName;
		private CDragableTextBox txtFullName;
		private Label lblFullNameKana;
		private CDragableTextBox txtFullNameKana;
		private Label lblMyNumber;
		private Label lblMyNumberValue;
		private Label lblBirthdayValue;
		private Label lblBirthday;
		private PictureBox picLine2;
		private Label lblMyNumberFile;
		private FBSPROP0070_FileImageBox fibMyNumberFile;
		private Label lblIdentityFile;
		private FBSPROP0070_FileImageBox fibIdentityFile;
		private Label lblRelationFile;
		private FBSPROP0070_RelationFileBox rfbRelationFile;
		private int m_nIndex;
		/// <summary>
		/// Identity boxes in top-to-bottom order; the constructor puts fibIdentityFile at index 0,
		/// so code reading the last item (count - 1) relies on the list never being empty.
		/// </summary>
		private List<FBSPROP0070_FileImageBox> m_lstIdentityFile;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private FileImageBoxMode m_enumMode;
		private IContainer components;

		/// <summary>
		/// Raised after this control's Height is recomputed, so a parent can react to the new size.
		/// </summary>
		public event EventHandler Layout;

		public event EventHandler Remove;

		public event EventHandler EditChanged;

		public event VELRINIXMessageHandler VELRINIXMessage;

		public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;

		public event PreviewFileHandler PreviewFile;

		/// <summary>
		/// Returns false and changes nothing when the session id is null or empty. Both ids are
		/// kept so boxes created later by AddIdentityFile get the same values.
		/// </summary>
		public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
		{
			if (string.IsNullOrEmpty(strSessionId))
			{
				return false;
			}
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			fibMyNumberFile.SessionId = strSessionId;
			fibMyNumberFile.TerminalAuthId = m_strTerminalAuthId;
			if (m_lstIdentityFile != null)
			{
				int count = m_lstIdentityFile.Count;
				for (int i = 0; i < count; i++)
				{
					FBSPROP0070_FileImageBox fileImageBox = m_lstIdentityFile[i];
					fileImageBox.SessionId = m_strSessionId;
					fileImageBox.TerminalAuthId = m_strTerminalAuthId;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns false on a null family, or at the first child SetSource or AddFile that fails,
		/// with the fields before that point already filled. Names are joined with one space, e.g.
		/// "A" and "B" give "A B".
		/// </summary>
		public bool SetEdit(CEmployeeFamily Family)
		{
			if (Family == null)
			{
				return false;
			}
			((TextBox)txtFullName).Text = Family.LastName + " " + Family.FirstName;
			((TextBox)txtFullNameKana).Text = Family.LastNameKana + " " + Family.FirstNameKana;
			// When the number was edited, asterisks mean a new number is entered and blank means
			// it was cleared. Otherwise a fixed label marks a stored number, and blank means none.
			if (Family.MyNumberDirty)
			{
				if (string.IsNullOrEmpty(Family.NewMyNumber))
				{
					lblMyNumberValue.Text = "";
				}
				else
				{
					lblMyNumberValue.Text = "************";
				}
			}
			else if (string.IsNullOrEmpty(Family.MyNumber))
			{
				lblMyNumberValue.Text = "";
			}
			else
			{
				lblMyNumberValue.Text = "登録済み";
			}
			lblBirthdayValue.Text = Family.Birthday;
			fibMyNumberFile.Mode = m_enumMode;
			fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
			fibMyNumberFile.Initialize();
			if (Family.MyNumberFile != null)
			{
				fibMyNumberFile.Dirty = Family.MyNumberFile.Dirty;
				if (!fibMyNumberFile.SetSource(Family.MyNumberFile))
				{
					return false;
				}
			}
			fibIdentityFile.Mode = m_enumMode;
			fibIdentityFile.Type = FileImageBoxType.IdentityFile;
			fibIdentityFile.Initialize();
			if (Family.IdentityFileList != null)
			{
				int count = Family.IdentityFileList.Count;
				for (int i = 0; i < count; i++)
				{
					CEmployeeFile identityFile = Family.IdentityFileList[i];
					// The first file reuses the designer-placed box; each later one gets a new
					// box, so three files leave three entries in m_lstIdentityFile.
					if (i == 0)
					{
						fibIdentityFile.Dirty = identityFile.Dirty;
						if (!fibIdentityFile.SetSource(identityFile))
						{
							return false;
						}
					}
					else if (!AddIdentityFile(identityFile))
					{
						return false;
					}
				}
			}
			if (Family.RelationFileList != null)
			{
				int relationCount = Family.RelationFileList.Count;
				for (int j = 0; j < relationCount; j++)
				{
					CEmployeeRelationFile relationFile = Family.RelationFileList[j];
					if (!rfbRelationFile.AddFile(relationFile))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Reapplies m_enumMode and re-runs Initialize on the personal-number box and every
		/// identity box; the relation box is left as is.
		/// </summary>
		public void UpdateFileImageBoxMode()
		{
			fibMyNumberFile.Mode = m_enumMode;
			fibMyNumberFile.Initialize();
			int count = m_lstIdentityFile.Count;
			for (int i = 0; i < count; i++)
			{
				FBSPROP0070_FileImageBox fileImageBox = m_lstIdentityFile[i];
				fileImageBox.Mode = m_enumMode;
				fileImageBox.Initialize();
			}
		}

		/// <summary>
		/// The new box is placed under the current last box, e.g. at Top 362 below the designer box
		/// (224 + 138). A null file leaves it empty. If SetSource fails, the box is already listed
		/// and shown, but Height and Layout are left unchanged.
		/// </summary>
		public bool AddIdentityFile(CEmployeeFile IdentityFile)
		{
			int count = m_lstIdentityFile.Count;
			FBSPROP0070_FileImageBox lastFileImageBox = m_lstIdentityFile[count - 1];
			FBSPROP0070_FileImageBox fileImageBox = new FBSPROP0070_FileImageBox();
			base.Controls.Add(fileImageBox);
			m_lstIdentityFile.Add(fileImageBox);
			fileImageBox.Mode = m_enumMode;
			fileImageBox.Type = FileImageBoxType.IdentityFile;
			fileImageBox.SessionId = m_strSessionId;
			fileImageBox.TerminalAuthId = m_strTerminalAuthId;
			fileImageBox.Left = fibIdentityFile.Left;
			fileImageBox.Top = lastFileImageBox.Bottom;
			fileImageBox.PreviewFile += fibIdentityFile_OnPreviewFile;
			if (IdentityFile != null)
			{
				fileImageBox.Dirty = IdentityFile.Dirty;
				if (!fileImageBox.SetSource(IdentityFile))
				{
					return false;
				}
			}
			// Height is the larger of the relation box bottom (228 at design size) and the last
			// identity box bottom.
			int height = rfbRelationFile.Bottom;
			int newCount = m_lstIdentityFile.Count;
			lastFileImageBox = m_lstIdentityFile[newCount - 1];
			height = Math.Max(height, lastFileImageBox.Bottom);
			base.Height = height;
			Layout?.Invoke(this, new EventArgs());
			return true;
		}

		/// <summary>
		/// Applies the same height rule as AddIdentityFile whenever the relation box reports a
		/// layout change.
		/// </summary>
		public void rfbRelationFile_OnLayout(object sender, EventArgs e)
		{
			int height = rfbRelationFile.Bottom;
			int count = m_lstIdentityFile.Count;
			FBSPROP0070_FileImageBox lastFileImageBox = m_lstIdentityFile[count - 1];
			height = Math.Max(height, lastFileImageBox.Bottom);
			base.Height = height;
			Layout?.Invoke(this, new EventArgs());
		}

		public void rfbRelationFile_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e)
		{
			this.VELRINIXFileLinkClicked?.Invoke(sender, e);
		}

		/// <summary>
		/// The original sender is kept, so handlers can tell which box asked for a preview.
		/// </summary>
		public void fibMyNumberFile_OnPreviewFile(object sender, CPreviewFileEventArgs e)
		{
			this.PreviewFile?.Invoke(sender, e);
		}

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

		public FileImageBoxMode Mode
		{
			get
			{
				return m_enumMode;
			}
			set
			{
				// Setting the mode re-initializes the child boxes at once, not only at the next
				// SetEdit.
				m_enumMode = value;
				UpdateFileImageBoxMode();
			}
		}

		public FBSPROP0071_FamilyMemberInfo()
		{
			bool initialized = false;
			try
			{
				SetStyle(ControlStyles.SupportsTransparentBackColor, value: true);
				SetStyle(ControlStyles.UserPaint, value: true);
				SetStyle(ControlStyles.ResizeRedraw, value: true);
				m_lstIdentityFile = new List<FBSPROP0070_FileImageBox>();
				// Set before InitializeComponent because the designer code copies m_enumMode into
				// both file boxes.
				m_enumMode = FileImageBoxMode.Confirmation;
				InitializeComponent();
				// Handlers are attached only after InitializeComponent has created the child
				// controls.
				rfbRelationFile.Layout += rfbRelationFile_OnLayout;
				rfbRelationFile.VELRINIXFileLinkClicked += rfbRelationFile_OnVELRINIXFileLinkClicked;
				fibMyNumberFile.PreviewFile += fibMyNumberFile_OnPreviewFile;
				fibIdentityFile.PreviewFile += fibIdentityFile_OnPreviewFile;
				m_lstIdentityFile.Add(fibIdentityFile);
				rfbRelationFile.SetEditable(bEditable: false);
				initialized = true;
			}
			finally
			{
				// If any step above throws, the base control is disposed before the exception
				// leaves the constructor.
				if (!initialized)
				{
					base.Dispose(disposing: true);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(disposing: true);
				}
			}
			else
			{
				base.Dispose(disposing: false);
			}
		}

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		/// <summary>
		/// Designer layout at 770x369; the placeholder texts in the name, kana, number and birthday
		/// fields are replaced by SetEdit.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FBSPROP0071_FamilyMemberInfo));
			lblTitle = new Label();
			picLine1 = new PictureBox();
			lblFullName = new Label();
			txtFullName = new CDragableTextBox();
			lblFullNameKana = new Label();
			txtFullNameKana = new CDragableTextBox();
			lblMyNumber = new Label();
			lblMyNumberValue = new Label();
			lblBirthday = new Label();
			lblBirthdayValue = new Label();
			picLine2 = new PictureBox();
			lblMyNumberFile = new Label();
			fibMyNumberFile = new FBSPROP0070_FileImageBox();
			lblIdentityFile = new Label();
			fibIdentityFile = new FBSPROP0070_FileImageBox();
			lblRelationFile = new Label();
			rfbRelationFile = new FBSPROP0070_RelationFileBox();
			((ISupportInitialize)picLine1).BeginInit();
			((ISupportInitialize)picLine2).BeginInit();
			SuspendLayout();
			lblTitle.AutoSize = true;
			lblTitle.BackColor = Color.Transparent;
			lblTitle.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
			lblTitle.Location = new Point(36, 16);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(64, 12);
			lblTitle.TabIndex = 0;
			lblTitle.Text = "家族情報1";
			lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			picLine1.Image = (Image)componentResourceManager.GetObject("picLine1.Image");
			picLine1.Location = new Point(36, 38);
			picLine1.Name = "picLine1";
			picLine1.Size = new Size(730, 2);
			picLine1.SizeMode = PictureBoxSizeMode.StretchImage;
			picLine1.TabIndex = 269;
			picLine1.TabStop = false;
			lblFullName.AutoSize = true;
			lblFullName.BackColor = Color.Transparent;
			lblFullName.Location = new Point(262, 53);
			lblFullName.Name = "lblFullName";
			lblFullName.Size = new Size(29, 12);
			lblFullName.TabIndex = 1;
			lblFullName.Text = "氏名";
			lblFullName.TextAlign = ContentAlignment.MiddleLeft;
			((TextBoxBase)txtFullName).BackColor = Color.Transparent;
			txtFullName.BorderStyle = BorderStyle.None;
			txtFullName.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			txtFullName.Location = new Point(413, 52);
			txtFullName.Name = "txtFullName";
			txtFullName.ReadOnly = true;
			txtFullName.Size = new Size(300, 14);
			txtFullName.TabIndex = 2;
			txtFullName.TabStop = false;
			((TextBox)txtFullName).Text = "氏名表示";
			lblFullNameKana.AutoSize = true;
			lblFullNameKana.BackColor = Color.Transparent;
			lblFullNameKana.Location = new Point(262, 81);
			lblFullNameKana.Name = "lblFullNameKana";
			lblFullNameKana.Size = new Size(48, 12);
			lblFullNameKana.TabIndex = 3;
			lblFullNameKana.Text = "氏名カナ";
			lblFullNameKana.TextAlign = ContentAlignment.MiddleLeft;
			((TextBoxBase)txtFullNameKana).BackColor = Color.Transparent;
			txtFullNameKana.BorderStyle = BorderStyle.None;
			txtFullNameKana.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			txtFullNameKana.Location = new Point(413, 80);
			txtFullNameKana.Name = "txtFullNameKana";
			txtFullNameKana.ReadOnly = true;
			txtFullNameKana.Size = new Size(300, 14);
			txtFullNameKana.TabIndex = 4;
			txtFullNameKana.TabStop = false;
			((TextBox)txtFullNameKana).Text = "氏名カナ表示";
			lblMyNumber.AutoSize = true;
			lblMyNumber.BackColor = Color.Transparent;
			lblMyNumber.Location = new Point(262, 109);
			lblMyNumber.Name = "lblMyNumber";
			lblMyNumber.Size = new Size(53, 12);
			lblMyNumber.TabIndex = 5;
			lblMyNumber.Text = "個人番号";
			lblMyNumber.TextAlign = ContentAlignment.MiddleLeft;
			lblMyNumberValue.BackColor = Color.Transparent;
			lblMyNumberValue.Location = new Point(411, 108);
			lblMyNumberValue.Name = "lblMyNumberValue";
			lblMyNumberValue.Size = new Size(300, 14);
			lblMyNumberValue.TabIndex = 6;
			lblMyNumberValue.Text = "個人番号表示";
			lblMyNumberValue.TextAlign = ContentAlignment.MiddleLeft;
			lblBirthday.AutoSize = true;
			lblBirthday.BackColor = Color.Transparent;
			lblBirthday.Location = new Point(262, 137);
			lblBirthday.Name = "lblBirthday";
			lblBirthday.Size = new Size(53, 12);
			lblBirthday.TabIndex = 7;
			lblBirthday.Text = "生年月日";
			lblBirthday.TextAlign = ContentAlignment.MiddleLeft;
			lblBirthdayValue.BackColor = Color.Transparent;
			lblBirthdayValue.Location = new Point(411, 136);
			lblBirthdayValue.Name = "lblBirthdayValue";
			lblBirthdayValue.Size = new Size(300, 14);
			lblBirthdayValue.TabIndex = 8;
			lblBirthdayValue.Text = "生年月日表示";
			lblBirthdayValue.TextAlign = ContentAlignment.MiddleLeft;
			picLine2.Image = (Image)componentResourceManager.GetObject("picLine2.Image");
			picLine2.Location = new Point(261, 165);
			picLine2.Name = "picLine2";
			picLine2.Size = new Size(505, 2);
			picLine2.SizeMode = PictureBoxSizeMode.StretchImage;
			picLine2.TabIndex = 274;
			picLine2.TabStop = false;
			lblMyNumberFile.AutoSize = true;
			lblMyNumberFile.BackColor = Color.Transparent;
			lblMyNumberFile.Location = new Point(40, 55);
			lblMyNumberFile.Name = "lblMyNumberFile";
			lblMyNumberFile.Size = new Size(123, 12);
			lblMyNumberFile.TabIndex = 11;
			lblMyNumberFile.Text = "個人番号確認用ファイル";
			lblMyNumberFile.TextAlign = ContentAlignment.MiddleLeft;
			fibMyNumberFile.BackColor = Color.Transparent;
			fibMyNumberFile.Dirty = false;
			fibMyNumberFile.DispType = DispType.Show;
			fibMyNumberFile.DispVisible = true;
			fibMyNumberFile.ExpandVisible = true;
			fibMyNumberFile.FileId = null;
			fibMyNumberFile.FilePath = null;
			fibMyNumberFile.LocalFileData = null;
			fibMyNumberFile.Location = new Point(16, 64);
			fibMyNumberFile.Mode = m_enumMode;
			fibMyNumberFile.Name = "fibMyNumberFile";
			fibMyNumberFile.PreviewSupport = false;
			fibMyNumberFile.SessionId = null;
			fibMyNumberFile.Size = new Size(225, 138);
			fibMyNumberFile.SourceLocation = SourceLocation.Default;
			fibMyNumberFile.TabIndex = 12;
			fibMyNumberFile.TerminalAuthId = null;
			fibMyNumberFile.Type = FileImageBoxType.MyNumberFile;
			fibMyNumberFile.XVisible = false;
			lblIdentityFile.AutoSize = true;
			lblIdentityFile.BackColor = Color.Transparent;
			lblIdentityFile.Location = new Point(40, 215);
			lblIdentityFile.Name = "lblIdentityFile";
			lblIdentityFile.Size = new Size(99, 12);
			lblIdentityFile.TabIndex = 13;
			lblIdentityFile.Text = "身元確認用ファイル";
			lblIdentityFile.TextAlign = ContentAlignment.MiddleLeft;
			fibIdentityFile.BackColor = Color.Transparent;
			fibIdentityFile.Dirty = false;
			fibIdentityFile.DispType = DispType.Show;
			fibIdentityFile.DispVisible = true;
			fibIdentityFile.ExpandVisible = true;
			fibIdentityFile.FileId = null;
			fibIdentityFile.FilePath = null;
			fibIdentityFile.LocalFileData = null;
			fibIdentityFile.Location = new Point(16, 224);
			fibIdentityFile.Mode = m_enumMode;
			fibIdentityFile.Name = "fibIdentityFile";
			fibIdentityFile.PreviewSupport = false;
			fibIdentityFile.SessionId = null;
			fibIdentityFile.Size = new Size(225, 138);
			fibIdentityFile.SourceLocation = SourceLocation.Default;
			fibIdentityFile.TabIndex = 14;
			fibIdentityFile.TerminalAuthId = null;
			fibIdentityFile.Type = FileImageBoxType.IdentityFile;
			fibIdentityFile.XVisible = false;
			lblRelationFile.AutoSize = true;
			lblRelationFile.BackColor = Color.Transparent;
			lblRelationFile.Location = new Point(262, 183);
			lblRelationFile.Name = "lblRelationFile";
			lblRelationFile.Size = new Size(110, 12);
			lblRelationFile.TabIndex = 9;
			lblRelationFile.Text = "関連ファイル／フォルダ";
			lblRelationFile.TextAlign = ContentAlignment.MiddleLeft;
			rfbRelationFile.Location = new Point(332, 174);
			rfbRelationFile.Name = "rfbRelationFile";
			rfbRelationFile.SessionId = null;
			rfbRelationFile.Size = new Size(432, 54);
			rfbRelationFile.TabIndex = 10;
			rfbRelationFile.TerminalAuthId = null;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Controls.Add(lblBirthdayValue);
			Controls.Add(lblMyNumberValue);
			Controls.Add(txtFullNameKana);
			Controls.Add(txtFullName);
			Controls.Add(lblIdentityFile);
			Controls.Add(lblRelationFile);
			Controls.Add(lblMyNumberFile);
			Controls.Add(picLine2);
			Controls.Add(lblBirthday);
			Controls.Add(lblMyNumber);
			Controls.Add(lblFullNameKana);
			Controls.Add(lblFullName);
			Controls.Add(picLine1);
			Controls.Add(lblTitle);
			Controls.Add(rfbRelationFile);
			Controls.Add(fibIdentityFile);
			Controls.Add(fibMyNumberFile);
			Name = "FBSPROP0071_FamilyMemberInfo";
			Size = new Size(770, 369);
			((ISupportInitialize)picLine1).EndInit();
			((ISupportInitialize)picLine2).EndInit();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
