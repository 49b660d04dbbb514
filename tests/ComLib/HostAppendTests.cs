/*
 * Checks HostAppendClass through IHostAppend: Append(true) adds the East line and Append(false)
 * the West line to the hosts file. Other lines are kept, and an entry that is already active is
 * not added again. A hosts file that cannot be opened for reading or writing is reported through
 * distinct result codes.
 */
using System;
using System.IO;
using ComLib;
using ComLib.Components;
using Xunit;

namespace Tests.ComLib
{
    // Each test runs in a fresh folder as the working directory, where the library looks for
    // drivers/etc/hosts under Mono; the old working directory comes back in Dispose.
    public class HostAppendTests : IDisposable
    {
        /// <summary>
        /// The exact lines Append writes: East for true, West for false.
        /// </summary>
        const string East = "203.0.113.10 www.backup-a.example";
        const string West = "203.0.113.20 www.backup-b.example";
        readonly string oldDir = Directory.GetCurrentDirectory();
        readonly string dir = Path.Combine(Path.GetTempPath(), "comlib-" + Guid.NewGuid().ToString("N"));
        readonly string hosts;

        public HostAppendTests()
        {
            hosts = Path.Combine(dir, "drivers", "etc", "hosts");
            // Only the folders are made; each test writes its own hosts file, or none at all.
            Directory.CreateDirectory(Path.GetDirectoryName(hosts));
            Directory.SetCurrentDirectory(dir);
        }

        public void Dispose()
        {
            // The old working directory is restored first, so the test folder is no longer in use
            // when it is deleted.
            Directory.SetCurrentDirectory(oldDir);
            Directory.Delete(dir, true);
        }

        static HostToolResults Append(bool east)
        {
            // A fresh instance for each call; the outcome comes back through the out parameter.
            IHostAppend host = new HostAppendClass();
            host.Append(out HostToolResults result, east);
            return result;
        }

        [Fact]
        public void AppendsEastThenWestKeepingTheOtherLines()
        {
            // Both lines are appended after the existing ones, in call order.
            File.WriteAllLines(hosts, new[] { "# hosts", "127.0.0.1 localhost # loopback" });
            Assert.Equal(HostToolResults.HostOk, Append(true));
            Assert.Equal(HostToolResults.HostOk, Append(false));
            Assert.Equal(new[] { "# hosts", "127.0.0.1 localhost # loopback", East, West }, File.ReadAllLines(hosts));
        }

        [Fact]
        public void EntryAlreadyPresentLeavesTheFileAlone()
        {
            // Extra spaces and a trailing comment still count as the entry being present.
            File.WriteAllLines(hosts, new[] { "203.0.113.10   www.backup-a.example # east" });
            Assert.Equal(HostToolResults.HostOk, Append(true));
            Assert.Equal(new[] { "203.0.113.10   www.backup-a.example # east" }, File.ReadAllLines(hosts));
        }

        [Fact]
        public void EntryOnlyInACommentIsAppended()
        {
            // The West text appears only in a full-line comment and after '#' on another entry, so
            // it is appended.
            File.WriteAllLines(hosts, new[] { "# " + West, "127.0.0.1 localhost # " + West });
            Assert.Equal(HostToolResults.HostOk, Append(false));
            Assert.Equal(new[] { "# " + West, "127.0.0.1 localhost # " + West, West }, File.ReadAllLines(hosts));
        }

        // The open share forbids writing, so reading still works and only the write open fails.
        [Fact]
        public void HostsFileLockedAgainstWritingIsAWriteOpenError()
        {
            File.WriteAllLines(hosts, new[] { "127.0.0.1 localhost" });
            using (new FileStream(hosts, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Equal(HostToolResults.HostErrWriteOpen, Append(true));
        }

        [Fact]
        public void MissingHostsFileIsAReadOpenError()
        {
            Assert.Equal(HostToolResults.HostErrReadOpen, Append(true));
            // A read-open failure does not create the file.
            Assert.False(File.Exists(hosts));
        }
    }
}
