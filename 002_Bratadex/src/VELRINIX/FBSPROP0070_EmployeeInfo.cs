/*
 * Combines a self-information panel (si) and a family-information panel (fi) into one
 * auto-scrolling control that loads, reads back and validates a CEmployee record. Public calls
 * always go to si first and then to fi, and they stop at the first failure. Child events are
 * re-raised from this control, so a host subscribes only here. The two panels share one
 * scroll-lock flag: a ScrollLock event from either panel stops focus-driven auto scrolling until a
 * ScrollUnlock or Layout event clears it.
 */
using System;
using System.Data.Odbc;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows;
using Bratadex;
using Bratadex.Data;
using Bratadex.Delegate;
using Bratadex.EventArgs;
using Bratadex.Message;
using VELRINIX;
using System.Collections.Generic;
using System.Diagnostics;

namespace VELRINIX
{
	/// <summary>
	/// 従業者情報パネル（本人情報・家族情報）
	/// </summary>
	public class FBSPROP0070_EmployeeInfo : System.Windows.Forms.UserControl
	{
		#region Designer Generated Fields

		/// <summary>
		/// Self panel, placed at the top; its Bottom decides where fi sits.
		/// </summary>
		private FBSPROP0070_SelfInfo si;
		/// <summary>
		/// Family panel, stacked directly under si and hidden when the employee's ControlType is
		/// not 0.
		/// </summary>
		private FBSPROP0070_FamilyInfo fi;

		#endregion

		#region Protected Overrides Methods

		///<summary>
		///スクロールロック中は自動スクロールを行わない
		///</summary>
		protected override Point ScrollToControl( Control ctrlActive ) 
		{
			// While a child panel holds the lock, focusing a control must not move the view.
			if (m_bScrollLock)
			{
				System.Diagnostics.Debug.WriteLine("### not allowed auto scorll.");
				// AutoScrollPosition is the negative of the scroll values, so returning it keeps
				// the view where it is. For example, with VerticalScroll.Value 120 this returns
				// (0, -120), and nothing moves.
				return new Point(-HorizontalScroll.Value, -VerticalScroll.Value);
			}
			else
			{
				System.Diagnostics.Debug.WriteLine("### allowed auto scorll.");
				return base.ScrollToControl(ctrlActive);
			}
		}

		#endregion

		#region Public Events

		/// <summary>
		/// This is a new EventHandler event that hides the inherited Control.Layout, so only code
		/// holding this type sees it; it fires after either child panel re-lays itself out.
		/// </summary>
		public event System.EventHandler Layout;

		protected void raise_Layout(object value0, System.EventArgs value1) 
		{
		    System.EventHandler handler;
			// Copying the delegate to a local first means a handler removed between the null check
			// and the call cannot cause a null call.
			handler = Layout;
			if (handler != null) 
			{
				handler(value0, value1);
			}
		}
		


		/// <summary>
		/// Raised with this control as sender and a fresh EventArgs, so a host cannot tell which
		/// panel changed.
		/// </summary>
		public event System.EventHandler EditChanged;

		///<summary>
		///入力データが変更されたことの通知
		///</summary>
		protected void raise_EditChanged(object value0, System.EventArgs value1) 
		{
		    System.EventHandler handler;
			handler = EditChanged;
			if (handler != null) 
			{
				handler(value0, value1);
			}
		}


		public event System.EventHandler EmailConfirmationPasteKeyPressed;

		///<summary>
		///２つのEメールアドレスを同一にする為に通知は、２つ目の
		///Eメールアドレスで押されました。
		///</summary>
		protected void raise_EmailConfirmationPasteKeyPressed(object value0, System.EventArgs value1) 
		{
		    System.EventHandler handler;
			handler = EmailConfirmationPasteKeyPressed;
			if (handler != null) 
			{
				handler(value0, value1);
			}
		}


		#region Public Functions

		#region Message Event Functions

		///<summary>
		///業務メッセージの通知
		///</summary>
		public event VELRINIXMessageHandler VELRINIXMessage;

		///<summary>
		///業務メッセージの通知
		///</summary>
		protected void raise_VELRINIXMessage(object value0, CFBSMessageEventArgs value1) 
		{
			VELRINIXMessageHandler handler;
			handler = VELRINIXMessage;
			if (handler != null) 
			{
				handler(value0, value1);
			}
		}

		#endregion

		#region File Event Functions

		/// <summary>
		/// The file-link and preview events keep the child's original sender and arguments, unlike
		/// EditChanged and Layout.
		/// </summary>
		public event VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;

