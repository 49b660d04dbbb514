/*
 * Exercises the App's notice and update workers, the power-suspend handling, notice hiding, the
 * notice form's page opener and the settings export, mostly against one NoticeServer that xunit
 * creates once for the class and passes to each test's constructor. Each test instance points
 * XDG_CONFIG_HOME at its own temp folder, and Dispose puts the old value back, clears the static
 * connect settings that NewApp sets and deletes that folder if it exists. NewApp gives back an App
 * whose constructor never ran, so tests call its worker methods directly on the test thread.
 * Private members are reached by reflection, and tests wait on workers by polling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Microsoft.Win32;
using Tests.Http;
using Xunit;

namespace Tests.Notices
{
    // The stand-in server with a notices file: n0 (read this session), n1 (a banner, pages, the
    // "show next time" box) and n2 (an update notice naming setup.exe).
    public sealed class NoticeServer : StubServer
    {
        public readonly string SessionId;
        /// <summary>
        /// Each byte is the index times 7 cut to a byte, so index 37 gives 259, stored as 3.
        /// Because 256 × 7 is a multiple of 256, the pattern repeats every 256 bytes, and the
        /// download test compares all 5000 bytes.
        /// </summary>
        public readonly byte[] Installer = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();

        /// <summary>
        /// The account line is tab-separated; its first two fields are the login ID and password
        /// that the constructor's Login call passes.
        /// </summary>
        public NoticeServer() : base("user1\tpass1\tuser1@example.com\tUser1\t\n")
        {
            // Each notice is one tab-separated line. In n1's message the C# text holds a backslash
            // followed by n, and the first test expects a real line break back in its place.
            File.WriteAllText(Path.Combine(Dir, "notices.txt"),
                "n0\told\n" +
                "n1\tline1\\nline2\tbanner.png\thttps://example.com/plan\thttps://example.com/share\t0\t\t1\t1\t3\n" +
                "n2\tnew version\t\t\t\t1\tsetup.exe\t0\n");
            // setup.exe holds the Installer bytes, so the first test can check its download
            // against the same array.
            File.WriteAllBytes(Path.Combine(Dir, "setup.exe"), Installer);
            // Login runs last, after the data files are in place; the one session is then shared
            // by every test in the class.
            SessionId = Login("user1", "pass1");
        }
    }

    public unsafe class NoticeTests : IClassFixture<NoticeServer>, IDisposable
    {
        readonly NoticeServer m_server;
        /// <summary>
        /// Read when the test instance is created, so Dispose can restore it. A null value makes
        /// SetEnvironmentVariable remove the variable.
        /// </summary>
        readonly string m_sOldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// A fresh name for each test instance. Nothing creates it here: the tests create it when
        /// they need it, which is why Dispose checks that it exists.
        /// </summary>
        readonly string m_sDir = Path.Combine(Path.GetTempPath(), "noticetest_" + Guid.NewGuid().ToString("N"));

        public NoticeTests(NoticeServer server)
        {
            m_server = server;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_sDir);
        }

        public void Dispose()
        {
            // The field is static, so clearing it keeps one test's native settings from reaching
            // the next App.
            VELRINIX.VELRINIXApp.m_p_cConnectSettings = null;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_sOldConfig);
            if (Directory.Exists(m_sDir)) Directory.Delete(m_sDir, true);
        }

        /// <summary>
        /// Copies the text into unmanaged UTF-16 memory. The native code gets a pointer that stays
        /// fixed, unlike a managed string, which can move.
        /// </summary>
        static char* Str(string s) => (char*)Marshal.StringToHGlobalUni(s);

        // The App's workers, on an App whose start (login screen, tray) is not run.
        VELRINIX.VELRINIXApp NewApp()
        {
            // Raw native memory the size of the struct; the next call puts the fixture's session
            // ID into it.
            var c = (ConnectSettings*)Module1.@new((uint)sizeof(ConnectSettings));
            Module1._setjsessionid(c, Str(m_server.SessionId));
            VELRINIX.VELRINIXApp.m_p_cConnectSettings = c;
            // GetUninitializedObject runs no constructor, so every field starts at its default.
            // Each test sets only the fields its worker reads.
            return (VELRINIX.VELRINIXApp)FormatterServices.GetUninitializedObject(typeof(VELRINIX.VELRINIXApp));
        }

        /// <summary>
        /// Only passed as the sender argument. The workers here run synchronously on the test
        /// thread, never through RunWorkerAsync.
        /// </summary>
        static readonly BackgroundWorker Bw = new BackgroundWorker { WorkerSupportsCancellation = true };

        [Fact]
        public void UnreadNoticesAreFetchedAndAnUpdateNoticeDownloadsItsInstaller()
        {
            var app = NewApp();
            // The argument is the session and the IDs already read. n0 is in that set, so of the
            // three notices only n1 and n2 should come back.
            var e = new DoWorkEventArgs(new object[] { m_server.SessionId, new HashSet<string> { "n0" } });
            app.bwNotice_DoWork(Bw, e);
            // The worker hands back a native NoticeList pointer boxed as an IntPtr.
            var list = (NoticeList*)(IntPtr)e.Result;
            Assert.Equal(2, LibWrapper.getNoticeCount(list));
            NoticeData* n1 = LibWrapper.getNotice(list, 0), n2 = LibWrapper.getNotice(list, 1);
            Assert.Equal("n1", new string(LibWrapper.getNoticeId(n1)));
            Assert.Equal("line1\nline2", new string(NoticeData.getMessage(n1)));
            Assert.Equal("https://example.com/share", new string(NoticeData.getGIT_share(n1)));
            // These expected values all come from n1's line in the fixture's notices file.
            Assert.True(NoticeData.IsChecked(n1));
            Assert.Equal('1', LibWrapper.getNoticeType(n1));
            Assert.Equal(3, LibWrapper.getNoticeRemain(n1));
            Assert.False(NoticeData.IsUpdate(n1));
            Assert.True(NoticeData.IsUpdate(n2));
            Assert.False(NoticeData.IsChecked(n2));

            // The update: the installer the notice names, byte for byte.
            string path = Path.Combine(m_sDir, "setup.exe");
            // Created here because the constructor only builds the folder's name.
            Directory.CreateDirectory(m_sDir);
            // A path relative to the server address; the server serves n2's setup.exe there.
            app.m_pa_chInstallerDownloadUrl = Str("notice/n2/installer");
            app.m_pa_chInstallerPath = Str(path);
            app.bwUpdate_DoWork(Bw, new DoWorkEventArgs(null));
            Assert.Equal(m_server.Installer, File.ReadAllBytes(path));
            // The list's contents are freed first and then the list block itself; both calls need
            // the list still valid.
            LibWrapper.destructNoticeList(list);
            LibWrapper.delete(list);
        }

        [Fact]
        public void ASuspendStopsARunningUploadAndAResumeAfterTwoSuspendsRestartsTheTimers()
        {
            var app = NewApp();
            // An enabled timer, so the test can see a suspend turn it off and a resume turn it
            // back on.
            app.tmrNotice = new System.Windows.Forms.Timer { Enabled = true };
            // The parent is the root folder whose FileType is "1"; the new "suspend" folder
            // receives the upload.
            string my = ((CFileFolderListRoot)new CInterfaceGetFileFolderList { SessionId = m_server.SessionId }.SyncRequest().XmlData).Folders.Folder.Single(f => f.FileType == "1").FileId;
            string target = ((CCreateFolder)new CInterfaceCreateFolder { SessionId = m_server.SessionId, FileId = my, FolderName = "suspend" }.SyncRequest().XmlData).FileId;
            Directory.CreateDirectory(m_sDir);
            // Twenty small files, each holding its own path as text.
            string[] files = Enumerable.Range(0, 20).Select(i => Path.Combine(m_sDir, "f" + i + ".txt")).ToArray();
            foreach (string f in files) File.WriteAllText(f, f);
            // A native FileData whose fileId is the target folder, passed to asyncUpload as the
            // destination.
            var p = (FileData*)Module1.@new((uint)sizeof(FileData));
            Module1.set(ref p->fileId, target);
            var sleep = new DalbeNo.CBratadexPcSleep();
            sleep.SetApplicationContext(app);
            // Calls the power handler directly with the chosen mode, as if the system had raised
            // the event.
            Action<PowerModes> power = m => sleep.SystemEvents_PowerModeChanged(null, new PowerModeChangedEventArgs(m));
            using (var form = new VELRINIX.VELRINIXFolderListForm())
            {
                form.setConnectSettings(VELRINIX.VELRINIXApp.m_p_cConnectSettings);
                app.m_p_cFolderListScreen = form;
                sleep.NotifyToBeSuspended();
                form.asyncUpload(files, p, null, 3);
                // the files wait for this thread to start their uploads; the PC suspends twice first
                power(PowerModes.Suspend);
                power(PowerModes.Suspend);
                // Waits up to 600 × 50 ms, 30 seconds, for the upload worker to stop. It pumps
                // messages so the work the upload has queued on this thread can run.
                for (int i = 0; i < 600 && form.bwUpload.IsBusy; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                var list = (CFileFolderListRoot)new CInterfaceGetFileFolderList { SessionId = m_server.SessionId, ParentFileId = target }.SyncRequest().XmlData;
                // Files is null when the folder holds nothing, so an empty list stands in for it.
                Assert.Empty(list.Files?.File ?? new List<CFileFolderListFile>());
                Assert.False(app.tmrNotice.Enabled);
                power(PowerModes.Resume);
                Assert.True(app.tmrNotice.Enabled);
                app.tmrNotice.Dispose();
            }
        }

        [Fact]
        public void AMissingInstallerFailsWithTheServersCode()
        {
            var app = NewApp();
            app.m_pa_chInstallerDownloadUrl = Str("notice/n1/installer");
            app.m_pa_chInstallerPath = Str(Path.Combine(m_sDir, "x"));
            // The server has no installer for n1. The worker throws a plain Exception whose
            // message is the server's code.
            var ex = Assert.Throws<Exception>(() => app.bwUpdate_DoWork(Bw, new DoWorkEventArgs(null)));
            Assert.Equal("1106", ex.Message);
        }

        [Fact]
        public void ANoticeSetNotToShowAgainStaysSuppressedAfterARestart()
        {
            // Only the notice ID is set on this raw allocation; it is the one field the hiding
            // calls use.
            var d = (NoticeData*)Module1.@new((uint)sizeof(NoticeData));
            char* id = Str("n1");
            d->m_sNoticeId = id;
            NoticeData.setIsDisplayMessageNext(d, false);
            // A new run reads HiddenNotices.txt again.
            Assert.True(LibWrapper.isNoticeHidden(null, id));
            NoticeData.setIsDisplayMessageNext(d, true);
            Assert.False(LibWrapper.isNoticeHidden(null, id));
        }

        [Fact]
        public void OnlyHttpAndHttpsPagesReachTheBrowser()
        {
            // The method is private and static, so it is looked up by name. If it is renamed,
            // GetMethod returns null and Invoke throws.
            MethodInfo open = typeof(VELRINIX.VELRINIXNoticeForm).GetMethod("openWebPage", BindingFlags.NonPublic | BindingFlags.Static);
            // Other schemes and relative addresses return before Process.Start (which, under Mono
            // with no browser, throws for anything it is given).
            foreach (string url in new[] { "file:///nonexistent/x", "javascript:alert(1)", "ftp://example.com/x", "notice/n1", "" })
            {
                // Passing means no call throws. If a URL reached Process.Start, the exception
                // would come out of Invoke wrapped in a TargetInvocationException.
                open.Invoke(null, new object[] { url });
            }
        }

        [Fact]
        public void TheExportZipsTheSettingsFilesAndABusyExportRefusesASecond()
        {
            // The test requires 0 from initDataFolder before it uses DataFolder.
            Assert.Equal(0, LibWrapper.initDataFolder());
            string data = Module1.DataFolder();
            File.WriteAllText(Path.Combine(data, "NoticeSettings.txt"), "m_bDispExpiredNotice=True\n");
            Directory.CreateDirectory(Path.Combine(data, "acc1"));
            File.WriteAllText(Path.Combine(data, "acc1", "BackupHistory.txt"), "h\n");
            // A pipe holds the worker inside the export until the test writes to it.
            string fifo = Path.Combine(data, "hold.log");
            // mkfifo makes a named pipe. Opening it to read blocks until a writer opens it, so the
            // export stops on hold.log.
            Process.Start(new ProcessStartInfo("mkfifo", "\"" + fifo + "\"") { UseShellExecute = false }).WaitForExit();
            string outDir = Path.Combine(m_sDir, "out");
            Directory.CreateDirectory(outDir);

            var zip = new DalbeNo.CBratadexZipThread();
            const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;
            // The worker is private and is read by reflection so the test can change its handlers
            // and start it.
            var bw = (BackgroundWorker)typeof(DalbeNo.CBratadexZipThread).GetField("m_bw", Own).GetValue(zip);
            // The result box is a modal dialog: the test reads the zip instead.
            bw.RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), zip,
                typeof(DalbeNo.CBratadexZipThread).GetMethod("OnRunWorkerCompleted", Own));
            // Starts the export directly with the output folder as its argument; Run is not used
            // here.
            bw.RunWorkerAsync(new object[] { outDir });
            // The callers show 3002 on IsBusy; Run itself starts nothing while busy.
            Assert.True(zip.IsBusy());
            Assert.False(zip.Run(null));
            // Writing releases the blocked reader. The 10-second wait fails the test if no reader
            // ever opens the pipe.
            Assert.True(Task.Run(() => File.WriteAllText(fifo, "log")).Wait(10000));
            // Waits up to 200 × 50 ms for the export to finish.
            for (int i = 0; i < 200 && zip.IsBusy(); i++) System.Threading.Thread.Sleep(50);

            // Assert.Single also checks that the export wrote exactly one zip.
            string file = Assert.Single(Directory.GetFiles(outDir, "*.zip"));
            using (ZipArchive z = new ZipArchive(File.OpenRead(file)))
            {
                var names = z.Entries.Select(x => x.FullName).ToList();
                Assert.Contains("NoticeSettings.txt", names);
                // Entries in subfolders are named with a forward slash between folder and file.
                Assert.Contains("acc1/BackupHistory.txt", names);
                using (var r = new StreamReader(z.GetEntry("hold.log").Open())) Assert.Equal("log", r.ReadToEnd());
            }
        }
    }
}
