using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Bratadex.Http.VELRINIX;
using Tests.Http;
using VELRINIX;
using VELRINIXCmd;
using Xunit;

namespace Tests.AutoDelete
{
    // The stand-in server with two accounts, both logged in. The commands read the session from the
    // App's connection settings, as they do after login.
    public sealed class TwoAccountServer : StubServer
    {
        /// <summary>
        /// Session ids returned by the logins in the constructor, both still valid for every test
        /// of the class.
        /// </summary>
        public readonly string Session1, Session2;

        /// <summary>
        /// Two accounts in the tab-separated account layout (login, password, mail, nickname,
        /// flags); the flags field is empty, so neither account is admin, locked or unpaid.
        /// </summary>
        public TwoAccountServer() : base("u1\tp1\tu1@example.com\tU1\t\nu2\tp2\tu2@example.com\tU2\t\n")
        {
            Session1 = Login("u1", "p1");
            Session2 = Login("u2", "p2");
        }

        /// <summary>Makes the commands run as this session (the login job keeps it in the connect settings).</summary>
        public unsafe void Use(string sid)
        {
            // A new settings block is allocated on every call, sized by the native struct, and
            // only its session id is set.
            ConnectSettings* p = (ConnectSettings*)Module1.@new((uint)sizeof(ConnectSettings));
            // fixed pins the string's characters while the native setter reads them through the
            // pointer.
            fixed (char* s = sid) Module1._setjsessionid(p, s);
            // From here on every command that reads the App's connection settings runs as sid.
            VELRINIXApp.m_p_cConnectSettings = p;
        }

        /// <summary>A raw call of the service (for the steps other parts' screens make).</summary>
        public XElement Call(string sid, string method, string path, string file = null)
        {
            using (var wc = new WebClient())
            {
                // Every request, whatever its method, carries the session in this header.
                wc.Headers["X-VELRINIX-Session-id"] = sid;
                string url = Address + "/service/velrinix/" + path;
                // With a file the upload is a multipart POST and method is ignored; otherwise GET
                // downloads and any other method sends an empty form, e.g. Call(s, "POST",
                // "folder/5/upload", p) uploads p.
                byte[] r = file != null ? wc.UploadFile(url, file) : method == "GET" ? wc.DownloadData(url) : wc.UploadValues(url, method, new NameValueCollection());
                // The body is read as UTF-8 XML; a failing status makes WebClient throw before
                // this parse.
                return XElement.Parse(System.Text.Encoding.UTF8.GetString(r));
            }
        }
    }

    public class AutoDeleteTests : IClassFixture<TwoAccountServer>
    {
        private readonly TwoAccountServer m_srv;

        public AutoDeleteTests(TwoAccountServer srv)
        {
            m_srv = srv;
        }

        /// <summary>
        /// Runs the sync-folder notice as the current session and returns the ids of the folders it
        /// reports.
        /// </summary>
        private static List<string> Notices()
        {
            var cmd = new SyncFolderNoticeCmd(null);
            cmd.execute();
            return cmd.Folders.Select(f => f.file_id).ToList();
        }

        [Fact]
        public unsafe void SharedFolderIsCreatedWithAMemberWhoSeesItsChangesOnce()
        {
            m_srv.Use(m_srv.Session1);
            // The id returned here is what the create and edit requests list as the member.
            string member = VELRINIXSyncFolderInputForm.checkMember(m_srv.Session1, "u2", "u2@example.com");
            // The delegate gets the session id and returns a file id; the asserts below read that
            // file's name and id through PFileData.
            var create = new FileDetailCmd(sid =>
            {
                var api = new CInterfaceSyncCreateFolder { SessionId = sid, FolderName = "shared", AccountId = new List<string> { member } };
                return (string)VELRINIXCmd.CmdUtil.Request(api).Element("file").Element("file_id");
            });
            create.execute();
            Assert.Equal(0, create.ReturnCode);
            Assert.Equal("shared", new string(create.PFileData->m_sName));
            string id = new string(create.PFileData->fileId);

            // the member's polling reports the new folder; the mark is cleared once read
            m_srv.Use(m_srv.Session2);
            Assert.Contains(id, Notices());
            // A second poll no longer lists the folder, because the mark is cleared once reported.
            Assert.DoesNotContain(id, Notices());

            // a rename by the creator is seen again by the member, not by the creator
            m_srv.Use(m_srv.Session1);
            var edit = new FileDetailCmd(sid =>
            {
                VELRINIXCmd.CmdUtil.Request(new CInterfaceSyncEditFolder { SessionId = sid, FileId = id, FolderName = "renamed", AccountId = new List<string> { member } });
                return id;
            });
            edit.execute();
            Assert.Equal("renamed", new string(edit.PFileData->m_sName));
            // The creator's own rename is not reported back to the creator.
            Assert.DoesNotContain(id, Notices());
            m_srv.Use(m_srv.Session2);
            Assert.Contains(id, Notices());
        }

