// Replaces the storage service (part of the stand-in server, see Program.cs): login/logout, user
// info, question list, online storage and the security (backup) area.
//
// Login and logout (the client's login code speaks these; no shape exists in the client's C# code):
//   POST /service/velrinix/login    form body login_id, password; no session needed.
//     200 <response><session_id/><account_id/><login_id/><email/><nickname/>
//         <authority>0 administrator | 1 general user</authority>
//         <mynumber_auth>1 may handle MyNumber data | 0</mynumber_auth>
//         <login_flag>0 first login | 1</login_flag><registration>0 no mail address yet | 1</registration>
//     </response>
//     Errors: 1002 wrong ID or password (401), 1004 locked (403), 1230 not contracted when the call
//     came through terminal authentication (X-VELRINIX-Terminal-auth-id sent: the line is not
//     contracted), 1231 not contracted otherwise (the account), 9006 fee unpaid (403).
//   POST /service/velrinix/logout   header X-VELRINIX-Session-id; ends the session; 200 <response/>.
// Every other call except question/list needs a valid session: 401 with 1005 otherwise; an account
// whose fee is unpaid gets 9006 on every call (forced logout). Not found / parent gone: 404 with 1106;
// bad or missing parameter: 400 with 1001; a folder that exists (exists_flg=0): 409 with 1135.
// Uploads: the piece is the multipart part that has a filename; other parts are fields (tag[]).
// The online root list holds My folder (file_type 1), group folder (2), sync root (d) and, unless
// secret_disable=1, the manual-backup folder (3) of the security area, whose root has type 8.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Linq;

namespace VelrinixServer
{
    static partial class Srv
    {
        static readonly string[] Online = { "my", "group", "sync" };
        static readonly Dictionary<string, int> ImageSizes = new Dictionary<string, int> { ["thumb"] = 120, ["small"] = 240, ["medium"] = 480, ["preview"] = 800 };

        static void RegisterStorage()
        {
            On("POST", "login", Login, false);
            On("POST", "logout", q => { Store.D.Sessions.RemoveAll(s => s.Id == q.Header("X-VELRINIX-Session-id")); return null; });
            On("GET", "", q => UserInfo(q.A));
            On("GET", "question/list", q =>
            {
                string p = Path.Combine(Store.Dir, "questions.txt");
                var l = File.Exists(p) ? File.ReadAllLines(p).Where(x => x.Trim().Length > 0).ToList() : new List<string>();
                return Response(XList("questions", l.Select((t, i) => X("question", X("question_id", i + 1), X("question_title", t.Trim()), X("display_no", i + 1)))));
            }, false);
            On("GET", "folder/list", q => FolderList(q, null, false));
            On("GET", "folder/{id}/list", q => FolderList(q, q.Arg[0], false));
            On("GET", "securitybackup/folder/list", q => FolderList(q, null, true));
            On("GET", "securitybackup/folder/{id}/list", q => FolderList(q, q.Arg[0], true));
            On("GET", "filesearch", Search);
            On("POST", "folder/{id}", CreateFolder);
            On("GET", "defaultfolder", q =>
            {
                string t = q.P("target_folder") ?? "my", m = q.P("model_number");
                var root = Store.Root(q.A, t == "backup" ? "backup" : t == "group" ? "group" : "my");
                if (string.IsNullOrEmpty(m)) return Response(X("file_id", root.Id));
                var f = Store.Children(root.Id).FirstOrDefault(n => n.Folder && n.Name == m) ?? Store.Add(root, m, true, q.A.Id);
                return Response(X("file_id", f.Id));
            });
            On("POST", "folder/{id}/upload", Upload);
            On("GET", "file/{id}/download", q =>
            {
                var n = Store.Find(q.Arg[0], q.A, Online);
                int g = q.Int("generation_number", 0);
                if (g != 0 && n.Gens.All(x => x.No != g)) throw Missing("generation " + g);
                return Download(q, n, g);
            });
            On("GET", "securitybackup/{id}/download", q =>
            {
                var n = Store.Find(q.Arg[0], q.A, "backup");
                string d = q.P("target_date");
                var g = string.IsNullOrEmpty(d) || d == n.Saved ? null : n.Gens.FirstOrDefault(x => x.Date.StartsWith(d)) ?? throw Missing("target_date " + d);
                return Download(q, n, g?.No ?? 0);
            });
            On("GET", "file/{id}", q => Response(NodeXml("file", Store.Find(q.Arg[0], q.A, Online), true)));
            On("GET", "file/info/{id}", q => Response(NodeXml("file", Store.Find(q.Arg[0], q.A, Online), true)));
            On("GET", "securitybackup/file/{id}", q => Response(NodeXml("file", Store.Find(q.Arg[0], q.A, "backup"), true)));
            On("GET", "securitybackup/file/info/{id}", q => Response(NodeXml("file", Store.Find(q.Arg[0], q.A, "backup"), true)));
            On("GET", "preview/{id}/download", q => Preview(q, Store.Find(q.Arg[0], q.A, "my", "group", "sync", "backup"), 2));
            On("GET", "tag", q =>
            {
                var tags = Store.D.Tags.Where(t => t.Owner == q.A.Id);
                var l = Page(q, q.P("sort_by") == "use_time" ? Sort(q, tags, t => t.Used) : Sort(q, tags, t => t.Name));
                return Response(XList("tags", l.Select(t => X("tag", X("tag_name", t.Name), X("use_time", t.Used)))));
            });
        }

