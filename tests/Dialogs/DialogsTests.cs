/*
 * These tests drive the property dialog and the tag dialog against the server supplied by
 * ServerFixture, which every test in the class shares through IClassFixture. Helpers first build
 * server-side state with the Http request classes: they list folders, create folders and upload
 * files. Each dialog is then given a native ConnectSettings that carries a session id. Background
 * work runs synchronously by invoking the dialog's private DoWork handler through reflection, so
 * its results can be checked as soon as the call returns.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Tests.Http;
using VELRINIX;
using Xunit;

namespace Tests.Dialogs
{
    // The folder list's dialogs against the stand-in server (stubs/Server), through their own workers.
    public class DialogsTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture m_server;

        public DialogsTests(ServerFixture server)
        {
            m_server = server;
        }

        private CFileFolderListRoot List(string parent)
        {
            // A null parent lists the top level, where the tests find their starting folder.
            return (CFileFolderListRoot)new CInterfaceGetFileFolderList { SessionId = m_server.SessionId, ParentFileId = parent }.SyncRequest().XmlData;
        }

        private string CreateFolder(string parent, string name)
        {
            Assert.Equal(200, new CInterfaceCreateFolder { SessionId = m_server.SessionId, FileId = parent, FolderName = name }.SyncRequest().ResponseStatusCode);
            // Single throws unless exactly one folder under the parent has that name, so the id
            // returned belongs to the folder just created.
            return List(parent).Folders.Folder.Single(f => f.FolderName == name).FileId;
        }

        private void Upload(string parent, int size)
        {
            // GetTempFileName creates an empty file. It is filled with size zero bytes, uploaded,
            // and always deleted afterward.
            string src = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(src, new byte[size]);
                Assert.Equal(200, new CInterfaceUploadFile { SessionId = m_server.SessionId, ParentFileId = parent, FilePath = src }.SyncRequest().ResponseStatusCode);
            }
            finally
            {
                File.Delete(src);
            }
        }

        private unsafe ConnectSettings* Session(string sessionId)
        {
            // Only the session id is set on the raw block. The dialogs read their connection from
            // it.
            ConnectSettings* p = (ConnectSettings*)Module1.@new((uint)sizeof(ConnectSettings));
            Module1._setjsessionid(p, (char*)Marshal.StringToHGlobalUni(sessionId));
            return p;
        }

        private static void RunWorker(object form, string name)
        {
            // The handler gets a null sender and a DoWorkEventArgs with no argument. Anything it
            // throws arrives wrapped in TargetInvocationException, because it is called through
            // reflection.
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, new DoWorkEventArgs(null) });
        }

        [Fact]
        public unsafe void PropertiesOfAFolderCountEveryFileBelowIt()
        {
            // The single top-level folder of file type "1" is used as the root for the tests.
            string myFolder = List(null).Folders.Folder.Single(f => f.FileType == "1").FileId;
            string top = CreateFolder(myFolder, "props");
            string sub = CreateFolder(top, "inner");
            Upload(top, 10);
            Upload(sub, 20);
            Upload(sub, 5);

            FileData* fd = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
            fd->fileId = (char*)Marshal.StringToHGlobalUni(top);
            fd->m_chFileType = '1';
            var item = new VELRINIXListViewItem();
            item.setFileData(fd);
            using (var form = new VELRINIXPropertyForm())
            {
                form.setConnectSettings(Session(m_server.SessionId));
                form.setItems(new object[] { item });
                RunWorker(form, "bwSize_DoWork");
                // The dialog counts files in the nested folder as well: 10 + 20 + 5 = 35 bytes
                // across 3 files.
                Assert.Equal(35, form.getFileSize());
                Assert.Equal(3, form.getFileCount());
            }
        }

        [Fact]
        public unsafe void MoreThanTwentyTagsAreAllListed()
        {
            string folder = CreateFolder(List(null).Folders.Folder.Single(f => f.FileType == "1").FileId, "tags");
            Upload(folder, 1);
            // Twenty-one tags are created, tag0 to tag20.
            var tags = Enumerable.Range(0, 21).Select(i => "tag" + i).ToList();
            Assert.Equal(200, new CInterfaceFileOperation { SessionId = m_server.SessionId, FileId = List(folder).Files.File.Single().FileId, Operation = "tag", TagList = tags }.SyncRequest().ResponseStatusCode);
            using (var form = new VELRINIXTagSelectForm())
            {
                form.setConnectSettings(Session(m_server.SessionId));
                form.Show();
                // The tag list fills in after Show. This loop pumps messages for up to 100 × 50 ms
                // until the first checkbox appears.
                for (int i = 0; i < 100 && 0 == form.Controls.Find("chkSelect0", true).Length; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                // chkSelect20 is the twenty-first box, so every tag got a checkbox.
                Assert.Single(form.Controls.Find("chkSelect20", true));
            }
        }

        [Fact]
        public unsafe void TagListFailureCarriesTheServerCode()
        {
            // the completion handler reads the error code back from the exception's message
            using (var form = new VELRINIXTagSelectForm())
            {
                form.setConnectSettings(Session("no-such-session"));
                // An unknown session makes the tag request fail, and the server's code 1005
                // becomes the exception's message.
                var e = Assert.Throws<TargetInvocationException>(() => RunWorker(form, "bwTag_DoWork"));
                Assert.Equal("1005", e.InnerException.Message);
            }
        }
    }
}
