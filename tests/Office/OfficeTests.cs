/*
 * Runs VELRINIXOffice's create, edit, edit-list and write-back calls against a StubServer that
 * holds two accounts. OfficeServer.Login builds a native ConnectSettings with the session and
 * wraps it in a VELRINIXOffice for that account. Call and RootId send HTTP requests straight to
 * the server with the session header, to make folders and read back results the client does not
 * return. The fixture serves the whole class, so files and edits one test creates stay on the
 * server for the others.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Bratadex.Http.VELRINIX;
using Tests.Http;
using VELRINIX;
using Xunit;

namespace Tests.Office
{
    // The Office jobs through VELRINIXOffice against stubs/Server (two accounts: alice and bob).
    public sealed unsafe class OfficeServer : StubServer
    {
        /// <summary>
        /// Two accounts, both with the password "pw" that Login passes.
        /// </summary>
        public OfficeServer() : base("alice\tpw\ta@example.com\tAlice\t\nbob\tpw\tb@example.com\tBob\t\n")
        {
        }

        /// <summary>Logs in; the session and the Office client of that account.</summary>
        public VELRINIXOffice Login(string id, out string sid)
        {
            sid = base.Login(id, "pw");
            // AllocHGlobal does not clear memory, so the next line zeroes the struct before the
            // session is set.
            var p = (ConnectSettings*)Marshal.AllocHGlobal(sizeof(ConnectSettings));
            *p = default(ConnectSettings);
            // fixed pins the string only for the length of this call.
            fixed (char* c = sid) Module1._setjsessionid(p, c);
            return new VELRINIXOffice(p);
        }

        /// <summary>A call made by hand: the reply's root (folder IDs, downloads are read from it).</summary>
        public byte[] Call(string sid, string method, string uri, NameValueCollection form = null)
        {
            using (var wc = new WebClient())
            {
                wc.Headers["X-VELRINIX-Session-id"] = sid;
                string url = CInterface.DomainIpv4 + "/service/velrinix/" + uri;
                // With no form the request is always a GET through DownloadData, whatever method
                // says. With a form, UploadValues sends it form-encoded with that method.
                return form == null ? wc.DownloadData(url) : wc.UploadValues(url, method, form);
            }
        }

        public string RootId(string sid, string name)
        {
            // Looks for the folder whose file_path is "//" plus the name. If none matches, it
            // throws with the name as the message.
            var x = XDocument.Parse(System.Text.Encoding.UTF8.GetString(Call(sid, "GET", "folder/list")));
            foreach (var f in x.Root.Element("folders").Elements("folder"))
                if ((string)f.Element("file_path") == "//" + name) return (string)f.Element("file_id");
            throw new Exception(name);
        }
    }

    public unsafe class OfficeTests : IClassFixture<OfficeServer>
    {
        private readonly OfficeServer m_server;

        public OfficeTests(OfficeServer server)
        {
            m_server = server;
        }

        /// <summary>
        /// ThrowsAny also accepts derived exception types. The message is returned so tests can
        /// compare it with the server's code.
        /// </summary>
        private static string Fail(Action a) => Assert.ThrowsAny<Exception>(a).Message;

        [Fact]
        public void NewFileEditedThroughTheEditPageIsWrittenBackIntoAnotherFolder()
        {
            VELRINIXOffice office = m_server.Login("alice", out string sid);
            string my = m_server.RootId(sid, "マイフォルダ");
            string dest = (string)XDocument.Parse(System.Text.Encoding.UTF8.GetString(
                m_server.Call(sid, "POST", "folder/" + my, new NameValueCollection { { "folder_name", "dest" } }))).Root.Element("file_id");
            string fileId = office.createFile(my, "book", "xlsx");

            Assert.Equal(VELRINIXOffice.STATUS_OPENED, office.startEdit(fileId, "0", out string editId, out _));
            // The bytes begin with the zip signature and include 0xff, so the download check
            // covers raw binary.
            byte[] content = { 0x50, 0x4b, 3, 4, 0, 0xff, 7 };
            string tmp = Path.GetTempFileName();
            File.WriteAllBytes(tmp, content);
            // UploadFile with no method sends a multipart POST to the edit URL.
            using (var wc = new WebClient()) wc.UploadFile(office.getEditUrl(), tmp);
            File.Delete(tmp);
            office.endEdit(editId);

            // The ended edit waits to be written back, no longer held by the browser.
            FileList list = default(FileList);
            // Fills a native FileList that the loop below walks by index.
            office.getEditedFileList(&list);
            bool bListed = false;
            for (int i = 0; i < Module1._get_Size_FileList(&list); i++)
            {
                FileData* p = Module1.getFileData_FileList(&list, i);
                if (editId == new string(Module1.getFileId_FileData(p)))
                {
                    bListed = true;
                    // After endEdit the entry is no longer marked as held.
                    Assert.False(p->m_bExclusion);
                }
            }
            // The list is cleared before the assert, so it is freed even when the entry was not
            // found.
            Module1._Clear0FileList(&list);
            Assert.True(bListed);

            office.updateFile(editId, dest);
            var x = XDocument.Parse(System.Text.Encoding.UTF8.GetString(m_server.Call(sid, "GET", "folder/" + dest + "/list")));
            // The test takes the first file in the dest folder's listing as the written-back one.
            string saved = (string)x.Root.Element("files").Element("file").Element("file_id");
            Assert.Equal(content, m_server.Call(sid, "GET", "file/" + saved + "/download"));
        }

        [Fact]
        public void AnotherAccountSeesTheHolderAndTheHolderIsAskedToReEdit()
        {
            VELRINIXOffice alice = m_server.Login("alice", out string sidA);
            VELRINIXOffice bob = m_server.Login("bob", out _);
            // The file goes in the shared group root so the second account can reach it.
            string fileId = alice.createFile(m_server.RootId(sidA, "グループフォルダ"), "shared", "docx");
            Assert.Equal(VELRINIXOffice.STATUS_OPENED, alice.startEdit(fileId, "0", out string editId, out _));

            // With "0" the second account is not let in; it gets the status and the holder's
            // display name.
            Assert.Equal(VELRINIXOffice.STATUS_HELD, bob.startEdit(fileId, "0", out _, out string holder));
            Assert.Equal("Alice", holder);
            // "1" opens the file even while the other account holds it.
            Assert.Equal(VELRINIXOffice.STATUS_OPENED, bob.startEdit(fileId, "1", out _, out _));
            // Once the file is taken over, the first holder is asked to re-edit.
            Assert.Equal(VELRINIXOffice.STATUS_REEDIT, alice.startEdit(fileId, "0", out _, out _));

            alice.endEdit(editId);
            // After the first holder ends the edit, the second account opens with "0".
            Assert.Equal(VELRINIXOffice.STATUS_OPENED, bob.startEdit(fileId, "0", out _, out _));
        }

        [Fact]
        public void TextFileIsRefusedAndWriteBackIntoAGoneFolderFails()
        {
            VELRINIXOffice office = m_server.Login("alice", out string sid);
            string my = m_server.RootId(sid, "マイフォルダ");
            // A fixed name in the temp folder; the file is deleted right after the upload.
            string tmp = Path.Combine(Path.GetTempPath(), "note.txt");
            File.WriteAllText(tmp, "x");
            byte[] r;
            using (var wc = new WebClient())
            {
                wc.Headers["X-VELRINIX-Session-id"] = sid;
                r = wc.UploadFile(CInterface.DomainIpv4 + "/service/velrinix/folder/" + my + "/upload", tmp);
            }
            File.Delete(tmp);
            string txt = (string)XDocument.Parse(System.Text.Encoding.UTF8.GetString(r)).Root.Element("file_id");
            Assert.Equal("1199", Fail(() => office.startEdit(txt, "0", out _, out _)));

            string fileId = office.createFile(my, "deck", "pptx");
            // Opened with "1"; the status is not checked because only editId is needed.
            office.startEdit(fileId, "1", out string editId, out _);
            // A folder that is gone: no node has that ID any more.
            string folder = "999999";
            Assert.Equal("1106", Fail(() => office.updateFile(editId, folder)));
        }
    }
}
