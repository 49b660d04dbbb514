/*
 * A flat, borderless button that shows a hover bitmap while the mouse is over it and a normal
 * bitmap after the mouse leaves, and holds five untyped slots for caller data. The bitmaps are set
 * through properties but reach the shown Image only in the mouse handlers, so nothing from
 * ImageNormal appears until the first MouseLeave. The button owns its three bitmaps: disposing it
 * disposes each one that is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VELRINIX
{
    public class VELRINIXImageButton : Button
    {
        Bitmap m_p_bmNormal = null;
        Bitmap m_p_bmHover = null;
        Bitmap m_p_bmDisabled = null;

        Object m_p_cParam1 = null;
        Object m_p_cParam2 = null;
        Object m_p_cParam3 = null;
        Object m_p_cParam4 = null;
        Object m_p_cParam5 = null;

        public VELRINIXImageButton()
        {
            try
            {
                InitializeComponent();

                m_p_bmNormal = null;
                m_p_bmHover = null;
                m_p_bmDisabled = null;

                m_p_cParam1 = null;
                m_p_cParam2 = null;
                m_p_cParam3 = null;
                m_p_cParam4 = null;
                m_p_cParam5 = null;
            }
#pragma warning disable
            catch
#pragma warning restore
            {
                // Releases the partly built control before the exception propagates.
                Dispose();
                throw;
            }
        }
        private void __Dispose()
        {
            // Each bitmap is disposed here, so a bitmap shared with another control becomes
            // unusable once this button is disposed.
            if (null != ImageNormal) ImageNormal.Dispose();
            if (null != ImageHover) ImageHover.Dispose();
            if (null != ImageInvalid) ImageInvalid.Dispose();
        }

        public System.Drawing.Bitmap ImageNormal
        {
            get
            {
                return m_p_bmNormal;
            }
            set
            {
                m_p_bmNormal = value;
            }
        }
        public System.Drawing.Bitmap ImageHover
        {
            get
            {
                return m_p_bmHover;
            }
            set
            {
                m_p_bmHover = value;
            }
        }
        public System.Drawing.Bitmap ImageInvalid
        {
            get
            {
                return m_p_bmDisabled;
            }
            set
            {
                m_p_bmDisabled = value;
            }
        }

        public void setParam1(Object p_cParam1)
        {
            m_p_cParam1 = p_cParam1;
        }

        public Object getParam1()
        {
            return m_p_cParam1;
        }

        public void setParam2(Object p_cParam2)
        {
            m_p_cParam2 = p_cParam2;
        }

        public Object getParam2()
        {
            return m_p_cParam2;
        }

        public void setParam3(Object p_cParam3)
        {
            m_p_cParam3 = p_cParam3;
        }

        public Object getParam3()
        {
            return m_p_cParam3;
        }

        public void setParam4(Object p_cParam4)
        {
            m_p_cParam4 = p_cParam4;
        }

        public Object getParam4()
        {
            return m_p_cParam4;
        }

        public void setParam5(Object p_cParam5)
        {
            m_p_cParam5 = p_cParam5;
        }

        public Object getParam5()
        {
            return m_p_cParam5;
        }

        public void removeMouseEnterEvent()
        {
            // A fresh delegate works for removal because delegates compare equal by target and
            // method; afterwards, hovering no longer switches to ImageHover.
            MouseEnter -= new EventHandler(ImageButton_MouseEnter);
        }
        public void removeMouseLeaveEvent()
        {
            // After removal, leaving the button no longer restores ImageNormal, so whatever image
            // was last set stays.
            MouseLeave -= new EventHandler(ImageButton_MouseLeave);
        }

        /// <summary>
        /// Grow-and-shrink auto sizing fits the button to its image, and the zero border with white
        /// mouse-over and mouse-down colors keeps the flat look; the two handlers hooked here are
        /// the ones the remove methods detach.
        /// </summary>
        private void InitializeComponent()
        {
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.Transparent;
            Cursor = System.Windows.Forms.Cursors.Hand;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Margin = new System.Windows.Forms.Padding(0);

            MouseEnter += new EventHandler(ImageButton_MouseEnter);
            MouseLeave += new EventHandler(ImageButton_MouseLeave);
        }
        private void ImageButton_MouseEnter(object sender, EventArgs e)
        {
            Image = ImageHover;
        }
        private void ImageButton_MouseLeave(object sender, EventArgs e)
        {
            Image = ImageNormal;
        }
        protected override void Dispose(bool A_0)
        {
            if (A_0)
            {
                try
                {
                    __Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
