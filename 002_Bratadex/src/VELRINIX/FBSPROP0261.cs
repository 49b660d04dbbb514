/*
 * Shows a fixed completion screen with a title, two message labels and a back button. Show1 needs
 * a non-empty session ID; it stores the session data and the return-to form, moves this form to
 * that form's location, then shows and activates it. The back button closes it through closeSelf.
 * The constructor builds the controls and loads the button's normal and hover images from embedded
 * resources, disposing itself if any step throws.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace VELRINIX {
	/// <summary>
	/// 自動バックアップ　専用ツール
	/// </summary>
	public class FBSPROP0261 : VELRINIXExForm {
		//====================================================================
		// 定義
		/// <summary>
		/// セッションID
		/// </summary>
		private string m_strSessionId = null;
		/// <summary>
		/// 個人クライアント認証ID
		/// </summary>
		private string m_strTerminalAuthId = null;
		/// <summary>
		/// 戻り先の画面
		/// </summary>
		private VELRINIXExForm m_frmBackTo = null;
		private PictureBox pictureBox1;
		private VELRINIXLabel lblTitle;
		private VELRINIXLabel lblMessage1;
		private VELRINIXLabel lblMessage2;
		private VELRINIXImageButton btnBackTitle;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		//====================================================================
		// 関数
		//--------------------------------------------------------------------
		// 初期表示
		/// <param name="strSessionId">セッションID</param>
		/// <param name="strTerminalAuthId">個人クライアント認証ID</param>
		/// <param name="frmBackTo">戻り先の画面</param>
		public bool Show1(String strSessionId,String strTerminalAuthId,VELRINIXExForm frmBackTo) {
			//----------------------------------------------------------------
			// 引数が不正
			if(String.IsNullOrEmpty(strSessionId)) {
				// An empty session ID returns false before anything is stored or shown.
				return false;
			}
			//----------------------------------------------------------------
			if(frmBackTo!=null) {
				// A null frmBackTo keeps any return-to form stored by an earlier call instead of
				// clearing it.
				m_frmBackTo = frmBackTo;
			}
			//----------------------------------------------------------------
			m_strSessionId = strSessionId;
			m_strTerminalAuthId = strTerminalAuthId;

			// The position is copied only from a live return-to form; otherwise the form opens at
			// its default location.
			if(frmBackTo!=null && !frmBackTo.IsDisposed) {
				//----------------------------------------------------------------
				Location = frmBackTo.Location;
				Point Position = Location;
				setLocation(Position);
			}

			Show();
			Activate();
			return true;
		}
		//--------------------------------------------------------------------
		//初期化
		private void Form_Load(object sender, EventArgs e) {
		}
		private void btnBackTitle_Click(object sender, EventArgs e) {
			closeSelf(false, 60, false);
		}
		//====================================================================
		public FBSPROP0261() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			bool bCompleted = false;//例外→デストラクタ
			// bCompleted stays false if InitializeComponent or a resource load throws, so the
			// finally block disposes the partly built form before the exception leaves the
			// constructor.
			try
			{
				InitializeComponent();

				btnBackTitle.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClcSitMgtByTtl.png"));
				btnBackTitle.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClcSitMgtByTtlOv.png"));

				bCompleted = true;
			}finally {
				if(!bCompleted) {
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		private void DisposeComponents() {
			if( components != null ) {
				components.Dispose();
			}
		}
		#region コンポーネント デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0261));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblTitle = new VELRINIX.VELRINIXLabel();
			this.lblMessage1 = new VELRINIX.VELRINIXLabel();
			this.lblMessage2 = new VELRINIX.VELRINIXLabel();
			this.btnBackTitle = new VELRINIX.VELRINIXImageButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pictureBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Controls.Add(this.lblTitle);
			this.pictureBox1.Controls.Add(this.lblMessage1);
			this.pictureBox1.Controls.Add(this.lblMessage2);
			this.pictureBox1.Location = new System.Drawing.Point(64, 200);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(816, 140);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(10,14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(682,12);
			this.lblTitle.TabIndex = 2;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "収集パスワードリセット　完了";
			// 
			// lblMessage1
			// 
			this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMessage1.Location = new System.Drawing.Point(21,37);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.ReadOnly = true;
			this.lblMessage1.Size = new System.Drawing.Size(670,12);
			this.lblMessage1.TabIndex = 3;
			this.lblMessage1.TabStop = false;
			this.lblMessage1.Text = "収集パスワードをリセットしました";
			// 
			// lblMessage2
			// 
			this.lblMessage2.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblMessage2.Location = new System.Drawing.Point(21,60);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.ReadOnly = true;
			this.lblMessage2.Size = new System.Drawing.Size(670,12);
			this.lblMessage2.TabIndex = 4;
			this.lblMessage2.TabStop = false;
			this.lblMessage2.Text = "新しいパスワードがメール通知されます。";
			// 
			// btnBackTitle
			// 
			this.btnBackTitle.AutoSize = true;
			this.btnBackTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBackTitle.BackColor = System.Drawing.Color.Transparent;
			this.btnBackTitle.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBackTitle.FlatAppearance.BorderSize = 0;
			this.btnBackTitle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBackTitle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBackTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBackTitle.Image = ((System.Drawing.Image)(resources.GetObject("btnBackTitle.Image")));
			this.btnBackTitle.ImageHover = null;
			this.btnBackTitle.ImageInvalid = null;
			this.btnBackTitle.ImageNormal = null;
			this.btnBackTitle.Location = new System.Drawing.Point(60,343);
			this.btnBackTitle.Margin = new System.Windows.Forms.Padding(0);
			this.btnBackTitle.Name = "btnBackTitle";
			this.btnBackTitle.Size = new System.Drawing.Size(138, 43);
			this.btnBackTitle.TabIndex = 91;
			this.btnBackTitle.UseVisualStyleBackColor = false;
			this.btnBackTitle.Click += new System.EventHandler(this.btnBackTitle_Click);
			// 
			// FBSPROP0261
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(944,602);
			this.Controls.Add(this.btnBackTitle);
			this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FBSPROP0261";
			this.ShowIcon = true;
			this.Text = "自動バックアップ　専用ツール";
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool A_0)
		{
			// When disposing, the designer components are freed first, and the finally makes sure
			// the base form is disposed even if that step throws.
			if (A_0)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// The finalizer path skips the components and passes false straight to the base.
				base.Dispose(false);
			}
		}
	}
}
