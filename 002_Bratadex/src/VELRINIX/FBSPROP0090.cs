/*
 * Offers the MyNumber collection menu with two choices: the request list (FBSPROP0100) or a new
 * request (FBSPROP0120). Each choice hides this form and passes it as the next screen's back
 * target. Back returns to a live FBSPROP0030 menu, or opens a new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// The collection menu: the list of collection requests (FBSPROP0100) or a new request
    /// (FBSPROP0120).
    /// </summary>
    public class FBSPROP0090 : VELRINIXExForm
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private VELRINIXExForm m_frmBackTo;
        private PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private FBSPROP0050_ImageButton btnOpen0100;
        private FBSPROP0050_ImageButton btnOpen0120;
        private FBSPROP0050_ImageButton btnBack;

        /// <summary>
        /// Requires a session id. The back screen is replaced only when a non-null one is given,
        /// and its position is copied when it is still alive.
        /// </summary>
        public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            if (string.IsNullOrEmpty(strSessionId)) return false;
            if (frmBackTo != null) m_frmBackTo = frmBackTo;
            m_strSessionId = strSessionId;
            m_strTerminalAuthId = strTerminalAuthId;
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                Location = frmBackTo.Location;
                setLocation(Location);
            }
            Show();
            Activate();
            return true;
        }

        private void btnOpen0100_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // Hidden before the list opens. If Show1 returns false, only MEPCZ903 is shown.
            this.Hide();
            if (!new FBSPROP0100().Show1(m_strSessionId, m_strTerminalAuthId, this))
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
        }

        private void btnOpen0120_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // Same flow as the list button, but for a new collection request.
            this.Hide();
            if (!new FBSPROP0120().Show1(m_strSessionId, m_strTerminalAuthId, this))
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
        }

        /// <summary>
        /// Back to the MyNumber menu; when the screen this one came from is gone (the request list
        /// closes as it opens this menu), a new menu. The menu keeps this screen, so it is hidden.
        /// </summary>
        private void btnBack_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            VELRINIXExForm frmBackTo = m_frmBackTo;
            // Any other back screen, or a disposed one, leads to the else branch. There a new menu
            // gets this form as its back target before this form closes.
            if (frmBackTo != null && !frmBackTo.IsDisposed && frmBackTo is FBSPROP0030)
            {
                frmBackTo.setLocation(Location);
                frmBackTo.Location = Location;
                frmBackTo.Show();
                frmBackTo.Activate();
                // The menu keeps this screen to show it again.
                Hide();
            }
            else
            {
                new FBSPROP0030().Show1(m_strSessionId, m_strTerminalAuthId, this);
                Close();
            }
        }

        /// <summary>
        /// Disposes the form if setup throws; the exception still propagates.
        /// </summary>
        public FBSPROP0090()
        {
            bool bInit = false;
            try
            {
                InitializeComponent();
                btnOpen0100.Command += new Bratadex.Delegate.ButtonCommandHandler(btnOpen0100_OnCommand);
                btnOpen0120.Command += new Bratadex.Delegate.ButtonCommandHandler(btnOpen0120_OnCommand);
                btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
                bInit = true;
            }
            finally
            {
                if (!bInit) base.Dispose(true);
            }
        }

        /// <summary>
        /// The two menu buttons, each 216 by 186, sit side by side over the white panel. The panel
        /// is added last, so it lies behind them.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.lblTitle = new VELRINIXLabel();
            this.btnOpen0100 = new FBSPROP0050_ImageButton();
            this.btnOpen0120 = new FBSPROP0050_ImageButton();
            this.btnBack = new FBSPROP0050_ImageButton();
            this.SuspendLayout();
            // Placeholder art of the buttons (the same manifest pictures the other MyNumber screens load).
            this.btnOpen0100.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClcSitMgtByTtl.png"));
            this.btnOpen0100.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnClcSitMgtByTtlOv.png"));
            this.btnOpen0100.Image = this.btnOpen0100.ImageNormal;
            this.btnOpen0120.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqCrtNw.png"));
            this.btnOpen0120.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnMyNoClcReqCrtNwOv.png"));
            this.btnOpen0120.Image = this.btnOpen0120.ImageNormal;
            this.btnBack.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBack.png"));
            this.btnBack.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonBackOver.png"));
            this.btnBack.Image = this.btnBack.ImageNormal;
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Controls.Add(this.lblTitle);
            this.pictureBox1.Location = new Point(64, 30);
            this.pictureBox1.Size = new Size(816, 370);
            this.lblTitle.BorderStyle = BorderStyle.None;
            this.lblTitle.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new Point(10, 14);
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new Size(682, 12);
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "マイナンバー収集メニュー";
            this.btnOpen0100.BackColor = Color.White;
            this.btnOpen0100.Location = new Point(233, 181);
            this.btnOpen0100.Size = new Size(216, 186);
            this.btnOpen0120.BackColor = Color.White;
            this.btnOpen0120.Location = new Point(495, 181);
            this.btnOpen0120.Size = new Size(216, 186);
            this.btnBack.Location = new Point(60, 416);
            this.btnBack.Size = new Size(138, 43);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(944, 602);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnOpen0120);
            this.Controls.Add(this.btnOpen0100);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0090";
            this.Text = "自動バックアップ　専用ツール";
            this.ResumeLayout(false);
        }
    }
}
