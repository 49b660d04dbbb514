// Replaces the storage service's auto-delete list and its deleted-files notice (part of the stand-in
// server, see Program.cs). Files fall due by the setting on themselves or on a folder above them
// (counted from the file's save date, or from the set start date); the notice call deletes the due
// files of every account, keeps their names per owner, and hands them to the owner once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace VelrinixServer
{
    static partial class Srv
    {
        static partial void RegisterAutoDelete()
        {
            // type 0/1: folders whose count starts at each file's save date / at a set date;
            // type 2/3: files likewise; file_id: the files under that folder. Due within a year, at most 1000.
            On("GET", "auto_delete/list", q =>
            {
                string type = q.P("type") ?? "0", id = q.P("file_id");
                IEnumerable<Node> l;
                if (!string.IsNullOrEmpty(id))
                {
                    var folder = Store.Find(id, q.A, Online);
                    if (!folder.Folder || folder.Ad == null) throw Missing("auto-delete folder " + id);
                    l = Store.Subtree(folder).Where(n => !n.Folder).Select(n => n.Ad != null ? n : WithSetting(n, folder.Ad));
                }
                else
                {
                    bool folders = type == "0" || type == "1";
                    string startSet = type == "1" || type == "3" ? "1" : "0";
                    l = Store.D.Nodes.Where(n => n.Ad != null && n.Folder == folders && n.Ad.StartSet == startSet && Online.Contains(n.Area) && Store.Visible(n, q.A));
                }
                var limit = DateTime.Today.AddYears(1);
                var all = l.Where(n => AutoDeleteDate(n) <= limit).OrderBy(n => AutoDeleteDate(n)).Take(1000).ToList();
                var page = Page(q, all, 200);
                return Response(XList("folders", page.Where(n => n.Folder).Select(n => NodeXml("folder", n))),
                    XList("files", page.Where(n => !n.Folder).Select(n => NodeXml("file", n))));
            });

            // Deletes what is due, then reports the caller's deleted files since the last read (mark_read=1 clears).
            On("GET", "auto_delete/update", q =>
            {
                SweepAutoDelete();
                var names = (Store.Get(q.A, "ad_deleted") ?? "").Split('\n').Where(s => s.Length > 0).ToList();
                if (q.P("mark_read") == "1") Store.Set(q.A, "ad_deleted", "");
                return Response(XList("files", names.Select(p => X("file", X("file_path", p)))));
            });
        }

        /// <summary>A copy of the file carrying the folder's setting (the file itself is not changed).</summary>
        static Node WithSetting(Node n, AutoDel ad) => new Node
        {
            Id = n.Id, Parent = n.Parent, Size = n.Size, Owner = n.Owner, Area = n.Area, Name = n.Name, Type = n.Type,
            Saved = n.Saved, Modified = n.Modified, Folder = n.Folder, Tags = n.Tags, Gens = n.Gens, Ad = ad,
        };

        /// <summary>Removes every file whose own or inherited auto-delete date has passed; the paths go to the owner's list.</summary>
        static void SweepAutoDelete()
        {
            var due = new List<Node>();
            foreach (var n in Store.D.Nodes.Where(x => !x.Folder && Online.Contains(x.Area)).ToList())
            {
                var ad = n.Ad ?? Store.Chain(n).Where(x => x.Folder && x.Ad != null).Select(x => x.Ad).LastOrDefault();
                if (ad != null && AutoDeleteDate(WithSetting(n, ad)) < DateTime.Today) due.Add(n);
            }
            foreach (var g in due.GroupBy(n => n.Owner))
            {
                var a = Store.Account(g.Key);
                var paths = g.Select(Store.PathOf).ToList();
                foreach (var n in g) Store.Remove(n);
                if (a != null) Store.Set(a, "ad_deleted", string.Join("\n", new[] { Store.Get(a, "ad_deleted") ?? "" }.Concat(paths).Where(s => s.Length > 0)));
            }
        }
    }
}
