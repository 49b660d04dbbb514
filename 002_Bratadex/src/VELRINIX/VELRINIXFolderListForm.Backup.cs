/*
 * Handles the FormClosed events of the backup state, restore state, backup settings, other
 * settings and second restore settings screens. Each handler clears this list's reference to the
 * closed screen, then passes that screen to closedScreenOpenNext. That method keeps the screen's
 * location, reads which form it asked for next and whether the parent should close, and disposes
 * it. It then either closes this list with that form id or opens the form from here, sending a
 * nonzero error code to handleErrorCode.
 */
using System;
using System.Windows.Forms;

namespace VELRINIX
{
    /// <summary>
    /// フォルダ一覧: バックアップ・復元の状況画面と設定画面が閉じたとき、その画面が指定した次の画面を開く
    /// （バックアップ状況⇔復元状況、バックアップ設定→通知設定・その他設定）
    /// </summary>
    public partial class VELRINIXFolderListForm
    {
        public override void closedBackupStateScreen(object sender, FormClosedEventArgs e)
        {
            // The field is cleared before the screen is disposed in closedScreenOpenNext, so it
            // never refers to a disposed form.
            m_p_cBackupStateScreen = null;
            closedScreenOpenNext((VELRINIXForm)sender);
        }

        public override void closedRestoreStateScreen(object sender, FormClosedEventArgs e)
        {
            m_p_cRestoreStateScreen = null;
            closedScreenOpenNext((VELRINIXForm)sender);
        }

        public override void closedBackupSettingsScreen(object sender, FormClosedEventArgs e)
        {
            m_p_cBackupSettingsScreen = null;
            closedScreenOpenNext((VELRINIXForm)sender);
        }

        public override void closedOtherSettingsScreen(object sender, FormClosedEventArgs e)
        {
            m_p_cOtherSettingsScreen = null;
            closedScreenOpenNext((VELRINIXForm)sender);
        }

        public override void closedRestoreSettings2Screen(object sender, FormClosedEventArgs e)
        {
            m_p_cRestoreSettings2Screen = null;
            closedScreenOpenNext((VELRINIXForm)sender);
        }

        /// <summary>
        /// 閉じた画面の位置を引き継いで解放し、親も閉じる指定なら一覧を閉じて（Appが次の画面を開く）、
        /// そうでなければ指定された画面を一覧から開く
        /// </summary>
        private void closedScreenOpenNext(VELRINIXForm cScreen)
        {
            // An event can still arrive after this list has been disposed; returning then skips
            // reading, disposing and opening anything.
            if (IsDisposed)
            {
                return;
            }
            // All three values are read before cScreen.Dispose below; a form id of 0 means no next
            // screen, so neither branch runs.
            m_pointLocation = cScreen.getLocation();
            bool bParentClose = cScreen.getParentClose();
            int iOpenFormId = cScreen.getOpenFormId();
            cScreen.Dispose();
            if (bParentClose && 0 != iOpenFormId)
            {
                closeSelf(true, iOpenFormId);
            }
            else if (0 != iOpenFormId)
            {
                int iErrorCode = openFormA(iOpenFormId);
                if (0 != iErrorCode)
                {
                    handleErrorCode(iErrorCode);
                }
            }
        }
    }
}
