using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Bratadex.Http.VELRINIX;

namespace Tests.Http
{
    // Starts the stand-in server (stubs/Server) on a free loopback port with a temp data folder holding
    // the given accounts.txt, and points the client at it. The server reads its other files on each call,
    // so a test may write them into Dir after the start.
    public class StubServer : IDisposable
    {
        public readonly string Dir, Address;
        private readonly Process m_proc;

        public StubServer(string accounts)
        {
            Dir = Path.Combine(Path.GetTempPath(), "stub-server-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            File.WriteAllText(Path.Combine(Dir, "accounts.txt"), accounts);
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs"))) root = Path.GetDirectoryName(root.TrimEnd('/', '\\'));
            string exe = Path.Combine(root, "stubs", "Server", "bin", "Debug", "net48", "Server.exe");
            m_proc = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port} \"{Dir}\"")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            m_proc.StandardOutput.ReadLine(); // "listening on ..."
            CInterface.Protocol = '1';
            CInterface.DomainIpv4 = Address = "http://127.0.0.1:" + port;
        }

        /// <summary>Logs in by the form post of the login call; the session ID.</summary>
        public string Login(string id, string pw)
        {
            using (var wc = new WebClient())
            {
                byte[] r = wc.UploadValues(Address + "/service/velrinix/login", new NameValueCollection { { "login_id", id }, { "password", pw } });
                return XDocument.Parse(System.Text.Encoding.UTF8.GetString(r)).Root.Element("session_id").Value;
            }
        }

        public void Dispose()
        {
            m_proc.StandardInput.Close();
            if (!m_proc.WaitForExit(5000)) m_proc.Kill();
            Directory.Delete(Dir, true);
        }
    }
}
