/*
 * Stacks three child controls, held in si, fi and ri, top to bottom and passes their message,
 * file-link and preview events up to its own subscribers unchanged. The constructor builds the
 * children, subscribes to their events, then has si expand and fi lay out its controls. When si or
 * fi reports a layout change, the controls below are moved up or down to close any gap, and this
 * control raises its own Layout event. SetConnectSettings hands session and terminal ids to si and
 * fi, and SetEdit fills the children from one employee record and decides whether fi and ri are
 * shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace VELRINIX
{
    public class FBSPROP0060_EmployeeInfo : UserControl
    {
        FBSPROP0060_SelfInfo si;
        FBSPROP0060_FamilyInfo fi;
        FBSPROP0060_Remand ri;

        /// <summary>
        /// Raised with this control as sender after the children are moved. It is a plain
        /// EventHandler declared here, separate from the base Control layout event.
        /// </summary>
        public event EventHandler Layout;
        public event Bratadex.Message.VELRINIXMessageHandler VELRINIXMessage;
        public event Bratadex.Delegate.VELRINIXFileLinkClickedHandler VELRINIXFileLinkClicked;
        public event Bratadex.Delegate.PreviewFileHandler PreviewFile;

        private string m_strSessionId = null;
        private string m_strTerminalAuthId = null;

        public FBSPROP0060_EmployeeInfo()
        {
            // Stays false if any step in the try throws, so the finally disposes the half-built
            // control before the exception leaves the constructor.
            bool bCreated = false;
			try
			{
	            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
				SetStyle(ControlStyles.UserPaint, true);
				// ユーザーペイントのスタイルが立っているため、
				// リサイズ時のちらつきを防ぐスタイルを設定
				SetStyle(ControlStyles.ResizeRedraw, true);

	            InitializeComponent();

	            // Handlers are attached before si.Expand() and fi.LayoutControls() run, so any
	            // events those calls raise are already handled.
	            si.Layout += new EventHandler(SelfInfo_OnLayout);
	            fi.Layout += new EventHandler(FamilyInfo_OnLayout);

	            si.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(SelfInfo_OnVELRINIXMessage);
	            fi.VELRINIXMessage += new Bratadex.Message.VELRINIXMessageHandler(FamilyInfo_OnVELRINIXMessage);

	            si.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(SelfInfo_OnVELRINIXFileLinkClicked);
	            fi.VELRINIXFileLinkClicked += new Bratadex.Delegate.VELRINIXFileLinkClickedHandler(FamilyInfo_OnVELRINIXFileLinkClicked);

	            si.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(SelfInfo_OnPreviewFile);
	            fi.PreviewFile += new Bratadex.Delegate.PreviewFileHandler(FamilyInfo_OnPreviewFile);

	            si.Expand();
	            fi.LayoutControls();

				bCreated = true;
			}
			finally
			{
				if (!bCreated)
				    base.Dispose(true);
			}
        }

        #region イベント発行

        /// <summary>
        /// Each raise_ method copies the delegate to a local before the null check, so an
        /// unsubscribe between the check and the call cannot leave it null; with no subscribers
        /// nothing happens.
        /// </summary>
        protected void raise_Layout(object sender, EventArgs e)
        {
            EventHandler handler = Layout;
            if (handler != null)
                handler(sender, e);
        }

        protected void raise_VELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e)
        {
            Bratadex.Message.VELRINIXMessageHandler handler = VELRINIXMessage;
            if (handler != null)
                handler(sender, e);
        }

        protected void raise_VELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
        {
            Bratadex.Delegate.VELRINIXFileLinkClickedHandler handler = VELRINIXFileLinkClicked;
            if (handler != null)
                handler(sender, e);
        }

        protected void raise_PreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
        {
            Bratadex.Delegate.PreviewFileHandler handler = PreviewFile;
            if (handler != null)
                handler(sender, e);
        }

        #endregion

        #region Layoutイベント

        /// <summary>
        /// With the designer sizes, si is 394 high at top 0, so fi.Top becomes 394; a visible fi of
        /// height 140 puts ri.Top at 534, while a hidden fi puts ri directly under si at 394.
        /// </summary>
        public void SelfInfo_OnLayout(object sender, EventArgs e)
        {
            fi.Top = si.Bottom;
            if (fi.Visible == true)
            {
                ri.Top = fi.Bottom;
            }
            else
            {
                ri.Top = si.Bottom;
            }

            raise_Layout(this, new EventArgs());
        }

        /// <summary>
        /// Leaves fi in place, because fi's top depends only on si.
        /// </summary>
        public void FamilyInfo_OnLayout(object sender, EventArgs e)
        {
            if (fi.Visible == true)
            {
                ri.Top = fi.Bottom;
            }
            else
            {
                ri.Top = si.Bottom;
            }

            raise_Layout(this, new EventArgs());
        }

        #endregion

        #region VELRINIXMessageイベント

        /// <summary>
        /// Passes the child's own sender on, so subscribers can tell which child raised the
        /// message.
        /// </summary>
        public void SelfInfo_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e)
        {
            raise_VELRINIXMessage(sender, e);
        }

        public void FamilyInfo_OnVELRINIXMessage(object sender, Bratadex.Message.CFBSMessageEventArgs e)
        {
            raise_VELRINIXMessage(sender, e);
        }

        #endregion

        #region ファイルリンククリック時イベント

        public void SelfInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
        {
            raise_VELRINIXFileLinkClicked(sender, e);
        }

        public void FamilyInfo_OnVELRINIXFileLinkClicked(object sender, Bratadex.EventArgs.CFBSFileLinkClickedEventArgs e)
        {
            raise_VELRINIXFileLinkClicked(sender, e);
        }

        #endregion

        #region プレビュー要求イベント

        public void SelfInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
        {
            raise_PreviewFile(sender, e);
        }

        public void FamilyInfo_OnPreviewFile(object sender, Bratadex.EventArgs.CPreviewFileEventArgs e)
        {
            raise_PreviewFile(sender, e);
        }

        #endregion

        #region 接続情報を設定
        /// <summary>
        /// A null or empty session id is rejected before anything is stored, but a null terminal id
        /// is accepted. The fields are set before the children are called, so they keep the new
        /// values even when a child fails. If si fails, fi is not updated; ri never receives these
        /// settings.
        /// </summary>
        public bool SetConnectSettings(string strSessionId, string strTerminalAuthId)
        {
            if (string.IsNullOrEmpty(strSessionId) == true)
                return false;

            this.m_strSessionId = strSessionId;
            this.m_strTerminalAuthId = strTerminalAuthId;

            if (si.SetConnectSettings(strSessionId, strTerminalAuthId) == false)
                return false;
            if (fi.SetConnectSettings(m_strSessionId, m_strTerminalAuthId) == false)
                return false;

            return true;
        }
        #endregion

        #region 

        /// <summary>
        /// ControlType 0 shows and loads fi; any other value hides fi without loading it. ri is
        /// shown and loaded only when RemandComment is non-empty. The first failing child returns
        /// false, and visibility already changed is kept.
        /// </summary>
        public bool SetEdit(Bratadex.Data.CEmployee Employee)
        {
            if (Employee == null)
                return false;

            if (si.SetEdit(Employee) == false)
                return false;

            if (Employee.ControlType == 0)
            {
                fi.Visible = true;
                if (fi.SetEdit(Employee) == false)
                    return false;
            }
            else
                fi.Visible = false;

            if (string.IsNullOrEmpty(Employee.RemandComment))
                ri.Visible = false;
            else
            {
                ri.Visible = true;
                if (ri.SetEdit(Employee) == false)
                    return false;
            }

            return true;
        }

        #region リマンドコントロールの可視／不可視

        /// <summary>
        /// Only toggles ri's visibility; nothing is repositioned by this setter.
        /// </summary>
        public bool RemandVisible
        {
            get
            {
                return ri.Visible;
            }
            set
            {
                ri.Visible = value;
            }
        }
        #endregion

        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private Container components = null;
		/// <summary>
		/// components is disposed only when disposing is true, while base.Dispose runs in the
		/// finally even if that call throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if( components != null )
						components.Dispose( );
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent( )
		{
            this.si = new VELRINIX.FBSPROP0060_SelfInfo();
            this.fi = new VELRINIX.FBSPROP0060_FamilyInfo();
            this.ri = new VELRINIX.FBSPROP0060_Remand();
            this.SuspendLayout();
            // 
            // si
            // 
            this.si.BackColor = System.Drawing.Color.Transparent;
            this.si.Location = new System.Drawing.Point(0, 0);
            this.si.Name = "si";
            this.si.Size = new System.Drawing.Size(770, 394);
            this.si.TabIndex = 0;
            // 
            // fi
            // 
            this.fi.BackColor = System.Drawing.Color.Transparent;
            this.fi.Location = new System.Drawing.Point(0, 394);
            this.fi.Name = "fi";
            this.fi.Size = new System.Drawing.Size(770, 140);
            this.fi.TabIndex = 1;
            // 
            // ri
            // 
            this.ri.BackColor = System.Drawing.Color.Transparent;
            this.ri.Location = new System.Drawing.Point(0, 534);
            this.ri.Name = "ri";
            this.ri.RemandComment = "個人番号確認用ファイルの解像度が低く、確認できなかったため、解像度が高いものを再アップロードをお願いします。";
            this.ri.RemandDate = "YYYY/MM/DD HH:MM";
            this.ri.Size = new System.Drawing.Size(770, 80);
            this.ri.TabIndex = 2;
            // 
            // FBSPROP0060_EmployeeInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ri);
            this.Controls.Add(this.fi);
            this.Controls.Add(this.si);
            this.Name = "FBSPROP0060_EmployeeInfo";
            this.Size = new System.Drawing.Size(633, 409);
            this.ResumeLayout(false);


		}
		#endregion
    }
}