        static object Login(Req q)
        {
            var a = Store.Account(q.P("login_id") ?? "");
            CheckImageAuth(q);
            if (a == null || a.Password != q.P("password")) throw new Fail(401, 1002, "wrong login ID or password");
            if (a.Has("locked")) throw new Fail(403, 1004, "account locked");
            if (a.Has("notcontracted"))
                throw string.IsNullOrEmpty(q.Header("X-VELRINIX-Terminal-auth-id")) ? new Fail(403, 1231, "account not contracted") : new Fail(403, 1230, "line not contracted");
            if (a.Has("unpaid")) throw new Fail(403, 9006, "monthly fee unpaid");
            if (a.Has("lineauthfail")) throw new Fail(403, 4005, "own-line authentication failed", Response(X("authority", a.Admin ? 0 : 1)));
            var s = new Session { Id = Guid.NewGuid().ToString("N"), Login = a.Id };
            Store.D.Sessions.Add(s);
            return Response(X("session_id", s.Id), X("account_id", a.Id), X("login_id", a.Id), X("email", a.Mail), X("nickname", a.Nick),
                X("authority", a.Admin ? 0 : 1), X("mynumber_auth", a.Has("mynumber") ? 1 : 0),
                X("login_flag", a.Has("firstlogin") ? 0 : 1), X("registration", a.Mail.Length > 0 ? 1 : 0));
        }

        static XElement UserInfo(Account a) => Response(X("account_id", a.Id), X("login_id", a.Id), X("nickname", a.Nick), X("email", a.Mail),
            X("registration", a.Mail.Length > 0 ? 1 : 0), X("authority", a.Admin ? 0 : 1), X("twitter", 0), X("facebook", 0),
            X("user_status", 0), X("plan", 0), X("share", 0), X("contest", 0), X("profile", 0), X("office_license", 0),
            X("security_folder_access", 1), X("oem_enterprise_code", ""), X("service_identifier", ""), X("mynumber_auth", a.Has("mynumber") ? 1 : 0));

        static int AreaNo(string area) => Array.IndexOf(new[] { "", "my", "group", "backup", "sync" }, area);

        static string DownloadUrl(Node n) => n.Area == "backup" ? $"{Prefix}/securitybackup/{n.Id}/download" : $"{Prefix}/file/{n.Id}/download";