        [Fact]
        public unsafe void TheMembersListMarksASharedFolderWhenThePollFindsItRenamed()
        {
            string member = VELRINIXSyncFolderInputForm.checkMember(m_srv.Session1, "u2", "u2@example.com");
            // Made directly with Session1's id, so no Use is needed before it.
            string id = (string)CmdUtil.Request(new CInterfaceSyncCreateFolder { SessionId = m_srv.Session1, FolderName = "marked", AccountId = new List<string> { member } }).Element("file").Element("file_id");
            m_srv.Use(m_srv.Session2);
            // Polls once so the creation mark is cleared and only the later rename can set the
            // badge.
            Notices();
            // A row item holding just the folder id, enough for the badge lookup.
            var item = (FileData*)Module1.@new((uint)sizeof(FileData));
            Module1.set(ref item->fileId, id);
            using (var form = new VELRINIXFolderListForm())
            {
                form.setLoginData((LoginData*)Module1.@new((uint)sizeof(LoginData)));
                form.setConnectSettings(VELRINIXApp.m_p_cConnectSettings);
                form.Show();
                form.addListViewItem(form.lvFileList, item);
                // Up to 100 rounds of DoEvents with a 50 ms sleep, about 5 seconds, stopping as
                // soon as done returns true.
                Action<Func<bool>> pump = done => { for (int i = 0; i < 100 && !done(); i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); } };
                int drawn = 0;
                form.lvFileList.DrawSubItem += (s, e) => drawn++;
                // Waits until the list has drawn a sub-item, so the view exists before the badge
                // set is read.
                pump(() => 0 < drawn);
                // Reads the list view's private set of folder ids that carry an update badge.
                var badges = (HashSet<string>)typeof(VELRINIXListView).GetField("m_oUpdateBadgeIDs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.lvFileList);
                CmdUtil.Request(new CInterfaceSyncEditFolder { SessionId = m_srv.Session1, FileId = id, FolderName = "renamed", AccountId = new List<string> { member } });
                // the App's poll (tmrSyncFolder) runs the call on the command thread and reports on this one
                CommandManager.getInst().setup();
                ((VELRINIXApp)FormatterServices.GetUninitializedObject(typeof(VELRINIXApp))).ExecSyncFolderNoticeCmd();
                // The report arrives on the UI thread, so the loop keeps pumping messages until
                // the badge appears.
                pump(() => badges.Contains(id));
                CommandManager.getInst().tearDown();
                Assert.Contains(id, badges);
                form.Close();
            }
        }

        [Fact]
        public void UnknownMemberIsRefusedWithItsCode()
        {
            var ex = Assert.Throws<Exception>(() => VELRINIXSyncFolderInputForm.checkMember(m_srv.Session1, "nobody", "nobody@example.com"));
            // The server's refusal code comes back as the exception message.
            Assert.Equal("1106", ex.Message);
        }

