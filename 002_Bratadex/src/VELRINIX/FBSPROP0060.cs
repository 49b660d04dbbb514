using ExtLib = Bratadex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace VELRINIX
{
	public partial class FBSPROP0060 : VELRINIXExForm
	{
		#region Member Attributes...

		//メンバ属性
		private PictureBox picWhiteBack;
		private Label lblTitle;
		private Label lblAttention1;
		private Label lblAttention2;
		private Label lblAttention3;
		private PictureBox picAttention;
		private FBSPROP0050_ImageButton btnBack;
		private FBSPROP0050_ImageButton btnDelete;
		private FBSPROP0050_ImageButton btnDenial;
		private FBSPROP0050_ImageButton btnRemand;
		private FBSPROP0050_ImageButton btnApprove;
		private FBSPROP0050_ImageButton btnEdit;
		private FBSPROP0060_EmployeeInfo EmployeeInfo;
		#endregion

		#region "HideAttention メソッド"

		/// <summary>
		/// 注意メッセージを非表示にします。
		/// </summary>
		public void HideAttention()
		{
			picAttention.Visible = false;
			lblAttention1.Visible = false;
			lblAttention2.Visible = false;
			lblAttention3.Visible = false;
			// With the notice hidden, the panel moves up to 70 and grows to 455. The bottom stays
			// at 70 + 455 = 525, so it never overlaps the buttons at 532.
			EmployeeInfo.Top = 70;
			EmployeeInfo.Height = 455;
		}

		#endregion
		#region "ShowAttention メソッド"

		/// <summary>
		/// 注意メッセージを表示します。
		/// </summary>
		public void ShowAttention()
		{
			picAttention.Visible = true;
			lblAttention1.Visible = true;
			lblAttention2.Visible = true;
			lblAttention3.Visible = true;
			// With the notice lines visible, the panel starts below them at 119. Its height of 406
			// keeps the bottom edge at 119 + 406 = 525, just above the button row at 532.
			EmployeeInfo.Top = 119;
			EmployeeInfo.Height = 406;
		}

		#endregion

		#region Member Variables...

		//メンバ変数
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private string m_strEmployeeId;
		private string m_strRequestId;
		private string m_strRequestTitle;
		private int m_nEmployeeStatus;
		private ExtLib.Http.VELRINIX.CInterfaceMyNumberGetEmployee m_MyNumberGetEmployee;
		private ExtLib.Http.VELRINIX.CInterfaceMyNumberEmployee m_MyNumberEmployee;
		private ExtLib.Data.CEmployee m_Employee;
		private System.ComponentModel.IContainer components;
		#endregion

		#region "Approve メソッド"
		/// <summary>
		/// 承認区分を送信する。
		/// </summary>
		/// <param name="nAuthentication">承認区分</param>
		public bool Approve(int nAuthentication)
		{
			//必要パラメータのチェック
			if (string.IsNullOrEmpty(m_strSessionId)) return false;
			if (string.IsNullOrEmpty(m_strEmployeeId)) return false;

			//処理中画面を表示する
			dispProcessingScreen("処理中", true);

			//データを設定する()
			m_MyNumberEmployee.SessionId = m_strSessionId;
			m_MyNumberEmployee.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberEmployee.EmployeeId = m_strEmployeeId;
			m_MyNumberEmployee.RequestId = m_strRequestId;
            m_MyNumberEmployee.Authentication = nAuthentication;
            // The call only starts the request. The server's answer arrives through the handler
            // subscribed in the constructor, so a true return means "sent", not "accepted".
            m_MyNumberEmployee.AsyncRequest();
			return true;
		}
		#endregion

		#region "GetEmployee メソッド"

		/// <summary>
		/// マイナンバー従業員詳細情報取得を送信する。
		/// </summary>
		public bool GetEmployee()
		{
			//必要パラメータのチェック
			if (string.IsNullOrEmpty(m_strSessionId)) return false;
			if (string.IsNullOrEmpty(m_strEmployeeId)) return false;

			//処理中画面を表示する
			dispProcessingScreen("取得中", true);

			//データを設定する
			m_MyNumberGetEmployee.EmployeeId = m_strEmployeeId;
			m_MyNumberGetEmployee.SessionId = m_strSessionId;
			m_MyNumberGetEmployee.TerminalAuthId = m_strTerminalAuthId;
			m_MyNumberGetEmployee.RequestId = m_strRequestId;
			m_MyNumberGetEmployee.AsyncRequest();
			// GetEmployee blocks here until the fetch completes, unlike Approve, which returns as
			// soon as the request is sent. Form_Load relies on the data being present when it
			// returns.
			m_MyNumberGetEmployee.WaitForAsyncCompleted();
			return true;
		}

		#endregion
		#region "Show1 メソッド"

		/// <summary>
		/// 画面を表示します。(閲覧のみ)
		/// </summary>
		/// <param name="strSessionId">セッションID</param>
		/// <param name="strTerminalAuthId">端末認証ID</param>
		/// <param name="frmBackTo">戻り先画面</param>
		public bool Show1(string strSessionId, string strTerminalAuthId, string strEmployeeId, VELRINIXExForm frmBackTo)
		{
			//必要パラメータのチェック
			if (string.IsNullOrEmpty(strSessionId)) return false;
			if (string.IsNullOrEmpty(strEmployeeId)) return false;

			//戻り先画面表示
			if (frmBackTo != null) m_frmBackTo = frmBackTo;

			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			m_strEmployeeId = strEmployeeId;

			// If the detail panel cannot take the connection settings, the screen is not shown and
			// the caller gets false after the error message.
			if (!EmployeeInfo.SetConnectSettings(strSessionId, strTerminalAuthId))
			{
				Module1.ShowMessage(ExtLib.VELRINIXMessageCode.MEPCZ903, null);
				return false;
			}

			//注意勧告はなし
			HideAttention();
			// View mode hides the send-back section of the detail panel. Show2 turns it on for
			// review.
			EmployeeInfo.RemandVisible = false;

			btnApprove.Visible = false;
			btnRemand.Visible = false;
			btnDenial.Visible = false;
			// Edit and delete share positions with send-back and refuse (591 and 744), so each
			// mode shows exactly one pair.
			btnEdit.Visible = true;
			btnDelete.Visible = true;

			//表示
			if (frmBackTo != null && !frmBackTo.IsDisposed)
			{
				Location = frmBackTo.Location;
				setLocation(Location);
			}
			// The first Show raises Load, and Form_Load calls GetEmployee with the stored fields.
			// The session, terminal and employee values must therefore be assigned above this
			// call, or the fetch sees null and fails.
			base.Show();
			Activate();
			return true;
		}

		#endregion
		#region "Show2 メソッド"

		/// <summary>
		/// 画面を表示します。(承認可能)
		/// </summary>
		/// <param name="strSessionId">セッションID</param>
		/// <param name="strTerminalAuthId">端末認証ID</param>
		/// <param name="strRequestId">申請ID</param>
		/// <param name="strRequestTitle">申請区分</param>
		/// <param name="nEmployeeStatus">従業員ステータス</param>
		/// <param name="frmBackTo">戻り先画面</param>
		public bool Show2(string strSessionId, string strTerminalAuthId, string strEmployeeId,
			string strRequestId, string strRequestTitle, int nEmployeeStatus, VELRINIXExForm frmBackTo)
		{
			//必要パラメータのチェック
			if (string.IsNullOrEmpty(strSessionId)) return false;
			if (string.IsNullOrEmpty(strEmployeeId)) return false;

			//戻り先画面表示
			if (frmBackTo != null) m_frmBackTo = frmBackTo;

			//各パラメータ保存
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;
			m_strEmployeeId = strEmployeeId;
			m_strRequestId = strRequestId;
			m_strRequestTitle = strRequestTitle;
			m_nEmployeeStatus = nEmployeeStatus;

			//通信設定
			if (!EmployeeInfo.SetConnectSettings(strSessionId, strTerminalAuthId))
			{
				Module1.ShowMessage(ExtLib.VELRINIXMessageCode.MEPCZ903, null);
				return false;
			}

			//注意勧告表示
			ShowAttention();
			EmployeeInfo.RemandVisible = true;

			//ボタン表示
			btnApprove.Visible = true;
			btnRemand.Visible = true;
			btnDenial.Visible = true;
			btnEdit.Visible = false;
			btnDelete.Visible = false;

			//申請ボタン使用可否
			switch (m_nEmployeeStatus)
			{
				// Approve and send-back are enabled only for status 1. Statuses 3 and 4 disable
				// all three actions.
				case 0:     //申請中
					btnApprove.Enabled = false;
					btnRemand.Enabled = false;
					btnDenial.Enabled = true;	//拒否ボタンのみ活性化
					break;
				case 1:     //承認済み
					btnApprove.Enabled = true;
					btnRemand.Enabled = true;
					btnDenial.Enabled = true;
					break;
				case 2:     //差し戻し
					btnApprove.Enabled = false;
					btnRemand.Enabled = false;
					btnDenial.Enabled = true;	//拒否ボタンのみ活性化
					break;
				case 3:     //拒否
					btnApprove.Enabled = false;
					btnRemand.Enabled = false;
					btnDenial.Enabled = false;
					break;
				case 4:     //取り消し
					btnApprove.Enabled = false;
					btnRemand.Enabled = false;
					btnDenial.Enabled = false;
					break;
			}

			//表示
			if (frmBackTo != null && !frmBackTo.IsDisposed)
			{
				Location = frmBackTo.Location;
				setLocation(Location);
			}
			// As in Show1, the first Show raises Load and fetches with the fields saved above. The
			// request ID must be stored before this point.
			base.Show();
			Activate();
			return true;
		}
		#endregion
		#region "BackTo プロパティ"

		/// <summary>
		/// 戻り先画面を取得します。
		/// </summary>
		/// <value>VELRINIXExStyleフォーム</value>
		/// <returns>VELRINIXExStyleフォーム</returns>
		/// <remarks></remarks>
		public VELRINIXExForm BackTo
		{
			get
			{
				return m_frmBackTo;
			}
		}

		#endregion

		#region "SessionId プロパティ"

		/// <summary>
		/// セッションIDを取得および設定します。
		/// </summary>
		/// <value>セッションID</value>
		/// <returns>セッションID</returns>
		/// <remarks></remarks>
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
		#endregion

		#region "TerminalAuthId プロパティ"

		/// <summary>
		/// 端末認証IDを取得および設定します。
		/// </summary>
		/// <value>端末認証ID</value>
		/// <returns>端末認証ID</returns>
		/// <remarks></remarks>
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
		#endregion

		#region "m_frmBackTo オブジェクト"

		/// <summary>
		/// 戻る先の画面を格納します。
		/// </summary>
		/// <value>VELRINIXExFormオブジェクト</value>
		/// <remarks></remarks>
		private VELRINIXExForm m_frmBackTo;

		#endregion
		#region "FBSPROP0060 コンストラクタ"

		/// <summary>
		/// FBSPROP0060 の新しいインスタンスを初期化します。
		/// </summary>
		/// <remarks></remarks>
		public FBSPROP0060()
		{
			bool blnInitialize = false;

			try
			{
				//初期化
				m_strSessionId = null;
				m_strTerminalAuthId = null;
				m_strEmployeeId = null;
				m_frmBackTo = null;

				//インスタンス初期化
				m_MyNumberGetEmployee = new ExtLib.Http.VELRINIX.CInterfaceMyNumberGetEmployee();
				m_MyNumberEmployee = new ExtLib.Http.VELRINIX.CInterfaceMyNumberEmployee();

				// Event subscriptions follow this call because the buttons and EmployeeInfo do not
				// exist until the designer code creates them.
				InitializeComponent();

				//コントロール イベント設定
				Load += new EventHandler(Form_Load);
				Shown += new EventHandler(Form_Shown);
				btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
				btnEdit.Command += new Bratadex.Delegate.ButtonCommandHandler(btnEdit_OnCommand);
				btnDelete.Command += new Bratadex.Delegate.ButtonCommandHandler(btnDelete_OnCommand);
				btnDenial.Command += new Bratadex.Delegate.ButtonCommandHandler(btnDenial_OnCommand);
				btnRemand.Command += new Bratadex.Delegate.ButtonCommandHandler(btnRemand_OnCommand);
				btnApprove.Command += new Bratadex.Delegate.ButtonCommandHandler(btnApprove_OnCommand);
				EmployeeInfo.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(EmployeeInfo_OnVELRINIXMessage);
				EmployeeInfo.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(EmployeeInfo_OnVELRINIXFileLinkClicked);
				EmployeeInfo.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(EmployeeInfo_OnPreviewFile);

				//非同期イベント イベント設定
				m_MyNumberGetEmployee.OnAsyncRequestResultRetrieved += new ExtLib.Http.Thread.RequestResultRetrievedHandler(MyNumberGetEmployee_OnAsyncRequestResultRetrieved);
				m_MyNumberEmployee.OnAsyncRequestResultRetrieved += new ExtLib.Http.Thread.RequestResultRetrievedHandler(MyNumberEmployee_OnAsyncRequestResultRetrieved);
				blnInitialize = true;
			}
			finally
			{
				// Runs only if something above threw before the flag was set. The half-built form
				// is then disposed rather than left holding its controls and handlers.
				if (!blnInitialize) base.Dispose(true);
			}
		}

		#endregion

		#region Method...

		#region "Form_Shown イベント"

		/// <summary>
		/// 画面が表示されたときに発生します。
		/// </summary>
		/// <param name="sender">イベント発生源オブジェクト</param>
		/// <param name="e">イベント引数</param>
		/// <remarks></remarks>
		private void Form_Shown(object sender, System.EventArgs e)
		{
		}
		#endregion
		#region "Form_Load イベント"

		/// <summary>
		/// 画面を初期化します。
		/// </summary>
		/// <param name="sender">イベント発生源オブジェクト</param>
		/// <param name="e">イベント引数</param>
		/// <remarks></remarks>
		private void Form_Load(object Sender, EventArgs e)
		{
			//HTTPによるデータ取得
			if (!GetEmployee())
			{
				Module1.ShowMessage(ExtLib.VELRINIXMessageCode.MEPCZ903, null);
			}
		}

		#endregion
		#region "btnBack_OnCommand イベント"

		/// <summary>
		/// 戻るボタンをクリックしたとき発生します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBack_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			//戻る
			if (m_frmBackTo != null && !m_frmBackTo.IsDisposed)
			{
				// Setting the position on the previous screen before showing it makes it reappear
				// where this one was.
				m_frmBackTo.setLocation(Location);
				m_frmBackTo.Location = Location;
				m_frmBackTo.Show();
				m_frmBackTo.Activate();
                //従業員一覧画面に戻る場合、再検索をする
                if (m_frmBackTo.GetType() == typeof(FBSPROP0050))
                {
                    ((FBSPROP0050)m_frmBackTo).Search(false);
                }
                //承認画面に戻る場合、Requestをする
                else if (m_frmBackTo.GetType() == typeof(FBSPROP0110))
                {
                    ((FBSPROP0110)m_frmBackTo).Request();
                }
				// This form closes only when a live back target exists. Otherwise the back button
				// does nothing.
				Close();
			}
		}

		#endregion
		#region "btnEdit_OnCommand イベント"

		/// <summary>
		/// 修正ボタンを押した時。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEdit_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			// This screen is passed as the back target, so the edit screen can return here. It
			// stays hidden meanwhile.
			Hide();

			//修正画面を表示
			FBSPROP0070 frmFBSPROP0070 = new FBSPROP0070();
			if (!frmFBSPROP0070.Show1(m_strSessionId, m_strTerminalAuthId, m_strEmployeeId, this))
			{
				Module1.ShowMessage(ExtLib.VELRINIXMessageCode.MEPCZ903, null);
			}
		}

		#endregion
		#region "btnDelete_OnCommand イベント"

		/// <summary>
		/// 削除ボタンを押した時。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelete_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			// This screen is passed as the back target, so the delete screen can return here.
			Hide();

			//削除画面を表示
			FBSPROP0080 frmFBSPROP0080 = new FBSPROP0080();
			if (!frmFBSPROP0080.Show1(m_strSessionId, m_strTerminalAuthId, m_strEmployeeId, this))
			{
				Module1.ShowMessage(ExtLib.VELRINIXMessageCode.MEPCZ903, null);
			}
		}

		#endregion
		#region "btnDenial_OnCommand イベント"

		/// <summary>
		/// 拒否ボタンを押した時。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDenial_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			//確認メッセージ表示
			List<string> s = new List<string>();
			s.Add("拒否");
			// The same confirmation message is used for approve and refuse. Only the inserted
			// status word differs.
			if (Module1.showConfirmMessage(ExtLib.VELRINIXMessageCode.MWPCP117, s))
			{
				// Authentication value 2 is sent for the refuse action. The approve button sends
				// 1.
				if (!Approve(2))
				{
					Module1.ShowMessage(ExtLib.VELRINIXMessageCode.MEPCZ903, null);
				}
			}
		}

		#endregion
		#region "btnRemand_OnCommand イベント"

		/// <summary>
		/// ステータス「差し戻し」ボタンを押した時。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRemand_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
			// The send-back reason screen receives the request ID and title saved by Show2.
			Hide();

			//差し戻し理由編集画面を表示
			FBSPROP0270 frmFBSPROP0270 = new FBSPROP0270();
			if (!frmFBSPROP0270.Show1(m_strSessionId, m_strTerminalAuthId, m_strEmployeeId, m_strRequestId, m_strRequestTitle, this))
			{
				Module1.ShowMessage(ExtLib.VELRINIXMessageCode.MEPCZ903, null);
			}
		}

		#endregion
		#region "btnApprove_OnCommand イベント"

		/// <summary>
		/// ステータス「承認」ボタンを押した時。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnApprove_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
		{
            //確認メッセージ表示
            List<string> s = new List<string>();
            s.Add("承認済み");
			if (Module1.showConfirmMessage(ExtLib.VELRINIXMessageCode.MWPCP117, s))
			{
                if (!Approve(1))
				{
					Module1.ShowMessage(ExtLib.VELRINIXMessageCode.MEPCZ903, null);
				}
			}
		}

		#endregion

		#region "EmployeeInfo_OnVELRINIXMessage イベント"

		/// <summary>
		/// メッセージ情報を受信したときに発生します。
		/// </summary>
		/// <param name="sender">イベント発生源オブジェクト</param>
		/// <param name="e">イベント引数</param>
		/// <remarks></remarks>
		private void EmployeeInfo_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e)
		{
		}
		#endregion
		#region "EmployeeInfo_OnPreviewFile イベント"

		/// <summary>
		/// ファイルのプレビューが要求されたときに発生します。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		/// <remarks></remarks>
		private void EmployeeInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
		{
			switch (e.SourceLocation)
			{
				// Both index sources share one path. A previewable file opens by file ID, and any
				// other source shows the image already held by the sending PictureBox.
				case SourceLocation.Index:
				case SourceLocation.IndexBefore:
					if (e.IsPreviewFile)
					{
						FBSPROP0290 objForm3 = new FBSPROP0290();
						objForm3.Show1(m_strSessionId, m_strTerminalAuthId, e.FileId, null, e.SourceLocation, this);
					}
					else
					{
						// This path expects the sender to be the PictureBox whose Image is shown.
						PictureBox picWork = sender as PictureBox;
						FBSPROP0280 objForm2 = new FBSPROP0280();
						objForm2.SetSource(picWork.Image, e.SourceLocation);
						objForm2.Show1(m_strSessionId, m_strTerminalAuthId);
					}

					break;
                case SourceLocation.Local:
                    PictureBox picWork2 = sender as PictureBox;
                    FBSPROP0280 objForm5 = new FBSPROP0280();
                    objForm5.SetSource(picWork2.Image, e.SourceLocation);
                    objForm5.Show1(m_strSessionId, m_strTerminalAuthId);
                    break;
            }
        }
		#endregion

		#region "DisposeComponents メソッド"

		/// <summary>
		/// 終了時にコンポーネントをクリーンアップします。
		/// </summary>
		/// <remarks></remarks>
		private void DisposeComponents()
		{
			if (components != null)
			{
				(components).Dispose();
			}
		}

		#endregion

		#region "InitializeComponent メソッド"
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0060));
			this.picWhiteBack = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picAttention = new System.Windows.Forms.PictureBox();
			this.lblAttention1 = new System.Windows.Forms.Label();
			this.lblAttention2 = new System.Windows.Forms.Label();
			this.lblAttention3 = new System.Windows.Forms.Label();
			this.btnBack = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnEdit = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnDelete = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnApprove = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnRemand = new VELRINIX.FBSPROP0050_ImageButton();
			this.btnDenial = new VELRINIX.FBSPROP0050_ImageButton();
			this.EmployeeInfo = new VELRINIX.FBSPROP0060_EmployeeInfo();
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
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(682, 12);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "マイナンバー情報　詳細";
			// 
			// picAttention
			// 
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
			this.picAttention.Location = new System.Drawing.Point(21, 48);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size(32, 32);
			this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAttention.TabIndex = 5;
			this.picAttention.TabStop = false;
			// 
			// lblAttention1
			// 
			this.lblAttention1.BackColor = System.Drawing.Color.White;
			this.lblAttention1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention1.ForeColor = System.Drawing.Color.Red;
			this.lblAttention1.Location = new System.Drawing.Point(61, 40);
			this.lblAttention1.Name = "lblAttention1";
			this.lblAttention1.Size = new System.Drawing.Size(600, 12);
			this.lblAttention1.TabIndex = 6;
			this.lblAttention1.Text = "※登録内容に問題がなければ「ステータスを「承認済み」にする」を選択してください。";
			this.lblAttention1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention1.Visible = false;
			// 
			// lblAttention2
			// 
			this.lblAttention2.BackColor = System.Drawing.Color.White;
			this.lblAttention2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention2.ForeColor = System.Drawing.Color.Red;
			this.lblAttention2.Location = new System.Drawing.Point(61, 58);
			this.lblAttention2.Name = "lblAttention2";
			this.lblAttention2.Size = new System.Drawing.Size(600, 12);
			this.lblAttention2.TabIndex = 7;
			this.lblAttention2.Text = "※登録内容に不備がある場合は、「「差し戻し」する」を選択し、差し戻し画面で差し戻し理由を入力してください。";
			this.lblAttention2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention2.Visible = false;
			// 
			// lblAttention3
			// 
			this.lblAttention3.BackColor = System.Drawing.Color.White;
			this.lblAttention3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention3.ForeColor = System.Drawing.Color.Red;
			this.lblAttention3.Location = new System.Drawing.Point(61, 76);
			this.lblAttention3.Name = "lblAttention3";
			this.lblAttention3.Size = new System.Drawing.Size(600, 12);
			this.lblAttention3.TabIndex = 8;
			this.lblAttention3.Text = "※個人番号の収集を拒否された場合は、「ステータスを「拒否」にする」を選択してください。";
			this.lblAttention3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAttention3.Visible = false;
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
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.Color.Transparent;
			this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
			this.btnEdit.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageHover")));
			this.btnEdit.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageNormal")));
			this.btnEdit.Location = new System.Drawing.Point(591, 532);
			this.btnEdit.Margin = new System.Windows.Forms.Padding(0);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(138, 43);
			this.btnEdit.TabIndex = 92;
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.Transparent;
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageHover")));
			this.btnDelete.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageNormal")));
			this.btnDelete.Location = new System.Drawing.Point(744, 532);
			this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(138, 43);
			this.btnDelete.TabIndex = 93;
			// 
			// btnApprove
			// 
			this.btnApprove.BackColor = System.Drawing.Color.Transparent;
			this.btnApprove.Image = ((System.Drawing.Image)(resources.GetObject("btnApprove.Image")));
			this.btnApprove.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnApprove.ImageHover")));
			this.btnApprove.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnApprove.ImageNormal")));
			this.btnApprove.Location = new System.Drawing.Point(438, 532);
			this.btnApprove.Margin = new System.Windows.Forms.Padding(0);
			this.btnApprove.Name = "btnApprove";
			this.btnApprove.Size = new System.Drawing.Size(138, 43);
			this.btnApprove.TabIndex = 94;
			// 
			// btnRemand
			// 
			this.btnRemand.BackColor = System.Drawing.Color.Transparent;
			this.btnRemand.Image = ((System.Drawing.Image)(resources.GetObject("btnRemand.Image")));
			this.btnRemand.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnRemand.ImageHover")));
			this.btnRemand.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnRemand.ImageNormal")));
			this.btnRemand.Location = new System.Drawing.Point(591, 532);
			this.btnRemand.Margin = new System.Windows.Forms.Padding(0);
			this.btnRemand.Name = "btnRemand";
			this.btnRemand.Size = new System.Drawing.Size(138, 43);
			this.btnRemand.TabIndex = 95;
			// 
			// btnDenial
			// 
			this.btnDenial.BackColor = System.Drawing.Color.Transparent;
			this.btnDenial.Image = ((System.Drawing.Image)(resources.GetObject("btnDenial.Image")));
			this.btnDenial.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnDenial.ImageHover")));
			this.btnDenial.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnDenial.ImageNormal")));
			this.btnDenial.Location = new System.Drawing.Point(744, 532);
			this.btnDenial.Margin = new System.Windows.Forms.Padding(0);
			this.btnDenial.Name = "btnDenial";
			this.btnDenial.Size = new System.Drawing.Size(138, 43);
			this.btnDenial.TabIndex = 96;
			// 
			// EmployeeInfo
			// 
			this.EmployeeInfo.AutoScroll = true;
			this.EmployeeInfo.BackColor = System.Drawing.Color.White;
			this.EmployeeInfo.Location = new System.Drawing.Point(72, 119);
			this.EmployeeInfo.Name = "EmployeeInfo";
			this.EmployeeInfo.RemandVisible = true;
			this.EmployeeInfo.Size = new System.Drawing.Size(800, 406);
			this.EmployeeInfo.TabIndex = 11;
			// 
			// FBSPROP0060
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944, 602);
			this.Controls.Add(this.EmployeeInfo);
			this.Controls.Add(this.btnDenial);
			this.Controls.Add(this.btnRemand);
			this.Controls.Add(this.btnApprove);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.picWhiteBack);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FBSPROP0060";
			this.ShowIcon = true;
			this.Text = "自動バックアップ　専用ツール";
			((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).EndInit();
			this.picWhiteBack.ResumeLayout(false);
			this.picWhiteBack.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region "Dispose メソッド"

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースは破棄する場合は true、破棄しない場合は false。</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			// DisposeComponents runs first, and base disposal sits in finally, so the base form is disposed even
			// if releasing components throws.
			if (disposing)
			{
				try
				{
					DisposeComponents();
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

			return;
		}

		#endregion

		#endregion

	}

}