        /// <summary>A folder or file in the superset of the fields the client's list, search and info classes read.</summary>
        public static XElement NodeXml(string tag, Node n, bool detail = false)
        {
            var parent = n.Parent == 0 ? null : Store.Get(n.Parent);
            var owner = Store.Account(n.Owner);
            var ad = AutoDeleteDate(n);
            var e = X(tag, X("account_id", n.Owner), X("file_id", n.Id), X("file_path", Store.PathOf(n)), X("file_id_path", Store.IdPathOf(n)),
                X("file_type", n.Type), X("parent_file_type", parent?.Type ?? ""), X("storage_sub_folder", 0), X("storage_folder", AreaNo(n.Area)),
                X("folder_flg", n.Folder ? 1 : 0), X("file_name", n.Name), X("save_time", n.Saved), X("thumb_url", n.Image ? DownloadUrl(n) + "?image_size=thumb" : ""),
                X("share_status", 0), X("attachment", 0), X("exclusion", 0), X("view_only", 0), X("file_placement_limit", 0),
                X("auto_delete", n.Ad == null ? 0 : 1), X("auto_delete_propriety", n.Area == "mynumber" ? 0 : 1),
                X("auto_delete_date", ad?.ToString("yyyy/MM/dd") ?? ""), X("auto_delete_state", ad == null ? "" : ad < DateTime.Today ? "1" : "0"),
                X("sync_configuration", Store.Chain(n).Any(x => x.Sync != null) ? 1 : 0), X("nickname", owner?.Nick ?? ""), X("login_id", n.Owner));
            if (n.Folder) e.Add(X("folder_name", n.Name));
            else e.Add(X("modified_time", n.Modified), X("file_size", n.Size), X("extension", n.Ext), X("preview_url", n.Image ? DownloadUrl(n) + "?image_size=preview" : ""),
                X("office_support_file", new[] { "doc", "docx", "xls", "xlsx", "ppt", "pptx" }.Contains(n.Ext) ? 1 : 0), X("preview_support_file", n.Image ? 1 : 0));
            if (n.Area == "backup") e.Add(X("file_path_with_nickname", "//" + (owner?.Nick ?? n.Owner) + Store.PathOf(n).Substring(1)));
            if (n.Ad != null)
                e.Add(X("auto_delete_warning", n.Ad.Warning ?? "0"), X("count_start_date_set", n.Ad.StartSet), X("count_start_date", n.Ad.Start ?? ""), X("retention_period_unit", n.Ad.Unit),
                    X("retention_period", n.Ad.Period), X("auto_delete_days", Math.Max(0, (int)(ad.Value - DateTime.Today).TotalDays)));
            if (detail)
            {
                e.Add(XList("tags", n.Tags.Select(t => X("tag", X("tag_name", t)))),
                    XList("generations", n.Gens.OrderByDescending(g => g.No).Select(g => X("generation", X("target_date", g.Date), X("generation_number", g.No), X("file_size", g.Size)))));
                if (n.Image && File.Exists(Store.Blob(n.Id)))
                    e.Add(X("preview", new XAttribute("base64", "true"), Convert.ToBase64String(Scaled(Store.Blob(n.Id), ImageSizes["preview"]))));
            }
            return e;
        }

        static DateTime? AutoDeleteDate(Node n)
        {
            if (n.Ad == null) return null;
            DateTime start = DateTime.TryParse(n.Ad.StartSet == "1" ? n.Ad.Start : n.Saved, out var d) ? d.Date : DateTime.Today;
            int p = int.TryParse(n.Ad.Period, out var v) ? v : 0;
            return n.Ad.Unit == "1" ? start.AddDays(p) : start.AddYears(p);
        }

        static IEnumerable<Node> Filter(Req q, IEnumerable<Node> items)
        {
            string kind = q.P("kind"), from = q.P("from_date_time"), to = q.P("to_date_time");
            return items.Where(n => kind == "file" ? !n.Folder : kind == "folder" ? n.Folder : kind == "photo" ? n.Image : true)
                .Where(n => string.IsNullOrEmpty(from) || string.CompareOrdinal(n.Saved, from) >= 0)
                .Where(n => string.IsNullOrEmpty(to) || string.CompareOrdinal(n.Saved, to) <= 0);
        }

        /// <summary>Sorts by sort_by (name, extension, modified_time, save_time), folders first, then pages.</summary>
        static XElement[] SortPage(Req q, IEnumerable<Node> items)
        {
            string s = q.P("sort_by");
            Func<Node, string> key = s == "extension" ? n => n.Ext : s == "modified_time" ? n => n.Modified ?? n.Saved : s == "save_time" ? (Func<Node, string>)(n => n.Saved) : n => n.Name;
            var l = Sort(q, items, key);
            var page = Page(q, l.Where(n => n.Folder).Concat(l.Where(n => !n.Folder)).ToList());
            return new[] { XList("folders", page.Where(n => n.Folder).Select(n => NodeXml("folder", n))), XList("files", page.Where(n => !n.Folder).Select(n => NodeXml("file", n))) };
        }

