/*
 * Shows terms in an embedded browser with an agree checkbox that enables the button. Clicking the
 * button starts a background worker that calls PutAgreement off the UI thread and hides the form
 * at once. When the worker completes, the form closes with a form id chosen from the error id, or
 * from the login data on success. A cancelled run leaves the form hidden. Closing through the
 * window box hides the form without agreeing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using DalbeNo;

namespace VELRINIX
{
    /*
     * VELRINIXTermOfService
     */
    public unsafe partial class VELRINIXTermOfService : VELRINIXExForm
    {
        private WebBrowser wbStatement;
        private CheckBox chkAgree;
        private VELRINIXImageButton btnClose;
		private PictureBox picBack;
		private Label lblReadThis;
		private Label lblAttention;
		private PictureBox picAttention;
        public CBratadexZipThread m_BratadexZipThread;
        public ApplicationContext m_ac;
        private string m_strSessionId;
		private string m_strTerminalAuthId;
        /// <summary>
        /// Runs the agreement call off the UI thread; its handlers and cancellation support are set
        /// in InitializeComponent.
        /// </summary>
        private BackgroundWorker bwAgreement;
        private System.ComponentModel.IContainer components = null;

        public VELRINIXTermOfService()
        {
            try
            {
                this.InitializeComponent();
                this.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("bgForm.png"));
                this.picBack.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("bgAttention.png"));
				this.btnClose.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
                this.btnClose.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCloseOver.png"));
                this.btnClose.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
                // The two parts join to the same title the designer sets.
                this.Text = "自動バックアップ";
                this.Text += "専用ツール";
                this.m_BratadexZipThread = null;
            }
            catch (Exception)
            {
                // Disposes the partly built form before rethrowing.
                this.Dispose();
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Designer layout: the button carries DialogResult.OK and starts disabled, and the worker,
        /// FormClosing and Shown handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VELRINIXTermOfService));
            this.wbStatement = new System.Windows.Forms.WebBrowser();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.btnClose = new VELRINIXImageButton();
			this.picBack = new System.Windows.Forms.PictureBox();
			this.lblReadThis = new System.Windows.Forms.Label();
			this.lblAttention = new System.Windows.Forms.Label();
			this.picAttention = new System.Windows.Forms.PictureBox();
            this.bwAgreement = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).BeginInit();
			this.SuspendLayout();
            // 
            // wbStatement
            // 
			this.wbStatement.Location = new System.Drawing.Point(82, 130);
			this.wbStatement.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbStatement.Name = "wbStatement";
			this.wbStatement.Size = new System.Drawing.Size(530, 160);
            this.wbStatement.TabIndex = 5;
            // 
            // chkAgree
            // 
			this.chkAgree.AutoSize = true;
			this.chkAgree.BackColor = System.Drawing.Color.Transparent;
            this.chkAgree.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.chkAgree.Location = new System.Drawing.Point(258, 320);
            this.chkAgree.Name = "chkAgree";
			this.chkAgree.Size = new System.Drawing.Size(162, 20);
            this.chkAgree.TabIndex = 6;
            this.chkAgree.Text = "上記内容に同意する";
            this.chkAgree.UseVisualStyleBackColor = false;
            this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.AutoSize = true;
            this.btnClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Enabled = false;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = null;
            this.btnClose.ImageInvalid = null;
            this.btnClose.ImageNormal = null;
			this.btnClose.Location = new System.Drawing.Point(235, 350);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(210, 45);
            this.btnClose.TabIndex = 7;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
            // picBack
            // 
			this.picBack.BackColor = System.Drawing.Color.Transparent;
            this.picBack.InitialImage = ((System.Drawing.Image)(resources.GetObject("picBack.InitialImage")));
			this.picBack.Location = new System.Drawing.Point(72, 80);
            this.picBack.Name = "picBack";
			this.picBack.Size = new System.Drawing.Size(550, 222);
            this.picBack.TabIndex = 8;
            this.picBack.TabStop = false;
			// 
			// lblReadThis
			// 
			this.lblReadThis.AutoSize = true;
			this.lblReadThis.BackColor = System.Drawing.Color.White;
			this.lblReadThis.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblReadThis.Location = new System.Drawing.Point(183, 90);
			this.lblReadThis.Name = "lblReadThis";
			this.lblReadThis.Size = new System.Drawing.Size(97, 16);
			this.lblReadThis.TabIndex = 10;
			this.lblReadThis.Text = "ご確認ください";
			// 
			// lblAttention
			// 
			this.lblAttention.AutoSize = true;
			this.lblAttention.BackColor = System.Drawing.Color.White;
			this.lblAttention.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblAttention.ForeColor = System.Drawing.Color.Red;
			this.lblAttention.Location = new System.Drawing.Point(105, 90);
			this.lblAttention.Name = "lblAttention";
			this.lblAttention.Size = new System.Drawing.Size(72, 16);
			this.lblAttention.TabIndex = 9;
			this.lblAttention.Text = "注意事項";
			// 
			// picAttention
			// 
			this.picAttention.BackColor = System.Drawing.Color.White;
			this.picAttention.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picAttention.ErrorImage")));
			this.picAttention.Image = ((System.Drawing.Image)(resources.GetObject("picAttention.Image")));
			this.picAttention.InitialImage = ((System.Drawing.Image)(resources.GetObject("picAttention.InitialImage")));
			this.picAttention.Location = new System.Drawing.Point(81, 88);
			this.picAttention.Name = "picAttention";
			this.picAttention.Size = new System.Drawing.Size(18, 18);
			this.picAttention.TabIndex = 11;
			this.picAttention.TabStop = false;
            // 
            // bwAgreement
            // 
            this.bwAgreement.WorkerReportsProgress = true;
            this.bwAgreement.WorkerSupportsCancellation = true;
            this.bwAgreement.DoWork += new DoWorkEventHandler(this.bwAgreement_DoWork);
            this.bwAgreement.ProgressChanged += new ProgressChangedEventHandler(this.bwAgreement_ProgressChanged);
            this.bwAgreement.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwAgreement_RunWorkerCompleted);
            // 
            // VELRINIXTermOfService
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.lblReadThis);
			this.Controls.Add(this.lblAttention);
			this.Controls.Add(this.picAttention);
			this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkAgree);
            this.Controls.Add(this.wbStatement);
			this.Controls.Add(this.picBack);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXTermOfService";
            this.ShowIcon = true;
            this.Text = "自動バックアップ専用ツール";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELRINIXTermOfService_FormClosing);
			this.Shown += new System.EventHandler(this.VELRINIXTermOfService_Shown);
			((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
			this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void VELRINIXTermOfService_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Still shown: closed by the window's box (closeSelf hides first), so not agreed and the
            // parent is not told to go on.
            if (this.Visible) this.hideSelf(false); else this.hideSelf();
        }

        private void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            // The button is usable only while the box is checked.
            this.btnClose.Enabled = this.chkAgree.Checked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The worker's result is handled later in bwAgreement_RunWorkerCompleted, which is
            // what closes the form.
            this.asyncAgreement();
            this.hideSelf();
        }

        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (this.wbStatement.Document != null)
            {
                this.wbStatement.Document.Click += new HtmlElementEventHandler(this.OnDocumentClick);
            }
        }

        private void OnDocumentClick(object sender, HtmlElementEventArgs e)
        {
            string url;
            HtmlElement link;
            HtmlElement element;
            Point pt;

            pt = e.MousePosition;
            element = wbStatement.Document.GetElementFromPoint(pt);
            link = VELRINIXCommon.searchParentElement("a", element);
            if (link != null)
            {
                url = link.GetAttribute("href");
                if ((url != null) && (url.Length > 0) && isWebLink(url))
                {
                    try
                    {
                        System.Diagnostics.Process.Start(url);
                        e.ReturnValue = false;
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex.StackTrace);
                    }
                }
            }
        }

        private static bool isWebLink(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return false;
            }
            return (uri.Scheme == Uri.UriSchemeHttp)
                || (uri.Scheme == Uri.UriSchemeHttps)
                || (uri.Scheme == Uri.UriSchemeMailto);
        }

        private void asyncAgreement()
        {
            // RunWorkerAsync throws while the worker is busy, so a repeated click during a run is
            // ignored.
            if (this.bwAgreement.IsBusy != true)
            {
                this.bwAgreement.RunWorkerAsync();
            }
        }

        private void bwAgreement_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            // Cancellation is checked only before the call; once PutAgreement starts it runs to
            // the end.
            if (bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            // Any exception thrown here reaches bwAgreement_RunWorkerCompleted as e.Error.
            this.PutAgreement();
        }

        private void bwAgreement_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Does nothing beyond the dispose check.
            if (this.IsDisposed)
            {
                return;
            }
        }

        private unsafe void bwAgreement_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion can arrive after the form is disposed; nothing is touched then.
            if (this.IsDisposed)
            {
                return;
            }

            if (e.Error != null)
            {
                // The error message normally holds a numeric error id; any other exception is
                // shown by its HResult.
                int errorId;
                // Example: a message "1132" gives errorId 1132, while a message "Timeout" falls
                // back to the exception's HResult.
                if (!int.TryParse(e.Error.Message, out errorId))
                {
                    errorId = e.Error.HResult;
                }
                // For 9006 the message is skipped when the first m_p_bForceLogout byte is 1, but
                // the form still closes with id 5.
                if ((errorId != 9006) || (m_p_bForceLogout[0] != (byte)1))
                {
                    VELRINIXCommon.displayError(errorId);
                }
                // Ids 9006, 1132 and 1133 all close with id 5; any other id only shows its error
                // and leaves the form hidden.
                if (errorId == 9006)
                {
                    this.closeSelf(true, 5);
                }
                else if (errorId == 1132)
                {
                    this.closeSelf(true, 5);
                }
                else if (errorId == 1133)
                {
                    this.closeSelf(true, 5);
                }
            }
            else if (!e.Cancelled)
            {
                // The login id is read as a null-terminated string; when it is empty and pad is
                // the character '0', the form closes with id 37, otherwise with closeSelf(true).
                if ((new string(m_p_cLoginData->sLoginId) == "") && (m_p_cLoginData->pad == (byte)'0'))
					this.closeSelf(true, 37); 
                else this.closeSelf(true);
            }
        }
    }
}
