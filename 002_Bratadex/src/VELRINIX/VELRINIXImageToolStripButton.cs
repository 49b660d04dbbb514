/*
 * Tool strip button that shows ImageNormal and switches to ImageHover while the mouse is over it,
 * through MouseEnter and MouseLeave handlers hooked in InitializeComponent. The constructor sets
 * image-only, unscaled, transparent styling with no text or tooltip. The button takes ownership of
 * all three bitmaps and disposes them when it is disposed; ImageInvalid is stored and disposed but
 * never shown by this code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
    public class VELRINIXImageToolStripButton : ToolStripButton
    {
        private Bitmap m_bmpImageNormal;
        private Bitmap m_bmpImageHover;
        private Bitmap m_bmpImageInvalid;

        public Bitmap ImageNormal
        {
            get
            {
                return m_bmpImageNormal;
            }
            set
            {
                m_bmpImageNormal = value;
            }
        }

        public Bitmap ImageHover
        {
            get
            {
                return m_bmpImageHover;
            }
            set
            {
                m_bmpImageHover = value;
            }
        }

        public Bitmap ImageInvalid
        {
            get
            {
                return m_bmpImageInvalid;
            }
            set
            {
                m_bmpImageInvalid = value;
            }
        }

        public VELRINIXImageToolStripButton()
        {
            // If InitializeComponent throws, the flag stays false and the finally disposes the
            // base before the exception propagates.
            bool initialized = false;
            try
            {

                InitializeComponent();

                this.ImageNormal = null;
                this.ImageHover = null;
                this.ImageInvalid = null;

                initialized = true;
            }finally{
                if( !initialized )
                    base.Dispose(true);
            }
        }



        /// <summary>
        /// Every bitmap assigned to these properties is disposed with the button, so a bitmap must
        /// not be shared with another control that still uses it.
        /// </summary>
        private void releaseImages()
        {
            if(this.ImageNormal != null)
                this.ImageNormal.Dispose();

            if( this.ImageHover != null )
                this.ImageHover.Dispose();

            if( this.ImageInvalid != null )
                this.ImageInvalid.Dispose();
        }

        private void InitializeComponent()
        {
            this.AutoSize = true;
            this.AutoToolTip = false;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Text = "";
            this.ToolTipText = "";

            this.MouseEnter += new System.EventHandler(this.ImageToolStripButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ImageToolStripButton_MouseLeave);
        }

        private void ImageToolStripButton_MouseEnter(object sender, EventArgs e)
        {
            // A null ImageHover leaves the button with no image while hovered.
            this.Image = this.ImageHover;
        }

        private void ImageToolStripButton_MouseLeave(object sender, EventArgs e)
        {
            this.Image = this.ImageNormal;
        }
        protected override void Dispose(bool disposing)
        {
            if(disposing){
                // The finally disposes the base even if a bitmap's Dispose throws.
                try {
                    releaseImages();

                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                // The finalizer path leaves the bitmaps alone, since other managed objects may
                // already be finalized.
                base.Dispose(false);
            }
        }
    }
}
