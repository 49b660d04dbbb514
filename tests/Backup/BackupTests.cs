/*
 * Drives backups and restores end to end through the program's state, settings and management
 * windows, then checks the result on the server and in each run's saved detail. The constructor
 * builds the PC tree (a.txt and a 3 MB sub/b.bin) and creates a fresh destination folder under the
 * server's backup root. It also allocates the native login, connection, settings, history and
 * logout state that every window in a test shares. History() finds or adds the entry a run reports
 * into, and Run() executes one run and pumps the message loop until it ends. Detail() and
 * ServerTree() then read what the run left; Detail() can only load after a run of the fixture's
 * source has saved its detail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Tests.Http;
using VELRINIX;
using Xunit;

namespace Tests.Backup
{
    // The auto-backup run and the restore through the program's own windows (not shown) against
    // stubs/Server: a PC folder with files and a subfolder is backed up into a destination folder of
    // the backup area; the run's detail (BackupDetail_<id>.txt) tells each file's state.
    public unsafe class BackupTests : IClassFixture<ServerFixture>, IDisposable
    {
        private readonly ServerFixture m_server;
        private readonly string m_sPcDir;
        /// <summary>
        /// Unique per test instance, so the account's local data folder belongs to this test alone;
        /// Detail() loads from that folder and Dispose() deletes it.
        /// </summary>
        private readonly string m_sAccountId = "backup-test-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Backup ID of the fixture's single source; History() and Detail() use it when no other ID
        /// is given.
        /// </summary>
        private readonly string m_sBackupId = "20260101000000000";
        /// <summary>
        /// The native structs below are allocated in the constructor and handed by pointer to every
        /// window a test opens, so all of them see the same settings and history entries.
        /// </summary>
        private readonly LoginData* m_pLogin;
        private readonly ConnectSettings* m_pConnect;
        private readonly BackupSettings* m_pSettings;
        private readonly HistoryList* m_pHistoryList;
        private readonly byte* m_pForceLogout;
        private readonly string m_sToFolderId;
        /// <summary>
        /// Unique so different test instances get different destinations; the destination-change
        /// test waits for this exact name to be proposed.
        /// </summary>
        private readonly string m_sToFolderName = "PC-" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// Copies the string into unmanaged memory as nul-terminated UTF-16 and returns it as the
        /// char* the native structs hold.
        /// </summary>
        private static char* S(string s) => (char*)Marshal.StringToHGlobalUni(s);

        public BackupTests(ServerFixture server)
        {
            m_server = server;
            m_sPcDir = Path.Combine(Path.GetTempPath(), "backup-pc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(m_sPcDir, "sub"));
            File.WriteAllText(Path.Combine(m_sPcDir, "a.txt"), "first file");
            // 3 MB where byte i is (i * 7) truncated to a byte; for example, i = 37 gives 259,
            // which is stored as 3. The restore check therefore compares varied content rather
            // than one repeated value.
            File.WriteAllBytes(Path.Combine(m_sPcDir, "sub", "b.bin"), Enumerable.Range(0, 3 * 1024 * 1024).Select(i => (byte)(i * 7)).ToArray());
            // The upload-folder call for FolderType.Backup answers with the backup area's root ID;
            // the destination is created beneath it, so each test starts from an empty folder.
            string root = ((CUploadFolder)new CInterfaceUploadFolder { SessionId = server.SessionId, TargetFolder = FolderType.Backup }.SyncRequest().XmlData).FileId;
            m_sToFolderId = ((CCreateFolder)new CInterfaceCreateFolder { FileId = root, SessionId = server.SessionId, FolderName = m_sToFolderName }.SyncRequest().XmlData).FileId;

            m_pLogin = (LoginData*)Module1.@new((uint)sizeof(LoginData));
            m_pLogin->m_sAccountId = S(m_sAccountId);
            m_pConnect = (ConnectSettings*)Module1.@new((uint)sizeof(ConnectSettings));
            m_pConnect->m_sJSessionId = S(server.SessionId);
            // One source entry, registered in the settings through addFolder: the PC folder, its
            // destination and the fixed backup ID.
            BackupFolderData f = default(BackupFolderData);
            f.m_sClientAutobackupId = S(m_sBackupId);
            f.m_sFromPath = S(m_sPcDir);
            f.m_sToFolderId = S(m_sToFolderId);
            m_pSettings = (BackupSettings*)Module1.@new((uint)sizeof(BackupSettings));
            BackupSettings.addFolder(m_pSettings, &f);
            m_pHistoryList = (HistoryList*)Module1.@new((uint)sizeof(HistoryList));
            m_pForceLogout = (byte*)Module1.@new(8);
        }

        public void Dispose()
        {
            // Removes the PC tree and also the account's data folder, where runs save their
            // detail; both calls delete recursively.
            Directory.Delete(m_sPcDir, true);
            string dir = Module1.DataFolder(m_sAccountId);
            Directory.Delete(dir, true);
        }

        private HistoryData* History(string sId = null)
        {
            sId = sId ?? m_sBackupId;
            // Returns the existing entry with that backup set ID, so Run() and the asserts that
            // follow it reach the same record.
            for (int i = 0; i < Module1.HistoryList_getCount(m_pHistoryList); i++)
                if (new string(Module1.HistoryData_getBackupSetId(Module1.HistoryList_getHistoryData(m_pHistoryList, i))) == sId) return Module1.HistoryList_getHistoryData(m_pHistoryList, i);
            // Otherwise a new entry with kind '1' and status '4' is added, and the pointer that
            // add returns is handed out.
            HistoryData h = default(HistoryData);
            h.m_sClientAutobackupId = S(sId);
            h.m_chKind = '1';
            h.m_chStatus = '4';
            return HistoryList.add(m_pHistoryList, &h);
        }

        // One run "now" ('2'): the state window runs it hidden; returns it after BackupCompleted.
        private VELRINIXBackupState2Form Run(Action<VELRINIXBackupState2Form> whileRunning = null, string sId = null)
        {
            // Signalled from BackupCompleted and polled by Wait().
            var done = new ManualResetEvent(false);
            var form = new VELRINIXBackupState2Form(History(sId), '2');
            // Each setter hands the form the same shared native state, so what the run writes into
            // its history entry is what History() reads afterwards.
            form.setLoginData(m_pLogin);
            form.setConnectSettings(m_pConnect);
            form.setBackupSettings(m_pSettings);
            form.setBackupHistoryList(m_pHistoryList);
            form.setForceLogout(m_pForceLogout);
            form.setNotifyIcon(new NotifyIcon());
            form.BackupCompleted += delegate { done.Set(); };
            // whileRunning is invoked right after exec and before any waiting, so an action such
            // as cancel('3') is made while the run is under way.
            form.exec();
            whileRunning?.Invoke(form);
            // Fails the test if BackupCompleted has not fired within a minute; otherwise the form
            // is returned so callers can read flags such as getErrorSkipFlg.
            Assert.True(Wait(done), "the run did not end");
            return form;
        }

        // The windows report on this thread's message loop: pump it until the run ends or the condition holds (at most a minute).
        private static bool Wait(ManualResetEvent done) => Wait(() => done.WaitOne(20));

        private static bool Wait(Func<bool> until)
        {
            // The deadline is checked only after a pump, and the loop tests until() first, so a
            // condition that is already true returns at once without any DoEvents.
            DateTime end = DateTime.Now.AddMinutes(1);
            while (!until())
            {
                // Runs queued messages on the calling thread, including form timer ticks; with
                // done.WaitOne(20) as the condition, each round also blocks for up to 20 ms.
                Application.DoEvents();
                if (DateTime.Now > end) return false;
            }
            return true;
        }

        // The run ends while its history is open; 3 s of the history's ticks later it is still done ('1').
        private static void StaysDoneWhileOpen(ManualResetEvent done, Func<char> status)
        {
            Assert.True(Wait(done));
            // Waits on a pure time condition to idle for 3 s while still pumping, so the open
            // history window's ticks get the chance to change the finished status. The result is
            // ignored because the condition turns true once the 3 s are up.
            DateTime end = DateTime.Now.AddSeconds(3);
            Wait(() => DateTime.Now > end);
            Assert.Equal('1', status());
        }

        /// <summary>
        /// Finds the button by control Name anywhere among the descendants and clicks the first
        /// match; with no match, the index throws.
        /// </summary>
        private static void Click(Control form, string sName) => ((Button)form.Controls.Find(sName, true)[0]).PerformClick();

        /// <summary>
        /// A backup manager wired to the same native state as Run(), so the runs and windows it
        /// starts report into the same history entries.
        /// </summary>
        private VELRINIXBackupManagement Management()
        {
            var m = new VELRINIXBackupManagement();
            m.setLoginData(m_pLogin);
            m.setConnectSettings(m_pConnect);
            m.setBackupSettings(m_pSettings);
            m.setBackupHistoryList(m_pHistoryList);
            m.setForceLogout(m_pForceLogout);
            m.setNotifyIcon(new NotifyIcon());
            return m;
        }

        /// <summary>
        /// Like Management(), but for restores: the caller passes its own restore history list, and
        /// no backup settings are set.
        /// </summary>
        private VELRINIXRestoreManagement RestoreManagement(HistoryList* restoreList)
        {
            var m = new VELRINIXRestoreManagement();
            m.setLoginData(m_pLogin);
            m.setConnectSettings(m_pConnect);
            m.setRestoreHistoryList(restoreList);
            m.setForceLogout(m_pForceLogout);
            m.setNotifyIcon(new NotifyIcon());
            return m;
        }

        // The sources srcA (a1.txt) and srcB (b1.txt) (or those named) in place of the fixture's: the first
        // added as after the destination is created, the second as from the settings window. Their backup IDs.
        private string[] AddSources(params string[] asNames)
        {
            // Empties the settings so only the sources added here exist; each new source's folder
            // index is then the count of IDs collected so far.
            Module1._Clear0BackupSettings(m_pSettings);
            var ids = new List<string>();
            foreach (string sName in 0 < asNames.Length ? asNames : new[] { "srcA", "srcB" })
            {
                string dir = Path.Combine(m_sPcDir, sName);
                Directory.CreateDirectory(dir);
                // The file name is the last part of the name with "src" removed, lower-cased, plus
                // "1.txt". For example, "srcA" gives a1.txt, and "b/srcA" gives a1.txt inside
                // b/srcA.
                File.WriteAllText(Path.Combine(dir, Path.GetFileName(sName).Replace("src", "").ToLower() + "1.txt"), sName);
                var form = new VELRINIXFromFolderInputForm();
                form.setBackupSettings(m_pSettings);
                form.setConnectSettings(m_pConnect);
                // Only the first source is given the destination ID; later ones are added without
                // it.
                if (0 == ids.Count) form.setToFolderId(m_sToFolderId);
                Assert.Equal(0, form.addFromFolder(dir));
                // Reads back the backup ID assigned to the source just added, found at index
                // ids.Count before this Add.
                ids.Add(new string(Module1.BackupFolderData_getClientAutobackupId(Module1.BackupSettings_getFolderData(m_pSettings, ids.Count))));
            }
            return ids.ToArray();
        }

        // relative path -> (status at completion, error status), from the run's saved detail
        private Dictionary<string, string> Detail()
        {
            // A 64-byte native block is constructed as a BackupFileList and loaded from the saved
            // detail of the fixture's backup ID; that detail must exist, so load has to return 0.
            var list = ((BackupFileList*)Module1.@new(64))->Construct();
            Assert.Equal(0, Module1.BackupFileList__load(list, m_sAccountId, m_sBackupId));
            var d = new Dictionary<string, string>();
            for (int i = 0; i < Module1.BackupFileList__getCount(list); i++)
            {
                BackupFileData* p = Module1.BackupFileList__getAt(list, i);
                // Keyed by '/'-separated relative path; the value joins the status character and
                // the error status, so status '3' with error status 0 reads "30". A repeated path
                // keeps its last value.
                d[new string(p->GetUploadRelativePath())] = "" + (char)p->GetStatusAtComplete() + p->GetErrorStatus();
            }
            return d;
        }

        private List<Tuple<string, string, bool>> ServerTree(string sFolderId = null)
        {
            // Lists everything under the given folder, the destination by default; Item1 is each
            // entry's relative path, and Item2 is the ID that the restore tests use as that file's
            // backup ID.
            var c = new CInterfaceGetSecurityRelativePathList { FileId = sFolderId ?? m_sToFolderId, SessionId = m_server.SessionId };
            return c.GetEntries(c.SyncRequest());
        }

        [Fact]
        public void BackupUploadsTheTreeSkipsUnchangedFilesAndRestoresAFile()
        {
            // First run: everything is new, so the whole tree is uploaded.
            Run();
            // Paths are sorted so the check does not depend on the server's order.
            Assert.Equal(new[] { "a.txt", "sub", "sub/b.bin" }, ServerTree().Select(x => x.Item1).OrderBy(x => x).ToArray());
            Assert.Equal("10", Detail()["sub/b.bin"]);
            Assert.Equal('1', Module1.HistoryData__getStatus(History()));

            // second run: the changed file goes again, the unchanged one is skipped ('3')
            File.WriteAllText(Path.Combine(m_sPcDir, "a.txt"), "changed");
            // Moves the write time 5 minutes ahead so that a.txt's write time differs from the one
            // the first run saw.
            File.SetLastWriteTimeUtc(Path.Combine(m_sPcDir, "a.txt"), DateTime.UtcNow.AddMinutes(5));
            Run();
            var detail = Detail();
            Assert.Equal("10", detail["a.txt"]);
            Assert.Equal("30", detail["sub/b.bin"]);
            Assert.Equal("40", detail["sub"]);

            // restore the backed-up big file into another PC folder, byte for byte
            string sTo = Path.Combine(m_sPcDir, "restored");
            Directory.CreateDirectory(sTo);
            // A restore entry whose autobackup ID is the server file ID of sub/b.bin; the empty
            // message asks for the newest point, and m_sFromPath names the PC folder to restore
            // into.
            HistoryData h = default(HistoryData);
            h.m_sClientRestoreId = S("r1");
            h.m_sClientAutobackupId = S(ServerTree().First(x => x.Item1 == "sub/b.bin").Item2);
            h.m_sMessage = S("");
            h.m_sFromPath = S(sTo);
            // A restore list of its own, separate from the backup history.
            var restoreList = (HistoryList*)Module1.@new((uint)sizeof(HistoryList));
            var done = new ManualResetEvent(false);
            var restore = new VELRINIXRestoreState2Form(HistoryList.add(restoreList, &h), '2');
            restore.setLoginData(m_pLogin);
            restore.setConnectSettings(m_pConnect);
            restore.setRestoreHistoryList(restoreList);
            restore.setForceLogout(m_pForceLogout);
            restore.setNotifyIcon(new NotifyIcon());
            restore.RestoreCompleted += delegate { done.Set(); };
            restore.exec();
            Assert.True(Wait(done));
            // The 3 MB file must come back byte for byte directly under the target folder, without
            // the sub folder around it.
            Assert.Equal(File.ReadAllBytes(Path.Combine(m_sPcDir, "sub", "b.bin")), File.ReadAllBytes(Path.Combine(sTo, "b.bin")));
            Assert.False(restore.getErrorSkipFlg());
        }

        [Fact]
        public void AFolderGoneOnTheServerIsCreatedAgainBeforeItsFiles()
        {
            Run();
            // the previous run's detail now names a folder ID the server does not know (1106)
            var list = ((BackupFileList*)Module1.@new(64))->Construct();
            Module1.BackupFileList__load(list, m_sAccountId, m_sBackupId);
            for (int i = 0; i < Module1.BackupFileList__getCount(list); i++)
            {
                BackupFileData* p = Module1.BackupFileList__getAt(list, i);
                if (new string(p->GetUploadRelativePath()) == "sub") p->m_sFolderFileId = S("999999");
            }
            // fixed pins the managed strings so their characters can be passed as char*.
            fixed (char* a = m_sAccountId) fixed (char* id = m_sBackupId) list->EndUpdate(a, id);
            // Changing b.bin forces an upload into sub, which makes the run meet the unknown
            // folder ID.
            File.WriteAllText(Path.Combine(m_sPcDir, "sub", "b.bin"), "changed");
            File.SetLastWriteTimeUtc(Path.Combine(m_sPcDir, "sub", "b.bin"), DateTime.UtcNow.AddMinutes(5));

            VELRINIXBackupState2Form form = Run();
            Assert.False(form.getErrorSkipFlg());
            // Status '1' for the folder shows it was made again, and the file then uploads into it
            // with no error.
            Assert.Equal("10", Detail()["sub"]);
            Assert.Equal("10", Detail()["sub/b.bin"]);
        }

        [Fact]
        public void AFileThatFailsIsSkippedAndTheRunGoesOn()
        {
            // the destination is gone: every upload answers 1106 and is recorded as failed
            BackupFolderData* f = Module1.BackupSettings_getFolderData(m_pSettings, 0);
            f->m_sToFolderId = S("999998");
            VELRINIXBackupState2Form form = Run();
            // The run still completes, but it raises the error-skip flag, its history result is
            // '9', and every file's status at completion is '2'.
            Assert.True(form.getErrorSkipFlg());
            Assert.Equal('9', Module1.HistoryData__getResult(History()));
            Assert.All(Detail().Values, v => Assert.Equal('2', v[0]));
        }

        [Fact]
        public void ACancelledRunIsRecordedAsInterrupted()
        {
            // cancel('3') is called right after exec; the entry then has status '2' and cancel
            // flag '1'.
            VELRINIXBackupState2Form form = Run(f => f.cancel('3'));
            Assert.Equal('2', Module1.HistoryData__getStatus(History()));
            Assert.Equal('1', History()->m_chCancelFlg);
        }

        [Fact]
        public void AFinishedRunShownAndLeftRunsAgainAfterALogout()
        {
            VELRINIXBackupManagement management = Management();
            var done = new ManualResetEvent(false);
            management.execBackup(History(), '2', delegate { done.Set(); });
            // Opens the state window for the same entry that the run started above reports into.
            VELRINIXBackupState2Form form = management.dispBackup(History(), 0, new System.Drawing.Point(0, 0), null, null);
            Assert.True(Wait(done));
            // Leaving the finished window and then cancelling everything, as on a logout, must
            // leave nothing running.
            Click(form, "btnBack");
            management.cancelBackupAll();
            Assert.False(management.checkBackupExec());
            // Reset so the wait below only sees the second run's end.
            done.Reset();
            // The same source must be able to start and finish again through the same manager.
            management.execBackup(History(), '2', delegate { done.Set(); });
            Assert.True(Wait(done), "the source did not run again");
        }

        [Fact]
        public void ABackupsStateWindowAskedForAgainIsTheOneShown()
        {
            VELRINIXBackupManagement management = Management();
            // The first request opens and shows the entry's state window; a second request for the
            // same entry must return that very window.
            VELRINIXBackupState2Form form = management.dispBackup(History(), 0, new System.Drawing.Point(0, 0), null, null);
            Assert.True(form.Visible);
            Assert.Same(form, management.dispBackup(History(), 0, new System.Drawing.Point(0, 0), null, null));
            form.Dispose();
        }

        [Fact]
        public void ARestoresStateWindowAskedForAgainIsTheOneShown()
        {
            // Only a restore ID and status '4' are set on the entry.
            HistoryData h = default(HistoryData);
            h.m_sClientRestoreId = S("r1");
            h.m_chStatus = '4';
            var restoreList = (HistoryList*)Module1.@new((uint)sizeof(HistoryList));
            HistoryData* p = HistoryList.add(restoreList, &h);
            var management = RestoreManagement(restoreList);
            VELRINIXRestoreState2Form form = management.dispRestore(p, new System.Drawing.Point(0, 0), null, null);
            Assert.True(form.Visible);
            Assert.Same(form, management.dispRestore(p, new System.Drawing.Point(0, 0), null, null));
            form.Dispose();
        }

        [Fact]
        public void EveryRestoreOfASessionOpensItsWindow()
        {
            using (var list = new VELRINIXFolderListForm())
            {
                // A FileData constructed in fresh native memory with only fileId set, used as the
                // item to restore.
                FileData* p = Module1.construct_FileData(Module1.@new((uint)sizeof(FileData)));
                p->fileId = S("1");
                list.openRestoreSettings2Screen(p, null);
                VELRINIXRestoreSettings2Form first = list.m_p_cRestoreSettings2Screen;
                // Closes the window through the button whose text is Cancel; Single throws unless
                // exactly one such button sits directly on the form.
                first.Controls.OfType<Button>().Single(b => "Cancel" == b.Text).PerformClick();
                list.openRestoreSettings2Screen(p, null);
                // A second request after the cancel must open a new window rather than reuse the
                // closed one.
                Assert.NotSame(first, list.m_p_cRestoreSettings2Screen);
                Assert.True(list.m_p_cRestoreSettings2Screen.Visible);
                list.m_p_cRestoreSettings2Screen.Dispose();
            }
        }

        [Fact]
        public void ChangingTheDestinationMovesEverySourceIntoIt()
        {
            // Two sources, both backed up once into the present destination before it is changed.
            string[] ids = AddSources();
            foreach (string id in ids) Run(null, id);
            var settings = new VELRINIXBackupSettingsForm();
            settings.setLoginData(m_pLogin);
            settings.setConnectSettings(m_pConnect);
            settings.setBackupSettings(m_pSettings);
            settings.setBackupHistoryList(m_pHistoryList);
            settings.setForceLogout(m_pForceLogout);
            settings.setBackupManagement(Management());
            settings.showSelf();
            Click(settings, "btnChangeToFolder");
            // Single throws unless exactly one destination input form was opened by the click.
            VELRINIXToFolderInputForm input = Application.OpenForms.OfType<VELRINIXToFolderInputForm>().Single();
            TextBox name = (TextBox)input.Controls.Find("txtFolderName", true)[0];
            // The proposed name may only appear after messages are pumped, so the test waits for
            // it.
            Assert.True(Wait(() => m_sToFolderName == name.Text), "the present destination is not proposed");
            name.Text = "NEW-" + Guid.NewGuid().ToString("N");
            // Next submits the new name; once the form has closed, the change-mode flag must be
            // off.
            Click(input, "btnNext");
            Assert.True(Wait(() => input.IsDisposed));
            Assert.False(m_pSettings->m_bChangeToFolderMode);
            // Runs each source again; both must now land in the new destination.
            foreach (string id in ids) Run(null, id);
            FileData* p_cTo = null;
            // Loads the first source's destination FileData; its name and contents show where the
            // sources now are.
            Assert.Equal(0, VELRINIXBackupSettingsForm.loadToFolderFileData(Module1.BackupSettings_getFolderData(m_pSettings, 0), m_pConnect, ref p_cTo));
            Assert.Equal(name.Text, new string(p_cTo->m_sName));
            Assert.Equal(new[] { "srcA", "srcA/a1.txt", "srcB", "srcB/b1.txt" }, ServerTree(new string(p_cTo->fileId)).Select(x => x.Item1).OrderBy(x => x).ToArray());
            settings.Dispose();
        }

        [Fact]
        public void EachSourceBacksUpIntoAFolderOfItsOwn()
        {
            // Each source runs under its own backup ID; the destination then holds one folder per
            // source, named after it.
            foreach (string id in AddSources()) Run(null, id);
            Assert.Equal(new[] { "srcA", "srcA/a1.txt", "srcB", "srcB/b1.txt" }, ServerTree().Select(x => x.Item1).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void TwoSourcesOfTheSameNameBackUpIntoFoldersOfTheirOwn()
        {
            foreach (string id in AddSources("srcA", "b/srcA")) Run(null, id);
            // Ordinal order puts ' ' (0x20) before '/' (0x2F), giving "srcA" < "srcA (2)" < "srcA
            // (2)/a1.txt" < "srcA/a1.txt".
            Assert.Equal(new[] { "srcA", "srcA (2)", "srcA (2)/a1.txt", "srcA/a1.txt" }, ServerTree().Select(x => x.Item1).OrderBy(x => x, StringComparer.Ordinal).ToArray());
        }

        [Fact]
        public void ARunThatEndsWhileTheHistoryIsOpenStaysDone()
        {
            // a run long enough (64 MB more) for the history to show it running
            using (FileStream big = File.Create(Path.Combine(m_sPcDir, "big.bin"))) big.SetLength(64 << 20);
            VELRINIXBackupManagement management = Management();
            var done = new ManualResetEvent(false);
            // Started through the manager so the history window given that manager can follow the
            // run.
            management.execBackup(History(), '2', delegate { done.Set(); });
            // The history is opened only once the entry's status reads '0', so it opens on a
            // running backup.
            Assert.True(Wait(() => '0' == Module1.HistoryData__getStatus(History())));
            var history = new VELRINIXBackupStateForm();
            history.setLoginData(m_pLogin);
            history.setConnectSettings(m_pConnect);
            history.setBackupSettings(m_pSettings);
            history.setBackupHistoryList(m_pHistoryList);
            // An empty restore list, since the history window takes one too.
            history.setRestoreHistoryList((HistoryList*)Module1.@new((uint)sizeof(HistoryList)));
            history.setForceLogout(m_pForceLogout);
            history.setBackupManagement(management);
            history.showSelf();
            StaysDoneWhileOpen(done, () => Module1.HistoryData__getStatus(History()));
            history.Dispose();
        }

        // big.bin restored at the point sMessage ("" the newest) into a new PC folder, the restore history
        // shown once the restore runs; whileOpen gets the run's end and its entry's status.
        private void RestoreWhileTheHistoryIsOpen(string sMessage, Action<ManualResetEvent, Func<char>> whileOpen)
        {
            string sTo = Path.Combine(m_sPcDir, "restored");
            Directory.CreateDirectory(sTo);
            var restoreList = (HistoryList*)Module1.@new((uint)sizeof(HistoryList));
            HistoryData h = default(HistoryData);
            h.m_sClientRestoreId = S("r1");
            // The server ID of big.bin in the destination tree serves as the backup ID to restore.
            h.m_sClientAutobackupId = S(ServerTree().First(x => x.Item1 == "big.bin").Item2);
            h.m_sMessage = S(sMessage);
            h.m_sFromPath = S(sTo);
            // Status '4', the same status History() gives new backup entries.
            h.m_chStatus = '4';
            HistoryData* p = HistoryList.add(restoreList, &h);
            var management = RestoreManagement(restoreList);
            var done = new ManualResetEvent(false);
            management.execRestore(p, '2', delegate { done.Set(); });
            // The history is opened only after the entry reads '0', so it shows the restore
            // running.
            Assert.True(Wait(() => '0' == Module1.HistoryData__getStatus(p)));
            var history = new VELRINIXRestoreStateForm();
            history.setLoginData(m_pLogin);
            history.setConnectSettings(m_pConnect);
            history.setRestoreHistoryList(restoreList);
            history.setForceLogout(m_pForceLogout);
            history.setRestoreManagement(management);
            history.showSelf();
            // The caller decides what happens while the history is open and which status to
            // expect.
            whileOpen(done, () => Module1.HistoryData__getStatus(p));
            history.Dispose();
        }

        [Fact]
        public void ARestoreOfTheNewestPointThatEndsWhileTheHistoryIsOpenStaysDone()
        {
            // a file big enough (64 MB) for the history to show its restore running
            using (FileStream big = File.Create(Path.Combine(m_sPcDir, "big.bin"))) big.SetLength(64 << 20);
            // One backup, then a restore of its newest point (empty message).
            Run();
            RestoreWhileTheHistoryIsOpen("", StaysDoneWhileOpen);
        }

        [Fact]
        public void AnOlderPointsRestoreThatFailsWhileTheHistoryIsOpenStaysInterrupted()
        {
            // the older point big enough (64 MB) for the history to show its restore running
            string sBig = Path.Combine(m_sPcDir, "big.bin");
            using (FileStream big = File.Create(sBig)) big.SetLength(64 << 20);
            // Two runs, with big.bin changed between them, leave an older 64 MB point and a newer
            // small one.
            Run();
            File.WriteAllText(sBig, "changed");
            File.SetLastWriteTimeUtc(sBig, DateTime.UtcNow.AddMinutes(5));
            Run();
            var c = new CInterfaceSecuritybackupFile { FileId = ServerTree().First(x => x.Item1 == "big.bin").Item2, SessionId = m_server.SessionId };
            // The reply's single target_date element gives the point used as sOlder; a leading
            // U+FEFF is trimmed before parsing.
            string sOlder = System.Xml.Linq.XDocument.Parse(c.SyncRequest().XmlString.TrimStart((char)0xFEFF)).Descendants("target_date").Single().Value;
            // A 50 ms WinForms timer that ticks while Wait() pumps, closing any visible
            // MessageBoxForm so a shown message does not block the test.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // the message box that shows the code is answered
                timer.Tick += delegate { Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)?.Close(); };
                timer.Start();
                RestoreWhileTheHistoryIsOpen(sOlder, (done, status) =>
                {
                    // the server is gone during the download
                    CInterface.DomainIpv4 = "http://127.0.0.1:1";
                    // The finally puts the fixture's address back even when the wait fails, so
                    // later tests still reach the server.
                    try { Assert.True(Wait(done)); }
                    finally { CInterface.DomainIpv4 = m_server.Address; }
                    DateTime end = DateTime.Now.AddSeconds(3);
                    Wait(() => DateTime.Now > end);
                    // After 3 s more of history ticks, the entry must still read '2', the status a
                    // cancelled backup is recorded with.
                    Assert.Equal('2', status());
                });
            }
        }
    }
}
