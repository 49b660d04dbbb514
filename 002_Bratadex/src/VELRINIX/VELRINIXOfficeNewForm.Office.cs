using System;
using System.ComponentModel;

namespace VELRINIX
{
    public partial class VELRINIXOfficeNewForm : VELRINIXExForm
    {
        #region 「Office Onlineで開く」ボタン クリックイベント

        void btnOpenToOffice_Click(object sender, EventArgs e)
        {
            dispProcessingScreen("処理中", true);

            // The extension label follows the checked radio button (".docx", ".xlsx", ".pptx").
            asyncOfficeFileNew(m_p_sParentFileId, txtFileName.Text, lblExtension.Text.TrimStart('.'));
        }

        #endregion

        #region bwOfficeFileNew_DoWork

        /// <summary>Creates the file in the folder; a failure is thrown with its error number as the message.</summary>
        unsafe void bwOfficeFileNew_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] arg = (object[])e.Argument;

            m_p_sFileId = new VELRINIXOffice(m_p_cConnectSettings).createFile((string)arg[0], (string)arg[1], (string)arg[2]);
            m_bOpenFlg = true;
        }

        #endregion
    }
}
