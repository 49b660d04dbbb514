namespace VELRINIX
{
    partial class FBSPROP0280
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private FBSPROP0050_ImageButton btnClose;
        private System.Windows.Forms.PictureBox picFile;
        private System.Windows.Forms.PictureBox picProcessing;
        private System.Windows.Forms.ImageList ilFileIcon;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップ
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースが破棄される場合 true
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0280));
            this.picFile = new System.Windows.Forms.PictureBox();
            this.picProcessing = new System.Windows.Forms.PictureBox();
            this.btnClose = new FBSPROP0050_ImageButton();
            this.ilFileIcon = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProcessing)).BeginInit();
            this.SuspendLayout();
            // 
            // picFile
            // 
            this.picFile.Location = new System.Drawing.Point(47, 32);
            this.picFile.Name = "picFile";
            this.picFile.Size = new System.Drawing.Size(391, 230);
            this.picFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFile.TabIndex = 6;
            this.picFile.TabStop = false;
            // 
            // picProcessing
            // 
            this.picProcessing.Image = ((System.Drawing.Image)(resources.GetObject("picProcessing.Image")));
            this.picProcessing.Location = new System.Drawing.Point(187, 88);
            this.picProcessing.Name = "picProcessing";
            this.picProcessing.Size = new System.Drawing.Size(110, 110);
            this.picProcessing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picProcessing.TabIndex = 7;
            this.picProcessing.TabStop = false;
            this.picProcessing.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageHover")));
            this.btnClose.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageNormal")));
            this.btnClose.Location = new System.Drawing.Point(173, 287);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(138, 43);
            this.btnClose.TabIndex = 0;
            // 
            // ilFileIcon
            // 
            this.ilFileIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFileIcon.ImageStream")));
            this.ilFileIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFileIcon.Images.SetKeyName(0, "icnWord.png");
            this.ilFileIcon.Images.SetKeyName(1, "icnExcel.png");
            this.ilFileIcon.Images.SetKeyName(2, "icnPowerpoint.png");
            this.ilFileIcon.Images.SetKeyName(3, "icnPdf.png");
            this.ilFileIcon.Images.SetKeyName(4, "icnFile.png");
            // 
            // FBSPROP0280
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(484, 362);
            this.Controls.Add(this.picProcessing);
            this.Controls.Add(this.picFile);
            this.Controls.Add(this.btnClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0280";
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProcessing)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
