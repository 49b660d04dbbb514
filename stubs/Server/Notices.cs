// Replaces the storage service's notices and installer download (part of the stand-in server, see
// Program.cs). A notice is a line of <dataFolder>/notices.txt, read again on every call; its image and
// installer are files beside it. Whether a notice was read or set not to show again is the client's.
//   notices.txt: one notice a line, tab-separated (later columns may be left off; '#' starts a comment line):
//     id  text  image-file  plan-change-page  share-page  update(0/1)  installer-file  dont-show-again-box(1/0)  kind  remaining-days
//   "\n" in the text is a line break. Kind '1' is a notice that runs out when its remaining days reach 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace VelrinixServer
{
    static partial class Srv
    {
        static List<string[]> Notices()
        {
            string p = Path.Combine(Store.Dir, "notices.txt");
            if (!File.Exists(p)) return new List<string[]>();
            return File.ReadAllLines(p).Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
                .Select(l => { var c = l.Split('\t'); Array.Resize(ref c, Math.Max(c.Length, 10)); return c.Select(x => (x ?? "").Trim()).ToArray(); })
                .ToList();
        }

        static string[] Notice(string id) => Notices().FirstOrDefault(c => c[0] == id) ?? throw Missing("notice " + id);

        static Bin NoticeFile(string name, bool need)
        {
            string p = name.Length == 0 ? null : Path.Combine(Store.Dir, name);
            if (p == null || !File.Exists(p))
            {
                if (need) throw Missing("file " + name);
                return new Bin { Data = new byte[0], Type = "application/octet-stream" };
            }
            byte[] b = File.ReadAllBytes(p);
            return new Bin { Data = b, Type = "application/octet-stream", FileSize = b.Length };
        }

        static partial void RegisterNotices()
        {
            On("GET", "notice/list", q => Response(XList("notices", Notices().Select(c => X("notice",
                X("notice_id", c[0]), X("message", c[1].Replace("\\n", "\n")), X("image", c[2].Length > 0 ? 1 : 0),
                X("transition", c[3]), X("share_page", c[4]), X("update", c[5] == "1" ? 1 : 0),
                X("installer", Path.GetFileName(c[6])), X("check", c[7] == "0" ? 0 : 1),
                X("kind", c[8]), X("remain", int.TryParse(c[9], out int r) ? r : 0))))));
            // The banner: empty when the notice has none.
            On("GET", "notice/{id}/image", q => NoticeFile(Notice(q.Arg[0])[2], false));
            On("GET", "notice/{id}/installer", q => NoticeFile(Notice(q.Arg[0])[6], true));
        }
    }
}
