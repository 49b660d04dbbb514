/*
 * Exercises the program's start-up path against a StubServer loaded with four accounts: login,
 * first-login registration, terminal-key authentication, the mail and terms windows, and the App's
 * screen switching. The constructor points XDG_CONFIG_HOME at a config folder inside the server's
 * directory and the IPv6 domain at the server. It then builds the native connect, client and login
 * structures that each login-based test shares through Login. The UI tests go through WithApp,
 * which adds the ServerBaseAddress setting before constructing VELRINIXApp and ends the App
 * afterwards in a finally block. They poll with DoEvents and 50 ms sleeps, up to 100 rounds, for
 * windows that appear or close after a call returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Tests.Http;
using VELRINIX;
using Xunit;

namespace Tests.Start
{
    // The start part's jobs through the program's own login, registration and terminal-key code,
    // against the stand-in server with accounts of our own (one locked, one on its first login).
    public sealed unsafe class StartTests : IDisposable
    {
        /// <summary>
        /// The server for the whole test. Its Dir also holds the config folder and the index.xml
        /// that AssertLoggedOutAtLogin reads for sessions still open.
        /// </summary>
        readonly StubServer m_server;
        readonly string m_config;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the value from
        /// before the constructor overwrites it. Dispose can then put back whatever was there, null
        /// included.
        /// </summary>
        readonly string m_sOldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// Native structures allocated with Module1.@new and shared by every Login call in a test,
        /// so a later assertion reads what the latest login left in them.
        /// </summary>
        readonly ConnectSettings* m_cs;
        readonly ClientData* m_cd;
        readonly LoginData* m_ld;
        readonly LoginSettings* m_ls;

        public StartTests()
        {
            // Each line is one account as tab-separated fields. The tests log in with the first
            // two fields and read the third back as the login name. The last field gives each test
            // its case: alice and carol carry a key (K1 is the one the key test sends), bob is
            // locked (1004), and new1 is on its first login (3400). Carol has an empty mail field,
            // so her logins go on to the terms.
            m_server = new StubServer(
                "alice\tpw1\talice@example.com\tAlice\tkey:K1\nbob\tpw2\tbob@example.com\tBob\tlocked\nnew1\tinit\t\tNew\tfirstlogin\n"
                + "carol\tpw3\t\tCarol\tkey:K3\n");
            m_config = Path.Combine(m_server.Dir, "config");
            Directory.CreateDirectory(m_config);
            // Set before loadConnectSettings and before any save, so ConnectSettings.txt and
            // LoginSettings.txt end up under m_config/Bratadex, where the tests read them.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_config);
            // This is a static setting, so it stays set for the rest of the process. The HTML-page
            // test saves and restores both domains around its own change.
            CInterface.DomainIpv6 = m_server.Address;

            // Each struct is allocated raw and then passed through its initialising helper.
            // ConnectSettings is then filled from the settings file under the config folder.
            m_cs = Module1._ctor0ConnectSettings((ConnectSettings*)Module1.@new((uint)sizeof(ConnectSettings)));
            Module1.loadConnectSettings(m_cs);
            m_cd = ClientData.make((ClientData*)Module1.@new((uint)sizeof(ClientData)));
            m_ld = Module1._ctor0LoginData((LoginData*)Module1.@new((uint)sizeof(LoginData)));
            m_ls = (LoginSettings*)Module1.@new((uint)sizeof(LoginSettings));
            Module1.setAutoLogin(false);
        }

        public void Dispose()
        {
            // Restored before the server is disposed. Passing null removes the variable again when
            // it was unset before the test.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_sOldConfig);
            m_server.Dispose();
        }

        /// <summary>
        /// Every direct login in the tests comes through here with the shared structures. The
        /// return is the login result code (0 on success), and the out value is dropped.
        /// </summary>
        int Login(string id, string pw) => VELRINIXLoginForm.login(m_cs, m_cd, m_ld, m_ls, id, pw, null, null, out _);

        [Fact]
        public void LoginFillsTheLoginDataAndReachesTheRootFolders()
        {
            // A successful login fills m_ld with the id, the account's mail address as login name,
            // and '1' as the user type.
            Assert.Equal(0, Login("alice", "pw1"));
            Assert.Equal("alice", new string(m_ld->sLoginId));
            Assert.Equal("alice@example.com", new string(Module1.getLoginName(m_ld)));
            Assert.Equal((byte)'1', m_ld->getConnectUserType());  // a general user, as the menus read it
            // a typed login is saved for the automatic login of the next start
            Assert.Contains("m_sLoginId=alice", File.ReadAllText(Path.Combine(m_config, "Bratadex", "LoginSettings.txt")));
            // The session id the login left in m_cs is used for a folder list, so the call only
            // returns 0 if the server holds that session. At least one returned folder must have
            // file_type 1.
            var list = new CInterfaceAccount("folder/list", RequestMethod.GET) { SessionId = new string(Module1.getjsessionid(m_cs)) };
            Assert.Equal(0, list.Call(out XElement x));
            Assert.Contains(x.Descendants("folder"), f => CInterfaceAccount.Value(f, "file_type") == "1");
        }

        [Fact]
        public void RefusalsAndFirstLoginComeBackAsTheCodesTheLoginScreenBranchesOn()
        {
            // A locked account gives 1004 and a wrong password gives 1002. The refused login
            // leaves no login name behind; null and empty both count as length 0 here.
            Assert.Equal(1004, Login("bob", "pw2"));
            Assert.Equal(1002, Login("alice", "wrong"));
            Assert.Equal(0, Module1.getLoginName(m_ld) == null ? 0 : new string(Module1.getLoginName(m_ld)).Length);
            // first login: 3400 with the login flag '0', which leads to the ID registration (36)
            Assert.Equal(3400, Login("new1", "init"));
            // After a first login, both the login flag and the login status read '0'.
            Assert.Equal('0', Module1.getLoginFlag(m_ld));
            Assert.Equal('0', Module1.getLoginStatus(m_ld));
        }

        [Fact]
        public void RegistrationChangesTheLoginIdAndPassword()
        {
            Assert.Equal(3400, Login("new1", "init"));
            // Registration replaces the first-login account's id and password. Afterwards the old
            // pair fails with 1002 and the new pair logs in, carrying the new mail address as its
            // login name.
            Assert.Equal(0, Bratadex.VELRINIXSignup.CVelrinixSignup.RegistNewIdAndRefleshId(m_cs, m_cd, m_ld,
                "newid01", "secret99", "n@example.com", "1", "a", "2", "b"));
            Assert.Equal(1002, Login("new1", "init"));
            Assert.Equal(0, Login("newid01", "secret99"));
            Assert.Equal("n@example.com", new string(Module1.getLoginName(m_ld)));
            // an ID another account holds is refused
            var e = Assert.Throws<Exception>(() => Bratadex.VELRINIXSignup.CVelrinixSignup.RegistNewIdAndRefleshId(m_cs, m_cd, m_ld,
                "alice", "secret99", "n@example.com", "1", "a", "2", "b"));
            // The refusal arrives as an Exception whose message is the code, not as a return
            // value.
            Assert.Equal("1135", e.Message);
        }

        [Fact]
        public void TerminalKeySavesTheIdSentInModeOneAndTheServer()
        {
            Assert.Equal(0, Login("alice", "pw1"));
            // An unknown key gives 1001. K1, the key on alice's account line, gives 0.
            Assert.Equal(1001, VELRINIXTerminalAuthKeyInputForm.authenticate(m_cs, "nokey"));
            Assert.Equal(0, VELRINIXTerminalAuthKeyInputForm.authenticate(m_cs, "K1"));
            // After the accepted key, the sequence id held in m_cs is written into
            // ConnectSettings.txt and a primary server name is set.
            string file = File.ReadAllText(Path.Combine(m_config, "Bratadex", "ConnectSettings.txt"));
            Assert.Contains("m_sSequeceId=" + new string(m_cs->m_sSequeceId), file);
            Assert.NotEqual("", new string(m_cs->m_sPrimaryServerName));
            // the ID goes with the next login in mode 1
            Assert.Equal(0, Login("alice", "pw1"));
        }

        [Fact]
        public void MailChecksReportLengthThenFormatThenConfirmation()
        {
            // The form is created but never shown. Its private text boxes and checkInputValue are
            // reached by reflection.
            using (var f = new VELRINIXLoginMailAddressForm())
            {
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                Func<string, string, int> check = (a, b) =>
                {
                    ((System.Windows.Forms.TextBox)typeof(VELRINIXLoginMailAddressForm).GetField("txtMailAddress", flags).GetValue(f)).Text = a;
                    ((System.Windows.Forms.TextBox)typeof(VELRINIXLoginMailAddressForm).GetField("txtMailAddressConfirmation", flags).GetValue(f)).Text = b;
                    return (int)typeof(VELRINIXLoginMailAddressForm).GetMethod("checkInputValue", flags).Invoke(f, null);
                };
                // Shows the order of the checks. An empty address gives 3308 before any format
                // check, an address with no @ gives 3309, and the confirmation comparison is
                // case-sensitive, so a difference in case alone gives 3311.
                Assert.Equal(3308, check("", ""));
                Assert.Equal(3309, check("no-at-sign", "no-at-sign"));
                Assert.Equal(3311, check("a@example.com", "A@example.com"));
                Assert.Equal(0, check("a@example.com", "a@example.com"));
            }
        }

        [Fact]
        public void CloseIdsOfTheLoginScreensOpenTheScreensTheyName()
        {
            // Each call closes the login flow with a close id, and the matching screen's field
            // must then be set: 14 image login, 16 terminal key, 37 terms, 36 registration.
            WithApp(app =>
            {
                app.openFormAfterLogin(true, 14);
                Assert.NotNull(app.m_p_cImageAuthLoginForm);
                app.openFormAfterLogin(true, 16);
                Assert.NotNull(app.m_p_cTerminalAuthKeyInputScreen);
                app.openFormAfterLogin(true, 37);
                Assert.NotNull(app.m_p_cTermOfService);
                app.openFormAfterLogin(true, 36);
                Assert.NotNull(app.m_p_cRegistrationForm1);
                // 5: back at login, the screens of the refused login closed
                app.openFormAfterLogin(true, 5);
                Assert.NotNull(app.m_p_cLoginForm);
                Assert.Null(app.m_p_cTermOfService);
            });
        }

        [Fact]
        public void DecliningTheRunningZipsWarningKeepsTheRegistrationWindowOpen()
        {
            // the log zip runs (a worker that waits) while the window is closed by its box, and the warning is declined
            var zip = new DalbeNo.CBratadexZipThread();
            var bw = new System.ComponentModel.BackgroundWorker { WorkerSupportsCancellation = true };
            var go = new System.Threading.ManualResetEventSlim();
            bw.DoWork += (s, e) => go.Wait();
            typeof(DalbeNo.CBratadexZipThread).GetField("m_bw", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(zip, bw);
            bw.RunWorkerAsync();
            using (var form = new VELRINIXRegistrationForm2 { ZipThread = zip })
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Every 50 ms the timer presses Cancel on the first visible message box, which
                // declines the warning that closing during a running zip raises.
                timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>()
                    .Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).Take(1).ToList().ForEach(f => f.DialogResult = System.Windows.Forms.DialogResult.Cancel);
                timer.Start();
                form.Show();
                // The declined warning stops the close, so the form is neither disposed nor
                // hidden.
                form.Close();
                Assert.False(form.IsDisposed);
                Assert.True(form.Visible);
                // m_bAppExit is cleared before the using block disposes the form. The worker is
                // then released and pumped until it finishes, for at most 100 rounds of 50 ms.
                form.m_bAppExit = false;
                go.Set();
                for (int i = 0; i < 100 && bw.IsBusy; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            }
        }

        [Fact]
        public void AQuestionListAnsweredWithAPageThatIsNotXmlShowsAnError()
        {
            // a network that answers every address with its own sign-in page
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var page = new System.Net.HttpListener();
            page.Prefixes.Add("http://127.0.0.1:" + port + "/");
            page.Start();
            // The background thread answers exactly one request with an HTML page, then ends.
            new System.Threading.Thread(() =>
            {
                var c = page.GetContext();
                byte[] b = System.Text.Encoding.UTF8.GetBytes("<!DOCTYPE html><html><head><meta charset=\"utf-8\"></head><body>Sign in to the network</body></html>");
                c.Response.ContentType = "text/html";
                c.Response.OutputStream.Write(b, 0, b.Length);
                c.Response.Close();
            }) { IsBackground = true }.Start();
            // Both domains are pointed at the page. The finally block restores them whatever the
            // outcome.
            string sV4 = CInterface.DomainIpv4, sV6 = CInterface.DomainIpv6;
            CInterface.DomainIpv4 = CInterface.DomainIpv6 = "http://127.0.0.1:" + port;
            bool bShown = false;
            try
            {
                using (var form = new VELRINIXRegistrationForm2())
                using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    // The timer confirms the first visible message box with OK and records that
                    // one appeared. Only its appearance is checked, not its text.
                    timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.OfType<System.Windows.Forms.Form>()
                        .Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).Take(1).ToList().ForEach(f => { bShown = true; f.DialogResult = System.Windows.Forms.DialogResult.OK; });
                    timer.Start();
                    // The form gets the test's structures before it is shown, so the question-list
                    // request it makes goes to the page and gets HTML back.
                    form.setConnectSettings(m_cs);
                    form.setClientData(m_cd);
                    form.setLoginData(m_ld);
                    form.Show();
                    // Pumps for up to 100 rounds of 50 ms and stops as soon as the box has been
                    // answered.
                    for (int i = 0; i < 100 && !bShown; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    form.m_bAppExit = false;
                }
                Assert.True(bShown);
            }
            finally
            {
                CInterface.DomainIpv4 = sV4;
                CInterface.DomainIpv6 = sV6;
                page.Close();
            }
        }

        // An App whose screens' workers (the image code) call the test's server, ended after the body. Its start reads the
        // address from its ServerBaseAddress setting, as the program's does: its login window may log in before the start returns.
        static void WithApp(Action<VELRINIXApp> body)
        {
            // the setting is put into the settings Mono's configuration system keeps once read
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static;
            // Reading AppSettings first makes the configuration system load. Only after that does
            // its private cfg field hold the settings collection the setting goes into.
            _ = System.Configuration.ConfigurationManager.AppSettings;
            object system = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", flags).GetValue(null);
            var settings = ((System.Configuration.Configuration)system.GetType().GetField("cfg", flags).GetValue(system)).AppSettings.Settings;
            // The App reads ServerBaseAddress during construction, so the setting must be in place
            // before new VELRINIXApp(). It is removed in finally so each call starts without it.
            settings.Add("ServerBaseAddress", CInterface.DomainIpv4);
            var app = new VELRINIXApp();
            try { body(app); }
            finally
            {
                // Runs even when the body throws, so a failed assertion still ends the App before
                // the setting is removed.
                app.exitApplication();
                settings.Remove("ServerBaseAddress");
            }
        }

        // The App's login as its login window runs it, then the window closes with the id the login gave.
        void LogInThrough(VELRINIXApp app, string id, string pw, int iOpenFormId)
        {
            // Logs in with the App's own static structures rather than the test's, so the App sees
            // the session. The result code is ignored, and the close id decides the next screen.
            VELRINIXLoginForm.login(VELRINIXApp.m_p_cConnectSettings, VELRINIXApp.m_p_cClientData, VELRINIXApp.m_p_cLoginData,
                VELRINIXApp.m_p_cLoginSettings, id, pw, null, null, out _);
            app.m_p_cLoginForm.closeSelf(true, iOpenFormId);
        }

        // Back at a login window that waits (its shown handler has run): no saved login, no session of the account left.
        void AssertLoggedOutAtLogin(VELRINIXApp app, string id)
        {
            string sIndex = Path.Combine(m_server.Dir, "index.xml");
            // Pumps at least 20 rounds (about one second) so the login window's shown handler can
            // run. It then keeps going, up to 100 rounds, while index.xml still lists a session
            // for the id.
            for (int i = 0; i < 100 && (i < 20 || File.ReadAllText(sIndex).Contains("Login=\"" + id + "\"")); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.NotNull(app.m_p_cLoginForm);
            Assert.Null(app.m_p_cFoldersForm);
            // After the wait, expects a login window but no folders window, no session for the id
            // in index.xml, and the id not kept in LoginSettings.txt.
            Assert.DoesNotContain("Login=\"" + id + "\"", File.ReadAllText(sIndex));
            Assert.DoesNotContain("m_sLoginId=" + id, File.ReadAllText(Path.Combine(m_config, "Bratadex", "LoginSettings.txt")));
        }

        [Fact]
        public void CancelOnTheKeyWindowLeavesTheLoginWindowWaitingLoggedOut()
        {
            WithApp(app =>
            {
                LogInThrough(app, "alice", "pw1", 16);
                // The private cancel button is clicked as a user would click it, so its own click
                // handler runs.
                var btnCancel = (System.Windows.Forms.Button)typeof(VELRINIXTerminalAuthKeyInputForm).GetField("btnCancel",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(app.m_p_cTerminalAuthKeyInputScreen);
                btnCancel.PerformClick();
                AssertLoggedOutAtLogin(app, "alice");
            });
        }

        [Fact]
        public void ClosingTheTermsMailOrKeyWindowByItsBoxLogsOutToTheLoginWindow()
        {
            WithApp(app =>
            {
                // the terms, not agreed: no mail window
                LogInThrough(app, "carol", "pw3", 37);
                // The terms window is closed by its box without agreeing, so no mail window opens
                // and the account is logged out.
                app.m_p_cTermOfService.Close();
                Assert.Null(app.m_p_cLoginMailAddressForm);
                AssertLoggedOutAtLogin(app, "carol");
                // the mail address window (after the terms agreed, as their worker closes them), nothing stored
                LogInThrough(app, "carol", "pw3", 37);
                // closeSelf(true) goes the agreed way and opens the mail window, which is then
                // closed by its box.
                app.m_p_cTermOfService.closeSelf(true);
                app.m_p_cLoginMailAddressForm.Close();
                AssertLoggedOutAtLogin(app, "carol");
                // the key window on a fresh PC, no key sent
                LogInThrough(app, "alice", "pw1", 16);
                app.m_p_cTerminalAuthKeyInputScreen.Close();
                AssertLoggedOutAtLogin(app, "alice");
            });
        }

        [Fact]
        public void AfterTheTermsAndMailAddressAFreshPcGoesToTheKeyWindow()
        {
            WithApp(app =>
            {
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                LogInThrough(app, "carol", "pw3", 37);
                ((System.Windows.Forms.CheckBox)typeof(VELRINIXTermOfService).GetField("chkAgree", flags).GetValue(app.m_p_cTermOfService)).Checked = true;
                typeof(VELRINIXTermOfService).GetMethod("btnClose_Click", flags).Invoke(app.m_p_cTermOfService, new object[] { null, EventArgs.Empty });
                // The mail window appears after the handler returns, so the loop waits for its
                // field to be set.
                for (int i = 0; i < 100 && app.m_p_cLoginMailAddressForm == null; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                var mail = app.m_p_cLoginMailAddressForm;
                ((System.Windows.Forms.TextBox)typeof(VELRINIXLoginMailAddressForm).GetField("txtMailAddress", flags).GetValue(mail)).Text = "carol@example.com";
                ((System.Windows.Forms.TextBox)typeof(VELRINIXLoginMailAddressForm).GetField("txtMailAddressConfirmation", flags).GetValue(mail)).Text = "carol@example.com";
                // Registering a matching address closes the mail window. With no key saved yet,
                // the next screen is the terminal key window and no folders window opens.
                typeof(VELRINIXLoginMailAddressForm).GetMethod("btnRegist_Click", flags).Invoke(mail, new object[] { null, EventArgs.Empty });
                for (int i = 0; i < 100 && app.m_p_cLoginMailAddressForm != null; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.NotNull(app.m_p_cTerminalAuthKeyInputScreen);
                Assert.Null(app.m_p_cFoldersForm);
            });
        }

        [Fact]
        public void ALoginOnToTheTermsIsKeptAndTheNextStartLogsInByItself()
        {
            // The first App only logs carol in on to the terms and then ends. Her login is kept in
            // the config folder, which stays in place between the two runs.
            WithApp(app => LogInThrough(app, "carol", "pw3", 37));
            // the next start's login window logs in with the kept login: on to the terms again (no mail address yet)
            WithApp(app =>
            {
                // The second App logs in by itself with the kept login, so the terms screen
                // appears without any call from the test. The loop waits for it.
                for (int i = 0; i < 100 && app.m_p_cTermOfService == null; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.NotNull(app.m_p_cTermOfService);
            });
        }
    }
}
