namespace VELRINIX
{
    using Module1 = global::Module1;

    partial class VELRINIXOfficeFileSelectionForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private global::System.ComponentModel.Container components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true が返されます。</param>
        protected override unsafe void Dispose(bool disposing)
        {

            if (disposing)
            {
                try
                {
                    VELRINIXOfficeConfirmExecutionForm m_p_cOfficeConfirmExecutionScreen = this.m_p_cOfficeConfirmExecutionScreen;

                    if (null != (global::System.Object)m_p_cOfficeConfirmExecutionScreen)
                    {
                        ((global::System.IDisposable)m_p_cOfficeConfirmExecutionScreen).Dispose();

                        this.m_p_cOfficeConfirmExecutionScreen = null;
                    }

                    VELRINIXOfficeCompleteForm m_p_cOfficeCompleteScreen = this.m_p_cOfficeCompleteScreen;

                    if (null != (global::System.Object)m_p_cOfficeCompleteScreen)
                    {
                        ((global::System.IDisposable)m_p_cOfficeCompleteScreen).Dispose();

                        this.m_p_cOfficeCompleteScreen = null;
                    }

                    VELRINIXOfficeSaveDestSpecForm m_p_cOfficeSaveDestSpecScreen = this.m_p_cOfficeSaveDestSpecScreen;

                    if (null != (global::System.Object)m_p_cOfficeSaveDestSpecScreen)
                    {
                        ((global::System.IDisposable)m_p_cOfficeSaveDestSpecScreen).Dispose();

                        this.m_p_cOfficeSaveDestSpecScreen = null;
                    }

                    FileList* m_p_cFileList = this.m_p_cFileList;

                    if (null != m_p_cFileList)
                    {
                        FileList* _this = m_p_cFileList;

                        global::Module1._Clear0FileList((FileList*)_this);

                        global::Module1.delete((void*)_this);

                        this.m_p_cFileList = null;
                    }

                    global::System.Collections.Hashtable m_pa_htSwitchList = this.m_pa_htSwitchList;

                    if (null != (global::System.Object)m_pa_htSwitchList)
                    {
                        (m_pa_htSwitchList as global::System.IDisposable)?.Dispose();

                        this.m_pa_htSwitchList = null;
                    }

                    if (null != (global::System.Object)components)
                    {
                        components.Dispose();
                    }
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private unsafe void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(VELRINIXOfficeFileSelectionForm));

            this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
            this.btnNext = new VELRINIX.VELRINIXImageButton();
            this.lblTitle = new VELRINIX.VELRINIXLabel();
            this.btnSaveAll = new VELRINIX.VELRINIXImageButton();
            this.btnDeleteAll = new VELRINIX.VELRINIXImageButton();
            this.lblMessage1 = new VELRINIX.VELRINIXLabel();
            this.lblMessage2 = new VELRINIX.VELRINIXLabel();
            this.pnlOfficeFileList = new global::System.Windows.Forms.Panel();
            this.bwGetOfficeFileList = new global::System.ComponentModel.BackgroundWorker();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();

            this.SuspendLayout();

            //
            // pictureBox1
            //
            this.pictureBox1.BackColor = global::System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new global::System.Drawing.Point(64, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new global::System.Drawing.Size(550, 370);
            this.pictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 50;
            this.pictureBox1.TabStop = false;
            //
            // btnNext
            //
            this.btnNext.AutoSize = true;
            this.btnNext.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnNext.BackColor = global::System.Drawing.Color.Transparent;
            this.btnNext.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
            this.btnNext.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = ((global::System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageHover = null;
            this.btnNext.ImageInvalid = null;
            this.btnNext.ImageNormal = null;
            this.btnNext.Location = new global::System.Drawing.Point(476, 396);
            this.btnNext.Margin = new global::System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new global::System.Drawing.Size(138, 43);
            this.btnNext.TabIndex = 65;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new global::System.EventHandler(this.btnNext_Click);
            //
            // lblTitle
            //
            this.lblTitle.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0x80)));
            this.lblTitle.Location = new global::System.Drawing.Point(90, 47);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new global::System.Drawing.Size(300, 12);
            this.lblTitle.TabIndex = 66;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "MS Office Onlineファイル 保存・削除ファイル選択";
            //
            // btnSaveAll
            //
            this.btnSaveAll.AutoSize = true;
            this.btnSaveAll.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSaveAll.BackColor = global::System.Drawing.Color.White;
            this.btnSaveAll.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnSaveAll.FlatAppearance.BorderSize = 0;
            this.btnSaveAll.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.White;
            this.btnSaveAll.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.White;
            this.btnSaveAll.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveAll.Image = ((global::System.Drawing.Image)(resources.GetObject("btnSaveAll.Image")));
            this.btnSaveAll.ImageHover = null;
            this.btnSaveAll.ImageInvalid = null;
            this.btnSaveAll.ImageNormal = null;
            this.btnSaveAll.Location = new global::System.Drawing.Point(382, 140);
            this.btnSaveAll.Margin = new global::System.Windows.Forms.Padding(0);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new global::System.Drawing.Size(104, 32);
            this.btnSaveAll.TabIndex = 69;
            this.btnSaveAll.UseVisualStyleBackColor = false;
            this.btnSaveAll.Click += new global::System.EventHandler(this.btnSaveAll_Click);
            //
            // btnDeleteAll
            //
            this.btnDeleteAll.AutoSize = true;
            this.btnDeleteAll.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDeleteAll.BackColor = global::System.Drawing.Color.White;
            this.btnDeleteAll.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnDeleteAll.FlatAppearance.BorderSize = 0;
            this.btnDeleteAll.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.White;
            this.btnDeleteAll.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.White;
            this.btnDeleteAll.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteAll.Image = ((global::System.Drawing.Image)(resources.GetObject("btnDeleteAll.Image")));
            this.btnDeleteAll.ImageHover = null;
            this.btnDeleteAll.ImageInvalid = null;
            this.btnDeleteAll.ImageNormal = null;
            this.btnDeleteAll.Location = new global::System.Drawing.Point(486, 140);
            this.btnDeleteAll.Margin = new global::System.Windows.Forms.Padding(0);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new global::System.Drawing.Size(104, 32);
            this.btnDeleteAll.TabIndex = 70;
            this.btnDeleteAll.UseVisualStyleBackColor = false;
            this.btnDeleteAll.Click += new global::System.EventHandler(this.btnDeleteAll_Click);
            //
            // lblMessage1
            //
            this.lblMessage1.BackColor = global::System.Drawing.Color.Transparent;
            this.lblMessage1.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0x80)));
            this.lblMessage1.Location = new global::System.Drawing.Point(90, 76);
            this.lblMessage1.Multiline = true;
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new global::System.Drawing.Size(503, 26);
            this.lblMessage1.TabIndex = 72;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "MS Office Onlineで編集したファイルに保存先が不明なファイルがあります。\r\nそれぞれ保存または削除を選択し、「次へ」ボタンを選択してください。";
            //
            // lblMessage2
            //
            this.lblMessage2.BackColor = global::System.Drawing.Color.Transparent;
            this.lblMessage2.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.lblMessage2.Font = new global::System.Drawing.Font("MS UI Gothic", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0x80)));
            this.lblMessage2.ForeColor = global::System.Drawing.Color.Red;
            this.lblMessage2.Location = new global::System.Drawing.Point(90, 108);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.ReadOnly = true;
            this.lblMessage2.Size = new global::System.Drawing.Size(500, 12);
            this.lblMessage2.TabIndex = 73;
            this.lblMessage2.TabStop = false;
            this.lblMessage2.Text = "削除が選択された場合、編集した内容がソラボックス上に保存されませんので、ご注意ください。";
            //
            // pnlOfficeFileList
            //
            this.pnlOfficeFileList.AutoScroll = true;
            this.pnlOfficeFileList.ForeColor = global::System.Drawing.Color.FromArgb(238, 238, 238);
            this.pnlOfficeFileList.Location = new global::System.Drawing.Point(90, 175);
            this.pnlOfficeFileList.Name = "pnlOfficeFileList";
            this.pnlOfficeFileList.Size = new global::System.Drawing.Size(500, 203);
            this.pnlOfficeFileList.TabIndex = 74;
            //
            // bwGetOfficeFileList
            //
            this.bwGetOfficeFileList.WorkerReportsProgress = true;
            this.bwGetOfficeFileList.WorkerSupportsCancellation = true;
            this.bwGetOfficeFileList.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.bwGetOfficeFileList_DoWork);
            this.bwGetOfficeFileList.ProgressChanged += new global::System.ComponentModel.ProgressChangedEventHandler(this.bwGetOfficeFileList_ProgressChanged);
            this.bwGetOfficeFileList.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGetOfficeFileList_RunWorkerCompleted);
            //
            // VELRINIXOfficeFileSelectionForm
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new global::System.Drawing.Size(678, 450);
            this.Controls.Add(this.pnlOfficeFileList);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnSaveAll);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXOfficeFileSelectionForm";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.VELRINIXOfficeFileSelectionForm_FormClosed);
            this.Load += new global::System.EventHandler(this.VELRINIXOfficeFileSelectionForm_Load);
            this.Shown += new global::System.EventHandler(this.VELRINIXOfficeFileSelectionForm_Shown);
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    #endregion

    /// <summary>
    /// フォームクローズイベント処理
    /// </summary>
    /// <param name="sender">送信者</param>
    /// <param name="e">クローズ イベント データ</param>
        private void VELRINIXOfficeFileSelectionForm_FormClosed(object sender, global::System.Windows.Forms.FormClosedEventArgs e)
        {
            // バックグラウンドワーカーが処理中は停止させる
            global::System.ComponentModel.BackgroundWorker bwGetOfficeFileList = this.bwGetOfficeFileList;
    
            if (null != (global::System.Object)bwGetOfficeFileList && bwGetOfficeFileList.IsBusy)
            {
                this.bwGetOfficeFileList.CancelAsync();
            }
        }

        /// <summary>
        /// フォーム表示完了
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント データ</param>
        private void VELRINIXOfficeFileSelectionForm_Shown(object sender, global::System.EventArgs e)
        {
            if (this.bwGetOfficeFileList.IsBusy)
            {
                this.dispProcessingScreen("処理中", true);
            }
        }
    }
}
