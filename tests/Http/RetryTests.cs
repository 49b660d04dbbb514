using System.Net;
using System.Net.Sockets;
using System.Threading;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Xunit;

namespace Tests.Http
{
    // CInterface.SyncRequest sends again only when the reply is a 408, through the real transport.
    public class RetryTests
    {
        [Theory]
        [InlineData(408, 3)]
        [InlineData(500, 1)]
        public void RetriesOnlyOn408(int status, int expectedAttempts)
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            int attempts = 0;
            var t = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var ctx = listener.GetContext();
                        Interlocked.Increment(ref attempts);
                        ctx.Response.StatusCode = status;
                        ctx.Response.Close();
                    }
                }
                catch (HttpListenerException) { }
                catch (System.ObjectDisposedException) { }
            });
            t.IsBackground = true;
            t.Start();
            try
            {
                CInterface.Protocol = '1';
                CInterface.DomainIpv4 = "http://127.0.0.1:" + port;
                var call = new CInterfaceGetUserInfo { SessionId = "s", RetryWait = 0 };
                CRequestResult rr = call.SyncRequest();
                Assert.Equal(RequestStatus.Success, rr.RequestStatus);
                Assert.Equal(status, rr.ResponseStatusCode);
                Assert.Equal(expectedAttempts, attempts);
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
