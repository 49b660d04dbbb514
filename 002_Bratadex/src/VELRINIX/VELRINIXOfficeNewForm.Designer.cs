namespace VELRINIX
{
    partial class VELRINIXOfficeNewForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXOfficeNewForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.lblItem1 = new VELRINIXLabel();
            this.lblItem2 = new VELRINIXLabel();
            this.rdoWord = new System.Windows.Forms.RadioButton();
            this.rdoExcel = new System.Windows.Forms.RadioButton();
            this.rdoPowerpoint = new System.Windows.Forms.RadioButton();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnCancel = new VELRINIXImageButton();
            this.btnOpenToOffice = new VELRINIXImageButton();
            this.lblMessage1 = new VELRINIXLabel();
            this.picWord = new System.Windows.Forms.PictureBox();
            this.picExcel = new System.Windows.Forms.PictureBox();
            this.picPowerPoint = new System.Windows.Forms.PictureBox();
            this.lblExtension = new VELRINIXLabel();
            this.lblMessage2 = new VELRINIXLabel();
            this.bwOfficeFileNew = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPowerPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(64, 47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(550, 310);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(88, 71);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(260, 12);
            this.lblTitle.TabIndex = 50;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "MS Office Onlineファイル 新規作成";
            // 
            // lblItem1
            // 
            this.lblItem1.BackColor = System.Drawing.Color.Transparent;
            this.lblItem1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblItem1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblItem1.Location = new System.Drawing.Point(104, 151);
            this.lblItem1.Multiline = true;
            this.lblItem1.Name = "lblItem1";
            this.lblItem1.ReadOnly = true;
            this.lblItem1.Size = new System.Drawing.Size(70, 14);
            this.lblItem1.TabIndex = 53;
            this.lblItem1.TabStop = false;
            this.lblItem1.Text = "ファイル形式：";
            // 
            // lblItem2
            // 
            this.lblItem2.BackColor = System.Drawing.Color.Transparent;
            this.lblItem2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblItem2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblItem2.Location = new System.Drawing.Point(104, 259);
            this.lblItem2.Multiline = true;
            this.lblItem2.Name = "lblItem2";
            this.lblItem2.ReadOnly = true;
            this.lblItem2.Size = new System.Drawing.Size(70, 14);
            this.lblItem2.TabIndex = 54;
            this.lblItem2.TabStop = false;
            this.lblItem2.Text = "ファイル名：";
            // 
            // rdoWord
            // 
            this.rdoWord.AutoSize = true;
            this.rdoWord.BackColor = System.Drawing.Color.White;
            this.rdoWord.Location = new System.Drawing.Point(180, 149);
            this.rdoWord.Name = "rdoWord";
            this.rdoWord.Size = new System.Drawing.Size(80, 16);
            this.rdoWord.TabIndex = 55;
            this.rdoWord.TabStop = true;
            this.rdoWord.Text = "　　　　Word";
            this.rdoWord.UseVisualStyleBackColor = false;
            this.rdoWord.CheckedChanged += new System.EventHandler(this.rdoWord_CheckedChanged);
            // 
            // rdoExcel
            // 
            this.rdoExcel.AutoSize = true;
            this.rdoExcel.BackColor = System.Drawing.Color.White;
            this.rdoExcel.Location = new System.Drawing.Point(180, 184);
            this.rdoExcel.Name = "rdoExcel";
            this.rdoExcel.Size = new System.Drawing.Size(83, 16);
            this.rdoExcel.TabIndex = 56;
            this.rdoExcel.TabStop = true;
            this.rdoExcel.Text = "　　　　Excel";
            this.rdoExcel.UseVisualStyleBackColor = false;
            this.rdoExcel.CheckedChanged += new System.EventHandler(this.rdoExcel_CheckedChanged);
            // 
            // rdoPowerpoint
            // 
            this.rdoPowerpoint.AutoSize = true;
            this.rdoPowerpoint.BackColor = System.Drawing.Color.White;
            this.rdoPowerpoint.Location = new System.Drawing.Point(180, 219);
            this.rdoPowerpoint.Name = "rdoPowerpoint";
            this.rdoPowerpoint.Size = new System.Drawing.Size(112, 16);
            this.rdoPowerpoint.TabIndex = 57;
            this.rdoPowerpoint.TabStop = true;
            this.rdoPowerpoint.Text = "　　　　PowerPoint";
            this.rdoPowerpoint.UseVisualStyleBackColor = false;
            this.rdoPowerpoint.CheckedChanged += new System.EventHandler(this.rdoPowerpoint_CheckedChanged);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(180, 256);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(280, 19);
            this.txtFileName.TabIndex = 58;
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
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
            this.btnCancel.Location = new System.Drawing.Point(64, 360);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(138, 43);
            this.btnCancel.TabIndex = 61;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOpenToOffice
            // 
            this.btnOpenToOffice.AutoSize = true;
            this.btnOpenToOffice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOpenToOffice.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenToOffice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenToOffice.FlatAppearance.BorderSize = 0;
            this.btnOpenToOffice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOpenToOffice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOpenToOffice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenToOffice.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenToOffice.Image")));
            this.btnOpenToOffice.ImageHover = null;
            this.btnOpenToOffice.ImageInvalid = null;
            this.btnOpenToOffice.ImageNormal = null;
            this.btnOpenToOffice.Location = new System.Drawing.Point(406, 360);
            this.btnOpenToOffice.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpenToOffice.Name = "btnOpenToOffice";
            this.btnOpenToOffice.Size = new System.Drawing.Size(208, 43);
            this.btnOpenToOffice.TabIndex = 62;
            this.btnOpenToOffice.UseVisualStyleBackColor = false;
            this.btnOpenToOffice.Click += new System.EventHandler(this.btnOpenToOffice_Click);
            // 
            // lblMessage1
            // 
            this.lblMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessage1.Location = new System.Drawing.Point(88, 101);
            this.lblMessage1.Multiline = true;
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new System.Drawing.Size(503, 31);
            this.lblMessage1.TabIndex = 71;
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "作成するMS Office Onlineファイルのファイル形式を選択し、\r\nファイル名を入力してください。";
            // 
            // picWord
            // 
            this.picWord.Image = ((System.Drawing.Image)(resources.GetObject("picWord.Image")));
            this.picWord.Location = new System.Drawing.Point(200, 146);
            this.picWord.Name = "picWord";
            this.picWord.Size = new System.Drawing.Size(22, 22);
            this.picWord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picWord.TabIndex = 72;
            this.picWord.TabStop = false;
            // 
            // picExcel
            // 
            this.picExcel.Image = ((System.Drawing.Image)(resources.GetObject("picExcel.Image")));
            this.picExcel.Location = new System.Drawing.Point(200, 181);
            this.picExcel.Name = "picExcel";
            this.picExcel.Size = new System.Drawing.Size(22, 22);
            this.picExcel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picExcel.TabIndex = 73;
            this.picExcel.TabStop = false;
            // 
            // picPowerPoint
            // 
            this.picPowerPoint.Image = ((System.Drawing.Image)(resources.GetObject("picPowerPoint.Image")));
            this.picPowerPoint.Location = new System.Drawing.Point(200, 216);
            this.picPowerPoint.Name = "picPowerPoint";
            this.picPowerPoint.Size = new System.Drawing.Size(22, 22);
            this.picPowerPoint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picPowerPoint.TabIndex = 74;
            this.picPowerPoint.TabStop = false;
            // 
            // lblExtension
            // 
            this.lblExtension.BackColor = System.Drawing.Color.Transparent;
            this.lblExtension.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblExtension.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblExtension.Location = new System.Drawing.Point(466, 259);
            this.lblExtension.Multiline = true;
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.ReadOnly = true;
            this.lblExtension.Size = new System.Drawing.Size(80, 14);
            this.lblExtension.TabIndex = 59;
            this.lblExtension.TabStop = false;
            this.lblExtension.Text = ".docx";
            // 
            // lblMessage2
            // 
            this.lblMessage2.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessage2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblMessage2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblMessage2.Location = new System.Drawing.Point(180, 281);
            this.lblMessage2.Multiline = true;
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.ReadOnly = true;
            this.lblMessage2.Size = new System.Drawing.Size(280, 42);
            this.lblMessage2.TabIndex = 75;
            this.lblMessage2.TabStop = false;
            this.lblMessage2.Text = "72文字以内\r\n使用不可文字（\\ / : * ? \" < > |）\r\nファイル名の先頭に（. ~）は使用できません";
            // 
            // bwOfficeFileNew
            // 
            this.bwOfficeFileNew.WorkerReportsProgress = true;
            this.bwOfficeFileNew.WorkerSupportsCancellation = true;
            this.bwOfficeFileNew.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwOfficeFileNew_DoWork);
            this.bwOfficeFileNew.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwOfficeFileNew_ProgressChanged);
            this.bwOfficeFileNew.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwOfficeFileNew_RunWorkerCompleted);
            // 
            // VELRINIXOfficeNewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 450);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.picPowerPoint);
            this.Controls.Add(this.picExcel);
            this.Controls.Add(this.picWord);
            this.Controls.Add(this.lblMessage1);
            this.Controls.Add(this.btnOpenToOffice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblExtension);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.rdoPowerpoint);
            this.Controls.Add(this.rdoExcel);
            this.Controls.Add(this.rdoWord);
            this.Controls.Add(this.lblItem2);
            this.Controls.Add(this.lblItem1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXOfficeNewForm";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXOfficeNewForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXOfficeNewForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPowerPoint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private VELRINIXLabel lblItem1;
        private System.Windows.Forms.RadioButton rdoWord;
        private System.Windows.Forms.PictureBox picWord;
        private System.Windows.Forms.RadioButton rdoExcel;
        private System.Windows.Forms.PictureBox picExcel;
        private System.Windows.Forms.RadioButton rdoPowerpoint;
        private System.Windows.Forms.PictureBox picPowerPoint;
        private VELRINIXLabel lblItem2;
        private System.Windows.Forms.TextBox txtFileName;
        private VELRINIXLabel lblExtension;
        private VELRINIXLabel lblMessage2;
        private VELRINIXImageButton btnCancel;
        private VELRINIXImageButton btnOpenToOffice;
        private System.ComponentModel.BackgroundWorker bwOfficeFileNew;
    }
}