        static object FolderList(Req q, string parent, bool security)
        {
            var a = q.A;
            IEnumerable<Node> items;
            if (string.IsNullOrEmpty(parent))
                items = security ? (a.Admin ? Store.Accounts() : new List<Account> { a }).Select(x => Store.Root(x, "backup")).ToList()
                    : new[] { Store.Root(a, "my"), Store.Root(a, "group") }.Concat(q.P("sync_root_disable") == "1" ? new Node[0] : new[] { Store.Root(a, "sync") })
                        .Concat(q.P("secret_disable") == "1" ? new Node[0] : Store.Children(Store.Root(a, "backup").Id).Where(n => n.Type == "3")).ToList();
            else
            {
                var p = Store.Find(parent, a, security ? new[] { "backup" } : Online.Concat(new[] { "backup" }).ToArray());
                if (!p.Folder) throw Missing("folder " + parent);
                items = Store.Children(p.Id).Where(n => Store.Visible(n, a)).ToList();
                items = items.Union(Store.SharedUnder(p, a)).ToList();
            }
            var r = Response(SortPage(q, Filter(q, items)));
            if (!security) r.AddFirst(X("parent_view_only", 0));
            return r;
        }

        static object Search(Req q)
        {
            var a = q.A;
            string kw = q.P("keyword") ?? "", st = q.P("search_type"), id = q.P("target_folder_id");
            var tags = q.All("tag[]").Where(t => !string.IsNullOrEmpty(t)).ToList();
            if (kw.Length == 0 && tags.Count == 0) throw Bad("keyword");
            IEnumerable<Node> scope;
            if (!string.IsNullOrEmpty(id))
            {
                var folder = Store.Find(id, a, "my", "group", "sync", "backup");
                scope = Store.Subtree(folder).Skip(1).Union(Store.SharedUnder(folder, a).SelectMany(Store.Subtree)).Where(n => Store.Visible(n, a));
            }
            else
            {
                var areas = q.All("target_folder[]").Where(t => t.Length > 0).ToList();
                if (areas.Count == 0) areas = q.P("sync_root_disable") == "1" ? new List<string> { "my", "group" } : Online.ToList();
                if (q.P("secret_disable") == "1") areas.Remove("backup");
                scope = Store.D.Nodes.Where(n => n.Parent != 0 && areas.Contains(n.Area) && (n.Area == "backup" ? n.Owner == a.Id : Store.Visible(n, a)));
            }
            string k = kw.ToLowerInvariant();
            Func<string, bool> match = st == "exact_match" ? s => s == k : st == "forward_match" ? s => s.StartsWith(k) : st == "backward_match" ? (Func<string, bool>)(s => s.EndsWith(k)) : s => s.Contains(k);
            var found = scope.Where(n => k.Length == 0 || match(n.Name.ToLowerInvariant())).Where(n => tags.All(n.Tags.Contains)).ToList();
            return Response(SortPage(q, Filter(q, found)));
        }

        static object CreateFolder(Req q)
        {
            var p = Store.Find(q.Arg[0], q.A, "my", "group", "sync", "backup");
            if (!p.Folder) throw Missing("folder " + q.Arg[0]);
            string name = q.Need("folder_name");
            var n = Store.Children(p.Id).FirstOrDefault(x => x.Folder && x.Name == name);
            if (n != null && q.P("exists_flg") != "1") throw new Fail(409, 1135, "folder exists: " + name);
            if (n == null)
            {
                n = Store.Add(p, name, true, q.A.Id);
                n.Modified = q.P("mtime") ?? n.Modified;
                n.Tags = q.All("tag[]").Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
                Store.UseTags(q.A, n.Tags);
            }
            return Response(X("file_id", n.Id));
        }

