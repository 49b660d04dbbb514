/*
 * Builds the notice window's controls from the notice data and downloads its banner image on a
 * background worker. makeComponent decides which parts to show: the banner, the message, an
 * optional "show next time" box and a row of buttons that makeButton lays out right to left.
 * bwImage_DoWork requests the image of this notice by its ID and stores the bytes in a BinaryData
 * buffer allocated once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// お知らせ表示フォーム: お知らせの内容に合わせた部品と、バナー画像のダウンロード
    /// </summary>
    public partial class VELRINIXNoticeForm
    {
        private System.Windows.Forms.Label m_lblMessage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnChangePlan;
        private System.Windows.Forms.Button btnSharePage;
        private System.Windows.Forms.Button btnUpdate;

        private static unsafe bool hasText(char* p)
        {
            // Both a null pointer and an empty string count as no text.
            return null != p && 0 != *p;
        }

        /// <summary>
        /// お知らせの内容 (本文、バナー、次回表示、ボタン) から部品を作る
        /// </summary>
        private unsafe void makeComponent()
        {
            this.SuspendLayout();
            // バナー画像 (クリックで共有ページを開く)
            m_picImage = new System.Windows.Forms.PictureBox();
            m_picImage.Location = new System.Drawing.Point(10, 10);
            m_picImage.Size = new System.Drawing.Size(262, 80);
            m_picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            m_picImage.Name = "m_picImage";
            // The hand cursor shows only when there is a share link, but the click handler is
            // attached either way.
            if (hasText(NoticeData.getGIT_share(m_p_cNoticeData)))
            {
                m_picImage.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            m_picImage.Click += new System.EventHandler(this.picImage_Click);
            this.Controls.Add(m_picImage);
            // 本文
            m_lblMessage = new System.Windows.Forms.Label();
            m_lblMessage.Location = new System.Drawing.Point(10, 96);
            m_lblMessage.Size = new System.Drawing.Size(262, 96);
            m_lblMessage.Name = "m_lblMessage";
            m_lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            // A missing message shows as an empty label.
            m_lblMessage.Text = Module1.str(NoticeData.getMessage(m_p_cNoticeData)) ?? "";
            this.Controls.Add(m_lblMessage);
            // 次回も表示する (チェックを外すと次回から表示しない)
            if (NoticeData.IsChecked(m_p_cNoticeData))
            {
                m_p_chkNext = new System.Windows.Forms.CheckBox();
                m_p_chkNext.Location = new System.Drawing.Point(10, 196);
                m_p_chkNext.Size = new System.Drawing.Size(262, 18);
                m_p_chkNext.Name = "m_p_chkNext";
                m_p_chkNext.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
                m_p_chkNext.Text = "次回も表示する";
                // Starts checked, so the notice keeps showing unless the user clears the box.
                m_p_chkNext.Checked = true;
                this.Controls.Add(m_p_chkNext);
            }
            // ボタン (右から OK、アップデート、プラン変更、共有ページ)
            int iRight = 272;
            // Buttons are placed from the right edge leftwards in the order they are created, so
            // OK, made first, is always the rightmost.
            btnOK = makeButton("btnOK", "OK", ref iRight, this.btnOK_Click);
            if (NoticeData.IsUpdate(m_p_cNoticeData))
            {
                btnUpdate = makeButton("btnUpdate", "アップデート", ref iRight, this.btnUpdate_Click);
            }
            if (hasText(NoticeData.getITransition(m_p_cNoticeData)))
            {
                btnChangePlan = makeButton("btnChangePlan", "プラン変更", ref iRight, this.btnChangePlan_Click);
            }
            if (hasText(NoticeData.getGIT_share(m_p_cNoticeData)))
            {
                btnSharePage = makeButton("btnSharePage", "詳細", ref iRight, this.btnSharePage_Click);
            }
            // Enter presses OK.
            this.AcceptButton = btnOK;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button makeButton(string sName, string sText, ref int iRight, EventHandler handler)
        {
            System.Windows.Forms.Button btn = new System.Windows.Forms.Button();
            btn.Name = sName;
            btn.Text = sText;
            // The width is the measured text plus 16, with a minimum of 50. With iRight 272 and a
            // 20-pixel text, OK is 50 wide at x 222, and iRight becomes 218, which leaves a
            // 4-pixel gap before the next button.
            btn.Size = new System.Drawing.Size(Math.Max(50, TextRenderer.MeasureText(sText, btn.Font).Width + 16), 24);
            iRight -= btn.Width;
            btn.Location = new System.Drawing.Point(iRight, 222);
            iRight -= 4;
            btn.Click += handler;
            this.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// 非同期処理 (バナー画像のダウンロード)。画像の無いお知らせは取り消しとして終える
        /// </summary>
        private unsafe void bwImage_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            CInterfaceNotice cNotice = new CInterfaceNotice();
            // Without connect settings the request goes out with no session ID.
            cNotice.SessionId = (null == m_p_cConnectSettings) ? null : Module1.str(Module1.getjsessionid(m_p_cConnectSettings));
            cNotice.Uri = "notice/" + Module1.str(Module1.getNoticeId(m_p_cNoticeData)) + "/image";
            cNotice.Binary = true;
            CRequestResult rr = cNotice.SyncRequest();
            int iRet = cNotice.ErrorCode(rr);
            if (0 != iRet)
            {
                throw new Exception(iRet.ToString());
            }
            // Cancellation is checked only after the request has finished, so a cancelled worker
            // still waits for the download.
            if (bw.CancellationPending || 0 == rr.ByteData.Count)
            {
                e.Cancel = true;
                return;
            }
            if (null == m_p_cBinaryData)
            {
                // Allocated for the first image and reused for later ones.
                m_p_cBinaryData = (BinaryData*)Kernel32.@new((uint)sizeof(BinaryData));
            }
            BinaryData.set(m_p_cBinaryData, rr.ByteData.ToArray());
        }
    }
}