		///<summary>
		///画面上のファイルをクリックした時に発生する。
		///</summary>
		protected void raise_VELRINIXFileLinkClicked(object value0, CFBSFileLinkClickedEventArgs value1) 
		{
			VELRINIXFileLinkClickedHandler handler;
			handler = VELRINIXFileLinkClicked;
			if (handler != null) 
			{
				handler(value0, value1);
			}
		}

		public event PreviewFileHandler PreviewFile;

		///<summary>
		///ファイルのプレビュー要求の通知
		///</summary>
		protected void raise_PreviewFile(object value0, CPreviewFileEventArgs value1) 
		{
			PreviewFileHandler handler;
			handler = PreviewFile;
			if (handler != null) 
			{
				handler(value0, value1);
			}
		}

		#endregion

		#endregion

		#endregion

		#region Declarations

		/// <summary>
		/// Stored by SetConnectSettings and also passed to both panels.
		/// </summary>
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		/// <summary>
		/// Set by either panel's ScrollLock event; cleared by ScrollUnlock or by either panel's
		/// Layout handler. Read only in ScrollToControl.
		/// </summary>
		private bool m_bScrollLock;
		private System.ComponentModel.Container components;

		#endregion

		#region Constructor

		public FBSPROP0070_EmployeeInfo()
		{
			// These styles let the transparent child panels paint over this control's white
			// background, and the control repaints whenever it is resized.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);

			// Must run before the subscriptions below, because si and fi are created there.
			InitializeComponent();

			// 本人情報のイベント
			si.Layout += new System.EventHandler(SelfInfo_OnLayout);
			// Only si raises the e-mail confirmation event; fi has no such subscription.
			si.EmailConfirmationPasteKeyPressed += new System.EventHandler(SelfInfo_OnEmailConfirmationPasteKeyPressed);
			si.EditChanged += new System.EventHandler(SelfInfo_OnEditChanged);
			si.VELRINIXMessage += new VELRINIXMessageHandler(SelfInfo_OnVELRINIXMessage);
			si.VELRINIXFileLinkClicked += new VELRINIXFileLinkClickedHandler(SelfInfo_OnVELRINIXFileLinkClicked);
			si.PreviewFile += new PreviewFileHandler(SelfInfo_OnPreviewFile);
			// Both panels drive the same m_bScrollLock, so a lock from one can be released by the
			// other.
			si.ScrollLock += new System.EventHandler(SelfInfo_OnScrollLock);
			si.ScrollUnlock += new System.EventHandler(SelfInfo_OnScrollUnlock);

			// 家族情報のイベント
			fi.Layout += new System.EventHandler(FamilyInfo_OnLayout);
			fi.EditChanged += new System.EventHandler(FamilyInfo_OnEditChanged);
			fi.VELRINIXMessage += new VELRINIXMessageHandler(FamilyInfo_OnVELRINIXMessage);
			fi.VELRINIXFileLinkClicked += new VELRINIXFileLinkClickedHandler(FamilyInfo_OnVELRINIXFileLinkClicked);
			fi.PreviewFile += new PreviewFileHandler(FamilyInfo_OnPreviewFile);
			fi.ScrollLock += new System.EventHandler(FamilyInfo_OnScrollLock);
			fi.ScrollUnlock += new System.EventHandler(FamilyInfo_OnScrollUnlock);

			// These calls run after all handlers are attached, so any Layout event they raise
			// already reaches the handlers here.
			si.Expand();
			fi.LayoutControls();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Places si at (0,0), 770x450, and fi at (0,450), 770x140. The 770-pixel width is greater
		/// than the control's 701, so AutoScroll shows scroll bars.
		/// </summary>
		private void InitializeComponent()
		{
			this.fi = new FBSPROP0070_FamilyInfo();
			this.si = new FBSPROP0070_SelfInfo();
			this.SuspendLayout();
			// 
			// si
			// 
			this.si.BackColor = System.Drawing.Color.Transparent;
			this.si.Location = new System.Drawing.Point(0, 0);
			this.si.MyNumber = null;
			this.si.Name = "si";
			this.si.NewMyNumber = "";
			this.si.Size = new System.Drawing.Size(770, 450);
			this.si.TabIndex = 0;
			// 
			// fi
			// 
			this.fi.BackColor = System.Drawing.Color.Transparent;
			this.fi.Location = new System.Drawing.Point(0, 450);
			this.fi.Name = "fi";
			this.fi.Size = new System.Drawing.Size(770, 140);
			this.fi.TabIndex = 1;
			// 
			// FBSPROP0070_EmployeeInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.si);
			this.Controls.Add(this.fi);
			this.Name = "FBSPROP0070_EmployeeInfo";
			this.Size = new System.Drawing.Size(701, 477);
			this.ResumeLayout(false);
		}

		#endregion

		#region Public Functions

		#region Call SelfInfo Events

		///<summary>
		///展開中、又は圧縮中の為の再位置情報を通知する為の事象
		///</summary>
		public void SelfInfo_OnLayout(object sender, System.EventArgs e) 
		{
			// Keeps fi stuck to si. If si grows from 450 to 600 pixels high, fi.Top moves from 450
			// to 600. Re-raising Layout lets the host redraw, and clearing the lock lets auto
			// scroll work again once the resize is finished.
			System.Diagnostics.Debug.WriteLine(string.Format("### {0}", "void __clrcall VELRINIX::FBSPROP0070_EmployeeInfo::SelfInfo_OnLayout(class System::Object ^,class System::EventArgs ^)"));

			// 再位置
			fi.Top = si.Bottom;

			//FBSPROP0070_EmployeeInfoにて確実に再描画する為、通知します。
			raise_Layout(this, new System.EventArgs());

			//スクロール操作を許可
			m_bScrollLock = false;
		}

		///<summary>
		///２つのEメールアドレスを同一にする為に通知は、２つ目の
		///Eメールアドレスで押されました。
		///</summary>
		public void SelfInfo_OnEmailConfirmationPasteKeyPressed(object sender, System.EventArgs e) 
		{
			// Sender is replaced by this control.
			raise_EmailConfirmationPasteKeyPressed(this, new System.EventArgs());
		}

		///<summary>
		///本人情報の入力データが変更された場合に通知されます。
		///</summary>
		public void SelfInfo_OnEditChanged(object sender, System.EventArgs e) 
		{
			raise_EditChanged(this, new System.EventArgs());
		}

		public void SelfInfo_OnVELRINIXMessage(object sender, CFBSMessageEventArgs e) 
		{
			// Forwards the child's own sender unchanged.
			raise_VELRINIXMessage(sender, e);
		}

		public void SelfInfo_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e) 
		{
			raise_VELRINIXFileLinkClicked(sender, e);
		}

