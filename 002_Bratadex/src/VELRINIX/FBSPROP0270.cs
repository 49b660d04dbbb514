/*
 * Shows a remand screen for one employee's request. Show1 stores the session, terminal, employee
 * and request identifiers and the form to return to, then shows the form; its Load handler fetches
 * the employee with a blocking request. The remand button is enabled only while the reason box
 * holds text. Pressing it trims and length-checks the reason, then Approve sends it with
 * authentication value 0 as an asynchronous request. Both request objects are created once in the
 * constructor, which also wires their completion events, and the back button reopens the saved
 * form after confirmation.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Runtime.InteropServices;
using Bratadex;

namespace VELRINIX
{
	public partial class FBSPROP0270 : VELRINIXExForm
	{
		private System.Windows.Forms.PictureBox picWhiteBack;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblMessage1;
		private System.Windows.Forms.Label lblMessage2;
		private System.Windows.Forms.Label lblAttention;
		private System.Windows.Forms.PictureBox picAttention;
		private System.Windows.Forms.Label lblRequestTitle;
		private Bratadex.Ctrl.CDragableTextBox txtRequestTitle;
		private System.Windows.Forms.Label lblDepartment;
		private Bratadex.Ctrl.CDragableTextBox txtDepartment;
		private System.Windows.Forms.Label lblFullName;
		private Bratadex.Ctrl.CDragableTextBox txtFullName;
		private System.Windows.Forms.Label lblFullNameKana;
		private Bratadex.Ctrl.CDragableTextBox txtFullNameKana;
		private System.Windows.Forms.Label lblEmail;
		private Bratadex.Ctrl.CDragableTextBox txtEmail;
		private System.Windows.Forms.Label lblRemandComment;
		private System.Windows.Forms.TextBox txtRemandComment;
		private System.Windows.Forms.PictureBox picRequired;
		private System.Windows.Forms.Label lblRemandCommentComment;
		private FBSPROP0050_ImageButton btnBack;
		private FBSPROP0050_ImageButton btnRemand;
		/// <summary>
		/// Set by Show1 or the two public properties and read by GetEmployee and Approve, which
		/// send nothing while the session or employee identifier is null or empty.
		/// </summary>
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private string m_strEmployeeId;
		private string m_strRequestId;
		private string m_strRequestTitle;
		/// <summary>
		/// Created once in the constructor and reused; each call overwrites the properties it
		/// sends.
		/// </summary>
		private Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployee m_MyNumberGetEmployee;
		private Bratadex.Http.VELRINIX.CInterfaceMyNumberEmployee m_MyNumberEmployee;

		/// <summary>
		/// Replaced only when Show1 receives a non-null form, so passing null keeps the earlier
		/// target.
		/// </summary>
		private VELRINIXExForm m_frmBackTo;
		private Bratadex.Data.CEmployee m_Employee;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Fills the request from the stored identifiers, the given authentication value and the
		/// current reason box text, then starts it without waiting. True therefore means only that
		/// the request was sent; the outcome arrives through the completion handler wired in the
		/// constructor.
		/// </summary>
		public bool Approve(int nAuthentication)
		{
			if( string.IsNullOrEmpty(m_strSessionId) )
			{
				return false;
			}
			if( string.IsNullOrEmpty(m_strEmployeeId) )
			{
				return false;
			}
			dispProcessingScreen("処理中", true);
			m_MyNumberEmployee.SessionId = m_strSessionId;
			m_MyNumberEmployee.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberEmployee.EmployeeId = m_strEmployeeId;
			m_MyNumberEmployee.RequestId = m_strRequestId;
			m_MyNumberEmployee.Authentication = nAuthentication;
			m_MyNumberEmployee.RemandComment = txtRemandComment.Text;
			m_MyNumberEmployee.AsyncRequest();
			return true;
		}

		/// <summary>
		/// Makes the same checks as Approve but blocks on WaitForAsyncCompleted, so Form_Load does
		/// not continue until the result is in.
		/// </summary>
		public bool GetEmployee()
		{
			if( string.IsNullOrEmpty(m_strSessionId) )
			{
				return false;
			}
			if( string.IsNullOrEmpty(m_strEmployeeId) )
			{
				return false;
			}
			dispProcessingScreen("取得中", true);
			m_MyNumberGetEmployee.EmployeeId = m_strEmployeeId;
			m_MyNumberGetEmployee.SessionId = m_strSessionId;
			m_MyNumberGetEmployee.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberGetEmployee.AsyncRequest();
			m_MyNumberGetEmployee.WaitForAsyncCompleted();

			return true;
		}

		//
		// パブリック プロパティ
		//
		public VELRINIXExForm BackTo
		{
			get
			{
				return m_frmBackTo;
			}
		}

		// セッション番号
		public string SessionId
		{
			get
			{
				return m_strSessionId;
			}
			set
			{
				m_strSessionId = value;
			}
		}

		// 端末認証番号
		public string TerminalAuthId
		{
			get
			{
				return m_strTerminalAuthId;
			}
			set
			{
				m_strTerminalAuthId = value;
			}
		}


		//
		// パブリック メソッド
		//
		public bool Show1(
			string strSessionId,
			string strTerminalAuthId,
			string strEmployeeId,
			string strRequestId,
			string strRequestTitle,
			VELRINIXExForm frmBackTo)
		{
			// エラー チェック
			if( string.IsNullOrEmpty(strSessionId) )
			{
				// Rejects the call before storing anything, so the form is not shown and the
				// earlier values stay.
				return false;
			}
			if( string.IsNullOrEmpty(strEmployeeId) )
			{
				return false;
			}

			// 戻り先の保存
			if( frmBackTo != null )
			{
				m_frmBackTo = frmBackTo;
			}

			// セッション番号
			m_strSessionId = strSessionId;

			// 端末認証番号
			m_strTerminalAuthId = strTerminalAuthId;

			// 社員番号
			m_strEmployeeId = strEmployeeId;

			// 依頼番号
			m_strRequestId = strRequestId;

			// 依頼書タイトル
			m_strRequestTitle = strRequestTitle;

			// 「「差し戻し」する」ボタンを不活性状態にする
			btnRemand.Enabled = false;

			// フォーム位置の調整
			if( frmBackTo != null && !frmBackTo.IsDisposed )
			{
				Location = frmBackTo.Location;
				setLocation(Location);
			}

			// フォーム表示
			Show();
			// The identifiers are stored before Show because showing the form for the first time
			// raises Load, whose GetEmployee call reads them.
			Activate();

			return true;
		}

		//
		// 指定されたコントロールの配置位置を調整する
		//
		private void LayoutDisp(int nControlType)
		{
			// Type 0 keeps the department row and puts each row at its designer position, e.g.
			// 277.0 - 27 = 250 for the full name. Any other value hides the department row and
			// moves the rows below it up into that slot, so the full name goes from 250 to 223 and
			// the reason box from 331 to 304.
			if( nControlType == 0 )
			{
				lblDepartment.Visible = true;
				txtDepartment.Visible = true;
				lblFullName.Top = (int)277.0 - 27;
				txtFullName.Top = (int)277.0 - 27;
				lblFullNameKana.Top = (int)304.0 - 27;
				txtFullNameKana.Top = (int)304.0 - 27;
				lblEmail.Top = (int)331.0 - 27;
				txtEmail.Top = (int)331.0 - 27;
				lblRemandComment.Top = (int)358.0 - 27;
				txtRemandComment.Top = (int)358.0 - 27;
				lblRemandCommentComment.Top = (int)416.0 - 27;
				picRequired.Top = (int)356.0 - 27;
			}
			else
			{
				lblDepartment.Visible = false;
				txtDepartment.Visible = false;
				lblFullName.Top = (int)223.0;
				txtFullName.Top = (int)223.0;
				lblFullNameKana.Top = (int)250.0;
				txtFullNameKana.Top = (int)250.0;
				lblEmail.Top = (int)277.0;
				txtEmail.Top = (int)277.0;
				lblRemandComment.Top = (int)304.0;
				txtRemandComment.Top = (int)304.0;
				lblRemandCommentComment.Top = (int)362.0;
				picRequired.Top = (int)301.0;
			}
		}

		/* ***************************************************************************** */
		/* *** I N I T I A L I Z E D E V E N T *** */
		/* ***************************************************************************** */
		private void Form_Shown(object sender, EventArgs e)
		{
		}
		private void Form_Load(object sender, EventArgs e)
		{
			// GetEmployee fails only on an empty session or employee identifier, as when the form
			// is shown without Show1; the message appears and the form stays open.
			if( !GetEmployee() )
			{
				Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				return;
			}
		}

		/// <summary>
		/// Also fires when btnRemand_OnCommand writes back trimmed text, so a reason made only of
		/// spaces becomes empty and disables the button.
		/// </summary>
		private void txtRemandComment_OnTextChanged(System.Object sender, EventArgs e)
		{
			// 文字数を判定する
			if( txtRemandComment.Text != null && txtRemandComment.Text.Length != 0 )
			{
				// 「「差し戻し」する」ボタンを活性状態にする
				btnRemand.Enabled = true;
			}
			else
			{
				// 「「差し戻し」する」ボタンを不活性状態にする
				btnRemand.Enabled = false;
			}
		}

		private void btnBack_OnCommand(System.Object sender,Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			// If the user confirms but the saved form is null or disposed, nothing happens and
			// this form stays open.
			if( Module1.showConfirmMessage(Bratadex.VELRINIXMessageCode.MWPCP119, null) )
			{
				VELRINIXExForm backTo = m_frmBackTo;
				if( backTo != null && !backTo.IsDisposed )
				{
					m_frmBackTo.setLocation(Location);
					m_frmBackTo.Location = Location;
					m_frmBackTo.Show();
					m_frmBackTo.Activate();
					Close();
				}
			}
		}

		/// <summary>
		/// Trim(' ') removes only space characters, not tabs or line breaks, and the trimmed text
		/// is written back so that Approve sends it. The limit applies after trimming: 200
		/// characters pass, and 201 shows the message with the field name and the limit 200.
		/// </summary>
		private void btnRemand_OnCommand(System.Object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			// 差し戻し理由を取得する
			string strRemandComment = txtRemandComment.Text.Trim(' ');

			// 両端の空白削除
			txtRemandComment.Text = strRemandComment;

			// 文字数を判定する
			if( 200 < txtRemandComment.Text.Length )
			{
				List<string> astrMessage;
				astrMessage = new List<string>();
				astrMessage.Add("差し戻し理由");
				astrMessage.Add(Convert.ToString(200));
				Module1.ShowMessage(VELRINIXMessageCode.MEPCP102, astrMessage);
				return;
			}

			// 差し戻しを実行する
			if( !Approve(0) )
			{
				// A true result means only that the request was started, not that the remand
				// succeeded.
				Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
				return;
			}
		}

		//
		// コンストラクタ
		//
		public FBSPROP0270()
		{
			// Stays false until every step has run; if any step throws, the finally block disposes
			// the base form before the exception leaves the constructor.
			var initializing_ = false;
			try {
				// セッション番号
				m_strSessionId = null;

				// 端末認証番号
				m_strTerminalAuthId = null;

				// 社員番号
				m_strEmployeeId = null;

				// 依頼書タイトル
				m_strRequestTitle = null;

				// 戻り先
				m_frmBackTo = null;

				// 指定された社員コードの社員情報を取得するサーバ インタフェース
				m_MyNumberGetEmployee = new Bratadex.Http.VELRINIX.CInterfaceMyNumberGetEmployee();

				// 社員コードを指定して、差し戻しを実行するサーバ インタフェース
				m_MyNumberEmployee = new Bratadex.Http.VELRINIX.CInterfaceMyNumberEmployee();

				//
				// この呼び出しは、Windows フォーム デザイナで必要です。
				//
				InitializeComponent();

				//
				// このフォームのすべてのイベントの初期化
				//
				Load += new System.EventHandler(this.Form_Load);
				// Handlers are attached after InitializeComponent because the controls they use do
				// not exist before it.
				Shown += new System.EventHandler(this.Form_Shown);

				// 「戻る」ボタンを押したときのイベントハンドラを追加する
				btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnBack_OnCommand);

				// 「「差し戻し」する」ボタンを押したときのイベントハンドラを追加する
				btnRemand.Command += new Bratadex.Delegate.ButtonCommandHandler(this.btnRemand_OnCommand);

				// 差し戻し理由にテキストチェンジのイベントハンドラを追加する
				txtRemandComment.TextChanged += new System.EventHandler(this.txtRemandComment_OnTextChanged);


				// 指定された社員コードの社員情報を取得するサーバ インタフェースに非同期リクエスト終了イベントハンドラを追加する
				m_MyNumberGetEmployee.OnAsyncRequestResultRetrieved
						+= new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberGetEmployee_OnAsyncRequestResultRetrieved);


				// 社員コードを指定して差し戻しを実行するサーバ インタフェースに非同期リクエスト終了イベントハンドラを追加する
				m_MyNumberEmployee.OnAsyncRequestResultRetrieved
						+= new Bratadex.Http.Thread.RequestResultRetrievedHandler(MyNumberEmployee_OnAsyncRequestResultRetrieved);


				initializing_ = true;
			} finally {
				if (!initializing_)
					base.Dispose(true);
			}
		}

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		/* Required method for Designer support - do not modify */
		/* the contents of this method with the code editor. */
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FBSPROP0270));
			this.picWhiteBack = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblMessage1 = new System.Windows.Forms.Label();
			this.lblMessage2 = new System.Windows.Forms.Label();
			this.picAttention = new System.Windows.Forms.PictureBox();
			this.lblAttention = new System.Windows.Forms.Label();
			this.lblRequestTitle = new System.Windows.Forms.Label();
			this.txtRequestTitle = new Bratadex.Ctrl.CDragableTextBox();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.txtDepartment = new Bratadex.Ctrl.CDragableTextBox();
			this.lblFullName = new System.Windows.Forms.Label();
			this.txtFullName = new Bratadex.Ctrl.CDragableTextBox();
			this.lblFullNameKana = new System.Windows.Forms.Label();
			this.txtFullNameKana = new Bratadex.Ctrl.CDragableTextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new Bratadex.Ctrl.CDragableTextBox();
			this.lblRemandComment = new System.Windows.Forms.Label();
			this.txtRemandComment = new System.Windows.Forms.TextBox();
			this.picRequired = new System.Windows.Forms.PictureBox();
			this.lblRemandCommentComment = new System.Windows.Forms.Label();
			this.btnBack = new FBSPROP0050_ImageButton();
			this.btnRemand = new FBSPROP0050_ImageButton();
			((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).BeginInit();
			this.picWhiteBack.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picRequired)).BeginInit();
			this.SuspendLayout();
			// 
			// picWhiteBack
			// 
			this.picWhiteBack.BackColor = System.Drawing.Color.Transparent;
			this.picWhiteBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picWhiteBack.BackgroundImage")));
			this.picWhiteBack.Controls.Add(this.lblTitle);
			this.picWhiteBack.Controls.Add(this.lblMessage1);
			this.picWhiteBack.Controls.Add(this.lblMessage2);
			this.picWhiteBack.Controls.Add(this.picAttention);
			this.picWhiteBack.Controls.Add(this.lblAttention);
			this.picWhiteBack.Location = new System.Drawing.Point(64, 70);
			this.picWhiteBack.Name = "picWhiteBack";
			this.picWhiteBack.Size = new System.Drawing.Size(816, 390);
			this.picWhiteBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picWhiteBack.TabIndex = 0;
			this.picWhiteBack.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(51, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "差し戻し";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMessage1
			// 
			this.lblMessage1.AutoSize = true;
			this.lblMessage1.BackColor = System.Drawing.Color.White;
			this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMessage1.Location = new System.Drawing.Point(21, 37);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.Size = new System.Drawing.Size(116, 12);
			this.lblMessage1.TabIndex = 2;
			this.lblMessage1.Text = "差し戻しを実行します。";
			this.lblMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMessage2
			// 
			this.lblMessage2.AutoSize = true;
			this.lblMessage2.BackColor = System.Drawing.Color.White;
			this.lblMessage2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMessage2.Location = new System.Drawing.Point(21, 60);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.Size = new System.Drawing.Size(325, 12);
			this.lblMessage2.TabIndex = 3;
			this.lblMessage2.Text = "差し戻し理由を入力し、「「差し戻し」する」ボタンを選択してください。";
			this.lblMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picAttention
			// 
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
			this.picAttention.Location = new System.Drawing.Point(21, 84);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size(32, 32);
			this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 5;
			this.picAttention.TabStop = false;
			// 
			// lblAttention
			// 
			this.lblAttention.AutoSize = true;
			this.lblAttention.BackColor = System.Drawing.Color.White;
			this.lblAttention.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention.ForeColor = System.Drawing.Color.Red;
			this.lblAttention.Location = new System.Drawing.Point(61, 94);
			this.lblAttention.Name = "lblAttention";
			this.lblAttention.Size = new System.Drawing.Size(258, 12);
			this.lblAttention.TabIndex = 6;
			this.lblAttention.Text = "差し戻し理由の内容が対象者にメール通知されます。";
			this.lblAttention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRequestTitle
			// 
			this.lblRequestTitle.AutoSize = true;
			this.lblRequestTitle.BackColor = System.Drawing.Color.White;
			this.lblRequestTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblRequestTitle.Location = new System.Drawing.Point(124, 196);
			this.lblRequestTitle.Name = "lblRequestTitle";
			this.lblRequestTitle.Size = new System.Drawing.Size(88, 12);
			this.lblRequestTitle.TabIndex = 11;
			this.lblRequestTitle.Text = "収集依頼タイトル";
			this.lblRequestTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtRequestTitle
			// 
			this.txtRequestTitle.BackColor = System.Drawing.Color.Transparent;
			this.txtRequestTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtRequestTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtRequestTitle.Location = new System.Drawing.Point(270, 196);
			this.txtRequestTitle.Name = "txtRequestTitle";
			this.txtRequestTitle.ReadOnly = true;
			this.txtRequestTitle.Size = new System.Drawing.Size(470, 19);
			this.txtRequestTitle.TabIndex = 12;
			this.txtRequestTitle.TabStop = false;
			// 
			// lblDepartment
			// 
			this.lblDepartment.AutoSize = true;
			this.lblDepartment.BackColor = System.Drawing.Color.White;
			this.lblDepartment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDepartment.Location = new System.Drawing.Point(124, 223);
			this.lblDepartment.Name = "lblDepartment";
			this.lblDepartment.Size = new System.Drawing.Size(29, 12);
			this.lblDepartment.TabIndex = 13;
			this.lblDepartment.Text = "部署";
			this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDepartment
			// 
			this.txtDepartment.BackColor = System.Drawing.Color.Transparent;
			this.txtDepartment.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDepartment.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtDepartment.Location = new System.Drawing.Point(270, 223);
			this.txtDepartment.Name = "txtDepartment";
			this.txtDepartment.ReadOnly = true;
			this.txtDepartment.Size = new System.Drawing.Size(470, 19);
			this.txtDepartment.TabIndex = 14;
			this.txtDepartment.TabStop = false;
			// 
			// lblFullName
			// 
			this.lblFullName.AutoSize = true;
			this.lblFullName.BackColor = System.Drawing.Color.White;
			this.lblFullName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFullName.Location = new System.Drawing.Point(124, 250);
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.Size = new System.Drawing.Size(29, 12);
			this.lblFullName.TabIndex = 15;
			this.lblFullName.Text = "氏名";
			this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFullName
			// 
			this.txtFullName.BackColor = System.Drawing.Color.Transparent;
			this.txtFullName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtFullName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtFullName.Location = new System.Drawing.Point(270, 250);
			this.txtFullName.Name = "txtFullName";
			this.txtFullName.ReadOnly = true;
			this.txtFullName.Size = new System.Drawing.Size(470, 19);
			this.txtFullName.TabIndex = 16;
			this.txtFullName.TabStop = false;
			// 
			// lblFullNameKana
			// 
			this.lblFullNameKana.AutoSize = true;
			this.lblFullNameKana.BackColor = System.Drawing.Color.White;
			this.lblFullNameKana.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFullNameKana.Location = new System.Drawing.Point(124, 277);
			this.lblFullNameKana.Name = "lblFullNameKana";
			this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
			this.lblFullNameKana.TabIndex = 17;
			this.lblFullNameKana.Text = "氏名カナ";
			this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFullNameKana
			// 
			this.txtFullNameKana.BackColor = System.Drawing.Color.Transparent;
			this.txtFullNameKana.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtFullNameKana.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtFullNameKana.Location = new System.Drawing.Point(270, 277);
			this.txtFullNameKana.Name = "txtFullNameKana";
			this.txtFullNameKana.ReadOnly = true;
			this.txtFullNameKana.Size = new System.Drawing.Size(470, 19);
			this.txtFullNameKana.TabIndex = 18;
			this.txtFullNameKana.TabStop = false;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.BackColor = System.Drawing.Color.White;
			this.lblEmail.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblEmail.Location = new System.Drawing.Point(124, 304);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(69, 12);
			this.lblEmail.TabIndex = 19;
			this.lblEmail.Text = "メールアドレス";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtEmail
			// 
			this.txtEmail.BackColor = System.Drawing.Color.Transparent;
			this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtEmail.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtEmail.Location = new System.Drawing.Point(270, 304);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.ReadOnly = true;
			this.txtEmail.Size = new System.Drawing.Size(470, 19);
			this.txtEmail.TabIndex = 20;
			this.txtEmail.TabStop = false;
			// 
			// lblRemandComment
			// 
			this.lblRemandComment.AutoSize = true;
			this.lblRemandComment.BackColor = System.Drawing.Color.White;
			this.lblRemandComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblRemandComment.Location = new System.Drawing.Point(124, 331);
			this.lblRemandComment.Name = "lblRemandComment";
			this.lblRemandComment.Size = new System.Drawing.Size(71, 12);
			this.lblRemandComment.TabIndex = 21;
			this.lblRemandComment.Text = "差し戻し理由";
			this.lblRemandComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtRemandComment
			// 
			this.txtRemandComment.Location = new System.Drawing.Point(270, 331);
			this.txtRemandComment.Multiline = true;
			this.txtRemandComment.Name = "txtRemandComment";
			this.txtRemandComment.Size = new System.Drawing.Size(469, 56);
			this.txtRemandComment.TabIndex = 22;
			// 
			// picRequired
			// 
			this.picRequired.BackColor = System.Drawing.Color.White;
			this.picRequired.Image = ((System.Drawing.Image)(resources.GetObject("picRequired.Image")));
			this.picRequired.Location = new System.Drawing.Point(211, 329);
			this.picRequired.Name = "picRequired";
			this.picRequired.Size = new System.Drawing.Size(31, 16);
			this.picRequired.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picRequired.TabIndex = 24;
			this.picRequired.TabStop = false;
			// 
			// lblRemandCommentComment
			// 
			this.lblRemandCommentComment.AutoSize = true;
			this.lblRemandCommentComment.BackColor = System.Drawing.Color.White;
			this.lblRemandCommentComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblRemandCommentComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
			this.lblRemandCommentComment.Location = new System.Drawing.Point(270, 389);
			this.lblRemandCommentComment.Name = "lblRemandCommentComment";
			this.lblRemandCommentComment.Size = new System.Drawing.Size(67, 11);
			this.lblRemandCommentComment.TabIndex = 23;
			this.lblRemandCommentComment.Text = "200文字以内";
			this.lblRemandCommentComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBack
			// 
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageHover")));
			this.btnBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageNormal")));
			this.btnBack.Location = new System.Drawing.Point(60, 461);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 91;
			// 
			// btnRemand
			// 
			this.btnRemand.BackColor = System.Drawing.Color.Transparent;
			this.btnRemand.Image = ((System.Drawing.Image)(resources.GetObject("btnRemand.Image")));
			this.btnRemand.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnRemand.ImageHover")));
			this.btnRemand.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnRemand.ImageNormal")));
			this.btnRemand.Location = new System.Drawing.Point(744, 461);
			this.btnRemand.Margin = new System.Windows.Forms.Padding(0);
			this.btnRemand.Name = "btnRemand";
			this.btnRemand.Size = new System.Drawing.Size(138, 43);
			this.btnRemand.TabIndex = 92;
			// 
			// FBSPROP0270
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.txtFullNameKana);
			this.Controls.Add(this.txtFullName);
			this.Controls.Add(this.txtDepartment);
			this.Controls.Add(this.txtRequestTitle);
			this.Controls.Add(this.picRequired);
			this.Controls.Add(this.txtRemandComment);
			this.Controls.Add(this.lblRemandCommentComment);
			this.Controls.Add(this.lblRemandComment);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnRemand);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.lblFullNameKana);
			this.Controls.Add(this.lblFullName);
			this.Controls.Add(this.lblDepartment);
			this.Controls.Add(this.lblRequestTitle);
			this.Controls.Add(this.picWhiteBack);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FBSPROP0270";
			this.ShowIcon = true;
			this.Text = "自動バックアップ　専用ツール";
			((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).EndInit();
			this.picWhiteBack.ResumeLayout(false);
			this.picWhiteBack.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picRequired)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// With true, the component container is released first, and base.Dispose(true) sits in
			// finally so the base form is still disposed if that throws.
			if (A_0)
			{
				try {
					DisposeComponents();
				} finally {
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
