/*
 * Shows an Office file save or delete confirmation screen, runs the update on a background worker,
 * and then passes control to a completion screen. Pressing execute shows the processing screen and
 * starts bwUpdateOfficeFile. That worker's progress reports with code -1 hand a token to an Office
 * object on the UI thread. When it finishes, the handler either reports the error code and may
 * close the form, or opens the completion screen and hides this one. The completion screen gets
 * this form's shared setting pointers. When it closes, it either closes this form or shows it
 * again. The native update list is owned and freed here, while the file list pointer is only held.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using SHDocVw;

namespace VELRINIX
{
	/// <summary>
	/// VELRINIXOfficeConfirmExecutionForm の概要の説明です。
	/// </summary>
	public partial class VELRINIXOfficeConfirmExecutionForm : VELRINIX.VELRINIXExForm
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.PictureBox pictureBox1;
		private VELRINIX.VELRINIXImageButton btnBack;
		private VELRINIXImageButton btnExecute;
		private VELRINIX.VELRINIXLabel lblTitle;
		private VELRINIX.VELRINIXLabel lblMessage1;
		private System.Windows.Forms.Panel pnlOfficeFileList;
		/// <summary>
		/// Set by setFileList. dispose only clears this pointer and never frees it, so the caller
		/// keeps ownership of the list.
		/// </summary>
		private unsafe FileList *m_p_cFileList;
		private System.ComponentModel.BackgroundWorker bwGetOfficeFileList;
		private System.ComponentModel.BackgroundWorker bwUpdateOfficeFile;
		/// <summary>
		/// Set by setLockFileExists. After a successful update it is passed to the completion
		/// screen as its bDispError flag.
		/// </summary>
		private bool m_bLockFileExists;
		private System.Windows.Forms.PictureBox pictureBox2;
		private VELRINIX.VELRINIXLabel velrinixLabel1;
		private VELRINIX.VELRINIXLabel velrinixLabel2;
		private VELRINIX.VELRINIXLabel velrinixLabel3;
		private VELRINIX.VELRINIXLabel velrinixLabel4;
		private VELRINIX.VELRINIXLabel velrinixLabel5;
		private VELRINIX.VELRINIXLabel velrinixLabel6;
		private System.Windows.Forms.PictureBox pictureBox3;
		/// <summary>
		/// Owned by this form: when it is non-null, dispose runs destructOfficeUpdateList on it and
		/// then deletes it.
		/// </summary>
		private unsafe OfficeUpdateList* m_p_cOfficeUpdateList;

		/// <summary>
		/// Created lazily by openOfficeCompleteScreen. It is non-null while that screen is open,
		/// and activateSelf forwards to it then.
		/// </summary>
		private VELRINIX.VELRINIXOfficeCompleteForm m_p_cOfficeCompleteScreen;

		public unsafe VELRINIXOfficeConfirmExecutionForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			try
			{
				// The controls must exist before the button images below are assigned to them.
				InitializeComponent();

				// m_p_cFileListの初期化
				this.m_p_cFileList = default(global::FileList *);

				// Every pointer and the screen start null, so the null checks in dispose and
				// elsewhere skip anything not yet set.
				this.m_bLockFileExists = false;

				this.m_p_cOfficeUpdateList = default(global::OfficeUpdateList *);

				this.m_p_cOfficeCompleteScreen = null;

				// フォーム番号の設定
				this.m_iFormGroup = 4;
				
				//戻るボタンの画像読み込み
				btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
				// The images are embedded manifest resources looked up by exact name. A wrong name
				// gives a null stream, the Bitmap constructor throws, and the catch below runs.
				btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));

				//実行ボタンの画像読み込み
				btnExecute.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecute.png"));
				btnExecute.ImageHover= new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnExecuteOver.png"));
			}
			catch
			{
				// On any failure the base form is disposed before the exception is rethrown, so a
				// half-built form does not hold on to its controls.
				base.Dispose(true);
				throw;
			}
		}
		
		/// <summary>
		/// Each step checks for null first. The pointer fields and the screen are cleared
		/// afterwards, so a repeated call skips them.
		/// </summary>
		unsafe private void dispose()
		{
			this.m_p_cFileList = default(global::FileList *);
			bool flag = (null != this.m_p_cOfficeUpdateList);
			checked
			{
				if (flag)
				{
					OfficeUpdateList *p_cOfficeUpdateList;
					p_cOfficeUpdateList = this.m_p_cOfficeUpdateList;
					// The list is destructed before its memory is deleted, so its contents are
					// released first.
					Module1.destructOfficeUpdateList(p_cOfficeUpdateList);
					Module1.delete((void *)p_cOfficeUpdateList);
					this.m_p_cOfficeUpdateList = default(global::OfficeUpdateList *);
				}
				VELRINIXOfficeCompleteForm p_cOfficeCompleteScreen;
				p_cOfficeCompleteScreen = this.m_p_cOfficeCompleteScreen;
				bool flag2 = null != p_cOfficeCompleteScreen;
				if (flag2)
				{
					p_cOfficeCompleteScreen.Dispose();
					this.m_p_cOfficeCompleteScreen = null;
				}
				IContainer components;
				components = this.components;
				bool flag3 = components != null;
				if (flag3)
				{
					components.Dispose();
				}
			}
		}

		/// <summary>
		/// With disposing true, the form's own cleanup runs first, and the finally still disposes
		/// the base form if that cleanup throws. The finalizer path goes straight to the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.dispose();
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
		
		unsafe public void setFileList(FileList *p_cFileList)
		{
			this.m_p_cFileList = p_cFileList;
		}

		public void setLockFileExists(bool bLockFileExists)
		{
			this.m_bLockFileExists = bLockFileExists;
		}

		/// <summary>
		/// While the completion screen exists, it is brought forward instead of this form.
		/// </summary>
		unsafe public void activateSelf()
		{
			VELRINIXOfficeCompleteForm p_cOfficeCompleteScreen;
			p_cOfficeCompleteScreen = this.m_p_cOfficeCompleteScreen;
			bool flag = null != p_cOfficeCompleteScreen;
			checked
			{
				if (flag)
				{
					p_cOfficeCompleteScreen.activateSelf();
				}
				else
				{
					base.activateSelf();
				}
			}
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXOfficeConfirmExecutionForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnBack = new VELRINIX.VELRINIXImageButton();
            this.btnExecute = new VELRINIX.VELRINIXImageButton();
            this.lblTitle = new VELRINIX.VELRINIXLabel();
            this.lblMessage1 = new VELRINIX.VELRINIXLabel();
            this.pnlOfficeFileList = new System.Windows.Forms.Panel();
            this.bwGetOfficeFileList = new System.ComponentModel.BackgroundWorker();
            this.bwUpdateOfficeFile = new System.ComponentModel.BackgroundWorker();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.velrinixLabel1 = new VELRINIX.VELRINIXLabel();
            this.velrinixLabel2 = new VELRINIX.VELRINIXLabel();
            this.velrinixLabel3 = new VELRINIX.VELRINIXLabel();
            this.velrinixLabel4 = new VELRINIX.VELRINIXLabel();
            this.velrinixLabel5 = new VELRINIX.VELRINIXLabel();
            this.velrinixLabel6 = new VELRINIX.VELRINIXLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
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
            this.pictureBox1.TabIndex = 53;
            this.pictureBox1.TabStop = false;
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
            this.btnBack.TabIndex = 73;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.AutoSize = true;
            this.btnExecute.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnExecute.BackColor = System.Drawing.Color.Transparent;
            this.btnExecute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExecute.FlatAppearance.BorderSize = 0;
            this.btnExecute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExecute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExecute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
            this.btnExecute.ImageHover = null;
            this.btnExecute.ImageInvalid = null;
            this.btnExecute.ImageNormal = null;
            this.btnExecute.Location = new System.Drawing.Point(476, 393);
            this.btnExecute.Margin = new System.Windows.Forms.Padding(0);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(138, 43);
            this.btnExecute.TabIndex = 72;
            this.btnExecute.UseVisualStyleBackColor = false;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(91, 43);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(300, 12);
            this.lblTitle.TabIndex = 74;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "MS Office Onlineファイル 保存・削除確認";
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(91, 66);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(300, 12);
            this.lblMessage1.TabIndex = 75;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "以下のファイルを保存または削除します。";
            // 
            // pnlOfficeFileList
            // 
            this.pnlOfficeFileList.AutoScroll = true;
            this.pnlOfficeFileList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlOfficeFileList.Location = new System.Drawing.Point(91, 200);
            this.pnlOfficeFileList.Name = "pnlOfficeFileList";
            this.pnlOfficeFileList.Size = new System.Drawing.Size(500, 170);
            this.pnlOfficeFileList.TabIndex = 78;
            // 
            // bwGetOfficeFileList
            // 
            this.bwGetOfficeFileList.WorkerReportsProgress = true;
            this.bwGetOfficeFileList.WorkerSupportsCancellation = true;
            this.bwGetOfficeFileList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGetOfficeFileList_DoWork);
            this.bwGetOfficeFileList.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwGetOfficeFileList_ProgressChanged);
            this.bwGetOfficeFileList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetOfficeFileList_RunWorkerCompleted);
            // 
            // bwUpdateOfficeFile
            // 
            this.bwUpdateOfficeFile.WorkerReportsProgress = true;
            this.bwUpdateOfficeFile.WorkerSupportsCancellation = true;
            this.bwUpdateOfficeFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwUpdateOfficeFile_DoWork);
            this.bwUpdateOfficeFile.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwUpdateOfficeFile_ProgressChanged);
            this.bwUpdateOfficeFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwUpdateOfficeFile_RunWorkerCompleted);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(304, 103);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 18);
            this.pictureBox2.TabIndex = 79;
            this.pictureBox2.TabStop = false;
            // 
            // velrinixLabel1
            // 
            this.velrinixLabel1.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel1.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel1.Location = new System.Drawing.Point(91, 89);
            this.velrinixLabel1.Name = "velrinixLabel1";
            this.velrinixLabel1.ReadOnly = true;
            this.velrinixLabel1.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel1.TabIndex = 80;
            this.velrinixLabel1.TabStop = false;
            this.velrinixLabel1.Text = "処理を実行してよろしいでしょうか？";
            // 
            // velrinixLabel2
            // 
            this.velrinixLabel2.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel2.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel2.Location = new System.Drawing.Point(91, 107);
            this.velrinixLabel2.Name = "velrinixLabel2";
            this.velrinixLabel2.ReadOnly = true;
            this.velrinixLabel2.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel2.TabIndex = 81;
            this.velrinixLabel2.TabStop = false;
            this.velrinixLabel2.Text = "・保存先に同名のファイルが存在する場合は　　　　マークが表示され、別名で保存します。";
            // 
            // velrinixLabel3
            // 
            this.velrinixLabel3.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel3.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel3.Location = new System.Drawing.Point(91, 125);
            this.velrinixLabel3.Name = "velrinixLabel3";
            this.velrinixLabel3.ReadOnly = true;
            this.velrinixLabel3.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel3.TabIndex = 82;
            this.velrinixLabel3.TabStop = false;
            this.velrinixLabel3.Text = "　※ファイル名は、例のような連番となります（例.ファイル名-1.拡張子）";
            // 
            // velrinixLabel4
            // 
            this.velrinixLabel4.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel4.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel4.Location = new System.Drawing.Point(91, 161);
            this.velrinixLabel4.Name = "velrinixLabel4";
            this.velrinixLabel4.ReadOnly = true;
            this.velrinixLabel4.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel4.TabIndex = 83;
            this.velrinixLabel4.TabStop = false;
            this.velrinixLabel4.Text = "・削除された場合、編集した内容がフレッツ・あずけ～る上に反映されませんので、ご注意ください。";
            // 
            // velrinixLabel5
            // 
            this.velrinixLabel5.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel5.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel5.Location = new System.Drawing.Point(91, 179);
            this.velrinixLabel5.Name = "velrinixLabel5";
            this.velrinixLabel5.ReadOnly = true;
            this.velrinixLabel5.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel5.TabIndex = 84;
            this.velrinixLabel5.TabStop = false;
            this.velrinixLabel5.Text = "・削除されたファイルは元に戻せませんのでご注意ください。";
            // 
            // velrinixLabel6
            // 
            this.velrinixLabel6.BackColor = System.Drawing.Color.Transparent;
            this.velrinixLabel6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.velrinixLabel6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.velrinixLabel6.ForeColor = System.Drawing.Color.Red;
            this.velrinixLabel6.Location = new System.Drawing.Point(91, 143);
            this.velrinixLabel6.Name = "velrinixLabel6";
            this.velrinixLabel6.ReadOnly = true;
            this.velrinixLabel6.Size = new System.Drawing.Size(500, 12);
            this.velrinixLabel6.TabIndex = 85;
            this.velrinixLabel6.TabStop = false;
            this.velrinixLabel6.Text = "　なお編集中だったファイルは　　　　マークが表示され、上書き保存します。";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(233, 139);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(18, 18);
            this.pictureBox3.TabIndex = 86;
            this.pictureBox3.TabStop = false;
            // 
            // VELRINIXOfficeConfirmExecutionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 450);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.velrinixLabel6);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.velrinixLabel5);
            this.Controls.Add(this.velrinixLabel4);
            this.Controls.Add(this.velrinixLabel3);
            this.Controls.Add(this.velrinixLabel2);
            this.Controls.Add(this.velrinixLabel1);
            this.Controls.Add(this.pnlOfficeFileList);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXOfficeConfirmExecutionForm";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXOfficeConfirmExecutionForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXOfficeConfirmExecutionForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXOfficeConfirmExecutionForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Closing the form requests cancellation of any worker that is still busy. CancelAsync
		/// only sets a flag that DoWork has to check, so a running task may still finish and raise
		/// RunWorkerCompleted.
		/// </summary>
		private void  VELRINIXOfficeConfirmExecutionForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if(null != this.bwGetOfficeFileList && bwGetOfficeFileList.IsBusy)
			{
				bwGetOfficeFileList.CancelAsync();
			}
			if(null != this.bwUpdateOfficeFile && bwUpdateOfficeFile.IsBusy)
			{
				bwUpdateOfficeFile.CancelAsync();
			}
		}

		/// <summary>
		/// If the file list is still loading when the form first appears, the processing screen
		/// covers it until that worker completes.
		/// </summary>
		private void VELRINIXOfficeConfirmExecutionForm_Shown(object sender, System.EventArgs e)
		{
			if( bwGetOfficeFileList.IsBusy )
			{
				dispProcessingScreen("処理中", true);
			}
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			this.closeSelf(false);
		}

		private void btnExecute_Click(object sender, System.EventArgs e)
		{
			// bwUpdateOfficeFile_RunWorkerCompleted hides this processing screen again.
			this.dispProcessingScreen("処理中", true);
			
			asyncUpdateOfficeFile();
		}

		/// <summary>
		/// On the first call, creates the completion screen and shares this form's settings,
		/// histories, management objects and backup timer with it. Later calls only activate the
		/// existing screen. Returns 0 in every case.
		/// </summary>
		unsafe private int openOfficeCompleteScreen(bool bDispError)
		{
			int result;
			bool flag = null == this.m_p_cOfficeCompleteScreen;
			checked
			{
				if (flag)
				{
					this.m_p_cOfficeCompleteScreen = new VELRINIXOfficeCompleteForm();
					this.m_p_cOfficeCompleteScreen.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.closedOfficeCompleteScreen);
					// A saved location of (0,0) counts as none, so the screen is centred over this
					// form. For example, this form at (100,100) with Size 678x450 and a 600x400
					// screen gives (139,125).
					bool flag2 = 0 == this.m_pointLocation.X && 0 == this.m_pointLocation.Y;
					if (flag2)
					{
						this.m_p_cOfficeCompleteScreen.setLocation(new System.Drawing.Point(this.Location.X + (this.Size.Width - this.m_p_cOfficeCompleteScreen.Size.Width) / 2, this.Location.Y + (this.Size.Height - this.m_p_cOfficeCompleteScreen.Size.Height) / 2));
					}
					else
					{
						this.m_p_cOfficeCompleteScreen.setLocation(this.m_pointLocation);
					}
					this.m_p_cOfficeCompleteScreen.setLoginData(this.m_p_cLoginData);
					this.m_p_cOfficeCompleteScreen.setLoginSettings(this.m_p_cLoginSettings);
					this.m_p_cOfficeCompleteScreen.setBackupSettings(this.m_p_cBackupSettings);
					this.m_p_cOfficeCompleteScreen.setWidgetSettings(this.m_p_cWidgetSettings);
					this.m_p_cOfficeCompleteScreen.setNoticeSettings(this.m_p_cNoticeSettings);
					this.m_p_cOfficeCompleteScreen.setConnectSettings(this.m_p_cConnectSettings);
					this.m_p_cOfficeCompleteScreen.setActiveTime(this.m_p_cActiveTime);
					this.m_p_cOfficeCompleteScreen.setClientData(this.m_p_cClientData);
					this.m_p_cOfficeCompleteScreen.setForceLogout(this.m_p_bForceLogout);
					this.m_p_cOfficeCompleteScreen.setBackupHistoryList(this.m_p_cBackupHistoryList);
					this.m_p_cOfficeCompleteScreen.setRestoreHistoryList(this.m_p_cRestoreHistoryList);
					this.m_p_cOfficeCompleteScreen.setDeleteHistoryList(this.m_p_cDeleteHistoryList);
					this.m_p_cOfficeCompleteScreen.setBackupManagement(this.m_p_cBackupManagement);
					this.m_p_cOfficeCompleteScreen.setRestoreManagement(this.m_p_cRestoreManagement);
					this.m_p_cOfficeCompleteScreen.setTmrBackup(this.tmrBackup);
					this.m_p_cOfficeCompleteScreen.setDispError(bDispError);
					this.m_p_cOfficeCompleteScreen.showSelf();
				}
				else
				{
					VELRINIXOfficeCompleteForm p_cOfficeCompleteScreen;
					p_cOfficeCompleteScreen = this.m_p_cOfficeCompleteScreen;
					p_cOfficeCompleteScreen.activateSelf();
				}
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// closedOfficeCompleteScreen is detached before the screen is closed, so closing it from
		/// here does not also close or reshow this form. The screen is then disposed and cleared.
		/// Returns 0.
		/// </summary>
		unsafe private int closeOfficeCompleteScreen()
		{
			bool flag = null != this.m_p_cOfficeCompleteScreen;
			checked
			{
				if (flag)
				{
					this.m_p_cOfficeCompleteScreen.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.closedOfficeCompleteScreen);
					this.m_p_cOfficeCompleteScreen.closeSelf();
					VELRINIXOfficeCompleteForm p_cOfficeCompleteScreen;
					p_cOfficeCompleteScreen = this.m_p_cOfficeCompleteScreen;
					bool flag2 = null != p_cOfficeCompleteScreen;
					if (flag2)
					{
						p_cOfficeCompleteScreen.Dispose();
						this.m_p_cOfficeCompleteScreen = null;
					}
				}
				return 0;
			}
		}

		
		/// <summary>
		/// Runs when the completion screen closes. It keeps that screen's position, then either
		/// closes this form as well or shows it again, and finally disposes the screen and clears
		/// the field.
		/// </summary>
		private void closedOfficeCompleteScreen(object sender, FormClosedEventArgs e)
		{
			if (!this.IsDisposed)
			{
				// The saved position makes the next openOfficeCompleteScreen place the screen here
				// instead of centring it.
				System.Drawing.Point point = this.m_p_cOfficeCompleteScreen.getLocation();
				this.m_pointLocation = point;
				VELRINIXOfficeCompleteForm p_cOfficeCompleteScreen;
				p_cOfficeCompleteScreen = this.m_p_cOfficeCompleteScreen;
				checked
				{
					if (p_cOfficeCompleteScreen.getParentClose())
					{
						p_cOfficeCompleteScreen = this.m_p_cOfficeCompleteScreen;
                        // A non-zero form id from the screen is passed on to closeSelf, and zero
                        // uses the plain closeSelf(true).
                        if (0 != p_cOfficeCompleteScreen.getOpenFormId())
						{
							p_cOfficeCompleteScreen = this.m_p_cOfficeCompleteScreen;
							this.closeSelf(true, p_cOfficeCompleteScreen.getOpenFormId());
						}
						else
						{
							this.closeSelf(true);
						}
					}
					else
					{
						this.showSelf();
					}
					p_cOfficeCompleteScreen = this.m_p_cOfficeCompleteScreen;
					bool flag = null != p_cOfficeCompleteScreen;
					if (flag)
					{
						p_cOfficeCompleteScreen.Dispose();
						this.m_p_cOfficeCompleteScreen = null;
					}
				}
			}
		}

		/// <summary>
		/// Nothing is started while a run is in progress, because RunWorkerAsync throws
		/// InvalidOperationException on a busy worker.
		/// </summary>
		private void asyncGetOfficeFileList()
		{
			if (!this.bwGetOfficeFileList.IsBusy)
			{
				bwGetOfficeFileList.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Only an error result is handled here. The processing screen is hidden whether or not the
		/// worker failed.
		/// </summary>
		unsafe private void bwGetOfficeFileList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!this.IsDisposed)
			{
				if (null != e.Error)
				{
					// The worker reports failures as an exception whose Message is the numeric
					// error code; a message that is not a number gives the exception's HResult.
					int num2 = VELRINIXCommon.getErrorCode(e.Error);
					// The force-logout flag is read as one byte through a native pointer, where 1
					// means set. Error 9006 is displayed only while that flag is not set.
					bool bForceLogout = 1 == *(byte*)(this.m_p_bForceLogout);
					if (9006 != num2 || !bForceLogout)
					{
						VELRINIXCommon.displayError(num2);
					}
					// These three codes close with (true, 5), and any other error closes with
					// false.
					if (9006 == num2 || 1132 == num2 || 1133 == num2)
					{
						closeSelf(true, 5);
					}
					else
					{
						closeSelf(false);
					}
				}
				hideProcessingScreen();
			}
		}
        

		private void asyncUpdateOfficeFile()
		{
			if (!this.bwUpdateOfficeFile.IsBusy)
			{
				bwUpdateOfficeFile.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Progress code -1 carries an Office object and a string token, and getOfficeContexttoken
		/// is called here on the UI thread rather than inside DoWork. Other progress codes are
		/// ignored.
		/// </summary>
		unsafe private void bwUpdateOfficeFile_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (!this.IsDisposed)
			{
				object[] array = (object[])e.UserState;
				checked
				{
					if (-1 == (int)array[0])
					{
						VELRINIXOffice velriNixOffice = (VELRINIXOffice)array[1];
						string strOfficeContexttoken = (string)array[2];
						velriNixOffice.getOfficeContexttoken(strOfficeContexttoken);
					}
				}
			}
		}

		/// <summary>
		/// Errors are displayed under the same rules as for the list worker, but an error other
		/// than 9006, 1132 or 1133 leaves this form open. A run with no error sets num2 to 0.
		/// </summary>
		unsafe private void bwUpdateOfficeFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!this.IsDisposed)
			{
				int num2;
				if (null != e.Error)
				{
					num2 = VELRINIXCommon.getErrorCode(e.Error);
					bool bForceLogout = 1 == *(byte*)(this.m_p_bForceLogout);
					if (9006 != num2 || !bForceLogout)
					{
						VELRINIXCommon.displayError(num2);
					}
					if (9006 == num2 || 1132 == num2 || 1133 == num2)
					{
						closeSelf(true, 5);
					}
				}
				else
				{
					num2 = 0;
				}
				hideProcessingScreen();

				// Only a run that ended with no error opens the completion screen, with
				// m_bLockFileExists as its error flag, and then hides this form.
				if (0 == num2)
				{
					bool flag4;
					if (this.m_bLockFileExists)
					{
						flag4 = true;
					}
					else
					{
						flag4 = false;
					}
					bool bDispError = flag4;
					this.openOfficeCompleteScreen(bDispError);
					this.hideSelf();
				}
			}
		}

	}
}