		public void SelfInfo_OnPreviewFile(object sender, CPreviewFileEventArgs e) 
		{
			raise_PreviewFile(sender, e);
		}

		///<summary>
		///スクロールロック
		///</summary>
		public void SelfInfo_OnScrollLock(object sender, System.EventArgs e) 
		{
			// Held until an unlock or a Layout event from either panel.
			m_bScrollLock = true;
		}

		///<summary>
		///スクロールアンロック
		///</summary>
		public void SelfInfo_OnScrollUnlock(object sender, System.EventArgs e) 
		{
			m_bScrollLock = false;
		}


		#endregion

		#region Call FamilyInfo Events

		///<summary>
		///展開中、又は圧縮中の為の再位置情報を通知する為の事象
		///</summary>
		public void FamilyInfo_OnLayout(object sender, System.EventArgs e) 
		{
			// fi is the bottom panel, so nothing needs to move. Only the redraw notice and the
			// unlock happen here.
			System.Diagnostics.Debug.WriteLine(string.Format("### {0}", "void __clrcall VELRINIX::FBSPROP0070_EmployeeInfo::FamilyInfo_OnLayout(class System::Object ^,class System::EventArgs ^)"));

			//childのパネルこのパネルにて再位置を設定する為、処理なし

			//FBSPROP0070_EmployeeInfoにて確実に再描画する為、通知します。
			raise_Layout(this, new System.EventArgs());

			// スクロール操作を許可
			m_bScrollLock = false;
		}

		///<summary>
		///家族情報の入力データが変更された場合に通知されます。
		///</summary>
		public void FamilyInfo_OnEditChanged(object sender, System.EventArgs e) 
		{
			raise_EditChanged(this, new System.EventArgs());
		}

		public void FamilyInfo_OnVELRINIXMessage(object sender, CFBSMessageEventArgs e) 
		{
			raise_VELRINIXMessage(sender, e);
		}

		public void FamilyInfo_OnVELRINIXFileLinkClicked(object sender, CFBSFileLinkClickedEventArgs e) 
		{
			raise_VELRINIXFileLinkClicked(sender, e);
		}

		public void FamilyInfo_OnPreviewFile(object sender, CPreviewFileEventArgs e) 
		{
			raise_PreviewFile(sender, e);
		}

		///<summary>
		///スクロールロック
		///</summary>
		public void FamilyInfo_OnScrollLock(object sender, System.EventArgs e) 
		{
			m_bScrollLock = true;
		}

