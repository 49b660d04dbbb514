using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bratadex.Ctrl;


namespace VELRINIX
{
	partial class FBSPROP0060_SelfInfo
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		///</summary>
		IContainer components  = null ;
		
		
		
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		///</summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] 
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
				base.Dispose(disposing);
		}
		
		#region コンポーネント デザイナで生成されたコード
		
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容
		/// を、コード エディタで変更しないでください。
		///</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIX.FBSPROP0060_SelfInfo));
			this.lblTitle = new System.Windows.Forms.Label();
			this.picLine1 = new System.Windows.Forms.PictureBox();
			this.lblControlType = new System.Windows.Forms.Label();
			this.lblControlTypeValue = new System.Windows.Forms.Label();
			this.lblControlNumber = new System.Windows.Forms.Label();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.lblFullName = new System.Windows.Forms.Label();
			this.lblFullNameKana = new System.Windows.Forms.Label();
			this.lblMyNumber = new System.Windows.Forms.Label();
			this.lblMyNumberValue = new System.Windows.Forms.Label();
			this.lblEmail = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.lblBirthday = new System.Windows.Forms.Label();
			this.lblBirthdayValue = new System.Windows.Forms.Label();
			this.picLine2 = new System.Windows.Forms.PictureBox();
			this.lblRelationFile = new System.Windows.Forms.Label();
			this.lblMyNumberFile = new System.Windows.Forms.Label();
			this.lblIdentityFile = new System.Windows.Forms.Label();
			this.ilShowMyNumber = new System.Windows.Forms.ImageList(this.components);
			this.btnShowMyNumber = new VELRINIX.FBSPROP0050_ImageButton();
			this.txtAddress = new Bratadex.Ctrl.CDragableTextBox();
			this.txtEmail = new Bratadex.Ctrl.CDragableTextBox();
			this.txtFullNameKana = new Bratadex.Ctrl.CDragableTextBox();
			this.txtFullName = new Bratadex.Ctrl.CDragableTextBox();
			this.txtDepartment = new Bratadex.Ctrl.CDragableTextBox();
			this.txtControlNumber = new Bratadex.Ctrl.CDragableTextBox();
			this.rfbRelationFile = new VELRINIX.FBSPROP0070_RelationFileBox();
			this.fibMyNumberFile = new VELRINIX.FBSPROP0070_FileImageBox();
			this.fibIdentityFile = new VELRINIX.FBSPROP0070_FileImageBox();
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine2)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(57, 12);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "本人情報";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picLine1
			// 
			this.picLine1.Image = ((System.Drawing.Image)(resources.GetObject("picLine1.Image")));
			this.picLine1.Location = new System.Drawing.Point(10, 36);
			this.picLine1.Name = "picLine1";
			this.picLine1.Size = new System.Drawing.Size(750, 2);
			this.picLine1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine1.TabIndex = 265;
			this.picLine1.TabStop = false;
			// 
			// lblControlType
			// 
			this.lblControlType.AutoSize = true;
			this.lblControlType.BackColor = System.Drawing.Color.Transparent;
			this.lblControlType.Location = new System.Drawing.Point(257, 52);
			this.lblControlType.Name = "lblControlType";
			this.lblControlType.Size = new System.Drawing.Size(29, 12);
			this.lblControlType.TabIndex = 1;
			this.lblControlType.Text = "区分";
			this.lblControlType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblControlTypeValue
			// 
			this.lblControlTypeValue.AutoSize = true;
			this.lblControlTypeValue.BackColor = System.Drawing.Color.Transparent;
			this.lblControlTypeValue.Location = new System.Drawing.Point(380, 52);
			this.lblControlTypeValue.Name = "lblControlTypeValue";
			this.lblControlTypeValue.Size = new System.Drawing.Size(53, 12);
			this.lblControlTypeValue.TabIndex = 2;
			this.lblControlTypeValue.Text = "区分表示";
			this.lblControlTypeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblControlNumber
			// 
			this.lblControlNumber.AutoSize = true;
			this.lblControlNumber.BackColor = System.Drawing.Color.Transparent;
			this.lblControlNumber.Location = new System.Drawing.Point(257, 82);
			this.lblControlNumber.Name = "lblControlNumber";
			this.lblControlNumber.Size = new System.Drawing.Size(83, 12);
			this.lblControlNumber.TabIndex = 3;
			this.lblControlNumber.Text = "社員・管理番号";
			this.lblControlNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDepartment
			// 
			this.lblDepartment.AutoSize = true;
			this.lblDepartment.BackColor = System.Drawing.Color.Transparent;
			this.lblDepartment.Location = new System.Drawing.Point(257, 112);
			this.lblDepartment.Name = "lblDepartment";
			this.lblDepartment.Size = new System.Drawing.Size(29, 12);
			this.lblDepartment.TabIndex = 5;
			this.lblDepartment.Text = "部署";
			this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFullName
			// 
			this.lblFullName.AutoSize = true;
			this.lblFullName.BackColor = System.Drawing.Color.Transparent;
			this.lblFullName.Location = new System.Drawing.Point(257, 142);
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.Size = new System.Drawing.Size(29, 12);
			this.lblFullName.TabIndex = 7;
			this.lblFullName.Text = "氏名";
			this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFullNameKana
			// 
			this.lblFullNameKana.AutoSize = true;
			this.lblFullNameKana.BackColor = System.Drawing.Color.Transparent;
			this.lblFullNameKana.Location = new System.Drawing.Point(257, 172);
			this.lblFullNameKana.Name = "lblFullNameKana";
			this.lblFullNameKana.Size = new System.Drawing.Size(48, 12);
			this.lblFullNameKana.TabIndex = 9;
			this.lblFullNameKana.Text = "氏名カナ";
			this.lblFullNameKana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMyNumber
			// 
			this.lblMyNumber.AutoSize = true;
			this.lblMyNumber.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumber.Location = new System.Drawing.Point(257, 202);
			this.lblMyNumber.Name = "lblMyNumber";
			this.lblMyNumber.Size = new System.Drawing.Size(53, 12);
			this.lblMyNumber.TabIndex = 11;
			this.lblMyNumber.Text = "個人番号";
			this.lblMyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMyNumberValue
			// 
			this.lblMyNumberValue.AutoSize = true;
			this.lblMyNumberValue.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumberValue.Location = new System.Drawing.Point(380, 202);
			this.lblMyNumberValue.Name = "lblMyNumberValue";
			this.lblMyNumberValue.Size = new System.Drawing.Size(77, 12);
			this.lblMyNumberValue.TabIndex = 12;
			this.lblMyNumberValue.Text = "個人番号表示";
			this.lblMyNumberValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.BackColor = System.Drawing.Color.Transparent;
			this.lblEmail.Location = new System.Drawing.Point(257, 232);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(69, 12);
			this.lblEmail.TabIndex = 13;
			this.lblEmail.Text = "メールアドレス";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.BackColor = System.Drawing.Color.Transparent;
			this.lblAddress.Location = new System.Drawing.Point(257, 262);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(29, 12);
			this.lblAddress.TabIndex = 15;
			this.lblAddress.Text = "住所";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBirthday
			// 
			this.lblBirthday.AutoSize = true;
			this.lblBirthday.BackColor = System.Drawing.Color.Transparent;
			this.lblBirthday.Location = new System.Drawing.Point(257, 292);
			this.lblBirthday.Name = "lblBirthday";
			this.lblBirthday.Size = new System.Drawing.Size(53, 12);
			this.lblBirthday.TabIndex = 17;
			this.lblBirthday.Text = "生年月日";
			this.lblBirthday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBirthdayValue
			// 
			this.lblBirthdayValue.AutoSize = true;
			this.lblBirthdayValue.BackColor = System.Drawing.Color.Transparent;
			this.lblBirthdayValue.Location = new System.Drawing.Point(380, 292);
			this.lblBirthdayValue.Name = "lblBirthdayValue";
			this.lblBirthdayValue.Size = new System.Drawing.Size(77, 12);
			this.lblBirthdayValue.TabIndex = 18;
			this.lblBirthdayValue.Text = "生年月日表示";
			this.lblBirthdayValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picLine2
			// 
			this.picLine2.Image = ((System.Drawing.Image)(resources.GetObject("picLine2.Image")));
			this.picLine2.Location = new System.Drawing.Point(255, 322);
			this.picLine2.Name = "picLine2";
			this.picLine2.Size = new System.Drawing.Size(505, 2);
			this.picLine2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLine2.TabIndex = 277;
			this.picLine2.TabStop = false;
			// 
			// lblRelationFile
			// 
			this.lblRelationFile.AutoSize = true;
			this.lblRelationFile.BackColor = System.Drawing.Color.Transparent;
			this.lblRelationFile.Location = new System.Drawing.Point(257, 340);
			this.lblRelationFile.Name = "lblRelationFile";
			this.lblRelationFile.Size = new System.Drawing.Size(110, 12);
			this.lblRelationFile.TabIndex = 19;
			this.lblRelationFile.Text = "関連ファイル／フォルダ";
			this.lblRelationFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMyNumberFile
			// 
			this.lblMyNumberFile.AutoSize = true;
			this.lblMyNumberFile.BackColor = System.Drawing.Color.Transparent;
			this.lblMyNumberFile.Location = new System.Drawing.Point(28, 59);
			this.lblMyNumberFile.Name = "lblMyNumberFile";
			this.lblMyNumberFile.Size = new System.Drawing.Size(123, 12);
			this.lblMyNumberFile.TabIndex = 21;
			this.lblMyNumberFile.Text = "個人番号確認用ファイル";
			this.lblMyNumberFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblIdentityFile
			// 
			this.lblIdentityFile.AutoSize = true;
			this.lblIdentityFile.BackColor = System.Drawing.Color.Transparent;
			this.lblIdentityFile.Location = new System.Drawing.Point(28, 217);
			this.lblIdentityFile.Name = "lblIdentityFile";
			this.lblIdentityFile.Size = new System.Drawing.Size(99, 12);
			this.lblIdentityFile.TabIndex = 23;
			this.lblIdentityFile.Text = "身元確認用ファイル";
			this.lblIdentityFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ilShowMyNumber
			// 
			this.ilShowMyNumber.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilShowMyNumber.ImageStream")));
			this.ilShowMyNumber.TransparentColor = System.Drawing.Color.Transparent;
			this.ilShowMyNumber.Images.SetKeyName(0, "imgBtnMyNoDisp.png");
			this.ilShowMyNumber.Images.SetKeyName(1, "imgBtnMyNoDispOv.png");
			this.ilShowMyNumber.Images.SetKeyName(2, "imgBtnMyNoHd.png");
			this.ilShowMyNumber.Images.SetKeyName(3, "imgBtnMyNoHdOv.png");
			// 
			// btnShowMyNumber
			// 
			this.btnShowMyNumber.BackColor = System.Drawing.Color.Transparent;
			this.btnShowMyNumber.Image = ((System.Drawing.Image)(resources.GetObject("btnShowMyNumber.Image")));
			this.btnShowMyNumber.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnShowMyNumber.ImageHover")));
			this.btnShowMyNumber.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnShowMyNumber.ImageNormal")));
			this.btnShowMyNumber.Location = new System.Drawing.Point(550, 192);
			this.btnShowMyNumber.Margin = new System.Windows.Forms.Padding(0);
			this.btnShowMyNumber.Name = "btnShowMyNumber";
			this.btnShowMyNumber.Size = new System.Drawing.Size(72, 30);
			this.btnShowMyNumber.TabIndex = 13;
			// 
			// txtAddress
			// 
			this.txtAddress.BackColor = System.Drawing.Color.Transparent;
			this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtAddress.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtAddress.Location = new System.Drawing.Point(380, 262);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.ReadOnly = true;
			this.txtAddress.Size = new System.Drawing.Size(300, 12);
			this.txtAddress.TabIndex = 16;
			this.txtAddress.TabStop = false;
			this.txtAddress.Text = "住所表示";
			// 
			// txtEmail
			// 
			this.txtEmail.BackColor = System.Drawing.Color.Transparent;
			this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtEmail.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtEmail.Location = new System.Drawing.Point(380, 232);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.ReadOnly = true;
			this.txtEmail.Size = new System.Drawing.Size(300, 12);
			this.txtEmail.TabIndex = 14;
			this.txtEmail.TabStop = false;
			this.txtEmail.Text = "メールアドレス表示";
			// 
			// txtFullNameKana
			// 
			this.txtFullNameKana.BackColor = System.Drawing.Color.Transparent;
			this.txtFullNameKana.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtFullNameKana.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtFullNameKana.Location = new System.Drawing.Point(380, 172);
			this.txtFullNameKana.Name = "txtFullNameKana";
			this.txtFullNameKana.ReadOnly = true;
			this.txtFullNameKana.Size = new System.Drawing.Size(300, 12);
			this.txtFullNameKana.TabIndex = 10;
			this.txtFullNameKana.TabStop = false;
			this.txtFullNameKana.Text = "氏名カナ表示";
			// 
			// txtFullName
			// 
			this.txtFullName.BackColor = System.Drawing.Color.Transparent;
			this.txtFullName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtFullName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtFullName.Location = new System.Drawing.Point(380, 142);
			this.txtFullName.Name = "txtFullName";
			this.txtFullName.ReadOnly = true;
			this.txtFullName.Size = new System.Drawing.Size(300, 12);
			this.txtFullName.TabIndex = 8;
			this.txtFullName.TabStop = false;
			this.txtFullName.Text = "氏名表示";
			// 
			// txtDepartment
			// 
			this.txtDepartment.BackColor = System.Drawing.Color.Transparent;
			this.txtDepartment.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDepartment.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtDepartment.Location = new System.Drawing.Point(380, 112);
			this.txtDepartment.Name = "txtDepartment";
			this.txtDepartment.ReadOnly = true;
			this.txtDepartment.Size = new System.Drawing.Size(300, 12);
			this.txtDepartment.TabIndex = 6;
			this.txtDepartment.TabStop = false;
			this.txtDepartment.Text = "部署表示";
			// 
			// txtControlNumber
			// 
			this.txtControlNumber.BackColor = System.Drawing.Color.Transparent;
			this.txtControlNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtControlNumber.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.txtControlNumber.Location = new System.Drawing.Point(380, 82);
			this.txtControlNumber.Name = "txtControlNumber";
			this.txtControlNumber.ReadOnly = true;
			this.txtControlNumber.Size = new System.Drawing.Size(300, 12);
			this.txtControlNumber.TabIndex = 4;
			this.txtControlNumber.TabStop = false;
			this.txtControlNumber.Text = "社員・管理番号表示";
			// 
			// rfbRelationFile
			// 
			this.rfbRelationFile.Location = new System.Drawing.Point(328, 332);
			this.rfbRelationFile.Name = "rfbRelationFile";
			this.rfbRelationFile.SessionId = null;
			this.rfbRelationFile.Size = new System.Drawing.Size(428, 54);
			this.rfbRelationFile.TabIndex = 20;
			this.rfbRelationFile.TerminalAuthId = null;
			// 
			// fibMyNumberFile
			// 
			this.fibMyNumberFile.BackColor = System.Drawing.Color.Transparent;
			this.fibMyNumberFile.Dirty = false;
			this.fibMyNumberFile.DispType = VELRINIX.DispType.Show;
			this.fibMyNumberFile.DispVisible = false;
			this.fibMyNumberFile.ExpandVisible = false;
			this.fibMyNumberFile.FileId = null;
			this.fibMyNumberFile.FilePath = null;
			this.fibMyNumberFile.LocalFileData = null;
			this.fibMyNumberFile.Location = new System.Drawing.Point(5, 69);
			this.fibMyNumberFile.Mode = VELRINIX.FileImageBoxMode.Detail;
			this.fibMyNumberFile.Name = "fibMyNumberFile";
			this.fibMyNumberFile.PreviewSupport = false;
			this.fibMyNumberFile.SessionId = null;
			this.fibMyNumberFile.Size = new System.Drawing.Size(225, 138);
			this.fibMyNumberFile.SourceLocation = VELRINIX.SourceLocation.Default;
			this.fibMyNumberFile.TabIndex = 22;
			this.fibMyNumberFile.TerminalAuthId = null;
			this.fibMyNumberFile.Type = VELRINIX.FileImageBoxType.MyNumberFile;
			this.fibMyNumberFile.XVisible = false;
			// 
			// fibIdentityFile
			// 
			this.fibIdentityFile.BackColor = System.Drawing.Color.Transparent;
			this.fibIdentityFile.Dirty = false;
			this.fibIdentityFile.DispType = VELRINIX.DispType.Show;
			this.fibIdentityFile.DispVisible = false;
			this.fibIdentityFile.ExpandVisible = false;
			this.fibIdentityFile.FileId = null;
			this.fibIdentityFile.FilePath = null;
			this.fibIdentityFile.LocalFileData = null;
			this.fibIdentityFile.Location = new System.Drawing.Point(5, 227);
			this.fibIdentityFile.Mode = VELRINIX.FileImageBoxMode.Detail;
			this.fibIdentityFile.Name = "fibIdentityFile";
			this.fibIdentityFile.PreviewSupport = false;
			this.fibIdentityFile.SessionId = null;
			this.fibIdentityFile.Size = new System.Drawing.Size(225, 138);
			this.fibIdentityFile.SourceLocation = VELRINIX.SourceLocation.Default;
			this.fibIdentityFile.TabIndex = 24;
			this.fibIdentityFile.TerminalAuthId = null;
			this.fibIdentityFile.Type = VELRINIX.FileImageBoxType.IdentityFile;
			this.fibIdentityFile.XVisible = false;
			// 
			// FBSPROP0060_SelfInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.btnShowMyNumber);
			this.Controls.Add(this.lblBirthdayValue);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.lblMyNumberValue);
			this.Controls.Add(this.txtFullNameKana);
			this.Controls.Add(this.txtFullName);
			this.Controls.Add(this.txtDepartment);
			this.Controls.Add(this.txtControlNumber);
			this.Controls.Add(this.lblControlTypeValue);
			this.Controls.Add(this.lblRelationFile);
			this.Controls.Add(this.picLine2);
			this.Controls.Add(this.lblIdentityFile);
			this.Controls.Add(this.lblMyNumberFile);
			this.Controls.Add(this.lblBirthday);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.lblMyNumber);
			this.Controls.Add(this.lblFullNameKana);
			this.Controls.Add(this.lblFullName);
			this.Controls.Add(this.lblDepartment);
			this.Controls.Add(this.lblControlNumber);
			this.Controls.Add(this.lblControlType);
			this.Controls.Add(this.picLine1);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.rfbRelationFile);
			this.Controls.Add(this.fibMyNumberFile);
			this.Controls.Add(this.fibIdentityFile);
			this.Name = "FBSPROP0060_SelfInfo";
			this.Size = new System.Drawing.Size(770, 394);
			((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLine2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picLine1;
		private System.Windows.Forms.Label lblControlType;
		private System.Windows.Forms.Label lblControlTypeValue;
		private System.Windows.Forms.Label lblControlNumber;
		private CDragableTextBox txtControlNumber;
		private System.Windows.Forms.Label lblDepartment;
		private CDragableTextBox txtDepartment;
		private System.Windows.Forms.Label lblFullName;
		private CDragableTextBox txtFullName;
		private System.Windows.Forms.Label lblFullNameKana;
		private CDragableTextBox txtFullNameKana;
		private System.Windows.Forms.Label lblMyNumber;
		private System.Windows.Forms.Label lblMyNumberValue;
		private System.Windows.Forms.Label lblEmail;
		private CDragableTextBox txtEmail;
		private System.Windows.Forms.Label lblAddress;
		private CDragableTextBox txtAddress;
		private System.Windows.Forms.Label lblBirthday;
		private System.Windows.Forms.Label lblBirthdayValue;
		private System.Windows.Forms.PictureBox picLine2;
		private System.Windows.Forms.Label lblRelationFile;
		private FBSPROP0070_RelationFileBox rfbRelationFile;
		private System.Windows.Forms.Label lblMyNumberFile;
		private FBSPROP0070_FileImageBox fibMyNumberFile;
		private System.Windows.Forms.Label lblIdentityFile;
		private FBSPROP0070_FileImageBox fibIdentityFile;
		private FBSPROP0050_ImageButton btnShowMyNumber;
		private System.Windows.Forms.ImageList ilShowMyNumber;
		#endregion
	} 
} 
