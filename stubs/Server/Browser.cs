// The folder list window's file operations (part of the stand-in server, see Program.cs). The
// client's first commit gives these calls no shape; the client's CInterfaceFileOperation speaks them:
//   POST /service/velrinix/file/{id}/rename   form file_name                      -> <file_id/>
//        an empty name 400/1001; a same-name item in the folder 409/1135.
//   POST /service/velrinix/file/{id}/delete                                        -> <file_id/>
//   POST /service/velrinix/file/{id}/move     form to_folder_id                    -> <file_id/>
//        a same-name item in the target 409/1210; a folder into itself or below it 400/1001.
//   POST /service/velrinix/file/{id}/copy     form to_folder_id, overwrite_flg, recursive, check
//        check=1: a same-name item in the target answers 409/1210 and nothing is copied.
//        overwrite_flg (the copy settings window's choice) 1: copied under another name ("name (2).ext",
//        the first free number); 3: the same-name item is replaced; 2: a folder is merged into the
//        same-name folder (its contents copied into it), a file replaces.
//        recursive=1 copies a folder's contents, 0 only the folder itself.     -> <file_id/>
//   POST /service/velrinix/file/{id}/tag      form tag[] (the whole new set; none clears it) -> <file_id/>
//   GET  /service/velrinix/file/{id}/size     -> <file_id/><file_count/><folder_count/><file_size/>
//        (a folder: the files and folders below it and their total size; a file: itself)
// Restore points and generation downloads use GET /file/{id} (generations) and
// GET /file/{id}/download?generation_number=n; thumbnails the thumb_url the list answers.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VelrinixServer
{
    static partial class Srv
    {
        static readonly string[] AllAreas = { "my", "group", "sync", "backup" };
        /// <summary>The account of the call being served (none without a session): the id paths are written as it sees them.</summary>
        public static readonly System.Threading.ThreadLocal<Account> Viewer = new System.Threading.ThreadLocal<Account>();

        static partial void RegisterBrowser()
        {
            On("POST", "file/{id}/rename", q =>
            {
                var n = Store.Find(q.Arg[0], q.A, AllAreas);
                string name = q.Need("file_name");
                if (n.Parent == 0) throw Bad("root folder");
                if (Store.Children(n.Parent).Any(x => x != n && x.Name == name)) throw new Fail(409, 1135, "exists: " + name);
                n.Name = name;
                n.Modified = Store.Now();
                return Response(X("file_id", n.Id));
            });
            On("POST", "file/{id}/delete", q =>
            {
                var n = Store.Find(q.Arg[0], q.A, AllAreas);
                if (n.Parent == 0) throw Bad("root folder");
                Store.Remove(n);
                return Response(X("file_id", n.Id));
            });
            On("POST", "file/{id}/move", q =>
            {
                var n = Store.Find(q.Arg[0], q.A, AllAreas);
                var to = Target(q);
                if (n.Parent == 0 || Store.Chain(to).Contains(n)) throw Bad("to_folder_id");
                if (to.Id == n.Parent) return Response(X("file_id", n.Id));
                if (Store.Children(to.Id).Any(x => x.Name == n.Name)) throw new Fail(409, 1210, "exists: " + n.Name);
                foreach (var x in Store.Subtree(n)) x.Area = to.Area;
                n.Parent = to.Id;
                return Response(X("file_id", n.Id));
            });
            On("POST", "file/{id}/copy", q =>
            {
                var n = Store.Find(q.Arg[0], q.A, AllAreas);
                var to = Target(q);
                if (Store.Chain(to).Contains(n)) throw Bad("to_folder_id");
                var same = Store.Children(to.Id).FirstOrDefault(x => x.Name == n.Name);
                if (same != null && q.P("check") == "1") throw new Fail(409, 1210, "exists: " + n.Name);
                return Response(X("file_id", Copy(n, to, same, q.P("overwrite_flg") ?? "2", q.P("recursive") == "1", q.A).Id));
            });
            On("POST", "file/{id}/tag", q =>
            {
                var n = Store.Find(q.Arg[0], q.A, AllAreas);
                n.Tags = q.All("tag[]").Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
                Store.UseTags(q.A, n.Tags);
                return Response(X("file_id", n.Id));
            });
            On("GET", "file/{id}/size", q =>
            {
                var n = Store.Find(q.Arg[0], q.A, AllAreas);
                var below = n.Folder ? Store.Subtree(n).Skip(1).Where(x => Store.Visible(x, q.A)).ToList() : new List<Node> { n };
                return Response(X("file_id", n.Id), X("file_count", below.Count(x => !x.Folder)), X("folder_count", below.Count(x => x.Folder)),
                    X("file_size", below.Where(x => !x.Folder).Sum(x => x.Size)));
            });
        }

        static Node Target(Req q)
        {
            var to = Store.Find(q.Need("to_folder_id"), q.A, AllAreas);
            if (!to.Folder) throw Missing("folder " + to.Id);
            return to;
        }

        /// <summary>Copies n into the folder to; same is the item of that name already there (or null).</summary>
        static Node Copy(Node n, Node to, Node same, string flg, bool recursive, Account a)
        {
            Node c;
            string name = n.Name;
            if (same != null && flg == "1")
            {
                string stem = n.Folder ? n.Name : Path.GetFileNameWithoutExtension(n.Name), ext = n.Folder ? "" : Path.GetExtension(n.Name);
                for (int i = 2; Store.Children(to.Id).Any(x => x.Name == name); i++) name = stem + " (" + i + ")" + ext;
                same = null;
            }
            if (same != null && flg == "2" && same.Folder && n.Folder) c = same;
            else
            {
                if (same != null) Store.Remove(same);
                c = Store.Add(to, name, n.Folder, a.Id, n.Folder ? "0" : n.Type);
                c.Area = to.Area;
                c.Size = n.Size;
                c.Modified = n.Modified;
                c.Tags = n.Tags.ToList();
                if (!n.Folder && File.Exists(Store.Blob(n.Id))) File.Copy(Store.Blob(n.Id), Store.Blob(c.Id), true);
            }
            if (n.Folder && recursive)
                foreach (var child in Store.Children(n.Id).ToList())
                    Copy(child, c, Store.Children(c.Id).FirstOrDefault(x => x.Name == child.Name), flg, true, a);
            return c;
        }
    }
}
