/*
 * These tests drive the pointer-based core API. They cover settings that persist across fresh
 * objects, save failure when the data folder cannot be created, FileList deep copies held by a
 * tree node, history lookup and per-account files, and the byte layout of the right-click menu
 * struct. Each test instance points XDG_CONFIG_HOME at its own temporary path in the constructor,
 * then restores it and deletes the folder in Dispose. Native objects come from Module1.@new passed
 * to a construct function, and they are released with a clear call followed by delete. Strings are
 * passed in as unmanaged copies made by Str.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace Tests.Core
{
    /// <summary>Each test gets its own application-data folder (Mono reads it from XDG_CONFIG_HOME).</summary>
    public unsafe class CoreTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can put the variable back. If it was unset this is null, and setting
        /// null removes the variable again.
        /// </summary>
        readonly string m_sOldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// The folder itself is not created here. initDataFolder creates it, and the failure test
        /// puts a plain file at this path instead.
        /// </summary>
        readonly string m_sDir = Path.Combine(Path.GetTempPath(), "coretest_" + Guid.NewGuid().ToString("N"));

        public CoreTests() => Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_sDir);

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_sOldConfig);
            // The Exists check covers tests that never created the folder, and the failure test,
            // which deletes its own file at this path.
            if (Directory.Exists(m_sDir)) Directory.Delete(m_sDir, true);
        }

        /// <summary>
        /// StringToHGlobalUni allocates a null-terminated UTF-16 copy in unmanaged memory, which
        /// the caller must release with FreeHGlobal.
        /// </summary>
        static char* Str(string s) => (char*)Marshal.StringToHGlobalUni(s);

        [Fact]
        public void ConnectAndLoginSettingsSurviveARestart()
        {
            Assert.Equal(0, LibWrapper.initDataFolder());
            // First run: the defaults are loaded and written.
            var c = Module1._ctor0ConnectSettings((ConnectSettings*)Module1.@new(6552));
            Assert.Equal(0, Module1.loadConnectSettings(c));
            // The folder starts empty, so this is the default connect divide loaded on a first
            // run.
            Assert.Equal('1', c->m_chConnectDivide);
            Assert.True(File.Exists(Path.Combine(m_sDir, "Bratadex", "ConnectSettings.txt")));
            // The login screen switches the mode and saves (e.g. after error 1230), with a proxy set.
            c->m_chConnectDivide = '3';
            char* host = Str("proxy.local");
            c->setProxyHostName(host);
            // The buffer is freed right after the setter, and the proxy host still reads back
            // after the restart, so the setting does not depend on this buffer.
            Marshal.FreeHGlobal((IntPtr)host);
            Assert.Equal(0, Module1.saveConnectSettings(c));
            var l = (LoginSettings*)Module1.@new((uint)sizeof(LoginSettings));
            Assert.Equal(0, LoginSettings.load(l));
            // With no saved login, the loaded login id stays null.
            Assert.True(l->m_sLoginId == null);
            // The password holds '=' and a newline, so the round trip shows both characters
            // survive the saved format.
            LoginSettings.set(l, "user01", "pa=ss\nword");
            Assert.Equal(0, LoginSettings.save(l));
            // Each object is cleared before it is deleted, first its contents and then its own
            // block.
            LibWrapper._Clear0ConnectSettings(c); LibWrapper.delete(c);
            LibWrapper._Clear0LoginSettings(l); LibWrapper.delete(l);

            // Restart: fresh objects read the saved values back.
            c = Module1._ctor0ConnectSettings((ConnectSettings*)Module1.@new(6552));
            Assert.Equal(0, Module1.loadConnectSettings(c));
            // getInternetProtocol returns the '3' that was stored in m_chConnectDivide before the
            // save.
            Assert.Equal('3', Module1.getInternetProtocol(c));
            Assert.Equal("proxy.local", new string(Module1.getProxyHostName_ConnectSettings(c)));
            l = (LoginSettings*)Module1.@new((uint)sizeof(LoginSettings));
            Assert.Equal(0, LoginSettings.load(l));
            Assert.Equal("user01", new string(l->m_sLoginId));
            Assert.Equal("pa=ss\nword", new string(l->m_sPasswd));
            LibWrapper._Clear0ConnectSettings(c); LibWrapper.delete(c);
            LibWrapper._Clear0LoginSettings(l); LibWrapper.delete(l);
        }

        [Fact]
        public void SavesReportAnErrorWhenTheFolderCannotBeWritten()
        {
            // The application-data path is a file, so no folder can be made under it.
            File.WriteAllText(m_sDir, "");
            // The finally block removes the file itself, because Directory.Exists in Dispose is
            // false for a file and would leave it behind.
            try
            {
                Assert.NotEqual(0, LibWrapper.initDataFolder());
                var w = (WidgetSettings*)Module1.@new((uint)sizeof(WidgetSettings));
                // A save fails with a non-zero result too, not only the folder setup.
                Assert.NotEqual(0, LibWrapper.saveWidgetSettings(w));
                LibWrapper.delete(w);
            }
            finally { File.Delete(m_sDir); }
        }

        static FileData* NewFileData(string id, string name)
        {
            // Id, name and file type '1' are set on the new entry. The Str copies are attached to
            // the entry rather than freed here.
            var p = Module1.construct_FileData(Module1.@new(200u));
            p->fileId = Str(id);
            p->m_sName = Str(name);
            p->m_chFileType = '1';
            return p;
        }

        [Fact]
        public void FileListAppendCopyAndCountThroughTheTreeNode()
        {
            var src = Module1.construct_FileList(Module1.@new(48u));
            // The temporary entry is cleared and deleted right after each add, and the list still
            // reads back the later names, so add_FileList stores its own copies.
            for (int i = 0; i < 20; i++)
            {
                var f = NewFileData("id" + i, "folder" + i);
                Assert.Equal(0, Module1.add_FileList(src, f));
                Module1.clear_FileData(f); Module1.delete(f);
            }
            var node = new VELRINIX.VELRINIXTreeNode();
            node.setFileList(src);          // deep copy (copy_FileList)
            Module1._Clear0FileList(src);               // the source is emptied: the node's copy stays whole
            Assert.Equal(0, Module1._get_Size_FileList(src));
            Assert.Equal(20, Module1._get_Size_FileList(node.getFileList()));
            // Index 7 of the node's copy is the eighth entry added, so its name is folder7.
            Assert.Equal("folder7", new string(Module1.getFileName_FileData(Module1.getFileData_FileList(node.getFileList(), 7))));

            var more = NewFileData("id20", "folder20");
            Assert.Equal(0, Module1.add_FileList(src, more));
            node.addFileList(src);          // appends copies (add_FileList)
            // 20 copied entries plus the one appended give 21, at indexes 0 to 20. Index 21 is
            // past the end and returns null.
            Assert.Equal(21, FLManager.FL_GetNum(node.getFileList()));
            Assert.Equal("id20", new string(Module1.getFileId_FileData(FLManager.FL_GetFileData(node.getFileList(), 20))));
            Assert.True(FLManager.FL_GetFileData(node.getFileList(), 21) == null);

            // setFileData keeps a deep copy too: clearing the original leaves it intact.
            node.setFileData(more);
            Module1.clear_FileData(more); Module1.delete(more);
            Assert.Equal("folder20", new string(FileData.getFileName(node.getFileData())));
            // Once the list is deleted, the node's list pointer reads as null.
            node.deleteFileList();
            Assert.True(node.getFileList() == null);
            // src still holds the copy of the entry added at index 20, so it is cleared and
            // deleted here.
            Module1._Clear0FileList(src); Module1.delete(src);
        }

        static void AddHistory(HistoryList* list, char kind, string id, char status)
        {
            // The entry lives on the stack and its strings are freed right after add. The later
            // from-path read shows the list keeps its own copies.
            HistoryData h = default;
            h.m_chKind = kind;
            h.m_chStatus = status;
            h.m_sClientAutobackupId = Str(id);
            h.m_sFromPath = Str("/home/u/" + id);
            HistoryList.add(list, &h);
            Marshal.FreeHGlobal((IntPtr)h.m_sClientAutobackupId);
            Marshal.FreeHGlobal((IntPtr)h.m_sFromPath);
        }

        [Fact]
        public void HistoryListFindsByKindAndIdAndIsSavedPerAccount()
        {
            var list = (HistoryList*)Module1.@new((uint)sizeof(HistoryList));
            // The three entries are kind '1'/A, kind '2'/A and kind '2'/B, at indexes 0 to 2.
            AddHistory(list, '1', "A", '1');
            AddHistory(list, '2', "A", '4');
            AddHistory(list, '2', "B", '4');
            fixed (char* a = "A", c = "C", acc1 = "acc1", acc2 = "acc2")
            {
                // The scheduler's path: find the waiting auto entry, mark it running, save.
                HistoryData* h = LibWrapper.HistoryList_getHistoryData(list, '2', a);
                Assert.True(h == Module1.HistoryList_getHistoryData(list, 1));
                Assert.Equal('4', LibWrapper.HistoryData__getStatus(h));
                // An unknown id and an unknown kind each give null.
                Assert.True(LibWrapper.HistoryList_getHistoryData(list, '2', c) == null);
                Assert.True(LibWrapper.HistoryList_getHistoryData(list, '3', a) == null);
                LibWrapper.HistoryData_setStatus(h, '0');
                Assert.Equal(0, LibWrapper.HistoryList_saveBackupHistory(list, acc1));
                // Clearing empties the in-memory list, so the load that follows can only see what
                // was saved to the file.
                LibWrapper.HistoryList_clear(list);
                Assert.Equal(0, Module1.HistoryList_getCount(list));

                Assert.Equal(0, HistoryList.load(list, acc1, HistoryList.BACKUP));
                Assert.Equal(3, Module1.HistoryList_getCount(list));
                h = LibWrapper.HistoryList_getHistoryData(list, '2', a);
                // The status set before the save, '0', comes back from the file.
                Assert.Equal('0', Module1.HistoryData_getInternalStatus(h));
                Assert.Equal("/home/u/A", new string(Module1.HistoryData_getFromPath(h)));
                Assert.Equal("B", new string(Module1.HistoryData_getBackupSetId(Module1.BackupHistoryList__getAt(list, 2))));

                // Another account has its own (empty) history; the restore history is a separate file.
                Assert.Equal(0, HistoryList.load(list, acc2, HistoryList.BACKUP));
                Assert.Equal(0, Module1.HistoryList_getCount(list));
                Assert.Equal(0, HistoryList.load(list, acc1, HistoryList.RESTORE));
                Assert.Equal(0, Module1.HistoryList_getCount(list));
                // A null account makes the save fail with a non-zero result.
                Assert.NotEqual(0, LibWrapper.HistoryList_saveBackupHistory(list, null));
            }
            LibWrapper.HistoryList_clear(list); LibWrapper.delete(list);
        }

        [Fact]
        public void RightClickMenuFlagsAgreeByNameAndOffset()
        {
            var info = new S_RIGHT_CLICK_MENU_INFO();
            sbyte* p = (sbyte*)&info;
            // The struct's size is 44 bytes, so every listed offset from 0 to 43 lies inside it.
            Assert.Equal(44, sizeof(S_RIGHT_CLICK_MENU_INFO));
            // The offsets FolderListInvoke writes, and the names tagMenuItemInfo reads.
            var byOffset = new (int off, Func<S_RIGHT_CLICK_MENU_INFO, sbyte> get)[]
            {
                (0, m => m.bCopy), (1, m => m.bCut), (2, m => m.bPaste), (3, m => m.bPreview), (5, m => m.bTagSetting),
                (6, m => m.bDelete), (7, m => m.bDownload), (9, m => m.bProperty), (17, m => m.bCopyShowFlg),
                (19, m => m.bPasteShowFlg), (24, m => m.bDownloadShowFlg), (26, m => m.bPropertyShowFlg),
                (36, m => m.bSyncCreate), (37, m => m.bSyncCreateShowFlg), (38, m => m.bSyncEdit), (39, m => m.bSyncEditShowFlg),
                (40, m => m.bSyncDetail), (41, m => m.bSyncDetailShowFlg), (42, m => m.bSyncDelete), (43, m => m.bSyncDeleteShowFlg),
            };
            // Each step sets a single byte to 1 through the raw pointer and reads it back by field
            // name, then resets it to 0 so the next check starts from all zeros. info is passed by
            // value to get, so each call sees the bytes as they are at that moment.
            foreach (var (off, get) in byOffset)
            {
                p[off] = 1;
                Assert.Equal(1, get(info));
                p[off] = 0;
            }
        }
    }
}
