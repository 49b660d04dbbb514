namespace VELRINIX
{
    partial class FBSPROP0030
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private FBSPROP0050_ImageButton btnClose;
        private FBSPROP0050_ImageButton btnOpen0090;
        private FBSPROP0050_ImageButton btnOpen0050;
        private FBSPROP0050_ImageButton btnOpen0040;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            {
                base.Dispose(disposing);
            }
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0030));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.btnOpen0040 = new FBSPROP0050_ImageButton();
            this.btnOpen0050 = new FBSPROP0050_ImageButton();
            this.btnOpen0090 = new FBSPROP0050_ImageButton();
            this.btnClose = new FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();

            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Location = new System.Drawing.Point(64, 114);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 290);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(682, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "マイナンバー管理メニュー";
            // 
            // btnOpen0040 
            // 
            this.btnOpen0040.BackColor = System.Drawing.Color.White;
            this.btnOpen0040.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.Image")));
            this.btnOpen0040.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageHover")));
            this.btnOpen0040.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageNormal")));
            this.btnOpen0040.Location = new System.Drawing.Point(109, 181);
            this.btnOpen0040.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0040.Name = "btnOpen0040";
            this.btnOpen0040.Size = new System.Drawing.Size(216, 186);
            this.btnOpen0040.TabIndex = 11;
            // 
            // btnOpen0050
            // 
            this.btnOpen0050.BackColor = System.Drawing.Color.White;
            this.btnOpen0050.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.Image")));
            this.btnOpen0050.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageHover")));
            this.btnOpen0050.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageNormal")));
            this.btnOpen0050.Location = new System.Drawing.Point(364, 181);
            this.btnOpen0050.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0050.Name = "btnOpen0050";
            this.btnOpen0050.Size = new System.Drawing.Size(216, 186);
            this.btnOpen0050.TabIndex = 12;
            // 
            // btnOpen0090
            // 
            this.btnOpen0090.BackColor = System.Drawing.Color.White;
            this.btnOpen0090.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0090.Image")));
            this.btnOpen0090.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0090.ImageHover")));
            this.btnOpen0090.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0090.ImageNormal")));
            this.btnOpen0090.Location = new System.Drawing.Point(619, 181);
            this.btnOpen0090.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0090.Name = "btnOpen0090";
            this.btnOpen0090.Size = new System.Drawing.Size(216, 186);
            this.btnOpen0090.TabIndex = 13;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageHover")));
            this.btnClose.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageNormal")));
            this.btnClose.Location = new System.Drawing.Point(60, 416);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 43);
            this.btnClose.TabIndex = 91;

            // 
            // FBSPROP0030
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOpen0090);
            this.Controls.Add(this.btnOpen0050);
            this.Controls.Add(this.btnOpen0040);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0030";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
