/*
 * Runs the MyNumber request classes and screens against a StubServer with an administrator account
 * that has the permission flags and a second account that does not. Most tests send request
 * objects with SyncRequest and read the typed XmlData back. The screen tests show forms and pump
 * the Windows Forms message loop through Pump, while timers close any dialogs, and they reach
 * private members by reflection. One fixture and its session serve the whole class, so employees
 * and requests pile up on the server. Each test finds its own rows by a different control-number
 * prefix: E, C, I, W, R, T, Z, D, H and M.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Bratadex.Http;
using Bratadex.Http.ResponseData;
using Bratadex.Http.VELRINIX;
using Tests.Http;
using Xunit;

namespace Tests.MyNumber
{
    // stubs/Server with an administrator who handles MyNumber data and a second account without
    // the permission; the client points at it as the folder list's MyNumber menu handlers do.
    public sealed class MyNumberServerFixture : StubServer
    {
        public readonly string SessionId;

        public MyNumberServerFixture()
            : base("admin1\tpass1\tadmin1@example.com\tAdmin\tadmin,mynumber\nuser2\tpass2\tuser2@example.com\tUser2\t\n")
        {
            // The purpose text that the second test reads back and sends with its request.
            File.WriteAllText(Path.Combine(Dir, "purpose.txt"), "源泉徴収票作成事務\n");
            // Every test that talks to the server uses this administrator session.
            SessionId = Login("admin1", "pass1");
        }
    }

    public class MyNumberTests : IClassFixture<MyNumberServerFixture>
    {
        private readonly MyNumberServerFixture m_server;

        public MyNumberTests(MyNumberServerFixture server)
        {
            m_server = server;
        }

        /// <summary>
        /// Reads the permission list again on every call, so it shows the state after a change.
        /// Single throws if the login ID is missing or appears twice.
        /// </summary>
        private CMyNumberUser User(string strLoginId)
        {
            var rr = new CInterfaceMyNumberGetAuthList { SessionId = m_server.SessionId }.SyncRequest();
            return ((CMyNumberAuthListRoot)rr.XmlData).Users.User.Single(u => u.LoginId == strLoginId);
        }

        // Job 1: FBSPROP0021 sends the changed ticks; the list read again shows the permission.
        [Fact]
        public void PermissionIsGrantedAndRemoved()
        {
            // The second account starts without the permission; Allocation sets it to 1 and
            // Release sets it back to 0.
            Assert.Equal(0, User("user2").MyNumberAuth);
            var set = new CInterfaceMyNumberSetAuth { SessionId = m_server.SessionId };
            set.RegisterAuthSetting(User("user2").AccountId, MyNumberAuthSetting.Allocation);
            Assert.Equal(200, set.SyncRequest().ResponseStatusCode);
            Assert.Equal(1, User("user2").MyNumberAuth);

            // A new request object, so only the release setting is sent.
            set = new CInterfaceMyNumberSetAuth { SessionId = m_server.SessionId };
            set.RegisterAuthSetting(User("user2").AccountId, MyNumberAuthSetting.Release);
            Assert.Equal(200, set.SyncRequest().ResponseStatusCode);
            Assert.Equal(0, User("user2").MyNumberAuth);
        }

        // Job 11: FBSPROP0120 reads the purpose text, FBSPROP0121 creates the request, FBSPROP0140
        // cancels it.
        [Fact]
        public void CollectionRequestIsCreatedWithThePurposeTextAndCancelled()
        {
            // The purpose text comes through the generic download request, with the server path as
            // its ThumbUrl.
            var purpose = new CInterfaceThumbUrlDownload { SessionId = m_server.SessionId, ThumbUrl = "/service/velrinix/mynumber/request/purpose/text" }.SyncRequest();
            Assert.Equal(200, purpose.ResponseStatusCode);
            // Trim removes the line break that ends the purpose file.
            string strPurpose = Encoding.UTF8.GetString(purpose.ByteData.ToArray()).Trim();
            Assert.Equal("源泉徴収票作成事務", strPurpose);

            var create = new CInterfaceMyNumberCreateEmployee
            {
                SessionId = m_server.SessionId, ControlType = 0, ControlNumber = "E100", LastName = "山田", FirstName = "太郎",
                LastNameKana = "ヤマダ", FirstNameKana = "タロウ", Email = "taro@example.com",
            };
            Assert.Equal(200, create.SyncRequest().ResponseStatusCode);
            var list = (CMyNumberEmployeeListRoot)new CInterfaceMyNumberGetEmployeeList { SessionId = m_server.SessionId }.SyncRequest().XmlData;
            // E100 is used by no other test, so Single finds exactly this employee.
            string strEmployeeId = list.Employees.Employee.Single(x => x.ControlNumber == "E100").EmployeeId;

            var request = new CInterfaceMyNumberCreateRequest
            {
                SessionId = m_server.SessionId, Title = "年末調整", Purpose = strPurpose, EmployeeId = new List<string> { strEmployeeId },
                RequestStart = DateTime.Today.ToString("yyyy/MM/dd"), RequestEnd = DateTime.Today.AddDays(7).ToString("yyyy/MM/dd"), Comment = "",
            };
            Assert.Equal(200, request.SyncRequest().ResponseStatusCode);
            var requests = (CMyNumberRequestListRoot)new CInterfaceMyNumberGetRequestList { SessionId = m_server.SessionId }.SyncRequest().XmlData;
            string strRequestId = requests.Requests.Request.Single(r => r.Title == "年末調整").RequestId;

            Assert.Equal(200, new CInterfaceMyNumberDeleteRequest { SessionId = m_server.SessionId, RequestId = strRequestId }.SyncRequest().ResponseStatusCode);
            var cancelled = (CMyNumberRequestRoot)new CInterfaceMyNumberGetRequest { SessionId = m_server.SessionId, RequestId = strRequestId }.SyncRequest().XmlData;
            // After the delete the request can still be read, now marked as cancelled.
            Assert.NotEqual(0, cancelled.Cancel);
        }

        // Job 9: more than 5000 rows are refused as a whole (error kind 12, state 15); a row with a
        // wrong check digit in its individual number is listed (kind 6, state 8) and not registered.
        [Fact]
        public void CsvImportRefusesOver5000RowsAndWrongCheckDigits()
        {
            string strFile = Path.GetTempFileName();
            // 5001 rows, one more than the limit. Each row has eleven comma fields, with control
            // numbers C1 to C5001.
            File.WriteAllLines(strFile, Enumerable.Range(1, 5001).Select(i => $"1,C{i},,Sato,Ken{i},,,,,,"));
            var rr = new CInterfaceMyNumberEmployeeCsvImport { SessionId = m_server.SessionId, FilePath = strFile }.SyncRequest();
            var error = ((CMyNumberEmployeeCsvImportRoot)rr.XmlData).Errors.Error.Single();
            // The error kind is compared as text and the state as a number, through one tuple.
            Assert.Equal(("12", 15), (error.ErrorKind, error.ErrorStatus));

            // One row whose eighth field is the individual number with the wrong check digit.
            File.WriteAllText(strFile, "1,C1,,Sato,Ken,,,123456789010,,,\r\n");
            rr = new CInterfaceMyNumberEmployeeCsvImport { SessionId = m_server.SessionId, FilePath = strFile }.SyncRequest();
            error = ((CMyNumberEmployeeCsvImportRoot)rr.XmlData).Errors.Error.Single();
            Assert.Equal(("6", 8), (error.ErrorKind, error.ErrorStatus));
            var list = (CMyNumberEmployeeListRoot)new CInterfaceMyNumberGetEmployeeList { SessionId = m_server.SessionId }.SyncRequest().XmlData;
            // No C row may appear: neither file registered any of its rows.
            Assert.DoesNotContain(list.Employees.Employee, x => x.ControlNumber.StartsWith("C"));
            File.Delete(strFile);
        }

        /// <summary>
        /// Counts listed employees whose control number starts with the prefix.
        /// </summary>
        private int Employees(string strPrefix) => ((CMyNumberEmployeeListRoot)new CInterfaceMyNumberGetEmployeeList { SessionId = m_server.SessionId }.SyncRequest().XmlData)
            .Employees.Employee.Count(x => x.ControlNumber.StartsWith(strPrefix));

        // A file whose row 10 has a wrong check digit registers none of its rows (the
        // import screen shows it refused whole); the file without that fault registers all ten.
        [Fact]
        public void CsvImportWithAnErrorRowRegistersNothing()
        {
            string strFile = Path.GetTempFileName();
            var lstRow = Enumerable.Range(1, 10).Select(i => $"1,I{i},,Sato,Ken{i},,,,,,").ToList();
            File.WriteAllLines(strFile, lstRow.Take(9).Append("1,I10,,Sato,Ken10,,,123456789010,,,"));
            var rr = new CInterfaceMyNumberEmployeeCsvImport { SessionId = m_server.SessionId, FilePath = strFile }.SyncRequest();
            Assert.Equal(10, ((CMyNumberEmployeeCsvImportRoot)rr.XmlData).Errors.Error.Single().ErrorLine);
            // Not even the nine good rows before the bad one are kept.
            Assert.Equal(0, Employees("I"));

            File.WriteAllLines(strFile, lstRow);
            new CInterfaceMyNumberEmployeeCsvImport { SessionId = m_server.SessionId, FilePath = strFile }.SyncRequest();
            // The same nine rows with a good tenth all register.
            Assert.Equal(10, Employees("I"));
            File.Delete(strFile);
        }

        // The 達人 export's first request (FBSPROP0240) warns of the items the screen
        // names: a name longer than 17, a kana longer than 17, an address longer than 41.
        [Fact]
        public void TatsuzinExportWarnsOfTheItemsTheScreenNames()
        {
            string strFile = Path.GetTempFileName();
            // The row pads fields with repeated characters: 16 in the first name, 42 in the
            // address and 16 in the family member's kana name. The expected warnings give the
            // limits 17, 41 and 17 with control number W1.
            File.WriteAllText(strFile, $"1,W1,,長谷川,{new string('あ', 16)},ハセガワ,タロウ,123456789018,,{new string('町', 42)},,佐藤,花子,サトウ,{new string('ハ', 16)},234567890121,\r\n");
            new CInterfaceMyNumberEmployeeCsvImport { SessionId = m_server.SessionId, FilePath = strFile }.SyncRequest();
            File.Delete(strFile);
            var list = (CMyNumberEmployeeListRoot)new CInterfaceMyNumberGetEmployeeList { SessionId = m_server.SessionId }.SyncRequest().XmlData;
            var lstUser = list.Employees.Employee.Where(x => x.ControlNumber == "W1")
                .Select(x => new CInterfaceDataMyNumberEmployeeCsvUser { Id = x.ControlKind == 0 ? x.EmployeeId : x.FamilyId, IdType = x.ControlKind == 0 ? 1 : 2 }).ToList();
            // ExportWarning 1 makes the first request send back warnings.
            var rr = new CInterfaceMyNumberEmployeeCsvDownloadTatsuzin { SessionId = m_server.SessionId, User = lstUser, ExportWarning = 1 }.SyncRequest();
            // The private formatter is called on a real form instance, which is disposed after the
            // check.
            var compose = typeof(VELRINIX.FBSPROP0240).GetMethod("ComposeWarningMessage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            using (var frmExport = new VELRINIX.FBSPROP0240())
            {
                // Assert.Equal on two sequences compares them in order, so the server's warning
                // order matters.
                Assert.Equal(new[] { "MIPCP215 (氏名, 17, W1)", "MIPCP215 (住所, 41, W1)", "MIPCP215 (家族情報1の氏名カナ, 17, W1)" },
                    ((CMyNumberEmployeeCsvExportRoot)rr.XmlData).Warnings.Warning.Select(w => (string)compose.Invoke(frmExport, new object[] { w })));
            }
        }

        // Job 4: a send-back (authentication 0) without a reason is refused before it is sent; with
        // one the target is sent back (status 2).
        [Fact]
        public void RemandNeedsAReason()
        {
            Assert.Equal(200, new CInterfaceMyNumberCreateEmployee { SessionId = m_server.SessionId, ControlType = 0, ControlNumber = "R1", LastName = "Ito", FirstName = "Jun", Email = "jun@example.com" }.SyncRequest().ResponseStatusCode);
            var list = (CMyNumberEmployeeListRoot)new CInterfaceMyNumberGetEmployeeList { SessionId = m_server.SessionId }.SyncRequest().XmlData;
            string strEmployeeId = list.Employees.Employee.Single(x => x.ControlNumber == "R1").EmployeeId;
            new CInterfaceMyNumberCreateRequest { SessionId = m_server.SessionId, Title = "R", Purpose = "P", EmployeeId = new List<string> { strEmployeeId },
                RequestStart = DateTime.Today.ToString("yyyy/MM/dd"), RequestEnd = DateTime.Today.ToString("yyyy/MM/dd"), Comment = "" }.SyncRequest();
            var requests = (CMyNumberRequestListRoot)new CInterfaceMyNumberGetRequestList { SessionId = m_server.SessionId }.SyncRequest().XmlData;
            string strRequestId = requests.Requests.Request.Single(r => r.Title == "R").RequestId;

            var remand = new CInterfaceMyNumberEmployee { SessionId = m_server.SessionId, RequestId = strRequestId, EmployeeId = strEmployeeId, Authentication = 0 };
            // With Authentication 0 and no RemandComment, the request fails with InvalidArgment.
            // The same object is then sent again once the comment is set.
            Assert.Equal(RequestStatus.InvalidArgment, remand.SyncRequest().RequestStatus);
            remand.RemandComment = "photo unreadable";
            Assert.Equal(200, remand.SyncRequest().ResponseStatusCode);
            var request = (CMyNumberRequestRoot)new CInterfaceMyNumberGetRequest { SessionId = m_server.SessionId, RequestId = strRequestId }.SyncRequest().XmlData;
            // The request's only employee now has status 2.
            Assert.Equal(2, request.Employees.Employee.Single().EmployeeStatus);
        }

        // The folder list closes every MyNumber screen, hidden ones included, before it opens
        // another group-A screen.
        [Fact]
        public void FormManagerClosesEveryMyNumberScreen()
        {
            var frmMenu = new VELRINIX.FBSPROP0040();
            var frmDone = new VELRINIX.FBSPROP0022();
            // Show1 gets "session" as plain text; this test talks to no server.
            frmMenu.Show1("session", null, null);
            // The completion screen is opened with the menu as its owner argument.
            frmDone.Show1("session", null, frmMenu);
            frmMenu.Hide();
            // The menu has been hidden first, so this checks that CloseAll disposes hidden screens
            // as well.
            new Bratadex.Form.CMyNumberFormManager().CloseAll();
            Assert.True(frmMenu.IsDisposed);
            Assert.True(frmDone.IsDisposed);
        }

        private static void Pump(Func<bool> done)
        {
            // Tries up to 400 times, 25 ms apart, about 10 seconds, pumping messages each time.
            // The final assert fails the test if the condition is still false.
            for (int i = 0; i < 400 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(25);
            }
            Assert.True(done());
        }

        // A click on one of a screen's image buttons (they take no focus, so PerformClick skips them).
        private static void Click(Control frm, string strName)
        {
            // Controls.Find searches all children and takes the first match. OnClick is then
            // raised on that control's inner btnMenu, by reflection, since it is not public.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(frm.Controls.Find(strName, true)[0].Controls["btnMenu"], new object[] { EventArgs.Empty });
        }

        // The employee list's CSV export (FBSPROP0240) of a target (all by default), closed with
        // its close button after onShown has looked at it.
        private static void ExportAndClose(Form frmList, CommandTarget enumTarget = CommandTarget.All, Action<VELRINIX.FBSPROP0240> onShown = null)
        {
            // Set by the timer, so Pump cannot finish before the export form has actually
            // appeared.
            bool bShown = false;
            using (var timer = new Timer { Interval = 50 })
            {
                // Every 50 ms the timer looks for a visible export form. When it finds one, it
                // runs onShown and then clicks the form's close button.
                timer.Tick += (s, e) =>
                {
                    var frmExport = Application.OpenForms.OfType<VELRINIX.FBSPROP0240>().FirstOrDefault(f => f.Visible);
                    if (frmExport != null)
                    {
                        bShown = true;
                        onShown?.Invoke(frmExport);
                        Click(frmExport, "btnClose");
                    }
                };
                timer.Start();
                ((VELRINIX.FBSPROP0050_MenuButton)frmList.Controls.Find("mbSaveCsv", true)[0]).MenuItems[(int)enumTarget].PerformClick();
                // Done once the export form has been seen and no visible one is left.
                Pump(() => bShown && !Application.OpenForms.OfType<VELRINIX.FBSPROP0240>().Any(f => f.Visible));
            }
        }

        // The employee list is not left under its processing panel once the CSV
        // export it opened is closed.
        [Fact]
        public void EmployeeListIsUsableAfterTheCsvExport()
        {
            var frmList = new VELRINIX.FBSPROP0050();
            frmList.Show1(m_server.SessionId, null, null);
            ExportAndClose(frmList);
            // The search covers only the form's own controls, where the processing panel sits.
            Assert.Empty(frmList.Controls.Find("m_p_pnlProcessingScreen", false));
            frmList.Dispose();
        }

        // The CSV export of the ticked employees holds those employees only.
        [Fact]
        public void CsvExportOfTheTickedEmployeesHoldsOnlyThem()
        {
            foreach (string strNumber in new[] { "T1", "T2", "T3" })
            {
                new CInterfaceMyNumberCreateEmployee { SessionId = m_server.SessionId, ControlType = 0, ControlNumber = strNumber, LastName = "Kato", FirstName = strNumber }.SyncRequest();
            }
            var frmList = new VELRINIX.FBSPROP0050();
            frmList.Show1(m_server.SessionId, null, null);
            Func<Control, IEnumerable<Control>> all = null;
            // Lists every control below c, each one before its own children.
            all = c => c.Controls.Cast<Control>().SelectMany(x => all(x).Prepend(x));
            // Waits until the grid has at least three checkbox cells, then ticks the first two in
            // that order.
            Pump(() => all(frmList).OfType<Bratadex.CGridCellCheckBox>().Count() >= 3);
            foreach (var cell in all(frmList).OfType<Bratadex.CGridCellCheckBox>().Take(2))
            {
                cell.CheckBox.Checked = true;
            }
            List<CInterfaceDataMyNumberEmployeeCsvUser> lstUser = null;
            // The user list is read from the private GetUserList while the export form is still
            // open.
            ExportAndClose(frmList, CommandTarget.Checked, frmExport => lstUser = (List<CInterfaceDataMyNumberEmployeeCsvUser>)typeof(VELRINIX.FBSPROP0240)
                .GetMethod("GetUserList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frmExport, null));
            frmList.Dispose();

            string strFile = Path.GetTempFileName();
            new CInterfaceMyNumberEmployeeCsvDownload { SessionId = m_server.SessionId, OutputType = 0, User = lstUser, FilePath = strFile }.SyncRequest();
            // Two lines for the two ticked employees.
            Assert.Equal(2, File.ReadAllLines(strFile).Length);
            File.Delete(strFile);
        }

        // The employee list scrolled to its end, past ten pools of row controls, still shows
        // its rows, the last one among them. (The numbers sort after the other tests' employees,
        // which the list calls' first 100 must still hold.)
        [Fact]
        public void EmployeeListShowsItsLastRowWhenScrolledToTheEnd()
        {
            string strFile = Path.GetTempFileName();
            // 150 rows, Z1 to Z150, enough to go past the grid's pooled row controls.
            File.WriteAllLines(strFile, Enumerable.Range(1, 150).Select(i => $"1,Z{i},,Sato,Ken{i},,,,,,"));
            new CInterfaceMyNumberEmployeeCsvImport { SessionId = m_server.SessionId, FilePath = strFile }.SyncRequest();
            File.Delete(strFile);
            var frmList = new VELRINIX.FBSPROP0050();
            frmList.Show1(m_server.SessionId, null, null);
            var grid = ((VELRINIX.FBSPROP0050_Grid)frmList.Controls.Find("grdEmployee", true)[0]).GridCtrl;
            // RowDataCount counts data rows, not the pooled controls that show them.
            Pump(() => grid.CGrid.RowDataCount >= 150);
            Assert.True(grid.SetVScrollPosition(grid.GetVScrollLastPosition()));
            // The last data row is index RowDataCount − 1, so 149 when there are exactly 150.
            // Single requires exactly one pooled row showing it.
            var row = grid.CGrid.Rows.Single(r => r.RealRow == grid.CGrid.RowDataCount - 1);
            // The row's top inside the grid container, which must lie between 0 and the
            // container's height.
            int y = grid.CGrid.RowsContainer.Top + row.Cell[0].Ctrl.Top;
            Assert.InRange(y, 0, grid.CGrid.GridContainer.Height);
            frmList.Dispose();
        }

        // The permission screen (FBSPROP0010) stays closed once closed, and the menu
        // opens it again.
        [Fact]
        public void PermissionScreenStaysClosed()
        {
            using (var frmFolderList = FolderList())
            {
                // openFormA returns 0, and the screen is then held in m_p_cProp0010.
                Assert.Equal(0, frmFolderList.openFormA(45));
                frmFolderList.m_p_cProp0010.Close();
                // Closing the screen clears the folder list's field, and the second open creates
                // it again.
                Assert.Null(frmFolderList.m_p_cProp0010);
                Assert.Equal(0, frmFolderList.openFormA(45));
                Assert.True(frmFolderList.m_p_cProp0010.Visible);
            }
        }

        // The detail screen (FBSPROP0060) reads its employee again after an edit (FBSPROP0071): the
        // family member, the identity files and the relation file are shown once, with no error.
        [Fact]
        public void DetailReadAgainShowsTheEmployeeOnce()
        {
            new CInterfaceMyNumberCreateEmployee { SessionId = m_server.SessionId, ControlType = 0, ControlNumber = "D1", LastName = "Abe", FirstName = "Ken",
                FamilyList = new List<CInterfaceDataMyNumberEmployeeFamily> { new CInterfaceDataMyNumberEmployeeFamily { LastName = "Abe", FirstName = "Yui" } } }.SyncRequest();
            var list = (CMyNumberEmployeeListRoot)new CInterfaceMyNumberGetEmployeeList { SessionId = m_server.SessionId }.SyncRequest().XmlData;
            string strEmployeeId = list.Employees.Employee.First(x => x.ControlNumber == "D1").EmployeeId;
            var root = (CFileFolderListRoot)new CInterfaceGetFileFolderList { SessionId = m_server.SessionId }.SyncRequest().XmlData;
            string strFile = Path.Combine(Path.GetTempPath(), "relation-D1.txt");
            File.WriteAllText(strFile, "D1");
            // The relation file is uploaded to the root with FileType "1" and is then referred to
            // only by its FileId.
            string strRelationId = ((CUploadFile)new CInterfaceUploadFile { SessionId = m_server.SessionId, ParentFileId = root.Folders.Folder.Single(f => f.FileType == "1").FileId, FilePath = strFile }.SyncRequest().XmlData).FileId;
            File.Delete(strFile);
            // Local files of one byte each, sent with a name and data but no FileId.
            Func<string, CInterfaceDataMyNumberEmployeeFile> local = name => new CInterfaceDataMyNumberEmployeeFile { FileName = name, FileData = new List<byte> { 1 } };
            Assert.Equal(200, new CInterfaceMyNumberEditEmployee { SessionId = m_server.SessionId, EmployeeId = strEmployeeId, ControlNumber = "D1", LastName = "Abe", FirstName = "Ken",
                LastNameKana = "アベ", FirstNameKana = "ケン", Email = "ken@example.com", IdentityFileList = new List<CInterfaceDataMyNumberEmployeeFile> { local("a.txt"), local("b.txt") },
                RelationFileList = new List<CInterfaceDataMyNumberEmployeeFile> { new CInterfaceDataMyNumberEmployeeFile { FileId = strRelationId } } }.SyncRequest().ResponseStatusCode);

            Func<Control, IEnumerable<Control>> all = null;
            all = c => c.Controls.Cast<Control>().SelectMany(x => all(x).Prepend(x));
            int nMessages = 0;
            using (var frmDetail = new VELRINIX.FBSPROP0060())
            using (var timer = new Timer { Interval = 50 })
            {
                // Every 50 ms any visible message box is counted and closed, so the final count
                // shows whether an error was raised.
                timer.Tick += (s, e) => { var box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible); if (box != null) { nMessages++; box.Close(); } };
                timer.Start();
                // Three counts in one string: file image boxes, family member panels and link
                // labels.
                Func<string> shown = () => $"{all(frmDetail).Count(c => c is VELRINIX.FBSPROP0070_FileImageBox)} {all(frmDetail).Count(c => c is VELRINIX.FBSPROP0060_FamilyMemberInfo)} {all(frmDetail).Count(c => c is LinkLabel)}";
                frmDetail.Show1(m_server.SessionId, null, strEmployeeId, null);
                Assert.Equal("5 1 1", shown());
                // A second read must not add controls beside the ones shown before.
                frmDetail.GetEmployee();
                Assert.Equal("5 1 1", shown());
            }
            Assert.Equal(0, nMessages);
        }

        // The folder list on this session, as the MyNumber menu handlers leave it.
        private unsafe VELRINIX.VELRINIXFolderListForm FolderList()
        {
            var frmFolderList = new VELRINIX.VELRINIXFolderListForm();
            // Allocated like NewApp's settings, with this fixture's session written into them.
            ConnectSettings* pSettings = (ConnectSettings*)Module1.@new((uint)sizeof(ConnectSettings));
            fixed (char* pSessionId = m_server.SessionId) Module1._setjsessionid(pSettings, pSessionId);
            frmFolderList.m_p_cConnectSettings = pSettings;
            // The constructor call sets up the raw LoginData memory and returns the pointer.
            frmFolderList.m_p_cLoginData = Module1._ctor0LoginData((LoginData*)Module1.@new((uint)sizeof(LoginData)));
            return frmFolderList;
        }

        // The request list (FBSPROP0100) searched while its title box shows the grey hint lists
        // every request: the hint is sent as no title, not as one that nothing matches.
        [Fact]
        public void RequestSearchWithTheHintShownListsEveryRequest()
        {
            new CInterfaceMyNumberCreateEmployee { SessionId = m_server.SessionId, ControlType = 0, ControlNumber = "H1", LastName = "Abe", FirstName = "Ren" }.SyncRequest();
            string strEmployeeId = ((CMyNumberEmployeeListRoot)new CInterfaceMyNumberGetEmployeeList { SessionId = m_server.SessionId }.SyncRequest().XmlData)
                .Employees.Employee.Single(x => x.ControlNumber == "H1").EmployeeId;
            new CInterfaceMyNumberCreateRequest { SessionId = m_server.SessionId, Title = "H", Purpose = "P", EmployeeId = new List<string> { strEmployeeId },
                RequestStart = DateTime.Today.ToString("yyyy/MM/dd"), RequestEnd = DateTime.Today.ToString("yyyy/MM/dd"), Comment = "" }.SyncRequest();
            var frm = new VELRINIX.FBSPROP0100();
            frm.Show1(m_server.SessionId, null, null);
            var txt = frm.Controls.Find("txtSearchTitle", true)[0];
            // Focus goes to the title box and then moves on, so the box shows its grey hint.
            frm.ActiveControl = txt;
            frm.SelectNextControl(txt, true, true, true, true);
            Assert.Equal(System.Drawing.Color.Silver, txt.ForeColor);
            // The private list of the request states shown, read by reflection to see whether the
            // search found rows.
            var lstShown = (System.Collections.IList)typeof(VELRINIX.FBSPROP0100).GetField("m_lstCollectionState", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
            bool bNotFound = false;
            using (var timer = new Timer { Interval = 50 })
            {
                // A not-found message (what the hint as a title gets) is answered and noted.
                timer.Tick += (s, e) => Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList()
                    .ForEach(f => { bNotFound = true; f.DialogResult = DialogResult.Cancel; });
                timer.Start();
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(frm.Controls.Find("btnSearchTitle", true)[0], new object[] { EventArgs.Empty });
                // Waits until either a not-found message appeared or rows were listed.
                Pump(() => bNotFound || lstShown.Count > 0);
            }
            Assert.False(bNotFound);
            frm.Dispose();
        }

        // The online file picker (FBSPROP0230) of an employee's files, shown on this session at
        // its roots, as FBSPROP0070's file box opens it.
        private VELRINIX.FBSPROP0230 FilePicker()
        {
            var dlg = new VELRINIX.FBSPROP0230();
            // The session is set in the private field before Show.
            typeof(VELRINIX.FBSPROP0230).GetField("m_strSessionId", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dlg, m_server.SessionId);
            dlg.Show();
            return dlg;
        }

        // The picker's manual-backup folder with no backups to list is shown empty, not left
        // under the processing panel with its worker waiting for ever.
        [Fact]
        public void ManualBackupFolderWithNothingToListIsShown()
        {
            using (var dlg = FilePicker())
            {
                dlg.MoveToSecurityRoot();
                var lv = dlg.Controls.Find("lstFileList", true)[0].Controls.OfType<VELRINIX.FBSPROP0230_ListView>().Single();
                // The manual-backup item is found by the text of its third column.
                var rect = lv.Items.Cast<ListViewItem>().Single(x => x.SubItems[2].Text == "手動バックアップ").Bounds;
                // A left double click at the middle of the item's bounds, sent straight to the
                // handler.
                dlg.Lv_OnMouseDoubleClick(lv, new MouseEventArgs(MouseButtons.Left, 2, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, 0));
                // Waits until no worker is busy and the processing panel is gone from the form.
                Pump(() => dlg.GetBusyThreadIndex() == 0 && dlg.Controls.Find("m_p_pnlProcessingScreen", false).Length == 0);
            }
        }

        // A security folder opened while the listing before it is cancelled (a second double
        // click while it loads) is listed.
        [Fact]
        public void SecurityFolderOpenedAfterACancelIsListed()
        {
            // The first root folder's ID from the security folder list.
            var roots = (CSecurityFileFolderListRoot)new CInterfaceGetSecurityFileFolderList { SessionId = m_server.SessionId }.SyncRequest().XmlData;
            string strRootId = roots.Folders.Folder[0].FileId;
            using (var dlg = FilePicker())
            {
                // The listing is started, cancelled and started again at once for the same folder.
                dlg.RequestSecurityDirInfo2(strRootId, false);
                dlg.CancelAsync();
                dlg.RequestSecurityDirInfo2(strRootId, false);
                Pump(() => dlg.GetBusyThreadIndex() == 0 && dlg.Controls.Find("m_p_pnlProcessingScreen", false).Length == 0);
            }
        }

        // The folder list opens the MyNumber menu again after the menu was left for
        // the employee list and its CSV export.
        [Fact]
        public void MenuOpensAgainAfterTheCsvExport()
        {
            new CInterfaceMyNumberCreateEmployee { SessionId = m_server.SessionId, ControlType = 0, ControlNumber = "M1", LastName = "Ono", FirstName = "Aoi" }.SyncRequest();
            using (var frmFolderList = FolderList())
            {
                Assert.Equal(0, frmFolderList.openFormA(49));
                // The button that opens the employee list; the test clicks it only once it is
                // enabled.
                Control btnOpen0050 = frmFolderList.m_p_cProp0030.Controls.Find("btnOpen0050", true)[0];
                Pump(() => btnOpen0050.Enabled);
                Click(frmFolderList.m_p_cProp0030, "btnOpen0050");
                // The employee list that the button opened, the only visible one.
                ExportAndClose(Application.OpenForms.OfType<VELRINIX.FBSPROP0050>().Single(f => f.Visible));

                // The second open returns 0 and shows the menu again.
                Assert.Equal(0, frmFolderList.openFormA(49));
                Assert.True(frmFolderList.m_p_cProp0030.Visible);
            }
        }
    }
}