		///<summary>
		///スクロールアンロック
		///</summary>
		public void FamilyInfo_OnScrollUnlock(object sender, System.EventArgs e) 
		{
			m_bScrollLock = false;
		}

		#endregion
	
		///<summary>
		///セッションIDと端末認証IDをセットします
		///</summary>
		public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
		{
			// セッションＩＤのチェック
			// 画面間共通引数
			if(string.IsNullOrEmpty(strSessionId)) // null or string.Empty
			{
				// 画面構築処理に必要な情報が不足しているため、エラー枠表示処理
				return false;	// error
			}

			// 画面間共通引数をセット
			// セッションＩＤ
			m_strSessionId = strSessionId;

			// 端末認証ＩＤ
			m_strTerminalAuthId = strTerminalAuthId;

			// The fields above are already stored even if a panel rejects the settings and false
			// is returned. An empty strTerminalAuthId is not rejected here; it is passed on as is.
			if (!si.SetConnectSettings(strSessionId, strTerminalAuthId)) //同一セッションＩＤを渡す
				return false;
			
			// Reached only when si accepted the settings.
			if (!fi.SetConnectSettings(m_strSessionId, m_strTerminalAuthId)) //同一セッションＩＤを渡す
				return false;
			
			return true;
		}

		///<summary>
		///通信から取得した従業者情報をＧＵＩに渡す
		///</summary>
		public bool SetEdit(Bratadex.Data.CEmployee Employee) 
		{
			// 必須チェック
			if(Employee == null) 
			{
				// 画面構築処理に必要な情報が不足しているため、エラー枠表示処理
				return false;	// error
			}

			// 本人の情報を転送
			if (!si.SetEdit(Employee))
			{
				return false;	// error
			}

			// ControlTypeが0の時のみ家族情報パネルに情報を転送する
			if(Employee.ControlType == 0)
			{	
				// ControlType 0 is the only case that shows and fills the family panel.
				fi.Visible = true;
				if (!fi.SetEdit(Employee))
				{
					return false;	// error
				}
			}
			else
			{
				// fi keeps whatever it held before; it is only hidden.
				fi.Visible = false;
			}
			return true;
		}

		///<summary>
		///ＧＵＩの従業者情報を取得です
		///</summary>
		public bool GetEdit(Bratadex.Data.CEmployee Employee) 
		{
			// Writes into the caller's Employee in place, si first. fi.GetEdit runs even when
			// SetEdit hid fi, and a si failure returns before fi is read.
			if(Employee == null) 
			{
				return false;	// error
			}

			// 本人情報を取得
			if (!si.GetEdit(Employee))
			{
				return false;	// error
			}

			// 家族情報を取得
			if (!fi.GetEdit(Employee))
			{
				return false;	// error
			}
			return true;
		}

		///<summary>
		///必須チェック
		///</summary>
		public bool ValidRequired() 
		{
			// 本人情報
			if(!si.ValidRequired())
			{
				// Stops at the first panel that fails. fi is checked whether or not it is visible.
				return false;
			}

			// 家族情報
			if(!fi.ValidRequired())
			{
				return false;
			}

			return true;
		}

		///<summary>
		///本人情報、家族情報の順に入力データの長さを検査します。
		///エラーが有る場合はその時点のメッセージコードを返します。
		///</summary>
		public VELRINIXMessageCode ValidLength(ref List<string> lstMessageParam) 
		{
			// Both panels append to the same lstMessageParam through ref, so the list may already
			// hold entries from si when fi adds its own.
			VELRINIXMessageCode MessageCode;
			// 本人情報
			MessageCode = si.ValidLength(ref lstMessageParam);

			// Any code other than None from si is returned at once, and fi is not checked.
			if (MessageCode != VELRINIXMessageCode.None)
			{
				return MessageCode;
			}

			// 家族情報
			MessageCode = fi.ValidLength(ref lstMessageParam);

			// Returns fi's code, which is None only if both panels passed.
			return MessageCode;
		}


		///<summary>
		///本人情報、家族情報の順に入力データのフォーマットを検査します。
		///エラーが有る場合はその時点のメッセージコードを返します。
		///</summary>
		public VELRINIXMessageCode ValidFormat(ref List<string> lstMessageParam) 
		{
			// Follows the same order and short circuit as ValidLength, using the shared parameter
			// list.
			VELRINIXMessageCode MessageCode;

			// 本人情報
			MessageCode = si.ValidFormat(ref lstMessageParam);

			if (MessageCode != VELRINIXMessageCode.None)
			{
				return MessageCode;
			}

			// 家族情報
			MessageCode = fi.ValidFormat(ref lstMessageParam);

			return MessageCode;
		}
		#endregion
	}
}
