/*
 * Completion screen shown after a CSV import. Show1 takes the session and terminal IDs, the
 * imported line count and a form to return to, shows the count, moves itself over that form and
 * brings itself to the front. The two image buttons hide this screen and pass the stored IDs on:
 * FBSPROP0040 comes from CatchClass and gets no back form, while a new FBSPROP0050 gets this form
 * as its back form. Show1 must run before a button is pressed, because the handlers read the IDs
 * it stores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Http.VELRINIX;
using Bratadex.Message;
using Bratadex.Http.Thread;
using Bratadex.Http;
using Microsoft.Win32;
using Bratadex.Delegate;
using SHDocVw;
using Bratadex.EventArgs;

namespace VELRINIX
{
    /// <summary>
    /// 画面「自動バックアップ CSV取込完了」クラスです。
    /// </summary>
	public class FBSPROP0222 : VELRINIXExForm
	{
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblCountValue;
        private FBSPROP0050_ImageButton btnOpen0040;
        private FBSPROP0050_ImageButton btnOpen0050;
		/// <summary>
		/// Only replaced when Show1 gets a non-null form, so an earlier back form survives a later
		/// call with null.
		/// </summary>
		VELRINIXExForm m_frmBackTo;							   // 戻り先フォーム
		string m_strSessionId;							   // セッションID
		string m_strTerminalAuthId;						   // 端末認証ID
        int m_nCsvLines;                                   // 登録数
        private System.ComponentModel.Container components;
        
		public Boolean Show1( string strSessionId,			// (I)セッションID
							  string strTerminalAuthId,		// (I)端末認証ID
                              int nCsvLines,               // (I)登録数
							  VELRINIXExForm frmBackTo)			// (I)戻り先フォーム
		{
			// セッションチェック
			if (string.IsNullOrEmpty(strSessionId))
			{
				// A null or empty session ID stops here before any field is changed, and the
				// screen is not shown.
				return false;
			}

			// 戻り先フォームのセット
			if (frmBackTo != null)
			{
				m_frmBackTo = frmBackTo;
			}

			// セッションIDの保存
			m_strSessionId = strSessionId;
			// 端末認証IDの保存
			m_strTerminalAuthId = strTerminalAuthId;
            // 登録数の保存
            m_nCsvLines = nCsvLines;
            // 登録数の表示
            string strCount;
            // The count is shown as plain decimal text, e.g. 125 becomes "125", replacing the
            // label's design-time text.
            strCount = Convert.ToString(nCsvLines);
            lblCountValue.Text = strCount;
			
			// 表示位置を戻り先に合わせる	
			Point ptFormLocation;
			// A null or disposed back form is skipped, and the screen keeps its current position.
			if (frmBackTo != null && !frmBackTo.IsDisposed)
			{
				ptFormLocation = frmBackTo.Location;
				Location = ptFormLocation;
				// Location is read back after being set, so setLocation gets the value the form
				// actually took.
				ptFormLocation = Location;
				setLocation(ptFormLocation);
			}

			// 画面を最前面にする
			Show();
			Activate();
			// Clearing the active control leaves no control focused after activation.
			this.ActiveControl = null;

			return true;
        }

        private void Form_Load(object sender, EventArgs e)
        {

        }

        private void btnOpen0040_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            // クラウドストレージ画面へ
            CatchClass.Init();
            // This screen is only hidden, not closed, so it stays alive while the next screen is
            // shown.
            this.Hide();
            // A false result from Show1 is reported with MEPCZ903.
            if (!(CatchClass.Instance(typeof(FBSPROP0040)) as FBSPROP0040).Show1(m_strSessionId, m_strTerminalAuthId, null))
            {
                System_Exception.Show(VELRINIXMessageCode.MEPCZ903, null);
            }
        }

        private void btnOpen0050_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            // 到遷先フォームのインスタンスを生成
            this.Hide();
            // A new FBSPROP0050 is created on each press and gets this form as the screen to
            // return to.
            FBSPROP0050 frmFBSPROP0050 = new FBSPROP0050();
            // 到遷先フォームを表示
            if (!frmFBSPROP0050.Show1(m_strSessionId, m_strTerminalAuthId, this))
            {
                System_Exception.Show(VELRINIXMessageCode.MEPCZ903, null);
            }
        }


        /// <summary>
        /// プロパティ
        /// </summary>
        public string SessionId
        {
            get
            {
                return this.m_strSessionId;
            }
            set
            {
                this.m_strSessionId = value;
            }
        }

        public string TerminalAuthId
        {
            get
            {
                return this.m_strTerminalAuthId;
            }
            set
            {
                this.m_strTerminalAuthId = value;
            }
        }

        public VELRINIXExForm BackTo
        {
            get
            {
                return m_frmBackTo;
            }
            set
            {
                m_frmBackTo = value;
            }
        }

		public FBSPROP0222()
		{
			// bCalled stays false if InitializeComponent or the event wiring throws, and then
			// finally disposes the partly built form while the exception still propagates.
			bool bCalled = false;
			try
			{
                m_frmBackTo = null;
                m_strSessionId = null;
                m_strTerminalAuthId = null;
                m_nCsvLines = 0;
                //
                // Windows フォーム デザイナ サポートに必要です。
                //
                InitializeComponent();
                //
                // 到遷イベント
                //
                this.Load += new EventHandler(Form_Load);
                btnOpen0040.Command += new ButtonCommandHandler(btnOpen0040_OnCommand);
                btnOpen0050.Command += new ButtonCommandHandler(btnOpen0050_OnCommand);
                bCalled = true;
			}
			finally
			{
				if (!bCalled)
				{
					base.Dispose(true);
				}
			}
		}

        /// <summary>
        /// インスタンスを破棄
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposed)
        {
            if (bDisposed)
            {
                try
                {
                    // The components container is disposed first, and finally makes sure the base
                    // form is disposed even if that throws.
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
        }
        private void DisposeComponents()
        {
            // The container is copied to a local and checked, so the call is skipped when no
            // container exists.
            Container container = components;
            if (container != null)
            {
                container.Dispose();
            }
        }
        /// <summary>
        /// lblTitle and lblMessage are placed inside pictureBox1, so their positions are relative
        /// to it: the title sits at 10,14 within the box at 64,200. The count labels and both
        /// buttons sit directly on the 944×602 client area, with the buttons on the same row at x
        /// 60 and 724. Layout stays suspended until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            // resources
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FBSPROP0222));

            // components
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblCountValue = new System.Windows.Forms.Label();
            this.btnOpen0040 = new FBSPROP0050_ImageButton();
            this.btnOpen0050 = new FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();

            // 背景
            Color color1 = Color.Transparent;
            this.pictureBox1.BackColor = color1;
            // 資源の読込
            this.pictureBox1.BackgroundImage = (Image)resources.GetObject("pictureBox1.BackgroundImage");
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage);
            Point point1 = new Point(64, 200);
            this.pictureBox1.Location = point1;
            this.pictureBox1.Name = "pictureBox1";
            Size size1 = new Size(816, 140);
            this.pictureBox1.Size = size1;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 背景
            this.lblTitle.AutoSize = true;
            Color color2 = Color.White;
            this.lblTitle.BackColor = color2;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Point point4 = new Point(10, 14);
            this.lblTitle.Location = point4;
            this.lblTitle.Name = "lblTitle";
            Size size4 = new Size(238, 12);
            this.lblTitle.Size = size4;
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "従業員・個人事業主情報　新規登録　完了";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 背景
            this.lblMessage.AutoSize = true;
            Color color3 = Color.White;
            this.lblMessage.BackColor = color3;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Point point5 = new Point(21, 37);
            this.lblMessage.Location = point5;
            this.lblMessage.Name = "lblMessage";
            Size size5 = new Size(233, 12);
            this.lblMessage.Size = size5;
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "従業員・個人事業主情報登録が完了しました。";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 背景
            this.lblCount.AutoSize = true;
            Color color4 = Color.White;
            this.lblCount.BackColor = color4;
            this.lblCount.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Point point6 = new Point(98, 293);
            this.lblCount.Location = point6;
            this.lblCount.Name = "lblCount";
            Size size6 = new Size(41, 12);
            this.lblCount.Size = size6;
            this.lblCount.TabIndex = 2;
            this.lblCount.Text = "登録数";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 背景
            this.lblCountValue.AutoSize = true;
            Color color5 = Color.White;
            this.lblCountValue.BackColor = color5;
            this.lblCountValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            Point point7 = new Point(167, 293);
            this.lblCountValue.Location = point7;
            this.lblCountValue.Name = "lblCountValue";
            Size size7 = new Size(65, 12);
            this.lblCountValue.Size = size7;
            this.lblCountValue.TabIndex = 3;
            this.lblCountValue.Text = "登録数数値";
            this.lblCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Color color6 = Color.Transparent;
            this.btnOpen0040.BackColor = color6;
            this.btnOpen0040.Image = ((Image)(resources.GetObject("btnOpen0040.Image")));
            this.btnOpen0040.ImageHover = ((Image)(resources.GetObject("btnOpen0040.ImageHover")));
            this.btnOpen0040.ImageNormal = ((Image)(resources.GetObject("btnOpen0040.ImageNormal")));
            Point point8 = new Point(60, 343);
            this.btnOpen0040.Location = point8;
            Padding padding6 = new Padding(0);
            this.btnOpen0040.Margin = padding6;
            this.btnOpen0040.Name = "btnOpen0040";
            Size size8 = new Size(158, 43);
            this.btnOpen0040.Size = size8;
            this.btnOpen0040.TabIndex = 4;
            Color color7 = Color.Transparent;
            this.btnOpen0050.BackColor = color7;
            this.btnOpen0050.Image = ((Image)(resources.GetObject("btnOpen0050.Image")));
            this.btnOpen0050.ImageHover = ((Image)(resources.GetObject("btnOpen0050.ImageHover")));
            this.btnOpen0050.ImageNormal = ((Image)(resources.GetObject("btnOpen0050.ImageNormal")));
            Point point9 = new Point(724, 343);
            this.btnOpen0050.Location = point9;
            Padding padding7 = new Padding(0);
            this.btnOpen0050.Margin = padding7;
            this.btnOpen0050.Name = "btnOpen0050";
            Size size9 = new Size(158, 43);
            this.btnOpen0050.Size = size9;
            this.btnOpen0050.TabIndex = 5;

            // 自動スケール
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            // 背景
            Color color8 = Color.WhiteSmoke;
            this.BackColor = color8;
            // 背景
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage"); 
            Size size10 = new Size(944, 602);
            this.ClientSize = size10;
            this.Controls.Add(this.lblCountValue);
            this.Controls.Add(this.btnOpen0050);
            this.Controls.Add(this.btnOpen0040);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.pictureBox1);
            // アイコン
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0222";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
