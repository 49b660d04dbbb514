/*
 * Borderless notice window that shows a message from a NoticeData pointer, opens its linked pages
 * in the browser, and records whether the notice should appear again. The pointer passed to
 * setNoticeData is read by Load, by every button handler and by the image click. On load, a
 * non-empty message starts bwImage. When the worker completes, the bytes in m_p_cBinaryData are
 * copied out and shown in m_picImage, and closing the form cancels a worker that is still busy.
 * WndProc blocks system move and size commands, so the window stays where and as large as it was
 * placed.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace VELRINIX
{
    /// <summary>
    /// お知らせ表示フォーム
    /// </summary>
    public partial class VELRINIXNoticeForm : VELRINIXExForm
    {
        /// <summary>
        /// Win32 message and system-command values that WndProc compares against.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_SIZE = 0xF000;
        private const int SC_MOVE = 0xF010;

        private System.ComponentModel.BackgroundWorker bwImage;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Notice data supplied through setNoticeData.
        /// </summary>
        private unsafe NoticeData* m_p_cNoticeData;
        private System.Windows.Forms.CheckBox m_p_chkNext;
        /// <summary>
        /// Set only by btnUpdate_Click after the user confirms; callers read it through
        /// getUpdateFlg.
        /// </summary>
        private Boolean m_bUpdateFlg;
        /// <summary>
        /// Image bytes that bwImage_RunWorkerCompleted reads by size and data pointer;
        /// releaseResources destructs and frees them.
        /// </summary>
        private unsafe BinaryData* m_p_cBinaryData;
        private System.Windows.Forms.PictureBox m_picImage;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public unsafe VELRINIXNoticeForm()
        {
            // If InitializeComponent throws, newflag stays false and the finally block disposes
            // the partly built form before the exception propagates.
            bool newflag = false;
            try
            {
                InitializeComponent();
                m_p_cNoticeData = null;
                m_p_chkNext = null;
                m_bUpdateFlg = false;
                m_p_cBinaryData = null;
                m_picImage = null;
                m_bHideControlBox = true;
                newflag = true;
            }
            finally
            {
                if (!newflag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// お知らせデータの設定
        /// </summary>
        /// <param name="p_cNoticeData">お知らせデータ</param>
        public unsafe void setNoticeData(NoticeData* p_cNoticeData)
        {
            // Only the pointer is kept. The notice data has to outlive this form, and releaseResources drops
            // the reference without freeing it.
            m_p_cNoticeData = p_cNoticeData;
        }

        /// <summary>
        /// アップデートフラグ取得
        /// </summary>
        /// <returns>アップデートフラグ</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool getUpdateFlg()
        {
            return m_bUpdateFlg;
        }

        #region メソッド

        private unsafe void releaseResources()
        {
            m_p_cNoticeData = null;

            if (null != m_p_chkNext)
            {
                m_p_chkNext.Dispose();
                m_p_chkNext = null;
            }

            if (null != m_p_cBinaryData)
            {
                // The destructor runs before the memory is released, and the field is cleared so a
                // second call skips this block.
                BinaryDataWithVtable.dtor(m_p_cBinaryData);
                Kernel32.delete(m_p_cBinaryData);
                m_p_cBinaryData = null;
            }
            if (null != m_picImage)
            {
                m_picImage.Dispose();
                m_picImage = null;
            }

            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合true</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, releaseResources is skipped and only the base class is
            // disposed.
            if (disposing)
            {
                try
                {
                    releaseResources();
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

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXNoticeForm));
            this.bwImage = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // bwImage
            // 
            this.bwImage.WorkerReportsProgress = true;
            this.bwImage.WorkerSupportsCancellation = true;
            this.bwImage.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwImage_DoWork);
            this.bwImage.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwImage_ProgressChanged);
            this.bwImage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwImage_RunWorkerCompleted);
            // 
            // VELRINIXNoticeForm
            // 
            this.ClientSize = new System.Drawing.Size(282, 255);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXNoticeForm";
            this.ShowIcon = true;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXNoticeForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXNoticeForm_Load);

            this.ResumeLayout(false);
        }
        //ウィンドウの移動・サイズ変更のシステムコマンドを無効にする
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // WM_SYSCOMMANDでSC_MOVEの場合は無効
            if (m.Msg == WM_SYSCOMMAND)
            {
                IntPtr param = m.WParam;
                // Masking with 0xfff0 drops the low four bits, which Windows uses internally in
                // system commands; for example, 0xF013 becomes 0xF010 and is blocked.
                if ((param.ToInt64() & 0xfff0) == SC_MOVE)
                {
                    return;
                }
            }
            // WM_SYSCOMMANDでSC_SIZEの場合も無効
            if (m.Msg == WM_SYSCOMMAND)
            {
                IntPtr param = m.WParam;
                // Size commands are dropped the same way. Every other message, including other
                // system commands, reaches the base class.
                if ((param.ToInt64() & 0xfff0) == SC_SIZE)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        private unsafe void VELRINIXNoticeForm_Load(object sender, EventArgs e)
        {
            // The form is hidden while makeComponent builds its controls and shown again
            // afterwards.
            this.Visible = false;
            makeComponent();
            this.Visible = true;

            // The image download starts only when the message pointer is non-null and the string
            // is non-empty, measured by scanning to its zero terminator.
            if (null != NoticeData.getMessage(m_p_cNoticeData))
            {
                char* ptr;
                char* pMessage = NoticeData.getMessage(m_p_cNoticeData);
                ptr = pMessage;
                while (0 != *ptr)
                {
                    ptr++;
                }
                if (ptr - pMessage > 0)
                {
                    asyncImage();
                }
            }
        }

        private void VELRINIXNoticeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // CancelAsync only requests cancellation, so the completion event can still arrive
            // later; that handler checks IsDisposed.
            BackgroundWorker wk = bwImage;
            if (null != wk && wk.IsBusy)
            {
                bwImage.CancelAsync();
            }
        }

        private unsafe void btnChangePlan_Click(object sender, EventArgs e)
        {
            char* ptr;
            char* pTransition = NoticeData.getITransition(m_p_cNoticeData);
            ptr = pTransition;
            while (0 != *ptr)
            {
                ptr++;
            }
            // The transition URL is opened only when the string is non-empty.
            if (ptr - pTransition > 0)
            {
                openWebPage(new String(NoticeData.getITransition(m_p_cNoticeData)));
            }
        }

        private unsafe void btnOK_Click(object sender, EventArgs e)
        {
            Boolean bDispFlg;
            // When the notice has a checkbox, a checked box passes true and an unchecked box
            // passes false; without a checkbox, true is passed.
            if (NoticeData.IsChecked(m_p_cNoticeData))
            {
                int iChecked;
                iChecked = m_p_chkNext.Checked ? 1 : 0;
                bDispFlg = iChecked != 0;
            }
            else
            {
                bDispFlg = true;
            }

            NoticeData.setIsDisplayMessageNext(m_p_cNoticeData, bDispFlg);
            // 終了処理の実施
            closeSelf(false);
        }

        private unsafe void btnSharePage_Click(object sender, EventArgs e)
        {
            char* ptr;
            char* pSharePage = NoticeData.getGIT_share(m_p_cNoticeData);
            ptr = pSharePage;
            while (0 != *ptr)
            {
                ptr++;
            }
            // The share page is opened only when its string is non-empty.
            if (ptr - pSharePage > 0)
            {
                openWebPage(new String(NoticeData.getGIT_share(m_p_cNoticeData)));
                return;
            }

            return;
        }

        private unsafe void btnUpdate_Click(object sender, EventArgs e)
        {
            // 確認ダイアログの表示
            if (true == VELRINIXCommon.displayWarningConfirm(
                 new string(VELRINIXCommon.getMessageUtf(1046))))
            {
                // The flag is set only after the user confirms the dialog, before closeSelf(false)
                // is called.
                m_bUpdateFlg = true;
                closeSelf(false);
            }
        }

        private unsafe void picImage_Click(object sender, EventArgs e)
        {
            // Same behaviour as the share button, but the pointer is checked for null before it is
            // scanned.
            if (null != NoticeData.getGIT_share(m_p_cNoticeData))
            {
                char* ptr;
                char* pSharePage = NoticeData.getGIT_share(m_p_cNoticeData);
                ptr = pSharePage;
                while (0 != *ptr)
                {
                    ptr++;
                }
                if (ptr - pSharePage > 0)
                {
                    openWebPage(new String(NoticeData.getGIT_share(m_p_cNoticeData)));
                }

            }
        }

        /// <summary>
        /// Webページをブラウザで開く
        /// </summary>
        /// <param name="url">ページのURL</param>
        private static void openWebPage(string url)
        {
            Uri uri;
            // Only absolute http or https URLs reach Process.Start. Anything else, such as a file
            // path or a string that cannot be parsed, is ignored without a message.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        #endregion

        #region 進捗表示：非同期処理
        /// <summary>
        /// 非同期処理（処理中通知）
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void bwImage_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
            if (!IsDisposed)
            {
            }
        }

        /// <summary>
        /// 非同期処理（処理完了通知）
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private unsafe void bwImage_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            if (!IsDisposed)
            {
                int iRet;
                System.Drawing.ImageConverter pdrawin = null;
                System.IDisposable disposepdrawin;
                // エラー
                if (null != e.Error)
                {
                    // The error text is parsed as a numeric code and displayed by the same rule as
                    // in the folder form, but here each closing code calls closeSelf(false).
                    iRet = Convert.ToInt32(e.Error.Message);
                    if (9006 != iRet || 1 != *(byte*)m_p_bForceLogout)
                    {
                        // エラー表示
                        VELRINIXCommon.displayError(iRet);
                    }
                    if (9006 == iRet)
                    {
                        // 強制ログアウト
                        closeSelf(false);
                    }
                    else if (1132 == iRet)
                    {
                        // セット切替発信から一定時間が経過しました。GUIを再起動（標準BD→相互BD）
                        closeSelf(false);
                    }
                    else if (1133 == iRet)
                    {
                        // セット切替復旧発信から一定時間が経過しました。GUIを再起動（相互BD→標準BD）
                        closeSelf(false);
                    }
                }
                // キャンセル
                else if (e.Cancelled)
                {
                    //画面は更新しない
                }
                else
                {
                    //バイナリデータを取得
                    byte[] imageBytes = new byte[BinaryData.getSize(m_p_cBinaryData) + 2];
                    // Exactly getSize bytes are copied to the start of the array; the extra
                    // trailing bytes stay zero.
                    System.Runtime.InteropServices.Marshal.Copy((IntPtr)BinaryData.getData(m_p_cBinaryData), imageBytes, 0, (int)BinaryData.getSize(m_p_cBinaryData));
                    //バイナリデータをイメージに変換
                    pdrawin = new System.Drawing.ImageConverter();
                    //PictureBoxにイメージをセット
                    if (null != m_picImage)
                    {
                        // The image is set only if the picture box still exists, since releaseResources may
                        // already have cleared it.
                        m_picImage.Image = (Image)pdrawin.ConvertFrom(imageBytes);
                    }
                }
                //解放処理
                disposepdrawin = pdrawin as System.IDisposable;
                // pdrawin is still null on the error and cancel paths, so only a converter created
                // on success reaches this check.
                if (disposepdrawin != null)
                {
                    disposepdrawin.Dispose();
                }
            }
        }
        /// <summary>
        /// screenキャプチャバイナリダウンロード非同期処理
        /// </summary>
        private void asyncImage()
        {
            // A request made while the worker is busy is ignored rather than queued, because
            // RunWorkerAsync throws on a busy worker.
            if (!bwImage.IsBusy)
            {
                bwImage.RunWorkerAsync();
            }
        }
        #endregion
    }
}
