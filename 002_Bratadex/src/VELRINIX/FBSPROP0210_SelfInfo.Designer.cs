namespace VELRINIX
{
    partial class FBSPROP0210_SelfInfo
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			try
			{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0210_SelfInfo));
            this.lblTitle = new System.Windows.Forms.Label();
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.lblControlType = new System.Windows.Forms.Label();
            this.picControlType = new System.Windows.Forms.PictureBox();
            this.rdoControlType1 = new System.Windows.Forms.RadioButton();
            this.rdoControlType2 = new System.Windows.Forms.RadioButton();
            this.lblControlNumber = new System.Windows.Forms.Label();
            this.picControlNumber = new System.Windows.Forms.PictureBox();
            this.txtControlNumber = new System.Windows.Forms.TextBox();
            this.lblControlNumberComment = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.lblDepartmentComment = new System.Windows.Forms.Label();
            this.lblFullName = new System.Windows.Forms.Label();
            this.picFullName = new System.Windows.Forms.PictureBox();
            this.txtLastName = new BratadexPlaceholderTextBox();
            this.txtFirstName = new BratadexPlaceholderTextBox();
            this.lblFullNameComment = new System.Windows.Forms.Label();
            this.lblFullNameKana = new System.Windows.Forms.Label();
            this.picFullNameKana = new System.Windows.Forms.PictureBox();
            this.txtLastNameKana = new BratadexPlaceholderTextBox();
            this.txtFirstNameKana = new BratadexPlaceholderTextBox();
            this.lblFullNameKanaComment = new System.Windows.Forms.Label();
            this.lblMyNumber = new System.Windows.Forms.Label();
            this.lblMyNumberComment = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.picEmail = new System.Windows.Forms.PictureBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtEmail2 = new Bratadex.Ctrl.CBlockPasteTextBox();
            this.lblEmailComment = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddressComment = new System.Windows.Forms.Label();
            this.lblAddressComment2 = new System.Windows.Forms.Label();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.dcbBirthday = new FBSPROP0070_DateComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picControlType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControlNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(16, 39);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(57, 12);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "本人情報";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picLine1
            // 
            this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new System.Drawing.Point(16, 59);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new System.Drawing.Size(750, 2);
            this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine1.TabIndex = 175;
            this.picLine1.TabStop = false;
            // 
            // lblControlType
            // 
            this.lblControlType.AutoSize = true;
            this.lblControlType.BackColor = System.Drawing.Color.Transparent;
            this.lblControlType.Location = new System.Drawing.Point(30, 12);
            this.lblControlType.Name = "lblControlType";
            this.lblControlType.Size = new System.Drawing.Size(29, 12);
            this.lblControlType.TabIndex = 0;
            this.lblControlType.Text = "区分";
            this.lblControlType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picControlType
            // 
            this.picControlType.BackColor = System.Drawing.Color.Transparent;
            this.picControlType.Image = ((System.Drawing.Image)(resources.GetObject("picControlType.Image")));
            this.picControlType.Location = new System.Drawing.Point(90, 10);
            this.picControlType.Name = "picControlType";
            this.picControlType.Size = new System.Drawing.Size(31, 16);
            this.picControlType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picControlType.TabIndex = 177;
            this.picControlType.TabStop = false;
            // 
            // rdoControlType1
            // 
            this.rdoControlType1.AutoSize = true;
            this.rdoControlType1.Checked = true;
            this.rdoControlType1.Location = new System.Drawing.Point(184, 10);
            this.rdoControlType1.Name = "rdoControlType1";
            this.rdoControlType1.Size = new System.Drawing.Size(59, 16);
            this.rdoControlType1.TabIndex = 1;
            this.rdoControlType1.TabStop = true;
            this.rdoControlType1.Text = "従業員";
            this.rdoControlType1.UseVisualStyleBackColor = true;
            // 
            // rdoControlType2
            // 
            this.rdoControlType2.AutoSize = true;
            this.rdoControlType2.Location = new System.Drawing.Point(288, 10);
            this.rdoControlType2.Name = "rdoControlType2";
            this.rdoControlType2.Size = new System.Drawing.Size(83, 16);
            this.rdoControlType2.TabIndex = 2;
            this.rdoControlType2.Text = "個人事業主";
            this.rdoControlType2.UseVisualStyleBackColor = true;
            // 
            // lblControlNumber
            // 
            this.lblControlNumber.AutoSize = true;
            this.lblControlNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblControlNumber.Location = new System.Drawing.Point(30, 76);
            this.lblControlNumber.Name = "lblControlNumber";
            this.lblControlNumber.Size = new System.Drawing.Size(83, 12);
            this.lblControlNumber.TabIndex = 4;
            this.lblControlNumber.Text = "社員・管理番号";
            this.lblControlNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picControlNumber
            // 
            this.picControlNumber.BackColor = System.Drawing.Color.White;
            this.picControlNumber.Image = ((System.Drawing.Image)(resources.GetObject("picControlNumber.Image")));
            this.picControlNumber.Location = new System.Drawing.Point(117, 74);
            this.picControlNumber.Name = "picControlNumber";
            this.picControlNumber.Size = new System.Drawing.Size(31, 16);
            this.picControlNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picControlNumber.TabIndex = 181;
            this.picControlNumber.TabStop = false;
            // 
            // txtControlNumber
            // 
            this.txtControlNumber.Location = new System.Drawing.Point(160, 73);
            this.txtControlNumber.Name = "txtControlNumber";
            this.txtControlNumber.Size = new System.Drawing.Size(300, 19);
            this.txtControlNumber.TabIndex = 5;
            // 
            // lblControlNumberComment
            // 
            this.lblControlNumberComment.AutoSize = true;
            this.lblControlNumberComment.BackColor = System.Drawing.Color.Transparent;
            this.lblControlNumberComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblControlNumberComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblControlNumberComment.Location = new System.Drawing.Point(463, 77);
            this.lblControlNumberComment.Name = "lblControlNumberComment";
            this.lblControlNumberComment.Size = new System.Drawing.Size(61, 11);
            this.lblControlNumberComment.TabIndex = 6;
            this.lblControlNumberComment.Text = "50文字以内";
            this.lblControlNumberComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartment.Location = new System.Drawing.Point(30, 107);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(29, 12);
            this.lblDepartment.TabIndex = 7;
            this.lblDepartment.Text = "部署";
            this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(160, 104);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(300, 19);
            this.txtDepartment.TabIndex = 8;
            // 
            // lblDepartmentComment
            // 
            this.lblDepartmentComment.AutoSize = true;
            this.lblDepartmentComment.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartmentComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDepartmentComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblDepartmentComment.Location = new System.Drawing.Point(463, 108);
            this.lblDepartmentComment.Name = "lblDepartmentComment";
            this.lblDepartmentComment.Size = new System.Drawing.Size(61, 11);
            this.lblDepartmentComment.TabIndex = 9;
            this.lblDepartmentComment.Text = "50文字以内";
            this.lblDepartmentComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.BackColor = System.Drawing.Color.Transparent;
            this.lblFullName.Location = new System.Drawing.Point(30, 138);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new System.Drawing.Size(29, 12);
            this.lblFullName.TabIndex = 10;
            this.lblFullName.Text = "氏名";
            this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picFullName
            // 
            this.picFullName.BackColor = System.Drawing.Color.Transparent;
            this.picFullName.Image = ((System.Drawing.Image)(resources.GetObject("picFullName.Image")));
            this.picFullName.Location = new System.Drawing.Point(70, 136);
            this.picFullName.Name = "picFullName";
            this.picFullName.Size = new System.Drawing.Size(31, 16);
            this.picFullName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFullName.TabIndex = 191;
            this.picFullName.TabStop = false;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(160, 135);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(140, 19);
            this.txtLastName.TabIndex = 11;
            this.txtLastName.WatermarkText = "姓";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(320, 135);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(140, 19);
            this.txtFirstName.TabIndex = 12;
            this.txtFirstName.WatermarkText = "名";
            // 
            // lblFullNameComment
            // 
            this.lblFullNameComment.AutoSize = true;
            this.lblFullNameComment.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullNameComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblFullNameComment.Location = new System.Drawing.Point(463, 139);
            this.lblFullNameComment.Name = "lblFullNameComment";
            this.lblFullNameComment.Size = new System.Drawing.Size(61, 11);
            this.lblFullNameComment.TabIndex = 13;
            this.lblFullNameComment.Text = "50文字以内";
            this.lblFullNameComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFullNameKana
            // 
            this.lblFullNameKana.AutoSize = true;
            this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKana.Location = new System.Drawing.Point(30, 169);
            this.lblFullNameKana.Name = "lblFullNameKana";
            this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
            this.lblFullNameKana.TabIndex = 14;
            this.lblFullNameKana.Text = "氏名カナ";
            this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picFullNameKana
            // 
            this.picFullNameKana.BackColor = System.Drawing.Color.Transparent;
            this.picFullNameKana.Image = ((System.Drawing.Image)(resources.GetObject("picFullNameKana.Image")));
            this.picFullNameKana.Location = new System.Drawing.Point(85, 167);
            this.picFullNameKana.Name = "picFullNameKana";
            this.picFullNameKana.Size = new System.Drawing.Size(31, 16);
            this.picFullNameKana.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFullNameKana.TabIndex = 196;
            this.picFullNameKana.TabStop = false;
            // 
            // txtLastNameKana
            // 
            this.txtLastNameKana.Location = new System.Drawing.Point(160, 166);
            this.txtLastNameKana.Name = "txtLastNameKana";
            this.txtLastNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtLastNameKana.TabIndex = 15;
            this.txtLastNameKana.WatermarkText = "セイ";
            // 
            // txtFirstNameKana
            // 
            this.txtFirstNameKana.Location = new System.Drawing.Point(320, 166);
            this.txtFirstNameKana.Name = "txtFirstNameKana";
            this.txtFirstNameKana.Size = new System.Drawing.Size(140, 19);
            this.txtFirstNameKana.TabIndex = 16;
            this.txtFirstNameKana.WatermarkText = "メイ";
            // 
            // lblFullNameKanaComment
            // 
            this.lblFullNameKanaComment.AutoSize = true;
            this.lblFullNameKanaComment.BackColor = System.Drawing.Color.Transparent;
            this.lblFullNameKanaComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFullNameKanaComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblFullNameKanaComment.Location = new System.Drawing.Point(463, 170);
            this.lblFullNameKanaComment.Name = "lblFullNameKanaComment";
            this.lblFullNameKanaComment.Size = new System.Drawing.Size(61, 11);
            this.lblFullNameKanaComment.TabIndex = 17;
            this.lblFullNameKanaComment.Text = "50文字以内";
            this.lblFullNameKanaComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumber
            // 
            this.lblMyNumber.AutoSize = true;
            this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumber.Location = new System.Drawing.Point(30, 196);
            this.lblMyNumber.Name = "lblMyNumber";
            this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
            this.lblMyNumber.TabIndex = 18;
            this.lblMyNumber.Text = "個人番号";
            this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMyNumberComment
            // 
            this.lblMyNumberComment.AutoSize = true;
            this.lblMyNumberComment.BackColor = System.Drawing.Color.Transparent;
            this.lblMyNumberComment.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMyNumberComment.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblMyNumberComment.Location = new System.Drawing.Point(160, 196);
            this.lblMyNumberComment.Name = "lblMyNumberComment";
            this.lblMyNumberComment.Size = new System.Drawing.Size(154, 12);
            this.lblMyNumberComment.TabIndex = 19;
            this.lblMyNumberComment.Text = "編集画面から入力してください。";
            this.lblMyNumberComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.Location = new System.Drawing.Point(30, 223);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(69, 12);
            this.lblEmail.TabIndex = 20;
            this.lblEmail.Text = "メールアドレス";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picEmail
            // 
            this.picEmail.BackColor = System.Drawing.Color.Transparent;
            this.picEmail.Image = ((System.Drawing.Image)(resources.GetObject("picEmail.Image")));
            this.picEmail.Location = new System.Drawing.Point(103, 221);
            this.picEmail.Name = "picEmail";
            this.picEmail.Size = new System.Drawing.Size(31, 16);
            this.picEmail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picEmail.TabIndex = 200;
            this.picEmail.TabStop = false;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(160, 220);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(300, 19);
            this.txtEmail.TabIndex = 21;
            // 
            // txtEmail2
            // 
            this.txtEmail2.Location = new System.Drawing.Point(160, 251);
            this.txtEmail2.Name = "txtEmail2";
            this.txtEmail2.ShortcutsEnabled = false;
            this.txtEmail2.Size = new System.Drawing.Size(300, 19);
            this.txtEmail2.TabIndex = 22;
            // 
            // lblEmailComment
            // 
            this.lblEmailComment.AutoSize = true;
            this.lblEmailComment.BackColor = System.Drawing.Color.Transparent;
            this.lblEmailComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEmailComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblEmailComment.Location = new System.Drawing.Point(463, 255);
            this.lblEmailComment.Name = "lblEmailComment";
            this.lblEmailComment.Size = new System.Drawing.Size(161, 11);
            this.lblEmailComment.TabIndex = 23;
            this.lblEmailComment.Text = "確認のため、再度入力してください。";
            this.lblEmailComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblAddress.Location = new System.Drawing.Point(30, 285);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(29, 12);
            this.lblAddress.TabIndex = 24;
            this.lblAddress.Text = "住所";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(160, 282);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(300, 19);
            this.txtAddress.TabIndex = 25;
            // 
            // lblAddressComment
            // 
            this.lblAddressComment.AutoSize = true;
            this.lblAddressComment.BackColor = System.Drawing.Color.Transparent;
            this.lblAddressComment.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAddressComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(40)))), ((int)(((byte)(127)))));
            this.lblAddressComment.Location = new System.Drawing.Point(463, 286);
            this.lblAddressComment.Name = "lblAddressComment";
            this.lblAddressComment.Size = new System.Drawing.Size(67, 11);
            this.lblAddressComment.TabIndex = 26;
            this.lblAddressComment.Text = "200文字以内";
            this.lblAddressComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddressComment2
            // 
            this.lblAddressComment2.AutoSize = true;
            this.lblAddressComment2.BackColor = System.Drawing.Color.Transparent;
            this.lblAddressComment2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAddressComment2.ForeColor = System.Drawing.Color.Red;
            this.lblAddressComment2.Location = new System.Drawing.Point(160, 313);
            this.lblAddressComment2.Name = "lblAddressComment2";
            this.lblAddressComment2.Size = new System.Drawing.Size(239, 12);
            this.lblAddressComment2.TabIndex = 27;
            this.lblAddressComment2.Text = "※住民票に登録している住所を入力してください。";
            this.lblAddressComment2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
            this.lblBirthday.Location = new System.Drawing.Point(30, 341);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(53, 12);
            this.lblBirthday.TabIndex = 28;
            this.lblBirthday.Text = "生年月日";
            this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dcbBirthday
            // 
            this.dcbBirthday.BackColor = System.Drawing.Color.Transparent;
            this.dcbBirthday.Location = new System.Drawing.Point(164, 337);
            this.dcbBirthday.Name = "dcbBirthday";
            this.dcbBirthday.Size = new System.Drawing.Size(238, 21);
            this.dcbBirthday.TabIndex = 29;
            // 
            // FBSPROP0210_SelfInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dcbBirthday);
            this.Controls.Add(this.lblAddressComment);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.lblAddressComment2);
            this.Controls.Add(this.lblEmailComment);
            this.Controls.Add(this.txtEmail2);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.picEmail);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblMyNumberComment);
            this.Controls.Add(this.lblMyNumber);
            this.Controls.Add(this.picFullNameKana);
            this.Controls.Add(this.lblFullNameKanaComment);
            this.Controls.Add(this.txtFirstNameKana);
            this.Controls.Add(this.txtLastNameKana);
            this.Controls.Add(this.lblFullNameKana);
            this.Controls.Add(this.picFullName);
            this.Controls.Add(this.lblFullNameComment);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblFullName);
            this.Controls.Add(this.lblDepartmentComment);
            this.Controls.Add(this.txtDepartment);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.lblControlNumberComment);
            this.Controls.Add(this.txtControlNumber);
            this.Controls.Add(this.picControlNumber);
            this.Controls.Add(this.lblControlNumber);
            this.Controls.Add(this.rdoControlType2);
            this.Controls.Add(this.rdoControlType1);
            this.Controls.Add(this.picControlType);
            this.Controls.Add(this.lblControlType);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblTitle);
            this.Name = "FBSPROP0210_SelfInfo";
            this.Size = new System.Drawing.Size(770, 374);
            ((System.ComponentModel.ISupportInitialize)(this.picControlType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picControlNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFullNameKana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picLine1;
        private System.Windows.Forms.Label lblControlType;
        private System.Windows.Forms.PictureBox picControlType;
        private System.Windows.Forms.RadioButton rdoControlType1;
        private System.Windows.Forms.RadioButton rdoControlType2;
        private System.Windows.Forms.Label lblControlNumber;
        private System.Windows.Forms.PictureBox picControlNumber;
        private System.Windows.Forms.TextBox txtControlNumber;
        private System.Windows.Forms.Label lblControlNumberComment;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.TextBox txtDepartment;
        private System.Windows.Forms.Label lblDepartmentComment;
        private System.Windows.Forms.Label lblFullName;
        private System.Windows.Forms.PictureBox picFullName;
        private BratadexPlaceholderTextBox txtLastName;
        private BratadexPlaceholderTextBox txtFirstName;
        private System.Windows.Forms.Label lblFullNameComment;
        private System.Windows.Forms.Label lblFullNameKana;
        private System.Windows.Forms.PictureBox picFullNameKana;
        private BratadexPlaceholderTextBox txtLastNameKana;
        private BratadexPlaceholderTextBox txtFirstNameKana;
        private System.Windows.Forms.Label lblFullNameKanaComment;
        private System.Windows.Forms.Label lblMyNumber;
        private System.Windows.Forms.Label lblMyNumberComment;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.PictureBox picEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private Bratadex.Ctrl.CBlockPasteTextBox txtEmail2;
        private System.Windows.Forms.Label lblEmailComment;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblAddressComment;
        private System.Windows.Forms.Label lblAddressComment2;
        private System.Windows.Forms.Label lblBirthday;
        private FBSPROP0070_DateComboBox dcbBirthday;
    }
}
