using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    /// <summary>
    /// 端末認証キー入力: the key of this PC is sent; the terminal-auth ID and the server that come
    /// back are saved in the connect settings (the ID is sent with every call in mode 1).
    /// </summary>
    public partial class VELRINIXTerminalAuthKeyInputForm : VELRINIXExForm
    {
        private Label lblKey;
        private TextBox txtKey;
        private Button btnNext;
        private Button btnCancel;
        private BackgroundWorker bwTerminalAuth;

        public VELRINIXTerminalAuthKeyInputForm()
        {
            this.lblKey = new Label();
            this.txtKey = new TextBox();
            this.btnNext = new Button();
            this.btnCancel = new Button();
            this.bwTerminalAuth = new BackgroundWorker();
            this.SuspendLayout();
            this.lblKey.Location = new Point(40, 30);
            this.lblKey.Size = new Size(320, 20);
            this.lblKey.Text = "端末認証キー";
            this.txtKey.Location = new Point(40, 55);
            this.txtKey.Size = new Size(320, 21);
            this.btnNext.Location = new Point(80, 100);
            this.btnNext.Size = new Size(100, 28);
            this.btnNext.Text = "認証";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Location = new Point(220, 100);
            this.btnCancel.Size = new Size(100, 28);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.bwTerminalAuth.DoWork += new DoWorkEventHandler(this.bwTerminalAuth_DoWork);
            this.bwTerminalAuth.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwTerminalAuth_RunWorkerCompleted);
            this.ClientSize = new Size(400, 150);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Name = "VELRINIXTerminalAuthKeyInputForm";
            this.Text = "自動バックアップ専用ツール";
            this.ResumeLayout(false);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // An empty key is ignored. The IsBusy check matters because RunWorkerAsync throws
            // InvalidOperationException while the worker is still running, which a second click
            // would otherwise trigger.
            if (0 < this.txtKey.TextLength && !this.bwTerminalAuth.IsBusy)
            {
                this.bwTerminalAuth.RunWorkerAsync(this.txtKey.Text);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.closeSelf(false);
        }

        private unsafe void bwTerminalAuth_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread, and the int result is read in
            // bwTerminalAuth_RunWorkerCompleted.
            e.Result = authenticate(m_p_cConnectSettings, (string)e.Argument);
        }

        /// <summary>Sends the key; on success the terminal-auth ID and the server are saved. 0 or the error code.</summary>
        public static unsafe int authenticate(ConnectSettings* pConnectSettings, string sKey)
        {
            CInterfaceAccount cAuth = new CInterfaceAccount("terminal_auth", RequestMethod.POST);
            // Only the session goes with this call, because the terminal-auth ID is what it
            // obtains.
            cAuth.SessionId = Module1.str(Module1.getjsessionid(pConnectSettings));
            cAuth.Add("terminal_auth_key", sKey);
            XElement x;
            int rc = cAuth.Call(out x);
            // On a refusal nothing is set or saved, so the connect settings keep their earlier ID
            // and server.
            if (0 != rc)
            {
                return rc;
            }
            // Both fields are set before the save. The save's code becomes the result, so a failed
            // save reports its own code even though the values are already changed in memory.
            Module1.set(ref pConnectSettings->m_sSequeceId, CInterfaceAccount.Value(x, "terminal_auth_id"));
            Module1.set(ref pConnectSettings->m_sPrimaryServerName, CInterfaceAccount.Value(x, "server_name"));
            return Module1.saveConnectSettings(pConnectSettings);
        }

        private unsafe void bwTerminalAuth_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form may have been closed while the request ran. A disposed form must not be
            // closed again or show a message.
            if (this.IsDisposed)
            {
                return;
            }
            int rc = (int)e.Result;
            if (0 == rc)
            {
                this.closeSelf(true);
                return;
            }
            // Code 9006 shows no message only when *m_p_bForceLogout is nonzero. Every other
            // nonzero code always shows one.
            if (9006 != rc || 0 == *m_p_bForceLogout)
            {
                VELRINIXCommon.displayError(rc);
            }
            // These three codes close the form. Any other error leaves it open so the key can be
            // entered again.
            if (9006 == rc || 1132 == rc || 1133 == rc)
            {
                this.closeSelf(true, 5);
            }
        }
    }
}
