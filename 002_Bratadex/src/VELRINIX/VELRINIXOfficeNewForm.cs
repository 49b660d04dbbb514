/*
 * Dialog for creating a new Word, Excel or PowerPoint file from a chosen file type and a typed
 * name. Picking a radio button shows the matching extension. The open button is enabled only while
 * the name holds more than spaces. Creation runs on the bwOfficeFileNew worker, and its completion
 * handler closes the dialog or shows an error. Callers set the parent id before showing the dialog
 * and read the flag and file id afterwards.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace VELRINIX
{
    public partial class VELRINIXOfficeNewForm : VELRINIXExForm
    {
        /// <summary>
        /// Parent id set by setParentFileId before the dialog runs; the constructor starts it at
        /// null.
        /// </summary>
        private string m_p_sParentFileId;
        /// <summary>
        /// Reported to callers through getOpenFlg; the Cancel button sets it to false.
        /// </summary>
        private bool m_bOpenFlg;
        private string m_p_sFileId;

        //コンストラクタ
        public VELRINIXOfficeNewForm()
        {
            // If any step fails, the catch disposes the partly built form and rethrows the same
            // exception, so no half-initialised dialog reaches the caller.
            try
            {
                InitializeComponent();

                m_p_sParentFileId = null;
                m_bOpenFlg = false;
                m_p_sFileId = null;

                m_iFormGroup = 4;

                // Button states come from embedded manifest resources. Only the open button gets
                // an invalid image, because it is the only button this form disables.
                btnCancel.ImageNormal = new System.Drawing.Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel.png"));

                btnCancel.ImageHover = new System.Drawing.Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancelOver.png"));

                btnOpenToOffice.ImageNormal = new System.Drawing.Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnOpenToOffice.png"));

                btnOpenToOffice.ImageHover = new System.Drawing.Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnOpenToOfficeOver.png"));

                btnOpenToOffice.ImageInvalid = new System.Drawing.Bitmap(
                    System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("btnOpenToOfficeInvalid.png"));

                // Starts disabled because the name box is empty; txtFileName_TextChanged turns it
                // on once a name is typed.
                btnOpenToOffice.Enabled = false;
            }
            catch
            {
                base.Dispose(true);

                throw;
            }
        }

        #region アクセサ

        public void setParentFileId(string p_sParentFileId)
        {
            m_p_sParentFileId = p_sParentFileId;
        }

        public bool getOpenFlg()
        {
            return m_bOpenFlg;
        }

        public string getFileId()
        {
            return m_p_sFileId;
        }

        #endregion

        #region イベント

        #region ロードイベント

        void VELRINIXOfficeNewForm_Load(object sender, EventArgs e)
        {
            return;
        }

        #endregion

        #region FormクローズイベントFormClosed

        void VELRINIXOfficeNewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // CancelAsync only requests a stop, so the completion handler can still run after the
            // form is gone; the IsDisposed checks in the worker handlers cover that case.
            BackgroundWorker bwOfficeFileNew = this.bwOfficeFileNew;
            if ((bwOfficeFileNew != null) && bwOfficeFileNew.IsBusy)
            {
                this.bwOfficeFileNew.CancelAsync();
            }

            return;
        }

        #endregion

        #region ラジオボタンチェックドイベント CheckedChanged

        /// <summary>
        /// CheckedChanged fires for the button losing the check as well as the one gaining it, so
        /// only the newly checked button writes its extension.
        /// </summary>
        void rdoWord_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoWord.Checked)
            {
                lblExtension.Text = ".docx";
            }
            return;
        }

        void rdoExcel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoExcel.Checked)
            {
                lblExtension.Text = ".xlsx";
            }
            return;
        }

        void rdoPowerpoint_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoPowerpoint.Checked)
            {
                lblExtension.Text = ".pptx";
            }
            return;
        }

        #endregion

        void txtFileName_TextChanged(object sender, EventArgs e)
        {
            // Only ASCII spaces are trimmed. For example, "   " trims to length 0 and disables the
            // button, while a tab or a full-width space is kept and enables it.
            Char[] trimChar = { ' ' };

            if (0 >= txtFileName.Text.Trim(trimChar).Length)
            {
                btnOpenToOffice.Enabled = false;
            }
            else
            {
                btnOpenToOffice.Enabled = true;
            }
        }
        #endregion

        #region ボタンクリックイベント Click

        #region 「キャンセル」ボタン クリックイベント

        void btnCancel_Click(object sender, EventArgs e)
        {
            // The flag is cleared before closing, so callers reading getOpenFlg see that nothing
            // is to be opened.
            m_bOpenFlg = false;

            closeSelf(true);
        }
        #endregion

        #endregion

        #region メソッド

        #region MS Office Onlineファイル 新規作成

        /// <summary>
        /// The arguments are packed in a fixed order (parent id, name, extension), and DoWork
        /// receives them as e.Argument. A call made while the worker is still busy is dropped
        /// without notice.
        /// </summary>
        void asyncOfficeFileNew(string p_sParentFileId, string p_sFileName, string p_sExtensionType)
        {
            if (false == bwOfficeFileNew.IsBusy)
            {
                object[] arg = new object[] { p_sParentFileId, p_sFileName, p_sExtensionType };

                bwOfficeFileNew.RunWorkerAsync(arg);
            }
        }

        #endregion

        #endregion

        #region 非同期イベント

        #region 非同期 MS Office Onlineファイル 新規作成 bwOfficeFileNew

        #region bwOfficeFileNew_ProgressChanged

        void bwOfficeFileNew_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress reports are ignored; the guard only stops work on a form that has already
            // closed.
            if (this.IsDisposed)
            {
                return;
            }

            return;
        }
        #endregion

        #region bwOfficeFileNew_RunWorkerCompleted

        /// <summary>
        /// Runs on the UI thread. A worker failure carries a decimal error number as its
        /// exception message; any other text gives the exception's HResult. A cancelled
        /// run leaves the dialog open, and the processing screen is hidden on every path that gets
        /// past the disposed check.
        /// </summary>
        unsafe void bwOfficeFileNew_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            if (null != e.Error)
            {
                int errNo = VELRINIXCommon.getErrorCode(e.Error);

                // Error 9006 closes the dialog silently while the shared force-logout flag is 1.
                // Dereferencing that pointer is why the method is unsafe.
                if ((errNo == 9006) && (1 == *m_p_bForceLogout))
                {
                    //強制ログアウトエラーの場合は、エラー表示せずに終了
                    closeSelf(true, 5);
                }
                else
                {
                    VELRINIXCommon.displayError(errNo);

                    // Only 9006, 1132 and 1133 close the dialog after the message. Any other code
                    // leaves it open so the user can change the input and try again.
                    switch (errNo)
                    {
                        case 9006:
                            closeSelf(true, 5);
                            break;
                        case 1132:
                            closeSelf(true, 5);
                            break;
                        case 1133:
                            closeSelf(true, 5);
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (e.Cancelled == true)
            {
            }
            else
            {
                // On success the dialog closes with false, unlike the error paths, which pass true
                // and 5.
                closeSelf(false);
            }

            // Runs after the error, cancel and success branches alike, so the processing screen
            // never outlives the request.
            hideProcessingScreen();
        }
        #endregion

        #endregion

        #endregion

        #region インディスポーザブル
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The finally ensures the base form is disposed even if disposing the
                    // container throws.
                    disposeComponents();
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
            return;
        }

        void disposeComponents()
        {
            // Skips disposal when no designer container was created.
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            return;
        }
        #endregion
    }
}
