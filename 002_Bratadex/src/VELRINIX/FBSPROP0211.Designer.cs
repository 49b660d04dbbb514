namespace VELRINIX
{
    partial class FBSPROP0211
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0211));
            this.picWhiteBack = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.lblAttention = new System.Windows.Forms.Label();
            this.EmployeeInfo = new VELRINIX.FBSPROP0211_EmployeeInfo();
            this.btnBack = new VELRINIX.FBSPROP0050_ImageButton();
            this.btnExecute = new VELRINIX.FBSPROP0050_ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).BeginInit();
            this.picWhiteBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
            this.SuspendLayout();
            // 
            // picWhiteBack
            // 
            this.picWhiteBack.BackColor = System.Drawing.Color.Transparent;
            this.picWhiteBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picWhiteBack.BackgroundImage")));
            this.picWhiteBack.Controls.Add(this.lblTitle);
            this.picWhiteBack.Controls.Add(this.lblMessage);
            this.picWhiteBack.Controls.Add(this.picAttention);
            this.picWhiteBack.Controls.Add(this.lblAttention);
            this.picWhiteBack.Location = new System.Drawing.Point(64, 30);
            this.picWhiteBack.Name = "picWhiteBack";
            this.picWhiteBack.Size = new System.Drawing.Size(816, 500);
            this.picWhiteBack.TabIndex = 0;
            this.picWhiteBack.TabStop = false;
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
            this.lblTitle.Text = "従業員・個人事業主情報　新規登録　確認";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(21, 37);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(268, 12);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "以下の内容で従業員・個人事業主情報を登録します。";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
            this.picAttention.Location = new System.Drawing.Point(21, 61);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(32, 32);
            this.picAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAttention.TabIndex = 5;
            this.picAttention.TabStop = false;
            // 
            // lblAttention
            // 
            this.lblAttention.AutoSize = true;
            this.lblAttention.BackColor = System.Drawing.Color.Transparent;
            this.lblAttention.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention.ForeColor = System.Drawing.Color.Red;
            this.lblAttention.Location = new System.Drawing.Point(61, 71);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(159, 12);
            this.lblAttention.TabIndex = 6;
            this.lblAttention.Text = "処理を実行してよろしいですか？";
            this.lblAttention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EmployeeInfo
            // 
            this.EmployeeInfo.AutoScroll = true;
            this.EmployeeInfo.BackColor = System.Drawing.Color.White;
            this.EmployeeInfo.Location = new System.Drawing.Point(80, 135);
            this.EmployeeInfo.Name = "EmployeeInfo";
            this.EmployeeInfo.Size = new System.Drawing.Size(794, 390);
            this.EmployeeInfo.TabIndex = 3;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageHover")));
            this.btnBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageNormal")));
            this.btnBack.Location = new System.Drawing.Point(60, 532);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(138, 43);
            this.btnBack.TabIndex = 91;
            // 
            // btnExecute
            // 
            this.btnExecute.BackColor = System.Drawing.Color.Transparent;
            this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
            this.btnExecute.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageHover")));
            this.btnExecute.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnExecute.ImageNormal")));
            this.btnExecute.Location = new System.Drawing.Point(744, 532);
            this.btnExecute.Margin = new System.Windows.Forms.Padding(0);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(138, 43);
            this.btnExecute.TabIndex = 92;
            // 
            // FBSPROP0211
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(944, 602);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.EmployeeInfo);
            this.Controls.Add(this.picWhiteBack);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FBSPROP0211";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            ((System.ComponentModel.ISupportInitialize)(this.picWhiteBack)).EndInit();
            this.picWhiteBack.ResumeLayout(false);
            this.picWhiteBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picWhiteBack;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picAttention;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblAttention;
        private FBSPROP0211_EmployeeInfo EmployeeInfo;
        private FBSPROP0050_ImageButton btnBack;
        private FBSPROP0050_ImageButton btnExecute;
    }
}
