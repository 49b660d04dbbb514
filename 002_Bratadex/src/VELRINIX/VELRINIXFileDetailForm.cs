/*
 * Shows the details of one file in a form. Fixed fields are filled at once from the item's file
 * data, while the preview image and the tags are fetched from the server on a background worker.
 * The caller passes the item through setItem before the form loads. Load then starts
 * bwLoadImageTag and calls dispScreen. The worker reports each result with a marker, -2 for the
 * image and -1 for the tags, and dispLoaded routes it on the UI thread to dispImage or dispTag,
 * which hide the matching loading indicators. Request failures travel as exceptions carrying an
 * error code; closing the form asks any busy worker to cancel.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Media;

namespace VELRINIX
{
    public unsafe partial class VELRINIXFileDetailForm : VELRINIXExForm
    {
        /// <summary>
        /// The VELRINIXLabel "Value" boxes sit inside the bordered Label of the same row (for
        /// example 126,478 inside 111,468, 263x32). The plain Label draws the frame and the
        /// read-only box carries the text.
        /// </summary>
        private VELRINIXLabel lblFileNameValue;
        /// <summary>
        /// Badges start hidden; dispScreen sets the share, auto-delete and view-only badges from
        /// the file data.
        /// </summary>
        private PictureBox picShareBadge;
        private PictureBox picAttachmentBadge;
        private PictureBox picAutoDeleteBadge;
        private PictureBox picViewOnlyBadge;
        private Label lblFileName;
        private Label lblFileNameTitle;
        private Label lblSaveTimeTitle;
        private Label lblTagTitle;
        private Label lblFilePathTitle;
        private Label lblSaveTime;
        private VELRINIXLabel lblTagValue;
        private Label lblTag;
        private VELRINIXLabel lblFilePathValue;
        private Label lblFilePath;
        private PictureBox picImage;
        private Label lblFileTypeTitle;
        private Label lblFileType;
        private Label lblFileSize;
        private Label lblFileSizeTitle;
        /// <summary>
        /// bwLoadImage and bwLoadTag each fetch one thing, while bwLoadImageTag fetches the image
        /// and then the tags; Load starts only bwLoadImageTag.
        /// </summary>
        private BackgroundWorker bwLoadImage;
        private BackgroundWorker bwLoadTag;
        /// <summary>
        /// Tag loading indicator, visible from the designer until dispTag hides it.
        /// </summary>
        private System.Windows.Forms.PictureBox picTagLoading;
        private System.Windows.Forms.Label lblTagLoading;
        /// <summary>
        /// Image loading indicator, hidden by dispImage or by dispLoaded when the file has no
        /// preview.
        /// </summary>
        private PictureBox picImageLoading;
        private Label lblImageLoading;
        /// <summary>
        /// The auto-delete row stays hidden unless dispScreen finds a non-empty date.
        /// </summary>
        private Label lblAutoDeleteDateTitle;
        private Label lblAutoDeleteDate;
        private BackgroundWorker bwLoadImageTag;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Held only for callers through setScreenKey and getScreenKey; nothing in this form reads
        /// it.
        /// </summary>
        private string m_sScreenKey;
        /// <summary>
        /// Must hold a VELRINIXListViewItem before the form loads: dispScreen, the Load title line
        /// and every DoWork handler cast it and read its file data.
        /// </summary>
        private Object m_item;

        public VELRINIXFileDetailForm()
        {
            try
            {
                // この呼び出しはデザイナーで必要です。
                InitializeComponent();

                m_sScreenKey = null;
                m_item = null;
            }
            catch
            {
                // If InitializeComponent throws, the partly built form's base resources are
                // released before the exception reaches the caller.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool A_0)
        {
            // On explicit disposal the designer container is released first, and base disposal
            // runs in finally even if that throws. The finalizer path (false) touches only the
            // base.
            if (A_0)
            {
                try
                {
                    if (null != components)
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

        public void setScreenKey(String sScreenKey)
        {
            m_sScreenKey = sScreenKey;
        }

        public String getScreenKey()
        {
            return m_sScreenKey;
        }

        /// <summary>
        /// Stores the item only; its data is first read when Load runs.
        /// </summary>
        public void setItem(Object item)
        {
            m_item = item;
        }

        public Object getItem()
        {
            return m_item;
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXFileDetailForm));
            this.lblFileNameValue = new VELRINIXLabel();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileNameTitle = new System.Windows.Forms.Label();
            this.lblSaveTimeTitle = new System.Windows.Forms.Label();
            this.lblTagTitle = new System.Windows.Forms.Label();
            this.lblFilePathTitle = new System.Windows.Forms.Label();
            this.lblSaveTime = new System.Windows.Forms.Label();
            this.lblTagValue = new VELRINIXLabel();
            this.lblTag = new System.Windows.Forms.Label();
            this.lblFilePathValue = new VELRINIXLabel();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.lblFileTypeTitle = new System.Windows.Forms.Label();
            this.lblFileType = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblFileSizeTitle = new System.Windows.Forms.Label();
            this.picShareBadge = new System.Windows.Forms.PictureBox();
            this.picAutoDeleteBadge = new System.Windows.Forms.PictureBox();
            this.picViewOnlyBadge = new System.Windows.Forms.PictureBox();
            this.bwLoadImage = new System.ComponentModel.BackgroundWorker();
            this.bwLoadTag = new System.ComponentModel.BackgroundWorker();
            this.picTagLoading = new System.Windows.Forms.PictureBox();
            this.lblTagLoading = new System.Windows.Forms.Label();
            this.picImageLoading = new System.Windows.Forms.PictureBox();
            this.lblImageLoading = new System.Windows.Forms.Label();
            this.lblAutoDeleteDateTitle = new System.Windows.Forms.Label();
            this.lblAutoDeleteDate = new System.Windows.Forms.Label();
            this.bwLoadImageTag = new System.ComponentModel.BackgroundWorker();
            this.picAttachmentBadge = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShareBadge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoDeleteBadge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picViewOnlyBadge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTagLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImageLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachmentBadge)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFileNameValue
            // 
            this.lblFileNameValue.BackColor = System.Drawing.Color.White;
            this.lblFileNameValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFileNameValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileNameValue.Location = new System.Drawing.Point(126, 478);
            this.lblFileNameValue.Name = "lblFileNameValue";
            this.lblFileNameValue.ReadOnly = true;
            this.lblFileNameValue.Size = new System.Drawing.Size(158, 12);
            this.lblFileNameValue.TabIndex = 71;
            this.lblFileNameValue.TabStop = false;
            // 
            // lblFileName
            // 
            this.lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileName.Location = new System.Drawing.Point(111, 468);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileName.Size = new System.Drawing.Size(263, 32);
            this.lblFileName.TabIndex = 70;
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileNameTitle
            // 
            this.lblFileNameTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileNameTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileNameTitle.Location = new System.Drawing.Point(12, 468);
            this.lblFileNameTitle.Name = "lblFileNameTitle";
            this.lblFileNameTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileNameTitle.Size = new System.Drawing.Size(100, 32);
            this.lblFileNameTitle.TabIndex = 69;
            this.lblFileNameTitle.Text = "ファイル名";
            this.lblFileNameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaveTimeTitle
            // 
            this.lblSaveTimeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblSaveTimeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSaveTimeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblSaveTimeTitle.Location = new System.Drawing.Point(12, 499);
            this.lblSaveTimeTitle.Name = "lblSaveTimeTitle";
            this.lblSaveTimeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSaveTimeTitle.Size = new System.Drawing.Size(100, 32);
            this.lblSaveTimeTitle.TabIndex = 72;
            this.lblSaveTimeTitle.Text = "最終保存日時";
            this.lblSaveTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTagTitle
            // 
            this.lblTagTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTagTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTagTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTagTitle.Location = new System.Drawing.Point(12, 530);
            this.lblTagTitle.Name = "lblTagTitle";
            this.lblTagTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTagTitle.Size = new System.Drawing.Size(100, 32);
            this.lblTagTitle.TabIndex = 73;
            this.lblTagTitle.Text = "タグ";
            this.lblTagTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFilePathTitle
            // 
            this.lblFilePathTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFilePathTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFilePathTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFilePathTitle.Location = new System.Drawing.Point(12, 561);
            this.lblFilePathTitle.Name = "lblFilePathTitle";
            this.lblFilePathTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFilePathTitle.Size = new System.Drawing.Size(100, 32);
            this.lblFilePathTitle.TabIndex = 74;
            this.lblFilePathTitle.Text = "場所";
            this.lblFilePathTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSaveTime
            // 
            this.lblSaveTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSaveTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblSaveTime.Location = new System.Drawing.Point(111, 499);
            this.lblSaveTime.Name = "lblSaveTime";
            this.lblSaveTime.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSaveTime.Size = new System.Drawing.Size(263, 32);
            this.lblSaveTime.TabIndex = 75;
            this.lblSaveTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTagValue
            // 
            this.lblTagValue.BackColor = System.Drawing.Color.White;
            this.lblTagValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTagValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTagValue.Location = new System.Drawing.Point(126, 540);
            this.lblTagValue.Name = "lblTagValue";
            this.lblTagValue.ReadOnly = true;
            this.lblTagValue.Size = new System.Drawing.Size(230, 12);
            this.lblTagValue.TabIndex = 78;
            this.lblTagValue.TabStop = false;
            // 
            // lblTag
            // 
            this.lblTag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTag.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTag.Location = new System.Drawing.Point(111, 530);
            this.lblTag.Name = "lblTag";
            this.lblTag.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTag.Size = new System.Drawing.Size(263, 32);
            this.lblTag.TabIndex = 77;
            this.lblTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFilePathValue
            // 
            this.lblFilePathValue.BackColor = System.Drawing.Color.White;
            this.lblFilePathValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFilePathValue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFilePathValue.Location = new System.Drawing.Point(126, 571);
            this.lblFilePathValue.Name = "lblFilePathValue";
            this.lblFilePathValue.ReadOnly = true;
            this.lblFilePathValue.Size = new System.Drawing.Size(450, 12);
            this.lblFilePathValue.TabIndex = 80;
            this.lblFilePathValue.TabStop = false;
            // 
            // lblFilePath
            // 
            this.lblFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFilePath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFilePath.Location = new System.Drawing.Point(111, 561);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFilePath.Size = new System.Drawing.Size(481, 32);
            this.lblFilePath.TabIndex = 79;
            this.lblFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picImage
            // 
            this.picImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picImage.Location = new System.Drawing.Point(12, 12);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(584, 427);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 81;
            this.picImage.TabStop = false;
            // 
            // lblFileTypeTitle
            // 
            this.lblFileTypeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileTypeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileTypeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileTypeTitle.Location = new System.Drawing.Point(373, 468);
            this.lblFileTypeTitle.Name = "lblFileTypeTitle";
            this.lblFileTypeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileTypeTitle.Size = new System.Drawing.Size(110, 32);
            this.lblFileTypeTitle.TabIndex = 82;
            this.lblFileTypeTitle.Text = "種類";
            this.lblFileTypeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileType
            // 
            this.lblFileType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileType.Location = new System.Drawing.Point(482, 468);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileType.Size = new System.Drawing.Size(110, 32);
            this.lblFileType.TabIndex = 83;
            this.lblFileType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileSize
            // 
            this.lblFileSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileSize.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileSize.Location = new System.Drawing.Point(482, 499);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileSize.Size = new System.Drawing.Size(110, 32);
            this.lblFileSize.TabIndex = 85;
            this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileSizeTitle
            // 
            this.lblFileSizeTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblFileSizeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileSizeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblFileSizeTitle.Location = new System.Drawing.Point(373, 499);
            this.lblFileSizeTitle.Name = "lblFileSizeTitle";
            this.lblFileSizeTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblFileSizeTitle.Size = new System.Drawing.Size(110, 32);
            this.lblFileSizeTitle.TabIndex = 84;
            this.lblFileSizeTitle.Text = "サイズ";
            this.lblFileSizeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picShareBadge
            // 
            this.picShareBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picShareBadge.Image = ((System.Drawing.Image)(resources.GetObject("picShareBadge.Image")));
            this.picShareBadge.Location = new System.Drawing.Point(290, 474);
            this.picShareBadge.Name = "picShareBadge";
            this.picShareBadge.Size = new System.Drawing.Size(20, 20);
            this.picShareBadge.TabIndex = 86;
            this.picShareBadge.TabStop = false;
            this.picShareBadge.Visible = false;
            // 
            // picAutoDeleteBadge
            // 
            this.picAutoDeleteBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picAutoDeleteBadge.Image = ((System.Drawing.Image)(resources.GetObject("picAutoDeleteBadge.Image")));
            this.picAutoDeleteBadge.Location = new System.Drawing.Point(328, 474);
            this.picAutoDeleteBadge.Name = "picAutoDeleteBadge";
            this.picAutoDeleteBadge.Size = new System.Drawing.Size(20, 20);
            this.picAutoDeleteBadge.TabIndex = 87;
            this.picAutoDeleteBadge.TabStop = false;
            this.picAutoDeleteBadge.Visible = false;
            // 
            // picViewOnlyBadge
            // 
            this.picViewOnlyBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picViewOnlyBadge.Image = ((System.Drawing.Image)(resources.GetObject("picViewOnlyBadge.Image")));
            this.picViewOnlyBadge.Location = new System.Drawing.Point(347, 474);
            this.picViewOnlyBadge.Name = "picViewOnlyBadge";
            this.picViewOnlyBadge.Size = new System.Drawing.Size(20, 20);
            this.picViewOnlyBadge.TabIndex = 88;
            this.picViewOnlyBadge.TabStop = false;
            this.picViewOnlyBadge.Visible = false;
            // 
            // bwLoadImage
            // 
            this.bwLoadImage.WorkerReportsProgress = true;
            this.bwLoadImage.WorkerSupportsCancellation = true;
            this.bwLoadImage.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoadImage_DoWork);
            this.bwLoadImage.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLoadImage_ProgressChanged);
            this.bwLoadImage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoadImage_RunWorkerCompleted);
            // 
            // bwLoadTag
            // 
            this.bwLoadTag.WorkerReportsProgress = true;
            this.bwLoadTag.WorkerSupportsCancellation = true;
            this.bwLoadTag.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoadTag_DoWork);
            this.bwLoadTag.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLoadTag_ProgressChanged);
            this.bwLoadTag.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwLoadTag_RunWorkerCompleted);
            // 
            // picTagLoading
            // 
            this.picTagLoading.BackColor = System.Drawing.Color.Transparent;
            this.picTagLoading.Image = ((System.Drawing.Image)(resources.GetObject("picTagLoading.Image")));
            this.picTagLoading.Location = new System.Drawing.Point(126, 537);
            this.picTagLoading.Name = "picTagLoading";
            this.picTagLoading.Size = new System.Drawing.Size(18, 18);
            this.picTagLoading.TabIndex = 90;
            this.picTagLoading.TabStop = false;
            // 
            // lblTagLoading
            // 
            this.lblTagLoading.AutoSize = true;
            this.lblTagLoading.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTagLoading.Location = new System.Drawing.Point(150, 540);
            this.lblTagLoading.Name = "lblTagLoading";
            this.lblTagLoading.Size = new System.Drawing.Size(41, 12);
            this.lblTagLoading.TabIndex = 89;
            this.lblTagLoading.Text = "取得中";
            // 
            // picImageLoading
            // 
            this.picImageLoading.BackColor = System.Drawing.Color.Transparent;
            this.picImageLoading.Image = ((System.Drawing.Image)(resources.GetObject("picImageLoading.Image")));
            this.picImageLoading.Location = new System.Drawing.Point(278, 163);
            this.picImageLoading.Name = "picImageLoading";
            this.picImageLoading.Size = new System.Drawing.Size(80, 80);
            this.picImageLoading.TabIndex = 92;
            this.picImageLoading.TabStop = false;
            // 
            // lblImageLoading
            // 
            this.lblImageLoading.AutoSize = true;
            this.lblImageLoading.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblImageLoading.Location = new System.Drawing.Point(298, 246);
            this.lblImageLoading.Name = "lblImageLoading";
            this.lblImageLoading.Size = new System.Drawing.Size(41, 12);
            this.lblImageLoading.TabIndex = 91;
            this.lblImageLoading.Text = "取得中";
            // 
            // lblAutoDeleteDateTitle
            // 
            this.lblAutoDeleteDateTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblAutoDeleteDateTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutoDeleteDateTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblAutoDeleteDateTitle.Location = new System.Drawing.Point(373, 530);
            this.lblAutoDeleteDateTitle.Name = "lblAutoDeleteDateTitle";
            this.lblAutoDeleteDateTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblAutoDeleteDateTitle.Size = new System.Drawing.Size(110, 32);
            this.lblAutoDeleteDateTitle.TabIndex = 93;
            this.lblAutoDeleteDateTitle.Text = "自動削除予定日";
            this.lblAutoDeleteDateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoDeleteDateTitle.Visible = false;
            // 
            // lblAutoDeleteDate
            // 
            this.lblAutoDeleteDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAutoDeleteDate.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblAutoDeleteDate.Location = new System.Drawing.Point(482, 530);
            this.lblAutoDeleteDate.Name = "lblAutoDeleteDate";
            this.lblAutoDeleteDate.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblAutoDeleteDate.Size = new System.Drawing.Size(110, 32);
            this.lblAutoDeleteDate.TabIndex = 94;
            this.lblAutoDeleteDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoDeleteDate.Visible = false;
            // 
            // bwLoadImageTag
            // 
            this.bwLoadImageTag.WorkerReportsProgress = true;
            this.bwLoadImageTag.WorkerSupportsCancellation = true;
            this.bwLoadImageTag.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoadImageTag_DoWork);
            this.bwLoadImageTag.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLoadImageTag_ProgressChanged);
            this.bwLoadImageTag.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoadImageTag_RunWorkerCompleted);
            // 
            // picAttachmentBadge
            // 
            this.picAttachmentBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picAttachmentBadge.Image = ((System.Drawing.Image)(resources.GetObject("picAttachmentBadge.Image")));
            this.picAttachmentBadge.Location = new System.Drawing.Point(309, 474);
            this.picAttachmentBadge.Name = "picAttachmentBadge";
            this.picAttachmentBadge.Size = new System.Drawing.Size(20, 20);
            this.picAttachmentBadge.TabIndex = 86;
            this.picAttachmentBadge.TabStop = false;
            this.picAttachmentBadge.Visible = false;
            // 
            // VELRINIXFileDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 602);
            this.Controls.Add(this.lblAutoDeleteDate);
            this.Controls.Add(this.lblAutoDeleteDateTitle);
            this.Controls.Add(this.picImageLoading);
            this.Controls.Add(this.lblImageLoading);
            this.Controls.Add(this.picTagLoading);
            this.Controls.Add(this.lblTagLoading);
            this.Controls.Add(this.picViewOnlyBadge);
            this.Controls.Add(this.picAutoDeleteBadge);
            this.Controls.Add(this.picAttachmentBadge);
            this.Controls.Add(this.picShareBadge);
            this.Controls.Add(this.lblFileSize);
            this.Controls.Add(this.lblFileSizeTitle);
            this.Controls.Add(this.lblFileType);
            this.Controls.Add(this.lblFileTypeTitle);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lblFilePathValue);
            this.Controls.Add(this.lblFilePath);
            this.Controls.Add(this.lblTagValue);
            this.Controls.Add(this.lblTag);
            this.Controls.Add(this.lblSaveTime);
            this.Controls.Add(this.lblFilePathTitle);
            this.Controls.Add(this.lblTagTitle);
            this.Controls.Add(this.lblSaveTimeTitle);
            this.Controls.Add(this.lblFileNameValue);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.lblFileNameTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXFileDetailForm";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXFileDetailForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXFileDetailForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShareBadge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoDeleteBadge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picViewOnlyBadge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTagLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImageLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttachmentBadge)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region フォーム定義のメソッド
        /// <summary>
        /// CancelAsync only raises CancellationPending and does not abort a request in progress.
        /// Each DoWork checks the flag after its blocking request and skips the report, and the
        /// completed handlers still run afterwards, which is why they test IsDisposed.
        /// </summary>
        private void VELRINIXFileDetailForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (null != bwLoadImage)
            {
                if (bwLoadImage.IsBusy)
                {
                    bwLoadImage.CancelAsync();
                }
            }
            if (null != bwLoadTag)
            {
                if (bwLoadTag.IsBusy)
                {
                    bwLoadTag.CancelAsync();
                }
            }
            if (null != bwLoadImageTag)
            {
                if (bwLoadImageTag.IsBusy)
                {
                    bwLoadImageTag.CancelAsync();
                }
            }
        }
        private void VELRINIXFileDetailForm_Load(object sender, System.EventArgs e)
        {
            // The worker is started before the fixed fields are filled. Its ProgressChanged and
            // RunWorkerCompleted events are posted to the UI thread, so none of them can run until
            // this handler returns.
            asyncLoadImageTag();
            int eRet = dispScreen();
            if (0 != eRet)
            {
                // Code 9006 with the common forced-logout flag set closes the form without a
                // message. Otherwise the error is shown; codes 9006, 1132 and 1133 then close the
                // form, and any other code leaves it open.
                if (9006 == eRet && VELRINIXCommon.TRUE == VELRINIXCommon.m_p_bForceLogout)
                {
                    closeSelf(true, 5);
                }
                else
                {
                    VELRINIXCommon.displayError(eRet);
                    if (9006 == eRet)
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132 == eRet)
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133 == eRet)
                    {
                        closeSelf(true, 5);
                    }
                    
                }
            }
            else
            {
                // Embedded NUL characters are stripped before the file data is appended to the
                // title, because a NUL in the caption text can cut it off early. This line runs
                // only when dispScreen returned 0, and it assumes m_item was set through setItem
                // to an VELRINIXListViewItem; if it was not, the cast fails.
                this.Text = this.Text + "　" + System.Text.RegularExpressions.Regex.Replace(new String(Module1.getFileName_FileData(((VELRINIXListViewItem)m_item).getFileData())), "\0", "");
            }
        }

        private void asyncLoadImage()
        {
            // RunWorkerAsync throws InvalidOperationException on a worker that is already running,
            // so a second call while busy is ignored.
            if (!bwLoadImage.IsBusy)
            {
                bwLoadImage.RunWorkerAsync();
            }
        }

        private void bwLoadImage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (false == IsDisposed)
            {
                if (null != e.Error)
                {
                    // The message holds the numeric code that throwRequestError placed in it.
                    int eRet = Convert.ToInt32(e.Error.Message);
                    if (9006 == eRet && VELRINIXCommon.TRUE == VELRINIXCommon.m_p_bForceLogout)
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                        VELRINIXCommon.displayError(eRet);
                        if (9006 == eRet)
                        {
                            closeSelf(true, 5);
                        }
                        else if (1132 == eRet)
                        {
                            closeSelf(true, 5);
                        }
                        else if (1133 == eRet)
                        {
                            closeSelf(true, 5);
                        }
                    }
                    //他に関しては特に処理なし。
                }
                else
                {
                    // A cancelled run needs no UI work, because the form is already closing.
                    if (e.Cancelled)
                    {
                    //他に関しては特に処理なし。
                    }
                }
            }
        }

        private void asyncLoadTag()
        {
            if (!bwLoadTag.IsBusy)
            {
                bwLoadTag.RunWorkerAsync();
            }
        }

        private void bwLoadTag_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A report can arrive after the form has closed, so nothing is drawn on a disposed
            // form. Only the tag marker -1 is handled here.
            if (false == IsDisposed)
            {
                object[] progress = (object[])e.UserState;
                if (-1 == (int)progress[0])
                {
                    String rawTag = (String)progress[1];
                    dispTag(rawTag);
                }
            }
        }

        private void bwLoadTag_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (false == IsDisposed)
            {
                if (null != e.Error)
                {
                    // Same outcome as in Load: codes 9006, 1132 and 1133 close the form after the
                    // message, or silently under forced logout.
                    int eRet = VELRINIXCommon.getErrorCode(e.Error);

                    if (9006 == eRet && VELRINIXCommon.TRUE == VELRINIXCommon.m_p_bForceLogout)
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                        VELRINIXCommon.displayError(eRet);
                        if (9006 == eRet)
                        {
                            closeSelf(true, 5);
                        }
                        else if (1132 == eRet)
                        {
                            closeSelf(true, 5);
                        }
                        else if (1133 == eRet)
                        {
                            closeSelf(true, 5);
                        }
                    }
                    //他に関しては特に処理なし。
                }
                else
                {
                    if (e.Cancelled)
                    {
                        //他に関しては特に処理なし。
                    }
                }
            }
        }

        private void asyncLoadImageTag()
        {
            if (!bwLoadImageTag.IsBusy)
            {
                bwLoadImageTag.RunWorkerAsync();
            }
        }

        private void bwLoadImageTag_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (false == IsDisposed)
            {
                if (null != e.Error)
                {
                    int eRet = VELRINIXCommon.getErrorCode(e.Error);

                    if (9006 == eRet && VELRINIXCommon.TRUE == VELRINIXCommon.m_p_bForceLogout)
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                        VELRINIXCommon.displayError(eRet);
                        if (9006 == eRet)
                        {
                            closeSelf(true, 5);
                        }
                        else if (1132 == eRet)
                        {
                            closeSelf(true, 5);
                        }
                        else if (1133 == eRet)
                        {
                            closeSelf(true, 5);
                        }
                        else
                        {
                            // Unlike the other two handlers, any other nonzero code also closes
                            // the form, with closeSelf(false).
                            closeSelf(false);
                        }
                    }
                }
                else
                {
                    if (e.Cancelled)
                    {
                        //他に関しては特に処理なし。
                    }
                }
            }
        }

        /// <summary>
        /// Fills the fixed fields from the item's file data: name, path, save time, type, size,
        /// auto-delete date and the badges.
        /// </summary>
        private int dispScreen()
        {
            // Points into the item's native file data, which the accessors below read as char
            // pointers.
            FileData* p_cFileData = ((VELRINIXListViewItem)m_item).getFileData();

            lblFileNameValue.Text = new String(Module1.getFileName_FileData(p_cFileData));
            // A null path or save time becomes an empty field instead of a failed String
            // construction.
            lblFilePathValue.Text = (null == Module1.getFilePath_FileData(p_cFileData)) ? "" : new String(Module1.getFilePath_FileData(p_cFileData));
            lblSaveTime.Text = (null == FileDataAccessor.GetSaveTime(p_cFileData)) ? "" : new String(FileDataAccessor.GetSaveTime(p_cFileData));
            lblFileType.Text = (null == FileDataAccessor.GetExtension(p_cFileData)) ? "" : new String(FileDataAccessor.GetExtension(p_cFileData));
            // Formatted with the current culture's group separator; for example 1234567 becomes
            // "1,234,567" under ja-JP, and 0 stays "0".
            lblFileSize.Text = String.Format("{0:#,0}", FileDataAccessor.GetFileSize(p_cFileData));
            char* pAutoDeleteDate = FileDataAccessor.GetAutoDeleteDate(p_cFileData);
            // A null pointer and an empty string both count as no date, leaving the row hidden as
            // set in the designer.
            if (null != pAutoDeleteDate && '\0' != *pAutoDeleteDate)
            {
                lblAutoDeleteDate.Text = new String(pAutoDeleteDate);
                lblAutoDeleteDate.Visible = true;
                lblAutoDeleteDateTitle.Visible = true;
            }
            // Any nonzero share status shows the badge.
            picShareBadge.Visible = (0 != FileDataAccessor.GetShareStatus(p_cFileData));
            picAutoDeleteBadge.Visible = Module1.isAutoDelete_FileData(p_cFileData);
            picViewOnlyBadge.Visible = FileDataAccessor.GetViewOnly(p_cFileData);

            return 0;
        }

        /// <summary>
        /// The file's preview image from its preview URL, or null when the file has none. A failed
        /// request throws with its error code as the message.
        /// </summary>
        private byte[] loadImage(FileData* p_cFileData)
        {
            char* pPreviewUrl = FileDataAccessor.GetPreviewUrl(p_cFileData);
            // No preview URL returns null without a request, and dispLoaded then just hides the
            // loading indicator.
            if (null == pPreviewUrl || '\0' == *pPreviewUrl)
            {
                return null;
            }
            Bratadex.Http.VELRINIX.CInterfaceThumbUrlDownload cDownload = new Bratadex.Http.VELRINIX.CInterfaceThumbUrlDownload();
            cDownload.ThumbUrl = new String(pPreviewUrl);
            cDownload.SessionId = new String(Module1.getjsessionid(m_p_cConnectSettings));
            Bratadex.Http.CRequestResult rr = cDownload.SyncRequest();
            // Throws on failure before any data is read, so the caller receives either bytes, null
            // or an exception.
            throwRequestError(rr);
            return (null == rr.ByteData) ? null : rr.ByteData.ToArray();
        }

        /// <summary>
        /// The file's tags from the server, separated by ",". A failed request throws with its
        /// error code as the message.
        /// </summary>
        private String loadTag(FileData* p_cFileData)
        {
            // Files in the security space are queried through a different interface, but both
            // branches collect tag names in response order.
            System.Collections.Generic.List<String> lstTags = new System.Collections.Generic.List<String>();
            String sFileId = new String(Module1.getFileId_FileData(p_cFileData));
            String sSessionId = new String(Module1.getjsessionid(m_p_cConnectSettings));
            if (Module1.isSecuritySpace_FileData(p_cFileData))
            {
                Bratadex.Http.VELRINIX.CInterfaceGetSecuritybackupFileInfo cInfo = new Bratadex.Http.VELRINIX.CInterfaceGetSecuritybackupFileInfo();
                cInfo.FileId = sFileId;
                cInfo.SessionId = sSessionId;
                Bratadex.Http.CRequestResult rr = cInfo.SyncRequest();
                throwRequestError(rr);
                Bratadex.Http.ResponseData.CSecuritybackupFileInfoRoot xmlData = (Bratadex.Http.ResponseData.CSecuritybackupFileInfoRoot)rr.XmlData;
                // A missing File, Tags or Tag node yields no tags. Tags "A" and "B" join to "A,B",
                // and none gives "".
                if (null != xmlData.File && null != xmlData.File.Tags && null != xmlData.File.Tags.Tag)
                {
                    foreach (Bratadex.Http.ResponseData.CSecuritybackupFileInfoFileTag xmlTag in xmlData.File.Tags.Tag)
                    {
                        lstTags.Add(xmlTag.TagName);
                    }
                }
            }
            else
            {
                Bratadex.Http.VELRINIX.CInterfaceGetFileInfo cInfo = new Bratadex.Http.VELRINIX.CInterfaceGetFileInfo();
                cInfo.FileId = sFileId;
                cInfo.SessionId = sSessionId;
                Bratadex.Http.CRequestResult rr = cInfo.SyncRequest();
                throwRequestError(rr);
                Bratadex.Http.ResponseData.CFileInfoRoot xmlData = (Bratadex.Http.ResponseData.CFileInfoRoot)rr.XmlData;
                if (null != xmlData.File && null != xmlData.File.Tags && null != xmlData.File.Tags.Tag)
                {
                    foreach (Bratadex.Http.ResponseData.CFileInfoFileTag xmlTag in xmlData.File.Tags.Tag)
                    {
                        lstTags.Add(xmlTag.TagName);
                    }
                }
            }
            return String.Join(",", lstTags.ToArray());
        }

        private static void throwRequestError(Bratadex.Http.CRequestResult rr)
        {
            // Fails when the transport did not succeed or the HTTP status is not 200. The code
            // from the response header is preferred; when it is 0 the HTTP status is used, so a
            // 500 with no header code gives the message "500". Thrown inside DoWork, the exception
            // reaches RunWorkerCompleted as e.Error.
            if (Bratadex.Http.RequestStatus.Success != rr.RequestStatus || 200 != rr.ResponseStatusCode)
            {
                int iError = Module1.getErrorCode(rr.ResponseHeader);
                throw new Exception(Convert.ToString(0 != iError ? iError : rr.ResponseStatusCode));
            }
        }

        private void bwLoadImage_DoWork(object sender, DoWorkEventArgs e)
        {
            byte[] aryImage = loadImage(((VELRINIXListViewItem)m_item).getFileData());
            // Checked after the blocking request, so a result that arrives after the form closed
            // is dropped.
            if (bwLoadImage.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            // The result is sent through ReportProgress with marker -2 instead of e.Result.
            // WorkerReportsProgress is set in the designer, and ReportProgress would throw without
            // it.
            bwLoadImage.ReportProgress(0, new object[] { -2, aryImage });
        }

        private void bwLoadImage_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            dispLoaded(e);
        }

        private void bwLoadTag_DoWork(object sender, DoWorkEventArgs e)
        {
            String sTags = loadTag(((VELRINIXListViewItem)m_item).getFileData());
            if (bwLoadTag.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            bwLoadTag.ReportProgress(0, new object[] { -1, sTags });
        }

        private void bwLoadImageTag_DoWork(object sender, DoWorkEventArgs e)
        {
            FileData* p_cFileData = ((VELRINIXListViewItem)m_item).getFileData();
            // The image is fetched and reported first, so it can appear before the tag request
            // finishes. If the image request throws, the tags are never requested and the error
            // goes to the completed handler.
            byte[] aryImage = loadImage(p_cFileData);
            if (bwLoadImageTag.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            bwLoadImageTag.ReportProgress(0, new object[] { -2, aryImage });
            // Cancellation is checked again after the second request, for a close that happens
            // while tags load.
            String sTags = loadTag(p_cFileData);
            if (bwLoadImageTag.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            bwLoadImageTag.ReportProgress(0, new object[] { -1, sTags });
        }

        private void bwLoadImageTag_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            dispLoaded(e);
        }

        /// <summary>
        /// Shows a worker's report: -1 carries the tags, -2 the image bytes (null: no image).
        /// </summary>
        private void dispLoaded(ProgressChangedEventArgs e)
        {
            // Reports can be delivered after the form has closed; drawing on a disposed form is
            // skipped.
            if (IsDisposed)
            {
                return;
            }
            object[] progress = (object[])e.UserState;
            if (-1 == (int)progress[0])
            {
                dispTag((String)progress[1]);
            }
            else if (-2 == (int)progress[0])
            {
                byte[] aryImage = (byte[])progress[1];
                // No preview: the indicator goes away and the picture box stays empty.
                if (null == aryImage)
                {
                    this.picImageLoading.Visible = false;
                    this.lblImageLoading.Visible = false;
                    return;
                }
                // The bytes are copied into a native BinaryData for dispImage. The finally block
                // frees it even when dispImage throws, for example on bytes that are not an image.
                BinaryData cBinaryData = new BinaryData();
                BinaryData.set(&cBinaryData, aryImage);
                try
                {
                    dispImage(cBinaryData);
                }
                finally
                {
                    Module1.destructBinaryData(&cBinaryData);
                }
            }
        }

        private void dispImage(BinaryData p_cBinaryData)
        {
            this.picImageLoading.Visible = false;
            this.lblImageLoading.Visible = false;
            // The array is two bytes longer than the data, and only GetSize bytes are copied. For
            // example, 1000 data bytes give a 1002-byte array whose last two bytes stay zero.
            byte[] abin = new byte[p_cBinaryData.GetSize() + 2];
            Marshal.Copy((System.IntPtr)p_cBinaryData.GetTop(), abin, 0, (int)p_cBinaryData.GetSize());
            ImageConverter itocon = new ImageConverter();
            // ImageConverter builds an Image from the byte array, and the Zoom size mode scales it
            // to the box while keeping its aspect.
            this.picImage.Image = (Image)itocon.ConvertFrom(abin);
            if (null != itocon)
            {
                System.IDisposable i = itocon as System.IDisposable;
                if (i != null)
                {
                    i.Dispose();
                }
            }
        }

        private void dispTag(String p_sTags)
        {
            // Hides the indicator even for an empty tag string, leaving the value box blank.
            this.picTagLoading.Visible = false;
            this.lblTagLoading.Visible = false;
            lblTagValue.Text = p_sTags;
        }

        private void picAttachmentBadge_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
