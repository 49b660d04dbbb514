/*
 * The screen for choosing how to register employees, opened with a session ID, a terminal auth ID
 * and a screen to go back to. Each register button hides this screen and opens FBSPROP0210 or
 * FBSPROP0220 with the same IDs and this screen as their way back. MEPCZ903 is shown when that
 * Show1 returns false. Back shows the stored screen again, first calling Search(false) when it is
 * an FBSPROP0050. With no such screen it opens a new FBSPROP0030 instead, and in both cases it
 * then closes this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// How to register employees: one person with family (FBSPROP0210) or a CSV file
    /// (FBSPROP0220).
    /// </summary>
    public class FBSPROP0040 : VELRINIXExForm
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private VELRINIXExForm m_frmBackTo;
        private PictureBox pictureBox1;
        private VELRINIXLabel lblTitle;
        private FBSPROP0050_ImageButton btnOpen0210;
        private FBSPROP0050_ImageButton btnOpen0220;
        private FBSPROP0050_ImageButton btnBack;

        public bool Show1(string strSessionId, string strTerminalAuthId, VELRINIXExForm frmBackTo)
        {
            // With no session ID nothing is shown and the caller gets false.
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

        private void btnOpen0210_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // Hidden before the next screen opens, which receives this one as its way back.
            this.Hide();
            if (!new FBSPROP0210().Show1(m_strSessionId, m_strTerminalAuthId, this))
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
        }

        private void btnOpen0220_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            this.Hide();
            if (!new FBSPROP0220().Show1(m_strSessionId, m_strTerminalAuthId, this))
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
        }

        /// <summary>
        /// Back to the screen this one came from; opened with none (from a done screen), back to
        /// the MyNumber menu.
        /// </summary>
        private void btnBack_OnCommand(object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            VELRINIXExForm frmBackTo = m_frmBackTo;
            // A back-to form that was closed meanwhile is passed over for a new FBSPROP0030.
            if (frmBackTo != null && !frmBackTo.IsDisposed)
            {
                if (frmBackTo is FBSPROP0050)
                {
                    ((FBSPROP0050)frmBackTo).Search(false);
                }
                // The previous screen takes this screen's position, so the window stays in place.
                frmBackTo.setLocation(Location);
                frmBackTo.Location = Location;
                frmBackTo.Show();
                frmBackTo.Activate();
            }
            else
            {
                new FBSPROP0030().Show1(m_strSessionId, m_strTerminalAuthId, this);
            }
            // Closes after the back target is shown, in both branches.
            Close();
        }

        public FBSPROP0040()
        {
            // If construction throws, the partly built form is disposed before the exception
            // leaves the constructor.
            bool bInit = false;
            try
            {
                InitializeComponent();
                btnOpen0210.Command += new Bratadex.Delegate.ButtonCommandHandler(btnOpen0210_OnCommand);
                btnOpen0220.Command += new Bratadex.Delegate.ButtonCommandHandler(btnOpen0220_OnCommand);
                btnBack.Command += new Bratadex.Delegate.ButtonCommandHandler(btnBack_OnCommand);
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
            this.btnOpen0210 = new FBSPROP0050_ImageButton();
            this.btnOpen0220 = new FBSPROP0050_ImageButton();
            this.btnBack = new FBSPROP0050_ImageButton();
            this.SuspendLayout();
            // Placeholder art of the buttons (the same manifest pictures the other MyNumber screens load).
            this.btnOpen0210.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));
            this.btnOpen0210.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegistOver.png"));
            this.btnOpen0210.Image = this.btnOpen0210.ImageNormal;
            this.btnOpen0220.ImageNormal = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));
            this.btnOpen0220.ImageHover = new System.Drawing.Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegistOver.png"));
            this.btnOpen0220.Image = this.btnOpen0220.ImageNormal;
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
            this.lblTitle.Text = "従業員・個人事業主情報　登録方法の選択";
            this.btnOpen0210.BackColor = Color.White;
            this.btnOpen0210.Location = new Point(233, 181);
            this.btnOpen0210.Size = new Size(216, 186);
            this.btnOpen0220.BackColor = Color.White;
            this.btnOpen0220.Location = new Point(495, 181);
            this.btnOpen0220.Size = new Size(216, 186);
            this.btnBack.Location = new Point(60, 416);
            this.btnBack.Size = new Size(138, 43);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(944, 602);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnOpen0220);
            this.Controls.Add(this.btnOpen0210);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FBSPROP0040";
            this.Text = "自動バックアップ　専用ツール";
            this.ResumeLayout(false);
        }
    }
}
