// The calls of the MyNumber screens that MyNumber.cs does not answer (part of the stand-in
// server, see Program.cs): the standard text of a collection request's purpose of use, which
// the new-request screen (FBSPROP0120) puts in its purpose box. The text is
// <dataFolder>/purpose.txt (UTF-8, optional; empty when it is not there).
// And the call of the employees' submission page, which is outside the client (no session): the
// employee named in a collection request sends the password the request's mail gave and their
// individual number, which sets their target to submitted (status 1).
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace VelrinixServer
{
    static partial class Srv
    {
        static partial void RegisterMyNumberScreens()
        {
            On("GET", "mynumber/request/purpose/text", q => Mn(q, _ =>
            {
                string p = Path.Combine(Store.Dir, "purpose.txt");
                var data = File.Exists(p) ? File.ReadAllBytes(p) : new byte[0];
                return new Bin { Data = data, Type = "text/plain; charset=utf-8", FileSize = data.Length };
            }));
            // POST mynumber/submission/{requestId}/{employeeId}, form fields password, mynumber and
            // optionally birthday (yyyy/MM/dd), address and mynumber_1..10 (the family members in order).
            On("POST", "mynumber/submission/{req}/{id}", q =>
            {
                var r = Req(q.Arg[0]);
                var t = r.Targets.FirstOrDefault(x => x.Employee == q.Arg[1]) ?? throw Missing("employee " + q.Arg[1]);
                if (t.Password != q.P("password")) throw new Fail(401, 1002, "wrong password");
                if (r.Cancel != 0 || Step(r) != 1) throw new Fail(409, 1106, "the request is not collecting");
                if (t.Status == 1 || t.Status >= 3) throw new Fail(409, 1106, "already submitted");
                var e = Emp(t.Employee);
                string Number(string n) => n.Length == 12 && n.All(char.IsDigit) && CheckDigitOk(n) ? n : throw Bad("mynumber");
                string mn = Number(q.Need("mynumber"));
                var fam = Enumerable.Range(1, e.Families.Count).Select(i => q.P("mynumber_" + i)).Select(n => string.IsNullOrEmpty(n) ? null : Number(n)).ToList();
                string day = DateTime.Now.ToString("yyyyMMdd");
                e.MyNumber = mn; e.MyNumberDate = day;
                e.Birthday = q.P("birthday") ?? e.Birthday; e.Address = q.P("address") ?? e.Address;
                for (int i = 0; i < fam.Count; i++) if (fam[i] != null) { e.Families[i].MyNumber = fam[i]; e.Families[i].MyNumberDate = day; }
                t.Status = 1;
                return null;
            }, false);
        }
    }
}
