/*
 * Turns a Label into a clickable image button. It starts transparent and flat, with no text, no
 * margin and a hand cursor, and swaps its Image to ImageHover on mouse enter and back to
 * ImageNormal on mouse leave. The constructor never sets Image itself, so nothing shows until a
 * caller sets it or the mouse leaves once after ImageNormal is set. With disposing true, each
 * non-null bitmap is disposed before the base Label, so the button owns these bitmaps and they
 * must not be shared with a control that outlives it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VELRINIX
{
    public class VELRINIXImageLabelButton
			: Label
    {
        public Bitmap ImageNormal
        {
            get;
            set;
        }
        public Bitmap ImageHover
        {
            get;
            set;
        }
        public Bitmap ImageInvalid
        {
            get;
            set;
        }

        public VELRINIXImageLabelButton()
        {
            try
            {
                InitializeComponent();

                ImageNormal  = null;
                ImageHover   = null;
                ImageInvalid = null;
            }
            catch
            {
                // If InitializeComponent throws, the half-built Label is disposed before the
                // exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            [System.Runtime.InteropServices.MarshalAsAttribute(
                global::System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
        {
            if (disposing)
            {
                // 保持している画像を破棄してから、派生元のDisposeを呼び出す。
                try
                {
                    if (ImageNormal != null)
                    {
                        ImageNormal.Dispose();
                    }
                    if (ImageHover != null)
                    {
                        ImageHover.Dispose();
                    }
                    if (ImageInvalid != null)
                    {
                        ImageInvalid.Dispose();
                    }
                }
                finally
                {
                    // This runs in finally, so the base Label is still disposed when one of the
                    // bitmaps throws from Dispose.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
            return;
        }



        private void InitializeComponent()
        {
            BackColor = System.Drawing.Color.Transparent;

            Cursor = System.Windows.Forms.Cursors.Hand;

            FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            Margin = new System.Windows.Forms.Padding(0);

            Text = "";

            this.MouseEnter += new System.EventHandler(this.ImageLabelButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ImageLabelButton_MouseLeave);
        }


        private void ImageLabelButton_MouseEnter(object sender, EventArgs e)
        {
            Image = ImageHover;
        }

        private void ImageLabelButton_MouseLeave(object sender, EventArgs e)
        {
            Image = ImageNormal;
        }
    }
}
