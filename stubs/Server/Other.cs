// Replaces the storage service's sync folders, auto-delete and address book (part of the stand-in
// server, see Program.cs). A sync folder lives under its creator's sync root and is seen by its
// members in their own sync root; the auto-delete CSV is written into the chosen folder at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace VelrinixServer
{
    public class Adr
    {
        [XmlAttribute] public string Id, Owner, UserName, Furigana;
        public List<string> Emails = new List<string>(), Groups = new List<string>();
    }

    public class AdrGroup
    {
        [XmlAttribute] public string Id, Owner, Name, Created;
    }

    /// <summary>An export job: the auto-delete CSV or the password-protected MyNumber export.</summary>
    public class CsvJob
    {
        [XmlAttribute] public string Id, Owner, Created, Status, ErrorStatus, FileId, SaveFileId, FileName, Users;
    }

    static partial class Srv
    {
        static readonly Dictionary<string, string> KanaRows = new Dictionary<string, string>
        {
            ["a"] = "あいうえおぁぃぅぇぉ", ["ka"] = "かきくけこがぎぐげご", ["sa"] = "さしすせそざじずぜぞ", ["ta"] = "たちつてとだぢづでどっ",
            ["na"] = "なにぬねの", ["ha"] = "はひふへほばびぶべぼぱぴぷぺぽ", ["ma"] = "まみむめも", ["ya"] = "やゆよゃゅょ", ["ra"] = "らりるれろ", ["wa"] = "わをんゎ",
        };

        static void RegisterOther()
        {
            // --- sync folders ---
            On("POST", "sync/id/check", q =>
            {
                var a = Store.Accounts().FirstOrDefault(x => x.Id == q.P("login_id") && x.Mail == q.P("email")) ?? throw Missing("account");
                return Response(X("account_id", a.Id));
            });
            On("POST", "sync", q =>
            {
                var n = Store.Add(Store.Root(q.A, "sync"), q.Need("folder_name"), true, q.A.Id);
                n.Sync = new SyncInfo { Created = Store.Now() };
                SetSync(q, n);
                return Response(SyncFile(n, true));
            });
            On("GET", "sync/history/list", q =>
            {
                var ids = Store.D.Nodes.Where(n => n.Sync != null && n.Owner == q.A.Id).SelectMany(n => n.Sync.Members).Where(m => m != q.A.Id).Distinct();
                var all = Sort(q, ids.Select(Store.Account).Where(a => a != null), a => a.Id, true);
                return Response(XList("members", Page(q, all, 99).Select(a => X("member", X("account_id", a.Id), X("login_id", a.Id), X("email", a.Mail)))));
            });
            On("GET", "sync/update", q =>
            {
                var l = Store.D.Nodes.Where(n => n.Sync != null && n.Sync.Unread.Contains(q.A.Id)).ToList();
                var r = Response(XList("folders", l.Select(n => SyncFile(n, false, "folder"))));
                if (q.P("mark_read") == "1") l.ForEach(n => n.Sync.Unread.Remove(q.A.Id));
                return r;
            });
            On("POST", "sync/delete", q =>
            {
                var n = SyncFolder(q, q.Need("file_id"));
                if (n.Owner != q.A.Id) throw new Fail(403, 1101, "only the creator deletes a sync folder");
                var r = Response(SyncFile(n, false));
                Store.Remove(n);
                return r;
            });
            On("POST", "sync/withdrawal", q =>
            {
                var n = SyncFolder(q, q.Need("file_id"));
                if (n.Owner == q.A.Id) throw new Fail(403, 1101, "the creator cannot withdraw");
                n.Sync.Members.Remove(q.A.Id);
                n.Sync.Unread.Remove(q.A.Id);
                return Response(SyncFile(n, false));
            });
            On("GET", "sync/{id}", q =>
            {
                var n = SyncFolder(q, q.Arg[0]);
                var o = Store.Account(n.Owner);
                var e = NodeXml("file", n);
                e.Add(SyncFile(n, true).Elements().Where(x => x.Name != "file_id" && x.Name != "folder_name"), X("create_date", n.Sync.Created), X("update_date", n.Sync.Updated ?? n.Sync.Created), X("email", o?.Mail ?? ""));
                return Response(e);
            });
            On("PUT", "sync/{id}", q =>
            {
                var n = SyncFolder(q, q.Arg[0]);
                n.Name = q.Need("folder_name");
                SetSync(q, n);
                return Response(SyncFile(n, true));
            });

            // --- auto-delete ---
            On("POST", "auto_delete", q =>
            {
                var nodes = FileIds(q);
                foreach (var n in nodes)
                    n.Ad = q.Need("auto_delete") == "1" ? new AutoDel { Warning = q.P("auto_delete_warning"), StartSet = q.P("count_start_date_set") ?? "0", Start = q.P("count_start_date"),
                        Unit = q.Need("retention_period_unit"), Period = q.Need("retention_period") } : null;
                return null;
            });
            On("POST", "auto_delete/file/", q =>
            {
                var nodes = FileIds(q);
                return Response(X("auto_delete_years_limit", 8), X("auto_delete_days_limit", 3000), X("auto_delete_setting_status", nodes.Any(n => n.Ad != null) ? 1 : 0),
                    X("notification", Store.Get(q.A, "ad_notification") ?? "0"),
                    XList("folders", nodes.Where(n => n.Folder).Select(n => NodeXml("folder", n))), XList("files", nodes.Where(n => !n.Folder).Select(n => NodeXml("file", n))));
            });
            On("POST", "auto_delete/mail", q =>
            {
                Store.Set(q.A, "ad_notification", q.Need("notification"));
                Store.Set(q.A, "ad_mail", string.Join("\n", q.All("address[]")));
                return null;
            });
            On("GET", "auto_delete/mail/user/list", q =>
            {
                var mails = (Store.Get(q.A, "ad_mail") ?? "").Split('\n').Where(m => m.Length > 0);
                var all = Sort(q, mails.Select(m => (name: Store.Accounts().FirstOrDefault(a => a.Mail == m)?.Nick ?? m, mail: m)), u => u.name);
                return Response(X("notification", Store.Get(q.A, "ad_notification") ?? "0"), XList("users", Page(q, all).Select(u => X("user", X("user_name", u.name), X("email", u.mail)))));
            });
            On("POST", "auto_delete/csv/{id}", q =>
            {
                var folder = Store.Find(q.Arg[0], q.A, Online);
                if (!folder.Folder) throw Missing("folder " + q.Arg[0]);
                var sb = new StringBuilder("file_path,auto_delete_date,retention_period_unit,retention_period\r\n");
                foreach (var n in Store.Subtree(folder).Where(n => n.Ad != null))
                    sb.Append($"\"{Store.PathOf(n)}\",{AutoDeleteDate(n):yyyy/MM/dd},{n.Ad.Unit},{n.Ad.Period}\r\n");
                string name = q.P("save_file_name") == "1" ? $"auto_delete_{DateTime.Now:yyyyMMddHHmmss}.csv" : "auto_delete.csv";
                var f = Store.Children(folder.Id).FirstOrDefault(n => !n.Folder && n.Name == name) ?? Store.Add(folder, name, false, q.A.Id);
                var data = Encoding.UTF8.GetBytes(sb.ToString());
                File.WriteAllBytes(Store.Blob(f.Id), data);
                f.Size = data.Length; f.Saved = f.Modified = Store.Now();
                var j = new CsvJob { Id = q.P("request_id") ?? Store.NewId(), Owner = q.A.Id, Created = Store.Now(), Status = "1", ErrorStatus = "0", FileId = folder.Id.ToString(), SaveFileId = f.Id.ToString(), FileName = name };
                Store.D.CsvJobs.Add(j);
                return Response(X("request_id", j.Id), X("file_name", name));
            });
            On("GET", "auto_delete/csv/update", q =>
            {
                string id = q.P("request_id");
                var all = Store.D.CsvJobs.Where(j => j.Owner == q.A.Id && j.SaveFileId != null && (string.IsNullOrEmpty(id) || j.Id == id)).Reverse().ToList();
                return Response(XList("requests", Page(q, all).Select(j =>
                {
                    var f = Store.Get(long.Parse(j.SaveFileId));
                    return X("request", X("request_id", j.Id), X("save_file_id", j.SaveFileId), X("save_file_path", f == null ? "" : Store.PathOf(f)), X("save_file_id_path", f == null ? "" : Store.IdPathOf(f)),
                        X("file_id", j.FileId), X("file_name", j.FileName), X("create_date", j.Created), X("status", j.Status), X("error_status", j.ErrorStatus));
                }), all.Count));
            });
            On("GET", "auto_delete/csv/download", q =>
            {
                var j = Store.D.CsvJobs.LastOrDefault(x => x.Owner == q.A.Id && x.SaveFileId != null) ?? throw Missing("csv");
                var f = Store.Get(long.Parse(j.SaveFileId)) ?? throw Missing("csv");
                var data = Zip(j.FileName, File.ReadAllBytes(Store.Blob(f.Id)));
                return new Bin { Data = data, Type = "application/zip", FileSize = data.Length };
            });

            // --- address book ---
            On("GET", "adr", q =>
            {
                string filter = q.P("filter"), group = q.P("group");
                var l = Store.D.Adrs.Where(x => x.Owner == q.A.Id && (string.IsNullOrEmpty(group) || x.Groups.Contains(group)))
                    .Where(x => string.IsNullOrEmpty(filter) || KanaRow(x.Furigana) == filter);
                var all = Sort(q, l, x => x.Furigana ?? x.UserName);
                return Response(XList("address_list", Page(q, all).Select(x => X("adr", X("adr_id", x.Id), X("user_name", x.UserName), X("furigana", x.Furigana),
                    XList("emails", x.Emails.Select(m => X("email", m))),
                    XList("groups", x.Groups.Select(g => X("group", X("group_id", g), X("group_name", Store.D.AdrGroups.FirstOrDefault(y => y.Id == g)?.Name ?? "")))))), all.Count));
            });
            On("POST", "adr", q =>
            {
                XElement doc;
                try { doc = XElement.Parse(Encoding.UTF8.GetString(q.Body)); }
                catch (Exception) { throw Bad("address list"); }
                foreach (var a in doc.Descendants("address"))
                    Store.D.Adrs.Add(new Adr
                    {
                        Id = Store.NewId(), Owner = q.A.Id, UserName = (string)a.Element("user_name") ?? throw Bad("user_name"), Furigana = (string)a.Element("furigana") ?? "",
                        Emails = a.Descendants("email").Select(m => m.Value).Where(m => m.Length > 0).ToList(),
                        Groups = a.Descendants("group_id").Select(g => g.Value).Where(g => Store.D.AdrGroups.Any(y => y.Id == g && y.Owner == q.A.Id)).ToList(),
                    });
                return null;
            });
            On("POST", "adrgroup", q =>
            {
                var g = new AdrGroup { Id = Store.NewId(), Owner = q.A.Id, Name = q.Need("group_name"), Created = Store.Now() };
                Store.D.AdrGroups.Add(g);
                return Response(X("group_id", g.Id));
            });
            On("GET", "adrgroup", q =>
            {
                var l = Store.D.AdrGroups.Where(g => g.Owner == q.A.Id);
                var all = q.P("sort_by") == "name" ? Sort(q, l, g => g.Name) : Sort(q, l, g => g.Created);
                return Response(XList("groups", Page(q, all).Select(g => X("group", X("group_id", g.Id), X("group_name", g.Name)))));
            });
        }

        /// <summary>A zip holding one file.</summary>
        static byte[] Zip(string name, byte[] data)
        {
            using (var ms = new MemoryStream())
            {
                using (var z = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
                using (var s = z.CreateEntry(name).Open()) s.Write(data, 0, data.Length);
                return ms.ToArray();
            }
        }

        static string KanaRow(string furigana)
        {
            if (string.IsNullOrEmpty(furigana)) return "other";
            char c = furigana[0] >= 'ァ' && furigana[0] <= 'ヶ' ? (char)(furigana[0] - 0x60) : furigana[0];
            return KanaRows.FirstOrDefault(r => r.Value.IndexOf(c) >= 0).Key ?? "other";
        }

        static List<Node> FileIds(Req q)
        {
            var ids = q.All("file_id[]");
            if (ids.Length == 0) throw Bad("file_id[]");
            return ids.Select(id => Store.Find(id, q.A, Online)).ToList();
        }

        static Node SyncFolder(Req q, string id)
        {
            var n = Store.Find(id, q.A, "sync");
            return n.Sync != null ? n : throw Missing("sync folder " + id);
        }

        static void SetSync(Req q, Node n)
        {
            var s = n.Sync;
            s.LimitCapacity = q.P("limit_capacity") ?? "0";
            s.UsedCapacity = s.LimitCapacity == "1" ? q.Need("used_capacity") : "";
            s.Message = q.P("message") ?? "";
            s.Updated = Store.Now();
            var members = q.All("account_id[]").Where(id => (Store.Account(id) ?? throw Missing("account " + id)) != null).Distinct().ToList();
            s.Unread = s.Unread.Union(new[] { n.Owner }.Concat(members)).Where(m => m != q.A.Id).Distinct().ToList();
            s.Members = new[] { n.Owner }.Concat(members).Distinct().ToList();
        }

        /// <summary>The sync folder fields; with members, their login IDs and mail addresses.</summary>
        static XElement SyncFile(Node n, bool members, string tag = "file")
        {
            var e = X(tag, X("file_id", n.Id), X("folder_name", n.Name), X("limit_capacity", n.Sync.LimitCapacity), X("used_capacity", n.Sync.UsedCapacity), X("message", n.Sync.Message));
            if (members)
                e.Add(XList("members", n.Sync.Members.Select(Store.Account).Where(a => a != null).Select(a => X("member", X("account_id", a.Id), X("login_id", a.Id), X("email", a.Mail)))));
            else
                e.Add(X("file_path", Store.PathOf(n)), X("file_id_path", Store.IdPathOf(n)), X("file_type", n.Type), X("parent_file_type", "d"), X("storage_sub_folder", 0),
                    X("storage_folder", 4), X("create_date", n.Sync.Created), X("update_date", n.Sync.Updated), X("thumb_url", ""), X("sync_configuration", 1));
            return e;
        }
    }
}
