/*
 * Shows a properties dialog for one or more list items, with the total size worked out in the
 * background. When the form loads, dispScreen fills the labels from the items handed over by
 * setItems and then starts bwSize. bwSize_DoWork sums the sizes and counts the files, asking the
 * server page by page for the contents of each folder, and stores the totals in m_llFileSize and
 * m_iFileCount. bwSize_RunWorkerCompleted then shows the totals through dispSize, or shows the
 * error code and may close the form. setItems must run before the form loads, since both the Load
 * handler and the worker read m_items.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELRINIX
{
    public partial class VELRINIXPropertyForm : VELRINIXExForm
    {
        unsafe public VELRINIXPropertyForm()
        {
            // bFirst turns true only after every step has run. If InitializeComponent throws, the
            // finally block disposes the half-built form before the exception leaves the
            // constructor.
            bool bFirst = false;
            try
            {
                InitializeComponent();
                m_sScreenKey = null;
                m_p_cFileData = null;
                // The count and the size start at -1 and keep that value until bwSize_DoWork
                // stores its totals.
                m_iFileCount = -1;
                m_llFileSize = -1;
                m_items = null;
                bFirst = true;
            }
            finally
            {
                if (!bFirst)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Called only from Dispose(true). It drops the item clones and disposes the designer
        /// container.
        /// </summary>
        unsafe private void Dispose_Main()
        {
            if (null != m_items)
            {
                m_items = null;
            }

            if (null != components)
            {
                components.Dispose();
            }
        }

        public void setScreenKey(string sScreenKey)
        {
            m_sScreenKey = sScreenKey;
        }

        public string getScreenKey()
        {
            return m_sScreenKey;
        }

        /// <summary>
        /// Replaces any copy held before. The old FileData is cleared and deleted first, so a
        /// pointer taken earlier from getFileData no longer points to live data after this call.
        /// </summary>
        unsafe public void setFileData(FileData* p_cFileData)
        {
            FileData* p_cFileDataLoc = m_p_cFileData;
            if (null != p_cFileDataLoc)
            {
                FileData* del_p_cFileData_1 = p_cFileDataLoc;
                Module1.FileData_clear(del_p_cFileData_1);
                Module1.delete(del_p_cFileData_1);
                m_p_cFileData = null;
            }

            // A fresh block is allocated and initialized in place. If the allocation returns null,
            // m_p_cFileData stays null and nothing is copied.
            FileData* new_p_cFileData = (FileData*)Module1.@new(200u);
            bool bNewFirst = false;
            try
            {
                if (null != new_p_cFileData)
                {
                    p_cFileDataLoc = Module1.FileData_initialize(new_p_cFileData);
                    bNewFirst = true;
                }
                else
                {
                    p_cFileDataLoc = null;
                    bNewFirst = true;
                }
            }
            finally
            {
                // bNewFirst is set on both branches, so this delete runs only when
                // FileData_initialize throws. It frees the block, which was never stored.
                if (!bNewFirst)
                {
                    Module1.delete(new_p_cFileData);
                }
            }

            m_p_cFileData = p_cFileDataLoc;

            if (null != p_cFileDataLoc)
            {
                // The caller's data is copied into the form's own block, so the caller keeps
                // ownership of p_cFileData.
                Module1.FileData_copy(p_cFileDataLoc, p_cFileData);
            }

            return;
        }

        /// <summary>
        /// Returns the form's own copy, or null. The form owns it, and the next setFileData frees
        /// it.
        /// </summary>
        unsafe public FileData* getFileData()
        {
            return m_p_cFileData;
        }

        public void setFileCount(int iFileCount)
        {
            m_iFileCount = iFileCount;
        }

        public int getFileCount()
        {
            return m_iFileCount;
        }

        public void setFileSize(long llFileSize)
        {
            m_llFileSize = llFileSize;
        }

        public long getFileSize()
        {
            return m_llFileSize;
        }

        public void setItems(object[] items)
        {
            if (null != m_items)
            {
                m_items = null;
            }

            // Each entry must be an VELRINIXListViewItem, or the cast throws. Clones are stored so that
            // later changes to the caller's items do not reach this form. A null array throws on
            // Length.
            m_items = new object[items.Length];
            for (int i = 0; items.Length > i; ++i)
            {
                m_items[i] = ((VELRINIXListViewItem)(items[i])).Clone();
            }
        }

        public object[] getItems()
        {
            return m_items;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXPropertyForm));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFileNameTitle = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileNameValue = new VELRINIXLabel();
            this.lblFileTypeTitle = new System.Windows.Forms.Label();
            this.lblFileType = new System.Windows.Forms.Label();
            this.lblSaveTimeTitle = new System.Windows.Forms.Label();
            this.lblFileSizeTitle = new System.Windows.Forms.Label();
            this.lblSaveTime = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.bwSize = new System.ComponentModel.BackgroundWorker();
            this.lblCalculating = new System.Windows.Forms.Label();
            this.picCalculating = new System.Windows.Forms.PictureBox();
            this.lblAutoDeleteDate = new System.Windows.Forms.Label();
            this.lblAutoDeleteDateTitle = new System.Windows.Forms.Label();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCalculating)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(239)))), ((int)(((byte)(240)))));
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 378);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(344, 56);
            this.pnlBottom.TabIndex = 56;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(246, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(320, 32);
            this.label1.TabIndex = 57;
            this.label1.Text = "情報";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileNameTitle
            // 
            this.lblFileNameTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileNameTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileNameTitle.Location = new System.Drawing.Point(12, 49);
            this.lblFileNameTitle.Name = "lblFileNameTitle";
            this.lblFileNameTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileNameTitle.Size = new System.Drawing.Size(320, 32);
            this.lblFileNameTitle.TabIndex = 58;
            this.lblFileNameTitle.Text = "ファイル名";
            this.lblFileNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileName
            // 
            this.lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileName.Location = new System.Drawing.Point(12, 79);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileName.Size = new System.Drawing.Size(320, 32);
            this.lblFileName.TabIndex = 59;
            this.lblFileName.Text = "ファイル名";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileNameValue
            // 
            this.lblFileNameValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFileNameValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFileNameValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileNameValue.Location = new System.Drawing.Point(24, 89);
            this.lblFileNameValue.Name = "lblFileNameValue";
            this.lblFileNameValue.ReadOnly = true;
            this.lblFileNameValue.Size = new System.Drawing.Size(296, 12);
            this.lblFileNameValue.TabIndex = 68;
            this.lblFileNameValue.TabStop = false;
            this.lblFileNameValue.Text = "ファイル名";
            // 
            // lblFileTypeTitle
            // 
            this.lblFileTypeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileTypeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileTypeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileTypeTitle.Location = new System.Drawing.Point(12, 110);
            this.lblFileTypeTitle.Name = "lblFileTypeTitle";
            this.lblFileTypeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileTypeTitle.Size = new System.Drawing.Size(320, 32);
            this.lblFileTypeTitle.TabIndex = 60;
            this.lblFileTypeTitle.Text = "種類";
            this.lblFileTypeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileType
            // 
            this.lblFileType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileType.Location = new System.Drawing.Point(12, 141);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileType.Size = new System.Drawing.Size(320, 32);
            this.lblFileType.TabIndex = 61;
            this.lblFileType.Text = "種類";
            this.lblFileType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaveTimeTitle
            // 
            this.lblSaveTimeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblSaveTimeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSaveTimeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblSaveTimeTitle.Location = new System.Drawing.Point(12, 172);
            this.lblSaveTimeTitle.Name = "lblSaveTimeTitle";
            this.lblSaveTimeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSaveTimeTitle.Size = new System.Drawing.Size(320, 32);
            this.lblSaveTimeTitle.TabIndex = 62;
            this.lblSaveTimeTitle.Text = "最終保存日時";
            this.lblSaveTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileSizeTitle
            // 
            this.lblFileSizeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileSizeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileSizeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileSizeTitle.Location = new System.Drawing.Point(12, 234);
            this.lblFileSizeTitle.Name = "lblFileSizeTitle";
            this.lblFileSizeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileSizeTitle.Size = new System.Drawing.Size(320, 32);
            this.lblFileSizeTitle.TabIndex = 63;
            this.lblFileSizeTitle.Text = "サイズ";
            this.lblFileSizeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaveTime
            // 
            this.lblSaveTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSaveTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblSaveTime.Location = new System.Drawing.Point(12, 203);
            this.lblSaveTime.Name = "lblSaveTime";
            this.lblSaveTime.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSaveTime.Size = new System.Drawing.Size(320, 32);
            this.lblSaveTime.TabIndex = 64;
            this.lblSaveTime.Text = "最終保存日時";
            this.lblSaveTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileSize
            // 
            this.lblFileSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileSize.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileSize.Location = new System.Drawing.Point(12, 265);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileSize.Size = new System.Drawing.Size(320, 32);
            this.lblFileSize.TabIndex = 65;
            this.lblFileSize.Text = "サイズ";
            this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bwSize
            // 
            this.bwSize.WorkerReportsProgress = true;
            this.bwSize.WorkerSupportsCancellation = true;
            this.bwSize.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSize_DoWork);
            this.bwSize.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSize_ProgressChanged);
            this.bwSize.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSize_RunWorkerCompleted);
            // 
            // lblCalculating
            // 
            this.lblCalculating.AutoSize = true;
            this.lblCalculating.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblCalculating.Location = new System.Drawing.Point(48, 275);
            this.lblCalculating.Name = "lblCalculating";
            this.lblCalculating.Size = new System.Drawing.Size(41, 12);
            this.lblCalculating.TabIndex = 66;
            this.lblCalculating.Text = "計算中";
            // 
            // picCalculating
            // 
            this.picCalculating.BackColor = System.Drawing.Color.Transparent;
            this.picCalculating.Image = ((System.Drawing.Image)(resources.GetObject("picCalculating.Image")));
            this.picCalculating.Location = new System.Drawing.Point(24, 272);
            this.picCalculating.Name = "picCalculating";
            this.picCalculating.Size = new System.Drawing.Size(18, 18);
            this.picCalculating.TabIndex = 67;
            this.picCalculating.TabStop = false;
            // 
            // lblAutoDeleteDate
            // 
            this.lblAutoDeleteDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutoDeleteDate.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblAutoDeleteDate.Location = new System.Drawing.Point(12, 327);
            this.lblAutoDeleteDate.Name = "lblAutoDeleteDate";
            this.lblAutoDeleteDate.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblAutoDeleteDate.Size = new System.Drawing.Size(320, 32);
            this.lblAutoDeleteDate.TabIndex = 70;
            this.lblAutoDeleteDate.Text = "自動削除予定日";
            this.lblAutoDeleteDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoDeleteDate.Visible = false;
            // 
            // lblAutoDeleteDateTitle
            // 
            this.lblAutoDeleteDateTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblAutoDeleteDateTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutoDeleteDateTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblAutoDeleteDateTitle.Location = new System.Drawing.Point(12, 296);
            this.lblAutoDeleteDateTitle.Name = "lblAutoDeleteDateTitle";
            this.lblAutoDeleteDateTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblAutoDeleteDateTitle.Size = new System.Drawing.Size(320, 32);
            this.lblAutoDeleteDateTitle.TabIndex = 69;
            this.lblAutoDeleteDateTitle.Text = "自動削除予定日";
            this.lblAutoDeleteDateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoDeleteDateTitle.Visible = false;
            // 
            // VELRINIXPropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(344, 434);
            this.Controls.Add(this.lblAutoDeleteDate);
            this.Controls.Add(this.lblAutoDeleteDateTitle);
            this.Controls.Add(this.picCalculating);
            this.Controls.Add(this.lblCalculating);
            this.Controls.Add(this.lblFileSize);
            this.Controls.Add(this.lblSaveTime);
            this.Controls.Add(this.lblFileSizeTitle);
            this.Controls.Add(this.lblSaveTimeTitle);
            this.Controls.Add(this.lblFileType);
            this.Controls.Add(this.lblFileTypeTitle);
            this.Controls.Add(this.lblFileNameValue);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.lblFileNameTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXPropertyForm";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            this.Load += new System.EventHandler(this.VELRINIXPropertyForm_Load);
            this.Shown += new System.EventHandler(this.VELRINIXPropertyForm_Shown);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCalculating)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        unsafe private void VELRINIXPropertyForm_Load(object sender, EventArgs e)
        {
            // On success the handler returns as soon as the size worker has started; the size
            // appears later through bwSize_RunWorkerCompleted.
            int iRet = dispScreen();
            if (0 == iRet)
            {
                if (0 == (iRet = asyncSize()))
                {
                    return;
                }
            }

            // 強制ログアウト中の場合
            if (9006 == iRet && 1 == *((byte*)m_p_bForceLogout))
            {
                // m_p_bForceLogout points to a byte flag. When that flag is 1 and the code is
                // 9006, the form closes without showing the error dialog.
                closeSelf(true, 5);

                return;
            }

            // Any other failure is shown first. After that, only 9006, 1132 and 1133 close the
            // form, the same way as above; every other code leaves it open.
            VELRINIXCommon.displayError(iRet);
            if (9006 == iRet)
            {
                // サーバ側情報取得失敗時ダイアログの表示待たずして強制ログアウト時
                closeSelf(true, 5);
            }
            else if (1132 == iRet || 1133 == iRet)
            {
                closeSelf(true, 5);
            }

            return;
        }

        private void VELRINIXPropertyForm_Shown(object sender, EventArgs e)
        {
            return;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            closeSelf(false);
        }

        /// <summary>
        /// A call made while the worker is still running starts nothing. Calling RunWorkerAsync on
        /// a busy BackgroundWorker would throw InvalidOperationException. The result is 0 in both
        /// cases.
        /// </summary>
        private int asyncSize()
        {
            if (!(bwSize.IsBusy))
            {
                bwSize.RunWorkerAsync();
            }

            return 0;
        }

        private void bwSize_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            return;
        }

        unsafe private void bwSize_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker can finish after the form has closed. This check keeps the handler from
            // touching the labels of a disposed form.
            if (this.IsDisposed)
            {
                return;
            }

            int iRet;
            if (null != e.Error)
            {
                // A worker failure carries its error code as the exception message. A message that
                // is not an integer (a reply that is not the list's XML) gives its HResult.
                iRet = VELRINIXCommon.getErrorCode(e.Error);
            }
            else
            {
                bool bSizeEnd = false;
                // A cancelled run still reaches dispSize so the calculating marks are hidden, but
                // bSizeEnd is false, so no size is printed.
                if (!(e.Cancelled))
                {
                    bSizeEnd = true;
                }

                iRet = dispSize(bSizeEnd);
                if (0 == iRet)
                {
                    return;
                }
            }

            // 強制ログアウト中の場合
            if (9006 == iRet && 1 == *((byte*)m_p_bForceLogout))
            {
                closeSelf(true, 5);

                return;
            }

            // Codes 9006, 1132 and 1133 close the form as in the Load handler. Codes 1106, 1135
            // and 1005 call closeSelf(false), as the OK button does. Any other code leaves the
            // dialog open after the message.
            VELRINIXCommon.displayError(iRet);
            if (9006 == iRet)
            {
                // サーバ側情報取得失敗時ダイアログの表示待たずして強制ログアウト時
                closeSelf(true, 5);
            }
            else if (1132 == iRet || 1133 == iRet)
            {
                closeSelf(true, 5);
            }
            else if (1106 == iRet)
            {
                closeSelf(false);
            }
            else if (1135 == iRet)
            {
                closeSelf(false);
            }
            else if (1005 == iRet)
            {
                closeSelf(false);
            }

            return;
        }

        /// <summary>
        /// Fills the labels from the items: the names, the extension of a single file, its save
        /// time and auto-delete date. The size stays blank until bwSize ends.
        /// </summary>
        unsafe private int dispScreen()
        {
            System.Collections.Generic.List<string> lstName = new System.Collections.Generic.List<string>();
            for (int i = 0; i < m_items.Length; i++)
            {
                // Each name comes from the item's native FileData. The names are joined with ", ",
                // so items a.txt and b.txt show "a.txt, b.txt".
                lstName.Add(new string(Module1.getFileName_FileData(((VELRINIXListViewItem)m_items[i]).getFileData())));
            }
            lblFileNameValue.Text = string.Join(", ", lstName.ToArray());

            // Item 0 is read before the count is checked, so m_items must hold at least one item.
            FileData* p_cFileData = ((VELRINIXListViewItem)m_items[0]).getFileData();
            if (1 == m_items.Length)
            {
                // Type '1' is the case bwSize_DoWork lists as a folder. Such an item, or an item
                // with no extension, shows an empty type.
                lblFileType.Text = ('1' == Module1.getFileType_FileData(p_cFileData) || null == FileDataAccessor.GetExtension(p_cFileData)) ? "" : new string(FileDataAccessor.GetExtension(p_cFileData));
                lblSaveTime.Text = (null == FileDataAccessor.GetSaveTime(p_cFileData)) ? "" : new string(FileDataAccessor.GetSaveTime(p_cFileData));
                char* pAutoDeleteDate = FileDataAccessor.GetAutoDeleteDate(p_cFileData);
                // An empty date string counts as no date, so the date row stays hidden, as
                // InitializeComponent leaves it.
                if (null != pAutoDeleteDate && '\0' != *pAutoDeleteDate)
                {
                    lblAutoDeleteDate.Text = new string(pAutoDeleteDate);
                    lblAutoDeleteDate.Visible = true;
                    lblAutoDeleteDateTitle.Visible = true;
                }
            }
            else
            {
                // With several items only the names are shown; the type and time stay blank.
                lblFileType.Text = "";
                lblSaveTime.Text = "";
            }
            lblFileSize.Text = "";
            lblCalculating.Visible = true;
            picCalculating.Visible = true;

            return 0;
        }

        /// <summary>
        /// Shows the total size and count that bwSize worked out; a cancelled run shows nothing.
        /// </summary>
        private int dispSize(bool bSizeEnd)
        {
            lblCalculating.Visible = false;
            picCalculating.Visible = false;
            if (bSizeEnd)
            {
                // "#,0" adds group separators, so 1234567 bytes in 3 files shows "1,234,567 (3)"
                // under a culture that groups with commas.
                lblFileSize.Text = string.Format("{0:#,0} ({1})", m_llFileSize, m_iFileCount);
            }
            return 0;
        }

        /// <summary>
        /// Sums the sizes of the items: a file's own size, and for a folder every file below it,
        /// listed page by page from the server. A failure throws with its error code as the
        /// message, which bwSize_RunWorkerCompleted reads.
        /// </summary>
        unsafe private void bwSize_DoWork(object sender, DoWorkEventArgs e)
        {
            long llFileSize = 0;
            int iFileCount = 0;
            // The session id is read once and reused for every page request.
            string sSessionId = new string(Module1.getjsessionid(m_p_cConnectSettings));

            for (int i = 0; i < m_items.Length; i++)
            {
                FileData* p_cFileData = ((VELRINIXListViewItem)m_items[i]).getFileData();
                if ('1' == Module1.getFileType_FileData(p_cFileData))
                {
                    // Folders are walked depth first with an explicit stack. The subfolders found
                    // on a page are pushed there and listed once the current folder's pages run
                    // out.
                    System.Collections.Generic.Stack<string> stFolder = new System.Collections.Generic.Stack<string>();
                    stFolder.Push(new string(Module1.getFileId_FileData(p_cFileData)));
                    while (0 < stFolder.Count)
                    {
                        string sFolderId = stFolder.Pop();
                        int iOffset = 0;
                        while (true)
                        {
                            // Cancellation is checked before each page request. A cancel returns
                            // before the totals are stored, so m_llFileSize and m_iFileCount keep
                            // their earlier values.
                            if (bwSize.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList cList = new Bratadex.Http.VELRINIX.CInterfaceGetFileFolderList();
                            cList.SessionId = sSessionId;
                            cList.ParentFileId = sFolderId;
                            cList.Offset = iOffset;
                            Bratadex.Http.CRequestResult rr = cList.SyncRequest();
                            if (Bratadex.Http.RequestStatus.Success != rr.RequestStatus || 200 != rr.ResponseStatusCode)
                            {
                                // A server error code in the headers takes precedence; when there
                                // is none, the HTTP status is used. For example, code 0 with
                                // status 500 throws the message "500".
                                int iError = Module1.getErrorCode(rr.ResponseHeader);
                                throw new Exception(System.Convert.ToString(0 != iError ? iError : rr.ResponseStatusCode));
                            }
                            Bratadex.Http.ResponseData.CFileFolderListRoot xmlData = (Bratadex.Http.ResponseData.CFileFolderListRoot)rr.XmlData;
                            // iGot counts folders and files together, because the offset moves
                            // past entries of both kinds.
                            int iGot = 0;
                            if (null != xmlData.Folders && null != xmlData.Folders.Folder)
                            {
                                foreach (Bratadex.Http.ResponseData.CFileFolderListFolder xmlFolder in xmlData.Folders.Folder)
                                {
                                    stFolder.Push(xmlFolder.FileId);
                                    iGot++;
                                }
                            }
                            if (null != xmlData.Files && null != xmlData.Files.File)
                            {
                                foreach (Bratadex.Http.ResponseData.CFileFolderListFile xmlFile in xmlData.Files.File)
                                {
                                    llFileSize += (long)xmlFile.FileSize;
                                    iFileCount++;
                                    iGot++;
                                }
                            }
                            // A page with fewer than 100 entries is the last one. With 250 entries
                            // the offsets go 0, 100, 200, and the third page of 50 ends the loop.
                            if (100 > iGot)
                            {
                                break;
                            }
                            iOffset += iGot;
                        }
                    }
                }
                else
                {
                    // An item that is not a folder adds its own size and counts as one file.
                    llFileSize += FileDataAccessor.GetFileSize(p_cFileData);
                    iFileCount++;
                }
            }

            // The totals are stored only after every item is done, so a thrown error or a cancel
            // leaves the old values in place.
            m_llFileSize = llFileSize;
            m_iFileCount = iFileCount;
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // A_0 true means an explicit Dispose: Dispose_Main runs, and the base is disposed even
            // if it throws. During finalization only the base part runs.
            if (A_0)
            {
                try
                {
                    Dispose_Main();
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

        private Panel pnlBottom;
        private Button btnOK;
        private Label label1;
        private Label lblFileNameTitle;
        private Label lblFileName;
        private VELRINIXLabel lblFileNameValue;
        private Label lblFileTypeTitle;
        private Label lblFileType;
        private Label lblSaveTimeTitle;
        private Label lblFileSizeTitle;
        private Label lblSaveTime;
        private Label lblFileSize;
        private System.ComponentModel.BackgroundWorker bwSize;
        private Label lblCalculating;
        private PictureBox picCalculating;
        private Label lblAutoDeleteDate;
        private Label lblAutoDeleteDateTitle;

        private System.ComponentModel.Container components;
        private string m_sScreenKey;
        /// <summary>
        /// The copy that setFileData makes and frees. It is not one of the items in m_items.
        /// </summary>
        private unsafe FileData* m_p_cFileData;
        private int m_iFileCount;
        private long m_llFileSize;
        /// <summary>
        /// Clones of the caller's items. dispScreen reads them on the UI thread and bwSize_DoWork
        /// reads them on the worker thread.
        /// </summary>
        private object[] m_items;
    }
}
