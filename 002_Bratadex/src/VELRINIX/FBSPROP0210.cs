/*
 * Collects employee or sole-proprietor details through the embedded EmployeeInfo control and hands
 * them to the FBSPROP0211 form. Show1 must be called with a non-empty session ID. It stores that
 * ID, the terminal auth ID and the form to go back to, and moves this form to that form's
 * position. The Next button stays disabled until the control's required check passes. When
 * clicked, it runs length and format checks, copies the edits into a CEmployee and opens the next
 * form, passing this form as its return target. The other button asks for confirmation, then hides
 * this form and reshows the return form at this form's location.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Bratadex;
using Bratadex.EventArgs;
using Bratadex.Data;
using Bratadex.Delegate;

namespace VELRINIX
{
	/// <summary>
	/// 従業員・個人事業主情報登録
	/// </summary>
	public class FBSPROP0210 : VELRINIXExForm
	{
		private PictureBox pictureBox1;

		private Label lblTitle;

		private PictureBox picAttention;

		private Label lblAttention1;

		private Label lblAttention2;

		private Label lblAttention3;

		private FBSPROP0210_EmployeeInfo EmployeeInfo;

		private FBSPROP0050_ImageButton btnOpen0040;

		private FBSPROP0050_ImageButton btnNext;

		/// <summary>
		/// 戻る先のFormへのポインタ
		/// </summary>
		private VELRINIXExForm m_frmBackTo;

		/// <summary>
		/// 従業員ログイン、個人事業主マスタ登録後に設定されるセッションID
		/// </summary>
		private string m_strSessionId;

		private string m_strTerminalAuthId;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 画面を表示する
		/// </summary>
		/// <param name="strSessionId">従業員ログイン、個人事業主マスタ登録後に設定されるセッションID</param>
		/// <param name="frmBackTo">戻る先のForm</param>
		/// <returns>成功したらtrue</returns>
		public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
 {
 // Returns false without changing any state when the session ID is null or empty, so the caller
 // must handle the form not being shown.
 if (string.IsNullOrEmpty(strSessionId))
 return false;

 // A null frmBackTo keeps any return form stored by an earlier call.
 if (frmBackTo != null)
 m_frmBackTo = frmBackTo;
 m_strSessionId = strSessionId;
 m_strTerminalAuthId = strTerminalAuthId;
 // A disposed return form is skipped, so this form opens at its current location instead.
 if (frmBackTo != null && frmBackTo.IsDisposed == false)
 {
 Location = frmBackTo.Location;
 this.setLocation(this.Location);
 }
 base.Show();
 this.Activate();

 // Clearing ActiveControl leaves no control focused when the form appears.
 this.ActiveControl = null;
 return true;
 }

		private void Form_Load(object sender, EventArgs e)
		{
		}

		#region " コマンドボタン "

		private void btnOpen0040_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			// Acts only when the user confirms MWPCP119; otherwise nothing changes.
			if (Module1.showConfirmMessage(VELRINIXMessageCode.MWPCP119, null))
			{
				Hide();

				// Without a live return form, this form is only hidden and nothing from this
				// screen stays visible.
				if (m_frmBackTo != null)
				{
					if (m_frmBackTo.IsDisposed == false)
					{
						m_frmBackTo.setLocation(Location);
						m_frmBackTo.Location = Location;
						m_frmBackTo.Show();
						m_frmBackTo.Activate();
					}
				}
			}
		}

		/// <summary>
		/// 次へ
		/// </summary>
		private void btnNext_OnCommand(object sender, CButtonCommandEventArgs e)
		{
			// The same list is passed by ref to each validator and then to ShowMessage as the
			// message arguments.
			List<string> lstArg = null;
			{
				lstArg = new List<string>();
			}

			// 桁数チェック
			VELRINIXMessageCode enMessageCode = EmployeeInfo.ValidLength(ref lstArg);
			// Checks stop at the first failure (length, then format, then copying into CEmployee),
			// each showing its own message and keeping this form open.
			if (enMessageCode != VELRINIXMessageCode.NONE)
			{
				Module1.ShowMessage(enMessageCode, lstArg);
				return;
			}

			// 形式チェック
			enMessageCode = EmployeeInfo.ValidFormat(ref lstArg);
			if (enMessageCode != VELRINIXMessageCode.NONE)
			{
				Module1.ShowMessage(enMessageCode, lstArg);
				return;
			}

			CEmployee objEmployee = new CEmployee();
			if (EmployeeInfo.GetEdit(objEmployee) == false)
			{
				Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
				return;
			}

			// This form is only hidden, not disposed, so it can be reshown as the next form's
			// return target.
			Hide();

			FBSPROP0211 frmFBSPROP0211 = new FBSPROP0211();
			// If the next screen fails to open, it is disposed, this screen is shown again and
			// the error message is shown.
			if (frmFBSPROP0211.Show1(m_strSessionId, m_strTerminalAuthId, objEmployee, this) == false)
			{
				frmFBSPROP0211.Dispose();
				Show();
				Activate();
				Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
				return;
			}
		}

		#endregion // コマンドボタン

		#region " EmployeeInfo "

		private void EmployeeInfo_OnEditChanged(object sender, EventArgs e)
		{
			// Runs on every edit, so Next is enabled only while ValidRequired returns true; it
			// starts disabled in InitializeComponent.
			bool valid = EmployeeInfo.ValidRequired();
			btnNext.Enabled = valid;
		}

		private void EmployeeInfo_OnEmailConfirmationPasteKeyPressed(object sender, EventArgs e)
		{
			// The label of the confirmation e-mail field is passed as the single argument of
			// MEPCP108.
			List<string> lstArg = new List<string>();
			{
				lstArg.Add("確認用のメールアドレス");
			}

			Module1.ShowMessage(VELRINIXMessageCode.MEPCP108, lstArg);
		}

		#endregion // EmployeeInfo

		public VELRINIXExForm BackTo
		{
			get { return m_frmBackTo; }
		}

		public string SessionId
		{
			get { return m_strSessionId; }
			set { m_strSessionId = value; }
		}

		public string TerminalAuthId
		{
			get { return m_strTerminalAuthId; }
			set { m_strTerminalAuthId = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FBSPROP0210()
		{
			// bCreate becomes true only after every handler is attached; if InitializeComponent or
			// a subscription throws, the finally block disposes the partly built form before the
			// exception propagates.
			bool bCreate = false;

			try
			{
				m_strSessionId = null;
				m_strTerminalAuthId = null;
				m_frmBackTo = null;

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				#region " Event登録 "

				Load +=				new EventHandler				(Form_Load);
				btnOpen0040.Command +=	new ButtonCommandHandler(btnOpen0040_OnCommand);
				btnNext.Command +=	new ButtonCommandHandler(btnNext_OnCommand);

				EmployeeInfo.EditChanged +=				new EventHandler(EmployeeInfo_OnEditChanged);
				EmployeeInfo.EmailConfirmationPasteKeyPressed +=	new EventHandler(EmployeeInfo_OnEmailConfirmationPasteKeyPressed);

				#endregion // Event登録

				bCreate = true;
			}
			finally
			{
				if (bCreate == false)
					base.Dispose(true);
			}
		}

		#region " ほか "

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on explicit disposal, and base.Dispose still runs in
			// finally if that throws.
			try
			{
				if(disposing)
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0210));
			pictureBox1 = new PictureBox();
			lblTitle = new Label();
			picAttention = new PictureBox();
			lblAttention1 = new Label();
			lblAttention2 = new Label();
			lblAttention3 = new Label();
			EmployeeInfo = new FBSPROP0210_EmployeeInfo();
			btnOpen0040 = new FBSPROP0050_ImageButton();
			btnNext = new FBSPROP0050_ImageButton();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			pictureBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(picAttention)).BeginInit();
			SuspendLayout();

			pictureBox1.BackColor = Color.Transparent;
			pictureBox1.BackgroundImage = ((Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			pictureBox1.Controls.Add(lblTitle);
			pictureBox1.Controls.Add(picAttention);
			pictureBox1.Controls.Add(lblAttention1);
			pictureBox1.Controls.Add(lblAttention2);
			pictureBox1.Controls.Add(lblAttention3);
			pictureBox1.Location = new Point(64, 30);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(816, 500);
			pictureBox1.TabIndex = 0;
			pictureBox1.TabStop = false;

			lblTitle.BackColor = Color.Transparent;
			lblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(128)));
			lblTitle.Location = new Point(10, 14);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(203, 12);
			lblTitle.TabIndex = 1;
			lblTitle.Text = "従業員・個人事業主情報　新規登録";

			picAttention.BackColor = Color.White;
			picAttention.Image = ((Image)(resources.GetObject("picAttention.Image")));
			picAttention.Location = new Point(21, 48);
			picAttention.Name = "picAttention";
			picAttention.Size = new Size(32, 32);
			picAttention.SizeMode = PictureBoxSizeMode.AutoSize;
			picAttention.TabIndex = 5;
			picAttention.TabStop = false;

			lblAttention1.BackColor = Color.Transparent;
			lblAttention1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(128)));
			lblAttention1.ForeColor = Color.Red;
			lblAttention1.Location = new Point(61, 40);
			lblAttention1.Name = "lblAttention1";
			lblAttention1.Size = new Size(390, 12);
			lblAttention1.TabIndex = 6;
			lblAttention1.Text = "※個人番号を登録したい場合は、マイナンバー情報編集画面で登録してください。";
			lblAttention2.BackColor = Color.White;
			lblAttention2.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(128)));
			lblAttention2.ForeColor = Color.Red;
			lblAttention2.Location = new Point(61, 58);
			lblAttention2.Name = "lblAttention2";
			lblAttention2.Size = new Size(476, 12);
			lblAttention2.TabIndex = 7;
			lblAttention2.Text = "※従業員の家族情報を追加登録する場合は、画面下部の「家族情報を追加する」ボタンを押下し、";
			lblAttention3.BackColor = Color.White;
			lblAttention3.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(128)));
			lblAttention3.ForeColor = Color.Red;
			lblAttention3.Location = new Point(61, 76);
			lblAttention3.Name = "lblAttention3";
			lblAttention3.Size = new Size(224, 12);
			lblAttention3.TabIndex = 8;
			lblAttention3.Text = "　 家族人数分の入力欄を表示させてください。";

			EmployeeInfo.AutoScroll = true;
			EmployeeInfo.BackColor = Color.White;
			EmployeeInfo.Location = new Point(80, 141);
			EmployeeInfo.Name = "EmployeeInfo";
			EmployeeInfo.Size = new Size(792, 382);
			EmployeeInfo.TabIndex = 11;

			btnOpen0040.BackColor = Color.Transparent;
			btnOpen0040.Image = ((Image)(resources.GetObject("btnOpen0040.Image")));
			btnOpen0040.ImageHover = ((Image)(resources.GetObject("btnOpen0040.ImageHover")));
			btnOpen0040.ImageNormal = ((Image)(resources.GetObject("btnOpen0040.ImageNormal")));
			btnOpen0040.Location = new Point(60, 532);
			btnOpen0040.Margin = new System.Windows.Forms.Padding(0);
			btnOpen0040.Name = "btnOpen0040";
			btnOpen0040.Size = new Size(158, 43);
			btnOpen0040.TabIndex = 91;

			btnNext.BackColor = Color.Transparent;
			btnNext.Enabled = false;
			btnNext.Image = ((Image)(resources.GetObject("btnNext.Image")));
			btnNext.ImageHover = ((Image)(resources.GetObject("btnNext.ImageHover")));
			btnNext.ImageNormal = ((Image)(resources.GetObject("btnNext.ImageNormal")));
			btnNext.Location = new Point(744, 532);
			btnNext.Margin = new System.Windows.Forms.Padding(0);
			btnNext.Name = "btnNext";
			btnNext.Size = new Size(138, 43);
			btnNext.TabIndex = 92;

			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;

			BackColor = Color.WhiteSmoke;
			BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
			ClientSize = new Size(944, 602);
			Controls.Add(btnNext);
			Controls.Add(btnOpen0040);
			Controls.Add(EmployeeInfo);
			Controls.Add(pictureBox1);
			Icon = ((Icon)(resources.GetObject("$this.Icon")));
			Name = "FBSPROP0210";
			ShowIcon = true;
			Text = "自動バックアップ　専用ツール";
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			pictureBox1.ResumeLayout(false);
			pictureBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(picAttention)).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