        [Fact]
        public void DueFilesAreDeletedReportedOnceAndListedInTheCsvUntilThen()
        {
            // The My folder root is the listed folder whose file_type is 1.
            string root = (string)m_srv.Call(m_srv.Session1, "GET", "folder/list").Descendants("folder").First(f => (string)f.Element("file_type") == "1").Element("file_id");
            Func<string> upload = () =>
            {
                // A unique temp name keeps runs apart; the file is deleted once uploaded.
                string path = Path.Combine(Path.GetTempPath(), "autodel-" + Guid.NewGuid().ToString("N") + ".txt");
                File.WriteAllText(path, "x");
                string id = (string)m_srv.Call(m_srv.Session1, "POST", "folder/" + root + "/upload", path).Element("file_id");
                File.Delete(path);
                return id;
            };
            string due = upload(), kept = upload();
            // due counts from a start date far in the past with a period of 1, so it is already
            // due; kept sets no start date and a period of 30.
            Assert.Equal(200, new CInterfaceAutoDeleteSetting { SessionId = m_srv.Session1, FileIdList = new List<string> { due }, AutoDelete = 1,
                CountStartDateSet = 1, CountStartDate = "2020/01/01", RetentionPeriodUnit = 1, RetentionPeriod = 1 }.SyncRequest().ResponseStatusCode);
            Assert.Equal(200, new CInterfaceAutoDeleteSetting { SessionId = m_srv.Session1, FileIdList = new List<string> { kept }, AutoDelete = 1,
                RetentionPeriodUnit = 1, RetentionPeriod = 30 }.SyncRequest().ResponseStatusCode);

            // the list saved to the PC is a zip holding the CSV of both settings
            m_srv.Use(m_srv.Session1);
            string zip = Path.Combine(Path.GetTempPath(), "autodelinfo-" + Guid.NewGuid().ToString("N") + ".zip");
            new VELRINIXAutoDeleteListForm.AutoDelListCsvCmd(root, zip).execute();
            using (var z = ZipFile.OpenRead(zip))
            using (var r = new StreamReader(z.Entries.Single().Open()))
                Assert.Equal(3, r.ReadToEnd().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Length);
            File.Delete(zip);

            var notice = new AutoDelListNoticeCmd(null);
            notice.execute();
            // Only due was deleted, and it is counted once; the second notice finds nothing new.
            Assert.Equal(1, notice.DeletedCount);
            var again = new AutoDelListNoticeCmd(null);
            again.execute();
            Assert.Equal(0, again.DeletedCount);
        }
        // The folder list stands by hidden: only the auto-delete list it opens is looked at.
        private sealed class HiddenFolderList : VELRINIXFolderListForm
        {
            /// <summary>
            /// An empty override keeps the form from ever being shown.
            /// </summary>
            protected override void SetVisibleCore(bool value) { }
        }

        [Fact]
        public unsafe void DeletedFilesOpenTheListButNotWhileANoticeIsOpen()
        {
            m_srv.Use(m_srv.Session1);
            // No constructor runs; only the fields the handler uses are set below.
            var app = (VELRINIXApp)FormatterServices.GetUninitializedObject(typeof(VELRINIXApp));
            // The private progress handler of the notice command, invoked as if progress reached
            // 100.
            MethodInfo progress = typeof(VELRINIXApp).GetMethod("OnAutoDelListNoticeAPIProgress", BindingFlags.NonPublic | BindingFlags.Instance);
            // Set directly, as if the notice had reported one deleted file.
            var cmd = new AutoDelListNoticeCmd(null) { DeletedCount = 1 };
            using (var folders = new HiddenFolderList())
            {
                app.m_p_cFolderListScreen = folders;
                var notice = (NoticeData*)Module1.@new((uint)sizeof(NoticeData));
                *notice = default(NoticeData);
                // With a notice form open, the completed progress must not open the auto-delete
                // list.
                app.openNoticeForm(notice);
                progress.Invoke(app, new object[] { cmd, null, 100.0 });
                Assert.Null(folders.m_p_cAutoDeleteListScreen);

                app.closeNoticeForm();
                // After the notice closes, the same progress opens the list under the folder list.
                progress.Invoke(app, new object[] { cmd, null, 100.0 });
                Assert.NotNull(folders.m_p_cAutoDeleteListScreen);
                // About one second of message pumping lets the opened list settle before it is
                // closed.
                for (int i = 0; i < 20; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                folders.closeAutoDeleteListScreen();
            }
        }
    }
}
