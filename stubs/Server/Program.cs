// Replaces the storage service the client talks to (the real one can't be had here): a small
// stand-in on HttpListener that serves /service/velrinix/... and keeps all its state in a data folder.
//   mono Server.exe <port> <dataFolder>     binds http://127.0.0.1:<port>/, ends on stdin EOF or Ctrl-C.
// Wire conventions: requests carry X-VELRINIX-Session-id (from the login call, see Storage.cs);
// replies are HTTP 200 with a <response> XML body (or the raw bytes of a download); errors are a
// non-200 status with the number in X-VELRINIX-Error-Code, the text in X-VELRINIX-Error-String and
// an empty <response/> body (or one carrying the data the client reads for that error).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace VelrinixServer
{
    /// <summary>An error reply: HTTP status, service error code, optional body.</summary>
    class Fail : Exception
    {
        public readonly int Status, Code;
        public readonly XElement Body;
        public Fail(int status, int code, string text, XElement body = null) : base(text) { Status = status; Code = code; Body = body; }
    }

    /// <summary>A binary reply (download).</summary>
    class Bin
    {
        public byte[] Data;
        public string Type;
        public long FileSize;
    }

    class Part
    {
        public string Name, FileName;
        public byte[] Data;
        public string Text => Encoding.UTF8.GetString(Data);
    }

    /// <summary>One request: path arguments, query, form or multipart body, the logged-in account.</summary>
    class Req
    {
        public HttpListenerRequest R;
        public string[] Arg;
        public NameValueCollection Q, F = new NameValueCollection();
        public byte[] Body;
        public List<Part> Parts = new List<Part>();
        public Account A;
        public string Header(string n) => R.Headers[n];
        public string P(string n) => F[n] ?? Parts.FirstOrDefault(p => p.Name == n && p.FileName == null)?.Text ?? Q[n];
        public string[] All(string n) => F.GetValues(n) ?? Q.GetValues(n) ?? Parts.Where(p => p.Name == n && p.FileName == null).Select(p => p.Text).ToArray();
        public int Int(string n, int d) => int.TryParse(P(n), out var v) ? v : d;
        public long Long(string h, long d) => long.TryParse(Header(h), out var v) ? v : d;
        public string Need(string n) => string.IsNullOrEmpty(P(n)) ? throw Srv.Bad(n) : P(n);
    }

    static partial class Srv
    {
        public const string Prefix = "/service/velrinix";
        static readonly List<(string M, Regex R, Func<Req, object> H, bool S)> Routes = new List<(string, Regex, Func<Req, object>, bool)>();
        static readonly object Gate = new object();

        /// <summary>Adds a handler; {x} in the pattern is one path segment, handed over in Req.Arg.</summary>
        static void On(string method, string pattern, Func<Req, object> h, bool session = true)
        {
            Routes.Add((method, new Regex("^" + Regex.Replace(pattern, @"\{\w+\}", "([^/]*)") + "$"), h, session));
        }

        // Each part of the client adds the calls its jobs make in a file of its own.
        static partial void RegisterStart();
        static partial void RegisterBackup();
        static partial void RegisterBrowser();
        static partial void RegisterAutoDelete();
        static partial void RegisterNotices();
        static partial void RegisterMyNumberScreens();
        static partial void RegisterOffice();
        static partial void RegisterDialogs();

        public static Fail Bad(string what) => new Fail(400, 1001, "invalid parameter: " + what);
        public static Fail Missing(string what) => new Fail(404, 1106, "not found: " + what);

        static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: Server.exe <port> <dataFolder>");
                return 2;
            }
            Store.Open(args[1]);
            RegisterStorage();
            RegisterMyNumber();
            RegisterOther();
            RegisterStart(); RegisterBackup(); RegisterBrowser(); RegisterAutoDelete(); RegisterNotices(); RegisterMyNumberScreens(); RegisterOffice(); RegisterDialogs();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"listening on http://127.0.0.1:{port}/");
            Console.Out.Flush();
            Action stop = () => { try { listener.Stop(); } catch (Exception) { } };
            new Thread(() => { while (Console.In.ReadLine() != null) { } stop(); }) { IsBackground = true }.Start();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop(); };
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); }
                catch (Exception) { break; }
                ThreadPool.QueueUserWorkItem(_ => Serve(c));
            }
            lock (Gate) Store.Save();
            return 0;
        }

        static void Serve(HttpListenerContext c)
        {
            try
            {
                object result;
                Fail fail = null;
                lock (Gate)
                {
                    Resp.Value = c.Response;
                    try { result = Dispatch(c.Request); }
                    catch (Fail f) { fail = f; result = null; }
                    catch (Exception e) { Console.Error.WriteLine(e); fail = new Fail(500, 9999, e.Message); result = null; }
                    Store.Save();
                }
                var rs = c.Response;
                if (fail != null)
                {
                    rs.StatusCode = fail.Status;
                    rs.AddHeader("X-VELRINIX-Error-Code", fail.Code.ToString());
                    rs.AddHeader("X-VELRINIX-Error-String", Uri.EscapeDataString(fail.Message));
                    result = fail.Body ?? new XElement("response");
                }
                byte[] body;
                if (result is Bin b)
                {
                    body = b.Data;
                    rs.ContentType = b.Type;
                    rs.AddHeader("X-VELRINIX-File-Size", b.FileSize.ToString());
                }
                else
                {
                    body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + ((result as XElement) ?? new XElement("response")).ToString(SaveOptions.DisableFormatting));
                    rs.ContentType = "text/xml; charset=UTF-8";
                }
                rs.ContentLength64 = body.Length;
                rs.OutputStream.Write(body, 0, body.Length);
                rs.OutputStream.Close();
            }
            catch (Exception e) { Console.Error.WriteLine(e.Message); }
        }

        static object Dispatch(HttpListenerRequest r)
        {
            string path = Uri.UnescapeDataString(r.Url.AbsolutePath);
            if (!path.StartsWith(Prefix)) throw Missing(path);
            path = path.Substring(Prefix.Length).TrimStart('/');
            var q = new Req { R = r };
            int qi = r.RawUrl.IndexOf('?');
            q.Q = HttpUtility.ParseQueryString(qi < 0 ? "" : r.RawUrl.Substring(qi + 1), Encoding.UTF8);
            using (var ms = new MemoryStream()) { r.InputStream.CopyTo(ms); q.Body = ms.ToArray(); }
            string type = r.ContentType ?? "";
            var bm = Regex.Match(type, "boundary=\"?([^\";]+)");
            if (type.StartsWith("multipart/") && bm.Success) q.Parts = Multipart(q.Body, bm.Groups[1].Value);
            else if (type.StartsWith("application/x-www-form-urlencoded")) q.F = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(q.Body), Encoding.UTF8);
            foreach (var rt in Routes)
            {
                if (rt.M != r.HttpMethod) continue;
                var m = rt.R.Match(path);
                if (!m.Success) continue;
                q.Arg = m.Groups.Cast<Group>().Skip(1).Select(g => g.Value).ToArray();
                if (rt.S) q.A = Store.SessionAccount(r.Headers["X-VELRINIX-Session-id"]);
                Viewer.Value = q.A;
                return rt.H(q);
            }
            throw Missing(r.HttpMethod + " " + path);
        }

        static List<Part> Multipart(byte[] b, string boundary)
        {
            var parts = new List<Part>();
            byte[] d = Encoding.ASCII.GetBytes("--" + boundary), crlf2 = { 13, 10, 13, 10 };
            int i = Find(b, d, 0);
            while (i >= 0)
            {
                int s = i + d.Length;
                if (s + 1 < b.Length && b[s] == '-' && b[s + 1] == '-') break;
                int h = Find(b, crlf2, s), next = h < 0 ? -1 : Find(b, d, h + 4);
                if (next < 0) break;
                string head = Encoding.UTF8.GetString(b, s, h - s);
                var p = new Part
                {
                    Name = Regex.Match(head, "(?<!\\w)name=\"([^\"]*)\"").Groups[1].Value,
                    FileName = Regex.Match(head, "filename=\"([^\"]*)\"") is var fm && fm.Success ? fm.Groups[1].Value : null,
                    Data = new byte[Math.Max(0, next - 2 - (h + 4))],
                };
                Array.Copy(b, h + 4, p.Data, 0, p.Data.Length);
                parts.Add(p);
                i = next;
            }
            return parts;
        }

        static int Find(byte[] b, byte[] pat, int from)
        {
            for (int i = from; i <= b.Length - pat.Length; i++)
            {
                int k = 0;
                while (k < pat.Length && b[i + k] == pat[k]) k++;
                if (k == pat.Length) return i;
            }
            return -1;
        }

        // --- XML helpers ---
        public static XElement X(string name, params object[] content) => new XElement(name, content);

        /// <summary>A list wrapper: &lt;name count="n" [total="t"]&gt;items&lt;/name&gt;.</summary>
        public static XElement XList(string name, IEnumerable<XElement> items, int total = -1)
        {
            var l = items.ToList();
            var e = new XElement(name, new XAttribute("count", l.Count), l);
            if (total >= 0) e.Add(new XAttribute("total", total));
            return e;
        }

        public static XElement Response(params object[] content) => new XElement("response", content);

        /// <summary>Applies limit/offset paging (a limit of 0 or less takes all) and sets the result-count headers.</summary>
        public static List<T> Page<T>(Req q, List<T> all, int defLimit = 100)
        {
            int limit = q.Int("limit", defLimit), offset = Math.Max(0, q.Int("offset", 0));
            var page = all.Skip(offset).Take(limit <= 0 ? int.MaxValue : limit).ToList();
            Resp.Value?.AddHeader("X-VELRINIX-Result-Count", page.Count.ToString());
            Resp.Value?.AddHeader("X-VELRINIX-Result-All-Count", all.Count.ToString());
            return page;
        }

        public static readonly ThreadLocal<HttpListenerResponse> Resp = new ThreadLocal<HttpListenerResponse>();

        /// <summary>Orders by key, descending when order_by=desc (or asc absent and desc is the default).</summary>
        public static List<T> Sort<T, K>(Req q, IEnumerable<T> items, Func<T, K> key, bool descDefault = false)
        {
            string o = q.P("order_by");
            bool desc = string.IsNullOrEmpty(o) ? descDefault : o == "desc";
            return (desc ? items.OrderByDescending(key) : items.OrderBy(key)).ToList();
        }
    }
}
