// Replaces the storage service's data store (part of the stand-in server, see Program.cs).
// Everything lives in the data folder:
//   accounts.txt   one account a line, tab-separated: loginId, password, mail, nickname, flags
//                  (comma-separated subset of admin,mynumber,firstlogin,locked,notcontracted,unpaid);
//                  written by a test or a person, re-read on every call; the server only rewrites the
//                  mynumber flag when the client sets the MyNumber authority.
//   questions.txt  the secret questions of the question list, one title a line (optional).
//   index.xml      the metadata: folder/file tree of every area, sessions, tags, MyNumber data,
//                  sync folders, auto-delete settings, address book.
//   blobs/<id>     the stored bytes of file <id>; blobs/<id>.<n> its generation n; blobs/up-* uploads
//                  in progress.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace VelrinixServer
{
    public class Account
    {
        public string Id, Password, Mail, Nick;
        public List<string> Flags;
        public bool Has(string f) => Flags.Contains(f);
        public bool Admin => Has("admin");
    }

    public class Gen
    {
        [XmlAttribute] public int No;
        [XmlAttribute] public string Date;
        [XmlAttribute] public long Size;
    }

    public class AutoDel
    {
        [XmlAttribute] public string Warning, StartSet, Start, Unit, Period;
    }

    public class SyncInfo
    {
        [XmlAttribute] public string LimitCapacity, UsedCapacity, Message, Created, Updated;
        public List<string> Members = new List<string>();
        public List<string> Unread = new List<string>();
    }

    /// <summary>A folder or file of any area (my, group, sync, backup, mynumber).</summary>
    public class Node
    {
        [XmlAttribute] public long Id, Parent, Size;
        [XmlAttribute] public string Owner, Area, Name, Type, Saved, Modified;
        [XmlAttribute] public bool Folder;
        public List<string> Tags = new List<string>();
        public List<Gen> Gens = new List<Gen>();
        public AutoDel Ad;
        public SyncInfo Sync;
        public string Ext => Folder ? "" : Path.GetExtension(Name).TrimStart('.').ToLowerInvariant();
        public bool Image => !Folder && new[] { "jpg", "jpeg", "png", "gif", "bmp" }.Contains(Ext);
    }

    public class Session
    {
        [XmlAttribute] public string Id, Login;
    }

    public class TagUse
    {
        [XmlAttribute] public string Owner, Name, Used;
    }

    public class Db
    {
        public long Next = 1;
        public List<Node> Nodes = new List<Node>();
        public List<Session> Sessions = new List<Session>();
        public List<TagUse> Tags = new List<TagUse>();
        public List<Employee> Employees = new List<Employee>();
        public List<MnRequest> Requests = new List<MnRequest>();
        public List<Setting> Settings = new List<Setting>();
        public List<Adr> Adrs = new List<Adr>();
        public List<AdrGroup> AdrGroups = new List<AdrGroup>();
        public List<CsvJob> CsvJobs = new List<CsvJob>();
    }

    /// <summary>A named value kept per account (CSV column choice, auto-delete mail settings...).</summary>
    public class Setting
    {
        [XmlAttribute] public string Owner, Key, Value;
    }

    static class Store
    {
        public static string Dir;
        public static Db D;
        static readonly XmlSerializer Ser = new XmlSerializer(typeof(Db));
        static string IndexPath => Path.Combine(Dir, "index.xml");
        public static string Blob(long id, int gen = 0) => Path.Combine(Dir, "blobs", gen == 0 ? id.ToString() : id + "." + gen);

        public static void Open(string dir)
        {
            Dir = Path.GetFullPath(dir);
            Directory.CreateDirectory(Path.Combine(Dir, "blobs"));
            if (File.Exists(IndexPath)) using (var f = File.OpenRead(IndexPath)) D = (Db)Ser.Deserialize(f);
            else D = new Db();
        }

        public static void Save()
        {
            string tmp = IndexPath + ".tmp";
            using (var f = File.Create(tmp)) Ser.Serialize(f, D);
            if (File.Exists(IndexPath)) File.Delete(IndexPath);
            File.Move(tmp, IndexPath);
        }

        public static string Now() => DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        public static string NewId() => (D.Next++).ToString();

        public static List<Account> Accounts()
        {
            string p = Path.Combine(Dir, "accounts.txt");
            if (!File.Exists(p)) return new List<Account>();
            return File.ReadAllLines(p).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('\t')).Select(c => new Account
            {
                Id = c[0].Trim(),
                Password = c.Length > 1 ? c[1] : "",
                Mail = c.Length > 2 ? c[2].Trim() : "",
                Nick = c.Length > 3 ? c[3].Trim() : "",
                Flags = (c.Length > 4 ? c[4] : "").Split(',').Select(f => f.Trim()).Where(f => f.Length > 0).ToList(),
            }).ToList();
        }

        public static Account Account(string id) => Accounts().FirstOrDefault(a => a.Id == id);

        /// <summary>Sets or clears one flag of an account in accounts.txt.</summary>
        public static void SetFlag(string id, string flag, bool on)
        {
            string p = Path.Combine(Dir, "accounts.txt");
            var lines = File.ReadAllLines(p).Select(l =>
            {
                var c = l.Split('\t').ToList();
                if (c[0].Trim() != id) return l;
                while (c.Count < 5) c.Add("");
                var f = c[4].Split(',').Select(x => x.Trim()).Where(x => x.Length > 0 && x != flag).ToList();
                if (on) f.Add(flag);
                c[4] = string.Join(",", f);
                return string.Join("\t", c);
            }).ToArray();
            File.WriteAllLines(p, lines);
        }

        /// <summary>The account of a valid session; refused with 1005 otherwise, 9006 when the fee is unpaid.</summary>
        public static Account SessionAccount(string sid)
        {
            var s = D.Sessions.FirstOrDefault(x => x.Id == sid);
            var a = s == null ? null : Account(s.Login);
            if (a == null) throw new Fail(401, 1005, "no valid session");
            if (a.Has("unpaid")) throw new Fail(403, 9006, "monthly fee unpaid");
            foreach (var area in new[] { "my", "group", "sync", "backup" }) Root(a, area);
            return a;
        }

        // --- the folder tree ---
        public static Node Get(long id) => D.Nodes.FirstOrDefault(n => n.Id == id);
        public static IEnumerable<Node> Children(long id) => D.Nodes.Where(n => n.Parent == id);

        public static Node Add(Node parent, string name, bool folder, string owner, string type = "0")
        {
            var n = new Node
            {
                Id = D.Next++, Parent = parent?.Id ?? 0, Owner = owner, Area = parent?.Area, Name = name,
                Folder = folder, Type = type, Saved = Now(), Modified = Now(),
            };
            D.Nodes.Add(n);
            return n;
        }

        /// <summary>The root folder of an area for the account, made when the session is checked: My folder (type 1),
        /// group folder (2, shared), sync root (d), security area (8) with its manual-backup folder (3).</summary>
        public static Node Root(Account a, string area)
        {
            string owner = area == "group" ? "" : a.Id;
            var r = D.Nodes.FirstOrDefault(n => n.Parent == 0 && n.Area == area && n.Owner == owner);
            if (r != null) return r;
            var names = new Dictionary<string, string[]>
            {
                ["my"] = new[] { "マイフォルダ", "1" }, ["group"] = new[] { "グループフォルダ", "2" },
                ["sync"] = new[] { "契約者間同期フォルダ", "d" }, ["backup"] = new[] { "セキュリティフォルダ", "8" }
            };
            r = Add(null, names[area][0], true, owner, names[area][1]);
            r.Area = area;
            if (area == "backup") Add(r, "【手動バックアップ】", true, owner, "3");
            return r;
        }

        public static List<Node> Chain(Node n)
        {
            var l = new List<Node>();
            for (var x = n; x != null; x = x.Parent == 0 ? null : Get(x.Parent)) l.Insert(0, x);
            return l;
        }

        public static string PathOf(Node n) => "//" + string.Join("/", Chain(n).Select(x => x.Name));
        /// <summary>The ids from the root; a shared folder's member sees it under the member's own sync root.</summary>
        public static string IdPathOf(Node n) => "//" + string.Join("/", Chain(n).Select(x => x.Parent == 0 && x.Area == "sync" && Srv.Viewer.Value != null ? Root(Srv.Viewer.Value, "sync").Id : x.Id));

        public static bool Visible(Node n, Account a) =>
            n.Owner == a.Id || n.Area == "group" || (n.Area == "backup" && a.Admin) ||
            (n.Area == "sync" && Chain(n).Any(x => x.Sync != null && x.Sync.Members.Contains(a.Id)));

        /// <summary>Under a sync root (in its list and its search): the shared folders the account is a member of.</summary>
        public static IEnumerable<Node> SharedUnder(Node n, Account a) =>
            n.Area == "sync" && n.Parent == 0 ? D.Nodes.Where(x => x.Sync != null && x.Sync.Members.Contains(a.Id)) : Enumerable.Empty<Node>();

        /// <summary>The node by id if the account may see it and it is in one of the areas; 1106 otherwise.</summary>
        public static Node Find(string id, Account a, params string[] areas)
        {
            var n = long.TryParse(id, out long v) ? Get(v) : null;
            if (n == null || !Visible(n, a) || !areas.Contains(n.Area)) throw Srv.Missing("file " + id);
            return n;
        }

        public static IEnumerable<Node> Subtree(Node n) => new[] { n }.Concat(Children(n.Id).ToList().SelectMany(Subtree));

        public static void Remove(Node n)
        {
            foreach (var x in Subtree(n).ToList())
            {
                D.Nodes.Remove(x);
                foreach (var g in x.Gens) File.Delete(Blob(x.Id, g.No));
                File.Delete(Blob(x.Id));
            }
        }

        public static void UseTags(Account a, IEnumerable<string> tags)
        {
            foreach (var t in tags.Where(t => !string.IsNullOrEmpty(t)))
            {
                var u = D.Tags.FirstOrDefault(x => x.Owner == a.Id && x.Name == t);
                if (u == null) D.Tags.Add(u = new TagUse { Owner = a.Id, Name = t });
                u.Used = Now();
            }
        }

        public static string Get(Account a, string key) => D.Settings.FirstOrDefault(s => s.Owner == a.Id && s.Key == key)?.Value;

        public static void Set(Account a, string key, string value)
        {
            D.Settings.RemoveAll(s => s.Owner == a.Id && s.Key == key);
            D.Settings.Add(new Setting { Owner = a.Id, Key = key, Value = value });
        }
    }
}
