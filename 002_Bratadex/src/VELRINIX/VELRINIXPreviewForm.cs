/*
 * Shows a paged preview of one file from a list item. On load the form allocates a native page
 * list and starts a background worker. The worker requests the pages in batches over HTTP, decodes
 * each Base64 page, appends it to that list and to the thumbnail strip, and reports progress back
 * to the window thread. The window thread reads the same list to draw the current page and update
 * the 'current / last' counter. The user moves between pages with wrapping back and forward
 * buttons, the page-number box or a thumbnail click; the form owns the list and frees it on
 * dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using VELRINIX;

namespace VELRINIX
{
	public partial class VELRINIXPreviewForm : VELRINIXExForm
	{
		/// <summary>
		/// Runs bwPreviewDownload_DoWork off the window thread; its progress and completion
		/// handlers run back on the window thread, and FormClosed cancels it.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bwPreviewDownload;
		private System.Windows.Forms.PictureBox picPreview;
		private VELRINIXImageLabelButton btnPreviewBack;
		private VELRINIXImageLabelButton btnPreviewForward;
		private System.Windows.Forms.Label lblLastPage;
		private System.Windows.Forms.Label lblPageSeparator;
		private System.Windows.Forms.TextBox txtCurrentPage;
		private System.Windows.Forms.PictureBox picCalculating;
		private System.Windows.Forms.Label lblCalculating;
		/// <summary>
		/// Thumbnail strip: DoWork adds each downloaded page to it, and the navigation handlers
		/// select, slide and redraw item m_iCurrentPage - 1.
		/// </summary>
		private global::CBratadexPreviewThumbnail pnlPreviewThumbnailList;
		private System.Windows.Forms.ImageList ilLButton;
		private System.Windows.Forms.ImageList ilRButton;
		private System.ComponentModel.IContainer components;

		string m_sScreenKey;
		/// <summary>
		/// Read in Load and DoWork and cast to VELRINIXListViewItem, so setItem must be given one
		/// before the form is shown.
		/// </summary>
		object m_item;
		/// <summary>
		/// 1-based current page; it is 0 until Load sets it to 1, and dispPreview draws nothing
		/// while it is below 1 or above the page count.
		/// </summary>
		int m_iCurrentPage;
		/// <summary>
		/// Native page list owned by this form: allocated in Load, appended to by the worker
		/// through addPage, read on the window thread, and freed and set to null by
		/// releaseResources.
		/// </summary>
		unsafe global::PageList* m_p_cPageList;
		unsafe char* m_pa_chCurrentPage;

		public unsafe VELRINIXPreviewForm()
		{
			// Stays false if any step below throws, such as a Bitmap built from a missing resource
			// stream, so the finally block disposes the base form before the exception propagates.
			bool bInitializeComponent = false;

			try
			{
				this.InitializeComponent();
				m_sScreenKey = null;
				m_item = null;
				m_iCurrentPage = 0;
				m_p_cPageList = null;

                // The designer sets these three images to null, so they are only valid after
                // InitializeComponent has run.
                btnPreviewBack.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewBack.png"));
                btnPreviewBack.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewBackOver.png"));
                btnPreviewBack.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewBackInvalid.png"));

                btnPreviewForward.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewForward.png"));
                btnPreviewForward.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewForwardOver.png"));
                btnPreviewForward.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnPreviewForwardInvalid.png"));

				bInitializeComponent = true;
			}
			finally
			{
				if (false == bInitializeComponent)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Frees the native page list, then the designer's component container; the null left in
		/// m_p_cPageList tells RunWorkerCompleted and dispPreview that the list is gone.
		/// </summary>
		private unsafe void releaseResources()
		{
            IContainer ia_cContainer;
            global::PageList* p_cPageList;

            if (null != m_p_cPageList)
			{
                p_cPageList = m_p_cPageList;
                // destructPageList runs on the list before delete frees its memory, so
                // destructPageList is never handed freed memory.
                global::Module1.destructPageList(p_cPageList);
                global::Module1.delete(p_cPageList);
                m_p_cPageList = null;
			}

            ia_cContainer = this.components;
			if (null != ia_cContainer)
			{
				ia_cContainer.Dispose();
			}
		}

		public void setScreenKey (string sScreenKey)
		{
			m_sScreenKey = sScreenKey;
		}

		public string getScreenKey()
		{
			return m_sScreenKey;
		}

		public void setItem (object item)
		{
			m_item = item;
		}

		public object getItem()
		{
			return m_item;
		}

		/// <summary>
		/// Designer layout. MaxLength 4 limits the page box to four digits, and the worker is set
		/// up for the progress reports and cancellation that DoWork and FormClosed use.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXPreviewForm));
			this.bwPreviewDownload = new System.ComponentModel.BackgroundWorker();
			this.picPreview = new System.Windows.Forms.PictureBox();
			this.btnPreviewBack = new VELRINIXImageLabelButton();
			this.btnPreviewForward = new VELRINIXImageLabelButton();
			this.lblLastPage = new System.Windows.Forms.Label();
			this.lblPageSeparator = new System.Windows.Forms.Label();
			this.txtCurrentPage = new System.Windows.Forms.TextBox();
			this.picCalculating = new System.Windows.Forms.PictureBox();
			this.lblCalculating = new System.Windows.Forms.Label();
			this.pnlPreviewThumbnailList = new global::CBratadexPreviewThumbnail(typeof(VELRINIXPreviewForm), "ilLButton.ImageStream", "btnPreviewBack.png", "btnPreviewBackInvalid.png", "btnPreviewBackOver.png", "ilRButton.ImageStream", "btnPreviewNext.png", "btnPreviewNextInvalid.png", "btnPreviewNextOver.png");
			this.ilLButton = new System.Windows.Forms.ImageList(this.components);
			this.ilRButton = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picCalculating)).BeginInit();
			this.SuspendLayout();
			//
			// bwPreviewDownload
			//
			this.bwPreviewDownload.WorkerReportsProgress = true;
			this.bwPreviewDownload.WorkerSupportsCancellation = true;
			this.bwPreviewDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwPreviewDownload_DoWork);
			this.bwPreviewDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwPreviewDownload_ProgressChanged);
			this.bwPreviewDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwPreviewDownload_RunWorkerCompleted);
			//
			// picPreview
			//
			this.picPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.picPreview.Location = new System.Drawing.Point(125, 8);
			this.picPreview.Name = "picPreview";
			this.picPreview.Size = new System.Drawing.Size(584, 342);
			this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPreview.TabIndex = 0;
			this.picPreview.TabStop = false;
			//
			// btnPreviewBack
			//
			this.btnPreviewBack.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnPreviewBack.BackColor = System.Drawing.Color.Transparent;
			this.btnPreviewBack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPreviewBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPreviewBack.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviewBack.Image")));
			this.btnPreviewBack.ImageHover = null;
			this.btnPreviewBack.ImageInvalid = null;
			this.btnPreviewBack.ImageNormal = null;
			this.btnPreviewBack.Location = new System.Drawing.Point(33, 151);
			this.btnPreviewBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreviewBack.Name = "btnPreviewBack";
			this.btnPreviewBack.Size = new System.Drawing.Size(60, 60);
			this.btnPreviewBack.TabIndex = 18;
			this.btnPreviewBack.Click += new System.EventHandler(this.btnPreviewBack_Click);
			//
			// btnPreviewForward
			//
			this.btnPreviewForward.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnPreviewForward.BackColor = System.Drawing.Color.Transparent;
			this.btnPreviewForward.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPreviewForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPreviewForward.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviewForward.Image")));
			this.btnPreviewForward.ImageHover = null;
			this.btnPreviewForward.ImageInvalid = null;
			this.btnPreviewForward.ImageNormal = null;
			this.btnPreviewForward.Location = new System.Drawing.Point(744, 151);
			this.btnPreviewForward.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreviewForward.Name = "btnPreviewForward";
			this.btnPreviewForward.Size = new System.Drawing.Size(60, 60);
			this.btnPreviewForward.TabIndex = 19;
			this.btnPreviewForward.Click += new System.EventHandler(this.btnPreviewForward_Click);
			//
			// lblLastPage
			//
			this.lblLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblLastPage.AutoSize = true;
			this.lblLastPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblLastPage.ForeColor = System.Drawing.Color.White;
			this.lblLastPage.Location = new System.Drawing.Point(761, 334);
			this.lblLastPage.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblLastPage.Name = "lblLastPage";
			this.lblLastPage.Size = new System.Drawing.Size(29, 12);
			this.lblLastPage.TabIndex = 20;
			this.lblLastPage.Text = "9999";
			//
			// lblPageSeparator
			//
			this.lblPageSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPageSeparator.AutoSize = true;
			this.lblPageSeparator.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblPageSeparator.ForeColor = System.Drawing.Color.White;
			this.lblPageSeparator.Location = new System.Drawing.Point(744, 334);
			this.lblPageSeparator.Margin = new System.Windows.Forms.Padding(0);
			this.lblPageSeparator.Name = "lblPageSeparator";
			this.lblPageSeparator.Size = new System.Drawing.Size(17, 12);
			this.lblPageSeparator.TabIndex = 21;
			this.lblPageSeparator.Text = "／";
			//
			// txtCurrentPage
			//
			this.txtCurrentPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCurrentPage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.txtCurrentPage.ForeColor = System.Drawing.Color.Black;
			this.txtCurrentPage.Location = new System.Drawing.Point(715, 331);
			this.txtCurrentPage.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.txtCurrentPage.Name = "txtCurrentPage";
			this.txtCurrentPage.Size = new System.Drawing.Size(29, 19);
			this.txtCurrentPage.TabIndex = 22;
			this.txtCurrentPage.TabStop = false;
			this.txtCurrentPage.Text = "9999";
			this.txtCurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCurrentPage_KeyDown);
			this.txtCurrentPage.GotFocus += new System.EventHandler(this.txtCurrentPage_GotFocus);
			this.txtCurrentPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtCurrentPage_MouseDown);
			this.txtCurrentPage.MaxLength = 4;
			this.txtCurrentPage.LostFocus += new System.EventHandler(this.txtCurrentPage_LostFocus);
			//
			// picCalculating
			//
			this.picCalculating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.picCalculating.BackColor = System.Drawing.Color.Transparent;
			this.picCalculating.Image = ((System.Drawing.Image)(resources.GetObject("picCalculating.Image")));
			this.picCalculating.Location = new System.Drawing.Point(761, 330);
			this.picCalculating.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.picCalculating.Name = "picCalculating";
			this.picCalculating.Size = new System.Drawing.Size(18, 18);
			this.picCalculating.TabIndex = 69;
			this.picCalculating.TabStop = false;
			//
			// lblCalculating
			//
			this.lblCalculating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCalculating.AutoSize = true;
			this.lblCalculating.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.lblCalculating.ForeColor = System.Drawing.Color.White;
			this.lblCalculating.Location = new System.Drawing.Point(785, 333);
			this.lblCalculating.Name = "lblCalculating";
			this.lblCalculating.Size = new System.Drawing.Size(41, 12);
			this.lblCalculating.TabIndex = 68;
			this.lblCalculating.Text = "計算中";
			//
			// ilLButton
			//
			this.ilLButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLButton.ImageStream")));
			this.ilLButton.TransparentColor = System.Drawing.Color.Transparent;
			this.ilLButton.Images.SetKeyName(0, "btnPreviewBack.png");
			this.ilLButton.Images.SetKeyName(1, "btnPreviewBackInvalid.png");
			this.ilLButton.Images.SetKeyName(2, "btnPreviewBackOver.png");
			//
			// ilRButton
			//
			this.ilRButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilRButton.ImageStream")));
			this.ilRButton.TransparentColor = System.Drawing.Color.Transparent;
			this.ilRButton.Images.SetKeyName(0, "btnPreviewNext.png");
			this.ilRButton.Images.SetKeyName(1, "btnPreviewNextInvalid.png");
			this.ilRButton.Images.SetKeyName(2, "btnPreviewNextOver.png");
			//
			// pnlPreviewThumbnailList
			//
			this.pnlPreviewThumbnailList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlPreviewThumbnailList.BackColor = System.Drawing.Color.Black;
			this.pnlPreviewThumbnailList.Location = new System.Drawing.Point(12, 370);
			this.pnlPreviewThumbnailList.Name = "pnlPreviewThumbnailList";
			this.pnlPreviewThumbnailList.Size = new System.Drawing.Size(810, 95);
			this.pnlPreviewThumbnailList.TabIndex = 70;
			this.pnlPreviewThumbnailList.OnThumbnailSelected += new System.EventHandler(this.pnlPreviewThumbnailList_OnThumbnailSelected);
			//
			// VELRINIXPreviewForm
			//
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(834, 463);
			this.Controls.Add(this.pnlPreviewThumbnailList);
			this.Controls.Add(this.picCalculating);
			this.Controls.Add(this.lblCalculating);
			this.Controls.Add(this.txtCurrentPage);
			this.Controls.Add(this.lblPageSeparator);
			this.Controls.Add(this.lblLastPage);
			this.Controls.Add(this.btnPreviewForward);
			this.Controls.Add(this.btnPreviewBack);
			this.Controls.Add(this.picPreview);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = true;
			this.MinimumSize = new System.Drawing.Size(850, 490);
			this.Name = "VELRINIXPreviewForm";
			this.ShowIcon = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXPreviewForm_FormClosed);
			this.Load += new System.EventHandler(this.VELRINIXPreviewForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picCalculating)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Only requests cancellation: DoWork checks it at the top of its loop, so a request
		/// already in flight finishes first, and RunWorkerCompleted then returns on Cancelled or on
		/// a disposed form.
		/// </summary>
		private void VELRINIXPreviewForm_FormClosed (object sender, FormClosedEventArgs e)
		{
			BackgroundWorker ia_cBgWorker = this.bwPreviewDownload;

			if ((null != ia_cBgWorker) && (ia_cBgWorker.IsBusy))
			{
				bwPreviewDownload.CancelAsync();
			}
		}

		private unsafe void btnPreviewBack_Click (object sender, System.EventArgs e)
		{
			int ii_iWork3;
			int ii_iWork2;
			int ii_iWork1;
			int ii_iResult;

			// Back wraps around, so page 1 of 5 becomes page 5. With an empty list getPageCount is
			// below 1 and the page stays at 1.
			ii_iWork1 = m_iCurrentPage;
			if (1 >= ii_iWork1)
			{
                ii_iWork3 = global::Module1.getPageCount(m_p_cPageList);

				m_iCurrentPage = ii_iWork3;
				if (1 > ii_iWork3)
				{
					m_iCurrentPage = 1;
				}
			}
			else
			{
				m_iCurrentPage = ii_iWork1 - 1;
			}

			this.dispPreview();
			// While the download runs the total is not final, so dispPage gets 0 and keeps the
			// calculating indicator in place of the page count.
			if (this.bwPreviewDownload.IsBusy)
			{
				ii_iWork2 = 0;
			}
			else
			{
                ii_iWork2 = global::Module1.getPageCount(m_p_cPageList);
			}

			ii_iResult = this.dispPage(ii_iWork2);
			if (0 != ii_iResult)
			{
				// The result is shown unless it is 9006 while the byte at m_p_bForceLogout is 1;
				// codes 9006, 1132 and 1133 then close the form with closeSelf(true, 5).
				if ((9006 != ii_iResult) || (1 != *(byte*)m_p_bForceLogout))
				{
					VELRINIXCommon.displayError(ii_iResult);
				}
				if (9006 == ii_iResult)
				{
					this.closeSelf(true, 5);
				}
				else if (1132 == ii_iResult)
				{
					this.closeSelf(true, 5);
				}
				else if (1133 == ii_iResult)
				{
					this.closeSelf(true, 5);
				}
				return;
			}

			// Thumbnails are 0-based, so page 3 selects item 2. When SelectImage returns non-zero
			// the strip slides that item to its first position, and it is redrawn only if
			// RebuildMemImage returns non-zero.
			ii_iResult = this.m_iCurrentPage - 1;
			if (this.pnlPreviewThumbnailList.SelectImage(ii_iResult) != 0)
			{
				this.pnlPreviewThumbnailList.SlideImageToFirst(ii_iResult);
				if (this.pnlPreviewThumbnailList.RebuildMemImage() != 0)
				{
					this.pnlPreviewThumbnailList.GetCanvas().Refresh();
				}
			}
			// Leaves the page number selected so that a typed number replaces it.
			txtCurrentPage.SelectAll();
        }


		private unsafe void btnPreviewForward_Click(object sender, System.EventArgs e)
		{
			int ii_iResult;
			int ii_iWork2;
			int ii_iWork1;

			// Forward wraps the other way: page 2 of 5 becomes 3, and page 5 of 5, or any page
			// beyond the count, becomes 1.
			ii_iWork1 = this.m_iCurrentPage;
            ii_iWork2 = global::Module1.getPageCount(m_p_cPageList);
			if (ii_iWork2 <= ii_iWork1)
			{
				this.m_iCurrentPage = 1;
			}
			else
			{
				this.m_iCurrentPage = ii_iWork1 + 1;
			}

            dispPreview();
			if (this.bwPreviewDownload.IsBusy)
			{
				ii_iResult = 0;
			}
			else
			{
                ii_iResult = global::Module1.getPageCount(m_p_cPageList);
			}

			// Error results follow the same rules as the back button.
			ii_iResult = this.dispPage(ii_iResult);
			if (0 != ii_iResult)
			{
				if ((9006 != ii_iResult) || (1 != *(byte*)this.m_p_bForceLogout))
				{
					VELRINIXCommon.displayError(ii_iResult);
				}
				if (9006 == ii_iResult)
				{
					this.closeSelf(true, 5);
				}
				else if (1132 == ii_iResult)
				{
					this.closeSelf(true, 5);
				}
				else if (1133 == ii_iResult)
				{
					this.closeSelf(true, 5);
				}
				return;
			}

			ii_iResult = this.m_iCurrentPage - 1;
			if (this.pnlPreviewThumbnailList.SelectImage(ii_iResult) != 0)
			{
				// Moving forward slides the selected thumbnail to the last visible position
				// instead of the first.
				this.pnlPreviewThumbnailList.SlideImageToLast(ii_iResult);
				if (this.pnlPreviewThumbnailList.RebuildMemImage() != 0)
				{
					this.pnlPreviewThumbnailList.GetCanvas().Refresh();
				}
			}
			this.txtCurrentPage.SelectAll();
		}

		/// <summary>
		/// Updates the 'current / last' counter below the preview; an iLastPage below 1 means the
		/// total is not known yet.
		/// </summary>
		private unsafe int dispPage (int iLastPage)
		{
			int ii_iWork1;

			this.txtCurrentPage.Text = Convert.ToString(this.m_iCurrentPage);
			this.lblPageSeparator.Left = this.txtCurrentPage.Left + this.txtCurrentPage.Width;
			if ((iLastPage < 1))
			{
				// The gap between spinner and label is measured before the spinner moves, then
				// kept. With the designer values the gap is 785 - 761 - 18 = 6, the separator sits
				// at 715 + 29 = 744, the spinner at 744 + 17 = 761 and the label at 761 + 18 + 6 =
				// 785.
				ii_iWork1 = ((this.lblCalculating.Left - this.picCalculating.Left) - this.picCalculating.Width);
				this.picCalculating.Left = this.lblPageSeparator.Left + this.lblPageSeparator.Width;
				this.lblCalculating.Left = (this.picCalculating.Width + (ii_iWork1 + this.picCalculating.Left));
				this.lblLastPage.Visible = false;
				this.picCalculating.Visible = true;
				this.lblCalculating.Visible = true;
			}
			else
			{
				this.lblLastPage.Left = (this.lblPageSeparator.Left + this.lblPageSeparator.Width);
				this.lblLastPage.Text = Convert.ToString(iLastPage);
				this.picCalculating.Visible = false;
				this.lblCalculating.Visible = false;
				this.lblLastPage.Visible = true;
				// The page box is enabled only here, after Load disabled it, so page entry waits
				// until a real total is known.
				this.txtCurrentPage.Enabled = true;
			}
			return 0;
		}

		/// <summary>
		/// Draws m_iCurrentPage into picPreview by copying the native page bytes into a managed
		/// array and having ImageConverter build an Image from them.
		/// </summary>
		private unsafe void dispPreview()
		{
			int ii_iLen;
			int ii_iCurrentPage;
			byte[] ia_bPage;
			ImageConverter ia_cImageConvert;
			IDisposable ia_cWork;
            global::PageList* p_cPageList;

            p_cPageList = m_p_cPageList;
            if ((null == p_cPageList) || (m_iCurrentPage < 1))
			{
				return;
			}

			ii_iCurrentPage = m_iCurrentPage;
            ii_iLen = global::Module1.getPageCount(p_cPageList);
			// m_iCurrentPage is 1-based but getPage takes a 0-based index. Page 3 of 5 reads entry 2,
			// and a page past getPageCount's count is not drawn.
			if (ii_iLen < ii_iCurrentPage)
			{
				return;
			}

            // The buffer is getBinarySize + 2 bytes long, but only getBinarySize bytes are copied. The last two bytes
            // stay zero.
            ia_bPage = new byte[(global::Module1.getBinarySize(global::Module1.getPage(m_p_cPageList, ii_iCurrentPage - 1)) + 2)];
            // getPage is called again with the same 0-based index, and the count of bytes copied
            // matches the getBinarySize used for the buffer.
            System.Runtime.InteropServices.Marshal.Copy((IntPtr)(global::Module1.getBinaryBuffer(global::Module1.getPage(this.m_p_cPageList, this.m_iCurrentPage - 1))), ia_bPage, 0, global::Module1.getBinarySize(global::Module1.getPage(this.m_p_cPageList, this.m_iCurrentPage - 1)));

            ia_cImageConvert = new ImageConverter();
			this.picPreview.Image = (Image)ia_cImageConvert.ConvertFrom(ia_bPage);

			if (null != ia_cImageConvert)
			{
				ia_cWork = ia_cImageConvert as IDisposable;
				if (null != ia_cWork)
				{
					ia_cWork.Dispose();
				}
			}
		}

		/// <summary>
		/// Starts the worker only when it is idle, because RunWorkerAsync on a busy worker throws;
		/// returns 0 either way.
		/// </summary>
		private int asyncPreviewDownload()
		{
			if (bwPreviewDownload.IsBusy == false)
			{
				bwPreviewDownload.RunWorkerAsync();
			}
			return (0);
		}

		/// <summary>
		/// The status code is the first element of the object[] in UserState; DoWork always reports
		/// a percentage of 0.
		/// </summary>
		private void bwPreviewDownload_ProgressChanged (object sender, ProgressChangedEventArgs e)
		{
			int ii_iStatus;

			// Skips all work once the form is disposed, since the worker can still report after
			// closing.
			if (this.IsDisposed == false)
			{
				ii_iStatus = ((int)((object[])(e.UserState))[0]);
				if (-1 == ii_iStatus)
				{
					dispPreview();
				}
				else if (-2 == ii_iStatus)
				{
					// DoWork sends -2 only after its last batch, so the buttons stay disabled
					// while pages are still arriving.
					btnPreviewBack.Enabled = true;
					btnPreviewForward.Enabled = true;
				}
				else if (-3 == ii_iStatus)
				{
					if (pnlPreviewThumbnailList.RebuildMemImage() != 0)
					{
						this.pnlPreviewThumbnailList.GetCanvas().Refresh();
					}
				}
			}
		}

		private unsafe void bwPreviewDownload_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e)
		{
			int ii_iResult;
			global::PageList* p_cPageList;

			// Returns early once the form is disposed or the list has been freed, as after
			// closing.
			if ((IsDisposed) || (null == m_p_cPageList))
			{
				return;
			}

			if (null != e.Error)
			{
				// A worker failure carries its numeric result code as the exception message; a
				// message that is not an integer gives the exception's HResult.
				ii_iResult = VELRINIXCommon.getErrorCode(e.Error);
			}
			else
			{
				if (e.Cancelled)
				{
					// A cancel is not an error, so nothing is shown.
					return;
				}

                // On success the final page count replaces the calculating indicator and the
                // thumbnails are redrawn.
                ii_iResult = dispPage(global::Module1.getPageCount(m_p_cPageList));
				if (0 == ii_iResult)
				{
					if (pnlPreviewThumbnailList.RebuildMemImage() != 0)
					{
						this.pnlPreviewThumbnailList.GetCanvas().Refresh();
					}
					return;
				}
			}

			// Worker errors and a failed dispPage share the buttons' rules for display and for
			// closing on 9006, 1132 or 1133.
			if ((9006 != ii_iResult) || (1 != *(byte*)m_p_bForceLogout))
			{
				VELRINIXCommon.displayError(ii_iResult);
			}
			if (9006 == ii_iResult)
			{
				closeSelf(true, 5);
				return;
			}
			if (1132 == ii_iResult)
			{
				closeSelf(true, 5);
				return;
			}
			if (1133 == ii_iResult)
			{
				closeSelf(true, 5);
				return;
			}

			// Codes 1143, 1135 and 1005 close the form only when no page has arrived. For example,
			// 1143 with 0 pages calls closeSelf(false), while 1143 after 3 pages leaves the form
			// open on those pages; any other code only stays displayed.
			p_cPageList = m_p_cPageList;
			if ((null == p_cPageList) || (1 > global::Module1.getPageCount(p_cPageList)))
			{
				if (1143 == ii_iResult)
				{
					closeSelf(false);
					return;
				}
			}

			p_cPageList = m_p_cPageList;
			if ((null == p_cPageList) || (1 > global::Module1.getPageCount(p_cPageList)))
			{
				if (1135 == ii_iResult)
				{
					closeSelf(false);
					return;
				}
			}

			p_cPageList = m_p_cPageList;
			if ((null != p_cPageList) && (1 <= global::Module1.getPageCount(p_cPageList)))
			{
				return;
			}

			if (1005 != ii_iResult)
			{
				return;
			}

			closeSelf(false);
		}

		/// <summary>
		/// Starts the page download. The buttons and the page box stay disabled until the pages
		/// arrive; the first page is shown as soon as it is in.
		/// </summary>
		private unsafe void VELRINIXPreviewForm_Load (object sender, System.EventArgs e)
		{
			int ii_iResult;

			// Appends a full-width space and the file name to the title; the cast throws unless
			// m_item is a VELRINIXListViewItem.
			this.Text = this.Text + "　" + new String(global::Module1.getFileName_FileData(((VELRINIXListViewItem)m_item).getFileData()));

			// The list starts with a null page array and a count of 0, so getPageCount gives 0
			// until addPage runs.
			m_p_cPageList = (global::PageList*)global::Module1.@new((uint)sizeof(global::PageList));
			m_p_cPageList->m_pPages = null;
			m_p_cPageList->m_iCount = 0;
			m_iCurrentPage = 1;

			btnPreviewBack.Enabled = false;
			btnPreviewForward.Enabled = false;
			txtCurrentPage.Enabled = false;
			pnlPreviewThumbnailList.InitImageList();

			// dispPage(0) puts the calculating indicator in place of the total before the download
			// starts.
			ii_iResult = dispPage(0);
			if (0 == ii_iResult)
			{
				ii_iResult = asyncPreviewDownload();
			}
			if (0 != ii_iResult)
			{
				if ((9006 != ii_iResult) || (1 != *(byte*)m_p_bForceLogout))
				{
					VELRINIXCommon.displayError(ii_iResult);
				}
				if ((9006 == ii_iResult) || (1132 == ii_iResult) || (1133 == ii_iResult))
				{
					closeSelf(true, 5);
				}
			}
		}

		/// <summary>
		/// Downloads the preview pages batch by batch until the server reports no next page. Each
		/// page is appended to the page list and to the thumbnails; progress -1 shows the first
		/// page, -3 redraws the thumbnails and -2 enables the page buttons at the end. A failed
		/// request throws with its error code as the message.
		/// </summary>
		private unsafe void bwPreviewDownload_DoWork (object sender, DoWorkEventArgs e)
		{
			// 0-based index of the next page to request.
			int ii_iOffset = 0;
			string sFileId = new String(global::Module1.getFileId_FileData(((VELRINIXListViewItem)m_item).getFileData()));
			string sSessionId = new String(global::Module1.getjsessionid(m_p_cConnectSettings));

			while (true)
			{
				if (bwPreviewDownload.CancellationPending)
				{
					e.Cancel = true;
					return;
				}
				Bratadex.Http.VELRINIX.CInterfacePreviewDownload cPreview = new Bratadex.Http.VELRINIX.CInterfacePreviewDownload();
				cPreview.FileId = sFileId;
				cPreview.SessionId = sSessionId;
				cPreview.Offset = ii_iOffset;
				Bratadex.Http.CRequestResult rr = cPreview.SyncRequest();
				// A failure uses the error code from the response header, or the HTTP status when
				// that code is 0. For example, status 500 with code 0 throws with the message
				// "500".
				if ((Bratadex.Http.RequestStatus.Success != rr.RequestStatus) || (200 != rr.ResponseStatusCode))
				{
					int ii_iError = global::Module1.getErrorCode(rr.ResponseHeader);
					throw new Exception(Convert.ToString(0 != ii_iError ? ii_iError : rr.ResponseStatusCode));
				}
				Bratadex.Http.ResponseData.CPreviewDownloadRoot xmlData = (Bratadex.Http.ResponseData.CPreviewDownloadRoot)rr.XmlData;
				if ((null != xmlData.Pages) && (null != xmlData.Pages.Page))
				{
					foreach (Bratadex.Http.ResponseData.CPreviewDownloadPage xmlPage in xmlData.Pages.Page)
					{
						// A page without preview data becomes an empty array, so the list still
						// keeps one entry per page the server returned.
						byte[] ia_bPage = (null == xmlPage.Preview || null == xmlPage.Preview.Data) ? new byte[0] : Convert.FromBase64String(xmlPage.Preview.Data);
						addPage(ia_bPage);
						// The array is pinned only while the thumbnail strip reads it.
						fixed (byte* pData = ia_bPage)
						{
							pnlPreviewThumbnailList.AddImageListItem(pData, ia_bPage.Length);
						}
						ii_iOffset++;
						// Offset 1 means the first page of the download has just been stored, so
						// the window can draw it at once.
						if (1 == ii_iOffset)
						{
							bwPreviewDownload.ReportProgress(0, new object[] { -1 });
						}
					}
				}
				bwPreviewDownload.ReportProgress(0, new object[] { -3 });
				if (0 == xmlData.NextPage)
				{
					break;
				}
				// NextPage is used as a 1-based page number, so NextPage 11 sets the offset to 10;
				// a NextPage of 0 ends the loop.
				ii_iOffset = xmlData.NextPage - 1;
			}
			bwPreviewDownload.ReportProgress(0, new object[] { -2 });
		}

		/// <summary>
		/// Appends a copy of the bytes as the last page. The new array is in place before the count
		/// grows, so the window thread never reads past the pages it can see.
		/// </summary>
		private unsafe void addPage (byte[] ia_bPage)
		{
			// Builds an array one entry larger, so 3 pages become 4, and copies the existing
			// entries with their data pointers.
			int ii_iCount = m_p_cPageList->m_iCount;
			BinaryData* pPages = (BinaryData*)global::Module1.@new((uint)((ii_iCount + 1) * sizeof(BinaryData)));
			for (int i = 0; i < ii_iCount; i++)
			{
				pPages[i] = m_p_cPageList->m_pPages[i];
			}
			pPages[ii_iCount].m_pData = null;
			pPages[ii_iCount].m_iSize = 0;
			BinaryData.set(&pPages[ii_iCount], ia_bPage);
			BinaryData* pOld = m_p_cPageList->m_pPages;
			m_p_cPageList->m_pPages = pPages;
			m_p_cPageList->m_iCount = ii_iCount + 1;
			// Only the old entry array is freed; the page data it pointed to now belongs to the
			// new array.
			global::Module1.delete(pOld);
		}

		/// <summary>
		/// Jumps to the page typed in the box. A number outside 1 to the last page, or no number,
		/// puts the current page back in the box.
		/// </summary>
		private unsafe void jumpToEnteredPage ()
		{
			int ii_iPage;
			int ii_iLen = global::Module1.getPageCount(m_p_cPageList);

			// With 10 pages, "7" jumps to page 7, while "0", "12" or an empty box put the current
			// number back.
			if ((false == int.TryParse(txtCurrentPage.Text, out ii_iPage)) || (1 > ii_iPage) || (ii_iLen < ii_iPage))
			{
				txtCurrentPage.Text = Convert.ToString(m_iCurrentPage);
				txtCurrentPage.SelectAll();
				return;
			}
			m_iCurrentPage = ii_iPage;
			dispPreview();
			// While the worker runs, 0 keeps the total shown as calculating.
			dispPage(this.bwPreviewDownload.IsBusy ? 0 : ii_iLen);
			if (this.pnlPreviewThumbnailList.SelectImage(m_iCurrentPage - 1) != 0)
			{
				this.pnlPreviewThumbnailList.SlideImageToFirst(m_iCurrentPage - 1);
				if (this.pnlPreviewThumbnailList.RebuildMemImage() != 0)
				{
					this.pnlPreviewThumbnailList.GetCanvas().Refresh();
				}
			}
			txtCurrentPage.SelectAll();
		}

		private void txtCurrentPage_KeyDown (object sender, KeyEventArgs e)
		{
			if (Keys.Enter == e.KeyCode)
			{
				// Suppressing the key press keeps the Enter from being handled by the box itself
				// after the jump.
				e.SuppressKeyPress = true;
				jumpToEnteredPage();
			}
		}

		private void txtCurrentPage_LostFocus (object sender, System.EventArgs e)
		{
			// Leaving the box also commits the entry, so a typed number is applied or reset even
			// without Enter.
			jumpToEnteredPage();
		}

		private unsafe void txtCurrentPage_GotFocus (object sender, System.EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}

		/// <summary>
		/// Selecting on mouse down as well as on focus makes a click select the whole number too.
		/// </summary>
		private unsafe void txtCurrentPage_MouseDown (object sender, MouseEventArgs e)
		{
			((TextBox)sender).SelectAll();
		}

		private unsafe void pnlPreviewThumbnailList_OnThumbnailSelected (object sender, EventArgs e)
		{
			CBratadexPreviewThumbnailEventArgs ii_cPreviewThumbnailArgs = (CBratadexPreviewThumbnailEventArgs)e;
			int ii_iResult;
			int ii_iLen;
			int ii_iLast;

			ii_iLen = global::Module1.getPageCount(m_p_cPageList);

			// GetSelectedImage is 0-based, so adding 1 gives the page number.
			ii_iLast = ii_cPreviewThumbnailArgs.GetSelectedImage() + 1;
			// A selection outside 1..ii_iLen falls back to page 1. With an empty list, that is every
			// selection.
			if ((ii_iLast < 1) || (ii_iLast > ii_iLen))
			{
				ii_iLast = 1;
			}

			m_iCurrentPage = ii_iLast;
			dispPreview();
			// This handler can run while the worker is busy; 0 then keeps the total shown as
			// calculating.
			if (this.bwPreviewDownload.IsBusy)
			{
				ii_iLast = 0;
			}
			else
			{
                ii_iLast = global::Module1.getPageCount(m_p_cPageList);
			}
			ii_iResult = dispPage(ii_iLast);
			if (ii_iResult != 0)
			{
				if ((9006 != ii_iResult) || (1 != *(byte*)m_p_bForceLogout))
				{
					VELRINIXCommon.displayError(ii_iResult);
				}
				if (9006 == ii_iResult)
				{
					closeSelf(true, 5);
				}
				else if (1132 == ii_iResult)
				{
					closeSelf(true, 5);
				}
				else if (1133 == ii_iResult)
				{
					closeSelf(true, 5);
				}
			}
		}

		/// <summary>
		/// With disposing true, the native list and components are released and base.Dispose(true)
		/// runs in finally even if releasing throws. With false only the base is disposed, so the
		/// native list is freed only by an explicit dispose.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (true == disposing)
			{
				try
				{
					releaseResources();
				}
				finally
				{
					base.Dispose(true);
				}

				return;
			}

			base.Dispose(false);
		}
	}
}
