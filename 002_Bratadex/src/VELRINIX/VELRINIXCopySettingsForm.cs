/*
 * Shows a copy name-clash dialog and records the user's choice. The caller passes the items
 * through setItems, which clones them, and the destination through setFileData, which copies it
 * into unmanaged memory. Both must be set before the form is shown, because Load reads m_items[0]
 * and m_p_cFileData. OK turns the checked radio button into a character flag and sets the exec
 * flag, and Cancel clears the exec flag. The caller then reads getOverwriteFlg, getExecFlg and
 * getCopyRecursiveFlag. The FileData copy is owned by this form and is freed when it is replaced
 * or in Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VELRINIX {
public unsafe class VELRINIXCopySettingsForm : VELRINIXExForm {
	private IContainer components = null;
	private Panel pnlBottom;
	private Label label1;
	private RadioButton rdoOverwrite;
	private RadioButton rdoRenameCopy;
	private Label label3;
	private Label label2;
	private CheckBox checkBox1;
	private VELRINIX.GUI.MouseOverButton mouseOverButtonOK;
	private VELRINIX.GUI.MouseOverButton mouseOverButtonCancel;
	private Label label4;
	private VELRINIXLabel velrinixLbCopyPath;
	private VELRINIXLabel velrinixLbFileName;
	private RadioButton rdoNoCopy;

	private object[]	m_items;			// ファイル/フォルダ(1以上)
	/// <summary>
	/// Owned by this form: allocated with AllocHGlobal in setFileData, and freed after initialize()
	/// when replaced or in dispose.
	/// </summary>
	private FileData*	m_p_cFileData;	// 書込みファイルのインスタンスへのポインタ
	private int m_iFromControl;			// 操作元コントロールのハンドル
	private int m_iToControl;			// 対象コントロールのハンドル

	/// <summary>
	/// Stays '\0' until OK is pressed, then becomes '2' for overwrite, '1' for rename or '0' for
	/// skip.
	/// </summary>
	private char m_chOverwriteFlg;		// 上書き
	/// <summary>
	/// Set to true only by OK, and Cancel sets it back to false.
	/// </summary>
	private bool m_bExecFlg;			// 実行可能フラグ

	public VELRINIXCopySettingsForm() {
		InitializeComponent();
		
		m_items				= null;
		m_p_cFileData		= null;
		m_iFromControl		= 0;
		m_iToControl		= 0;

		m_chOverwriteFlg	= '\0';
		m_bExecFlg			= false;

		checkBox1.Checked = false;
		// No radio button starts checked, so this leaves OK disabled until the user picks one.
		changeCopyEnabled();
	}

	/// <summary>
	/// Called only from Dispose(true); frees the unmanaged FileData copy and then the designer
	/// components.
	/// </summary>
	private void dispose() {
		if( (null != this.m_items) ) {
			this.m_items = null;
		}
		if( (null != m_p_cFileData) ) {
			FileData* p_fileData = m_p_cFileData;
			p_fileData->initialize();
			Marshal.FreeHGlobal( new IntPtr( p_fileData ) );
			m_p_cFileData = null;
		}

		if( (components != null) ) {
			components.Dispose();
		}
	}

	/// <summary>
	/// Any earlier array is dropped first, so a null or empty argument leaves m_items null.
	/// </summary>
	public void setItems( object[] items ) {
		if( (null != m_items) ) {
			m_items = null;
		}

		if( (null == items) ) {
			return;
		}
		int iLength = items.Length;
		if( (0 >= iLength) ) {
			return;
		}

		// Only VELRINIXTreeNode and VELRINIXListViewItem entries are cloned; any other type or a
		// null entry stays null at the same index.
		m_items = new object[ iLength ];
		if( (null == m_items) ) {
			return;
		}
		for( int i = 0; i < items.Length; i++ ) {
			if( (null != items[i]) ) {
				if( (items[i].GetType() == typeof( VELRINIXTreeNode )) ) {
					m_items[i] = ((VELRINIXTreeNode)items[i]).Clone();

				} else if( (items[i].GetType() == typeof( VELRINIXListViewItem )) ) {
					m_items[i] = ((VELRINIXListViewItem)items[i]).Clone();
				}
			}
		}
	}

	public object[] getItems() {
		return m_items;
	}

	/// <summary>
	/// Frees any earlier copy, then allocates a new FileData block and copies the caller's data
	/// into it. The caller's pointer itself is never stored. Passing null only clears the copy.
	/// </summary>
	public void setFileData( FileData* p_cFileData ) {
		if( (null != m_p_cFileData) ) {
			FileData* p_fileData = m_p_cFileData;
			p_fileData->initialize();
			Marshal.FreeHGlobal( new IntPtr( p_fileData ) );
			m_p_cFileData = null;
		}

		if( (null != p_cFileData) ) {
			FileData* p_writeFileData = (FileData*)Marshal.AllocHGlobal( sizeof( FileData ) ).ToPointer();
			// If building the struct throws, the block is freed and the exception rethrown before
			// m_p_cFileData points to it.
			try {
				if( (null != p_writeFileData) ) {
					*p_writeFileData = new FileData();
					m_p_cFileData = p_writeFileData;

				} else {
					m_p_cFileData = null;
				}
			} catch {
				Marshal.FreeHGlobal( new IntPtr( p_writeFileData ) );
				throw;
			}

			if( (null != m_p_cFileData) ) {
				m_p_cFileData->copyFileData( p_cFileData );
			}
		}
	}

	public FileData* getFileData() {
		return m_p_cFileData;
	}

	public void setFromControl( int iFromControl ) {
		m_iFromControl = iFromControl;
	}
	public int getFromControl() {
		return m_iFromControl;
	}
	public void setToControl( int iToControl ) {
		m_iToControl = iToControl;
	}
	public int getToControl() {
		return m_iToControl;
	}

	public char getOverwriteFlg() {
		return m_chOverwriteFlg;
	}
	public bool getExecFlg() {
		return m_bExecFlg;
	}
	public bool getCopyRecursiveFlag() {
		return checkBox1.Checked;
	}

	private void InitializeComponent() {
		this.components = new global::System.ComponentModel.Container();
		global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(VELRINIXCopySettingsForm));
		this.pnlBottom = new global::System.Windows.Forms.Panel();
		this.mouseOverButtonCancel = new VELRINIX.GUI.MouseOverButton(this.components);
		this.mouseOverButtonOK = new VELRINIX.GUI.MouseOverButton(this.components);
		this.label1 = new global::System.Windows.Forms.Label();
		this.rdoNoCopy = new global::System.Windows.Forms.RadioButton();
		this.rdoOverwrite = new global::System.Windows.Forms.RadioButton();
		this.rdoRenameCopy = new global::System.Windows.Forms.RadioButton();
		this.label3 = new global::System.Windows.Forms.Label();
		this.label2 = new global::System.Windows.Forms.Label();
		this.checkBox1 = new global::System.Windows.Forms.CheckBox();
		this.label4 = new global::System.Windows.Forms.Label();
		this.velrinixLbCopyPath = new VELRINIXLabel();
		this.velrinixLbFileName = new VELRINIXLabel();
		this.pnlBottom.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlBottom
		// 
		this.pnlBottom.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(240)))));
		this.pnlBottom.Controls.Add(this.mouseOverButtonCancel);
		this.pnlBottom.Controls.Add(this.mouseOverButtonOK);
		this.pnlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
		this.pnlBottom.Location = new global::System.Drawing.Point(0, 259);
		this.pnlBottom.Name = "pnlBottom";
		this.pnlBottom.Size = new global::System.Drawing.Size(544, 62);
		this.pnlBottom.TabIndex = 54;
		// 
		// mouseOverButtonCancel
		// 
		this.mouseOverButtonCancel.AutoSize = true;
		this.mouseOverButtonCancel.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.mouseOverButtonCancel.Cursor = global::System.Windows.Forms.Cursors.Hand;
		this.mouseOverButtonCancel.FlatAppearance.BorderSize = 0;
		this.mouseOverButtonCancel.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(240)))));
		this.mouseOverButtonCancel.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(240)))));
		this.mouseOverButtonCancel.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
		this.mouseOverButtonCancel.Image = ((global::System.Drawing.Image)(resources.GetObject("mouseOverButtonCancel.Image")));
		this.mouseOverButtonCancel.ImageHover = ((global::System.Drawing.Image)(resources.GetObject("mouseOverButtonCancel.ImageHover")));
		this.mouseOverButtonCancel.ImageNormal = ((global::System.Drawing.Image)(resources.GetObject("mouseOverButtonCancel.ImageNormal")));
		this.mouseOverButtonCancel.Location = new global::System.Drawing.Point(9, 10);
		this.mouseOverButtonCancel.Margin = new global::System.Windows.Forms.Padding(0);
		this.mouseOverButtonCancel.Name = "mouseOverButtonCancel";
		this.mouseOverButtonCancel.Size = new global::System.Drawing.Size(138, 43);
		this.mouseOverButtonCancel.TabIndex = 67;
		this.mouseOverButtonCancel.Text = "\r\n";
		this.mouseOverButtonCancel.UseVisualStyleBackColor = true;
		this.mouseOverButtonCancel.Click += new global::System.EventHandler(this.mouseOverButtonCancel_Click);
		// 
		// mouseOverButtonOK
		// 
		this.mouseOverButtonOK.AutoSize = true;
		this.mouseOverButtonOK.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.mouseOverButtonOK.Cursor = global::System.Windows.Forms.Cursors.Hand;
		this.mouseOverButtonOK.FlatAppearance.BorderSize = 0;
		this.mouseOverButtonOK.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(240)))));
		this.mouseOverButtonOK.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(240)))));
		this.mouseOverButtonOK.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
		this.mouseOverButtonOK.Image = ((global::System.Drawing.Image)(resources.GetObject("mouseOverButtonOK.Image")));
		this.mouseOverButtonOK.ImageHover = ((global::System.Drawing.Image)(resources.GetObject("mouseOverButtonOK.ImageHover")));
		this.mouseOverButtonOK.ImageNormal = ((global::System.Drawing.Image)(resources.GetObject("mouseOverButtonOK.ImageNormal")));
		this.mouseOverButtonOK.Location = new global::System.Drawing.Point(397, 10);
		this.mouseOverButtonOK.Margin = new global::System.Windows.Forms.Padding(0);
		this.mouseOverButtonOK.Name = "mouseOverButtonOK";
		this.mouseOverButtonOK.Size = new global::System.Drawing.Size(138, 43);
		this.mouseOverButtonOK.TabIndex = 19;
		this.mouseOverButtonOK.UseVisualStyleBackColor = true;
		this.mouseOverButtonOK.Click += new global::System.EventHandler(this.mouseOverButtonOK_Click);
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Font = new global::System.Drawing.Font("MS UI Gothic", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
		this.label1.Location = new global::System.Drawing.Point(30, 22);
		this.label1.Name = "label1";
		this.label1.Size = new global::System.Drawing.Size(477, 14);
		this.label1.TabIndex = 57;
		this.label1.Text = "以下のファイル／フォルダのコピー先に同名のファイル／フォルダが存在しています。";
		// 
		// rdoNoCopy
		// 
		this.rdoNoCopy.AutoSize = true;
		this.rdoNoCopy.Location = new System.Drawing.Point(33, 146);
		this.rdoNoCopy.Name = "rdoNoCopy";
		this.rdoNoCopy.Size = new System.Drawing.Size(155, 16);
		this.rdoNoCopy.TabIndex = 61;
		this.rdoNoCopy.TabStop = true;
		this.rdoNoCopy.Text = "同名ファイルは、コピーしない";
		this.rdoNoCopy.UseVisualStyleBackColor = true;
		this.rdoNoCopy.CheckedChanged += new System.EventHandler(this.rdoNoCopy_CheckedChanged);
		// 
		// rdoOverwrite
		// 
		this.rdoOverwrite.AutoSize = true;
		this.rdoOverwrite.Location = new System.Drawing.Point(33, 102);
		this.rdoOverwrite.Name = "rdoOverwrite";
		this.rdoOverwrite.Size = new System.Drawing.Size(178, 16);
		this.rdoOverwrite.TabIndex = 59;
		this.rdoOverwrite.TabStop = true;
		this.rdoOverwrite.Text = "同名ファイルは、上書きコピーする";
		this.rdoOverwrite.UseVisualStyleBackColor = true;
		this.rdoOverwrite.CheckedChanged += new System.EventHandler(this.rdoOverwrite_CheckedChanged);
		// 
		// rdoRenameCopy
		// 
		this.rdoRenameCopy.AutoSize = true;
		this.rdoRenameCopy.Location = new System.Drawing.Point(33, 124);
		this.rdoRenameCopy.Name = "rdoRenameCopy";
		this.rdoRenameCopy.Size = new System.Drawing.Size(179, 16);
		this.rdoRenameCopy.TabIndex = 60;
		this.rdoRenameCopy.TabStop = true;
		this.rdoRenameCopy.Text = "同名ファイルは、別名でコピーする";
		this.rdoRenameCopy.UseVisualStyleBackColor = true;
		this.rdoRenameCopy.CheckedChanged += new System.EventHandler(this.rdoRenameCopy_CheckedChanged);
		// 
		// label3
		// 
		this.label3.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
		this.label3.ForeColor = global::System.Drawing.Color.Red;
		this.label3.Location = new global::System.Drawing.Point(31, 211);
		this.label3.Name = "label3";
		this.label3.Size = new global::System.Drawing.Size(510, 30);
		this.label3.TabIndex = 63;
		this.label3.Text = "一度にコピーするファイル数に応じて時間がかかります。コピー中は他の操作はできませんのでご注意ください。\r\n　　[例]1,000ファイルの場合：約1時間程度、5,000ファイルの場合：約5時間程度の時間がかかります。";
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new global::System.Drawing.Point(31, 76);
		this.label2.Name = "label2";
		this.label2.Size = new global::System.Drawing.Size(86, 12);
		this.label2.TabIndex = 64;
		this.label2.Text = "ファイル／フォルダ";
		// 
		// checkBox1
		// 
		this.checkBox1.AutoSize = true;
		this.checkBox1.Location = new global::System.Drawing.Point(61, 179);
		this.checkBox1.Name = "checkBox1";
		this.checkBox1.Size = new global::System.Drawing.Size(227, 16);
		this.checkBox1.TabIndex = 65;
		this.checkBox1.Text = "同処理を他のファイル/フォルダにも適用する";
		this.checkBox1.UseVisualStyleBackColor = true;
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new global::System.Drawing.Point(31, 55);
		this.label4.Name = "label4";
		this.label4.Size = new global::System.Drawing.Size(44, 12);
		this.label4.TabIndex = 67;
		this.label4.Text = "コピー先";
		// 
		// velrinixLbCopyPath
		// 
		this.velrinixLbCopyPath.BackColor = global::System.Drawing.Color.Transparent;
		this.velrinixLbCopyPath.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
		this.velrinixLbCopyPath.Location = new global::System.Drawing.Point(137, 55);
		this.velrinixLbCopyPath.Name = "velrinixLbCopyPath";
		this.velrinixLbCopyPath.ReadOnly = true;
		this.velrinixLbCopyPath.Size = new global::System.Drawing.Size(370, 12);
		this.velrinixLbCopyPath.TabIndex = 70;
		this.velrinixLbCopyPath.TabStop = false;
		this.velrinixLbCopyPath.Text = "tempパス";
		// 
		// velrinixLbFileName
		// 
		this.velrinixLbFileName.BackColor = global::System.Drawing.Color.Transparent;
		this.velrinixLbFileName.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
		this.velrinixLbFileName.Location = new global::System.Drawing.Point(137, 76);
		this.velrinixLbFileName.Name = "velrinixLbFileName";
		this.velrinixLbFileName.ReadOnly = true;
		this.velrinixLbFileName.Size = new global::System.Drawing.Size(370, 12);
		this.velrinixLbFileName.TabIndex = 71;
		this.velrinixLbFileName.TabStop = false;
		this.velrinixLbFileName.Text = "tempテキスト.txt";
		// 
		// VELRINIXCopySettingsForm
		// 
		this.BackColor = global::System.Drawing.Color.White;
		this.ClientSize = new global::System.Drawing.Size(544, 321);
		this.Controls.Add(this.velrinixLbFileName);
		this.Controls.Add(this.velrinixLbCopyPath);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.checkBox1);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.rdoNoCopy);
		this.Controls.Add(this.rdoRenameCopy);
		this.Controls.Add(this.rdoOverwrite);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.pnlBottom);
		this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "VELRINIXCopySettingsForm";
		this.ShowIcon = true;
		this.Text = "自動バックアップ　専用ツール";
		this.Load += new global::System.EventHandler(this.VELRINIXCopySettingsForm_Load);
		this.pnlBottom.ResumeLayout(false);
		this.pnlBottom.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	/// <summary>
	/// Only the first item is read: the copy path label takes the name from the form's FileData
	/// copy, and the file name label takes it from that item's FileData.
	/// </summary>
	private void VELRINIXCopySettingsForm_Load(object sender, EventArgs e) {
		this.Text = GlobalOemDefData.getInst().getDialogTitle();

		String s_fileName = "";
		String s_copyFolder = "";

		if( (m_items[0].GetType() == typeof( VELRINIXTreeNode )) ) {
			VELRINIXTreeNode velrinixTreeNode = (VELRINIXTreeNode)m_items[0];

			s_copyFolder = new String( m_p_cFileData->getFileName() );
			s_fileName = new String( velrinixTreeNode.getFileData()->getFileName() );

			velrinixLbCopyPath.Text = s_copyFolder;
			velrinixLbFileName.Text = s_fileName;

		} else if( (m_items[0].GetType() == typeof( VELRINIXListViewItem )) ) {
			VELRINIXListViewItem velrinixListViewItem = (VELRINIXListViewItem)m_items[0];

			s_copyFolder = new String( m_p_cFileData->getFileName() );
			s_fileName = new String( velrinixListViewItem.getFileData()->getFileName() );

			velrinixLbCopyPath.Text = s_copyFolder;
			velrinixLbFileName.Text = s_fileName;

		}
	}

	/// <summary>
	/// Disabling OK first stops a repeated click from running this handler again.
	/// </summary>
	private void mouseOverButtonOK_Click(object sender, EventArgs e) {
		mouseOverButtonOK.Enabled = false;

		if( (this.rdoOverwrite.Checked)) {
			m_chOverwriteFlg = '2';

		}else if( (this.rdoRenameCopy.Checked)) {
			m_chOverwriteFlg = '1';

		} else if( (this.rdoNoCopy.Checked)) {
			m_chOverwriteFlg = '0';

		} else {
			// Rename ('1') is the fallback, although changeCopyEnabled keeps OK disabled while no
			// option is checked.
			m_chOverwriteFlg = '1';
		}

		m_bExecFlg = true;

		this.Visible = false;
		closeSelf(false);
	}

	private void mouseOverButtonCancel_Click(object sender, EventArgs e) {
		m_bExecFlg = false;

		closeSelf(false);
	}

	private void rdoOverwrite_CheckedChanged(object sender, EventArgs e) {
		changeCopyEnabled();
	}

	private void rdoRenameCopy_CheckedChanged(object sender, EventArgs e) {
		changeCopyEnabled();
	}

	private void rdoNoCopy_CheckedChanged(object sender, EventArgs e) {
		changeCopyEnabled();
	}

	/// <summary>
	/// Shared by all three radio handlers: OK is enabled only while one of the three options is
	/// checked.
	/// </summary>
	private void changeCopyEnabled() {
		if( ((false == this.rdoOverwrite.Checked) &&
			 (false == this.rdoRenameCopy.Checked) &&
			 (false == this.rdoNoCopy.Checked)) ) {
			mouseOverButtonOK.Enabled = false;

		} else {
			mouseOverButtonOK.Enabled = true;
		}
	}

	/// <summary>
	/// dispose() runs only when disposing is true, and the finally block makes base.Dispose run
	/// even if dispose() throws.
	/// </summary>
	protected override void Dispose( bool disposing ) {
		if( (disposing) ) {
			try {
				dispose();
			} finally {
				base.Dispose( true );
			}
		} else {
			base.Dispose( false );
		}
	}
}
}
