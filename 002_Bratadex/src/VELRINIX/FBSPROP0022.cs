/*
 * The done screen of the MyNumber permission setting. Show1 places it where the calling screen
 * stood and shows it, and its close button calls CloseAll on a new CMyNumberFormManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// The MyNumber permissions are set (after FBSPROP0021): closing ends the permission screens.
    /// </summary>
    public class FBSPROP0022 : VELRINIXExForm
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private VELRINIXExForm m_frmBackTo;
        private PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private VELRINIXLabel lblMessage1;
        private FBSPROP0050_ImageButton btnClose;

        public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            // With no session ID the screen is not shown and the caller gets false.
            if (string.IsNullOrEmpty(strSessionId)) return false;
            // A null frmBackTo leaves any earlier back-to form in place.
            if (frmBackTo != null) m_frmBackTo = frmBackTo;
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            // A back-to form that is already disposed is not read for its position.
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                Location = frmBackTo.Location;
                setLocation(Location);
            }
            Show();
            Activate();
            return true;
        }

        /// <summary>
        /// The list, the choice and the confirmation (0010, 0020, 0021) stay hidden behind this
        /// screen; all of them close with it.
        /// </summary>
        private void btnClose_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            new Bratadex.Form.CMyNumberFormManager().CloseAll();
        }

        public FBSPROP0022()
        {
            // If InitializeComponent or the hookup throws, the half-built form is disposed before
            // the exception leaves the constructor.
            bool bInit = false;
            try
            {
                InitializeComponent();
                btnClose.Command += new Bratadex.Delegate.ButtonCommandHandler(btnClose_OnCommand);
                bInit = true;
            }
            finally
            {
                if (!bInit) base.Dispose(true);
            }
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.lblMessage1 = new VELRINIXLabel();
            this.btnClose = new FBSPROP0050_ImageButton();
            this.SuspendLayout();
            // Placeholder art of the buttons (the same manifest pictures the other MyNumber screens load).
            this.btnClose.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnClose.png"));
            this.btnClose.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCloseOver.png"));
            this.btnClose.Image = this.btnClose.ImageNormal;
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Controls.Add(this.lblMessage1);
            this.pictureBox1.Location = new Point(64, 200);
            this.pictureBox1.Size = new Size(816, 140);
            this.lblTitle.BorderStyle = BorderStyle.None;
            this.lblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new Point(10, 14);
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new Size(682, 12);
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "マイナンバー取り扱い権限設定　完了";
            this.lblMessage1.BorderStyle = BorderStyle.None;
            this.lblMessage1.Location = new Point(21, 37);
            this.lblMessage1.ReadOnly = true;
            this.lblMessage1.Size = new Size(670, 12);
            this.lblMessage1.TabStop = false;
            this.lblMessage1.Text = "マイナンバー取り扱い権限を設定しました。";
            this.btnClose.Location = new Point(60, 416);
            this.btnClose.Size = new Size(138, 43);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(944, 602);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0022";
            this.Text = "自動バックアップ　専用ツール";
            this.ResumeLayout(false);
        }
    }
}
