/*
 * Shows a statement in an embedded browser and an agree checkbox that enables the button, and that
 * button hands off to a second registration form. On click, the second form is created if needed,
 * given this form's location, settings, zip thread and application context, and shown while this
 * form hides. When the second form closes, its location is copied back, and it is then disposed.
 * Based on that form's answers, this form either closes itself with an optional form id or shows
 * itself again. Closing this form while m_bAppExit is true ends the application, after confirming
 * if the zip thread is busy.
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
     * VELRINIXRegistrationForm1
     */
    public unsafe partial class VELRINIXRegistrationForm1 : VELRINIXExForm
    {
        private WebBrowser wbStatement;
		private PictureBox picBack;
		private PictureBox picAttention;
		private Label lblAttention;
		private Label lblReadThis;
		private CheckBox chkAgree;
		private VELRINIXImageButton btnClose;
        /// <summary>
        /// Handed on to the second form; at closing, a busy thread is cancelled only after the user
        /// confirms.
        /// </summary>
        public CBratadexZipThread m_BratadexZipThread;
        public VELRINIXExForm m_frm2;
        /// <summary>
        /// Starts true so closing this form exits the application; closedRegistrationForm2 clears
        /// it before closing this form on the second form's request.
        /// </summary>
        public bool m_bAppExit;
        public ApplicationContext m_ac;
        private System.ComponentModel.IContainer components = null;

        public VELRINIXRegistrationForm1()
        {
            try
            {
                // Runs first so the embedded images set below replace the designer's button image
                // and its null hover and normal images.
                this.InitializeComponent();
                this.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("bgForm.png"));
                this.picBack.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("bgAttention.png"));
                this.picAttention.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgAttention3.png"));
				this.btnClose.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
                this.btnClose.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCloseOver.png"));
                this.btnClose.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
                this.m_BratadexZipThread = null;
                this.m_frm2 = null;
                this.m_bAppExit = true;
                this.FormClosing += new FormClosingEventHandler(this.VELRINIXRegistrationForm1_FormClosing);
                this.Shown += new EventHandler(this.VELRINIXRegistrationForm1_Shown);
                // Hooked per loaded document because each navigation produces a new Document,
                // whose Click handler must be attached again.
                this.wbStatement.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.OnDocumentCompleted);
            }
            catch (Exception)
            {
                // Disposes the partly built form, with any images already loaded, before
                // rethrowing.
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

        public ApplicationContext ApplicationContext
        {
            get { return this.m_ac; }
            set { this.m_ac = value; }
        }

        public CBratadexZipThread ZipThread
        {
            get { return this.m_BratadexZipThread; }
            set { this.m_BratadexZipThread = value; }
        }

        public VELRINIXExForm Form2
        {
            get { return this.m_frm2; }
            set { this.m_frm2 = value; }
        }

        public void openRegistrationForm2()
        {
            // A new second form is made only when none is held; closedRegistrationForm2 disposes
            // it and sets the field to null, so each open after a close builds a fresh one.
            if (this.m_frm2 == null) this.m_frm2 = new VELRINIXRegistrationForm2();

            VELRINIXRegistrationForm2 frm = (VELRINIXRegistrationForm2)this.m_frm2;
            // Subscribed before showing so that closedRegistrationForm2 runs when the second form
            // closes.
            frm.FormClosed += new FormClosedEventHandler(this.closedRegistrationForm2);
            frm.setLocation(this.Location);
            frm.setLoginSettings(this.m_p_cLoginSettings);
            frm.setLoginData(this.m_p_cLoginData);
            frm.setBackupSettings(this.m_p_cBackupSettings);
            frm.setWidgetSettings(this.m_p_cWidgetSettings);
            frm.setNoticeSettings(this.m_p_cNoticeSettings);
            frm.setConnectSettings(this.m_p_cConnectSettings);
            frm.setClientData(this.m_p_cClientData);
            frm.setForceLogout(this.m_p_bForceLogout);
            frm.Form1 = this;
            frm.ZipThread = this.m_BratadexZipThread;
            frm.ApplicationContext = this.m_ac;
            frm.showSelf();
        }

        /// <summary>
        /// With no zip thread set, the close goes ahead without either exit call.
        /// </summary>
        protected void VELRINIXRegistrationForm1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_bAppExit)
            {
                CBratadexZipThread cThread;
                if ((cThread = this.m_BratadexZipThread) != null)
                {
                    // for a running thread
                    if (cThread.IsBusy() == true)
                    {
                        // Declining the warning cancels the close and leaves the thread running.
                        if (!VELRINIXCommon.displayWarningConfirm(new string(VELRINIXCommon.loadMessage(3103))))
                        {
                            e.Cancel = true;
                            return;
                        }
                        m_BratadexZipThread.Cancel();
                    }
                    ApplicationContext appContext;
                    // The application context is cast to VELRINIXApp and used for the exit when
                    // present; otherwise the form's own exitApplication is called.
                    if ((appContext = this.m_ac) != null)
                    {
                        ((VELRINIXApp)appContext).exitApplication();
                    }
                    else this.exitApplication();
                }
            }
        }

        protected void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts the button disabled, so it can be used only while the box is
            // checked.
            this.btnClose.Enabled = this.chkAgree.Checked;
        }

        protected void btnClose_Click(object sender, EventArgs e)
        {
            this.openRegistrationForm2();
            // Hidden after the second form is shown at this form's location, so the window appears
            // to stay in place.
            this.hideSelf();
        }

        protected void closedRegistrationForm2(object sender, FormClosedEventArgs e)
        {
            // The second form's close can arrive after this form was disposed; nothing is touched
            // then.
            if (this.IsDisposed)
            {
                return;
            }

            this.Location = this.m_frm2.getLocation();
            
            VELRINIXExForm frm;
            if ((frm = this.m_frm2).getParentClose())
            {
                // Cleared before closeSelf so FormClosing skips the confirmation and exit path.
                this.m_bAppExit = false;
                // A non-zero form id goes to closeSelf(false, id); an id of 0 gives
                // closeSelf(true).
                if ((frm = this.m_frm2).getOpenFormId() != 0)
                    this.closeSelf(false, (frm = this.m_frm2).getOpenFormId());
                else this.closeSelf(true);
            }
            else this.showSelf();

            if ((frm = this.m_frm2) != null)
            {
                frm.Dispose();
                this.m_frm2 = null;
            }
        }

        protected void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (this.wbStatement.Document != null)
            {
                this.wbStatement.Document.Click += new HtmlElementEventHandler(this.OnDocumentClick);
            }
        }

        protected void OnDocumentClick(object sender, HtmlElementEventArgs e)
        {
            string url;
            HtmlElement link;
            HtmlElement element;
            Point pt;

            pt = e.MousePosition;
            element = wbStatement.Document.GetElementFromPoint(pt);
            // Climbs from the clicked element to its enclosing "a" element, so a click on text or
            // an image inside a link still counts.
            link = VELRINIXCommon.searchParentElement("a", element);
            if (link != null)
            {
                url = link.GetAttribute("href");
                if ((url != null) && (url.Length > 0) && isWebLink(url))
                {
                    try
                    {
                        System.Diagnostics.Process.Start(url);
                        // Stops the embedded browser from following the link itself; it is set
                        // only if Process.Start succeeded, so on failure the browser handles the
                        // click as usual.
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

        /// <summary>
        /// Designer layout: the button starts disabled, and the checkbox and button handlers are
        /// wired here rather than in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VELRINIXRegistrationForm1));
            this.wbStatement = new System.Windows.Forms.WebBrowser();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.picAttention = new System.Windows.Forms.PictureBox();
            this.lblAttention = new System.Windows.Forms.Label();
            this.lblReadThis = new System.Windows.Forms.Label();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.btnClose = new VELRINIXImageButton();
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
            this.wbStatement.TabIndex = 2;
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.Transparent;
            this.picBack.Location = new System.Drawing.Point(72, 80);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(550, 222);
            this.picBack.TabIndex = 1;
            this.picBack.TabStop = false;
            // 
            // picAttention
            // 
            this.picAttention.BackColor = System.Drawing.Color.White;
            this.picAttention.Location = new System.Drawing.Point(84, 97);
            this.picAttention.Name = "picAttention";
            this.picAttention.Size = new System.Drawing.Size(18, 18);
            this.picAttention.TabIndex = 2;
            this.picAttention.TabStop = false;
            // 
            // lblAttention
            // 
            this.lblAttention.AutoSize = true;
            this.lblAttention.BackColor = System.Drawing.Color.White;
            this.lblAttention.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAttention.ForeColor = System.Drawing.Color.Red;
            this.lblAttention.Location = new System.Drawing.Point(108, 99);
            this.lblAttention.Name = "lblAttention";
            this.lblAttention.Size = new System.Drawing.Size(72, 16);
            this.lblAttention.TabIndex = 0;
            this.lblAttention.Text = "注意事項";
            // 
            // lblReadThis
            // 
            this.lblReadThis.AutoSize = true;
            this.lblReadThis.BackColor = System.Drawing.Color.White;
            this.lblReadThis.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReadThis.Location = new System.Drawing.Point(186, 99);
            this.lblReadThis.Name = "lblReadThis";
            this.lblReadThis.Size = new System.Drawing.Size(97, 16);
            this.lblReadThis.TabIndex = 1;
            this.lblReadThis.Text = "ご確認ください";
            // 
            // chkAgree
            // 
            this.chkAgree.AutoSize = true;
            this.chkAgree.BackColor = System.Drawing.Color.Transparent;
            this.chkAgree.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAgree.Location = new System.Drawing.Point(258, 320);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Size = new System.Drawing.Size(162, 20);
            this.chkAgree.TabIndex = 3;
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
            this.btnClose.Enabled = false;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageHover = null;
            this.btnClose.ImageInvalid = null;
            this.btnClose.ImageNormal = null;
            this.btnClose.Location = new System.Drawing.Point(235, 350);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(208, 43);
            this.btnClose.TabIndex = 4;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // VELRINIXRegistrationForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkAgree);
            this.Controls.Add(this.lblReadThis);
            this.Controls.Add(this.lblAttention);
            this.Controls.Add(this.picAttention);
            this.Controls.Add(this.wbStatement);
            this.Controls.Add(this.picBack);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXRegistrationForm1";
            this.ShowIcon = true;
            this.Text = "自動バックアップ\u3000専用ツール";
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAttention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
