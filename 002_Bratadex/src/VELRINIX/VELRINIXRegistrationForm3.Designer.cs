namespace VELRINIX
{
  partial class VELRINIXRegistrationForm3
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXRegistrationForm3));
      this.picBack = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.btnBack = new VELRINIX.VELRINIXImageButton();
      this.btnRegister = new VELRINIX.VELRINIXImageButton();
      this.pnlConfirmation = new System.Windows.Forms.Panel();
      this.lblAnswer2Value = new VELRINIX.VELRINIXLabel();
      this.lblAnswer2 = new System.Windows.Forms.Label();
      this.lblHint2Value = new VELRINIX.VELRINIXLabel();
      this.lblHint2 = new System.Windows.Forms.Label();
      this.picLine5 = new System.Windows.Forms.PictureBox();
      this.lblAnswer1Value = new VELRINIX.VELRINIXLabel();
      this.lblAnswer1 = new System.Windows.Forms.Label();
      this.lblHint1Value = new VELRINIX.VELRINIXLabel();
      this.lblHint1 = new System.Windows.Forms.Label();
      this.picLine4 = new System.Windows.Forms.PictureBox();
      this.lblMailAddressValue = new VELRINIX.VELRINIXLabel();
      this.lblMailAddress = new System.Windows.Forms.Label();
      this.picLine3 = new System.Windows.Forms.PictureBox();
      this.lblNewPasswordValue = new VELRINIX.VELRINIXLabel();
      this.lblNewPassword = new System.Windows.Forms.Label();
      this.picLine2 = new System.Windows.Forms.PictureBox();
      this.lblNewLoginIdValue = new VELRINIX.VELRINIXLabel();
      this.lblNewLoginId = new System.Windows.Forms.Label();
      this.picLine1 = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
      this.pnlConfirmation.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picLine5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
      this.SuspendLayout();
      // 
      // picBack
      // 
      this.picBack.BackColor = System.Drawing.Color.Transparent;
      this.picBack.Location = new System.Drawing.Point(64, 70);
      this.picBack.Name = "picBack";
      this.picBack.Size = new System.Drawing.Size(550, 370);
      this.picBack.TabIndex = 0;
      this.picBack.TabStop = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label1.Location = new System.Drawing.Point(90, 90);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(173, 16);
      this.label1.TabIndex = 0;
      this.label1.Text = "本登録　登録内容確認";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(110, 120);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(243, 24);
      this.label2.TabIndex = 1;
      this.label2.Text = "以下の内容で基本情報を登録します。\r\nよろしければ「登録する」ボタンをクリックしてください。";
      // 
      // btnBack
      // 
      this.btnBack.AutoSize = true;
      this.btnBack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnBack.BackColor = System.Drawing.Color.Transparent;
      this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
      this.btnBack.ImageHover = null;
      this.btnBack.ImageInvalid = null;
      this.btnBack.ImageNormal = null;
      this.btnBack.Location = new System.Drawing.Point(64, 460);
      this.btnBack.Margin = new System.Windows.Forms.Padding(0);
      this.btnBack.Name = "btnBack";
      this.btnBack.Size = new System.Drawing.Size(140, 45);
      this.btnBack.TabIndex = 3;
      this.btnBack.UseVisualStyleBackColor = true;
      // 
      // btnRegister
      // 
      this.btnRegister.AutoSize = true;
      this.btnRegister.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.btnRegister.BackColor = System.Drawing.Color.Transparent;
      this.btnRegister.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnRegister.Image = ((System.Drawing.Image)(resources.GetObject("btnRegister.Image")));
      this.btnRegister.ImageHover = null;
      this.btnRegister.ImageInvalid = null;
      this.btnRegister.ImageNormal = null;
      this.btnRegister.Location = new System.Drawing.Point(474, 460);
      this.btnRegister.Margin = new System.Windows.Forms.Padding(0);
      this.btnRegister.Name = "btnRegister";
      this.btnRegister.Size = new System.Drawing.Size(140, 45);
      this.btnRegister.TabIndex = 4;
      this.btnRegister.UseVisualStyleBackColor = true;
      // 
      // pnlConfirmation
      // 
      this.pnlConfirmation.BackColor = System.Drawing.Color.White;
      this.pnlConfirmation.Controls.Add(this.lblAnswer2Value);
      this.pnlConfirmation.Controls.Add(this.lblAnswer2);
      this.pnlConfirmation.Controls.Add(this.lblHint2Value);
      this.pnlConfirmation.Controls.Add(this.lblHint2);
      this.pnlConfirmation.Controls.Add(this.picLine5);
      this.pnlConfirmation.Controls.Add(this.lblAnswer1Value);
      this.pnlConfirmation.Controls.Add(this.lblAnswer1);
      this.pnlConfirmation.Controls.Add(this.lblHint1Value);
      this.pnlConfirmation.Controls.Add(this.lblHint1);
      this.pnlConfirmation.Controls.Add(this.picLine4);
      this.pnlConfirmation.Controls.Add(this.lblMailAddressValue);
      this.pnlConfirmation.Controls.Add(this.lblMailAddress);
      this.pnlConfirmation.Controls.Add(this.picLine3);
      this.pnlConfirmation.Controls.Add(this.lblNewPasswordValue);
      this.pnlConfirmation.Controls.Add(this.lblNewPassword);
      this.pnlConfirmation.Controls.Add(this.picLine2);
      this.pnlConfirmation.Controls.Add(this.lblNewLoginIdValue);
      this.pnlConfirmation.Controls.Add(this.lblNewLoginId);
      this.pnlConfirmation.Controls.Add(this.picLine1);
      this.pnlConfirmation.Location = new System.Drawing.Point(125, 163);
      this.pnlConfirmation.Name = "pnlConfirmation";
      this.pnlConfirmation.Size = new System.Drawing.Size(428, 265);
      this.pnlConfirmation.TabIndex = 2;
      // 
      // lblAnswer2Value
      // 
      this.lblAnswer2Value.BackColor = System.Drawing.Color.Transparent;
      this.lblAnswer2Value.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblAnswer2Value.Location = new System.Drawing.Point(156, 212);
      this.lblAnswer2Value.Name = "lblAnswer2Value";
      this.lblAnswer2Value.ReadOnly = true;
      this.lblAnswer2Value.Size = new System.Drawing.Size(240, 12);
      this.lblAnswer2Value.TabIndex = 13;
      this.lblAnswer2Value.TabStop = false;
      this.lblAnswer2Value.Text = "xxxxxxxxxxxxx";
      // 
      // lblAnswer2
      // 
      this.lblAnswer2.AutoSize = true;
      this.lblAnswer2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblAnswer2.Location = new System.Drawing.Point(26, 212);
      this.lblAnswer2.Name = "lblAnswer2";
      this.lblAnswer2.Size = new System.Drawing.Size(26, 12);
      this.lblAnswer2.TabIndex = 12;
      this.lblAnswer2.Text = "答え";
      // 
      // lblHint2Value
      // 
      this.lblHint2Value.BackColor = System.Drawing.Color.Transparent;
      this.lblHint2Value.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblHint2Value.Location = new System.Drawing.Point(156, 190);
      this.lblHint2Value.Name = "lblHint2Value";
      this.lblHint2Value.ReadOnly = true;
      this.lblHint2Value.Size = new System.Drawing.Size(240, 12);
      this.lblHint2Value.TabIndex = 11;
      this.lblHint2Value.TabStop = false;
      this.lblHint2Value.Text = "xxxxxxxxxxxxx";
      // 
      // lblHint2
      // 
      this.lblHint2.AutoSize = true;
      this.lblHint2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblHint2.Location = new System.Drawing.Point(26, 190);
      this.lblHint2.Name = "lblHint2";
      this.lblHint2.Size = new System.Drawing.Size(70, 12);
      this.lblHint2.TabIndex = 10;
      this.lblHint2.Text = "秘密のヒント2";
      // 
      // picLine5
      // 
      this.picLine5.BackColor = System.Drawing.Color.LightGray;
      this.picLine5.Image = ((System.Drawing.Image)(resources.GetObject("picLine5.Image")));
      this.picLine5.Location = new System.Drawing.Point(20, 234);
      this.picLine5.Name = "picLine5";
      this.picLine5.Size = new System.Drawing.Size(376, 2);
      this.picLine5.TabIndex = 14;
      this.picLine5.TabStop = false;
      // 
      // lblAnswer1Value
      // 
      this.lblAnswer1Value.BackColor = System.Drawing.Color.Transparent;
      this.lblAnswer1Value.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblAnswer1Value.Location = new System.Drawing.Point(156, 154);
      this.lblAnswer1Value.Name = "lblAnswer1Value";
      this.lblAnswer1Value.ReadOnly = true;
      this.lblAnswer1Value.Size = new System.Drawing.Size(240, 12);
      this.lblAnswer1Value.TabIndex = 9;
      this.lblAnswer1Value.TabStop = false;
      this.lblAnswer1Value.Text = "xxxxxxxxxxxxx";
      // 
      // lblAnswer1
      // 
      this.lblAnswer1.AutoSize = true;
      this.lblAnswer1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblAnswer1.Location = new System.Drawing.Point(26, 154);
      this.lblAnswer1.Name = "lblAnswer1";
      this.lblAnswer1.Size = new System.Drawing.Size(26, 12);
      this.lblAnswer1.TabIndex = 8;
      this.lblAnswer1.Text = "答え";
      // 
      // lblHint1Value
      // 
      this.lblHint1Value.BackColor = System.Drawing.Color.Transparent;
      this.lblHint1Value.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblHint1Value.Location = new System.Drawing.Point(156, 132);
      this.lblHint1Value.Name = "lblHint1Value";
      this.lblHint1Value.ReadOnly = true;
      this.lblHint1Value.Size = new System.Drawing.Size(240, 12);
      this.lblHint1Value.TabIndex = 7;
      this.lblHint1Value.TabStop = false;
      this.lblHint1Value.Text = "xxxxxxxxxxxxx";
      // 
      // lblHint1
      // 
      this.lblHint1.AutoSize = true;
      this.lblHint1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblHint1.Location = new System.Drawing.Point(26, 132);
      this.lblHint1.Name = "lblHint1";
      this.lblHint1.Size = new System.Drawing.Size(70, 12);
      this.lblHint1.TabIndex = 6;
      this.lblHint1.Text = "秘密のヒント1";
      // 
      // picLine4
      // 
      this.picLine4.BackColor = System.Drawing.Color.LightGray;
      this.picLine4.Image = ((System.Drawing.Image)(resources.GetObject("picLine4.Image")));
      this.picLine4.Location = new System.Drawing.Point(20, 176);
      this.picLine4.Name = "picLine4";
      this.picLine4.Size = new System.Drawing.Size(376, 2);
      this.picLine4.TabIndex = 9;
      this.picLine4.TabStop = false;
      // 
      // lblMailAddressValue
      // 
      this.lblMailAddressValue.BackColor = System.Drawing.Color.Transparent;
      this.lblMailAddressValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblMailAddressValue.Location = new System.Drawing.Point(156, 96);
      this.lblMailAddressValue.Name = "lblMailAddressValue";
      this.lblMailAddressValue.ReadOnly = true;
      this.lblMailAddressValue.Size = new System.Drawing.Size(240, 12);
      this.lblMailAddressValue.TabIndex = 5;
      this.lblMailAddressValue.TabStop = false;
      this.lblMailAddressValue.Text = "xxxxxxxxxxxxx";
      // 
      // lblMailAddress
      // 
      this.lblMailAddress.AutoSize = true;
      this.lblMailAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblMailAddress.Location = new System.Drawing.Point(26, 96);
      this.lblMailAddress.Name = "lblMailAddress";
      this.lblMailAddress.Size = new System.Drawing.Size(69, 12);
      this.lblMailAddress.TabIndex = 4;
      this.lblMailAddress.Text = "メールアドレス";
      // 
      // picLine3
      // 
      this.picLine3.BackColor = System.Drawing.Color.LightGray;
      this.picLine3.Image = ((System.Drawing.Image)(resources.GetObject("picLine3.Image")));
      this.picLine3.Location = new System.Drawing.Point(20, 118);
      this.picLine3.Name = "picLine3";
      this.picLine3.Size = new System.Drawing.Size(376, 2);
      this.picLine3.TabIndex = 6;
      this.picLine3.TabStop = false;
      // 
      // lblNewPasswordValue
      // 
      this.lblNewPasswordValue.BackColor = System.Drawing.Color.Transparent;
      this.lblNewPasswordValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblNewPasswordValue.Location = new System.Drawing.Point(156, 60);
      this.lblNewPasswordValue.Name = "lblNewPasswordValue";
      this.lblNewPasswordValue.ReadOnly = true;
      this.lblNewPasswordValue.Size = new System.Drawing.Size(240, 12);
      this.lblNewPasswordValue.TabIndex = 3;
      this.lblNewPasswordValue.TabStop = false;
      this.lblNewPasswordValue.Text = "xxxxxxxxxxxxx";
      // 
      // lblNewPassword
      // 
      this.lblNewPassword.AutoSize = true;
      this.lblNewPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblNewPassword.Location = new System.Drawing.Point(26, 60);
      this.lblNewPassword.Name = "lblNewPassword";
      this.lblNewPassword.Size = new System.Drawing.Size(83, 12);
      this.lblNewPassword.TabIndex = 2;
      this.lblNewPassword.Text = "新しいパスワード";
      // 
      // picLine2
      // 
      this.picLine2.BackColor = System.Drawing.Color.LightGray;
      this.picLine2.Image = ((System.Drawing.Image)(resources.GetObject("picLine2.Image")));
      this.picLine2.Location = new System.Drawing.Point(20, 82);
      this.picLine2.Name = "picLine2";
      this.picLine2.Size = new System.Drawing.Size(376, 2);
      this.picLine2.TabIndex = 3;
      this.picLine2.TabStop = false;
      // 
      // lblNewLoginIdValue
      // 
      this.lblNewLoginIdValue.BackColor = System.Drawing.Color.Transparent;
      this.lblNewLoginIdValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.lblNewLoginIdValue.Location = new System.Drawing.Point(156, 24);
      this.lblNewLoginIdValue.Name = "lblNewLoginIdValue";
      this.lblNewLoginIdValue.ReadOnly = true;
      this.lblNewLoginIdValue.Size = new System.Drawing.Size(240, 12);
      this.lblNewLoginIdValue.TabIndex = 1;
      this.lblNewLoginIdValue.TabStop = false;
      this.lblNewLoginIdValue.Text = "xxxxxxxxxxxxx";
      // 
      // lblNewLoginId
      // 
      this.lblNewLoginId.AutoSize = true;
      this.lblNewLoginId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
      this.lblNewLoginId.Location = new System.Drawing.Point(26, 24);
      this.lblNewLoginId.Name = "lblNewLoginId";
      this.lblNewLoginId.Size = new System.Drawing.Size(83, 12);
      this.lblNewLoginId.TabIndex = 0;
      this.lblNewLoginId.Text = "新しいログインID";
      // 
      // picLine1
      // 
      this.picLine1.BackColor = System.Drawing.Color.LightGray;
      this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
      this.picLine1.Location = new System.Drawing.Point(20, 46);
      this.picLine1.Name = "picLine1";
      this.picLine1.Size = new System.Drawing.Size(376, 2);
      this.picLine1.TabIndex = 0;
      this.picLine1.TabStop = false;
      // 
      // VELRINIXRegistrationForm3
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(678, 556);
      this.Controls.Add(this.pnlConfirmation);
      this.Controls.Add(this.btnRegister);
      this.Controls.Add(this.btnBack);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.picBack);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "VELRINIXRegistrationForm3";
      this.ShowIcon = true;
      this.Text = "自動バックアップ　専用ツール";
      ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
      this.pnlConfirmation.ResumeLayout(false);
      this.pnlConfirmation.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picLine5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.PictureBox picBack;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private VELRINIX.VELRINIXImageButton btnBack;
    private VELRINIX.VELRINIXImageButton btnRegister;
    private System.Windows.Forms.Panel pnlConfirmation;
    private VELRINIX.VELRINIXLabel lblNewLoginIdValue;
    private System.Windows.Forms.Label lblNewLoginId;
    private System.Windows.Forms.PictureBox picLine1;
    private VELRINIX.VELRINIXLabel lblAnswer2Value;
    private System.Windows.Forms.Label lblAnswer2;
    private VELRINIX.VELRINIXLabel lblHint2Value;
    private System.Windows.Forms.Label lblHint2;
    private System.Windows.Forms.PictureBox picLine5;
    private VELRINIX.VELRINIXLabel lblAnswer1Value;
    private System.Windows.Forms.Label lblAnswer1;
    private VELRINIX.VELRINIXLabel lblHint1Value;
    private System.Windows.Forms.Label lblHint1;
    private System.Windows.Forms.PictureBox picLine4;
    private VELRINIX.VELRINIXLabel lblMailAddressValue;
    private System.Windows.Forms.Label lblMailAddress;
    private System.Windows.Forms.PictureBox picLine3;
    private VELRINIX.VELRINIXLabel lblNewPasswordValue;
    private System.Windows.Forms.Label lblNewPassword;
    private System.Windows.Forms.PictureBox picLine2;
  }
}
