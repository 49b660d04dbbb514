// Replaces the storage service's MyNumber part (part of the stand-in server, see Program.cs):
// authority list and setting (administrators), employees with family and files, the individual
// number, file downloads and previews, CSV list/export, the password-protected export (.csv.tze:
// 16-byte salt, 16-byte IV, then the CSV encrypted with AES-256 keyed by PBKDF2 of the password) and
// import, collection requests and their targets. Calls need the account's mynumber flag (403, 1101).
// Collection target status: 0 requested, 1 submitted (set when the employee's number is registered),
// 2 sent back, 3 approved, 4 refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace VelrinixServer
{
    public class Person
    {
        [XmlAttribute] public string Id, LastName, FirstName, LastNameKana, FirstNameKana, Birthday, MyNumber, MyNumberDate;
        public List<long> MyNumberFiles = new List<long>(), IdentityFiles = new List<long>(), RelationFiles = new List<long>();
    }

    public class Employee : Person
    {
        [XmlAttribute] public string ControlNumber, Department, Email, Address, RemandDate, RemandComment;
        [XmlAttribute] public int ControlType; // 0 employee, 1 sole proprietor
        public List<Person> Families = new List<Person>();
    }

    public class Target
    {
        [XmlAttribute] public string Employee, Password;
        [XmlAttribute] public int Status;
    }

    public class MnRequest
    {
        [XmlAttribute] public string Id, Title, Purpose, Start, End, Comment, Created;
        [XmlAttribute] public int Cancel;
        public List<Target> Targets = new List<Target>();
    }

    static partial class Srv
    {
        // CSV columns by data id; output type 0 and 1 are fixed layouts, 2 the chosen data ids.
        static readonly string[] CsvColumns = { "", "control_number", "last_name", "first_name", "last_name_kana", "first_name_kana", "birthday", "mynumber", "department", "email", "address", "control_type" };
        static readonly string[] CsvLayouts = { "1,2,3,4,5,6,7", "1,2,3,6,7,8" };

        static void RegisterMyNumber()
        {
            On("GET", "mynumber/mynumber_auth/list", q =>
            {
                Admin(q);
                var all = Sort(q, Store.Accounts(), a => a.Id);
                return Response(XList("users", Page(q, all).Select(a => X("user", X("account_id", a.Id), X("login_id", a.Id), X("email", a.Mail),
                    X("nickname", a.Nick), X("mynumber_auth", a.Has("mynumber") ? 1 : 0))), all.Count));
            });
            On("POST", "mynumber/mynumber_auth", q =>
            {
                Admin(q);
                foreach (var v in q.All("mynumber_auth[]").Select(x => x.Split(',')))
                {
                    if (v.Length != 2 || Store.Account(v[0]) == null || (v[1] != "allocation" && v[1] != "release")) throw Bad("mynumber_auth[]");
                    Store.SetFlag(v[0], "mynumber", v[1] == "allocation");
                }
                return null;
            });
            On("GET", "mynumber/employee/list", q => Mn(q, EmployeeList));
            On("GET", "mynumber/employee/subject/list", q => Mn(q, _ =>
            {
                var all = SortPeople(q, Store.D.Employees.Where(e => !string.IsNullOrEmpty(e.Email)));
                return Response(XList("employees", Page(q, all).Select(e => X("employee", EmployeeFields(e))), all.Count));
            }));
            On("GET", "mynumber/employee/csv/list", q => Mn(q, _ => Response(X("data_id", Store.Get(q.A, "csv_data_id") ?? ""))));
            On("POST", "mynumber/employee/csv/download", q => Mn(q, CsvDownload));
            On("POST", "mynumber/employee/tatsuzin_csv/download", q => Mn(q, TatsuzinDownload));
            On("POST", "mynumber/employee/csv/import", q => Mn(q, CsvImport));
            On("POST", "mynumber/employee", q => Mn(q, _ =>
            {
                var e = new Employee { Id = Store.NewId() };
                SetPerson(q, e, "");
                e.ControlNumber = q.Need("control_number"); e.ControlType = q.Int("control_type", 0);
                e.Department = q.P("department"); e.Email = q.P("email"); e.Address = q.P("address");
                for (int i = 1; i <= 10; i++)
                    if (!string.IsNullOrEmpty(q.P("last_name_" + i))) { var f = new Person { Id = Store.NewId() }; SetPerson(q, f, "_" + i); e.Families.Add(f); }
                Store.D.Employees.Add(e);
                return Response(X("employee_id", e.Id));
            }));
            On("GET", "mynumber/employee/{id}", q => Mn(q, _ => GetEmployee(q, Emp(q.Arg[0]))));
            On("POST", "mynumber/employee/{id}", q => Mn(q, _ => EditEmployee(q, Emp(q.Arg[0]))));
            On("DELETE", "mynumber/employee/{id}", q => Mn(q, _ =>
            {
                var e = Emp(q.Arg[0]);
                Store.D.Employees.Remove(e);
                foreach (var r in Store.D.Requests) r.Targets.RemoveAll(t => t.Employee == e.Id);
                return null;
            }));
            On("POST", "mynumber/employee/{req}/{id}", q => Mn(q, _ =>
            {
                var t = Req(q.Arg[0]).Targets.FirstOrDefault(x => x.Employee == q.Arg[1]) ?? throw Missing("employee " + q.Arg[1]);
                var e = Emp(t.Employee);
                string auth = q.Need("authentication");
                if (auth == "0") { e.RemandComment = q.Need("remand_comment"); e.RemandDate = Store.Now(); }
                t.Status = auth == "1" ? 3 : auth == "0" ? 2 : auth == "2" ? 4 : throw Bad("authentication");
                return null;
            }));
            On("GET", "mynumber/request/list", q => Mn(q, _ =>
            {
                string title = q.P("title");
                var all = Sort(q, Store.D.Requests.Where(r => string.IsNullOrEmpty(title) || r.Title.Contains(title)), r => q.P("sort_by") == "create_date" ? r.Created : r.End, true);
                return Response(XList("requests", Page(q, all).Select(r => X("request", X("request_id", r.Id), X("request_step", Step(r)), X("title", r.Title),
                    X("purpose", r.Purpose), X("request_start", r.Start), X("request_end", r.End), X("create_date", r.Created),
                    X("registration_count", r.Targets.Count(t => t.Status != 0)), X("request_count", r.Targets.Count),
                    X("cancel", r.Cancel), X("cancel_propriety", r.Cancel == 0 && Step(r) < 2 ? 1 : 0))), all.Count));
            }));
            On("GET", "mynumber/request/{id}", q => Mn(q, _ =>
            {
                var r = Req(q.Arg[0]);
                var filters = q.All("filters[]").Select(int.Parse).ToList();
                var targets = r.Targets.Where(t => filters.Count == 0 || filters.Contains(t.Status)).Select(t => (t, e: Emp(t.Employee)));
                var all = SortPeople(q, targets.Select(x => x.e)).Select(e => targets.First(x => x.e == e)).ToList();
                if (q.P("order_by") != "asc") all.Reverse();
                return Response(RequestFields(r), X("create_date", r.Created), X("request_step", Step(r)), X("cancel", r.Cancel), X("cancel_propriety", r.Cancel == 0 && Step(r) < 2 ? 1 : 0),
                    XList("employees", Page(q, all).Select(x => X("employee", EmployeeFields(x.e), X("employee_status", x.t.Status))), all.Count));
            }));
            On("POST", "mynumber/request", q => Mn(q, _ =>
            {
                var r = new MnRequest { Id = Store.NewId(), Title = q.Need("title"), Purpose = q.Need("purpose"), Created = Store.Now() };
                SetRequest(q, r);
                Store.D.Requests.Add(r);
                return Response(RequestFields(r), X("request_id", r.Id), RequestEmployees(r));
            }));
            On("PUT", "mynumber/request/{id}", q => Mn(q, _ =>
            {
                var r = Req(q.Arg[0]);
                SetRequest(q, r);
                return Response(RequestFields(r), RequestEmployees(r));
            }));
            On("DELETE", "mynumber/request/{id}", q => Mn(q, _ =>
            {
                var r = Req(q.Arg[0]);
                r.Cancel = 1;
                return Response(RequestFields(r), RequestEmployees(r));
            }));
            On("POST", "mynumber/request/reset/{req}/{id}", q => Mn(q, _ =>
            {
                var t = Req(q.Arg[0]).Targets.FirstOrDefault(x => x.Employee == q.Arg[1]) ?? throw Missing("employee " + q.Arg[1]);
                t.Password = NewPassword();
                return null;
            }));
            On("GET", "mynumber/preview/{id}/download", q => Mn(q, _ => Preview(q, MnFile(q.Arg[0]), 2)));
            On("GET", "mynumber/{id}/download", q => Mn(q, _ => Download(q, MnFile(q.Arg[0]), 0)));
            On("GET", "mynumber/{id}", q => Mn(q, _ =>
            {
                Person p = q.P("id_type") == "2" ? Store.D.Employees.SelectMany(e => e.Families).FirstOrDefault(f => f.Id == q.Arg[0]) : Store.D.Employees.FirstOrDefault(e => e.Id == q.Arg[0]);
                return Response(X("mynumber", (p ?? throw Missing("person " + q.Arg[0])).MyNumber ?? ""));
            }));
        }

        static void Admin(Req q)
        {
            if (!q.A.Admin) throw new Fail(403, 1101, "administrators only");
        }

        static object Mn(Req q, Func<Req, object> h) => q.A.Has("mynumber") ? h(q) : throw new Fail(403, 1101, "no MyNumber permission");

        static Employee Emp(string id) => Store.D.Employees.FirstOrDefault(e => e.Id == id) ?? throw Missing("employee " + id);
        static MnRequest Req(string id) => Store.D.Requests.FirstOrDefault(r => r.Id == id) ?? throw Missing("request " + id);
        static Node MnFile(string id) => long.TryParse(id, out long v) && Store.Get(v) is Node n && n.Area == "mynumber" ? n : throw Missing("file " + id);
        static string NewPassword() => Guid.NewGuid().ToString("N").Substring(0, 10);

        static int Step(MnRequest r)
        {
            var today = DateTime.Today;
            return DateTime.TryParse(r.Start, out var s) && today < s ? 0 : DateTime.TryParse(r.End, out var e) && today > e ? 2 : 1;
        }

        static List<Employee> SortPeople(Req q, IEnumerable<Employee> items)
        {
            string s = q.P("sort_by");
            Func<Employee, string> key = s == "department" ? e => e.Department : s == "last_name_kana" ? e => e.LastNameKana : s == "first_name_kana" ? (Func<Employee, string>)(e => e.FirstNameKana) : e => e.ControlNumber;
            return Sort(q, items, key);
        }

        static object[] EmployeeFields(Employee e) => new object[] { X("employee_id", e.Id), X("control_type", e.ControlType), X("control_number", e.ControlNumber), X("department", e.Department ?? ""),
            X("last_name", e.LastName), X("first_name", e.FirstName), X("last_name_kana", e.LastNameKana ?? ""), X("first_name_kana", e.FirstNameKana ?? ""), X("email", e.Email ?? "") };

        static object[] RequestFields(MnRequest r) => new object[] { X("title", r.Title), X("purpose", r.Purpose), X("request_start", r.Start), X("request_end", r.End), X("comment", r.Comment ?? "") };

        static XElement RequestEmployees(MnRequest r) => XList("employees", r.Targets.Select(t => X("employee", EmployeeFields(Emp(t.Employee)))));

        static void SetRequest(Req q, MnRequest r)
        {
            var ids = q.All("employee_id[]");
            if (ids.Length == 0) throw Bad("employee_id[]");
            r.Start = q.Need("request_start"); r.End = q.Need("request_end"); r.Comment = q.P("comment");
            r.Targets = ids.Select(id => r.Targets.FirstOrDefault(t => t.Employee == id) ?? new Target { Employee = Emp(id).Id, Password = NewPassword() }).ToList();
        }

        static void SetPerson(Req q, Person p, string suffix)
        {
            string V(string n, string old) => q.P(n + suffix) ?? old;
            p.LastName = V("last_name", p.LastName); p.FirstName = V("first_name", p.FirstName);
            p.LastNameKana = V("last_name_kana", p.LastNameKana); p.FirstNameKana = V("first_name_kana", p.FirstNameKana);
            p.Birthday = V("birthday", p.Birthday);
            string mn = q.P("mynumber" + suffix);
            if (mn != null && mn != p.MyNumber)
            {
                if (mn.Length != 12 || !mn.All(char.IsDigit)) throw Bad("mynumber" + suffix);
                p.MyNumber = mn; p.MyNumberDate = DateTime.Now.ToString("yyyyMMdd");
            }
            if (string.IsNullOrEmpty(p.LastName) || string.IsNullOrEmpty(p.FirstName)) throw Bad("last_name/first_name" + suffix);
        }

        static object EmployeeList(Req q)
        {
            string V(string n) => q.P(n);
            bool Has(string v, string f) => string.IsNullOrEmpty(f) || (v ?? "").Contains(f);
            var rows = Store.D.Employees.SelectMany(e => new[] { ((Person)e, e) }.Concat(e.Families.Select(f => (f, e))))
                .Where(r => V("control_type") == null || V("control_type") == r.e.ControlType.ToString())
                .Where(r => Has(r.e.ControlNumber, V("control_number")) && Has(r.e.Department, V("department")) && Has(r.e.Address, V("address"))
                    && Has(r.Item1.LastName, V("last_name")) && Has(r.Item1.FirstName, V("first_name")) && Has(r.Item1.LastNameKana, V("last_name_kana")) && Has(r.Item1.FirstNameKana, V("first_name_kana")))
                .Where(r => V("mynumber_status") == null || V("mynumber_status") == (string.IsNullOrEmpty(r.Item1.MyNumber) ? "0" : "1"))
                .Where(r => V("mynumber_file_status") == null || V("mynumber_file_status") == (r.Item1.MyNumberFiles.Count > 0 ? "1" : "0"))
                .Where(r => V("identity_file_status") == null || V("identity_file_status") == (r.Item1.IdentityFiles.Count > 0 ? "1" : "0"))
                .Where(r => string.IsNullOrEmpty(V("from_date")) || string.CompareOrdinal(r.Item1.MyNumberDate ?? "", V("from_date")) >= 0)
                .Where(r => string.IsNullOrEmpty(V("to_date")) || string.CompareOrdinal(r.Item1.MyNumberDate ?? "99999999", V("to_date")) <= 0);
            var order = SortPeople(q, rows.Select(r => r.e).Distinct());
            var all = rows.OrderBy(r => order.IndexOf(r.e)).ToList();
            bool hide = V("mynumber_disable") == "1", hideFamily = V("family_mynumber_disable") == "1";
            return Response(XList("employees", Page(q, all).Select(r =>
            {
                bool family = r.Item1 != r.e;
                return X("employee", X("employee_id", r.e.Id), X("family_id", family ? r.Item1.Id : ""), X("control_type", r.e.ControlType), X("control_kind", family ? 1 : 0),
                    X("last_name", r.Item1.LastName), X("first_name", r.Item1.FirstName), X("last_name_kana", r.Item1.LastNameKana ?? ""), X("first_name_kana", r.Item1.FirstNameKana ?? ""),
                    X("mynumber", (family ? hideFamily : hide) ? "" : r.Item1.MyNumber ?? ""), X("mynumber_status", string.IsNullOrEmpty(r.Item1.MyNumber) ? 0 : 1),
                    X("mynumber_date", r.Item1.MyNumberDate ?? ""), X("mynumber_file", r.Item1.MyNumberFiles.Count > 0 ? 1 : 0), X("identity_file", r.Item1.IdentityFiles.Count > 0 ? 1 : 0),
                    X("control_number", r.e.ControlNumber), X("department", r.e.Department ?? ""), X("address", r.e.Address ?? ""), X("email", r.e.Email ?? ""),
                    X("employee_last_name", r.e.LastName), X("employee_first_name", r.e.FirstName));
            }), all.Count));
        }

        static XElement[] PersonFiles(Person p) => new[]
        {
            XList("mynumbers_files", p.MyNumberFiles.Select(id => X("mynumber_file", X("file_id", id), X("preview_support_file", Store.Get(id)?.Image == true ? 1 : 0)))),
            XList("identitys_files", p.IdentityFiles.Select(id => X("identity_file", X("file_id", id), X("preview_support_file", Store.Get(id)?.Image == true ? 1 : 0)))),
            XList("relations_files", p.RelationFiles.Select(Store.Get).Where(n => n != null).Select(n => X("relation_file", X("file_id", n.Id), X("preview_support_file", n.Image ? 1 : 0),
                X("folder_flg", n.Folder ? 1 : 0), X("file_path", Store.PathOf(n)), X("file_id_path", Store.IdPathOf(n)), X("account_id", n.Owner), X("login_id", n.Owner)))),
        };

        static object GetEmployee(Req q, Employee e)
        {
            var t = string.IsNullOrEmpty(q.P("request_id")) ? null : Req(q.P("request_id")).Targets.FirstOrDefault(x => x.Employee == e.Id);
            return Response(X("employee", EmployeeFields(e), X("mynumber", q.P("mynumber_disable") == "1" ? "" : e.MyNumber ?? ""), X("address", e.Address ?? ""), X("birthday", e.Birthday ?? ""),
                PersonFiles(e), XList("families", e.Families.Select(f => X("family", X("family_id", f.Id), X("last_name", f.LastName), X("first_name", f.FirstName),
                    X("last_name_kana", f.LastNameKana ?? ""), X("first_name_kana", f.FirstNameKana ?? ""), X("mynumber", q.P("family_mynumber_disable") == "1" ? "" : f.MyNumber ?? ""),
                    X("birthday", f.Birthday ?? ""), PersonFiles(f)))),
                X("employee_status", t?.Status.ToString() ?? ""), X("remand_date", e.RemandDate ?? ""), X("remand_comment", e.RemandComment ?? "")));
        }

        /// <summary>A MyNumber file from an upload part or an existing file ID ("id,saveSpace"; a storage file is copied).</summary>
        static long? MnFileFrom(Req q, string idField, string fileField)
        {
            var part = q.Parts.FirstOrDefault(p => p.Name == fileField && p.FileName != null);
            Node src = null;
            string idv = q.P(idField);
            if (part == null && string.IsNullOrEmpty(idv)) return null;
            if (part == null)
            {
                src = long.TryParse(idv.Split(',')[0], out long v) ? Store.Get(v) : null;
                if (src == null || src.Folder || (src.Area != "mynumber" && !Store.Visible(src, q.A))) throw Missing("file " + idv);
                if (src.Area == "mynumber") return src.Id;
            }
            var n = Store.Add(null, part != null ? Path.GetFileName(part.FileName.Replace('\\', '/')) : src.Name, false, q.A.Id);
            n.Area = "mynumber";
            if (part != null) File.WriteAllBytes(Store.Blob(n.Id), part.Data);
            else File.Copy(Store.Blob(src.Id), Store.Blob(n.Id));
            n.Size = new FileInfo(Store.Blob(n.Id)).Length;
            return n.Id;
        }

        static void SetFiles(Req q, Person p, string s)
        {
            if (MnFileFrom(q, "mynumber_file_id" + s, "mynumber_file" + s) is long m) p.MyNumberFiles = new List<long> { m };
            var ids = Enumerable.Range(1, 99).Select(i => MnFileFrom(q, $"identity_file_id{s}_{i:D2}", $"identity_file{s}_{i:D2}")).Where(x => x != null).Select(x => x.Value).ToList();
            if (ids.Count > 0) p.IdentityFiles = ids;
            var rel = q.All("relations_file_id" + s + "[]");
            if (rel.Length > 0) p.RelationFiles = rel.Select(r => Store.Find(r, q.A, "my", "group", "sync", "backup").Id).ToList();
        }

        static object EditEmployee(Req q, Employee e)
        {
            bool had = !string.IsNullOrEmpty(e.MyNumber);
            SetPerson(q, e, "");
            e.ControlNumber = q.P("control_number") ?? e.ControlNumber; e.Department = q.P("department") ?? e.Department;
            e.Email = q.P("email") ?? e.Email; e.Address = q.P("address") ?? e.Address;
            SetFiles(q, e, "");
            for (int i = 1; i <= 10; i++)
            {
                string fid = q.P("family_id_" + i);
                if (fid == null && q.P("last_name_" + i) == null) continue;
                var f = e.Families.FirstOrDefault(x => x.Id == fid);
                if (f == null) e.Families.Add(f = new Person { Id = Store.NewId() });
                SetPerson(q, f, "_" + i);
                SetFiles(q, f, "_" + i);
            }
            if (!had && !string.IsNullOrEmpty(e.MyNumber))
                foreach (var t in Store.D.Requests.Where(r => r.Cancel == 0).SelectMany(r => r.Targets).Where(t => t.Employee == e.Id && (t.Status == 0 || t.Status == 2))) t.Status = 1;
            return null;
        }

        /// <summary>The persons of the user[] entries ("id,idType": 1 employee, 2 family) with their employee;
        /// without entries (the export of all targets) every employee and family member.</summary>
        static List<(Person p, Employee e)> Users(Req q) => q.All("user[]").Length == 0 || q.All("user[]").All(string.IsNullOrEmpty)
            ? Store.D.Employees.SelectMany(e => new[] { ((Person)e, e) }.Concat(e.Families.Select(f => (f, e)))).ToList()
            : q.All("user[]").Select(u => u.Split(',')).Select(u =>
        {
            var e = u[1] == "2" ? Store.D.Employees.FirstOrDefault(x => x.Families.Any(f => f.Id == u[0])) : Store.D.Employees.FirstOrDefault(x => x.Id == u[0]);
            if (e == null) throw Missing("user " + string.Join(",", u));
            return (u[1] == "2" ? e.Families.First(f => f.Id == u[0]) : (Person)e, e);
        }).ToList();

        // The item ids of the client's manual layout (FBSPROP0240_Selector): the employee's own
        // fields, and those of the family member a family row stands for.
        static readonly Dictionary<string, Func<Person, Employee, string>> ClientCsvItems = new Dictionary<string, Func<Person, Employee, string>>
        {
            ["name"] = (p, e) => e.LastName + " " + e.FirstName, ["name_kana"] = (p, e) => e.LastNameKana + " " + e.FirstNameKana,
            ["family_name"] = (p, e) => p == e ? "" : p.LastName + " " + p.FirstName, ["family_name_kana"] = (p, e) => p == e ? "" : p.LastNameKana + " " + p.FirstNameKana,
            ["family_mynumber"] = (p, e) => p == e ? "" : p.MyNumber, ["family_birthday"] = (p, e) => p == e ? "" : p.Birthday,
        };

        static string CsvValue(Person p, Employee e, string col)
        {
            if (ClientCsvItems.ContainsKey(col) && !CsvColumns.Contains(col)) return ClientCsvItems[col](p, e);
            switch (col)
            {
                case "control_number": return e.ControlNumber;
                case "department": return e.Department;
                case "email": return e.Email;
                case "address": return e.Address;
                case "control_type": return e.ControlType.ToString();
                default: return typeof(Person).GetField(string.Concat(col.Split('_').Select(w => char.ToUpper(w[0]) + w.Substring(1))).Replace("Mynumber", "MyNumber")).GetValue(p) as string;
            }
        }

        static byte[] Csv(IEnumerable<(Person p, Employee e)> users, string[] cols, bool title)
        {
            var sb = new StringBuilder();
            if (title) sb.Append(string.Join(",", cols)).Append("\r\n");
            foreach (var u in users) sb.Append(string.Join(",", cols.Select(c => "\"" + (CsvValue(u.p, u.e, c) ?? "").Replace("\"", "\"\"") + "\""))).Append("\r\n");
            return Encoding.UTF8.GetBytes(sb.ToString());
        }

        static object CsvDownload(Req q)
        {
            int type = q.Int("output_type", 0);
            string ids = type == 2 ? q.Need("data_id") : type >= 0 && type < 2 ? CsvLayouts[type] : throw Bad("output_type");
            if (type == 2) Store.Set(q.A, "csv_data_id", ids);
            var cols = ids.Split(',').Select(i => int.TryParse(i, out int c) && c > 0 && c < CsvColumns.Length ? CsvColumns[c] : ClientCsvItems.ContainsKey(i) || CsvColumns.Skip(1).Contains(i) ? i : throw Bad("data_id")).ToArray();
            var data = Csv(Users(q), cols, q.P("title_output") == "1");
            return new Bin { Data = data, Type = "text/csv", FileSize = data.Length };
        }

        static object TatsuzinDownload(Req q)
        {
            var cols = CsvColumns.Skip(1).ToArray();
            if (q.P("export_warning") == "1")
            {
                var users = Users(q);
                var missing = users.FirstOrDefault(u => string.IsNullOrEmpty(u.p.MyNumber));
                if (missing.e != null) throw new Fail(409, 146, "no individual number", Response(X("control_number", missing.e.ControlNumber)));
                var job = new CsvJob { Id = Store.NewId(), Owner = q.A.Id, Created = Store.Now(), Status = "0", Users = string.Join(";", q.All("user[]")) };
                Store.D.CsvJobs.Add(job);
                var warn = users.SelectMany(u => new[] { ("1", u.p.LastName + " " + u.p.FirstName, 17), ("2", u.p.LastNameKana + " " + u.p.FirstNameKana, 17), ("3", (u.p as Employee)?.Address ?? "", 41) }.Where(w => w.Item2.Length > w.Item3)
                    .Select(w => X("warning", X("control_number", u.e.ControlNumber), X("item_name", w.Item1), X("family_num", u.p == u.e ? "" : (u.e.Families.IndexOf(u.p) + 1).ToString()))));
                return Response(X("request_id", job.Id), XList("warnings", warn));
            }
            var j = Store.D.CsvJobs.FirstOrDefault(x => x.Id == q.P("request_id") && x.Owner == q.A.Id && x.Status == "0") ?? throw Missing("request_id");
            string password = q.Need("password");
            q.F.Remove("user[]");
            foreach (var u in j.Users.Split(';')) q.F.Add("user[]", u);
            byte[] plain = Csv(Users(q), cols, true), salt = new byte[16];
            new RNGCryptoServiceProvider().GetBytes(salt);
            using (var aes = Aes.Create())
            using (var ms = new MemoryStream())
            {
                aes.Key = new Rfc2898DeriveBytes(password, salt, 10000).GetBytes(32);
                ms.Write(salt, 0, 16);
                ms.Write(aes.IV, 0, 16);
                using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write)) cs.Write(plain, 0, plain.Length);
                j.Status = "1";
                var data = ms.ToArray();
                return new Bin { Data = data, Type = "application/octet-stream", FileSize = data.Length };
            }
        }

        /// <summary>Imports CSV rows in the layout the import screen (FBSPROP0220) gives: kind (1 employee,
        /// 2 sole proprietor), control number, department, last name, first name, last name kana, first name
        /// kana, individual number, mail, address, birthday (yyyy/M/d), then up to 10 family members of six
        /// fields each (names, kana, number, birthday). A row whose control number exists updates that
        /// employee. A file with an error row registers nothing (the state saved before the call is read
        /// again) and its errors are listed: error_kind is the field (0 kind, 1 control
        /// number, 2/3 names, 4/5 kana, 6 number, 7 mail, 8 address, 9 birthday, 10 department, 11 the
        /// file's layout, 12 the row count), error_status the fault (0 empty, 1 not a number, 3 too long,
        /// 7 not digits, 8 wrong check digit, 10 mail used twice, 11 no date, 13 layout, 15 over 5000 rows).</summary>
        static object CsvImport(Req q)
        {
            var part = q.Parts.FirstOrDefault(p => p.FileName != null) ?? throw Bad("file");
            var lines = Encoding.UTF8.GetString(part.Data).TrimStart('\uFEFF').Split('\n').Select(l => l.TrimEnd('\r')).ToList();
            if (lines.Count > 0 && lines[lines.Count - 1].Length == 0) lines.RemoveAt(lines.Count - 1);
            var errors = new List<XElement>();
            if (lines.Count > 5000)
                return Response(XList("errors", new[] { X("error", X("error_line", lines.Count), X("control_kind", 0), X("error_kind", 12), X("error_status", 15), X("family_num", "")) }));
            for (int i = 0; i < lines.Count; i++)
            {
                var v = lines[i].Split(',').Select(x => x.Trim().Trim('"')).ToArray();
                var bad = new List<XElement>();
                void Err(int kind, int status, int family = 0) => bad.Add(X("error", X("error_line", i + 1), X("control_kind", family == 0 ? 0 : 1), X("error_kind", kind), X("error_status", status), X("family_num", family == 0 ? "" : family.ToString())));
                void Text(string t, int kind, int max, bool need, int family = 0) { if (need && t.Length == 0) Err(kind, 0, family); else if (t.Length > max) Err(kind, 3, family); }
                void Number(string t, int family = 0) { if (t.Length == 0) return; if (!t.All(char.IsDigit)) Err(6, 7, family); else if (t.Length != 12) Err(6, 3, family); else if (!CheckDigitOk(t)) Err(6, 8, family); }
                void Date(string t, int family = 0) { if (t.Length > 0 && !DateTime.TryParseExact(t, "yyyy/M/d", null, System.Globalization.DateTimeStyles.None, out _)) Err(9, 11, family); }
                if (v.Length < 11 || (v.Length - 11) % 6 != 0 || (v.Length - 11) / 6 > 10) { errors.Add(X("error", X("error_line", i + 1), X("control_kind", 0), X("error_kind", 11), X("error_status", 13), X("family_num", ""))); continue; }
                if (v[0].Length == 0) Err(0, 0); else if (v[0] != "1" && v[0] != "2") Err(0, 1);
                Text(v[1], 1, 50, true); Text(v[2], 10, 50, false); Text(v[3], 2, 50, true); Text(v[4], 3, 50, true); Text(v[5], 4, 50, false); Text(v[6], 5, 50, false);
                Number(v[7]); Text(v[8], 7, 256, false); Text(v[9], 8, 200, false); Date(v[10]);
                if (v[8].Length > 0 && Store.D.Employees.Any(x => x.Email == v[8] && x.ControlNumber != v[1])) Err(7, 10);
                for (int f = 1; 11 + f * 6 <= v.Length; f++)
                {
                    int o = 11 + (f - 1) * 6;
                    Text(v[o], 2, 50, true, f); Text(v[o + 1], 3, 50, true, f); Text(v[o + 2], 4, 50, false, f); Text(v[o + 3], 5, 50, false, f); Number(v[o + 4], f); Date(v[o + 5], f);
                }
                if (bad.Count > 0) { errors.AddRange(bad); continue; }
                var e = Store.D.Employees.FirstOrDefault(x => x.ControlNumber == v[1]);
                if (e == null) Store.D.Employees.Add(e = new Employee { Id = Store.NewId(), ControlNumber = v[1] });
                e.Department = v[2]; e.Email = v[8]; e.Address = v[9]; e.ControlType = v[0] == "2" ? 1 : 0;
                void Fill(Person p, string last, string first, string lastKana, string firstKana, string number, string birthday)
                {
                    p.LastName = last; p.FirstName = first; p.LastNameKana = lastKana; p.FirstNameKana = firstKana;
                    // Kept as yyyy/MM/dd (the CSV may write 1980/1/1), the form the edit screen's date boxes list.
                    p.Birthday = DateTime.TryParse(birthday, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime d) ? d.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) : birthday;
                    if (number.Length > 0 && number != p.MyNumber) { p.MyNumber = number; p.MyNumberDate = DateTime.Now.ToString("yyyyMMdd"); }
                }
                Fill(e, v[3], v[4], v[5], v[6], v[7], v[10]);
                for (int f = 1; 11 + f * 6 <= v.Length; f++)
                {
                    int o = 11 + (f - 1) * 6;
                    if (e.Families.Count < f) e.Families.Add(new Person { Id = Store.NewId() });
                    Fill(e.Families[f - 1], v[o], v[o + 1], v[o + 2], v[o + 3], v[o + 4], v[o + 5]);
                }
            }
            if (errors.Count > 0) Store.Open(Store.Dir);
            return Response(XList("errors", errors));
        }

        /// <summary>The individual number's check digit (its 12th digit), from the other 11.</summary>
        static bool CheckDigitOk(string n)
        {
            int sum = 0;
            for (int k = 1; k <= 11; k++) sum += (n[11 - k] - '0') * (k <= 6 ? k + 1 : k - 5);
            int r = sum % 11;
            return (r <= 1 ? 0 : 11 - r) == n[11] - '0';
        }
    }
}
