/*
 * Shows a confirmation screen for deleting one employee's My Number record and runs the delete
 * through asynchronous request objects. Show1 must come first: it stores the session, terminal and
 * employee ids, sets up the embedded employee view and shows the form. That first Show raises
 * Load, and Load calls GetEmployee, which uses those ids. The Execute button sends the delete
 * request for the stored employee record, and both requests report back through result handlers
 * subscribed in the constructor. The Back button returns to the form that opened this one and
 * closes this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Data;
using Bratadex.Delegate;
using Bratadex.EventArgs;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.Thread;

namespace VELRINIX
{
	public partial class FBSPROP0080 : VELRINIXExForm
	{
		public FBSPROP0080() {
			// If any step below throws, the finally block calls base.Dispose(true), so a
			// half-built form does not keep its window resources.
			bool success = false;
			try {
				m_strSessionId			= null;
				m_strTerminalAuthId		= null;
				m_Employee				= null;
				m_frmBackTo				= null;

				InitializeComponent();

				// This runs after InitializeComponent because EmployeeInfo is only created there.
				EmployeeInfo.UpdateFileImageBoxMode();

				m_MyNumberGetEmployee	= new CInterfaceMyNumberGetEmployee();
				m_MyNumberDeleteEmployee = new CInterfaceMyNumberDeleteEmployee();

				// Handlers are attached after InitializeComponent because the buttons and
				// EmployeeInfo are null before it runs.
				this.Load						+= new System.EventHandler(Form_Load);
				this.Shown						+= new System.EventHandler(Form_Shown);
				btnBack.Command					+= new ButtonCommandHandler(btnBack_OnCommand);
				btnExecute.Command				+= new ButtonCommandHandler(btnExecute_OnCommand);

				m_MyNumberGetEmployee.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberGetEmployee_OnAsyncRequestResultRetrieved);
				m_MyNumberDeleteEmployee.OnAsyncRequestResultRetrieved += new RequestResultRetrievedHandler(MyNumberDeleteEmployee_OnAsyncRequestResultRetrieved);
				EmployeeInfo.VELRINIXFileLinkClicked			+= new VELRINIXFileLinkClickedHandler(EmployeeInfo_OnVELRINIXFileLinkClicked);

				success = true;
			}
			finally {
				if (!success) {
					base.Dispose(true);
				}
			}
		}

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The base Dispose is in a finally block, so it still runs if disposing the
                // component container throws.
                try {
                    DisposeComponents();
                }
                finally {
                    base.Dispose(disposing);
                }
            }
            else {
                base.Dispose(disposing);
            }
        }
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Does nothing when no container was created.
		/// </summary>
		void DisposeComponents() {
			if (components != null) {
				components.Dispose();
			}
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0080));
			this.picWhiteBack = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.picAttention = new System.Windows.Forms.PictureBox();
			this.lblAttention1 = new System.Windows.Forms.Label();
			this.lblAttention2 = new System.Windows.Forms.Label();
			this.lblAttention3 = new System.Windows.Forms.Label();
			this.btnBack = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnExecute = new VELRINIX.FBSPROP0050_ImageButton();
			this.EmployeeInfo = new VELRINIX.FBSPROP0071_EmployeeInfo();
			((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).BeginInit();
			this.picWhiteBack.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
			this.SuspendLayout();
			// 
			// picWhiteBack
			// 
			this.picWhiteBack.BackColor = System.Drawing.Color.Transparent;
			this.picWhiteBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picWhiteBack.BackgroundImage")));
			this.picWhiteBack.Controls.Add(this.lblTitle);
			this.picWhiteBack.Controls.Add(this.lblMessage);
			this.picWhiteBack.Controls.Add(this.picAttention);
			this.picWhiteBack.Controls.Add(this.lblAttention1);
			this.picWhiteBack.Controls.Add(this.lblAttention2);
			this.picWhiteBack.Controls.Add(this.lblAttention3);
			this.picWhiteBack.Location = new System.Drawing.Point(64, 30);
			this.picWhiteBack.Name = "picWhiteBack";
			this.picWhiteBack.Size = new System.Drawing.Size(816, 500);
			this.picWhiteBack.TabIndex = 0;
			this.picWhiteBack.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(164, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "マイナンバー情報　削除　確認";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMessage.Location = new System.Drawing.Point(21, 37);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(189, 12);
			this.lblMessage.TabIndex = 21;
			this.lblMessage.Text = "以下のマイナンバー情報を削除します。";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picAttention
			// 
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
			this.picAttention.Location = new System.Drawing.Point(21, 70);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size(32, 32);
			this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 5;
			this.picAttention.TabStop = false;
			// 
			// lblAttention1
			// 
			this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention1.ForeColor = System.Drawing.Color.Red;
			this.lblAttention1.Location = new System.Drawing.Point(61, 62);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.Size = new System.Drawing.Size(138, 12);
			this.lblAttention1.TabIndex = 6;
			this.lblAttention1.Text = "※削除してよろしいですか？";
			this.lblAttention1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAttention2
			// 
			this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention2.ForeColor = System.Drawing.Color.Red;
			this.lblAttention2.Location = new System.Drawing.Point(61, 80);
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.Size = new System.Drawing.Size(175, 12);
			this.lblAttention2.TabIndex = 7;
			this.lblAttention2.Text = "※関連フォルダが登録されています。";
			this.lblAttention2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAttention3
			// 
			this.lblAttention3.AutoSize = true;
			this.lblAttention3.BackColor = System.Drawing.Color.White;
			this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention3.ForeColor = System.Drawing.Color.Red;
			this.lblAttention3.Location = new System.Drawing.Point(61, 98);
			this.lblAttention3.Name = "lblAttention3";
			this.lblAttention3.Size = new System.Drawing.Size(210, 12);
			this.lblAttention3.TabIndex = 4;
			this.lblAttention3.Text = "関連フォルダ内のファイルは削除されません。";
			this.lblAttention3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnBack
			// 
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageHover")));
			this.btnBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageNormal")));
			this.btnBack.Location = new System.Drawing.Point(60, 532);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 91;
			// 
			// btnExecute
			// 
			this.btnExecute.BackColor = System.Drawing.Color.Transparent;
			this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
			this.btnExecute.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageHover")));
			this.btnExecute.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageNormal")));
			this.btnExecute.Location = new System.Drawing.Point(744, 532);
			this.btnExecute.Margin = new System.Windows.Forms.Padding(0);
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.Size = new System.Drawing.Size(138, 43);
			this.btnExecute.TabIndex = 92;
			// 
			// EmployeeInfo
			// 
			this.EmployeeInfo.AutoScroll = true;
			this.EmployeeInfo.BackColor = System.Drawing.Color.White;
			this.EmployeeInfo.Location = new System.Drawing.Point(72, 145);
			this.EmployeeInfo.Mode = VELRINIX.FileImageBoxMode.DeleteConfirmation;
			this.EmployeeInfo.Name = "EmployeeInfo";
			this.EmployeeInfo.Size = new System.Drawing.Size(800, 380);
			this.EmployeeInfo.TabIndex = 5;
			// 
			// FBSPROP0080
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.EmployeeInfo);
			this.Controls.Add(this.btnExecute);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.picWhiteBack);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FBSPROP0080";
			this.ShowIcon = true;
			this.Text = "自動バックアップ　専用ツール";
			((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).EndInit();
			this.picWhiteBack.ResumeLayout(false);
			this.picWhiteBack.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			this.ResumeLayout(false);

		}

		#region メソッド
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1806:DoNotIgnoreMethodResults", MessageId = "PrintLogGetEmployee.AsyncRequest")]
		public Boolean GetEmployee() {
			// Returns false without sending a request when either id is null or empty. Form_Load
			// then shows MEPCZ903.
			if (string.IsNullOrEmpty(m_strSessionId)) { return false; }
			if (string.IsNullOrEmpty(m_strEmployeeId)) { return false; }

			// Shows the "retrieving" processing screen before the request starts.
			this.dispProcessingScreen("取得中", true);
			m_MyNumberGetEmployee.EmployeeId = m_strEmployeeId;
			m_MyNumberGetEmployee.SessionId = m_strSessionId;
			m_MyNumberGetEmployee.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberGetEmployee.AsyncRequest();
			// Blocks until the asynchronous get completes. The method then returns true whatever
			// the request's result was.
			m_MyNumberGetEmployee.WaitForAsyncCompleted();

			return true;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1806:DoNotIgnoreMethodResults", MessageId = "1#")]
		public Boolean Show1(string strSessionId, string strTerminalAuthId, string strEmployeeId, VELRINIXExForm frmBackTo) {
			// Fails before changing any state if the session id or employee id is missing.
			if (string.IsNullOrEmpty(strSessionId)) { return false; }
			if (string.IsNullOrEmpty(strEmployeeId)) { return false; }
			// A null argument keeps whatever back-to form was stored earlier.
			if (frmBackTo != null) {
				this.m_frmBackTo = frmBackTo;
			}
			this.m_strSessionId = strSessionId;
			this.m_strTerminalAuthId = strTerminalAuthId;
			this.m_strEmployeeId = strEmployeeId;
			// If the view's connection settings are rejected, a message is shown and the form is
			// never shown.
			if (!this.EmployeeInfo.SetConnectSettings(strSessionId, strTerminalAuthId)) {
				Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
				return false;
			}

			this.btnBack.Enabled = true;
			// Execute starts disabled, so a delete cannot be sent before the employee has been
			// loaded.
			this.btnExecute.Enabled = false;

			if (frmBackTo != null) {
				// The form takes the caller's position only if the caller is still alive.
				if (!frmBackTo.IsDisposed) {
					this.Location = frmBackTo.Location;
					this.setLocation(this.Location);
				}
			}

			// The first Show raises Load. All ids are already stored at this point, so GetEmployee
			// can use them.
			this.Show();
			this.Activate();

			return true;
		}

		void HideAttention() {
			picAttention.Visible = false;
			lblAttention1.Visible = false;
			lblAttention2.Visible = false;
			lblAttention3.Visible = false;
			// Moves the view up into the space the warnings used. Its bottom stays at 92 + 433 =
			// 525, the same as the designer layout of 145 + 380.
			EmployeeInfo.Top = 92;
			EmployeeInfo.Height = 433;
		}
		void ShowAttention() {
			picAttention.Visible = true;
			lblAttention1.Visible = true;
			lblAttention2.Visible = true;
			lblAttention3.Visible = true;
			// Restores the designer layout, leaving room for the warning rows above the view.
			EmployeeInfo.Top = 145;
			EmployeeInfo.Height = 380;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// Read-only. Stays null until Show1 receives a non-null form.
		/// </summary>
		public VELRINIXExForm BackTo
		{
			get {
				return m_frmBackTo;
			}
		}
		public string SessionId
		{
			get {
				return this.m_strSessionId;
			}
			// Changes the session used by the next GetEmployee or delete request.
			set {
				this.m_strSessionId = value;
			}
		}
		public string TerminalAuthId
		{
			get {
				return this.m_strTerminalAuthId;
			}
			set {
				this.m_strTerminalAuthId = value;
			}
		}
		#endregion

		#region フォーム イベント ハンドラ

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		private void Form_Load(Object sender, System.EventArgs e) {
			// Load fires on the first Show from Show1, after the ids have been stored.
			if (!GetEmployee()) {
				Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		private void Form_Shown(Object sender, System.EventArgs e) {
		}

		#endregion
		#region ボタン イベント ハンドラ
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		private void btnExecute_OnCommand(Object sender, CButtonCommandEventArgs e) {
			m_MyNumberDeleteEmployee.SessionId = m_strSessionId;
			m_MyNumberDeleteEmployee.TerminalAuthId = m_strTerminalAuthId;
			// m_Employee is the record the get-employee result handler stored before the button is
			// pressed.
			m_MyNumberDeleteEmployee.EmployeeId = m_Employee.EmployeeId;
			// If the request cannot be started, a message is shown and Execute stays enabled so
			// the user can retry.
			if (!m_MyNumberDeleteEmployee.AsyncRequest()) {
				Module1.ShowMessage(VELRINIXMessageCode.MEPCZ903, null);
				return;
			}

			// Disabling Execute stops a second delete while the first is in progress. Completion
			// arrives through the delete result handler.
			btnExecute.Enabled = false;
			this.dispProcessingScreen("処理中", true);
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		private void btnBack_OnCommand(Object sender, CButtonCommandEventArgs e) {
			VELRINIXExForm frmBackTo = this.m_frmBackTo;

			// With no usable back-to form, nothing happens and this form stays open.
			if (frmBackTo != null) {
				if (!frmBackTo.IsDisposed) {
					// The exact type check means subclasses of FBSPROP0050 are not re-searched.
					if (m_frmBackTo.GetType() == typeof(FBSPROP0050)) {
						((FBSPROP0050)(m_frmBackTo)).Search(false);
					}
					m_frmBackTo.setLocation(this.Location);
					m_frmBackTo.Location = this.Location;
					m_frmBackTo.Show();
					m_frmBackTo.Activate();
					// This form closes only after the previous form has been moved, shown and
					// activated.
					this.Close();
				}
			}
		}
		#endregion

		#region フィールド
		private System.Windows.Forms.PictureBox picWhiteBack;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.PictureBox picAttention;
		private System.Windows.Forms.Label lblAttention1;
		private System.Windows.Forms.Label lblAttention2;
		private System.Windows.Forms.Label lblAttention3;
		private FBSPROP0071_EmployeeInfo EmployeeInfo;
		private FBSPROP0050_ImageButton btnBack;
		private FBSPROP0050_ImageButton btnExecute;

		VELRINIXExForm m_frmBackTo;

		string m_strSessionId;
		string m_strTerminalAuthId;
		/// <summary>
		/// Set only by Show1 and used by GetEmployee.
		/// </summary>
		string m_strEmployeeId;
		/// <summary>
		/// Null from construction until the get-employee result is stored. The delete request reads
		/// its id.
		/// </summary>
		CEmployee m_Employee;

		CInterfaceMyNumberGetEmployee m_MyNumberGetEmployee;
		CInterfaceMyNumberDeleteEmployee m_MyNumberDeleteEmployee;

		#endregion

    }
}
