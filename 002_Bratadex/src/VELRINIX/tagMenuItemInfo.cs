/*
 * Rebuilds a WinForms right-click menu from a native flag struct read through a pointer.
 * setMenuState empties the menu and its Office drop-down, copies each enable flag onto its menu
 * item, then appends items group by group in a fixed order wherever a show flag is non-zero.
 * Between groups it adds a separator only when the menu already has items and the last one is not
 * a separator, so hidden groups leave no leading or doubled separators. Every menu item and
 * separator is a public field that must be assigned before the method runs; the class only
 * reorders and toggles them.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using VELRINIX;

namespace VELRINIX
{
    ///*********************************************************************
    /// <summary>
    /// 右クリックメニューの項目と表示状態を保持するクラス
    /// </summary>
    ///*********************************************************************
    public class tagMenuItemInfo
    {
        /// <summary>
        /// Context menu whose top-level Items collection is rebuilt from scratch on every
        /// setMenuState call.
        /// </summary>
        public ContextMenuStrip cmsRightClickMenu;

        /// <summary>
        /// menuStates must point to a valid S_RIGHT_CLICK_MENU_INFO for the whole call, since it is
        /// dereferenced without a check; in every field read here, zero means false and any other
        /// value means true.
        /// </summary>
        public unsafe void setMenuState(S_RIGHT_CLICK_MENU_INFO* menuStates)
        {
            // Both the top-level list and the Office drop-down list are emptied before rebuilding.
            cmsRightClickMenu.Items.Clear();
            // Clearing both collections lets the item order follow this call's flags, so items
            // hidden now do not linger from an earlier call.
            tmiOffice.DropDownItems.Clear();
            // Enable flags are written for these items whether or not their show flag later puts
            // them on the menu.
            tmiCopy.Enabled = (menuStates->bCopy != 0) ? true : false;
            tmiCut.Enabled = (menuStates->bCut != 0) ? true : false;
            tmiPaste.Enabled = (menuStates->bPaste != 0) ? true : false;
            tmiPreview.Enabled = (menuStates->bPreview != 0) ? true : false;
            tmiRename.Enabled = (menuStates->bRename != 0) ? true : false;
            tmiTagSettings.Enabled = (menuStates->bTagSetting != 0) ? true : false;
            tmiDelete.Enabled = (menuStates->bDelete != 0) ? true : false;
            tmiDownload.Enabled = (menuStates->bDownload != 0) ? true : false;
            tmiGenerationDownload.Enabled = (menuStates->bGenetationDownload != 0) ? true : false;
            tmiProperty.Enabled = (menuStates->bProperty != 0) ? true : false;
            tmiCreateFolder.Enabled = (menuStates->bCreateFolder != 0) ? true : false;
            tmiRestore.Enabled = (menuStates->bRestore != 0) ? true : false;
            tmiOffice.Enabled = (menuStates->bOfficeMenu != 0) ? true : false;
            tmiOfficeNew.Enabled = (menuStates->bOfficeNew != 0) ? true : false;
            tmiOfficeEdit.Enabled = (menuStates->bOfficeEdit != 0) ? true : false;
            tmiOfficeCopy.Enabled = (menuStates->bOfficeCopy != 0) ? true : false;
            tmiOfficeUpdate.Enabled = (menuStates->bOfficeUpdate != 0) ? true : false;
            tmiAutoDelete.Enabled = (menuStates->bAutoDelete != 0) ? true : false;

            #region 右クリックメニューの項目を出現させる
            // The Office entry, if shown, is always the first top-level item.
            if (0 != menuStates->bOfficeShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiOffice);
            }

            // Sub-items are placed in the Office drop-down whether or not the Office entry itself
            // was added to the menu.
            if (0 != menuStates->bOfficeNewShowFlg)
            {
                this.tmiOffice.DropDownItems.Add(this.tmiOfficeNew);
            }

            if (0 != menuStates->bOfficeEditShowFlg)
            {
                this.tmiOffice.DropDownItems.Add(this.tmiOfficeEdit);
            }

            if (0 != menuStates->bOfficeCopyShowFlg)
            {
                this.tmiOffice.DropDownItems.Add(this.tmiOfficeCopy);
            }

            if (0 != menuStates->bOfficeUpdateShowFlg)
            {
                this.tmiOffice.DropDownItems.Add(this.tmiOfficeUpdate);
            }

            // At this point the menu holds either nothing or only the Office entry, so tssOffice
            // is added exactly when the Office entry is shown.
            if (0 < cmsRightClickMenu.Items.Count)
            {
                if (typeof(ToolStripSeparator) != cmsRightClickMenu.Items[cmsRightClickMenu.Items.Count - 1].GetType())
                {
                    cmsRightClickMenu.Items.Add(tssOffice);
                }
            }
            // Records whether any sync item was shown, so the sync group gets its closing
            // separator only when it is non-empty.
            bool isSync = false;
            if (0 != menuStates->bSyncCreateShowFlg)
            {
                // Unlike the items above, a sync item's Enabled is written only when it is shown;
                // a hidden sync item keeps whatever value it had before.
                tmiSyncCreate.Enabled = (menuStates->bSyncCreate == 0) ? false : true;
                cmsRightClickMenu.Items.Add(tmiSyncCreate);
                isSync = true;
            }
            if (0 != menuStates->bSyncEditShowFlg)
            {
                tmiSyncEdit.Enabled = (menuStates->bSyncEdit == 0) ? false : true;
                cmsRightClickMenu.Items.Add(tmiSyncEdit);
                isSync = true;
            }
            if (0 != menuStates->bSyncDeleteShowFlg)
            {
                tmiSyncDelete.Enabled = (menuStates->bSyncDelete == 0) ? false : true;
                cmsRightClickMenu.Items.Add(tmiSyncDelete);
                isSync = true;
            }
            if (0 != menuStates->bSyncDetailShowFlg)
            {
                tmiSyncDetail.Enabled = (menuStates->bSyncDetail == 0) ? false : true;
                cmsRightClickMenu.Items.Add(tmiSyncDetail);
                isSync = true;
            }
            // No last-item type check is needed here, because when isSync is true the last item
            // added is a sync item.
            if (isSync)
            {
                cmsRightClickMenu.Items.Add(tss6);
            }

            // Preview, download, generation download and restore form one group, closed by tss1.
            if (0 != menuStates->bPreviewShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiPreview);
            }
            if (0 != menuStates->bDownloadShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiDownload);
            }
            if (0 != menuStates->bGenetationDownloadShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiGenerationDownload);
            }

            if (0 != menuStates->bRestoreShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiRestore);
            }

            // The same guard appears after each group: skip the separator if the menu is empty or
            // already ends with one, which happens when this group and all before it added nothing
            // after the last separator.
            if (0 < cmsRightClickMenu.Items.Count)
            {
                if (typeof(ToolStripSeparator) != cmsRightClickMenu.Items[cmsRightClickMenu.Items.Count - 1].GetType())
                {
                    cmsRightClickMenu.Items.Add(tss1);
                }
            }

            // Copy, cut and paste form one group, closed by tss2.
            if (0 != menuStates->bCopyShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiCopy);
            }
            if (0 != menuStates->bCutShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiCut);
            }
            if (0 != menuStates->bPasteShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiPaste);
            }

            // Example: with only the copy and property show flags set, the menu is empty until
            // tmiCopy is added, so tss2 follows it; the later guards then see tss2 as the last
            // item and add nothing until tmiProperty, giving copy, separator, property.
            if (0 < cmsRightClickMenu.Items.Count)
            {
                if (typeof(ToolStripSeparator) != cmsRightClickMenu.Items[cmsRightClickMenu.Items.Count - 1].GetType())
                {
                    cmsRightClickMenu.Items.Add(tss2);
                }
            }


            // Delete, rename and tag settings form one group, closed by tss3.
            if (0 != menuStates->bDeleteShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiDelete);
            }
            if (0 != menuStates->bRenameShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiRename);
            }
            if (0 != menuStates->bTagSettingShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiTagSettings);
            }


            if (0 < cmsRightClickMenu.Items.Count)
            {
                if (typeof(ToolStripSeparator) != cmsRightClickMenu.Items[cmsRightClickMenu.Items.Count - 1].GetType())
                {
                    cmsRightClickMenu.Items.Add(tss3);
                }
            }

            // This item's show flag is read from bAutoDeleteVisible, not a field ending in
            // ShowFlg.
            if (0 != menuStates->bAutoDeleteVisible)
            {
                cmsRightClickMenu.Items.Add(tmiAutoDelete);
            }

            if (0 < cmsRightClickMenu.Items.Count)
            {
                if (typeof(ToolStripSeparator) != cmsRightClickMenu.Items[cmsRightClickMenu.Items.Count - 1].GetType())
                {
                    cmsRightClickMenu.Items.Add(tss5);
                }
            }

            // Create folder forms its own group, closed by tss4.
            if (0 != menuStates->bCreateFolderShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiCreateFolder);
            }

            if (0 < cmsRightClickMenu.Items.Count)
            {
                if (typeof(ToolStripSeparator) != cmsRightClickMenu.Items[cmsRightClickMenu.Items.Count - 1].GetType())
                {
                    cmsRightClickMenu.Items.Add(tss4);
                }
            }

            // Property is the last item and has no closing separator of its own.
            if (0 != menuStates->bPropertyShowFlg)
            {
                cmsRightClickMenu.Items.Add(tmiProperty);
            }
            #endregion
        }

        /// <summary>
        /// Returns false without touching the item when visible is false; otherwise sets Enabled
        /// and appends the item to the end of the top-level menu, returning true.
        /// </summary>
        private bool addItem(ToolStripMenuItem item, bool enabled, bool visible)
        {
            if (false == visible)
            {
                return false;
            }
            item.Enabled = enabled;
            this.cmsRightClickMenu.Items.Add(item);
            return true;
        }

        /// <summary>
        /// Menu items that setMenuState enables, disables and reorders; each is reused across calls
        /// rather than recreated.
        /// </summary>
        public ToolStripMenuItem tmiCopy;
        public ToolStripMenuItem tmiCut;
        public ToolStripMenuItem tmiPaste;
        public ToolStripMenuItem tmiPreview;
        public ToolStripMenuItem tmiRename;
        public ToolStripMenuItem tmiTagSettings;
        public ToolStripMenuItem tmiDelete;
        public ToolStripMenuItem tmiDownload;
        public ToolStripMenuItem tmiGenerationDownload;
        public ToolStripMenuItem tmiProperty;
        public ToolStripMenuItem tmiCreateFolder;
        public ToolStripMenuItem tmiRestore;
        public ToolStripMenuItem tmiOffice;
        public ToolStripMenuItem tmiOfficeNew;
        public ToolStripMenuItem tmiOfficeEdit;
        public ToolStripMenuItem tmiOfficeCopy;
        public ToolStripMenuItem tmiOfficeUpdate;
        /// <summary>
        /// Each group has its own separator instance because a ToolStripItem can sit in only one
        /// place in a tool strip at a time, so one shared separator could not appear between
        /// several groups.
        /// </summary>
        public ToolStripSeparator tss1;
        public ToolStripSeparator tss2;
        public ToolStripSeparator tss3;
        public ToolStripSeparator tss4;
        public ToolStripSeparator tssOffice;

        /// <summary>
        /// The auto-delete item with tss5 after it, and the sync items with tss6 after them, are
        /// laid out the same way as the groups above.
        /// </summary>
        public ToolStripMenuItem tmiAutoDelete;
        public ToolStripSeparator tss5;
        public ToolStripMenuItem tmiSyncCreate;
        public ToolStripMenuItem tmiSyncEdit;
        public ToolStripMenuItem tmiSyncDetail;
        public ToolStripMenuItem tmiSyncDelete;
        public ToolStripSeparator tss6;
    }
}
