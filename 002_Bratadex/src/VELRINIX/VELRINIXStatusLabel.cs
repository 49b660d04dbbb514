/*
 * A panel that shows a small status icon with a bold status text beside it. The constructor lays
 * out both child controls from the given width and height. setStatus picks the icon from an
 * embedded resource, plus the Japanese text and the text color for a status code, then appends a
 * result-code note on a second line.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace VELRINIX
{
    public class VELRINIXStatusLabel : Panel
    {
        private PictureBox m_p_cImage = null;
        private Label m_p_cLabel = null;

        /// <summary>
        /// A_0 and A_1 are the panel width and height in pixels; only the width feeds the label
        /// layout.
        /// </summary>
        public VELRINIXStatusLabel(Int32 A_0, Int32 A_1)
        {
            try
            {
                // フォームサイズ
                Size l_cSize = new Size(A_0, A_1);
                Size = l_cSize;

                // 画像ボックス
                m_p_cImage = new PictureBox();
                m_p_cImage.BackColor = System.Drawing.Color.Transparent;
                m_p_cImage.Size = new Size(20, 20);
                m_p_cImage.Name = "lblStatusIcon";
                Controls.Add(m_p_cImage);
                m_p_cImage.Location = new Point(6 , 0);

                // ラベルボックス
                m_p_cLabel = new Label();
                m_p_cLabel.BackColor = System.Drawing.Color.Transparent;
                m_p_cLabel.AutoSize = false;
                // GraphicsUnit.Pixel makes the 11.25 size count in pixels rather than points.
                m_p_cLabel.Font = new Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, (Byte)128);
                m_p_cLabel.Name = "lblStatusName";
                // The label fills the width left after the 20 px icon and its 6 px inset: with A_0
                // = 200 it is 174 px wide, and placed at x = 26 it ends exactly at the panel's
                // right edge.
                Size l_oLabelBoxSize = new Size(A_0 - m_p_cImage.Width - 6, 22);
                m_p_cLabel.Size = l_oLabelBoxSize;
                m_p_cLabel.TextAlign = ContentAlignment.TopLeft;
                Controls.Add(m_p_cLabel);
                Point l_oLablBoxPoint = new Point(m_p_cImage.Width + 6, 6);
                m_p_cLabel.Location = l_oLablBoxPoint;

            }
#pragma warning disable
            catch (Exception l_cException)
#pragma warning restore
            {
                Dispose();
                throw;
            }
        }
        private void __Dispose()
        {
            // Only the references are dropped; both controls were added to Controls, so the base
            // Panel disposal disposes them.
            m_p_cImage = null;
            m_p_cLabel = null;
        }
        public void setStatus(Int32 A_0, Int32 A_1)
        {
            // Running, uploading and restoring ("実行中", "アップロード中", "復元中") share the running icon
            // and running color and differ only in text.
            if (FBSRESID.LBLSTATUS_RUNNING == A_0)
            {
                // Each call builds a new Bitmap from the manifest resource of that name and
                // replaces the picture box's previous image.
                m_p_cImage.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnRunning.gif"));
                m_p_cLabel.Text = "実行中";
                Color l_cColor = Color.FromArgb(FBSRESID.ACT_RUNNING_R, FBSRESID.ACT_RUNNING_G, FBSRESID.ACT_RUNNING_B);
                m_p_cLabel.ForeColor = l_cColor;
            }
            else if (FBSRESID.LBLSTATUS_UPLOADING == A_0)
            {
                m_p_cImage.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnRunning.gif"));
                m_p_cLabel.Text = "アップロード中";
                Color l_cColor = Color.FromArgb(FBSRESID.ACT_RUNNING_R, FBSRESID.ACT_RUNNING_G, FBSRESID.ACT_RUNNING_B);
                m_p_cLabel.ForeColor = l_cColor;
            }
            else if (FBSRESID.LBLSTATUS_RESTORING == A_0)
            {
                m_p_cImage.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("icnRunning.gif"));
                m_p_cLabel.Text = "復元中";
                Color l_cColor = Color.FromArgb(FBSRESID.ACT_RUNNING_R, FBSRESID.ACT_RUNNING_G, FBSRESID.ACT_RUNNING_B);
                m_p_cLabel.ForeColor = l_cColor;
            }
            else if (FBSRESID.LBLSTATUS_FINISHED == A_0)
            {
                m_p_cImage.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconComplete.png"));
                m_p_cLabel.Text = "完了";
                Color l_cColor = Color.FromArgb(FBSRESID.ACT_FINISHED_R, FBSRESID.ACT_FINISHED_G, FBSRESID.ACT_FINISHED_B);
                m_p_cLabel.ForeColor = l_cColor;
            }
            else if (FBSRESID.LBLSTATUS_UNFINISHED == A_0)
            {
                m_p_cImage.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconImperfect.png"));
                m_p_cLabel.Text = "未完了";
                Color l_cColor = Color.FromArgb(FBSRESID.ACT_UNFINISHED_R, FBSRESID.ACT_UNFINISHED_G, FBSRESID.ACT_UNFINISHED_B);
                m_p_cLabel.ForeColor = l_cColor;
            }
            else if (FBSRESID.LBLSTATUS_WAITING == A_0)
            {
                m_p_cImage.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconWaiting.png"));
                m_p_cLabel.Text = "待機中";
                Color l_cColor = Color.FromArgb(FBSRESID.ACT_WAITING_R, FBSRESID.ACT_WAITING_G, FBSRESID.ACT_WAITING_B);
                m_p_cLabel.ForeColor = l_cColor;
            }
            else if (FBSRESID.LBLSTATUS_GUIDETOORIGINAL == A_0)
            {
                // A no-differences result reuses the complete icon and finished color, so apart
                // from its text it looks like a success.
                m_p_cImage.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconComplete.png"));
                m_p_cLabel.Text = "差分なし";
                Color l_cColor = Color.FromArgb(FBSRESID.ACT_FINISHED_R, FBSRESID.ACT_FINISHED_G, FBSRESID.ACT_FINISHED_B);
                m_p_cLabel.ForeColor = l_cColor;
            }
            else if (FBSRESID.LBLSTATUS_UNEXECUTED == A_0)
            {
                // Not-run shows the incomplete icon, like the unfinished case, but takes its own
                // color constants.
                m_p_cImage.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("iconImperfect.png"));
                m_p_cLabel.Text = "未実行";
                Color l_cColor = Color.FromArgb(FBSRESID.ACT_UNEXECUTED_R, FBSRESID.ACT_UNEXECUTED_G, FBSRESID.ACT_UNEXECUTED_B);
                m_p_cLabel.ForeColor = l_cColor;
            }
            else
            {
                // Any code outside the listed constants clears the icon and text and makes the
                // color transparent, so the panel looks empty unless a result-code note is
                // appended.
                m_p_cImage.Image = null;
                m_p_cLabel.Text = "";
                Color l_cColor = Color.Transparent;
                m_p_cLabel.ForeColor = l_cColor;
            }

            // リザルトコード
            if (FBSRESID.RESULTCODE_CANCEL == A_1)
            {
                // Each note starts with CR LF so it sits on a second line, and only a code
                // matching one of these constants adds one; for example, LBLSTATUS_FINISHED with
                // RESULTCODE_CANCEL gives "完了", then "(中断)" on the next line.
                m_p_cLabel.Text += "\r\n(中断)";
            }
            else if (FBSRESID.RESULTCODE_NOMEMORY == A_1)
            {
                m_p_cLabel.Text += "\r\n(容量不足)";
            }
            else if (FBSRESID.RESULTCODE_PROHIBITION == A_1)
            {
                m_p_cLabel.Text += "\r\n(禁止文字検出)";
            }
            else if (FBSRESID.RESULTCODE_PERMISSION == A_1)
            {
                m_p_cLabel.Text += "\r\n(権限なし検出)";
            }
            else if (FBSRESID.RESULTCODE_CONNECTION == A_1)
            {
                m_p_cLabel.Text += "\r\n(通信エラー)";
            }
            else if (FBSRESID.RESULTCODE_ALLOCATION == A_1)
            {
                m_p_cLabel.Text += "\r\n(メモリ不足)";
            }
            else if (FBSRESID.RESULTCODE_CONFIG == A_1)
            {
                m_p_cLabel.Text += "\r\n(設定内容不正)";
            }
            else if (FBSRESID.RESULTCODE_ABORTING == A_1)
            {
                m_p_cLabel.Text += "\r\n(不慮の事態)";
            }
        }
        public void setStatus(Int32 A_0)
        {
            // Passes 0 as the result code, which adds a note only if one of the RESULTCODE
            // constants equals 0.
            setStatus(A_0, 0);
        }
        protected override void Dispose(bool A_0)
        {
            // Clears the child references before base disposal, which runs in finally even if that
            // step throws.
            if (A_0)
            {
                try
                {
                    __Dispose();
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
    }
}
