/*
 * Form that switches the login calls between IPv4 and IPv6. It reads the protocol character of the
 * shared connect settings on load, writes it back and saves it on save, then re-applies the
 * settings to the interface parameters. Cancel leaves the settings untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// IPv6 settings of the login screens: whether the calls go over IPv6 (protocol '2') or IPv4
    /// ('1'), saved in the connect settings; closing returns to the login screen.
    /// </summary>
    public partial class VELRINIXIpv6SettingsForm : VELRINIXExForm
    {
        private CheckBox chkIpv6;
        private Button btnSave;
        private Button btnCancel;

        public VELRINIXIpv6SettingsForm()
        {
            this.chkIpv6 = new CheckBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.chkIpv6.Location = new Point(40, 30);
            this.chkIpv6.Size = new Size(320, 20);
            this.chkIpv6.Text = "IPv6で接続する";
            this.btnSave.Location = new Point(80, 80);
            this.btnSave.Size = new Size(100, 28);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(220, 80);
            this.btnCancel.Size = new Size(100, 28);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(400, 130);
            this.Controls.Add(this.chkIpv6);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "VELRINIXIpv6SettingsForm";
            this.Text = "IPv6設定";
            this.Load += new EventHandler(this.VELRINIXIpv6SettingsForm_Load);
            this.ResumeLayout(false);
        }

        private unsafe void VELRINIXIpv6SettingsForm_Load(object sender, EventArgs e)
        {
            // Any value other than '2' shows as unchecked, so saving without a change turns it
            // into '1'.
            this.chkIpv6.Checked = '2' == m_p_cConnectSettings->m_chProtocol;
        }

        private unsafe void btnSave_Click(object sender, EventArgs e)
        {
            // The in-memory settings change before the save. If saving fails, the error is shown
            // and the form stays open, but the new value remains in memory.
            m_p_cConnectSettings->m_chProtocol = this.chkIpv6.Checked ? '2' : '1';
            int iRet = Module1.saveConnectSettings(m_p_cConnectSettings);
            if (0 != iRet)
            {
                VELRINIXCommon.displayError(iRet);
                return;
            }
            // Runs only after a successful save, so the interface parameters are rebuilt from the
            // saved settings.
            VELRINIXApp.setInterfaceParam(m_p_cConnectSettings, m_p_cClientData);
            this.closeSelf(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.closeSelf(false);
        }
    }
}
