/*
 * Shows a settings page whose one live choice is an upload setting kept in a native
 * widget-settings structure reached through inherited pointers. On load, dispScreen reads the
 * stored value and passes it to changeUploadSetting. That method writes the value back, saves it
 * and, only on success, checks the matching radio button. Clicks on either radio button go through
 * the same method. Every failure path follows one rule: the error is shown unless it is 9006 with
 * the inherited force-logout byte set to 1, and codes 9006, 1132 and 1133 also close the form with
 * closeSelf(true, 5).
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace VELRINIX
{
    public class VELRINIXOtherSettingsForm : VELRINIXExForm
    {
        //■■■■■■■□□□□□□□□
        //メンバ変数定義域

        private bool m_bWidgetFlg;

        private char m_chWidgetPos;

        private char m_chUploadSetting;
        private String m_p_sToFolderId;
        private char m_chWidgetTheme;
        /// <summary>
        /// Native pointer owned by this form: subTerm clears and deletes it once, then sets it to
        /// null so a second disposal skips it.
        /// </summary>
        private unsafe FileData* m_p_cToFolderFileData;

        private Button btnBackupSettings;
        private Button btnNoticeSettings;
        private Button btnOtherSettings;
        private RadioButton rdoUploadSettingFollow;
        private RadioButton rdoUploadSettingEvery;
        private PictureBox pictureBox1;
        private Panel panel3;
        private Label label1;
        private System.ComponentModel.Container components = null;

        //--------------------------------
        //Construtor
        //--------------------------------
        public unsafe VELRINIXOtherSettingsForm()
        {
            // Becomes true only after the whole try block finishes; if InitializeComponent throws,
            // the finally block disposes the base form and the exception still reaches the caller.
            bool bInitComp = false;

            try
            {
                InitializeComponent();

                m_bWidgetFlg = false;

                m_chWidgetPos = '\0';

                m_chUploadSetting = '\0';
                m_p_sToFolderId = null;
                m_chWidgetTheme = '\0';
                m_p_cToFolderFileData = null;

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
        //Limpeza de recursos.
        //--------------------------------
        private unsafe void subTerm()
        {
            try
            {
                m_p_sToFolderId = null;

                if (null != m_p_cToFolderFileData)
                {
                    FileData* p_cToFolderFileData = m_p_cToFolderFileData;

                    // Module1.clear_FileData runs before Module1.delete, while the pointer still refers to
                    // live data.
                    Module1.clear_FileData(p_cToFolderFileData);

                    Module1.delete(p_cToFolderFileData);
                    m_p_cToFolderFileData = null;
                }
            }
            finally
            {
                // Runs in finally so the designer components are released even when the native
                // clear or delete throws.
                if (null != components)
                {
                    components.Dispose();
                }
            }
        }

        //--------------------------------
        //Dispose
        //--------------------------------
        protected override void Dispose(bool disposing)
        {
            // With disposing true, subTerm runs first and base.Dispose(true) still follows if it
            // throws; a finalizer-driven call skips subTerm and passes false to the base.
            if (disposing)
            {
                try
                {
                    subTerm();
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

        #region Feito com o código gerado pelo Windows Forms

        /// <summary>
        /// Chamada do Init do Designer - Não é possível modificar os
        /// conteúdos deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VELRINIXOtherSettingsForm));
            this.rdoUploadSettingFollow = new System.Windows.Forms.RadioButton();
            this.rdoUploadSettingEvery = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnBackupSettings = new System.Windows.Forms.Button();
            this.btnNoticeSettings = new System.Windows.Forms.Button();
            this.btnOtherSettings = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // rdoUploadSettingFollow
            // 
            this.rdoUploadSettingFollow.AutoSize = true;
            this.rdoUploadSettingFollow.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.rdoUploadSettingFollow.Location = new System.Drawing.Point(0, 20);
            this.rdoUploadSettingFollow.Name = "rdoUploadSettingFollow";
            this.rdoUploadSettingFollow.Size = new System.Drawing.Size(100, 16);
            this.rdoUploadSettingFollow.TabIndex = 5;
            this.rdoUploadSettingFollow.TabStop = true;
            this.rdoUploadSettingFollow.Text = "毎回指定しない";
            this.rdoUploadSettingFollow.UseVisualStyleBackColor = true;
            this.rdoUploadSettingFollow.CheckedChanged += new System.EventHandler(this.rdoUploadSettingFollow_CheckedChanged);
            // 
            // rdoUploadSettingEvery
            // 
            this.rdoUploadSettingEvery.AutoSize = true;
            this.rdoUploadSettingEvery.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.rdoUploadSettingEvery.Location = new System.Drawing.Point(0, 0);
            this.rdoUploadSettingEvery.Name = "rdoUploadSettingEvery";
            this.rdoUploadSettingEvery.Size = new System.Drawing.Size(90, 16);
            this.rdoUploadSettingEvery.TabIndex = 4;
            this.rdoUploadSettingEvery.TabStop = true;
            this.rdoUploadSettingEvery.Text = "毎回指定する";
            this.rdoUploadSettingEvery.UseVisualStyleBackColor = true;
            this.rdoUploadSettingEvery.CheckedChanged += new System.EventHandler(this.rdoUploadSettingEvery_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.Controls.Add(this.rdoUploadSettingEvery);
            this.panel3.Controls.Add(this.rdoUploadSettingFollow);
            this.panel3.Location = new System.Drawing.Point(227, 182);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(103, 39);
            this.panel3.TabIndex = 25;
            // 
            // btnBackupSettings
            // 
            this.btnBackupSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnBackupSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackupSettings.BackgroundImage")));
            this.btnBackupSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBackupSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackupSettings.FlatAppearance.BorderSize = 0;
            this.btnBackupSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackupSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackupSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackupSettings.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnBackupSettings.ForeColor = System.Drawing.Color.White;
            this.btnBackupSettings.Location = new System.Drawing.Point(0, 0);
            this.btnBackupSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackupSettings.Name = "btnBackupSettings";
            this.btnBackupSettings.Size = new System.Drawing.Size(227, 39);
            this.btnBackupSettings.TabIndex = 74;
            this.btnBackupSettings.TabStop = false;
            this.btnBackupSettings.Text = "バックアップ設定";
            this.btnBackupSettings.UseVisualStyleBackColor = false;
            this.btnBackupSettings.Click += new System.EventHandler(this.btnBackupSettings_Click);
            // 
            // btnNoticeSettings
            // 
            this.btnNoticeSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnNoticeSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNoticeSettings.BackgroundImage")));
            this.btnNoticeSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNoticeSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNoticeSettings.FlatAppearance.BorderSize = 0;
            this.btnNoticeSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNoticeSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNoticeSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoticeSettings.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnNoticeSettings.ForeColor = System.Drawing.Color.White;
            this.btnNoticeSettings.Location = new System.Drawing.Point(227, 0);
            this.btnNoticeSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnNoticeSettings.Name = "btnNoticeSettings";
            this.btnNoticeSettings.Size = new System.Drawing.Size(227, 39);
            this.btnNoticeSettings.TabIndex = 73;
            this.btnNoticeSettings.TabStop = false;
            this.btnNoticeSettings.Text = "お知らせ設定";
            this.btnNoticeSettings.UseVisualStyleBackColor = false;
            this.btnNoticeSettings.Click += new System.EventHandler(this.btnNoticeSettings_Click);
            // 
            // btnOtherSettings
            // 
            this.btnOtherSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnOtherSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOtherSettings.BackgroundImage")));
            this.btnOtherSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOtherSettings.FlatAppearance.BorderSize = 0;
            this.btnOtherSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOtherSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOtherSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOtherSettings.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnOtherSettings.ForeColor = System.Drawing.Color.White;
            this.btnOtherSettings.Location = new System.Drawing.Point(454, 0);
            this.btnOtherSettings.Margin = new System.Windows.Forms.Padding(0);
            this.btnOtherSettings.Name = "btnOtherSettings";
            this.btnOtherSettings.Size = new System.Drawing.Size(227, 39);
            this.btnOtherSettings.TabIndex = 72;
            this.btnOtherSettings.TabStop = false;
            this.btnOtherSettings.Text = "アップロード時のタグ設定";
            this.btnOtherSettings.UseVisualStyleBackColor = false;
            this.btnOtherSettings.Click += new System.EventHandler(this.btnOtherSettings_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(64, 150);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(550, 131);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 75;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(107, 182);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 12);
            this.label1.TabIndex = 76;
            this.label1.Text = "アップロード時の設定：";
            // 
            // VELRINIXOtherSettingsForm
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(678, 420);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnBackupSettings);
            this.Controls.Add(this.btnNoticeSettings);
            this.Controls.Add(this.btnOtherSettings);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VELRINIXOtherSettingsForm";
            this.ShowIcon = true;
            this.Text = "自動バックアップ　専用ツール";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VELRINIXOtherSettingsForm_FormClosed);
            this.Load += new System.EventHandler(this.VELRINIXOtherSettingsForm_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        //--------------------------------
        //VELRINIXOtherSettingsForm Load
        //--------------------------------
        private unsafe void VELRINIXOtherSettingsForm_Load(object sender, EventArgs e)
        {
            int iRet;

            iRet = dispScreen();
            if (0 != iRet)
            {
                // The message is held back only for 9006 while the force-logout byte is 1; any
                // other nonzero code, or 9006 without that flag, is displayed.
                if (iRet != 9006 || 1 != *(byte*)m_p_bForceLogout)
                {
                    VELRINIXCommon.displayError(iRet);
                }

                // Whether or not a message was shown, these three codes close the form; any other
                // error leaves it open.
                if (9006 == iRet || 1132 == iRet || 1133 == iRet)
                {
                    closeSelf(true, 5);
                }
            }
        }
        //--------------------------------
        //VELRINIXOtherSettingsForm FormClosed
        //--------------------------------
        private void VELRINIXOtherSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        //--------------------------------
        //btnBackupSettings OnClick
        //--------------------------------
        private void btnBackupSettings_Click(object sender, EventArgs e)
        {
            closeSelf(false, 1);
        }
        //--------------------------------
        //btnNoticeSettings OnClick
        //--------------------------------
        private void btnNoticeSettings_Click(object sender, EventArgs e)
        {
            closeSelf(false, 17);
        }

        //--------------------------------
        //btnOtherSettings OnClick
        //--------------------------------
        private void btnOtherSettings_Click(object sender, EventArgs e)
        {
        }
        //--------------------------------
        //rdoUploadSettingEvery CheckedChanged
        //--------------------------------
        private unsafe void rdoUploadSettingEvery_CheckedChanged(object sender, EventArgs e)
        {
            int iRet;
            // CheckedChanged also fires when this button is cleared because its sibling was
            // checked, so this test stops a deselection from saving anything.
            if (rdoUploadSettingEvery.Checked)
            {
                // Also reached when changeUploadSetting checks this button in code: the nested
                // call saves '1' again, and because the button is already checked, setting Checked
                // once more raises no further event.
                iRet = changeUploadSetting('1');
                if (0 != iRet)
                {
                    if (iRet != 9006 || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(iRet);
                    }

                    if (9006 == iRet || 1132 == iRet || 1133 == iRet)
                    {
                        closeSelf(true, 5);
                    }
                }
            }
        }
        //--------------------------------
        //rdoUploadSettingFollow CheckedChanged
        //--------------------------------
        private unsafe void rdoUploadSettingFollow_CheckedChanged(object sender, EventArgs e)
        {
            int iRet;
            if (rdoUploadSettingFollow.Checked)
            {
                // Same pattern with '2'; the dispScreen path also lands here for any stored value
                // other than '1', because changeUploadSetting's else branch checks this button.
                iRet = changeUploadSetting('2');
                if (0 != iRet)
                {
                    if (iRet != 9006 || 1 != *(byte*)m_p_bForceLogout)
                    {
                        VELRINIXCommon.displayError(iRet);
                    }

                    if (9006 == iRet || 1132 == iRet || 1133 == iRet)
                    {
                        closeSelf(true, 5);
                    }
                }
            }
        }

        //--------------------------------
        //changeUploadSetting
        //--------------------------------
        private unsafe int changeUploadSetting(char chUploadSetting)
        {
            int iRet;

            // The value is handed to setIsPopUp_WidgetSettings before saveWidgetSettings is called, and saveWidgetSettings's result decides success.
            Module1.setIsPopUp_WidgetSettings(m_p_cWidgetSettings, chUploadSetting);
            iRet = Module1.saveWidgetSettings(m_p_cWidgetSettings);
            // The radio state and m_chUploadSetting change only when saveWidgetSettings returns 0. On failure,
            // the previous value stays in the field.
            if (0 == iRet)
            {
                // Trace: dispScreen reads '1', which is set and saved; Every.Checked = true fires
                // its handler, which saves '1' once more and finds the button already checked, so
                // no further event fires. Any other value, such as '\0', takes the else branch,
                // and the Follow handler's nested call saves '2'.
                if ('1' == chUploadSetting)
                {
                    rdoUploadSettingEvery.Checked = true;
                }
                else
                {
                    rdoUploadSettingFollow.Checked = true;
                }
                m_chUploadSetting = chUploadSetting;

                iRet = 0;
            }

            return iRet;
        }

        //--------------------------------
        //dispScreen
        //--------------------------------
        private unsafe int dispScreen()
        {
            int iRet;

            char chUploadSetting;

            // Opening the page therefore saves at least once, and a second time through the nested
            // handler when a radio button changes; a failed save leaves the radio buttons as they
            // were and returns the code to the Load handler.
            chUploadSetting = Module1.getIsPopUp_WidgetSettings(m_p_cWidgetSettings);
            iRet = changeUploadSetting(chUploadSetting);

            return iRet;
        }
    }

}
