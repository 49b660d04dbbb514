// Office Online editing (part of the stand-in server, see Program.cs). The client's Office code
// (VELRINIXOffice) speaks these; no shape of them exists elsewhere in the client's C# code.
//
// Office Online, the editor itself, can't be had here: "office/edit/{token}" is a plain stand-in of
// its edit page. It shows the file of an edit session and takes the document's new content as a
// file upload, the way the editor would save it, so an edit can be made by hand in a browser.
//
//   POST office/new              form parent_id, file_name, extension (docx|xlsx|pptx): an empty file
//                                in the folder (name-1.ext ... when the name is taken); <file_id>.
//   POST office/{id}/edit        form edit_type: 0 the original, 1 a copy, 2 re-edit one's own session.
//                                <status>: 0 opened (<session_id>, <edit_url>, <access_token>),
//                                2 another account holds the file (<nickname> of the holder),
//                                4 one's own session on it is still open (re-edit?),
//                                5 one's own edits of it are not written back yet.
//                                415 with 1199: a type Office Online does not take.
//   GET/POST office/edit/{token} the stand-in edit page / its save (multipart, the part with a file
//                                name is the new content); no session header, the token is the key.
//   GET office/edit/{token}/content  the current content of the session.
//   POST office/end              form session_id: the browser was closed; the lock is released, the
//                                edited content waits to be written back.
//   GET office/file/list         <files><file> each session of the account not written back yet
//                                (<edit_status> 1 while its browser is open).
//   POST office/file/{sid}/update form folder_id: writes the content into the folder (the original
//                                of an edit of the original into its own folder: a new generation of
//                                it; else a new file, name-1.ext ... when the name is taken); 404 with
//                                1106 when the folder is gone.
//   DELETE office/file/{sid}     discards the session and its content.
// State: each session is a per-account setting "office:<sid>" in index.xml, its content
// blobs/office-<sid>.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace VelrinixServer
{
    static partial class Srv
    {
        static readonly string[] OfficeTypes = { "docx", "xlsx", "pptx" };

        class OfficeSession
        {
            public string Owner, Id, FileId, Name, Token, Started;
            public bool Active, Edited, Copy;
            public string Blob => Path.Combine(Store.Dir, "blobs", "office-" + Id);

            public static OfficeSession From(Setting s)
            {
                var v = s.Value.Split('\t');
                return new OfficeSession
                {
                    Owner = s.Owner, Id = s.Key.Substring(7), FileId = v[0], Name = v[1], Token = v[2], Started = v[3],
                    Active = v[4] == "1", Edited = v[5] == "1", Copy = v[6] == "1",
                };
            }

            public void Save() => Store.Set(Store.Account(Owner), "office:" + Id,
                string.Join("\t", FileId, Name, Token, Started, Active ? "1" : "0", Edited ? "1" : "0", Copy ? "1" : "0"));
        }

        static System.Collections.Generic.IEnumerable<OfficeSession> OfficeSessions() =>
            Store.D.Settings.Where(s => s.Key.StartsWith("office:")).Select(OfficeSession.From).ToList();

        static OfficeSession OwnSession(Req q, string sid) =>
            OfficeSessions().FirstOrDefault(s => s.Id == sid && s.Owner == q.A.Id) ?? throw Missing("office session " + sid);

        static OfficeSession TokenSession(string token) =>
            OfficeSessions().FirstOrDefault(s => s.Token == token) ?? throw Missing("edit token");

        /// <summary>A free name in the folder: the name, else name-1.ext, name-2.ext ...</summary>
        static string FreeName(Node folder, string name)
        {
            string stem = Path.GetFileNameWithoutExtension(name), ext = Path.GetExtension(name);
            string n = name;
            for (int i = 1; Store.Children(folder.Id).Any(x => !x.Folder && x.Name == n); i++) n = stem + "-" + i + ext;
            return n;
        }

        static Node NewFile(Req q, Node folder, string name, byte[] data)
        {
            var n = Store.Add(folder, FreeName(folder, name), false, q.A.Id);
            File.WriteAllBytes(Store.Blob(n.Id), data);
            n.Size = data.Length;
            return n;
        }

        static partial void RegisterOffice()
        {
            On("POST", "office/new", q =>
            {
                var p = Store.Find(q.Need("parent_id"), q.A, Online);
                if (!p.Folder) throw Missing("folder " + p.Id);
                string ext = q.Need("extension").TrimStart('.').ToLowerInvariant();
                if (!OfficeTypes.Contains(ext)) throw Bad("extension");
                return Response(X("file_id", NewFile(q, p, q.Need("file_name") + "." + ext, new byte[0]).Id));
            });
            On("POST", "office/{id}/edit", q =>
            {
                var n = Store.Find(q.Arg[0], q.A, Online);
                if (n.Folder) throw Missing("file " + n.Id);
                if (!OfficeTypes.Contains(n.Ext)) throw new Fail(415, 1199, "not an Office Online file type: " + n.Ext);
                string type = q.P("edit_type") ?? "0";
                var onFile = OfficeSessions().Where(s => s.FileId == n.Id.ToString() && !s.Copy).ToList();
                var own = onFile.FirstOrDefault(s => s.Owner == q.A.Id && s.Active);
                if (type == "0")
                {
                    var holder = onFile.FirstOrDefault(s => s.Owner != q.A.Id && s.Active);
                    if (holder != null) return Response(X("status", 2), X("nickname", Store.Account(holder.Owner)?.Nick ?? holder.Owner));
                    if (own != null) return Response(X("status", 4));
                    if (onFile.Any(s => s.Owner == q.A.Id && s.Edited)) return Response(X("status", 5));
                }
                var sn = type == "2" ? own : null;
                if (sn == null)
                {
                    sn = new OfficeSession
                    {
                        Owner = q.A.Id, Id = Store.NewId(), FileId = n.Id.ToString(), Name = n.Name, Token = Guid.NewGuid().ToString("N"),
                        Started = Store.Now(), Active = true, Copy = type == "1",
                    };
                    File.Copy(Store.Blob(n.Id), sn.Blob, true);
                    sn.Save();
                }
                return Response(X("status", 0), X("session_id", sn.Id), X("edit_url", $"{Prefix}/office/edit/{sn.Token}"), X("access_token", sn.Token));
            });
            On("GET", "office/edit/{token}", q => EditPage(TokenSession(q.Arg[0]), null), false);
            On("GET", "office/edit/{token}/content", q =>
            {
                var s = TokenSession(q.Arg[0]);
                return new Bin { Data = File.ReadAllBytes(s.Blob), Type = MimeMapping.GetMimeMapping(s.Name), FileSize = new FileInfo(s.Blob).Length };
            }, false);
            On("POST", "office/edit/{token}", q =>
            {
                var s = TokenSession(q.Arg[0]);
                if (!s.Active) throw new Fail(409, 1106, "the edit session has ended");
                var part = q.Parts.FirstOrDefault(x => x.FileName != null) ?? throw Bad("file");
                File.WriteAllBytes(s.Blob, part.Data);
                s.Edited = true;
                s.Save();
                return EditPage(s, "saved " + part.Data.Length + " bytes");
            }, false);
            On("POST", "office/end", q =>
            {
                var s = OwnSession(q, q.Need("session_id"));
                s.Active = false;
                s.Save();
                return null;
            });
            On("GET", "office/file/list", q =>
            {
                var l = OfficeSessions().Where(s => s.Owner == q.A.Id).ToList();
                return Response(XList("files", l.Select(s => X("file", X("session_id", s.Id), X("file_id", s.FileId), X("file_name", s.Name),
                    X("extension", Path.GetExtension(s.Name).TrimStart('.')), X("file_size", new FileInfo(s.Blob).Length), X("save_time", s.Started),
                    X("edit_status", s.Active ? 1 : 0), X("edited", s.Edited ? 1 : 0), X("copy_flg", s.Copy ? 1 : 0)))));
            });
            On("POST", "office/file/{sid}/update", q =>
            {
                var s = OwnSession(q, q.Arg[0]);
                var dest = Store.Find(q.Need("folder_id"), q.A, Online);
                if (!dest.Folder) throw Missing("folder " + dest.Id);
                byte[] data = File.ReadAllBytes(s.Blob);
                var orig = Store.Get(long.Parse(s.FileId));
                Node n;
                if (!s.Copy && orig != null && orig.Parent == dest.Id)
                {
                    n = orig;
                    int no = n.Gens.Count == 0 ? 1 : n.Gens.Max(g => g.No) + 1;
                    File.Move(Store.Blob(n.Id), Store.Blob(n.Id, no));
                    n.Gens.Add(new Gen { No = no, Date = n.Saved, Size = n.Size });
                    File.WriteAllBytes(Store.Blob(n.Id), data);
                    n.Size = data.Length;
                    n.Saved = n.Modified = Store.Now();
                }
                else n = NewFile(q, dest, s.Name, data);
                DropSession(s);
                return Response(X("file_id", n.Id));
            });
            On("DELETE", "office/file/{sid}", q =>
            {
                DropSession(OwnSession(q, q.Arg[0]));
                return null;
            });
        }

        static void DropSession(OfficeSession s)
        {
            Store.D.Settings.RemoveAll(x => x.Owner == s.Owner && x.Key == "office:" + s.Id);
            File.Delete(s.Blob);
        }

        static Bin EditPage(OfficeSession s, string note)
        {
            string name = HttpUtility.HtmlEncode(s.Name), url = $"{Prefix}/office/edit/{s.Token}";
            string html = "<!DOCTYPE html><html><head><meta charset=\"UTF-8\"><title>" + name + "</title></head><body>" +
                "<p>Office Online stand-in: " + name + (s.Active ? "" : " (session ended)") + "</p>" +
                (note == null ? "" : "<p>" + HttpUtility.HtmlEncode(note) + "</p>") +
                "<p><a href=\"" + url + "/content\">current content</a></p>" +
                "<form method=\"post\" enctype=\"multipart/form-data\" action=\"" + url + "\">" +
                "<input type=\"file\" name=\"file\"><input type=\"submit\" value=\"save\"></form></body></html>";
            byte[] b = Encoding.UTF8.GetBytes(html);
            return new Bin { Data = b, Type = "text/html; charset=UTF-8", FileSize = b.Length };
        }
    }
}