        /// <summary>One piece of an upload, written at X-VELRINIX-File-Offset; the last piece makes the file
        /// (a new generation when the name exists) and answers its ID.</summary>
        static object Upload(Req q)
        {
            var p = Store.Find(q.Arg[0], q.A, "my", "group", "sync", "backup");
            if (!p.Folder) throw Missing("folder " + q.Arg[0]);
            var part = q.Parts.FirstOrDefault(x => x.FileName != null) ?? throw Bad("file");
            string name = Path.GetFileName(part.FileName.Replace('\\', '/'));
            if (name.Length == 0) throw Bad("file name");
            long total = q.Long("X-VELRINIX-File-Size", part.Data.Length), offset = q.Long("X-VELRINIX-File-Offset", 0);
            string key = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(q.A.Id + "/" + name))).Replace("-", "");
            string tmp = Path.Combine(Store.Dir, "blobs", "up-" + p.Id + "-" + key);
            long done;
            using (var f = new FileStream(tmp, offset == 0 ? FileMode.Create : FileMode.OpenOrCreate))
            {
                f.Position = offset;
                f.Write(part.Data, 0, part.Data.Length);
                done = f.Length;
            }
            Resp.Value.AddHeader("X-VELRINIX-File-Size-Completion", done.ToString());
            if (done < total) return null;
            var n = Store.Children(p.Id).FirstOrDefault(x => !x.Folder && x.Name == name);
            if (n == null) n = Store.Add(p, name, false, q.A.Id);
            else
            {
                int no = n.Gens.Count == 0 ? 1 : n.Gens.Max(g => g.No) + 1;
                File.Move(Store.Blob(n.Id), Store.Blob(n.Id, no));
                n.Gens.Add(new Gen { No = no, Date = n.Saved, Size = n.Size });
            }
            if (File.Exists(Store.Blob(n.Id))) File.Delete(Store.Blob(n.Id));
            File.Move(tmp, Store.Blob(n.Id));
            n.Size = done;
            n.Saved = n.Modified = Store.Now();
            n.Tags = n.Tags.Union(q.All("tag[]").Where(t => !string.IsNullOrEmpty(t))).ToList();
            Store.UseTags(q.A, n.Tags);
            return Response(X("file_id", n.Id));
        }

        /// <summary>The stored bytes (generation g when not 0), scaled for image_size, sliced for the
        /// X-VELRINIX-File-Offset / X-VELRINIX-Filepart-Size headers.</summary>
        public static Bin Download(Req q, Node n, int g)
        {
            string path = Store.Blob(n.Id, g), size = q.P("image_size");
            if (n.Folder || !File.Exists(path)) throw Missing("file " + n.Id);
            byte[] data;
            string type = MimeMapping.GetMimeMapping(n.Name);
            if (!string.IsNullOrEmpty(size) && size != "large")
            {
                if (!n.Image || !ImageSizes.ContainsKey(size)) throw Bad("image_size");
                data = Scaled(path, ImageSizes[size]);
                type = "image/jpeg";
            }
            else data = File.ReadAllBytes(path);
            long total = data.Length, off = q.Long("X-VELRINIX-File-Offset", -1), part = q.Long("X-VELRINIX-Filepart-Size", -1);
            if (off >= 0 || part >= 0)
            {
                off = Math.Max(0, off);
                if (off > total) throw Bad("X-VELRINIX-File-Offset");
                data = data.Skip((int)off).Take((int)(part < 0 ? total - off : Math.Min(part, total - off))).ToArray();
            }
            return new Bin { Data = data, Type = type, FileSize = total };
        }

        public static byte[] Scaled(string path, int max)
        {
            using (var img = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
            {
                double k = Math.Min(1.0, (double)max / Math.Max(img.Width, img.Height));
                using (var bmp = new Bitmap(img, Math.Max(1, (int)(img.Width * k)), Math.Max(1, (int)(img.Height * k))))
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Jpeg);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>Preview pages (base64 JPEG); a picture has one page.</summary>
        public static XElement Preview(Req q, Node n, int defLimit)
        {
            if (!n.Image || !File.Exists(Store.Blob(n.Id))) throw new Fail(400, 1001, "no preview for this file");
            var pages = new List<string> { Convert.ToBase64String(Scaled(Store.Blob(n.Id), ImageSizes["preview"])) };
            int offset = Math.Max(0, q.Int("offset", 0));
            var page = Page(q, pages, defLimit);
            return Response(XList("pages", page.Select((p, i) => X("page", X("page_no", offset + i + 1), X("preview", new XAttribute("base64", "true"), p)))),
                X("next_page", offset + page.Count < pages.Count ? offset + page.Count + 1 : 0));
        }
    }
}
