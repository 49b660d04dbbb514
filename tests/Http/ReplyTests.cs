/*
 * These tests check how the HTTP transport handles retries, error bodies, download overwriting and
 * transfers sent in pieces. Call runs an HttpListener on loopback that answers each request with a
 * chosen status, an optional error-code header and a body. Call then points the static
 * CInterface.Protocol and DomainIpv4 at that listener, so every call reaches it. It sets the retry
 * wait to zero, runs the request synchronously, and reports how many requests arrived.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Xunit;

namespace Tests.Http
{
    // Replies the stand-in server has no call for (408, 409 with a body), given by a loopback
    // listener and read through the real transport.
    public class ReplyTests
    {
        private static CRequestResult Call(CInterface call, int status, string errorCode, string body, out int attempts, int failOnly = 0)
        {
            // Binding to port 0 lets the OS pick a free port. The listener is stopped again so
            // that HttpListener can take that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            int n = 0;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var ctx = listener.GetContext();
                        // n is also read by the test thread, so it is incremented atomically. k is
                        // the 1-based number of this request.
                        int k = Interlocked.Increment(ref n);
                        // When failOnly is 0 every request gets status. Otherwise only the k-th
                        // does and the rest get 200: with failOnly = 2, the first request gets 200
                        // and the second gets the failing status.
                        ctx.Response.StatusCode = (0 == failOnly || k == failOnly) ? status : 200;
                        if (errorCode != null) ctx.Response.AddHeader("X-VELRINIX-Error-Code", errorCode);
                        byte[] b = Encoding.UTF8.GetBytes(body ?? "");
                        ctx.Response.OutputStream.Write(b, 0, b.Length);
                        ctx.Response.Close();
                    }
                }
                catch (HttpListenerException) { }
                catch (System.ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            // Closing the listener in finally makes GetContext throw, which ends the background
            // thread.
            try
            {
                CInterface.Protocol = '1';
                CInterface.DomainIpv4 = "http://127.0.0.1:" + port;
                // A zero wait means retried requests are sent right away.
                call.RetryWait = 0;
                CRequestResult rr = call.SyncRequest();
                // attempts is read after SyncRequest returns, so it counts every request the call
                // made, retries included.
                attempts = n;
                return rr;
            }
            finally
            {
                listener.Close();
            }
        }

        [Theory]
        [InlineData(408, 3)]
        [InlineData(500, 1)]
        public void RetriesOnlyOn408(int status, int expectedAttempts)
        {
            CRequestResult rr = Call(new CInterfaceGetUserInfo { SessionId = "s" }, status, null, null, out int attempts);
            // Even a 408 that persists through all retries ends as Success, with the status code
            // left for the caller to read.
            Assert.Equal(RequestStatus.Success, rr.RequestStatus);
            Assert.Equal(status, rr.ResponseStatusCode);
            // A 408 is sent 3 times in total, while a 500 is sent only once.
            Assert.Equal(expectedAttempts, attempts);
        }

        [Fact]
        public void ErrorBodyIsParsedIntoTheTypeTheCallPicksFromStatusAndCode()
        {
            var call = new CInterfaceMyNumberEmployeeCsvDownloadTatsuzin { SessionId = "s", ExportWarning = 1 };
            CRequestResult rr = Call(call, 409, "146", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><response><control_number>E-7</control_number></response>", out _);
            Assert.Equal(409, rr.ResponseStatusCode);
            // For a 409 with code 146, the body is parsed into
            // CMyNumberEmployeeCsvExportErrorRoot, and control_number becomes ControlNumber.
            Assert.Equal("E-7", Assert.IsType<CMyNumberEmployeeCsvExportErrorRoot>(rr.XmlData).ControlNumber);
        }

        // A download into a file longer than it leaves none of the file's old bytes.
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void DownloadReplacesALongerFile(int kind)
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "old and longer");
                // kind picks one of five download calls, each of which writes its result to file.
                CInterface call = new CInterface[] {
                    new CInterfaceDownloadFile { SessionId = "s", FileId = "1", FilePath = file, FileSize = 3 },
                    new CInterfaceSecuritybackupDownload { SessionId = "s", FileId = "1", FilePath = file, FileSize = 3 },
                    new CInterfaceMyNumberDownload { SessionId = "s", FileId = "1", FilePath = file },
                    new CInterfaceMyNumberEmployeeCsvDownload { SessionId = "s", FilePath = file },
                    new CInterfaceThumbUrlDownload { SessionId = "s", ThumbUrl = "/t", FilePath = file } }[kind];
                Assert.Equal(200, Call(call, 200, null, "new", out _).ResponseStatusCode);
                // The 14-character old content is replaced by the 3-byte reply, so no old bytes
                // remain after it.
                Assert.Equal("new", File.ReadAllText(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // A middle piece that fails ends the call with its failure, though the pieces after it would succeed.
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void FailedMiddlePieceFailsTheTransfer(int kind)
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "twelve bytes");
                CInterface call = new CInterface[] {
                    new CInterfaceDownloadFile { SessionId = "s", FileId = "1", FilePath = file, FileSize = 12 },
                    new CInterfaceSecuritybackupDownload { SessionId = "s", FileId = "1", FilePath = file, FileSize = 12 },
                    new CInterfaceUploadFile { SessionId = "s", ParentFileId = "1", FilePath = file } }[kind];
                // The 12-byte file is moved in 4-byte pieces, which makes 3 requests.
                call.RequestParam.FileSizePerRequest = 4;
                Assert.Equal(500, Call(call, 500, null, null, out int attempts, 2).ResponseStatusCode);
                // Only the second piece fails. Two attempts in all show the third piece is never
                // sent and the 500 is not retried.
                Assert.Equal(2, attempts);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
