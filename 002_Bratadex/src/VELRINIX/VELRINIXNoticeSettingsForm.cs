/*
 * A one-checkbox dialog that shows and edits whether expired notices are displayed. On load the
 * box takes its state from the settings structure behind m_p_cNoticeSettings. OK writes the box's
 * state into that same structure and saves it with Module1.saveSettings. It closes only when the
 * save returns 0 and shows the error number otherwise. Cancel closes without touching the
 * settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace VELRINIX
{
    /// <summary>
    /// お知らせ設定: 期限切れのお知らせも表示するか (NoticeSettings.txt に保存し、次のお知らせ取得から使う)
    /// </summary>
    public class VELRINIXNoticeSettingsForm : VELRINIXExForm
    {
        private CheckBox chkDispExpiredNotice;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.Container components = null;

        //--------------------------------
        //Construtor
        //--------------------------------
        public VELRINIXNoticeSettingsForm()
        {
            // Stays false if InitializeComponent throws, so the finally block disposes the partly
            // built form before the exception leaves the constructor.
            bool bInitComp = false;

            try
            {
                InitializeComponent();

                m_iFormGroup = 1;

                bInitComp = true;
            }
            finally
            {
                if (!bInitComp)
                {
                    base.Dispose(true);
                }
            }
        }

        //--------------------------------
        //Dispose
        //--------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (null != components)
                    {
                        components.Dispose();
                    }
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

        private void InitializeComponent()
        {
            this.chkDispExpiredNotice = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkDispExpiredNotice
            // 
            this.chkDispExpiredNotice.AutoSize = true;
            this.chkDispExpiredNotice.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.chkDispExpiredNotice.Location = new System.Drawing.Point(24, 24);
            this.chkDispExpiredNotice.Name = "chkDispExpiredNotice";
            this.chkDispExpiredNotice.Size = new System.Drawing.Size(220, 16);
            this.chkDispExpiredNotice.TabIndex = 0;
            this.chkDispExpiredNotice.Text = "期限の過ぎたお知らせも表示する";
            this.chkDispExpiredNotice.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(150, 64);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(226, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // VELRINIXNoticeSettingsForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(320, 104);
            this.Controls.Add(this.chkDispExpiredNotice);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "VELRINIXNoticeSettingsForm";
            this.Text = "お知らせ設定";
            this.Load += new System.EventHandler(this.VELRINIXNoticeSettingsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //--------------------------------
        //VELRINIXNoticeSettingsForm Load
        //--------------------------------
        private unsafe void VELRINIXNoticeSettingsForm_Load(object sender, EventArgs e)
        {
            // Without a settings structure the box starts unchecked, the same as when expired
            // notices are off.
            chkDispExpiredNotice.Checked = null != m_p_cNoticeSettings && Module1.isDispExpiredNotice_NoticeSettings(m_p_cNoticeSettings);
        }

        //--------------------------------
        //btnOK OnClick
        //--------------------------------
        private unsafe void btnOK_Click(object sender, EventArgs e)
        {
            int iRet;

            m_p_cNoticeSettings->m_bDispExpiredNotice = chkDispExpiredNotice.Checked;
            iRet = Module1.saveSettings(m_p_cNoticeSettings);
            // A nonzero return is an error number; the dialog stays open for another try or
            // Cancel, and the new flag value stays in the structure.
            if (0 != iRet)
            {
                VELRINIXCommon.displayError(iRet);
                return;
            }
            closeSelf(false);
        }

        //--------------------------------
        //btnCancel OnClick
        //--------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            closeSelf(false);
        }
    }

}
