// The auto-backup part of the stand-in server (see Program.cs): what the backup run reads beyond the
// storage calls of Storage.cs.
//
//   GET /service/velrinix/securitybackup/folder/{id}/relative_path/list   header X-VELRINIX-Session-id
//     200 <response><path file_id="…" folder_flg="0|1">a/b.txt</path>…</response>: every file and
//     folder below the folder {id} of the backup area, by its path relative to {id} ('/'-separated),
//     parents before children. The run compares it with the PC folder when the "check the files on
//     the server" setting is on, and a restore of a folder downloads the files it names.
//     Errors: 404 with 1106 when {id} is not a folder of the backup area.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace VelrinixServer
{
    static partial class Srv
    {
        static partial void RegisterBackup()
        {
            On("GET", "securitybackup/folder/{id}/relative_path/list", q =>
            {
                var top = Store.Find(q.Arg[0], q.A, "backup");
                if (!top.Folder) throw Missing("folder " + q.Arg[0]);
                var paths = new List<XElement>();
                var queue = new Queue<KeyValuePair<Node, string>>();
                queue.Enqueue(new KeyValuePair<Node, string>(top, ""));
                while (queue.Count > 0)
                {
                    var d = queue.Dequeue();
                    foreach (var n in Store.Children(d.Key.Id).OrderBy(x => x.Name, System.StringComparer.Ordinal).ToList())
                    {
                        string rel = d.Value.Length == 0 ? n.Name : d.Value + "/" + n.Name;
                        paths.Add(new XElement("path", new XAttribute("file_id", n.Id), new XAttribute("folder_flg", n.Folder ? 1 : 0), rel));
                        if (n.Folder) queue.Enqueue(new KeyValuePair<Node, string>(n, rel));
                    }
                }
                return Response(paths.ToArray());
            });
        }
    }
}
