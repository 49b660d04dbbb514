/*
 * Shows a folder tree from which the user picks a save destination, and keeps the chosen folder's
 * ID and client path for the caller to read through the getters. The tree has two fixed roots:
 * online storage with My folder and Group folder, and the security area with the manual-backup
 * node. Children are fetched lazily when a node is expanded; each fetch runs on a BackgroundWorker
 * while a 70 ms timer cycles the node's icon through the Running frames. Selecting a node enables
 * the destination button only for folders that pass the virtual, dummy and isAllowedFolder checks.
 * Closing sets flags that stop icon timers and cancel the security-area worker, and Dispose frees
 * the native folder data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	///ｵﾌｨｽ暗号手動ﾊﾞｯｸｱｯﾌﾟﾌｫﾙﾀﾞ選択画面の機能を提供します。
	/// </summary>
	public partial class VELRINIXOfficeFolderSelectionForm : VELRINIXExForm
	{
		/// <summary>
		///ｺﾝﾎﾟｰﾈﾝﾄ ﾃﾞｻﾞｲﾅ変数です。
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Starts disabled, and in this form only trvFolderList_AfterSelect enables it, right after
		/// it has stored a destination ID and path.
		/// </summary>
		private VELRINIXImageButton btnSpecDest;

		/// <summary>
		/// Closes the form through closeSelf(false) without running the destination command.
		/// </summary>
		private VELRINIXImageButton btnBack;

		/// <summary>
		/// Owned by components, and filled by initTreeImageList. Every ImageKey assigned to a node
		/// here, including the Running_1 to Running_6 animation frames, must exist as a key in this
		/// list.
		/// </summary>
		private ImageList imlTreeSmall;

		/// <summary>
		/// Blue title bar docked to the top of the form.
		/// </summary>
		private System.Windows.Forms.Label label1;

        /// <summary>
        /// Uses '/' as its path separator. BeforeExpand drives the lazy loading and AfterSelect
        /// drives the destination choice.
        /// </summary>
        private VELRINIXTreeView trvFolderList;

        /// <summary>
        /// Not created by InitializeComponent, so it stays null until asyncSecurityFolderList runs.
        /// It is the only worker that FormClosed can cancel.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwSecurityFolderList;

        /// <summary>
        /// 手動ﾊﾞｯｸｱｯﾌﾟ（暗号セキュリティ領域）ﾕﾆｰｸID
        /// </summary>
        string m_p_sUniqueId;
        /// <summary>
		///保存先を指定するﾌﾗｸﾞ
		/// </summary>
		bool m_bSaveDestSpecFlg;
		/// <summary>
		///保存先のﾌｧｲﾙID
		/// </summary>
		string m_p_sSaveDestFileId;
      	/// <summary>
		///保存先のﾊﾟｽ
		/// </summary>
		string m_p_sSaveDestFilePath;
        /// <summary>
        ///手動ﾊﾞｯｸｱｯﾌﾟの暗号セキュリティ領域（仮想）を表すﾃﾞｰﾀ
        /// </summary>
        unsafe FileData* m_p_cVirtualManualbackupfolderData;
        /// <summary>
        ///非同期で行われているﾌｫﾙﾀﾞ一覧取得処理のｷｬﾝｾﾙ状態
        /// </summary>
        bool m_bFolderListCancellationPending;
        /// <summary>
        ///終了中ﾌﾗｸﾞ
        /// </summary>
        bool m_bClosing;
        /// <summary>
        /// 読込中フラグ（暗号セキュリティ領域の読込）
        /// </summary>
        private bool LoadFlg;

		/// <summary>
		///ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		public unsafe VELRINIXOfficeFolderSelectionForm()
		{
			// Must run first, because the image assignments below dereference btnBack and
			// btnSpecDest, which it creates.
			InitializeComponent();
			m_p_sUniqueId = null;
			m_bSaveDestSpecFlg = false;
			m_p_sSaveDestFileId = null;
			m_p_sSaveDestFilePath = null;
            m_p_cVirtualManualbackupfolderData = null;
			m_bFolderListCancellationPending = false;
			m_iFormGroup = 4;
            // Replaces the null images that InitializeComponent set. Each name must match a
            // manifest resource, or GetManifestResourceStream returns null and the Bitmap
            // constructor throws.
            btnBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel3.png"));
            btnBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel3Over.png"));
            btnSpecDest.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnFolderSelect.png"));
            btnSpecDest.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnFolderSelectOver.png"));
            btnSpecDest.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnFolderSelectInvalid.png"));
			// Disabled so nothing can be confirmed before a qualifying node is selected.
			btnSpecDest.Enabled = false;
		}

		/// <summary>
		///ｱﾝﾏﾈｰｼﾞ ﾘｿｰｽが破棄される際にｺﾝﾎﾟｰﾈﾝﾄを破棄します。
		/// </summary>
		/// <param name="disposing">ﾏﾈｰｼﾞ ﾘｿｰｽが破棄される場合 true、破棄されない場合は false です。</param>
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// The finally makes base.Dispose run even if freeing the native folder data throws.
			if (disposing)
			{
				try
				{
					releaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path releaseResources is not called, so the native FileData is
				// not freed here.
				base.Dispose(false);
			}
		}

		/// <summary>
		///ﾘｿｰｽの解放
		/// </summary>
		private unsafe void releaseResources()
		{
			// After this the getters return null, because the ID and destination strings are
			// cleared.
			m_p_sUniqueId = null;
			if (null != m_p_sSaveDestFileId)
			{
				m_p_sSaveDestFileId = null;
			}
			if (null != m_p_sSaveDestFilePath)
			{
				m_p_sSaveDestFilePath = null;
			}
  			// The native folder data is released with clear_FileData and then delete, and the field is set to
  			// null so a second Dispose skips it.
  			if (null != m_p_cVirtualManualbackupfolderData)
			{
				FileData* p_cVirtualManualbackupfolderData = m_p_cVirtualManualbackupfolderData;
                Module1.clear_FileData(p_cVirtualManualbackupfolderData);
				Module1.delete(p_cVirtualManualbackupfolderData);
                m_p_cVirtualManualbackupfolderData = null;
			}
			// components owns imlTreeSmall, so this also disposes the icon list and its bitmaps.
			if (null != components)
			{
				components.Dispose();
			}
		}

		/// <summary>
		///手動ﾊﾞｯｸｱｯﾌﾟ（暗号ｾｷｭﾘﾃｨ領域）ﾕﾆｰｸIDを設定
		/// </summary>
		public void setUniqueId(string p_sUniqueId)
		{
			// Stored as given, with no validation; only getUniqueId reads it back.
			m_p_sUniqueId = p_sUniqueId;
		}

		/// <summary>
		///手動ﾊﾞｯｸｱｯﾌﾟ（暗号ｾｷｭﾘﾃｨ領域）ﾕﾆｰｸIDを取得
		/// </summary>
		public string getUniqueId()
		{
			return m_p_sUniqueId;
		}

		/// <returns>
		///保存先指定ﾌﾗｸﾞ
		/// </returns>
		public bool getSaveDestSpecFlg()
		{
			return m_bSaveDestSpecFlg;
		}

		/// <returns>
		///保存先のﾌｧｲﾙID
		/// </returns>
		public string getSaveDestFileId()
		{
			// Set by trvFolderList_AfterSelect. It keeps its last value when a later selection
			// disables the button.
			return m_p_sSaveDestFileId;
		}

		/// <returns>
		///保存先のﾊﾟｽ
		/// </returns>
		public string getSaveDestFilePath()
		{
			// Holds element 0 of convertFilePathToClientPath's result for the last qualifying
			// selection.
			return m_p_sSaveDestFilePath;
		}

		/// <summary>
		///ﾃﾞｻﾞｲﾅ ｻﾎﾟｰﾄに必要なﾒｿｯﾄﾞです。このﾒｿｯﾄﾞの内容をｺｰﾄﾞ ｴﾃﾞｨﾀで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXOfficeFolderSelectionForm));
            this.btnSpecDest = new VELRINIX.VELRINIXImageButton();
            this.btnBack = new VELRINIX.VELRINIXImageButton();
            this.trvFolderList = new VELRINIX.VELRINIXTreeView();
            this.imlTreeSmall = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSpecDest
            // 
            this.btnSpecDest.AutoSize = true;
            this.btnSpecDest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSpecDest.BackColor = System.Drawing.Color.Transparent;
            this.btnSpecDest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpecDest.FlatAppearance.BorderSize = 0;
            this.btnSpecDest.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSpecDest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSpecDest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpecDest.Image = ((System.Drawing.Image)(resources.GetObject("btnSpecDest.Image")));
            this.btnSpecDest.ImageHover = null;
            this.btnSpecDest.ImageInvalid = null;
            this.btnSpecDest.ImageNormal = null;
            this.btnSpecDest.Location = new System.Drawing.Point(228, 505);
            this.btnSpecDest.Margin = new System.Windows.Forms.Padding(0);
            this.btnSpecDest.Name = "btnSpecDest";
            this.btnSpecDest.Size = new System.Drawing.Size(156, 43);
            this.btnSpecDest.TabIndex = 67;
            this.btnSpecDest.UseVisualStyleBackColor = false;
            this.btnSpecDest.Click += new System.EventHandler(this.btnSpecDest_Click);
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
            this.btnBack.Location = new System.Drawing.Point(38, 505);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(116, 43);
            this.btnBack.TabIndex = 71;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // trvFolderList
            // 
            this.trvFolderList.ImageIndex = 0;
            this.trvFolderList.ImageList = this.imlTreeSmall;
            this.trvFolderList.Location = new System.Drawing.Point(41, 54);
            this.trvFolderList.Name = "trvFolderList";
            this.trvFolderList.PathSeparator = "/";
            this.trvFolderList.SelectedImageIndex = 0;
            this.trvFolderList.Size = new System.Drawing.Size(341, 444);
            this.trvFolderList.TabIndex = 0;
            this.trvFolderList.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvFolderList_BeforeExpand);
            this.trvFolderList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvFolderList_AfterSelect);
            // 
            // imlTreeSmall
            // 
            this.imlTreeSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlTreeSmall.ImageSize = new System.Drawing.Size(20, 20);
            this.imlTreeSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(164)))), ((int)(((byte)(209)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(423, 37);
            this.label1.TabIndex = 72;
            this.label1.Text = "自動削除設定状況CSVファイル 保存先指定";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VELRINIXOfficeFolderSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(423, 557);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trvFolderList);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSpecDest);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXOfficeFolderSelectionForm";
            this.ShowIcon = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自動バックアップ　専用ツール";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXOfficeFolderSelectionForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXOfficeFolderSelectionForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXOfficeFolderSelectionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		/// <summary>
		/// Raises the cancellation flag for the folder-list load. The per-node workers from
		/// asyncFolderList are not stored in a field, so only bwSecurityFolderList can receive
		/// CancelAsync.
		/// </summary>
		private void VELRINIXOfficeFolderSelectionForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_bFolderListCancellationPending = true;
            // Copied to a local so that the null check and the IsBusy check test one reference.
            BackgroundWorker p_cBackgroundWorker = bwSecurityFolderList;
            if (null != p_cBackgroundWorker && p_cBackgroundWorker.IsBusy)
            {
                // CancelAsync only sets CancellationPending; the DoWork handler has to check it
                // for the read to stop early.
                bwSecurityFolderList.CancelAsync();
            }
		}

		private void VELRINIXOfficeFolderSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Read by tmrDispLoadingTreeIcon_Tick, so every running icon timer disables itself on
			// its next tick once closing has begun.
			m_bClosing = true;
		}

		private unsafe void trvFolderList_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			// The cast throws if a plain TreeNode is expanded, such as the "..." placeholder added
			// with Nodes.Add(string), which is not a VELRINIXTreeNode.
			VELRINIXTreeNode p_cVELRINIXTreeNode = (VELRINIXTreeNode)e.Node;
			// A null e.Node passes the cast above and is ignored here.
			if (null != p_cVELRINIXTreeNode)
			{
                // A node with file data whose children are still the dummy placeholder gets a lazy
                // fetch. The expand is not cancelled, so the node opens while the fetch runs.
                if (null != p_cVELRINIXTreeNode.getFileData() && p_cVELRINIXTreeNode.getChildDummyFlg())
				{
					// A load already running for this node is left to finish; no second one starts.
					if (p_cVELRINIXTreeNode.isLoading())
					{
						return;
					}
                    // The node's icon starts cycling before the worker starts, so the loading
                    // state shows at once.
                    dispLoadingTreeIcon(p_cVELRINIXTreeNode, tmrDispLoadingTreeIcon_Tick);
					asyncFolderList(p_cVELRINIXTreeNode);
					return;
				}
				// The manual-backup node is recognised by its text. LoadFlg is cleared before the
				// read starts, so a second expand cannot start another read.
				if (0 == string.Compare(p_cVELRINIXTreeNode.Text, "手動バックアップ") && true == this.LoadFlg)
				{
					this.LoadFlg = false;
                    dispLoadingTreeIcon(p_cVELRINIXTreeNode, tmrDispLoadingTreeIcon_Tick);
					// Runs on bwSecurityFolderList, the worker that FormClosed cancels.
					asyncSecurityFolderList(p_cVELRINIXTreeNode);
					return;
				}
			}
		}

		private unsafe void trvFolderList_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The save button stays disabled unless the selected node has file data, passes the
			// isVirtual_FileData/isDummyItem_FileData checks and passes isAllowedFolder; the top nodes "オンラインストレージ" and
			// "セキュリティ領域（フォルダ）" have no file data and can never be chosen.
			if (null == trvFolderList.SelectedNode)
			{
				btnSpecDest.Enabled = false;
				return;
			}
			else if (null == ((VELRINIXTreeNode)trvFolderList.SelectedNode).getFileData())
			{
				btnSpecDest.Enabled = false;
				return;
			}
			else
			{
				FileData* p_cWKFileData = ((VELRINIXTreeNode)trvFolderList.SelectedNode).getFileData();
				// A node whose data is virtual or dummy disables the button. The previously stored
				// ID and path are left unchanged.
				if (true == Module1.isVirtual_FileData(p_cWKFileData) || true == Module1.isDummyItem_FileData(p_cWKFileData))
				{
					btnSpecDest.Enabled = false;
				}
				else
				{
					if (false == isAllowedFolder(p_cWKFileData))
					{
						btnSpecDest.Enabled = false;
						return;
					}
					else
					{
						// Maps the server-side file data to a client path using the login data and
						// the auto and manual backup folder lists.
						string[] p_sFilePath = VELRINIXCommon.convertFilePathToClientPath(p_cWKFileData, m_p_cLoginData, m_p_cAutobackupfolderList, m_p_cManualbackupfolderList);
						// new string(char*) copies the native characters, so the stored ID does
						// not depend on the native buffer.
						m_p_sSaveDestFileId = new string(Module1.getFileId_FileData(p_cWKFileData));
						m_p_sSaveDestFilePath = p_sFilePath[0];
						btnSpecDest.Enabled = true;
					}
				}
			}
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// Passes false, as opposed to the true used on the error paths in errorExitProcess.
			closeSelf(false);
		}

		private void btnSpecDest_Click(object sender, EventArgs e)
		{
			// Reached only while the button is enabled, which in this form means AfterSelect has
			// just stored both the ID and the path.
			autoDelListCmdExecution();
		}

		/// <summary>
		/// ﾄﾞｷｭﾒﾝﾄﾂﾘｰ&ﾌｫﾙﾀﾞﾂﾘｰ用ｲﾒｰｼﾞﾘｽﾄの初期化
		/// </summary>
		private void initTreeImageList()
		{
			// Clearing first lets the list be rebuilt without duplicate entries. Each image is
			// keyed by the name that nodes use in ImageKey.
			imlTreeSmall.Images.Clear();
			imlTreeSmall.Images.Add("default",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnThumbDefaultSmall.png")));
			imlTreeSmall.Images.Add("dir",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFolderSmall.png")));
			imlTreeSmall.Images.Add("dir_backup",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoBackupFolderSmall.png")));
			imlTreeSmall.Images.Add("dir_device",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualBackupFolderSmall.png")));
			imlTreeSmall.Images.Add("dir_ftpupload",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFtpUploadFolderSmall.png")));
			imlTreeSmall.Images.Add("dir_group",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnGroupFolderSmall.png")));
			imlTreeSmall.Images.Add("dir_info",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnNoticeFolderSmall.png")));
			imlTreeSmall.Images.Add("dir_mail",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMailUploadFolderSmall.png")));
			imlTreeSmall.Images.Add("dir_my",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMyFolderSmall.png")));
			imlTreeSmall.Images.Add("dir_sp",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSmartPhoneFolderSmall.png")));
			imlTreeSmall.Images.Add("dir_transfer",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnTransferFolderSmall.png")));
			imlTreeSmall.Images.Add("excel",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnExcelSmall.png")));
			imlTreeSmall.Images.Add("file",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnFileSmall.png")));
			imlTreeSmall.Images.Add("image",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnImageSmall.png")));
			imlTreeSmall.Images.Add("movie",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnMovieSmall.png")));
			imlTreeSmall.Images.Add("pdf",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPdfSmall.png")));
			imlTreeSmall.Images.Add("powerpoint",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnPowerpointSmall.png")));
			imlTreeSmall.Images.Add("sound",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSoundSmall.png")));
			imlTreeSmall.Images.Add("word",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnWordSmall.png")));
			imlTreeSmall.Images.Add("ManualUserFolder",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnManualUserFolderSmall.png")));
			imlTreeSmall.Images.Add("AutoUserFolder",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnAutoUserFolderSmall.png")));
			imlTreeSmall.Images.Add("OnlineStorage",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnOnlineStorageSmall.png")));
			imlTreeSmall.Images.Add("SecurityArea",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnSecurityAreaSmall.png")));
			// Running_1 to Running_6 are the frames that tmrDispLoadingTreeIcon_Tick cycles
			// through.
			imlTreeSmall.Images.Add("Running",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2.png")));
			imlTreeSmall.Images.Add("Running_1",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_1.png")));
			imlTreeSmall.Images.Add("Running_2",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_2.png")));
			imlTreeSmall.Images.Add("Running_3",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_3.png")));
			imlTreeSmall.Images.Add("Running_4",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_4.png")));
			imlTreeSmall.Images.Add("Running_5",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_5.png")));
			imlTreeSmall.Images.Add("Running_6",
				new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconRunning2_6.png")));
		}

		/// <summary>
		/// ﾌｫﾙﾀﾞ一覧取得
		/// </summary>
		private unsafe int dispFolderList()
		{
			// ﾂﾘｰをｸﾘｱする
			trvFolderList.Nodes.Clear();

			// Clears and rebuilds the whole tree. Any earlier lazily loaded children are
			// discarded.
			VELRINIXTreeNode newNode = new VELRINIXTreeNode();
			newNode.Name = "treeNode";
			newNode.Text = "オンラインストレージ";
			newNode.ToolTipText = "オンラインストレージ";
			newNode.ImageKey = "OnlineStorage";
			newNode.SelectedImageKey = newNode.ImageKey;
			// Called before the node joins the TreeView, so it is shown expanded once it is added.
			newNode.Expand();
			// Pass 0 builds My folder from m_p_cMyfolderData, and pass 1 builds Group folder from
			// m_p_cGroupfolderData.
			for (int iRepNum = 0; iRepNum < 2; iRepNum++)
			{
				VELRINIXTreeNode newChildNode1 = new VELRINIXTreeNode();
				if (0 == iRepNum)
				{
					newChildNode1.Name = "treeNodeChild1";
					newChildNode1.Text = "マイフォルダ";
					newChildNode1.ToolTipText = "マイフォルダ";
					newChildNode1.ImageKey = "dir_my";
					newChildNode1.SelectedImageKey = newChildNode1.ImageKey;
					newChildNode1.setFileData(m_p_cMyfolderData);
					// 子ﾉｰﾄﾞの配下にﾀﾞﾐｰﾉｰﾄﾞｾｯﾄする。expand時に取得する予定
					newChildNode1.Nodes.Add("...");
					// File data plus this flag routes a later expand to asyncFolderList.
					newChildNode1.setChildDummyFlg(true);
				}
				else if (1 == iRepNum)
				{
					newChildNode1.Name = "treeNodeChild2";
					newChildNode1.Text = "グループフォルダ";
					newChildNode1.ToolTipText = "グループフォルダ";
					newChildNode1.ImageKey = "dir_group";
					newChildNode1.SelectedImageKey = newChildNode1.ImageKey;
					newChildNode1.setFileData(m_p_cGroupfolderData);
					// 子ﾉｰﾄﾞの配下にﾀﾞﾐｰﾉｰﾄﾞをｾｯﾄする。expand時に取得する予定
					newChildNode1.Nodes.Add("...");
					newChildNode1.setChildDummyFlg(true);
				}

				newNode.Nodes.Add(newChildNode1);
			}

			trvFolderList.Nodes.Add(newNode);

			VELRINIXTreeNode newNodeInner = new VELRINIXTreeNode();
			newNodeInner.Name = "treeNode";
			newNodeInner.Text = "セキュリティ領域（フォルダ）";
			newNodeInner.ToolTipText = "セキュリティ領域（フォルダ）";
			newNodeInner.ImageKey = "SecurityArea";
			newNodeInner.SelectedImageKey = newNodeInner.ImageKey;
			newNodeInner.Expand();
			VELRINIXTreeNode newChildNodeInner2 = new VELRINIXTreeNode();
			newChildNodeInner2.Name = "treeNodeChild3";
			newChildNodeInner2.Text = "手動バックアップ";
			newChildNodeInner2.ImageKey = "dir_device";
			// Unlike the other nodes, this one gets no ToolTipText.
			newChildNodeInner2.SelectedImageKey = newChildNodeInner2.ImageKey;
            // The manual-backup node gets a wrapper VELRINIXTreeNode as its child, and the "..."
            // text sits inside that wrapper, not directly under the node. Expanding it therefore
            // goes through the text check and LoadFlg, not the dummy flag.
            newChildNodeInner2.setFileData(m_p_cVirtualManualbackupfolderData);
			// 子ﾉｰﾄﾞの配下にﾀﾞﾐｰﾉｰﾄﾞｾｯﾄする。expand時に取得する予定
			VELRINIXTreeNode newChildNodeInnerChild2 = new VELRINIXTreeNode();
			newChildNodeInnerChild2.Nodes.Add("...");
			newChildNodeInnerChild2.setChildDummyFlg(true);
			newChildNodeInner2.Nodes.Add(newChildNodeInnerChild2);

			newNodeInner.Nodes.Add(newChildNodeInner2);

			trvFolderList.Nodes.Add(newNodeInner);

			// Setting SelectedNode fires AfterSelect, so the button state is computed for My
			// folder as soon as the tree is built.
			trvFolderList.SelectedNode = trvFolderList.Nodes[0].Nodes[0];

			// Always returns 0.
			return 0;
		}

        /// <summary>
        /// ﾌｫﾙﾀﾞ一覧(管理者ﾌｫﾙﾀﾞ)作成
        /// </summary>
        private unsafe void addAdminFolder()
        {
            // ﾂﾘｰをｸﾘｱする
            VELRINIXTreeNode newNodeBefore = (VELRINIXTreeNode)trvFolderList.Nodes[1].Nodes[0];
            // Assumes dispFolderList has built the tree, so Nodes[1].Nodes[0] is the manual-backup
            // node. Its wrapper child from dispFolderList is removed here.
            newNodeBefore.Nodes.Clear();

            {
                // The node is added only when isVirtual_FileData is false for the virtual data; otherwise the
                // manual-backup node is left with no children.
                if (false == Module1.isVirtual_FileData(m_p_cVirtualManualbackupfolderData))
                {
                    VELRINIXTreeNode newNode = new VELRINIXTreeNode();
                    newNode.Name = "treeNodeChildChildChild";
                    // The name is read from the native data twice, once for Text and once for
                    // ToolTipText.
                    newNode.Text = new string(Module1.getFileName_FileData(m_p_cVirtualManualbackupfolderData));
                    newNode.ToolTipText = new string(Module1.getFileName_FileData(m_p_cVirtualManualbackupfolderData));
                    // Icon priority: isManualBackupUser_FileData gives ManualUserFolder, then an getKind_FileData code of '3' gives
                    // AutoUserFolder, then an getFileType_FileData code of '1' gives dir, otherwise file.
                    if (true == Module1.isManualBackupUser_FileData(m_p_cVirtualManualbackupfolderData))
                    {
                        newNode.ImageKey = "ManualUserFolder";
                    }
                    else
                    {
                        if ('3' == Module1.getKind_FileData(m_p_cVirtualManualbackupfolderData))
                        {
                            newNode.ImageKey = "AutoUserFolder";
                        }
                        else
                        {
                            if ('1' == Module1.getFileType_FileData(m_p_cVirtualManualbackupfolderData))
                            {
                                newNode.ImageKey = "dir";
                            }
                            else
                            {
                                newNode.ImageKey = "file";
                            }

                        }
                    }

                    newNode.SelectedImageKey = newNode.ImageKey;
                    // Uses the same native pointer as the manual-backup node. It is freed once, in
                    // releaseResources.
                    newNode.setFileData(m_p_cVirtualManualbackupfolderData);
                    // 子ﾉｰﾄﾞの配下にﾀﾞﾐｰﾉｰﾄﾞをｾｯﾄする。expand時に取得する予定
                    newNode.Nodes.Add("...");
                    // File data plus the dummy flag makes a later expand of this node go to
                    // asyncFolderList, not the LoadFlg branch.
                    newNode.setChildDummyFlg(true);
                    newNodeBefore.Nodes.Add(newNode);
                    // Expands the parent so the new node is visible at once.
                    newNodeBefore.Expand();
                }
            }
        }

        /// <summary>
        /// ﾉｰﾄﾞのｱｲﾃﾑをﾛｰﾃﾞｨﾝｸﾞﾀｲﾏｰによるﾛｰﾃﾞｨﾝｸﾞｱｲｺﾝに切り替える
        /// </summary>
		/// <param name="treeNode">ﾉｰﾄﾞ</param>
		/// <param name="eventHandler">ﾀｲﾏｰｲﾍﾞﾝﾄﾊﾝﾄﾞﾗ</param>
        private void dispLoadingTreeIcon(VELRINIXTreeNode treeNode, EventHandler eventHandler)
        {
            // Saves the real icon key so that hideLoadingTreeIcon can restore it.
            treeNode.setTmpImageKey(treeNode.ImageKey);

			// A WinForms Timer ticks on the UI thread, so the tick handler can change node icons
			// directly.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Tick += eventHandler;
			// At 70 ms per frame, one six-frame cycle takes about 420 ms.
			timer.Interval = System.Convert.ToInt32(70);
			// The Tag tells the shared tick handler which node to animate.
			timer.Tag = treeNode;
			timer.Start();

			// Kept on the node so that hideLoadingTreeIcon stops this same timer.
			treeNode.setTimer(timer);
		}

		/// <summary>
        /// ﾉｰﾄﾞのｱｲﾃﾑを元に戻す
		/// </summary>
        /// <param name="treeNode">ﾉｰﾄﾞ</param>
        private void hideLoadingTreeIcon(VELRINIXTreeNode treeNode)
        {
            // Requires dispLoadingTreeIcon to have run for this node, because getTimer() is
            // dereferenced without a check.
            treeNode.getTimer().Stop();
            treeNode.ImageKey = treeNode.getTmpImageKey();
            treeNode.SelectedImageKey = treeNode.ImageKey;
            // Clears the saved key after the icon is restored.
            treeNode.setTmpImageKey("");
        }

		/// <summary>
		/// ﾛｰﾃﾞｨﾝｸﾞ中ｱｲｺﾝのｲﾒｰｼﾞを切替えられるﾀｲﾏｰ
		/// </summary>
		private void tmrDispLoadingTreeIcon_Tick(object sender, EventArgs e)
		{
			System.Windows.Forms.Timer p_cTimerCurr = (System.Windows.Forms.Timer)sender;
			// After FormClosing, the timer turns itself off and leaves the node alone.
			if (true == m_bClosing)
			{
				p_cTimerCurr.Enabled = false;
				return;
			}
			VELRINIXTreeNode node = (VELRINIXTreeNode)((System.Windows.Forms.Timer)sender).Tag;
			// Running_1 to Running_5 each advance one frame. Any other key, whether Running_6 or
			// the node's real icon on the first tick, goes to Running_1. Example: on a 'dir' node,
			// tick 1 shows Running_1, tick 6 shows Running_6 and tick 7 wraps to Running_1.
			if (0 == string.Compare("Running_1", node.ImageKey))
			{
				// 2
				node.ImageKey = "Running_2";
				node.SelectedImageKey = node.ImageKey;
			}
			else if (0 == string.Compare("Running_2", node.ImageKey))
			{
				// 3
				node.ImageKey = "Running_3";
				node.SelectedImageKey = node.ImageKey;
			}
			else if (0 == string.Compare("Running_3", node.ImageKey))
			{
				// 4
				node.ImageKey = "Running_4";
				node.SelectedImageKey = node.ImageKey;
			}
			else if (0 == string.Compare("Running_4", node.ImageKey))
			{
				// 5
				node.ImageKey = "Running_5";
				node.SelectedImageKey = node.ImageKey;
			}
			else if (0 == string.Compare("Running_5", node.ImageKey))
			{
				// 6
				node.ImageKey = "Running_6";
				node.SelectedImageKey = node.ImageKey;
			}
			else
			{
				// 1
				node.ImageKey = "Running_1";
				node.SelectedImageKey = node.ImageKey;
			}
		}

		// --------------------非同期ｻｰﾊﾞﾎﾟｰﾘﾝｸﾞ用ﾒｿｯﾄﾞ -------------------- 

		/// <summary>
		/// ﾌｫﾙﾀﾞ一覧取得をﾊﾞｯｸｸﾞﾗｳﾝﾄﾞﾜｰｶｰで実行
		/// </summary>
        private void asyncFolderList(VELRINIXTreeNode treeNode)
        {            
            // A new worker per expand lets several nodes load at the same time.
            BackgroundWorker bwFolderList = new BackgroundWorker();
            bwFolderList.WorkerReportsProgress = true;
            bwFolderList.WorkerSupportsCancellation = true;
            bwFolderList.DoWork += new DoWorkEventHandler(bwFolderList_DoWork);
			bwFolderList.ProgressChanged += new ProgressChangedEventHandler(bwFolderList_ProgressChanged);
			bwFolderList.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwFolderList_RunWorkerCompleted);
            // The node is the DoWork argument, so the handlers can tell which node the results
            // belong to.
            bwFolderList.RunWorkerAsync(treeNode);
        }

		/// <summary>
		/// 暗号ｾｷｭﾘﾃｨ領域(ﾌｫﾙﾀﾞ)一覧読込をﾊﾞｯｸｸﾞﾗｳﾝﾄﾞﾜｰｶｰで実行
		/// </summary>
        private void asyncSecurityFolderList(VELRINIXTreeNode treeNode)
        {
			// Each call replaces the field, so FormClosed can only cancel the most recently
			// started security-area worker.
			bwSecurityFolderList = null;                                            
            bwSecurityFolderList = new BackgroundWorker();
			bwSecurityFolderList.WorkerReportsProgress = true;
            bwSecurityFolderList.WorkerSupportsCancellation = true;
            bwSecurityFolderList.DoWork += new DoWorkEventHandler(bwSecurityFolderList_DoWork);
			bwSecurityFolderList.ProgressChanged += new ProgressChangedEventHandler(bwSecurityFolderList_ProgressChanged);
			bwSecurityFolderList.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwSecurityFolderList_RunWorkerCompleted);
            // As with the folder list, the node is passed as the DoWork argument.
            bwSecurityFolderList.RunWorkerAsync(treeNode);
        }

		private void bwSecurityFolderList_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Skips all tree updates once the form is disposed, for reports that arrive late.
			if (false == this.IsDisposed)
			{
				// UserState is an object[] holding an int code and the caller node. Codes other
				// than -1 and -2 change nothing.
				object[] oProgress = (object[])e.UserState;
                VELRINIXTreeNode p_cCallerNode = (VELRINIXTreeNode)oProgress[1];    // 通知を行う起因になった木ﾉｰﾄﾞ
				// The two codes are tested independently, so each report acts on its own code
				// only.
				if (-1 == (int)oProgress[0])
				{//適正なﾃﾞｰﾀを取得できていない場合
					p_cCallerNode.Nodes.Clear();
				}
				if (-2 == (int)oProgress[0])
				{//表示中のｱｲｺﾝを切替えられるﾀｲﾏｰを止め、表示中のｱｲｺﾝを戻す
					hideLoadingTreeIcon(p_cCallerNode);
				}
			}
		}

		/// <summary>
		/// 手動ﾊﾞｯｸｱｯﾌﾟ（暗号セキュリティ領域）で扱えるフォルダであれば、trueを返します。
		/// </summary>
		private unsafe bool isAllowedFolder(FileData* p_cFileData)
		{
			// Matches on the server path. IndexOf == 0 rejects a folder and everything below it,
			// while string.Compare == 0 rejects only that exact path. Example:
			// '//マイフォルダ/スマートフォンフォルダ/a' is rejected by the prefix check, but
			// '//マイフォルダ/FTPアップロードフォルダ/a' passes.
			string p_sFileName = new string(Module1.getFilePath_FileData(p_cFileData));
			if (0 == p_sFileName.IndexOf("//マイフォルダ/スマートフォンフォルダ"))
			{
				return false;
			}
			if (0 == p_sFileName.IndexOf("//マイフォルダ/メールアップロードフォルダ"))
			{
				return false;
			}
			if (0 == string.Compare("//マイフォルダ/高速転送受信フォルダ", p_sFileName))
			{
				return false;
			}
			if (0 == p_sFileName.IndexOf("//マイフォルダ/あずけ～るからのお知らせ"))
			{
				return false;
			}
			if (0 == string.Compare("//マイフォルダ/FTPアップロードフォルダ", p_sFileName))
			{
				return false;
			}
			// Only the Group folder root itself is rejected; its subfolders pass unless a later
			// check rejects them.
			if (0 == string.Compare("//グループフォルダ", p_sFileName))
			{
				return false;
			}
			if (0 == p_sFileName.IndexOf("//グループフォルダ/スマートフォンフォルダ"))
			{
				return false;
			}
			if (0 == p_sFileName.IndexOf("//グループフォルダ/メールアップロードフォルダ"))
			{
				return false;
			}
			if (0 == string.Compare("//グループフォルダ/高速転送受信フォルダ", p_sFileName))
			{
				return false;
			}
			if (0 == p_sFileName.IndexOf("//グループフォルダ/あずけ～るからのお知らせ"))
			{
				return false;
			}
			if (0 == string.Compare("//グループフォルダ/FTPアップロードフォルダ", p_sFileName))
			{
				return false;
			}
			if (Module1.isViewOnly_FileData(p_cFileData))
			{//ごみ箱の場合
				return false;
			}
			// The manual-backup root is rejected by exact match, so folders below it can still be
			// chosen.
			if (0 == string.Compare("//手動バックアップ", p_sFileName))
			{//手動ﾊﾞｯｸｱｯﾌﾟﾌｫﾙﾀﾞ（暗号ｾｷｭﾘﾃｨ領域）
				return false;
			}
			// Returns true for any path that none of the checks above rejected.
			return true;
		}

		/// <summary>
		///正常終了または異常終了で終了する
		/// </summary>
		private unsafe void errorExitProcess(int errorCode)
		{
			//強制ﾛｸﾞｱｳﾄ(複数台PC使用ﾛｸﾞｲﾝ不可)
			//ｱﾌﾟﾘ再起動時にﾛｸﾞｲﾝ画面を表示しないようにする
			if (9006 == errorCode && 1 == *(byte*)m_p_bForceLogout)
            {
				// Closes without showing the error dialog.
				closeSelf(true, 5);
				return;
            }

			//通知ﾀﾞｲｱﾛｸﾞ表示
			VELRINIXCommon.displayError(errorCode);

			// After the dialog, only these three codes close the form; every other code leaves it
			// open.
			if (9006 == errorCode
				|| 1132 == errorCode
				|| 1133 == errorCode)
			{// 9006(ｾｯｼｮﾝｴﾗｰ)、1132(ﾒｰﾙ容量不足)、1133(転送容量不足)
				closeSelf(true, 5);
			}
		}
	}
}
