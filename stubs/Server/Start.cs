// The start part of the stand-in server: the calls the client makes before its folder list exists.
//
//   POST /service/velrinix/image_auth      no session. A new image code: <image_auth_id/>, <image> (PNG,
//                                          base64) drawn from a random code; the code is kept in index.xml.
//   login (Storage.cs) with image_auth_id and image_auth_code: a wrong or unknown code is refused with
//   1003 (403); a used code is dropped on success.
//   POST /service/velrinix/terminal_auth   terminal_auth_key: one of the account's keys in accounts.txt
//                                          (a flag "key:<KEY>"); <terminal_auth_id/> (kept for the account)
//                                          and <server_name/> (the host called). Wrong key: 1001 (400).
//   GET  /service/velrinix/agreement       no session. The terms page: <dataFolder>/terms.html (404 without it).
//   POST /service/velrinix/agreement       agreement=1: the consent is recorded for the account.
//   POST /service/velrinix/email           email: the account's mail address in accounts.txt. Empty: 1001.
//   POST /service/velrinix/registration    new_login_id, new_password, email, question_id_1, answer_1,
//                                          question_id_2, answer_2: the account's line in accounts.txt gets the
//                                          new ID, password and mail and loses "firstlogin"; its data in
//                                          index.xml follows the new ID; the answers are kept. An ID taken by
//                                          another account: 1135 (409).
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace VelrinixServer
{
    static partial class Srv
    {
        static readonly Random CodeRandom = new Random();

        static partial void RegisterStart()
        {
            On("POST", "image_auth", q =>
            {
                string code = new string(Enumerable.Range(0, 5).Select(_ => "ABCDEFGHJKLMNPQRSTUVWXYZ23456789"[CodeRandom.Next(32)]).ToArray());
                string id = Guid.NewGuid().ToString("N");
                Store.D.Settings.Add(new Setting { Owner = "", Key = "image_auth:" + id, Value = code });
                return Response(X("image_auth_id", id), X("image", Convert.ToBase64String(CodeImage(code))));
            }, false);
            On("POST", "terminal_auth", q =>
            {
                string key = q.Need("terminal_auth_key");
                if (!q.A.Has("key:" + key)) throw Bad("terminal_auth_key");
                string id = Guid.NewGuid().ToString("N");
                Store.Set(q.A, "terminal_auth_id", id);
                return Response(X("terminal_auth_id", id), X("server_name", q.R.Url.Authority));
            });
            On("GET", "agreement", q =>
            {
                string p = Path.Combine(Store.Dir, "terms.html");
                if (!File.Exists(p)) throw Missing("terms.html");
                byte[] b = File.ReadAllBytes(p);
                return new Bin { Data = b, Type = "text/html; charset=UTF-8", FileSize = b.Length };
            }, false);
            On("POST", "agreement", q =>
            {
                if (q.P("agreement") != "1") throw Bad("agreement");
                Store.Set(q.A, "agreement", Store.Now());
                return Response();
            });
            On("POST", "email", q =>
            {
                string mail = q.Need("email");
                SetAccountLine(q.A.Id, c => c[2] = mail);
                return Response(X("email", mail));
            });
            On("POST", "registration", q =>
            {
                string id = q.Need("new_login_id"), pw = q.Need("new_password"), mail = q.Need("email");
                if (id != q.A.Id && Store.Account(id) != null) throw new Fail(409, 1135, "login ID in use: " + id);
                SetAccountLine(q.A.Id, c =>
                {
                    c[0] = id; c[1] = pw; c[2] = mail;
                    c[4] = string.Join(",", c[4].Split(',').Select(f => f.Trim()).Where(f => f.Length > 0 && f != "firstlogin"));
                });
                RenameOwner(q.A.Id, id);
                var a = Store.Account(id);
                Store.Set(a, "secret_question_1", q.Need("question_id_1") + "\t" + q.Need("answer_1"));
                Store.Set(a, "secret_question_2", q.Need("question_id_2") + "\t" + q.Need("answer_2"));
                return Response(X("login_id", id));
            });
        }

        /// <summary>Checks the image code of a login when one is sent (called by Login).</summary>
        static void CheckImageAuth(Req q)
        {
            string id = q.P("image_auth_id");
            if (string.IsNullOrEmpty(id)) return;
            var s = Store.D.Settings.FirstOrDefault(x => x.Owner == "" && x.Key == "image_auth:" + id);
            if (s == null || !string.Equals(s.Value, q.P("image_auth_code"), StringComparison.OrdinalIgnoreCase))
                throw new Fail(403, 1003, "wrong image code");
            Store.D.Settings.Remove(s);
        }

        static byte[] CodeImage(string code)
        {
            using (var bmp = new Bitmap(180, 50))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericMonospace, 24, FontStyle.Bold))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < 8; i++)
                    g.DrawLine(Pens.LightGray, CodeRandom.Next(180), CodeRandom.Next(50), CodeRandom.Next(180), CodeRandom.Next(50));
                for (int i = 0; i < code.Length; i++)
                    g.DrawString(code[i].ToString(), font, Brushes.Black, 10 + i * 32, 6 + CodeRandom.Next(8));
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>Rewrites the account's line of accounts.txt (columns: ID, password, mail, nickname, flags).</summary>
        static void SetAccountLine(string id, Action<string[]> change)
        {
            string p = Path.Combine(Store.Dir, "accounts.txt");
            var lines = File.ReadAllLines(p).Select(l =>
            {
                var c = l.Split('\t').ToList();
                if (l.StartsWith("#") || c[0].Trim() != id) return l;
                while (c.Count < 5) c.Add("");
                var a = c.ToArray();
                change(a);
                return string.Join("\t", a);
            }).ToArray();
            File.WriteAllLines(p, lines, new UTF8Encoding(false));
        }

        /// <summary>Everything of the account in index.xml (owner, session, member) follows its new ID.</summary>
        static void RenameOwner(string from, string to)
        {
            foreach (FieldInfo f in typeof(Db).GetFields().Where(x => typeof(IList).IsAssignableFrom(x.FieldType)))
                foreach (object o in (IList)f.GetValue(Store.D))
                    foreach (FieldInfo s in o.GetType().GetFields().Where(x => x.FieldType == typeof(string) && (x.Name == "Owner" || x.Name == "Login")))
                        if ((string)s.GetValue(o) == from) s.SetValue(o, to);
            foreach (Node n in Store.D.Nodes.Where(n => n.Sync != null))
                for (int i = 0; i < n.Sync.Members.Count; i++)
                    if (n.Sync.Members[i] == from) n.Sync.Members[i] = to;
        }
    }
}
