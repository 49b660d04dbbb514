namespace VELRINIX
{
    partial class VELRINIXBackupState2Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        private unsafe void releaseResources()
        {
            if (this.m_p_cHistoryData != null)
            {
                this.m_p_cHistoryData = null;
            }
            if (this.m_p_cBackupFileList != null)
            {
                Module1.BackupFileList__deleteAll(this.m_p_cBackupFileList);
                Module1.delete(this.m_p_cBackupFileList);
                this.m_p_cBackupFileList = null;
            }
            if (this.m_pa_pbSituationList != null)
            {
                this.m_pa_pbSituationList = null;
            }
            if (this.m_pa_iSituationList != null)
            {
                Module1.free(this.m_pa_iSituationList);
                this.m_pa_iSituationList = null;
            }
            if (this.m_pa_lblStatusList != null)
            {
                this.m_pa_lblStatusList = null;
            }
            if (this.m_pa_iStatusList != null)
            {
                Module1.free(this.m_pa_iStatusList);
                this.m_pa_iStatusList = null;
            }
            if (this.m_pa_iErrorStatusList != null)
            {
                Module1.free(this.m_pa_iErrorStatusList);
                this.m_pa_iErrorStatusList = null;
            }

            if (this.m_p_cMultiplicityData != null)
            {
                Module1.MultiplicityData__deleteAll(this.m_p_cMultiplicityData);
                Module1.delete(this.m_p_cMultiplicityData);
                this.m_p_cMultiplicityData = null;
            }
            Module1.ReleaseMutex(this.m_hConnectSettingsMutex);
            Module1.CloseHandle(this.m_hConnectSettingsMutex);
            this.m_hConnectSettingsMutex = null;
            Module1.ReleaseMutex(this.m_hBackupSettingsMutex);
            Module1.CloseHandle(this.m_hBackupSettingsMutex);
            this.m_hBackupSettingsMutex = null;

            if (components != null)
            {
                components.Dispose();
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXBackupState2Form));
            this.bwAutobackupHistoryDetail = new System.ComponentModel.BackgroundWorker();
            this.label1 = new VELRINIX.VELRINIXLabel();
            this.lblBackupStartAt = new VELRINIX.VELRINIXLabel();
            this.label3 = new VELRINIX.VELRINIXLabel();
            this.label4 = new VELRINIX.VELRINIXLabel();
            this.label5 = new VELRINIX.VELRINIXLabel();
            this.label6 = new VELRINIX.VELRINIXLabel();
            this.label7 = new VELRINIX.VELRINIXLabel();
            this.label8 = new VELRINIX.VELRINIXLabel();
            this.lblFromFolder = new VELRINIX.VELRINIXLabel();
            this.lblToFolder = new VELRINIX.VELRINIXLabel();
            this.lblStatus = new VELRINIX.VELRINIXLabel();
            this.lblBackupEndAt = new VELRINIX.VELRINIXLabel();
            this.lblBackupFileSizeText = new VELRINIX.VELRINIXLabel();
            this.lblBackupFileCount = new VELRINIX.VELRINIXLabel();
            this.pnlHistoryDetailList = new System.Windows.Forms.Panel();
            this.btnListPrev = new VELRINIX.VELRINIXImageButton();
            this.btnListNext = new VELRINIX.VELRINIXImageButton();
            this.bwAutobackup = new System.ComponentModel.BackgroundWorker();
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.btnBack = new VELRINIX.VELRINIXImageButton();
            this.btnBackupState = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pnlRowHeader = new System.Windows.Forms.Panel();
            this.lblPage = new VELRINIX.VELRINIXLabel();
            this.cmbFilteringStatus = new System.Windows.Forms.ComboBox();
            this.tmrBackup = new System.Windows.Forms.Timer(this.components);
            this.pbWholeSituation = new System.Windows.Forms.ProgressBar();
            this.lblWholeSituation = new VELRINIX.VELRINIXLabel();
            this.bwAutobackupEnd = new System.ComponentModel.BackgroundWorker();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // bwAutobackupHistoryDetail
            // 
            this.bwAutobackupHistoryDetail.WorkerReportsProgress = true;
            this.bwAutobackupHistoryDetail.WorkerSupportsCancellation = true;
            this.bwAutobackupHistoryDetail.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAutobackupHistoryDetail_DoWork);
            this.bwAutobackupHistoryDetail.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAutobackupHistoryDetail_ProgressChanged);
            this.bwAutobackupHistoryDetail.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAutobackupHistoryDetail_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
            this.label1.Location = new System.Drawing.Point(95, 96);
            this.label1.Name = "label1";
            this.label1.ReadOnly = true;
            this.label1.Size = new System.Drawing.Size(93, 12);
            this.label1.TabIndex = 17;
            this.label1.TabStop = false;
            this.label1.Text = "開始日時：";
            // 
            // lblBackupStartAt
            // 
            this.lblBackupStartAt.BackColor = System.Drawing.Color.Transparent;
            this.lblBackupStartAt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblBackupStartAt.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblBackupStartAt.Location = new System.Drawing.Point(161, 96);
            this.lblBackupStartAt.Name = "lblBackupStartAt";
            this.lblBackupStartAt.ReadOnly = true;
            this.lblBackupStartAt.Size = new System.Drawing.Size(183, 12);
            this.lblBackupStartAt.TabIndex = 18;
            this.lblBackupStartAt.TabStop = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
            this.label3.Location = new System.Drawing.Point(95, 200);
            this.label3.Name = "label3";
            this.label3.ReadOnly = true;
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 19;
            this.label3.TabStop = false;
            this.label3.Text = "ステータス：";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
            this.label4.Location = new System.Drawing.Point(415, 174);
            this.label4.Name = "label4";
            this.label4.ReadOnly = true;
            this.label4.Size = new System.Drawing.Size(51, 12);
            this.label4.TabIndex = 20;
            this.label4.TabStop = false;
            this.label4.Text = "容量：";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
            this.label5.Location = new System.Drawing.Point(95, 174);
            this.label5.Name = "label5";
            this.label5.ReadOnly = true;
            this.label5.Size = new System.Drawing.Size(90, 12);
            this.label5.TabIndex = 21;
            this.label5.TabStop = false;
            this.label5.Text = "ファイル数：";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
            this.label6.Location = new System.Drawing.Point(95, 148);
            this.label6.Name = "label6";
            this.label6.ReadOnly = true;
            this.label6.Size = new System.Drawing.Size(182, 12);
            this.label6.TabIndex = 22;
            this.label6.TabStop = false;
            this.label6.Text = "バックアップ先フォルダ：";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
            this.label7.Location = new System.Drawing.Point(95, 122);
            this.label7.Name = "label7";
            this.label7.ReadOnly = true;
            this.label7.Size = new System.Drawing.Size(182, 12);
            this.label7.TabIndex = 23;
            this.label7.TabStop = false;
            this.label7.Text = "バックアップ元フォルダ：";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(167)))), ((int)(((byte)(52)))));
            this.label8.Location = new System.Drawing.Point(415, 96);
            this.label8.Name = "label8";
            this.label8.ReadOnly = true;
            this.label8.Size = new System.Drawing.Size(93, 12);
            this.label8.TabIndex = 24;
            this.label8.TabStop = false;
            this.label8.Text = "終了日時：";
            // 
            // lblFromFolder
            // 
            this.lblFromFolder.BackColor = System.Drawing.Color.Transparent;
            this.lblFromFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFromFolder.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFromFolder.Location = new System.Drawing.Point(225, 122);
            this.lblFromFolder.Name = "lblFromFolder";
            this.lblFromFolder.ReadOnly = true;
            this.lblFromFolder.Size = new System.Drawing.Size(508, 12);
            this.lblFromFolder.TabIndex = 25;
            this.lblFromFolder.TabStop = false;
            // 
            // lblToFolder
            // 
            this.lblToFolder.BackColor = System.Drawing.Color.Transparent;
            this.lblToFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblToFolder.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblToFolder.Location = new System.Drawing.Point(225, 148);
            this.lblToFolder.Name = "lblToFolder";
            this.lblToFolder.ReadOnly = true;
            this.lblToFolder.Size = new System.Drawing.Size(508, 12);
            this.lblToFolder.TabIndex = 26;
            this.lblToFolder.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblStatus.Location = new System.Drawing.Point(161, 200);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ReadOnly = true;
            this.lblStatus.Size = new System.Drawing.Size(572, 12);
            this.lblStatus.TabIndex = 27;
            this.lblStatus.TabStop = false;
            this.lblStatus.Text = "　　　　　\r\n　　　　　\r\n　　　　　";
            // 
            // lblBackupEndAt
            // 
            this.lblBackupEndAt.BackColor = System.Drawing.Color.Transparent;
            this.lblBackupEndAt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblBackupEndAt.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblBackupEndAt.Location = new System.Drawing.Point(481, 96);
            this.lblBackupEndAt.Name = "lblBackupEndAt";
            this.lblBackupEndAt.ReadOnly = true;
            this.lblBackupEndAt.Size = new System.Drawing.Size(183, 12);
            this.lblBackupEndAt.TabIndex = 28;
            this.lblBackupEndAt.TabStop = false;
            // 
            // lblBackupFileSizeText
            // 
            this.lblBackupFileSizeText.BackColor = System.Drawing.Color.Transparent;
            this.lblBackupFileSizeText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblBackupFileSizeText.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblBackupFileSizeText.Location = new System.Drawing.Point(452, 174);
            this.lblBackupFileSizeText.Name = "lblBackupFileSizeText";
            this.lblBackupFileSizeText.ReadOnly = true;
            this.lblBackupFileSizeText.Size = new System.Drawing.Size(240, 12);
            this.lblBackupFileSizeText.TabIndex = 29;
            this.lblBackupFileSizeText.TabStop = false;
            this.lblBackupFileSizeText.Text = "　　　　　";
            // 
            // lblBackupFileCount
            // 
            this.lblBackupFileCount.BackColor = System.Drawing.Color.Transparent;
            this.lblBackupFileCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblBackupFileCount.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblBackupFileCount.Location = new System.Drawing.Point(161, 174);
            this.lblBackupFileCount.Name = "lblBackupFileCount";
            this.lblBackupFileCount.ReadOnly = true;
            this.lblBackupFileCount.Size = new System.Drawing.Size(240, 12);
            this.lblBackupFileCount.TabIndex = 30;
            this.lblBackupFileCount.TabStop = false;
            this.lblBackupFileCount.Text = "　　　　　";
            // 
            // pnlHistoryDetailList
            // 
            this.pnlHistoryDetailList.AutoScroll = true;
            this.pnlHistoryDetailList.BackColor = System.Drawing.Color.White;
            this.pnlHistoryDetailList.Location = new System.Drawing.Point(95, 255);
            this.pnlHistoryDetailList.Name = "pnlHistoryDetailList";
            this.pnlHistoryDetailList.Size = new System.Drawing.Size(638, 153);
            this.pnlHistoryDetailList.TabIndex = 31;
            // 
            // btnListPrev
            // 
            this.btnListPrev.AutoSize = true;
            this.btnListPrev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnListPrev.BackColor = System.Drawing.Color.White;
            this.btnListPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnListPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListPrev.FlatAppearance.BorderSize = 0;
            this.btnListPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnListPrev.Image")));
            this.btnListPrev.ImageHover = null;
            this.btnListPrev.ImageInvalid = null;
            this.btnListPrev.ImageNormal = null;
            this.btnListPrev.Location = new System.Drawing.Point(621, 422);
            this.btnListPrev.Margin = new System.Windows.Forms.Padding(0);
            this.btnListPrev.Name = "btnListPrev";
            this.btnListPrev.Size = new System.Drawing.Size(63, 33);
            this.btnListPrev.TabIndex = 37;
            this.btnListPrev.UseVisualStyleBackColor = false;
            this.btnListPrev.Click += new System.EventHandler(this.btnListPrev_Click);
            // 
            // btnListNext
            // 
            this.btnListNext.AutoSize = true;
            this.btnListNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnListNext.BackColor = System.Drawing.Color.White;
            this.btnListNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnListNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListNext.FlatAppearance.BorderSize = 0;
            this.btnListNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListNext.Image = ((System.Drawing.Image)(resources.GetObject("btnListNext.Image")));
            this.btnListNext.ImageHover = null;
            this.btnListNext.ImageInvalid = null;
            this.btnListNext.ImageNormal = null;
            this.btnListNext.Location = new System.Drawing.Point(685, 422);
            this.btnListNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnListNext.Name = "btnListNext";
            this.btnListNext.Size = new System.Drawing.Size(63, 33);
            this.btnListNext.TabIndex = 38;
            this.btnListNext.UseVisualStyleBackColor = false;
            this.btnListNext.Click += new System.EventHandler(this.btnListNext_Click);
            // 
            // bwAutobackup
            // 
            this.bwAutobackup.WorkerReportsProgress = true;
            this.bwAutobackup.WorkerSupportsCancellation = true;
            this.bwAutobackup.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAutobackup_DoWork);
            this.bwAutobackup.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAutobackup_ProgressChanged);
            this.bwAutobackup.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAutobackup_RunWorkerCompleted);
            // 
            // tmrStatus
            // 
            this.tmrStatus.Interval = 1000;
            this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
            // 
            // btnBack
            // 
            this.btnBack.AutoSize = true;
            this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = null;
            this.btnBack.ImageInvalid = null;
            this.btnBack.ImageNormal = null;
            this.btnBack.Location = new System.Drawing.Point(91, 415);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 36;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnBackupState
            // 
            this.btnBackupState.BackColor = System.Drawing.Color.Transparent;
            this.btnBackupState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackupState.BackgroundImage")));
            this.btnBackupState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBackupState.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBackupState.FlatAppearance.BorderSize = 0;
            this.btnBackupState.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackupState.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackupState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackupState.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnBackupState.ForeColor = System.Drawing.Color.White;
            this.btnBackupState.Location = new System.Drawing.Point(0, 0);
            this.btnBackupState.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackupState.Name = "btnBackupState";
            this.btnBackupState.Size = new System.Drawing.Size(417, 39);
            this.btnBackupState.TabIndex = 40;
            this.btnBackupState.TabStop = false;
            this.btnBackupState.Text = "バックアップ状況";
            this.btnBackupState.UseVisualStyleBackColor = false;
            this.btnBackupState.Click += new System.EventHandler(this.btnBackupState_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(84, 112);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(660, 2);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 44;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(84, 138);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(660, 2);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 45;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(84, 164);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(660, 2);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 46;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(84, 190);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(660, 2);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 47;
            this.pictureBox4.TabStop = false;
            // 
            // pnlRowHeader
            // 
            this.pnlRowHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.pnlRowHeader.Location = new System.Drawing.Point(95, 236);
            this.pnlRowHeader.Name = "pnlRowHeader";
            this.pnlRowHeader.Size = new System.Drawing.Size(638, 20);
            this.pnlRowHeader.TabIndex = 0;
            // 
            // lblPage
            // 
            this.lblPage.BackColor = System.Drawing.Color.Transparent;
            this.lblPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblPage.Location = new System.Drawing.Point(290, 433);
            this.lblPage.Name = "lblPage";
            this.lblPage.ReadOnly = true;
            this.lblPage.Size = new System.Drawing.Size(332, 12);
            this.lblPage.TabIndex = 31;
            this.lblPage.TabStop = false;
            this.lblPage.Text = "　　　　　";
            this.lblPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbFilteringStatus
            // 
            this.cmbFilteringStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilteringStatus.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbFilteringStatus.FormattingEnabled = true;
            this.cmbFilteringStatus.Items.AddRange(new object[] {
            "すべて",
            "完了",
            "完了（差分なし）",
            "完了以外",
            "-未完了（権限なし検出）",
            "-未完了（禁止文字検出）",
            "-未完了（容量不足）",
            "-未完了（通信エラー）",
            "-未完了（メモリ不足）",
            "-未完了（不慮の事態）",
            "-未完了（中断）",
            "未実行"});
            this.cmbFilteringStatus.Location = new System.Drawing.Point(535, 197);
            this.cmbFilteringStatus.Name = "cmbFilteringStatus";
            this.cmbFilteringStatus.Size = new System.Drawing.Size(177, 20);
            this.cmbFilteringStatus.TabIndex = 48;
            this.cmbFilteringStatus.Visible = false;
            this.cmbFilteringStatus.SelectedIndexChanged += new System.EventHandler(this.cmbFilteringStatus_SelectedIndexChanged);
            // 
            // pbWholeSituation
            // 
            this.pbWholeSituation.Location = new System.Drawing.Point(161, 218);
            this.pbWholeSituation.Name = "pbWholeSituation";
            this.pbWholeSituation.Size = new System.Drawing.Size(518, 12);
            this.pbWholeSituation.Step = 1;
            this.pbWholeSituation.TabIndex = 50;
            this.pbWholeSituation.Value = 1;
            this.pbWholeSituation.Visible = false;
            // 
            // lblWholeSituation
            // 
            this.lblWholeSituation.BackColor = System.Drawing.Color.Transparent;
            this.lblWholeSituation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblWholeSituation.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblWholeSituation.Location = new System.Drawing.Point(682, 218);
            this.lblWholeSituation.Name = "lblWholeSituation";
            this.lblWholeSituation.ReadOnly = true;
            this.lblWholeSituation.Size = new System.Drawing.Size(30, 12);
            this.lblWholeSituation.TabIndex = 78;
            this.lblWholeSituation.TabStop = false;
            this.lblWholeSituation.Text = "1%";
            this.lblWholeSituation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lblWholeSituation.Visible = false;
            // 
            // bwAutobackupEnd
            // 
            this.bwAutobackupEnd.WorkerReportsProgress = true;
            this.bwAutobackupEnd.WorkerSupportsCancellation = true;
            this.bwAutobackupEnd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwAutobackupEnd_DoWork);
            this.bwAutobackupEnd.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwAutobackupEnd_ProgressChanged);
            this.bwAutobackupEnd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwAutobackupEnd_RunWorkerCompleted);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.Location = new System.Drawing.Point(60, 77);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(700, 410);
            this.pictureBox5.TabIndex = 79;
            this.pictureBox5.TabStop = false;
            // 
            // VELRINIXBackupState2Form
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(834, 520);
            this.Controls.Add(this.lblWholeSituation);
            this.Controls.Add(this.pbWholeSituation);
            this.Controls.Add(this.cmbFilteringStatus);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.pnlRowHeader);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnBackupState);
            this.Controls.Add(this.btnListPrev);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnListNext);
            this.Controls.Add(this.pnlHistoryDetailList);
            this.Controls.Add(this.lblBackupFileCount);
            this.Controls.Add(this.lblBackupFileSizeText);
            this.Controls.Add(this.lblBackupEndAt);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblToFolder);
            this.Controls.Add(this.lblFromFolder);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblBackupStartAt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox5);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXBackupState2Form";
            this.ShowIcon = true;
            this.Text = "自動バックアップ専用ツール";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXBackupState2Form_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXBackupState2Form_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXBackupState2Form_Load);
            this.Shown += new System.EventHandler(this.VELRINIXBackupState2Form_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.BackgroundWorker bwAutobackupHistoryDetail;
        private VELRINIXLabel label1;
        private VELRINIXLabel lblBackupStartAt;
        private VELRINIXLabel label3;
        private VELRINIXLabel label4;
        private VELRINIXLabel label5;
        private VELRINIXLabel label6;
        private VELRINIXLabel label7;
        private VELRINIXLabel label8;
        private VELRINIXLabel lblFromFolder;
        private VELRINIXLabel lblToFolder;
        private VELRINIXLabel lblStatus;
        private VELRINIXLabel lblBackupEndAt;
        private VELRINIXLabel lblBackupFileSizeText;
        private VELRINIXLabel lblBackupFileCount;
        private System.Windows.Forms.Panel pnlHistoryDetailList;
        private System.ComponentModel.BackgroundWorker bwAutobackup;
        private System.Windows.Forms.Timer tmrStatus;
        private VELRINIXImageButton btnBack;
        private VELRINIXImageButton btnListPrev;
        private VELRINIXImageButton btnListNext;
        private System.Windows.Forms.Button btnBackupState;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel pnlRowHeader;
        private VELRINIXLabel lblPage;
        private System.Windows.Forms.ComboBox cmbFilteringStatus;
        private System.Windows.Forms.Timer tmrBackup;
        private System.Windows.Forms.ProgressBar pbWholeSituation;
        private VELRINIXLabel lblWholeSituation;
        private System.ComponentModel.BackgroundWorker bwAutobackupEnd;
        private System.Windows.Forms.PictureBox pictureBox5;
    }
}
