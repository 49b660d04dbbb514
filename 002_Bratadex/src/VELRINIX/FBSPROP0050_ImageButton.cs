/*
 * Wraps one flat, transparent inner button and makes the control take that button's size, so the
 * control's size follows the button's content. When the mouse enters the button, the hover image
 * is swapped in, and when it leaves, the normal image comes back. A click is raised again as
 * Command, with this control as the sender. The two hover-state images belong to the control and
 * are disposed with it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;

using Bratadex;


namespace VELRINIX
{
    public class FBSPROP0050_ImageButton : UserControl
    {
        /// <summary>
        /// Raised on each click of the inner button with a new CButtonCommandEventArgs; nothing is
        /// raised when no handler is attached.
        /// </summary>
        public event Bratadex.Delegate.ButtonCommandHandler Command;

        /// <summary>
        /// Put on the inner button when the mouse leaves it, and disposed together with the
        /// control.
        /// </summary>
        private Image m_imgImageNormal;
        private Image m_imgImageHover;

        /// <summary>
        /// The control takes the button's size, so both centering offsets come out as zero, e.g.
        /// (79 - 79) / 2 = 0, which keeps the button at the control's top-left corner.
        /// </summary>
        protected void btnMenu_OnResize(System.Object sender, System.EventArgs e)
        {
            this.Size = this.btnMenu.Size;

            this.btnMenu.Left = (this.Size.Width - this.btnMenu.Size.Width) / 2;
            this.btnMenu.Top = (this.Size.Height - this.btnMenu.Size.Height) / 2;
        }

        protected void btnMenu_OnMouseEnter(System.Object sender, System.EventArgs e)
        {
            this.btnMenu.Image = m_imgImageHover;
        }

        protected void btnMenu_OnMouseLeave(System.Object sender, System.EventArgs e)
        {
            this.btnMenu.Image = m_imgImageNormal;
        }

        protected void btnMenu_OnClick(System.Object sender, System.EventArgs e)
        {
            if (this.Command != null)
            {
                this.Command(this, new Bratadex.EventArgs.CButtonCommandEventArgs());
            }
        }

        /// <summary>
        /// Any size set on the control from outside is undone here: setting 100x40 on a control
        /// that holds a 79x31 button snaps it back to 79x31.
        /// </summary>
        protected void Ctrl_OnResize(System.Object sender, System.EventArgs e)
        {
            this.Size = this.btnMenu.Size;

            this.btnMenu.Left = (this.Size.Width - this.btnMenu.Size.Width) / 2;
            this.btnMenu.Top = (this.Size.Height - this.btnMenu.Size.Height) / 2;
        }

        /// <summary>
        /// Reads and writes the picture now on the inner button; it is not stored as ImageNormal,
        /// so the first mouse leave replaces it with ImageNormal.
        /// </summary>
        public Image Image
        {
            get
            {
                return btnMenu.Image;
            }
            set
            {
                btnMenu.Image = value;
            }
        }

        public Image ImageNormal
        {
            get
            {
                return m_imgImageNormal;
            }
            set
            {
                m_imgImageNormal = value;
            }
        }

        public Image ImageHover
        {
            get
            {
                return m_imgImageHover;
            }
            set
            {
                m_imgImageHover = value;
            }
        }

        public FBSPROP0050_ImageButton()
        {
            // If InitializeComponent throws, the half-built control is disposed before the
            // exception propagates.
            bool bSucceeded = false;
            try
            {
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.Selectable, false);

                InitializeComponent();
                bSucceeded = true;
            }
            finally
            {
                if (!bSucceeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Images given to ImageNormal and ImageHover are disposed here, so the caller hands over
        /// ownership of them; the finally block makes the base disposal run even if one of these
        /// calls throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
	protected override void Dispose (bool disposing)
	{
		if (disposing)
		{
			try
			{
				if (this.components != null) 
				{
					this.components.Dispose();
				}
				Image imgImageNormal = this.m_imgImageNormal;
				if (imgImageNormal != null)
				{
					imgImageNormal.Dispose();
				}
				Image imgImageHover = this.m_imgImageHover;
				if (imgImageHover != null)
				{
					imgImageHover.Dispose();
				}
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

        // Required by the Windows Form Designer
        private System.ComponentModel.Container components;

        private Bratadex.Ctrl.CButton btnMenu;

        /// <summary>
        /// The inner button starts at 6x6 and grows or shrinks with its content; its Resize handler
        /// then copies that size onto this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMenu = new Bratadex.Ctrl.CButton();
            this.SuspendLayout();
            this.btnMenu.AutoSize = true;
            this.btnMenu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnMenu.BackColor = Color.Transparent;
            this.btnMenu.Cursor = Cursors.Hand;
            this.btnMenu.FlatAppearance.BorderSize = 0;
            this.btnMenu.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnMenu.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnMenu.FlatStyle = FlatStyle.Flat;
            this.btnMenu.UseVisualStyleBackColor = false;
            this.btnMenu.Location = new Point(0, 0);
            this.btnMenu.Margin = new Padding(0);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new Size(6, 6);
            this.btnMenu.TabIndex = 0;
            this.btnMenu.TabStop = false;
            this.btnMenu.Click += new System.EventHandler(btnMenu_OnClick);
            this.btnMenu.MouseEnter += new System.EventHandler(btnMenu_OnMouseEnter);
            this.btnMenu.MouseLeave += new System.EventHandler(btnMenu_OnMouseLeave);
            this.btnMenu.Resize += new System.EventHandler(btnMenu_OnResize);
            
            this.AutoScaleDimensions = new SizeF(6, 12);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BorderStyle = BorderStyle.None;
            this.Controls.Add(this.btnMenu);
            this.Margin = new Padding(0);
            this.Name = "FBSPROP0050_ImageButton";
            this.Size = this.btnMenu.Size;
            this.Resize += new System.EventHandler(Ctrl_OnResize);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
