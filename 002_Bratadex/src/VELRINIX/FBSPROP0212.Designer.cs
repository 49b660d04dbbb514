namespace VELRINIX
{
    partial class FBSPROP0212
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0212));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOpen0040 = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnOpen0050 = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnOpen0210 = new VELRINIX.FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage);
            this.pictureBox1.Location = new System.Drawing.Point(64, 196);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(816, 140);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(10, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(238, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "従業員・個人事業主情報　新規登録　完了";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.White;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(21, 37);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(233, 12);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "従業員・個人事業主情報登録が完了しました。";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpen0040
            // 
            this.btnOpen0040.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen0040.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.Image")));
            this.btnOpen0040.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageHover")));
            this.btnOpen0040.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0040.ImageNormal")));
            this.btnOpen0040.Location = new System.Drawing.Point(60, 343);
            this.btnOpen0040.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0040.Name = "btnOpen0040";
            this.btnOpen0040.Size = new System.Drawing.Size(158, 43);
            this.btnOpen0040.TabIndex = 2;
            // 
            // btnOpen0050
            // 
            this.btnOpen0050.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen0050.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.Image")));
            this.btnOpen0050.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageHover")));
            this.btnOpen0050.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0050.ImageNormal")));
            this.btnOpen0050.Location = new System.Drawing.Point(544, 343);
            this.btnOpen0050.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0050.Name = "btnOpen0050";
            this.btnOpen0050.Size = new System.Drawing.Size(158, 43);
            this.btnOpen0050.TabIndex = 3;
            // 
            // btnOpen0210
            // 
            this.btnOpen0210.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen0210.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen0210.Image")));
            this.btnOpen0210.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOpen0210.ImageHover")));
            this.btnOpen0210.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOpen0210.ImageNormal")));
            this.btnOpen0210.Location = new System.Drawing.Point(704, 343);
            this.btnOpen0210.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpen0210.Name = "btnOpen0210";
            this.btnOpen0210.Size = new System.Drawing.Size(178, 43);
            this.btnOpen0210.TabIndex = 4;
            // 
            // FBSPROP0212
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnOpen0210);
            this.Controls.Add(this.btnOpen0050);
            this.Controls.Add(this.btnOpen0040);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0212";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMessage;
        private FBSPROP0050_ImageButton btnOpen0040;
        private FBSPROP0050_ImageButton btnOpen0050;
        private FBSPROP0050_ImageButton btnOpen0210;
    }
}
