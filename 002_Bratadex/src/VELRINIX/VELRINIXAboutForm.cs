/*
 * A small dialog built entirely in the constructor: the title comes from the OEM definition and
 * the version from LibWrapper, and OK closes through closeSelf(false).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>このツールについて: the tool's name and version.</summary>
    public partial class VELRINIXAboutForm : VELRINIXExForm
    {
        private Label lblTitle;
        private Label lblVersion;
        private Button btnClose;

        public VELRINIXAboutForm()
        {
            this.lblTitle = new Label();
            this.lblVersion = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblTitle.Location = new Point(40, 30);
            this.lblTitle.Size = new Size(320, 20);
            this.lblTitle.Text = GlobalOemDefData.getInst().getDialogTitle();
            this.lblVersion.Location = new Point(40, 60);
            this.lblVersion.Size = new Size(320, 20);
            // The "v" is added here; if getAppVersion gives "1.2.3", the label reads バージョン：v1.2.3.
            this.lblVersion.Text = "バージョン：v" + LibWrapper.getAppVersion();
            this.btnClose.Location = new Point(150, 100);
            this.btnClose.Size = new Size(100, 28);
            this.btnClose.Text = "OK";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(400, 150);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnClose);
            this.Name = "VELRINIXAboutForm";
            this.Text = "このツールについて";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the label text, prefix included, not the bare version.
        /// </summary>
        public string getVersionText()
        {
            return this.lblVersion.Text;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.closeSelf(false);
        }
    }
}
