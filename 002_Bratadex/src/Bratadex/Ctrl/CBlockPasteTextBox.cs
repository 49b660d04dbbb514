/*
 * A TextBox that turns off its built-in shortcut keys and intercepts the two usual paste chords,
 * Ctrl+V and Shift+Insert, raising OnPasteKeyPressed instead of pasting. The constructor
 * configures the control, and key handling happens in ProcessCmdKey before the box acts on the
 * keystroke.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Bratadex.Ctrl {
    class CBlockPasteTextBox : TextBox {

        public CBlockPasteTextBox()  {
            Boolean bCreate;
            bCreate = false;
            // If setting ShortcutsEnabled throws, bCreate stays false, so the finally block
            // disposes the half-built control and the exception then leaves the constructor.
            try {
                this.ShortcutsEnabled = false;
                bCreate = true;
            } finally {
                if (bCreate == false) {
                    this.Dispose(true);
                }
            }
        }


        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys key) {
            // Only the Control flag and the key code are tested, so Ctrl+Shift+V also counts;
            // returning true marks the key as handled, so the base class never pastes.
            if ((key & Keys.Control) != 0 && (key & Keys.KeyCode) == Keys.V) {
                //Paste Event
                raise_OnPasteKeyPressed(this, new System.EventArgs());
                return true; //ペースト禁止
            } else if ((key & Keys.Shift) != 0 && (key & Keys.KeyCode) == Keys.Insert) {
                //Paste Event
                raise_OnPasteKeyPressed(this, new System.EventArgs());
                return true; //ペースト禁止
            }
            return base.ProcessCmdKey(ref msg, key);
        }

        #region クラスイベント

        // デリゲート//

        public event EventHandler OnPasteKeyPressed;

        // イベントを起こす//

        protected void raise_OnPasteKeyPressed(Object sender, System.EventArgs e) {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null invocation.
            EventHandler eh = OnPasteKeyPressed;
            if (eh != null)
                eh(sender, e);
        }

        #endregion

    }
}
