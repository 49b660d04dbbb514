using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// The small window that stands while a MyNumber CSV export is saved (VELRINIXExForm opens it):
    /// "downloading", then success (2) or failure (3); it closes with its button.
    /// </summary>
    public class VELRINIXDownloadingCSVForm : VELRINIXForm
    {
        private string m_sScreenKey;
        private Label lblMessage;
        private Button btnClose;

        public void setScreenKey(string sScreenKey)
        {
            m_sScreenKey = sScreenKey;
        }

        public string getScreenKey()
        {
            return m_sScreenKey;
        }

        /// <summary>
        /// Shows the state of the export as its number (1 downloading, 2 saved, 3 failed), as the
        /// downloading window does. The close button is offered once the export has ended.
        /// </summary>
        public void changeScreen(int iCtrlNum)
        {
            switch (iCtrlNum)
            {
                case 2:
                case 3:
                    this.lblMessage.Text = Convert.ToString(iCtrlNum);
                    this.btnClose.Enabled = true;
                    break;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            closeSelf();
        }

        public VELRINIXDownloadingCSVForm()
        {
            this.lblMessage = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(20, 24);
            this.lblMessage.Size = new Size(300, 24);
            this.lblMessage.Text = "1";
            this.btnClose.Enabled = false;
            this.btnClose.Location = new Point(130, 70);
            this.btnClose.Size = new Size(80, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(340, 110);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELRINIXDownloadingCSVForm";
            this.Text = "自動バックアップ　専用ツール";
            this.ResumeLayout(false);
        }
    }
}
