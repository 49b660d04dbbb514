/*
 * These tests check a set of shared helpers. They cover the My Number check digit and mail-address
 * validators, the mapping from status and error code to a message code, the page-number box,
 * code-based message boxes, the status label, the threading of SynchronizedExecutor and the busy
 * overlay. Any step that opens a modal message box runs inside CaptureMessageBoxes, which answers
 * the box so the test does not block. The command test installs a
 * WindowsFormsSynchronizationContext and calls CommandManager setup before it runs, and calls
 * tearDown in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using Bratadex;
using VELRINIX;
using VELRINIXCmd;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests.Common
{
    public class CommonTests
    {
        // Runs action; every message box it opens is read (Mono's MessageBoxForm keeps its text in
        // msgbox_text) and answered with Cancel, which closes any of the box kinds.
        static List<string> CaptureMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            // Tick handlers run on the UI thread, and they keep firing inside the modal box's own
            // message loop, so a box is answered while action() is still blocked. The using block
            // disposes the timer once action returns, so it cannot fire during later tests.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        // The test's own host form and any other forms are skipped. A box that is
                        // no longer visible is skipped as well, so one that was already answered
                        // but has not yet closed is not read a second time.
                        if (f.GetType().Name != "MessageBoxForm" || !f.Visible) continue;
                        texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        // Setting DialogResult on a modal form ends its ShowDialog loop. The break
                        // handles at most one box per tick, and any box after it is caught on a
                        // later tick.
                        f.DialogResult = DialogResult.Cancel;
                        break;
                    }
                };
                timer.Start();
                action();
            }
            // The texts come back in the order the boxes appeared. An empty list means action
            // opened no box.
            return texts;
        }

        [Fact]
        public void MyNumberCheckDigit()
        {
            Assert.True(Module1.IsValidMyNumber("123456789018"));
            Assert.False(Module1.IsValidMyNumber("123456789019"));
            Assert.True(Module1.IsValidMyNumber("000000000000"));   // remainder 0 gives check digit 0
            Assert.True(Module1.IsValidMyNumber("000000000060"));   // 6 x 2 = 12, remainder 1 gives check digit 0
            // An 11-digit input is rejected, whatever its digits are.
            Assert.False(Module1.IsValidMyNumber("12345678901"));
        }

        [Fact]
        public void MailAddressRule()
        {
            Assert.True(Module1.IsValidMailAddress("taro.yamada@example.com", true));
            Assert.False(Module1.IsValidMailAddress("taro.yamada", true));
            // The second argument decides the empty-string case: with true an empty address
            // passes, and with false it fails.
            Assert.True(Module1.IsValidMailAddress("", true));
            Assert.False(Module1.IsValidMailAddress("", false));
        }

        [Fact]
        public void StatusAndErrorCodeMapToMessageCode()
        {
            Assert.Equal(VELRINIXMessageCode.NONE, Module1.getResponseMessageCode(200, 0));
            // A 404 with code 1106 also maps to NONE, and CheckApiErrorCode reports false for the
            // same pair.
            Assert.Equal(VELRINIXMessageCode.NONE, Module1.getResponseMessageCode(404, 1106));
            Assert.Equal(VELRINIXMessageCode.MEPCZ903, Module1.getResponseMessageCode(409, 146));
            Assert.False(CErrorHelper.CheckApiErrorCode(404, 1106));
        }

        [Fact]
        public void PageNumberEntryIsCheckedAndAnErrorShowsItsCode()
        {
            using (Form form = new Form())
            {
                FBSPROP0050_Page page = new FBSPROP0050_Page();
                form.Controls.Add(page);
                form.Show();
                // txtCurrPage is a private field, so it is read by reflection to type into it
                // directly.
                TextBox txtCurrPage = (TextBox)typeof(FBSPROP0050_Page).GetField("txtCurrPage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
                KeyEventArgs enter = new KeyEventArgs(Keys.Return);

                txtCurrPage.Text = "12";
                // A valid entry opens no box and becomes CurrPage.
                Assert.Empty(CaptureMessageBoxes(() => page.txtCurrPage_OnKeyDown(txtCurrPage, enter)));
                Assert.Equal(12, page.CurrPage);

                txtCurrPage.Text = "1a";
                // An invalid entry opens exactly one box whose text is the code 1142. The box then
                // puts the text back to the last good value, 12, and leaves CurrPage unchanged.
                Assert.Equal(new[] { "1142" }, CaptureMessageBoxes(() => page.txtCurrPage_OnKeyDown(txtCurrPage, enter)));
                Assert.Equal("12", txtCurrPage.Text);
                Assert.Equal(12, page.CurrPage);
            }
        }

        [Fact]
        public void MessageCodeBoxShowsCodeAndArgumentsAndConfirmReturnsTheAnswer()
        {
            List<string> texts = CaptureMessageBoxes(() => Module1.ShowMessage(VELRINIXMessageCode.MEPCP102, new List<string> { "住所", "200" }));
            // The captured text is the code, followed by the arguments joined with ", " inside
            // parentheses.
            Assert.Equal(new[] { "MEPCP102 (住所, 200)" }, texts);
            // answer starts as true, so the later False check shows the value really came from the
            // Cancel reply. With null arguments the box shows the code alone.
            bool answer = true;
            texts = CaptureMessageBoxes(() => answer = Module1.showConfirmMessage(VELRINIXMessageCode.MWPCP119, null));
            Assert.Equal(new[] { "MWPCP119" }, texts);
            Assert.False(answer);
        }

        // VELRINIXBackupState2Form reports a failed upload as status 5 with the uploader's error
        // status character ('5' for a communication error); 0 clears the label.
        [Fact]
        public void StatusLabelShowsStateAndFailureReason()
        {
            using (VELRINIXStatusLabel lbl = new VELRINIXStatusLabel(120, 30))
            {
                // The label text sits in the child control named lblStatusName.
                Control text = lbl.Controls["lblStatusName"];
                lbl.setStatus(1);
                Assert.Equal("実行中", text.Text);
                // The failure overload takes the status as the char with value 5 and a separate
                // reason character.
                lbl.setStatus((char)5, '5');
                Assert.Equal("未完了\r\n(通信エラー)", text.Text);
                lbl.setStatus(0);
                Assert.Equal("", text.Text);
            }
        }

        /// <summary>
        /// execute records the id of the thread it ran on, then throws Error if one is set, so both
        /// the success path and the error path can be driven.
        /// </summary>
        class Command : ICommand
        {
            public int Thread;
            public Exception Error;
            public void execute() { Thread = System.Threading.Thread.CurrentThread.ManagedThreadId; if (null != Error) throw Error; }
        }

        [Fact]
        public void CommandRunsOffTheUiThreadAndReportsBackOnIt()
        {
            // This context lets the executor post its callbacks back to the test thread, whose id
            // is kept in ui for comparison.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            int ui = System.Threading.Thread.CurrentThread.ManagedThreadId, progressThread = 0, errorThread = 0;
            CommandManager.getInst().setup();
            try
            {
                Command ok = new Command(), bad = new Command { Error = new InvalidOperationException() };
                // The progress callback records the thread it was called on. No error callback is
                // given for the command that succeeds.
                new SynchronizedExecutor(ok, (c, o, perc) => { progressThread = System.Threading.Thread.CurrentThread.ManagedThreadId; return true; }, null).execute();
                // The error callback records its thread only when it receives the very exception
                // instance that was thrown. Any other exception stores -1, and the equality check
                // then fails.
                new SynchronizedExecutor(bad, (c, o, perc) => true, (c, o, ex) => { errorThread = ex == bad.Error ? System.Threading.Thread.CurrentThread.ManagedThreadId : -1; return true; }).execute();
                // Posted callbacks only run when messages are pumped, so this loop pumps for up to
                // 200 × 10 ms, about 2 s. It stops early once both thread ids are set.
                for (int i = 0; i < 200 && (0 == progressThread || 0 == errorThread); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                Assert.NotEqual(ui, ok.Thread);
                Assert.Equal(ui, progressThread);
                Assert.Equal(ui, errorThread);
            }
            finally
            {
                CommandManager.getInst().tearDown();
            }
        }

        /// <summary>
        /// This subclass exposes the base form's processing-screen calls so the test can invoke
        /// them.
        /// </summary>
        class BusyForm : VELRINIXForm
        {
            public void Busy() { dispProcessingScreen("", false); }
            public void Done() { hideProcessingScreen(); }
        }

        [Fact]
        public void BusyOverlayCoversTheFormUntilHidden()
        {
            using (BusyForm form = new BusyForm())
            {
                form.Busy();
                Assert.False(form.ControlBox);
                Assert.Equal("m_p_pnlProcessingScreen", form.Controls[0].Name);
                form.Done();
                Assert.True(form.ControlBox);
                // After hiding, the control list is empty, which shows the overlay panel is
                // removed from the form rather than only hidden.
                Assert.Empty(form.Controls);
            }
        }
    }
}
