/*
 * Runs the save-destination step for Office online files: it holds a native file-list pointer and
 * a lock-file flag, and lets the user pick a destination for all files at once or for one file.
 * While a folder-selection or execution-confirmation child form is open, this form hides itself,
 * and activateSelf forwards focus to that child. Each child is created lazily, at most once, and
 * receives the shared settings, history lists, timer and folder data. When the confirmation form
 * closes, its position is kept, and this form either closes with it or shows itself again.
 * Dispose(true) runs releaseResources and then the base disposal.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;


using SHDocVw;

namespace VELRINIX
{
	/// <summary>
	/// Office保存先指定画面クラス
	/// </summary>
	public partial class VELRINIXOfficeSaveDestSpecForm : VELRINIXExForm
	{
		// コンポーネント定義
		private System.ComponentModel.Container components;

		/// <summary>
		/// Designer-created controls; pnlOfficeFileList auto-scrolls, so a long list of per-file
		/// rows stays inside its 500x203 area.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		private VELRINIXImageButton btnNext;
		private VELRINIXLabel lblTitle;
		private VELRINIXImageButton btnSaveDestBatchSpec;
		private VELRINIXImageButton btnBack;
		private VELRINIXLabel lblMessage1;
		private System.Windows.Forms.Panel pnlOfficeFileList;

		// クリア不要な変数
		unsafe private FileList* m_p_cFileList;											// 対象ファイルリスト
		/// <summary>
		/// Copied into the confirmation form only when that form is created, so setLockFileExists
		/// must be called before Next is clicked to take effect.
		/// </summary>
		private bool m_bLockFileExists;													// ロックファイル有無
		/// <summary>
		/// At most one instance exists at a time; null means the child is not open, and
		/// activateSelf checks this one before the confirmation form.
		/// </summary>
		private VELRINIXOfficeFolderSelectionForm m_p_cOfficeFolderSelectionScreen;			// Office保存先フォルダ選択画面
		private VELRINIXOfficeConfirmExecutionForm m_p_cOfficeConfirmExecutionScreen;		// Office保存先実行確認画面

		// クリア必要な変数
		private Hashtable m_pa_htSaveDestList;											// 保存先指定リスト

		/// <summary>
		///　コンストラクタ
		/// </summary>
		unsafe public VELRINIXOfficeSaveDestSpecForm()
		{
			// Stays false if any step below throws, for example while loading an image resource,
			// so the finally block can tear down the partly built form.
			bool bCompleted = false;
			try
			{
				//
				// Windows フォーム デザイナ サポートに必要です。
				//
				InitializeComponent();

				// === クリア不要な変数
				m_p_cFileList							= null;			// 対象ファイルリスト
				m_bLockFileExists						= false;		// ロックファイル有無
				m_p_cOfficeFolderSelectionScreen		= null;			// Office保存先フォルダ選択画面
				m_p_cOfficeConfirmExecutionScreen		= null;			// Office保存先実行確認画面

				// === クリア必要な変数
				m_pa_htSaveDestList						= null;			// 保存先指定リスト
				m_iFormGroup							= 4;			// フォームグループ

				// 保存先を一括で指定するボタンの画像取得
				this.btnSaveDestBatchSpec.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSaveDestBatchSpec.png"));
				this.btnSaveDestBatchSpec.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSaveDestBatchSpecOver.png"));

				// 戻るボタンの画像取得
				this.btnBack.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				this.btnBack.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));

				// 次へボタンの画像取得
				this.btnNext.ImageNormal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext.png"));
				this.btnNext.ImageHover = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNextOver.png"));
				// 非活性のみ、1つ目の画像を用いる
				this.btnNext.ImageInvalid = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonNext2.png"));

				bCompleted = true;
			}
			finally
			{
				if (!bCompleted)
				{
					// Calls the base implementation directly rather than this class's Dispose
					// override, so releaseResources never runs against half-initialised state.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// フォームを破棄するロジック
		/// （コンストラクタで生成したオブジェクトを破棄）
		/// </summary>
		unsafe private void releaseResources()
		{
			// === クリア不要な変数
			m_p_cFileList							= null;			// 対象ファイルリスト

			// === クリア必要な変数
			if (null != m_p_cOfficeFolderSelectionScreen)
			{
				// Child forms are owned here, so they are disposed and nulled, which also makes
				// later null checks treat them as closed.
				m_p_cOfficeFolderSelectionScreen.Dispose();
				m_p_cOfficeFolderSelectionScreen = null;
			}

			// === クリア必要な変数
			if (null != m_p_cOfficeConfirmExecutionScreen)
			{
				m_p_cOfficeConfirmExecutionScreen.Dispose();
				m_p_cOfficeConfirmExecutionScreen = null;
			}

			// === クリア必要な変数
			if (null != m_pa_htSaveDestList)
			{
				(m_pa_htSaveDestList as IDisposable)?.Dispose();
				m_pa_htSaveDestList = null;
			}

			// === クリア必要な変数
			if (components != null) 
			{
				// Disposes designer components only when the container was assigned; null is
				// skipped.
				components.Dispose();
			}
		}

		/// <summary>
		/// Stores the pointer as given; releaseResources only nulls it and never frees it, so the
		/// caller must keep the list alive while this form and its confirmation child use it.
		/// </summary>
		unsafe public void setFileList(FileList* p_cFileList)
		{
			m_p_cFileList = p_cFileList;
		}

		public void setLockFileExists(bool bLockFileExists)
		{
			m_bLockFileExists = bLockFileExists;
		}

		/// <summary>
		/// Brings forward whichever child is open, preferring folder selection; only when neither
		/// exists does this form activate itself.
		/// </summary>
		public void activateSelf()
		{
			if (null != m_p_cOfficeFolderSelectionScreen)
			{
				m_p_cOfficeFolderSelectionScreen.activateSelf();
			}
			else if (null != m_p_cOfficeConfirmExecutionScreen)
			{
				m_p_cOfficeConfirmExecutionScreen.activateSelf();
			}
			else
			{
				base.activateSelf();
			}
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXOfficeSaveDestSpecForm));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnNext = new VELRINIXImageButton();
			this.lblTitle = new VELRINIXLabel();
			this.btnSaveDestBatchSpec = new VELRINIXImageButton();
			this.btnBack = new VELRINIXImageButton();
			this.lblMessage1 = new VELRINIXLabel();
			this.pnlOfficeFileList = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(64, 20);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(550, 370);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 51;
			this.pictureBox1.TabStop = false;
			// 
			// btnNext
			// 
			this.btnNext.AutoSize = true;
			this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnNext.BackColor = System.Drawing.Color.Transparent;
			this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnNext.FlatAppearance.BorderSize = 0;
			this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
			this.btnNext.ImageHover = null;
			this.btnNext.ImageInvalid = null;
			this.btnNext.ImageNormal = null;
			this.btnNext.Location = new System.Drawing.Point(476, 393);
			this.btnNext.Margin = new System.Windows.Forms.Padding(0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(138, 43);
			this.btnNext.TabIndex = 66;
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(90, 40);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.ReadOnly = true;
			this.lblTitle.Size = new System.Drawing.Size(280, 12);
			this.lblTitle.TabIndex = 67;
			this.lblTitle.TabStop = false;
			this.lblTitle.Text = "MS Office Onlineファイル 保存先指定";
			// 
			// btnSaveDestBatchSpec
			// 
			this.btnSaveDestBatchSpec.AutoSize = true;
			this.btnSaveDestBatchSpec.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnSaveDestBatchSpec.BackColor = System.Drawing.Color.White;
			this.btnSaveDestBatchSpec.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSaveDestBatchSpec.FlatAppearance.BorderSize = 0;
			this.btnSaveDestBatchSpec.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
			this.btnSaveDestBatchSpec.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
			this.btnSaveDestBatchSpec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSaveDestBatchSpec.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveDestBatchSpec.Image")));
			this.btnSaveDestBatchSpec.ImageHover = null;
			this.btnSaveDestBatchSpec.ImageInvalid = null;
			this.btnSaveDestBatchSpec.ImageNormal = null;
			this.btnSaveDestBatchSpec.Location = new System.Drawing.Point(448, 120);
			this.btnSaveDestBatchSpec.Margin = new System.Windows.Forms.Padding(0);
			this.btnSaveDestBatchSpec.Name = "btnSaveDestBatchSpec";
			this.btnSaveDestBatchSpec.Size = new System.Drawing.Size(142, 32);
			this.btnSaveDestBatchSpec.TabIndex = 69;
			this.btnSaveDestBatchSpec.UseVisualStyleBackColor = false;
			this.btnSaveDestBatchSpec.Click += new System.EventHandler(this.btnSaveDestBatchSpec_Click);
			// 
			// btnBack
			// 
			this.btnBack.AutoSize = true;
			this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageHover = null;
			this.btnBack.ImageInvalid = null;
			this.btnBack.ImageNormal = null;
			this.btnBack.Location = new System.Drawing.Point(64, 393);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(138, 43);
			this.btnBack.TabIndex = 70;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// lblMessage1
			// 
			this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblMessage1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lblMessage1.Location = new System.Drawing.Point(90, 69);
			this.lblMessage1.Multiline = true;
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.ReadOnly = true;
			this.lblMessage1.Size = new System.Drawing.Size(503, 31);
			this.lblMessage1.TabIndex = 78;
			this.lblMessage1.TabStop = false;
			this.lblMessage1.Text = "保存先を一括で指定したい場合は、「保存先を一括で指定」を選択してください。\r\nファイルごとに保存先を指定する場合は、それぞれのファイルの「保存先指定」を選択してください。";
			// 
			// pnlOfficeFileList
			// 
			this.pnlOfficeFileList.AutoScroll = true;
			this.pnlOfficeFileList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.pnlOfficeFileList.Location = new System.Drawing.Point(90, 155);
			this.pnlOfficeFileList.Name = "pnlOfficeFileList";
			this.pnlOfficeFileList.Size = new System.Drawing.Size(500, 203);
			this.pnlOfficeFileList.TabIndex = 79;
			// 
			// VELRINIXOfficeSaveDestSpecForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(678, 450);
			this.Controls.Add(this.pnlOfficeFileList);
			this.Controls.Add(this.lblMessage1);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnSaveDestBatchSpec);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "VELRINIXOfficeSaveDestSpecForm";
			this.ShowIcon = true;
			this.Text = "自動バックアップ　専用ツール";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXOfficeSaveDestSpecForm_FormClosed);
			this.Load += new System.EventHandler(this.VELRINIXOfficeSaveDestSpecForm_Load);
			this.Shown += new System.EventHandler(this.VELRINIXOfficeSaveDestSpecForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 閉じられた時
		/// </summary>
		private void VELRINIXOfficeSaveDestSpecForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// 表示された時
		/// </summary>
		private void VELRINIXOfficeSaveDestSpecForm_Shown(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 保存先を一括で指定ボタン　クリック時
		/// </summary>
		private void btnSaveDestBatchSpec_Click(object sender, System.EventArgs e)
		{
			// A null unique id asks the folder-selection form to apply one destination to every
			// file.
			openOfficeFolderSelectionScreen(null);

			// 自画面を隠す
			this.hideSelf();
		}

		/// <summary>
		/// 保存先指定ボタン　クリック時
		/// </summary>
		private void btnEachSaveDestSpec_Click(object sender, System.EventArgs e)
		{
			// ボタンのパラメータの一意IDを取得
			string sUniqueId = (string)((VELRINIXImageButton)sender).getParam1();

			// The per-file button carries its file's unique id in param1, and this handler casts
			// it to string, so a non-string param would throw InvalidCastException.
			openOfficeFolderSelectionScreen(sUniqueId);

			// 自画面を隠す
			this.hideSelf();
		}

		/// <summary>
		/// 戻るボタン　クリック時
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// Passing false closes this step without signalling that a parent should close as
			// well.
			closeSelf(false);
		}

		/// <summary>
		/// 次へボタン　クリック時
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// The confirmation form receives the file list and lock flag at creation, then this
			// form hides behind it.
			openOfficeConfirmExecutionScreen();

			// 自画面を隠す
			this.hideSelf();
		}

		/// <summary>
		/// Office保存先フォルダ選択画面を開く
		/// </summary>
		unsafe private void openOfficeFolderSelectionScreen(string p_sUniqueId)
		{
			// ひとつしか開かないのでnullでチェック
			if (null == m_p_cOfficeFolderSelectionScreen)
			{
				// === フォーム生成
				m_p_cOfficeFolderSelectionScreen = new VELRINIXOfficeFolderSelectionForm();
				// Subscribed so that a close initiated by the child itself can return control
				// here.
				m_p_cOfficeFolderSelectionScreen.FormClosed += closedOfficeFolderSelectionScreen;

				// === 位置指定
				// 指定位置が0、0であれば親フォームの中央位置を自画面の中央位置に算出する
				if ((0 == m_pointLocation.X) && (0 == m_pointLocation.Y))
				{
					// Centers the child over this form; e.g. this form at (100,50) sized 700x490
					// with a 400x300 child gives (100+150, 50+95) = (250,145).
					Point    point = new Point(this.Location.X + (this.Size.Width - this.m_p_cOfficeFolderSelectionScreen.Size.Width) / 2, this.Location.Y + (this.Size.Height - this.m_p_cOfficeFolderSelectionScreen.Size.Height) / 2);
					m_p_cOfficeFolderSelectionScreen.setLocation(point);
				}
				else
				{
					// A non-zero stored location, which the confirmation form's close handler
					// records, reopens the child where the user last left a window.
					m_p_cOfficeFolderSelectionScreen.setLocation(m_pointLocation);
				}

				// === 引き渡し
				// 共通設定
				m_p_cOfficeFolderSelectionScreen.setLoginData(m_p_cLoginData);
				m_p_cOfficeFolderSelectionScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cOfficeFolderSelectionScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cOfficeFolderSelectionScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cOfficeFolderSelectionScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cOfficeFolderSelectionScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cOfficeFolderSelectionScreen.setActiveTime(m_p_cActiveTime);
				m_p_cOfficeFolderSelectionScreen.setClientData(m_p_cClientData);
				// 制御系
				m_p_cOfficeFolderSelectionScreen.setForceLogout(m_p_bForceLogout);
				m_p_cOfficeFolderSelectionScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cOfficeFolderSelectionScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cOfficeFolderSelectionScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				// 表示系
				m_p_cOfficeFolderSelectionScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cOfficeFolderSelectionScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cOfficeFolderSelectionScreen.setTmrBackup(tmrBackup);
				// フォルダ情報
				m_p_cOfficeFolderSelectionScreen.setMyfolderData(m_p_cMyfolderData);
				m_p_cOfficeFolderSelectionScreen.setGroupfolderData(m_p_cGroupfolderData);
				m_p_cOfficeFolderSelectionScreen.setAutobackupfolderData(m_p_cAutobackupfolderData);
				m_p_cOfficeFolderSelectionScreen.setManualbackupfolderData(m_p_cManualbackupfolderData);
				m_p_cOfficeFolderSelectionScreen.setAutobackupfolderList(m_p_cAutobackupfolderList);
				m_p_cOfficeFolderSelectionScreen.setManualbackupfolderList(m_p_cManualbackupfolderList);
				// 一意ID
				m_p_cOfficeFolderSelectionScreen.setUniqueId(p_sUniqueId);

				m_p_cOfficeFolderSelectionScreen.showSelf();
			}
			else
			{
				// 前面に表示する
				m_p_cOfficeFolderSelectionScreen.activateSelf();
			}

			return ;
		}

		/// <summary>
		/// Office保存先フォルダ選択画面を閉じる
		/// </summary>
		unsafe private int closeOfficeFolderSelectionScreen()
		{
			if (null != m_p_cOfficeFolderSelectionScreen)
			{
				// Unsubscribes first so the closed handler does not run for this programmatic
				// close, then closes and disposes it.
				m_p_cOfficeFolderSelectionScreen.FormClosed -= closedOfficeFolderSelectionScreen;
				m_p_cOfficeFolderSelectionScreen.closeSelf();

				m_p_cOfficeFolderSelectionScreen.Dispose();
				m_p_cOfficeFolderSelectionScreen = null;
			}

			// Always returns 0; there is no failure path.
			return 0;
		}

		/// <summary>
		/// 保存先実行確認画面を開く
		/// </summary>
		unsafe private void openOfficeConfirmExecutionScreen()
		{
			// ひとつしか開かないのでnullでチェック
			if (null == m_p_cOfficeConfirmExecutionScreen)
			{
				// === フォーム生成
				m_p_cOfficeConfirmExecutionScreen = new VELRINIXOfficeConfirmExecutionForm();
				m_p_cOfficeConfirmExecutionScreen.FormClosed += closedOfficeConfirmExecutionScreen;

				// === 位置指定
				// 指定位置が0、0であれば親フォームの中央位置を自画面の中央位置に算出する
				if ((0 == m_pointLocation.X) && (0 == m_pointLocation.Y))
				{
					Point    point = new Point(this.Location.X + (this.Size.Width - this.m_p_cOfficeConfirmExecutionScreen.Size.Width) / 2, this.Location.Y + (this.Size.Height - this.m_p_cOfficeConfirmExecutionScreen.Size.Height) / 2);
					m_p_cOfficeConfirmExecutionScreen.setLocation(point);
				}
				else
				{
					m_p_cOfficeConfirmExecutionScreen.setLocation(m_pointLocation);
				}

				// === 引き渡し
				// 共通設定
				m_p_cOfficeConfirmExecutionScreen.setLoginData(m_p_cLoginData);
				m_p_cOfficeConfirmExecutionScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cOfficeConfirmExecutionScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cOfficeConfirmExecutionScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cOfficeConfirmExecutionScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cOfficeConfirmExecutionScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cOfficeConfirmExecutionScreen.setActiveTime(m_p_cActiveTime);
				m_p_cOfficeConfirmExecutionScreen.setClientData(m_p_cClientData);
				// 制御系
				m_p_cOfficeConfirmExecutionScreen.setForceLogout(m_p_bForceLogout);
				m_p_cOfficeConfirmExecutionScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cOfficeConfirmExecutionScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cOfficeConfirmExecutionScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				// 表示系
				m_p_cOfficeConfirmExecutionScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cOfficeConfirmExecutionScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cOfficeConfirmExecutionScreen.setTmrBackup(tmrBackup);

				// Pointer and flag are passed once at creation, so later calls to the setters on
				// this form do not reach an already open confirmation form.
				m_p_cOfficeConfirmExecutionScreen.setFileList(m_p_cFileList);
				m_p_cOfficeConfirmExecutionScreen.setLockFileExists(m_bLockFileExists);

				m_p_cOfficeConfirmExecutionScreen.showSelf();
			}
			else
			{
				// 前面に表示する
				m_p_cOfficeConfirmExecutionScreen.activateSelf();
			}

			return ;
		}

		/// <summary>
		/// 保存先実行確認画面を閉じる
		/// </summary>
		unsafe private int closeOfficeConfirmExecutionScreen()
		{
			if (null != m_p_cOfficeConfirmExecutionScreen)
			{
				m_p_cOfficeConfirmExecutionScreen.FormClosed -= closedOfficeConfirmExecutionScreen;
				m_p_cOfficeConfirmExecutionScreen.closeSelf();

				m_p_cOfficeConfirmExecutionScreen.Dispose();
				m_p_cOfficeConfirmExecutionScreen = null;
			}

			return 0;
		}

		/// <summary>
		/// 保存先実行確認画面が閉じられたとき
		/// </summary>
		unsafe private void closedOfficeConfirmExecutionScreen(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			// 自画面が未破棄
			if (!this.IsDisposed)
			{
				// Skips everything if this form is already disposed, because a child can close
				// during or after parent teardown.
				Point p_point = m_p_cOfficeConfirmExecutionScreen.getLocation();
				m_pointLocation = p_point;

				// 親画面を閉じられたらそのまま閉じる
				if (m_p_cOfficeConfirmExecutionScreen.getParentClose())
				{
					// A non-zero form id is forwarded so the closing chain can tell which screen
					// to open next; zero means none was requested.
					if (0 != m_p_cOfficeConfirmExecutionScreen.getOpenFormId())
					{
						closeSelf(true, m_p_cOfficeConfirmExecutionScreen.getOpenFormId());
					}
					else
					{
						closeSelf(true);
					}
				}
				else
				{
					// 自画面に戻る
					this.showSelf();
				}

				// === 保存先確認画面を閉じる
				if (null != m_p_cOfficeConfirmExecutionScreen)
				{
					// Disposed only after its location, close flag and form id have been read
					// above.
					m_p_cOfficeConfirmExecutionScreen.Dispose();
					m_p_cOfficeConfirmExecutionScreen = null;
				}
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool A_0)
		{
			// True means explicit disposal: child forms and components are released first, and the
			// finally block makes sure base.Dispose(true) still runs if releaseResources throws.
			if (A_0)
			{
				try
				{
					releaseResources();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				// The false path releases nothing of this class and defers entirely to the base.
				base.Dispose( false );
			}
		}
	}
}
