/*
 * Dialog where the user types comma-separated tags, with two modes: upload mode, where a checkbox
 * also saves whether to skip this dialog on later uploads, and tag edit mode, which hides that
 * checkbox and moves the layout down. Mode and tags must be set through the set methods before the
 * form loads, since Load reads them; getExecFlg and getTags expose the outcome. The tag select
 * button hides this form and opens a tag selection form seeded with the typed tags. When that form
 * closes, its added tags are copied back and this form reappears, or this form closes as well.
 * Native FileData and TagList memory is allocated through Module1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;

namespace VELRINIX
{
    public unsafe partial class VELRINIXTagInputForm : VELRINIXExForm
    {
        private System.ComponentModel.Container components;

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTag;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.CheckBox chkNoDialog;
        private VELRINIXImageButton btnUpload;
        private System.Windows.Forms.PictureBox picBackground;
        private VELRINIXImageButton btnSelectTag;
        private System.Windows.Forms.Label lblDescription2;
        private VELRINIXImageButton btnCancel;

        //============================ メンバの宣言 ============================
        // 処理モード
        public static int MODE_UPLOAD = 1;
        public static int MODE_TAGEDIT = 2;

        private int m_iMode;                    // 処理モード
        private string[] m_a_sPathList;         // パスリスト
        /// <summary>
        /// Native FileData owned by this form: setFileData allocates it, and releaseMembers or the
        /// next setFileData clears and deletes it.
        /// </summary>
        private FileData* m_p_cFileData;          // アップロード対象ファイル情報
        /// <summary>
        /// Clones of the items passed to setItems, so later changes to the caller's tree nodes or
        /// list items do not reach this copy.
        /// </summary>
        private object[] m_items;               // 次画面へ引き渡すアイテムリストのコピー
        private string m_sTags;                 // タグ
        private int m_iToControl;               // コントロールタイプ
        /// <summary>
        /// Starts false; btnUpload_Click sets it true and btnCancel_Click sets it false before
        /// closing.
        /// </summary>
        private bool m_bExecFlg;                // 実行フラグ
        /// <summary>
        /// Tag selection form while it is open. When it is non-null, another click only activates
        /// it; closedTagSelectForm disposes and clears it.
        /// </summary>
        private VELRINIXTagSelectForm m_p_cTagSelectScreen; // タグ選択画面

        //============================ メンバの作成・解放 ============================
        /*[ VELRINIXTagInputForm ]*/
        //　　機能　：  VELRINIXTagInputFormのコンストラクタ
        //　　引数　：
        //　　戻り値：
        //　　備考　：
        public VELRINIXTagInputForm()
        {
            InitializeComponent();
            this.m_iMode = 0;                                   // 処理モード
            this.m_a_sPathList = null;                          // パスリスト
            this.m_p_cFileData = null;                          // アップロード対象ファイル情報
            this.m_items = null;                                // 次画面へ引き渡すアイテムリストのコピー
            this.m_sTags = null;                                // タグ
            this.m_iToControl = 0;                              // コントロールタイプ
            this.m_bExecFlg = false;                            // 実行フラグ
            this.m_p_cTagSelectScreen = null;                   // タグ選択画面
            // Replaces the null hover and normal images set by InitializeComponent with embedded
            // bitmaps, so this must follow InitializeComponent, which creates the buttons.
            this.btnSelectTag.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSelectTag.png"));
            this.btnSelectTag.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonSelectTagOver.png"));
            this.btnCancel.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancel.png"));
            this.btnCancel.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancelOver.png"));
            this.btnCancel.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonCancelInvalid.png"));
            this.btnUpload.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonUpload.png"));
            this.btnUpload.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonUploadOver.png"));
            this.btnUpload.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonUpload2.png"));
        }

        /*[ ~VELRINIXTagInputForm ]*/
        //　　機能　：  VELRINIXTagInputFormのデストラクタ
        //　　引数　：
        //　　戻り値：
        //　　備考　：
        private void releaseMembers()
        {
            if (null != this.m_a_sPathList)
            {
                this.m_a_sPathList = null;
            }

            // Calls clear_FileData and then delete on the native record and nulls the field, so a
            // repeated release skips it.
            if (null != this.m_p_cFileData)
            {
                Module1.clear_FileData(this.m_p_cFileData); Module1.delete(this.m_p_cFileData); this.m_p_cFileData = null;
            }

            if (null != this.m_items)
            {
                this.m_items = null;
            }

            VELRINIXTagSelectForm p_cTagSelectScreen = this.m_p_cTagSelectScreen;
            if (null != p_cTagSelectScreen)
            {
                p_cTagSelectScreen.Dispose();
                this.m_p_cTagSelectScreen = null;
            }

            if (components != null) 
                components.Dispose();
        }

        //============================ メンバの取得 ============================
        /*[ getMode ]*/
        //　　機能　　：　処理モードを取得する
        //　　引数　　：　なし
        //　　戻り値　：　処理モード
        //　　備考　　：
        public int getMode()
        {
            return this.m_iMode;
        }

        /*[ getPathList ]*/
        //　　機能　　：　パスリストを取得する
        //　　引数　　：　なし
        //　　戻り値　：　パスリスト
        //　　備考　　： 
        public string[] getPathList()
        {
            return this.m_a_sPathList;
        }

        /*[ getFileData ]*/
        //　　機能　　：　アップロード対象ファイル情報を取得する
        //　　引数　　：　なし
        //　　戻り値　：　アップロード対象ファイル情報
        //　　備考　　：　
        public FileData* getFileData()
        {
            return this.m_p_cFileData;
        }

        /*[ getItems ]*/
        //　　機能　：　次画面へ引き渡すアイテムリストのコピーを取得する
        //　　引数　：　なし
        //　　戻り値：　次画面へ引き渡すアイテムリストのコピー
        //　　備考　：　
        public object[] getItems()
        {
            return this.m_items;
        }

        /*[ getTags ]*/
        //　　機能　：　タグを取得する
        //　　引数　：　なし
        //　　戻り値：　タグ
        //　　備考　：
        public string getTags()
        {
            return this.m_sTags;
        }

        /*[ getToControl ]*/
        //　　機能　　：　コントロールタイプを取得する
        //　　引数　　：　なし
        //　　戻り値　：　コントロールタイプ
        //　　備考　　：
        public int getToControl()
        {
            return this.m_iToControl;
        }

        /*[ getExecFlg ]*/
        //　　機能　：　実行フラグを取得する
        //　　引数　：　なし
        //　　戻り値：　実行フラグ
        //　　備考　：　
        public bool getExecFlg()
        {
            return this.m_bExecFlg;
        }

        //============================ メンバの設定 ============================
        /*[ setMode ]*/
        //　　機能　　：　処理モードを設定する
        //　　引数　　：
        //　　　int iMode    ：　処理モード
        //　　戻り値　：　なし
        //　　備考　　：　
        public void setMode(int iMode)
        {
            this.m_iMode = iMode;
        }

        /*[ setPathList ]*/
        //　　機能　　：　パスリストを設定する
        //　　引数　　：　
        //　　　string[] a_sPathList     ：　パスリスト
        //　　戻り値　：　なし
        //　　備考　　：　
        public void setPathList(string[] a_sPathList)
        {
            // Replaces any previous list. A null or empty argument leaves m_a_sPathList null
            // rather than holding an empty array.
            if (null != this.m_a_sPathList)
            {
                this.m_a_sPathList = null;
            }

            if (null != a_sPathList)
            {
                int ct_i;                               // カウンタ
                int ct;                                 // サイズを求めるためのカウンタ

                ct = a_sPathList.Length;
                if (0 < ct)
                {
                    string[] a_s = new string[ct];
                    this.m_a_sPathList = a_s;
                    if (null != a_s)
                    {
                        ct_i = 0;
                        // Copies the references one by one into a new array of the same length, so
                        // the caller can later change its own array without affecting this form.
                        for (int ct_unlink = a_sPathList.Length; ct_i < ct_unlink; )
                        {
                            this.m_a_sPathList[ct_i] = a_sPathList[ct_i];
                            ct_i++;
                        }
                    }
                }
            }
        }

        /*[ setFileData ]*/
        //　　機能　　：　アップロード対象ファイル情報を設定する
        //　　引数　　：　
        //　　　FileData p_cFileData     ：　アップロード対象ファイル情報
        //　　戻り値　：　なし
        //　　備考　　：　
        public void setFileData(FileData* p_cFileData)
        {
            if (null != this.m_p_cFileData)
            {
                Module1.clear_FileData(this.m_p_cFileData); Module1.delete(this.m_p_cFileData); this.m_p_cFileData = null;
            }

            if (null != p_cFileData)
            {
                // Allocates native memory the size of FileData, constructs it in place and fills
                // it from p_cFileData through setFileData; the argument pointer itself is never
                // stored, and any previous record was freed above.
                FileData* M_p_cFileData = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
                this.m_p_cFileData = M_p_cFileData;
                if (null != M_p_cFileData)
                {
                    this.m_p_cFileData->setFileData(p_cFileData);
                }
            }
        }

        /*[ setItems ]*/
        //　　機能　：　次画面へ引き渡すアイテムリストのコピーを設定する
        //　　引数　：　
        //　　　object items     ：　次画面へ引き渡すアイテムリスト
        //　　戻り値：　なし
        //　　備考　：　
        public void setItems(object[] items)
        {
            if (null != this.m_items)
            {
                this.m_items = null;
            }

            if (null != items)
            {
                int ct_i; 	                       // カウンタ
                int ct;                            // サイズを求めるためのカウンタ

                ct = items.Length;
                if (0 < ct)
                {
                    object[] objArray = new object[ct];
                    this.m_items = objArray;
                    if (null != objArray)
                    {
                        ct_i = 0;
                        for (int ct_unlink = items.Length; ct_i < ct_unlink; ct_i++)
                        {
                            // The match uses the exact runtime type, so subclasses are not cloned
                            // and elements of any other type stay null in the copy; a null element
                            // throws NullReferenceException at GetType.
                            if (typeof(VELRINIXTreeNode) == items[ct_i].GetType())
                            {
                                this.m_items[ct_i] = ((VELRINIXTreeNode)items[ct_i]).Clone();
                            }
                            else if (typeof(VELRINIXListViewItem) == items[ct_i].GetType())
                            {
                                this.m_items[ct_i] = ((VELRINIXListViewItem)items[ct_i]).Clone();
                            }
                        }
                    }
                }
            }
        }

        /*[ setTags ]*/
        //　　機能　　：　タグを設定する
        //　　引数　　：　
        //　　　string sTags     ：　タグ
        //　　戻り値　：　なし
        //　　備考　：
        public void setTags(string sTags)
        {
            // A null argument leaves m_sTags null; otherwise the string reference is stored as it
            // is.
            if (null != this.m_sTags)
            {
                this.m_sTags = null;
            }

            if (null != sTags)
            {
                this.m_sTags = sTags;
            }
        }

        /*[ setToControl ]*/
        //　　機能　　：　コントロールタイプを設定する
        //　　引数　　：
        //　　　int iToControl     ：　コントロールタイプ
        //　　戻り値　：　なし
        //　　備考　　：
        public void setToControl(int iToControl)
        {
            this.m_iToControl = iToControl;
        }

        #region コンポーネント デザイナでサポートされているメソッドです。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXTagInputForm));
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.chkNoDialog = new System.Windows.Forms.CheckBox();
            this.btnUpload = new VELRINIXImageButton();
            this.btnCancel = new VELRINIXImageButton();
            this.picBackground = new System.Windows.Forms.PictureBox();
            this.btnSelectTag = new VELRINIXImageButton();
            this.lblDescription2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(94, 101);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(185, 14);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "ファイルにタグを設定できます。";
            // 
            // txtTag
            // 
            this.txtTag.Location = new System.Drawing.Point(94, 125);
            this.txtTag.Name = "txtTag";
            this.txtTag.Size = new System.Drawing.Size(250, 19);
            this.txtTag.TabIndex = 2;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.BackColor = System.Drawing.Color.White;
            this.lblDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblDescription.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblDescription.Location = new System.Drawing.Point(94, 162);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(254, 12);
            this.lblDescription.TabIndex = 15;
            this.lblDescription.Text = "複数設定したい場合は「,」区切りで入力してください。";
            // 
            // chkNoDialog
            // 
            this.chkNoDialog.AutoSize = true;
            this.chkNoDialog.BackColor = System.Drawing.Color.White;
            this.chkNoDialog.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.chkNoDialog.Location = new System.Drawing.Point(94, 214);
            this.chkNoDialog.Name = "chkNoDialog";
            this.chkNoDialog.Size = new System.Drawing.Size(190, 16);
            this.chkNoDialog.TabIndex = 4;
            this.chkNoDialog.Text = "アップロードの都度タグを設定しない";
            this.chkNoDialog.UseVisualStyleBackColor = false;
            // 
            // btnUpload
            // 
            this.btnUpload.AutoSize = true;
            this.btnUpload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpload.FlatAppearance.BorderSize = 0;
            this.btnUpload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUpload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpload.Image = ((System.Drawing.Image)(resources.GetObject("btnUpload.Image")));
            this.btnUpload.ImageHover = null;
            this.btnUpload.ImageInvalid = null;
            this.btnUpload.ImageNormal = null;
            this.btnUpload.Location = new System.Drawing.Point(342, 310);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(208, 43);
            this.btnUpload.TabIndex = 61;
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageHover = null;
            this.btnCancel.ImageInvalid = null;
            this.btnCancel.ImageNormal = null;
            this.btnCancel.Location = new System.Drawing.Point(128, 310);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(208, 43);
            this.btnCancel.TabIndex = 62;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // picBackground
            // 
            this.picBackground.BackColor = System.Drawing.Color.Transparent;
            this.picBackground.Image = ((System.Drawing.Image)(resources.GetObject("picBackground.Image")));
            this.picBackground.Location = new System.Drawing.Point(64, 78);
            this.picBackground.Name = "picBackground";
            this.picBackground.Size = new System.Drawing.Size(550, 222);
            this.picBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBackground.TabIndex = 63;
            this.picBackground.TabStop = false;
            // 
            // btnSelectTag
            // 
            this.btnSelectTag.AutoSize = true;
            this.btnSelectTag.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelectTag.BackColor = System.Drawing.Color.White;
            this.btnSelectTag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectTag.FlatAppearance.BorderSize = 0;
            this.btnSelectTag.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSelectTag.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSelectTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectTag.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectTag.Image")));
            this.btnSelectTag.ImageHover = null;
            this.btnSelectTag.ImageInvalid = null;
            this.btnSelectTag.ImageNormal = null;
            this.btnSelectTag.Location = new System.Drawing.Point(347, 113);
            this.btnSelectTag.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectTag.Name = "btnSelectTag";
            this.btnSelectTag.Size = new System.Drawing.Size(223, 43);
            this.btnSelectTag.TabIndex = 3;
            this.btnSelectTag.UseVisualStyleBackColor = false;
            this.btnSelectTag.Click += new System.EventHandler(this.btnSelectTag_Click);
            // 
            // lblDescription2
            // 
            this.lblDescription2.AutoSize = true;
            this.lblDescription2.BackColor = System.Drawing.Color.White;
            this.lblDescription2.ForeColor = System.Drawing.Color.Gray;
            this.lblDescription2.Location = new System.Drawing.Point(109, 239);
            this.lblDescription2.Name = "lblDescription2";
            this.lblDescription2.Size = new System.Drawing.Size(392, 36);
            this.lblDescription2.TabIndex = 64;
            this.lblDescription2.Text = "※元の設定に戻す（アップロードの都度タグを設定する）場合は\r\nメニュー＞自動バックアップ・その" +
        "他設定の「アップロード時のタグ設定」タブを選択し、\r\n「アップロード時の設定：毎回設定する」に変更してください。";
            // 
            // VELRINIXTagInputForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.lblDescription2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnSelectTag);
            this.Controls.Add(this.chkNoDialog);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtTag);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picBackground);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXTagInputForm";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXTagInputForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXTagInputForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBackground)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void VELRINIXTagInputForm_Load(object sender, System.EventArgs e)
        {
            // Fills the text box only when a non-empty tag string was set before the form loaded.
            if ((null != this.m_sTags) && (0 < this.m_sTags.Length))
            {
                this.txtTag.Text = this.m_sTags;
            }

            // モードによって表示を変更する
            if (VELRINIXTagInputForm.MODE_TAGEDIT == this.m_iMode)
            {
                this.picBackground.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("bgTagInput.png"));

                // The no-dialog option and its note are hidden in tag edit mode, since
                // btnUpload_Click saves that setting only in upload mode.
                this.chkNoDialog.Visible = false;
                this.lblDescription2.Visible = false;
                // The buttons are first placed 10 pixels below the background picture, then every
                // visible control moves down 50. Example: with the picture at Top 78 and 222 high,
                // the buttons go to 310 and then 360, and the picture to 128.
                this.btnCancel.Top = this.picBackground.Height + this.picBackground.Top + 10;
                this.btnUpload.Top = this.picBackground.Height + this.picBackground.Top + 10;
                this.btnUpload.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSettingTag.png")); ;
                this.btnUpload.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSettingTag.png"));
                this.btnUpload.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSettingTagOver.png"));
                this.btnUpload.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnSettingTag.png"));

                this.picBackground.Top += 50;
                this.lblTitle.Top += 50;
                this.txtTag.Top += 50;
                this.btnSelectTag.Top += 50;
                this.lblDescription.Top += 50;
                this.btnCancel.Top += 50;
                this.btnUpload.Top += 50;
            }
            else
            {
                // アップロード時の設定を確認
                if ('2' == this.m_p_cWidgetSettings->getIsPopUp())
                {
                    this.chkNoDialog.Checked = true;
                }
                else
                {
                    this.chkNoDialog.Checked = false;
                }
            }
        }

        private void VELRINIXTagInputForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void btnSelectTag_Click(object sender, EventArgs e)
        {
            this.openTagSelectForm();
            // This form stays hidden while the selection form is open; closedTagSelectForm either
            // shows it again or closes it.
            this.hideSelf();                // 自身を非表示にする
        }        
        /// <summary>
        /// Cancel records that nothing should run: getExecFlg returns false afterwards.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.m_bExecFlg = false;
            this.closeSelf(false);
        }

        /*[ openTagSelectForm ]*/
        //　　機能　　：　タグ選択画面を開く
        //　　引数　　：　なし
        //　　戻り値　：　なし
        //　　備考　　：　
        private void openTagSelectForm()
        {
            // A TagList in native memory, sized by sizeof(TagList), is filled with the typed tags
            // and given to a newly created selection form as its starting selection.
            TagList* M_p_cTagList = (TagList*)Module1.@new((uint)sizeof(TagList));
            this.setTagList(M_p_cTagList);

            VELRINIXTagSelectForm p_cTagSelectScreen = this.m_p_cTagSelectScreen;
            if (null == p_cTagSelectScreen)
            {
                this.m_p_cTagSelectScreen = new VELRINIXTagSelectForm();
                // Subscribing before showSelf makes sure closedTagSelectForm runs when the
                // selection form closes, and that handler restores or closes this form.
                this.m_p_cTagSelectScreen.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.closedTagSelectForm);
                System.Drawing.Point M_Location = this.Location;
                // The selection form gets this form's position and the same login, settings,
                // client data and logout pointers this form holds.
                this.m_p_cTagSelectScreen.setLocation(M_Location);
                this.m_p_cTagSelectScreen.setLoginData(this.m_p_cLoginData);
                this.m_p_cTagSelectScreen.setBackupSettings(this.m_p_cBackupSettings);
                this.m_p_cTagSelectScreen.setWidgetSettings(this.m_p_cWidgetSettings);
                this.m_p_cTagSelectScreen.setNoticeSettings(this.m_p_cNoticeSettings);
                this.m_p_cTagSelectScreen.setConnectSettings(this.m_p_cConnectSettings);
                this.m_p_cTagSelectScreen.setClientData(this.m_p_cClientData);
                this.m_p_cTagSelectScreen.setForceLogout(this.m_p_bForceLogout);
                this.m_p_cTagSelectScreen.setSelectTagList(M_p_cTagList);
                this.m_p_cTagSelectScreen.showSelf();
            }
            else
            {
                p_cTagSelectScreen.Activate();
            }
        }

        /*[ btnUpload_Click ]*/
        //　　機能　　：　入力したタグで実行する (アップロード時は「都度タグを設定しない」を設定に保存する)
        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Disabled at once so a second click cannot save and close again.
            this.btnUpload.Enabled = false;
            this.m_sTags = this.txtTag.Text;
            if (VELRINIXTagInputForm.MODE_TAGEDIT != this.m_iMode)
            {
                // Only in upload mode: the checkbox is saved as '2' when checked and '1'
                // otherwise, then written with saveWidgetSettings. Tag edit mode saves no
                // settings.
                Module1.setIsPopUp_WidgetSettings(this.m_p_cWidgetSettings, this.chkNoDialog.Checked ? '2' : '1');
                Module1.saveWidgetSettings(this.m_p_cWidgetSettings);
            }
            this.m_bExecFlg = true;
            this.closeSelf(false);
        }

        /*[ setTagList ]*/
        //　　機能　　：　入力中のタグ (「,」区切り) をタグ選択画面の選択中リストに入れる
        private void setTagList(TagList* p_cTagList)
        {
            // Example: " a, ,b " splits into " a", " " and "b "; the blank piece is skipped, so
            // "a" and "b" are added. An empty text box yields one empty piece, which is skipped,
            // so nothing is added.
            foreach (string sTag in this.txtTag.Text.Split(','))
            {
                if (0 < sTag.Trim().Length)
                {
                    TagList.add(p_cTagList, sTag.Trim());
                }
            }
        }

        /*[ closedTagSelectForm ]*/
        //　　機能　　：　タグ選択画面クローズ。追加した場合は選んだタグを入力欄に入れ、自身を再表示する
        private void closedTagSelectForm(object sender, FormClosedEventArgs e)
        {
            VELRINIXTagSelectForm p_cTagSelectScreen = this.m_p_cTagSelectScreen;
            // Returns without action if this form is already disposed or the selection form
            // reference has already been cleared.
            if (this.IsDisposed || null == p_cTagSelectScreen)
            {
                return;
            }
            // When getParentClose is true and getOpenFormId is non-zero, this form closes and
            // passes that id on. Otherwise the selected tags are copied back only if isAdded
            // reports additions, and the form shows itself again.
            if ((true == p_cTagSelectScreen.getParentClose()) && (0 != p_cTagSelectScreen.getOpenFormId()))
            {
                this.closeSelf(true, p_cTagSelectScreen.getOpenFormId());
            }
            else
            {
                if (p_cTagSelectScreen.isAdded())
                {
                    this.txtTag.Text = p_cTagSelectScreen.getSelectedTags();
                }
                this.showSelf();
            }
            // Disposed and cleared in both branches, so the next tag select click builds a new
            // selection form.
            p_cTagSelectScreen.Dispose();
            this.m_p_cTagSelectScreen = null;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.releaseMembers();
                    // base.Dispose still runs from the finally block after this return.
                    return;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
