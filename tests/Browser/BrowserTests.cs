/*
 * Tests the folder list window and the HTTP client calls it relies on. BrowserServerTests runs
 * against the server fixture: it builds folders and files through direct client requests
 * (NewFolder, Upload, Op), then drives VELRINIXFolderListForm's handlers. It pumps the message
 * loop with Application.DoEvents until the form's background workers finish or a bounded wait runs
 * out. ConnectSettings, FileData and FileList records are allocated through Module1 and handed to
 * the forms as pointers. BrowserRuleTests needs no server: it builds FileData records by hand and
 * checks path conversion, error handling, paste targets, download windows and page jumps. Dialogs
 * that appear meanwhile are answered by a 50 ms Timer that looks for visible forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Tests.Http;
using VELRINIX;
using Xunit;

namespace Tests.Browser
{
    /// <summary>The folder list's file operations against stubs/Server, through the client's own calls.</summary>
    public class BrowserServerTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// One fixture instance serves every test in this class, so all tests share its logged-in
        /// session and see what earlier tests created; each test therefore works under its own new
        /// folder.
        /// </summary>
        private readonly ServerFixture m_server;

        public BrowserServerTests(ServerFixture server)
        {
            m_server = server;
        }

        /// <summary>
        /// Lists the children of parent; null asks for the top level, which holds the typed root
        /// folders that the tests pick by FileType.
        /// </summary>
        private CFileFolderListRoot List(string parent) =>
            (CFileFolderListRoot)new CInterfaceGetFileFolderList { SessionId = m_server.SessionId, ParentFileId = parent }.SyncRequest().XmlData;

        private unsafe ConnectSettings* Connect()
        {
            // The block is allocated through Module1.@new, sized by sizeof, then given the
            // fixture's session id.
            var c = (ConnectSettings*)Module1.@new((uint)sizeof(ConnectSettings));
            // fixed pins the session id's characters only for the duration of the _setjsessionid
            // call.
            fixed (char* s = m_server.SessionId) Module1._setjsessionid(c, s);
            return c;
        }

        // a folder list holding the manual-backup folder's data, its security tree shown in iSelectMode
        private unsafe VELRINIXFolderListForm ManualBackupForm(string id, int iSelectMode)
        {
            // The record gets the folder id, the fixture's account name and m_bSecuritySpace set
            // before the form receives it. dispSecuritySpaceFolderList then draws the tree whose
            // first node's first child the tests use.
            var p = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
            Module1.set(ref p->fileId, id);
            Module1.set(ref p->m_sAccountId, "user1");
            p->m_bSecuritySpace = true;
            var form = new VELRINIXFolderListForm();
            form.setConnectSettings(Connect());
            form.setManualbackupfolderData(p);
            form.dispSecuritySpaceFolderList(form.trvSecuritySpace, iSelectMode, false);
            return form;
        }

        // a folder list on the connection, the message boxes that show a code answered while it lives
        private unsafe VELRINIXFolderListForm AnsweringForm(ConnectSettings* c)
        {
            var form = new VELRINIXFolderListForm();
            // A WinForms Timer ticks on the UI thread only while a message loop runs: the test's
            // DoEvents pumping or a modal box's own loop. Each tick answers the first visible
            // MessageBoxForm with OK so error boxes do not stall the test.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible) { f.DialogResult = DialogResult.OK; break; }
            };
            // The timer lives exactly as long as the form, so it stops answering boxes once the
            // test's using block disposes the form.
            form.Disposed += (o, e) => timer.Dispose();
            timer.Start();
            form.setConnectSettings(c);
            return form;
        }

        /// <summary>
        /// The one top-level folder of FileType "1", the account's own folder; Single throws if
        /// there are none or several.
        /// </summary>
        private string MyFolder() => List(null).Folders.Folder.Single(f => f.FileType == "1").FileId;

        private string NewFolder(string parent, string name) =>
            ((CCreateFolder)new CInterfaceCreateFolder { SessionId = m_server.SessionId, FileId = parent, FolderName = name }.SyncRequest().XmlData).FileId;

        private string Upload(string parent, string name, byte[] data)
        {
            // The file is written under the requested name in a fresh GUID-named temp folder, so
            // the listings later show it under that name. The folder is removed in finally even
            // when the request throws.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string src = Path.Combine(dir, name);
                File.WriteAllBytes(src, data);
                return ((CUploadFile)new CInterfaceUploadFile { SessionId = m_server.SessionId, ParentFileId = parent, FilePath = src }.SyncRequest().XmlData).FileId;
            }
            finally { Directory.Delete(dir, true); }
        }

        /// <summary>
        /// Builds a file operation on id with the named op and lets the caller set extra fields
        /// such as the target folder, overwrite mode or tags before sending. It returns the raw
        /// result so Code or XmlData can be read.
        /// </summary>
        private CRequestResult Op(string id, string op, Action<CInterfaceFileOperation> set = null)
        {
            var c = new CInterfaceFileOperation { SessionId = m_server.SessionId, FileId = id, Operation = op };
            set?.Invoke(c);
            return c.SyncRequest();
        }

        /// <summary>
        /// Maps a result to 0 on HTTP 200; otherwise it returns the error code that
        /// Module1.getErrorCode reads from the response headers, so assertions compare plain
        /// numbers.
        /// </summary>
        private static int Code(CRequestResult rr) => 200 == rr.ResponseStatusCode ? 0 : Module1.getErrorCode(rr.ResponseHeader);

        [Fact]
        public void FilesAreRenamedCopiedMovedTaggedDownloadedAndDeleted()
        {
            // Everything is built under a new "job" folder in the account's own folder, so the
            // listings see only this test's files.
            string root = NewFolder(MyFolder(), "job");
            string folder = NewFolder(root, "docs");
            // b holds 5000 bytes cycling through 0 to 255, since the cast to byte keeps only the
            // low eight bits.
            byte[] a = { 1, 2, 3, 4 }, b = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            string fa = Upload(root, "a.txt", a), fb = Upload(root, "b.bin", b);
            // Sorted by name the files are a.txt then b.bin, with sizes 4 and 5000.
            Assert.Equal(new[] { 4m, 5000m }, List(root).Files.File.OrderBy(f => f.FileName).Select(f => f.FileSize));

            Assert.Equal(0, Code(Op(fa, "rename", c => c.FileName = "a2.txt")));
            // The renamed a2.txt is copied into docs; the original stays in root, which the later
            // size and delete checks rely on.
            Assert.Equal(0, Code(Op(fa, "copy", c => { c.ToFolderId = folder; c.OverwriteFlg = "2"; c.Recursive = true; })));
            Assert.Equal(0, Code(Op(fb, "move", c => c.ToFolderId = folder)));
            // After the copy and the move, docs holds a2.txt and b.bin.
            Assert.Equal(new[] { "a2.txt", "b.bin" }, List(folder).Files.File.Select(f => f.FileName).OrderBy(n => n));
            // b.bin goes back to root before it is tagged, downloaded and counted.
            Assert.Equal(0, Code(Op(fb, "move", c => c.ToFolderId = root)));
            Assert.Equal(0, Code(Op(fb, "tag", c => c.TagList = new System.Collections.Generic.List<string> { "red", "blue" })));
            var file = ((CFileRoot)new CInterfaceGetFile { SessionId = m_server.SessionId, FileId = fb }.SyncRequest().XmlData).File;
            // Tags are compared sorted, so the order the server returns them in does not matter.
            Assert.Equal(new[] { "blue", "red" }, file.Tags.Tag.Select(t => t.TagName).OrderBy(t => t));

            string dst = Path.GetTempFileName();
            try
            {
                // FileSize tells the download how many bytes to expect; the temp file is deleted
                // in finally whatever the outcome.
                Assert.Equal(200, new CInterfaceDownloadFile { SessionId = m_server.SessionId, FileId = fb, FilePath = dst, FileSize = b.Length }.SyncRequest().ResponseStatusCode);
                Assert.Equal(b, File.ReadAllBytes(dst));
            }
            finally { File.Delete(dst); }

            // The size operation on root counts files below it, including the docs subfolder. Root
            // holds a2.txt (4) and b.bin (5000), and docs holds the copied a2.txt (4), which gives
            // 3 files and 5008 bytes.
            var size = (CFileOperation)Op(root, "size").XmlData;
            Assert.Equal(3, size.FileCount);
            Assert.Equal(4 + 4 + 5000, size.FileSize);

            // Deleting the original a2.txt leaves only b.bin in root; the copy in docs is
            // untouched.
            Assert.Equal(0, Code(Op(fa, "delete")));
            Assert.Equal(new[] { "b.bin" }, List(root).Files.File.Select(f => f.FileName));
        }

        [Fact]
        public unsafe void ASearchInASharedFolderFindsItsFilesOnly()
        {
            // The share is made under the top folder of FileType "d". A file with a matching name
            // also goes into the account's own folder, and the search must not return it.
            string share = NewFolder(List(null).Folders.Folder.Single(f => f.FileType == "d").FileId, "ShareA");
            Upload(share, "report1.txt", new byte[] { 1 });
            Upload(MyFolder(), "report0.txt", new byte[] { 3 });
            var p = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
            Module1.set(ref p->fileId, share);
            var c = Connect();
            using (var form = new VELRINIXFolderListForm())
            {
                form.setConnectSettings(c);
                // The shown folder is set directly on the form's field instead of being navigated
                // to, so the search runs in the share.
                form.m_p_cFileListFileData = p;
                form.txtSearch.Text = "report";
                form.btnSearch_Click(form.btnSearch, EventArgs.Empty);
                // Pumps messages for up to 100 × 50 ms, about five seconds, while bwFileList
                // works, so its completion handler can fill lvFileList on this thread.
                for (int i = 0; i < 100 && form.bwFileList.IsBusy; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Equal("report1.txt", form.lvFileList.Items.Cast<ListViewItem>().Single().Text);
            }
        }

        // a search (a word) or a click on another folder ("") that is cancelled, or that fails, leaves the re-requests on the list shown
        [Theory, InlineData(true), InlineData(false)]
        public unsafe void ASortAfterACancelledOrFailedListingListsWhatIsShown(bool cancel)
        {
            // Each case of the theory uses its own share name, so the cancelled and failed runs do
            // not see each other's files on the shared server.
            string share = NewFolder(List(null).Folders.Folder.Single(f => f.FileType == "d").FileId, cancel ? "ShareC" : "ShareF"), my = MyFolder();
            Upload(share, "report1.txt", new byte[] { 1 });
            Upload(share, "memo.txt", new byte[] { 2 });
            var p = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
            Module1.set(ref p->fileId, share);
            using (var form = AnsweringForm(Connect()))
            {
                form.m_p_cFileListFileData = p;
                // word: a search, "" a click on another folder, null a sort; a failing request goes to a path the server does not serve
                Func<string, bool, string[]> run = (word, stop) =>
                {
                    // For a failing run the client's base address gets a path the server does not
                    // serve; the address is put back after the wait so the next run works.
                    CInterface.DomainIpv4 = m_server.Address + (stop && !cancel ? "/gone" : "");
                    // gotoFileId takes a pointer to the id, so the fixed block keeps the string in
                    // place during the call.
                    if ("" == word) fixed (char* id = my) form.gotoFileId(id, true);
                    else if (null != word) { form.txtSearch.Text = word; form.btnSearch_Click(form.btnSearch, EventArgs.Empty); }
                    else form.lvFileList_ColumnClick(form.lvFileList, new ColumnClickEventArgs(5));
                    // The cancel is sent straight after the request starts, before any message
                    // pumping.
                    if (stop && cancel) form.btnSearchCancel_Click(form.btnSearchCancel, EventArgs.Empty);
                    for (int i = 0; i < 100 && form.bwFileList.IsBusy; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    CInterface.DomainIpv4 = m_server.Address;
                    // Returns the item texts in the order the list shows them.
                    return form.lvFileList.Items.Cast<ListViewItem>().Select(it => it.Text).ToArray();
                };
                // The first sort on column 5 lists the share in ascending order: memo.txt, then
                // report1.txt.
                Assert.Equal(new[] { "memo.txt", "report1.txt" }, run(null, false));
                run("report", true);
                // The search was cancelled or failed, so the sort still re-requests the share's
                // listing, and the second click on the same column reverses the order.
                Assert.Equal(new[] { "report1.txt", "memo.txt" }, run(null, false));
                // A completed search shows only report1.txt.
                Assert.Equal(new[] { "report1.txt" }, run("report", false));
                run("memo", true);
                // After the search for "memo" is cancelled or fails, the sort repeats the last
                // shown search, not the new word.
                Assert.Equal(new[] { "report1.txt" }, run(null, false));
                run("", true);
                // A cancelled or failed move to the account's own folder likewise leaves the sort
                // on the shown search result.
                Assert.Equal(new[] { "report1.txt" }, run(null, false));
            }
        }

        [Fact]
        public unsafe void TheTreesSharedTopSearchesWithItsCancelButtonWhole()
        {
            // The same FileData is handed first to the folders window and then to the list form as
            // its shown folder.
            var sync = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
            var c = Connect();
            using (var folders = new VELRINIXFoldersForm())
            {
                folders.setConnectSettings(c);
                folders.setLoginData(Module1._ctor0LoginData((LoginData*)Module1.@new((uint)sizeof(LoginData))));
                folders.setSyncfolderData(sync);
                folders.Show();
                // The folders window is pumped for up to about five seconds, or until it has been
                // disposed.
                for (int i = 0; i < 100 && !folders.IsDisposed; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
            using (var form = new VELRINIXFolderListForm())
            {
                form.setConnectSettings(c);
                form.m_p_cFileListFileData = sync;
                form.txtSearch.Text = "report";
                form.btnSearch_Click(form.btnSearch, EventArgs.Empty);
                // Straight after the search starts, the retrieving label shows the searching text.
                Assert.Equal("検索中", form.lblRetrieving.Text);
                // the mouse passes over the cancel button, which has no hover image
                typeof(Control).GetMethod("OnMouseEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(form.btnSearchCancel, new object[] { EventArgs.Empty });
                // Entering the cancel button must leave its size at 138 × 43.
                Assert.Equal(new System.Drawing.Size(138, 43), form.btnSearchCancel.Size);
                // Waits for the search to finish before the form is disposed.
                for (int i = 0; i < 100 && form.bwFileList.IsBusy; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
        }

        [Fact]
        public void SameNameCopyIsCheckedRenamedOrReplaced()
        {
            string root = NewFolder(MyFolder(), "same");
            string to = NewFolder(root, "to");
            string src = Upload(root, "x.txt", new byte[] { 1 });
            // The source x.txt is 1 byte and the target already holds an x.txt of 3 bytes, so the
            // sizes show which copy survived.
            Upload(to, "x.txt", new byte[] { 1, 2, 3 });

            // OverwriteFlg "3" with Check set answers the name clash with code 1210 and copies
            // nothing, so the target keeps its 3-byte file.
            Assert.Equal(1210, Code(Op(src, "copy", c => { c.ToFolderId = to; c.OverwriteFlg = "3"; c.Check = true; })));
            Assert.Equal(3m, List(to).Files.File.Single().FileSize);
            Assert.Equal(0, Code(Op(src, "copy", c => { c.ToFolderId = to; c.OverwriteFlg = "1"; })));
            // OverwriteFlg "1" keeps both: the copy arrives as x (2).txt with 1 byte and the old
            // x.txt keeps its 3.
            Assert.Equal(new[] { "x (2).txt:1", "x.txt:3" }, List(to).Files.File.Select(f => f.FileName + ":" + f.FileSize).OrderBy(n => n));
            Assert.Equal(0, Code(Op(src, "copy", c => { c.ToFolderId = to; c.OverwriteFlg = "2"; })));
            // OverwriteFlg "2" replaces x.txt, whose size becomes 1.
            Assert.Equal(1m, List(to).Files.File.Single(f => f.FileName == "x.txt").FileSize);
        }

        [Fact]
        public void FolderCopyTakesItsContentsOnlyWhenRecursive()
        {
            string root = NewFolder(MyFolder(), "rec");
            string src = NewFolder(root, "src");
            // src holds a subfolder, sub, with one file, deep.txt.
            Upload(NewFolder(src, "sub"), "deep.txt", new byte[] { 9 });
            string flat = NewFolder(root, "flat"), deep = NewFolder(root, "deep");

            Assert.Equal(0, Code(Op(src, "copy", c => { c.ToFolderId = flat; c.OverwriteFlg = "2"; })));
            // Without Recursive, the copied src arrives in flat without its subfolder. The ??
            // covers a listing whose Folder list is null when there are no folders.
            Assert.Empty(List(List(flat).Folders.Folder.Single().FileId).Folders.Folder ?? new System.Collections.Generic.List<CFileFolderListFolder>());

            Assert.Equal(0, Code(Op(src, "copy", c => { c.ToFolderId = deep; c.OverwriteFlg = "2"; c.Recursive = true; })));
            // With Recursive, the copy in deep contains sub, and sub contains deep.txt.
            string copiedSub = List(List(deep).Folders.Folder.Single().FileId).Folders.Folder.Single().FileId;
            Assert.Equal("deep.txt", List(copiedSub).Files.File.Single().FileName);

            // a folder cannot go into itself
            Assert.Equal(1001, Code(Op(src, "move", c => c.ToFolderId = List(src).Folders.Folder.Single().FileId)));
        }

        [Fact]
        public unsafe void TheManualBackupNodeListsItsFolders()
        {
            // The manual-backup top folder is the one of FileType "3"; folder u01 is created in it
            // for the node to list.
            string manual = List(null).Folders.Folder.Single(f => f.FileType == "3").FileId;
            NewFolder(manual, "u01");
            using (var form = ManualBackupForm(manual, 1))
            {
                // With the tree drawn in iSelectMode 1, selecting the first child of the first
                // node lists that node's folders.
                form.trvSecuritySpace_AfterSelect(form.trvSecuritySpace, new TreeViewEventArgs(form.trvSecuritySpace.Nodes[0].Nodes[0]));
                // Waits until the list has items, for up to about five seconds.
                for (int i = 0; i < 100 && 0 == form.lvFileList.Items.Count; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Equal("u01", form.lvFileList.Items.Cast<ListViewItem>().Single().Text);
            }
        }

        [Fact]
        public unsafe void AFailedListingLeavesThePreviousListUsable()
        {
            string shown = NewFolder(MyFolder(), "shown");
            // gone lies inside shown, so the listing of shown has one entry, named gone.
            string gone = NewFolder(shown, "gone");
            var c = Connect();
            using (var form = AnsweringForm(c))
            {
                // shown is listed first. gone is then deleted on the server and asked for, so its
                // listing fails after a good one.
                foreach (string id in new[] { shown, gone })
                {
                    // the second folder is deleted meanwhile: its listing fails
                    if (id == gone) Assert.Equal(0, Code(Op(gone, "delete")));
                    fixed (char* p = id) form.gotoFileId(p, true);
                    // Up to 200 × 50 ms, about ten seconds, per listing; the form's timer answers
                    // the failure's message box.
                    for (int i = 0; i < 200 && form.bwFileList.IsBusy; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                }
                // After the failure, the list and the tree are enabled again.
                Assert.True(form.lvFileList.Enabled && form.trvOnlineStorage.Enabled);
                // The list still shows the contents of shown.
                Assert.Equal("gone", form.lvFileList.Items.Cast<ListViewItem>().Single().Text);
                // The form's shown folder is still shown, not the failed one.
                Assert.Equal(shown, new string(form.m_p_cFileListFileData->fileId));
            }
        }

        [Fact]
        public unsafe void TheFirstClickOnManualBackupListsIt()
        {
            string manual = List(null).Folders.Folder.Single(f => f.FileType == "3").FileId;
            using (var form = ManualBackupForm(manual, 0))
            {
                var node = form.trvSecuritySpace.Nodes[0].Nodes[0];
                // the click selects the node, not yet loaded, and starts its load
                form.trvSecuritySpace.SelectedNode = node;
                form.trvSecuritySpace_NodeMouseClick(form.trvSecuritySpace, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                // fileId stays null until the node's load sets it; the loop waits up to about five
                // seconds.
                for (int i = 0; i < 100 && null == form.m_p_cFileListFileData->fileId; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Equal(manual, new string(form.m_p_cFileListFileData->fileId));
            }
        }

        [Fact]
        public unsafe void AnUploadWithAFileHeldOpenElsewhereSendsTheOtherAndEnds()
        {
            string root = NewFolder(MyFolder(), "held");
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // held.txt is locked below; free.txt stays readable.
            string held = Path.Combine(dir, "held.txt"), free = Path.Combine(dir, "free.txt");
            File.WriteAllBytes(held, new byte[] { 1 });
            File.WriteAllBytes(free, new byte[] { 2 });
            var p = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
            Module1.set(ref p->fileId, root);
            Exception thrown = null;
            // An exception on the UI thread during the upload would reach
            // Application.ThreadException. It is captured so the test can assert none was raised,
            // and the handler is removed in finally so later tests are unaffected.
            System.Threading.ThreadExceptionEventHandler onThrow = (s, e) => thrown = e.Exception;
            Application.ThreadException += onThrow;
            try
            {
                // the first file is open without sharing, as another program may hold it
                using (new FileStream(held, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                using (var form = AnsweringForm(Connect()))
                {
                    // Uploads both paths into root with bwUpload; the form's timer answers any
                    // message box about the held file.
                    form.asyncUpload(new[] { held, free }, p, null, 0);
                    for (int i = 0; i < 200 && form.bwUpload.IsBusy; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    Assert.Null(thrown);
                    Assert.False(form.bwUpload.IsBusy);
                }
                // Checked after the lock and the form are gone: only free.txt arrived.
                Assert.Equal(new[] { "free.txt" }, List(root).Files.File.Select(f => f.FileName));
            }
            finally
            {
                Application.ThreadException -= onThrow;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public unsafe void AFolderExpandedAgainWhileItLoadsGetsItsIconBack()
        {
            string top = NewFolder(MyFolder(), "tree");
            // top has one subfolder, sub, for the node to load.
            NewFolder(top, "sub");
            var p = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
            Module1.set(ref p->fileId, top);
            using (var form = new VELRINIXFolderListForm())
            {
                form.setConnectSettings(Connect());
                var node = new VELRINIXTreeNode { ImageKey = "dir" };
                node.setFileData(p);
                // The "..." child and the dummy flag mark the node as not yet loaded; it starts
                // with the "dir" image key.
                node.Nodes.Add("...");
                node.setChildDummyFlg(true);
                form.trvOnlineStorage.Nodes.Add(node);
                // expanded, collapsed and expanded again before its subfolders come
                for (int k = 0; k < 2; k++) form.trvOnlineStorage_BeforeExpand(form.trvOnlineStorage, new TreeViewCancelEventArgs(node, false, TreeViewAction.Expand));
                // Pumps at least ten rounds so a late result has time to arrive, and stops once
                // the dummy flag clears, after at most 40 rounds, about two seconds.
                for (int i = 0; i < 40 && (node.getChildDummyFlg() || i < 10); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Equal("sub", node.Nodes[0].Text);
                // After the double expand, the node ends with its folder icon key.
                Assert.Equal("dir", node.ImageKey);
            }
        }
    }

    /// <summary>The rules the folder list's trees and paging rest on.</summary>
    public unsafe class BrowserRuleTests
    {
        /// <summary>
        /// Copies s into unmanaged memory as UTF-16 with a terminating null.
        /// </summary>
        static char* Str(string s) => (char*)Marshal.StringToHGlobalUni(s);

        /// <summary>
        /// Builds a folder record of type '1' with the given path, name and security-space flag.
        /// </summary>
        static FileData* Folder(string path, string name, bool security)
        {
            var p = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
            p->m_sFilePath = Str(path);
            p->m_sName = Str(name);
            p->m_chFileType = '1';
            p->m_bSecuritySpace = security;
            return p;
        }

        [Fact]
        public void ClientPathIsTheTreeNodePath()
        {
            FileList* manual = Module1.construct_FileList(Module1.@new((uint)sizeof(FileList)));
            FileList* auto = Module1.construct_FileList(Module1.@new((uint)sizeof(FileList)));
            // The automatic and manual top folders are passed as lists. The expected paths show
            // each security path rewritten under the top its prefix belongs to.
            Module1.add_FileList(manual, Folder("//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ(u01)", "利用者フォルダ(u01)", true));
            Module1.add_FileList(auto, Folder("//セキュリティフォルダ/PC1", "PC1", true));

            // A path outside the security space comes back unchanged.
            Assert.Equal("//マイフォルダ/a/b", VELRINIXCommon.convertFilePathToClientPath(Folder("//マイフォルダ/a/b", "b", false), null, auto, manual)[0]);
            // For a path under the manual-backup segment, the security folder and that segment
            // give way to the manual-backup top.
            Assert.Equal("//手動バックアップ/利用者フォルダ(u01)/x",
                VELRINIXCommon.convertFilePathToClientPath(Folder("//セキュリティフォルダ/【手動バックアップ】/利用者フォルダ(u01)/x", "x", true), null, auto, manual)[0]);
            // PC1, an automatic-backup top, is moved under the automatic-backup top:
            // //セキュリティフォルダ/PC1/d becomes //自動バックアップ/PC1/d.
            Assert.Equal("//自動バックアップ/PC1/d",
                VELRINIXCommon.convertFilePathToClientPath(Folder("//セキュリティフォルダ/PC1/d", "d", true), null, auto, manual)[0]);

        }

        [Fact]
        public void A1132ReplyClosesTheWindowBackToLogin()
        {
            using (var form = new VELRINIXFolderListForm())
            using (var timer = new Timer { Interval = 50 })
            {
                // the message box that shows the code is answered
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                        {
                            // The box is answered with Cancel.
                            f.DialogResult = DialogResult.Cancel;
                            break;
                        }
                };
                timer.Start();
                // The copy worker is reported finished with an exception whose message is "1132".
                form.bwCopy_RunWorkerCompleted(form.bwCopy, new System.ComponentModel.RunWorkerCompletedEventArgs(null, new Exception("1132"), false));
                // The form then records 5 as the form to open and sets its parent to close.
                Assert.Equal(5, form.getOpenFormId());
                Assert.True(form.getParentClose());
            }
        }

        /// <summary>
        /// A record with an id, an id path of "//" plus the id, a name and a type; these tests use
        /// '1' for folders and '2' for files.
        /// </summary>
        static FileData* Item(string id, string name, char type)
        {
            var p = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
            p->fileId = Str(id);
            p->m_sFileIdPath = Str("//" + id);
            p->m_sName = Str(name);
            p->m_chFileType = type;
            return p;
        }

        [Fact]
        public void ACutPastedOnAFileGoesToTheFolderOnShowAndOnAFolderIntoIt()
        {
            using (var form = new VELRINIXFolderListForm())
            using (var timer = new Timer { Interval = 50 })
            {
                // Puts one file item in the form's source list with source type 1, as a cut; it is
                // redone before each paste.
                Action cut = () =>
                {
                    var item = new VELRINIXListViewItem();
                    item.setFileData(Item("src", "src.txt", '2'));
                    form.m_a_oSourceFileList = new object[] { item };
                    form.m_iSourceType = 1;
                };
                // The folder the list currently shows.
                form.m_p_cFileListFileData = Item("shown", "shown", '1');
                // the move screen names its target; the test reads it and cancels
                var targets = new System.Collections.Generic.List<string>();
                timer.Tick += (s, e) =>
                {
                    // Each tick looks for a visible move screen, records the text of its first
                    // control (the target name) and clicks its fourth control to cancel. Ticks do
                    // nothing while no screen is up.
                    var f = Application.OpenForms.OfType<VELRINIXCutPasteMoveForm>().FirstOrDefault(x => x.Visible);
                    if (null == f) return;
                    targets.Add(f.Controls[0].Text);
                    ((Button)f.Controls[3]).PerformClick();
                };
                timer.Start();
                cut();
                // A paste on a file targets the shown folder.
                form.pasteInFileList(Item("file", "file.txt", '2'));
                cut();
                // A paste on a folder targets that folder.
                form.pasteInFileList(Item("dir", "dir", '1'));
                Assert.Equal(new[] { "shown", "dir" }, targets);
            }
        }

        [Fact]
        public void ADownloadAfterTheFirstOfTwoDownloadWindowsClosedHasItsOwnWindow()
        {
            using (var form = new VELRINIXFolderListForm())
            {
                form.downloadStarted(form, EventArgs.Empty);
                form.downloadStarted(form, EventArgs.Empty);
                // Each start adds a window to the table under the next key: "0", then "1".
                var first = (VELRINIXDownloadingForm)form.m_pa_htDownloadingScreenList["0"];
                var second = (VELRINIXDownloadingForm)form.m_pa_htDownloadingScreenList["1"];
                first.Close();
                // The first window is closed, then a completion arrives.
                form.downloadCompleted(form, new VELRINIXEventArgs(1L, 0L));
                // The remaining window shows 2 in its first control.
                Assert.Equal("2", second.Controls[0].Text);
                form.downloadStarted(form, EventArgs.Empty);
                // Closing the first window removed it from the table; had it stayed, the count
                // would be 3.
                Assert.Equal(2, form.m_pa_htDownloadingScreenList.Count);
                // The windows are disposed from an array copy, so the table is not enumerated
                // while they go away.
                foreach (Form f in form.m_pa_htDownloadingScreenList.Values.Cast<Form>().ToArray()) f.Dispose();
            }
        }

        [Fact]
        public void PageJumpTakesOnlyPagesInRange()
        {
            using (var form = new VELRINIXFolderListForm())
            {
                // Pages run from 1 to 3, starting on page 1.
                form.m_lLastPage = 3;
                form.m_lCurrentPage = 1;
                var txt = new TextBox { Text = "9" };
                // 9 is past the last page, so pageJump returns 0 and puts the current page back in
                // the box.
                Assert.Equal(0, form.pageJump(txt));
                Assert.Equal("1", txt.Text);
                txt.Text = "x";
                // A non-number is handled the same way.
                Assert.Equal(0, form.pageJump(txt));
                Assert.Equal("1", txt.Text);
                txt.Text = "2";
                // An in-range page becomes current.
                Assert.Equal(0, form.pageJump(txt));
                Assert.Equal(2, form.m_lCurrentPage);
                // No listing worker is left running after the jump.
                Assert.False(form.bwFileList.IsBusy);
            }
        }
    }
}
