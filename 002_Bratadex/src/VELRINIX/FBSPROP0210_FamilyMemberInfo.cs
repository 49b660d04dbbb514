/*
 * A Windows Forms user control for entering one family member: family and given names, their
 * katakana readings, and a birthday picked from a date combo box. The owning screen checks input
 * with ValidRequired, ValidLength and ValidFormat, then calls GetEdit to copy the fields into a
 * CEmployeeFamily. Each validator stops at the first bad field, returns a message code, and adds
 * to lstMessageParam the field label (numbered ControlIndex + 1) plus any limit. Any text or date
 * change raises EditChanged, and the remove button raises Remove only after the user confirms.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Data;
using System.Text.RegularExpressions;

namespace VELRINIX
{
	public class FBSPROP0210_FamilyMemberInfo : System.Windows.Forms.UserControl
	{
		private BratadexPlaceholderTextBox txtLastName;
		private BratadexPlaceholderTextBox txtFirstName;
		private BratadexPlaceholderTextBox txtLastNameKana;
		private BratadexPlaceholderTextBox txtFirstNameKana;
		private System.Windows.Forms.Label lblBirthday;
		private System.Windows.Forms.Label lblMyNumberComment;
		private System.Windows.Forms.Label lblMyNumber;
		private System.Windows.Forms.PictureBox picFullNameKana;
		private System.Windows.Forms.Label lblFullNameKanaComment;
		private System.Windows.Forms.Label lblFullNameKana;
		private System.Windows.Forms.PictureBox picFullName;
		private System.Windows.Forms.Label lblFullNameComment;
		private System.Windows.Forms.Label lblFullName;
		private System.Windows.Forms.PictureBox picLine1;
		private System.Windows.Forms.Label lblTitle;
		private FBSPROP0050_ImageButton btnRemove;
		private FBSPROP0070_DateComboBox dcbBirthday;

		//****************************************
		//Events
		//****************************************
		public event EventHandler Remove;
		public event EventHandler EditChanged;

		//****************************************
		//GetEdit
		//****************************************
		public Boolean GetEdit(CEmployeeFamily Family)
		{	
			// Returns false and changes nothing when no target is given. Otherwise the text is
			// copied as it stands, so it is trimmed only if ValidLength ran first.
			if (Family == null)
			{
				return false;
			}
					
			Family.LastName = txtLastName.Text;
			Family.FirstName = txtFirstName.Text;
			Family.LastNameKana = txtLastNameKana.Text;
			Family.FirstNameKana = txtFirstNameKana.Text;
			// May be an empty string when no date is chosen; ValidFormat skips its date checks in
			// that case.
			Family.Birthday = this.dcbBirthday.GetDateString();

			return true;
		}

		//****************************************
		//valid required
		//****************************************
		public Boolean ValidRequired()
		{
			// All four name fields are required; the birthday is not. Text made only of spaces
			// passes here unless ValidLength has already trimmed it.
			if(string.IsNullOrEmpty(txtLastName.Text))
				return false;
			if(string.IsNullOrEmpty(txtFirstName.Text))
				return false;
			if(string.IsNullOrEmpty(txtLastNameKana.Text))
				return false;
			if(string.IsNullOrEmpty(txtFirstNameKana.Text))
				return false;
				
			return true;
		}
		
		
		//****************************************
		//valid length
		//****************************************
		public VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam)
		{
			//Trim
			txtLastName.Text = txtLastName.Text.Trim(new char[] { ' ' });
			// Only ASCII spaces are removed. The trimmed value is written back to the box, so
			// later checks and GetEdit see it.
			txtFirstName.Text = txtFirstName.Text.Trim(new char[] { ' ' });
			txtLastNameKana.Text = txtLastNameKana.Text.Trim(new char[] { ' ' });
			txtFirstNameKana.Text = txtFirstNameKana.Text.Trim(new char[] { ' ' });


				
			//lastName
			if (txtLastName.Text.Length > 50)
			{
				// The first name field over 50 characters ends the check. For example,
				// ControlIndex 0 gives 家族情報[1]の氏名（姓） and "50" as the parameters.
				lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（姓）", m_nIndex + 1));
				lstMessageParam.Add(Convert.ToString(50));
				return VELRINIXMessageCode.MEPCP102;
			}

			//FirstName
			if (txtFirstName.Text.Length > 50)
			{
				lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（名）", m_nIndex + 1));
				lstMessageParam.Add(Convert.ToString(50));
				return VELRINIXMessageCode.MEPCP102;
			}

			//LastNameKana
			if (txtLastNameKana.Text.Length > 50)
			{
				lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（姓）", m_nIndex + 1));
				lstMessageParam.Add(Convert.ToString(50));
				return VELRINIXMessageCode.MEPCP102;
			}

			//FirstNameKana
			if (txtFirstNameKana.Text.Length > 50)
			{
				lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（名）", m_nIndex + 1));
				lstMessageParam.Add(Convert.ToString(50));
				return VELRINIXMessageCode.MEPCP102;
			}

			return VELRINIXMessageCode.VELRINIX_NO_ERROR;
		}

		//****************************************
		//valid format
		//****************************************
		public VELRINIXMessageCode ValidFormat(ref List<string> lstMessageParam)
		{
			//regex
			Regex regex = new Regex(@"[,\""]+");

			//LastName
			string LastName = txtLastName.Text;
			// The pattern matches a comma or double quote anywhere in the text, so a name
			// containing either is rejected.
			if (regex.IsMatch(LastName))
			{
				lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（姓）", m_nIndex + 1));
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return VELRINIXMessageCode.MEPCP101;
			}

			//FirstName
			string FirstName = txtFirstName.Text;
			if (regex.IsMatch(FirstName))
			{
				lstMessageParam.Add(string.Format("家族情報[{0}]の氏名（名）", m_nIndex + 1));
				lstMessageParam.Add("\"(ダブルクォーテーション)と,(カンマ)");
				return VELRINIXMessageCode.MEPCP101;
			}

			//LastNameKana
			string LastNameKana = txtLastNameKana.Text;
			// The whole reading must be katakana, small katakana (U+31F0–U+31FF) or sound marks
			// (U+3099–U+309C). Because of "+", an empty reading also fails, as does one with a
			// space or hiragana.
			regex = new Regex(@"^[\p{IsKatakana}\u31F0-\u31FF\u3099-\u309C]+$");
			if (!regex.IsMatch(LastNameKana))
			{
				lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（姓）", m_nIndex + 1));
				return VELRINIXMessageCode.MEPCP105;
			}
			//FirstNameKana
			string FirstNameKana = txtFirstNameKana.Text;
			if (!regex.IsMatch(FirstNameKana))
			{
				lstMessageParam.Add(string.Format("家族情報[{0}]の氏名カナ（名）", m_nIndex + 1));
				return VELRINIXMessageCode.MEPCP105;
			}

			// A date with only some parts selected is an error, even though an empty date is
			// allowed.
			if (dcbBirthday.SelectionIncomplete())
			{
				lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", m_nIndex + 1));
				return VELRINIXMessageCode.MEPCP109;
			}

			string sDate = dcbBirthday.GetDateString();
			if (!string.IsNullOrEmpty(sDate))
			{
				DateTime date;
				if (DateTime.TryParse(sDate, out date) == false)
				{
					lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", m_nIndex + 1));
					return VELRINIXMessageCode.MEPCP109;
				}

				//生年月日入力
				DateTime sysDate = DateTime.Now;
				// A birthday later than the current moment is rejected; past dates pass.
				if (sysDate.CompareTo(date) < 0)
				{
					lstMessageParam.Add(string.Format("家族情報[{0}]の生年月日", m_nIndex + 1));
					return VELRINIXMessageCode.MEPCP109;
				}
			}
	
			return VELRINIXMessageCode.VELRINIX_NO_ERROR;
		}

		//****************************************
		//raise Remove
		//****************************************
		protected void raise_Remove(System.Object value0, System.EventArgs value1) 
		{
			// The delegate is copied to a local before the null check, so an unsubscribe between
			// the check and the call cannot cause a null invocation.
			EventHandler handler;
			handler = Remove;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}

		//****************************************
		//raise EditChanged
		//****************************************
		protected void raise_EditChanged(System.Object value0, System.EventArgs value1) 
		{
			EventHandler handler;
			handler = EditChanged;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}
		
		//****************************************
		// button Remove click command
		//****************************************
		public void btnRemove_OnCommand(System.Object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			// The confirmation shows this entry's 1-based number. The control does not remove
			// itself; Remove handlers must do that.
			string n = Convert.ToString(m_nIndex + 1);
			List<string> lstMessageParam = new List<string>();
			lstMessageParam.Add(n);
			if (Module1.showConfirmMessage(VELRINIXMessageCode.MWPCP118, lstMessageParam))
			{
				raise_Remove(this, new System.EventArgs());	
			}
		}

		//****************************************
		//Control Changed
		//****************************************
		public void Controls_OnChanged(System.Object sender, EventArgs e)
		{
			// The sender is always this control, not the inner box or combo that changed.
			this.raise_EditChanged(this, new System.EventArgs());
		}
		
		/// <summary>
		/// This is the position used in every message, shown as value + 1. It is 0 until set, so
		/// all entries would read as [1].
		/// </summary>
		public int ControlIndex
		{
			get
			{
				return m_nIndex;
			}
			set
			{
				m_nIndex = value;
			}
		}

		public string Title
		{
			get
			{
				return  lblTitle.Text;
			}
			set
			{
				 lblTitle.Text = value; 
			}
		}


		public string LastName
		{
			get
			{
				return txtLastName.Text;
			}
		}

		public string FirstName
		{
			get
			{
				return txtFirstName.Text;
			}
		}

		public string LastNameKana
		{
			get
			{
				return txtLastNameKana.Text;
			}
		}

		public string FirstNameKana
		{
			get
			{
				return txtFirstNameKana.Text;
			}
		}

		public string Birthday
		{
			get
			{
				return dcbBirthday.GetDateString();
			}
		}
		

		//****************************************
		//Constructor
		//****************************************
		public FBSPROP0210_FamilyMemberInfo() : base()
		{
			bool initDone = false;
			try
			{
				// Transparent back colour support lets the transparent labels and pictures show
				// the control's white background.
				this.SetStyle((System.Windows.Forms.ControlStyles.SupportsTransparentBackColor | System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.ResizeRedraw), true);

				// Controls must exist before handlers are attached to their events below.
				this.InitializeComponent();

				//Command
				this.btnRemove.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnRemove_OnCommand);

				//Control Changed event
				this.txtLastName.TextChanged += new EventHandler(this.Controls_OnChanged);
				this.txtFirstName.TextChanged += new EventHandler(this.Controls_OnChanged);
				this.txtLastNameKana.TextChanged += new EventHandler(this.Controls_OnChanged);
				this.txtFirstNameKana.TextChanged += new EventHandler(this.Controls_OnChanged);
				this.dcbBirthday.SelectionChanged += new EventHandler(this.Controls_OnChanged);
				
				initDone = true;
			}
			finally
			{
				// If building or wiring throws, base disposal frees the partly built control
				// before the exception leaves the constructor.
				if (!initDone)
				{
					base.Dispose(true);
				}
			}
		}


		//****************************************
		//Clean up any resources being used.
		//****************************************
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()] 
		protected override void Dispose(bool disposing)
		{
			// With explicit disposal, the component container is freed first, and the finally
			// block makes sure base disposal still runs if that throws.
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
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
		private System.ComponentModel.Container components = null;
		private int m_nIndex;

		/// <summary>
		/// Designer layout. Images come from the resource file. The personal number row has only
		/// labels and no input box, and the title label starts as 家族情報1 until Title is set.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FBSPROP0210_FamilyMemberInfo));
			this.txtLastName = new BratadexPlaceholderTextBox();
			this.txtFirstName = new BratadexPlaceholderTextBox();
			this.txtLastNameKana = new BratadexPlaceholderTextBox();
			this.txtFirstNameKana = new BratadexPlaceholderTextBox();
			this.lblBirthday = new System.Windows.Forms.Label();
			this.lblMyNumberComment = new System.Windows.Forms.Label();
			this.lblMyNumber = new System.Windows.Forms.Label();
			this.picFullNameKana = new System.Windows.Forms.PictureBox();
			this.lblFullNameKanaComment = new System.Windows.Forms.Label();
			this.lblFullNameKana = new System.Windows.Forms.Label();
			this.picFullName = new System.Windows.Forms.PictureBox();
			this.lblFullNameComment = new System.Windows.Forms.Label();
			this.lblFullName = new System.Windows.Forms.Label();
			this.picLine1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.btnRemove = new FBSPROP0050_ImageButton();
			this.dcbBirthday = new FBSPROP0070_DateComboBox();
			((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFullName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblBirthday
			// 
			this.lblBirthday.AutoSize = true;
			this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
			this.lblBirthday.Location = new System.Drawing.Point(43, 139);
			this.lblBirthday.Name = "lblBirthday";
			this.lblBirthday.Size = new System.Drawing.Size(53, 12);
			this.lblBirthday.TabIndex = 11;
			this.lblBirthday.Text = "生年月日";
			this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMyNumberComment
			// 
			this.lblMyNumberComment.AutoSize = true;
			this.lblMyNumberComment.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumberComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMyNumberComment.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.lblMyNumberComment.Location = new System.Drawing.Point(173, 112);
			this.lblMyNumberComment.Name = "lblMyNumberComment";
			this.lblMyNumberComment.Size = new System.Drawing.Size(154, 12);
			this.lblMyNumberComment.TabIndex = 10;
			this.lblMyNumberComment.Text = "編集画面から入力してください。";
			this.lblMyNumberComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMyNumber
			// 
			this.lblMyNumber.AutoSize = true;
			this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumber.Location = new System.Drawing.Point(43, 111);
			this.lblMyNumber.Name = "lblMyNumber";
			this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
			this.lblMyNumber.TabIndex = 9;
			this.lblMyNumber.Text = "個人番号";
			this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picFullNameKana
			// 
			this.picFullNameKana.BackColor = System.Drawing.Color.Transparent;
			this.picFullNameKana.Image = ((System.Drawing.Image)(resources.GetObject("picFullNameKana.Image")));
			this.picFullNameKana.Location = new System.Drawing.Point(98, 82);
			this.picFullNameKana.Name = "picFullNameKana";
			this.picFullNameKana.Size = new System.Drawing.Size(31, 16);
			this.picFullNameKana.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFullNameKana.TabIndex = 178;
			this.picFullNameKana.TabStop = false;
			// 
			// lblFullNameKanaComment
			// 
			this.lblFullNameKanaComment.AutoSize = true;
			this.lblFullNameKanaComment.BackColor = System.Drawing.Color.Transparent;
			this.lblFullNameKanaComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFullNameKanaComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
			this.lblFullNameKanaComment.Location = new System.Drawing.Point(476, 85);
			this.lblFullNameKanaComment.Name = "lblFullNameKanaComment";
			this.lblFullNameKanaComment.Size = new System.Drawing.Size(61, 11);
			this.lblFullNameKanaComment.TabIndex = 8;
			this.lblFullNameKanaComment.Text = "50文字以内";
			this.lblFullNameKanaComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFirstNameKana
			// 
			this.txtFirstNameKana.Location = new System.Drawing.Point(333, 81);
			this.txtFirstNameKana.Name = "txtFirstNameKana";
			this.txtFirstNameKana.Size = new System.Drawing.Size(140, 19);
			this.txtFirstNameKana.WatermarkText = "メイ";
			this.txtFirstNameKana.TabIndex = 7;
			// 
			// txtLastNameKana
			// 
			this.txtLastNameKana.Location = new System.Drawing.Point(173, 81);
			this.txtLastNameKana.Name = "txtLastNameKana";
			this.txtLastNameKana.Size = new System.Drawing.Size(140, 19);
			this.txtLastNameKana.WatermarkText = "セイ";
			this.txtLastNameKana.TabIndex = 6;
			// 
			// lblFullNameKana
			// 
			this.lblFullNameKana.AutoSize = true;
			this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
			this.lblFullNameKana.Location = new System.Drawing.Point(43, 84);
			this.lblFullNameKana.Name = "lblFullNameKana";
			this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
			this.lblFullNameKana.TabIndex = 5;
			this.lblFullNameKana.Text = "氏名カナ";
			this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picFullName
			// 
			this.picFullName.BackColor = System.Drawing.Color.Transparent;
			this.picFullName.Image = ((System.Drawing.Image)(resources.GetObject("picFullName.Image")));
			this.picFullName.Location = new System.Drawing.Point(83, 51);
			this.picFullName.Name = "picFullName";
			this.picFullName.Size = new System.Drawing.Size(31, 16);
			this.picFullName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFullName.TabIndex = 173;
			this.picFullName.TabStop = false;
			// 
			// lblFullNameComment
			// 
			this.lblFullNameComment.AutoSize = true;
			this.lblFullNameComment.BackColor = System.Drawing.Color.Transparent;
			this.lblFullNameComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFullNameComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
			this.lblFullNameComment.Location = new System.Drawing.Point(476, 54);
			this.lblFullNameComment.Name = "lblFullNameComment";
			this.lblFullNameComment.Size = new System.Drawing.Size(61, 11);
			this.lblFullNameComment.TabIndex = 4;
			this.lblFullNameComment.Text = "50文字以内";
			this.lblFullNameComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFirstName
			// 
			this.txtFirstName.Location = new System.Drawing.Point(333, 50);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(140, 19);
			this.txtFirstName.WatermarkText = "名";
			this.txtFirstName.TabIndex = 3;
			// 
			// txtLastName
			// 
			this.txtLastName.Location = new System.Drawing.Point(173, 50);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(140, 19);
			this.txtLastName.WatermarkText = "姓";
			this.txtLastName.TabIndex = 2;
			// 
			// lblFullName
			// 
			this.lblFullName.AutoSize = true;
			this.lblFullName.BackColor = System.Drawing.Color.Transparent;
			this.lblFullName.Location = new System.Drawing.Point(43, 53);
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.Size = new System.Drawing.Size(29, 12);
			this.lblFullName.TabIndex = 1;
			this.lblFullName.Text = "氏名";
			this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picLine1
			// 
			this.picLine1.BackColor = System.Drawing.Color.Transparent;
			this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
			this.picLine1.Location = new System.Drawing.Point(36, 38);
			this.picLine1.Margin = new System.Windows.Forms.Padding(0);
			this.picLine1.Name = "picLine1";
			this.picLine1.Size = new System.Drawing.Size(730, 2);
			this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine1.TabIndex = 168;
			this.picLine1.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(36, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(64, 12);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "家族情報1";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRemove
			// 
			this.btnRemove.BackColor = System.Drawing.Color.Transparent;
			this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
			this.btnRemove.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnRemove.ImageHover")));
			this.btnRemove.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnRemove.ImageNormal")));
			this.btnRemove.Location = new System.Drawing.Point(742, 10);
			this.btnRemove.Margin = new System.Windows.Forms.Padding(0);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(24, 24);
			this.btnRemove.TabIndex = 13;
			// 
			// dcbBirthday
			// 
			this.dcbBirthday.BackColor = System.Drawing.Color.Transparent;
			this.dcbBirthday.Location = new System.Drawing.Point(173, 135);
			this.dcbBirthday.Name = "dcbBirthday";
			this.dcbBirthday.Size = new System.Drawing.Size(238, 21);
			this.dcbBirthday.TabIndex = 12;
			// 
			// FBSPROP0210_FamilyMemberInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.dcbBirthday);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.picLine1);
			this.Controls.Add(this.lblBirthday);
			this.Controls.Add(this.lblMyNumberComment);
			this.Controls.Add(this.lblMyNumber);
			this.Controls.Add(this.picFullNameKana);
			this.Controls.Add(this.lblFullNameKanaComment);
			this.Controls.Add(this.txtFirstNameKana);
			this.Controls.Add(this.txtLastNameKana);
			this.Controls.Add(this.lblFullNameKana);
			this.Controls.Add(this.picFullName);
			this.Controls.Add(this.lblFullNameComment);
			this.Controls.Add(this.txtFirstName);
			this.Controls.Add(this.txtLastName);
			this.Controls.Add(this.lblFullName);
			this.Controls.Add(this.lblTitle);
			this.Name = "FBSPROP0210_FamilyMemberInfo";
			this.Size = new System.Drawing.Size(770, 160);
			((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFullName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
