/*
 * Shows a pager: first, previous, next and last image buttons around a text box that holds the
 * current page, plus a label that shows the last page. Every path that moves the pager goes
 * through ChangeLastPage or ChangeCurrPage: the button commands, Enter in the text box, leaving
 * the text box, and the two public properties. These methods validate the number, update the two
 * page fields and raise a change event. Only when they succeed are the text box, the label and the
 * button states refreshed. The current page stays between 1 and the last page, and the last page
 * is at least 1.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;

using Bratadex;


namespace VELRINIX
{
    public class FBSPROP0050_Page : UserControl
    {
        /// <summary>
        /// Never below 1 after construction; starts at 100.
        /// </summary>
        private int m_nLastPage;
        /// <summary>
        /// Kept in the range 1 to m_nLastPage; starts at 1.
        /// </summary>
        private int m_nCurrPage;

        public int LastPage
        {// 最終ページを取得/設定します。
            get
            {
                return m_nLastPage;
            }
            set
            {
                // The text box is refreshed too, because shrinking the last page can move the
                // current page.
                if (this.ChangeLastPage(value))
                {
                    this.UpdateLastPage();
                    this.UpdateCurrPage();
                    this.EnableButtons();
                }
            }
        }

        public int CurrPage
        {// カレントページを取得/設定します。
            get
            {
                return m_nCurrPage;
            }
            set
            {
                if (this.ChangeCurrPage(value))
                {
                    this.UpdateCurrPage();
                    this.EnableButtons();
                }
            }
        }

        protected bool ChangeLastPage(int nLastPage)
        {// 最終ページを変更します。
            // Zero is raised to one page, so an empty result still leaves page 1 valid; negative
            // values are rejected without an error message.
            if (0 == nLastPage)
            {
                nLastPage = 1;
            }
            else if(0 >= nLastPage)
            {
                return false;
            }

            int nOldLastPage = this.m_nLastPage;
            if (nOldLastPage == nLastPage)
            {
                return false;
            }

            // The current page is clamped to the new last page when the last page shrinks below
            // it; the event reports the new and old current page.
            int nOldCurrPage = this.m_nCurrPage;
            this.m_nLastPage = nLastPage;
            // Example: with last page 100 and current page 50, setting the last page to 20 moves
            // the current page to 20 and raises the event with (20, 50, 20, 100).
            if (nLastPage < nOldCurrPage)
            {
                this.m_nCurrPage = nLastPage;
            }

            if (this.LastPageChanged != null)
            {
                this.LastPageChanged(this, new Bratadex.EventArgs.CPageChangedEventArgs(this.m_nCurrPage, nOldCurrPage, nLastPage, nOldLastPage));
            }

            return true;
        }

        protected bool ChangeCurrPage(int nCurrPage)
        {// カレントページを変更します。
            // Valid pages run from 1 to the last page. A value equal to the current page returns
            // false silently, while an out-of-range value shows error 1142 and puts the current
            // page back into the text box.
            if (1<=nCurrPage)
            {
                int nLastPage = this.m_nLastPage;
                if (nCurrPage <= nLastPage)
                {
                    int nOldCurrPage = this.m_nCurrPage;
                    if (nOldCurrPage == nCurrPage)
                    {
                        return false;
                    }

                    this.m_nCurrPage = nCurrPage;

                    if (this.CurrPageChanged != null)
                    {
                        // The last page does not change here, so it is passed as both the new and
                        // the old value.
                        this.CurrPageChanged(this, new Bratadex.EventArgs.CPageChangedEventArgs(nCurrPage, nOldCurrPage, nLastPage, nLastPage));
                    }

                    return true;
                }
            }

            VELRINIXCommon.displayError(1142);
            this.txtCurrPage.Text = System.Convert.ToString(this.m_nCurrPage);

            return false;
        }

        protected bool CheckInputCurrPage()
        {// 入力されたページを確認します。
            // An empty text box returns false with no message and stays empty; a nonzero code from
            // checkPageNumber is shown and the old page is restored.
            if (0<this.txtCurrPage.Text.Length)
            {
                int nRet = global::Module1.checkPageNumber(this.txtCurrPage);
                if (0 != nRet)
                {
                    VELRINIXCommon.displayError(nRet);
                    this.txtCurrPage.Text = System.Convert.ToString(this.m_nCurrPage);
                    return false;
                }
                return true;
            }
            return false;
        }        

        protected void UpdateLastPage()
        {// 最終ページを更新する
            string str = string.Format("{0}", this.m_nLastPage);
            lblLastPage.Text = str;
        }

        protected void UpdateCurrPage()
        {// カレントページを更新する
            string str = string.Format("{0}", this.m_nCurrPage);
            txtCurrPage.Text = str;
        }

        protected void EnableButtons()
        {// 有効/無効ボタン表示
            // Example: with current page 1 and last page 1, all four buttons are disabled;
            // previous and next follow first and last.
            bool enable1 = (1 != this.m_nCurrPage) ? true : false;
            this.btnFirst.Enabled = enable1;

            bool enable2 = (this.m_nCurrPage < this.m_nLastPage) ? true : false;
            this.btnLast.Enabled = enable2;

            this.btnPrev.Enabled = this.btnFirst.Enabled;
            this.btnNext.Enabled = this.btnLast.Enabled;
        }

        public void btnFirst_OnCommand(System.Object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            if (this.ChangeCurrPage(1))
            {
                this.UpdateCurrPage();
                this.EnableButtons();
            }
        }

        public void btnPrev_OnCommand(System.Object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            // Buttons are disabled at the ends, but if this runs on page 1 anyway, page 0 is
            // rejected by ChangeCurrPage with an error.
            int CurrPage = this.m_nCurrPage-1;

            if (this.ChangeCurrPage(CurrPage))
            {
                this.UpdateCurrPage();
                this.EnableButtons();
            }
        }

        public void btnNext_OnCommand(System.Object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            int CurrPage = this.m_nCurrPage+1;

            if (this.ChangeCurrPage(CurrPage))
            {
                this.UpdateCurrPage();
                this.EnableButtons();
            }
        }

        public void btnLast_OnCommand(System.Object sender, Bratadex.EventArgs.CButtonCommandEventArgs e)
        {
            int CurrPage = this.m_nLastPage;

            if (this.ChangeCurrPage(CurrPage))
            {
                this.UpdateCurrPage();
                this.EnableButtons();
            }
        }

        public void txtCurrPage_OnGotFocus(System.Object sender, System.EventArgs e)
        {
            if (this.CurrPageGotFocus != null)
            {
                this.CurrPageGotFocus(this, new System.EventArgs());
            }
        }

        public void txtCurrPage_OnKeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                if (this.CheckInputCurrPage())
                {
                    // The text has passed CheckInputCurrPage before it is converted. If the number
                    // equals the current page, ChangeCurrPage returns false and the text box keeps
                    // the text as typed.
                    int CurrPage = System.Convert.ToInt32(txtCurrPage.Text);

                    if (this.ChangeCurrPage(CurrPage))
                    {
                        this.UpdateCurrPage();
                        this.EnableButtons();
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the text box validates it in the same way as Enter, so a typed page takes effect
        /// even without pressing Enter.
        /// </summary>
        public void txtCurrPage_OnLeave(Object sender, System.EventArgs e)
        {
            if (this.CheckInputCurrPage())
            {
                int CurrPage = System.Convert.ToInt32(txtCurrPage.Text);

                if (this.ChangeCurrPage(CurrPage))
                {
                    this.UpdateCurrPage();
                    this.EnableButtons();
                }
            }
        }

        /// <summary>
        /// Forwards the text box's GotFocus with this control as the sender.
        /// </summary>
        public event System.EventHandler CurrPageGotFocus;

        public event Bratadex.Delegate.CurrPageChangedHandler CurrPageChanged;

        public event Bratadex.Delegate.LastPageChangedHandler LastPageChanged;

        public FBSPROP0050_Page()
        {
            bool bSucceeded = false;
            try
            {
                // The fields are set before InitializeComponent so that the refresh calls below
                // show 1 / 100 and the right button states.
                this.m_nLastPage = 100;
                this.m_nCurrPage = 1;

                // This call is required by the Windows Form Designer.
                InitializeComponent();

                this.btnFirst.Command += new Bratadex.Delegate.ButtonCommandHandler(btnFirst_OnCommand);
                this.btnPrev.Command += new Bratadex.Delegate.ButtonCommandHandler(btnPrev_OnCommand);
                this.btnNext.Command += new Bratadex.Delegate.ButtonCommandHandler(btnNext_OnCommand);
                this.btnLast.Command += new Bratadex.Delegate.ButtonCommandHandler(btnLast_OnCommand);

                this.txtCurrPage.KeyDown += new System.Windows.Forms.KeyEventHandler(txtCurrPage_OnKeyDown);
                this.txtCurrPage.Leave += new System.EventHandler(txtCurrPage_OnLeave);
                this.txtCurrPage.GotFocus += new System.EventHandler(txtCurrPage_OnGotFocus);

                this.UpdateCurrPage();
                this.UpdateLastPage();

                this.EnableButtons();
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
        private System.ComponentModel.Container components = null;

        private FBSPROP0050_ImageButton btnFirst;
        private FBSPROP0050_ImageButton btnPrev;
        private FBSPROP0050_ImageButton btnNext;
        private FBSPROP0050_ImageButton btnLast;

        private System.Windows.Forms.TextBox txtCurrPage;
        private System.Windows.Forms.Label lblSep;
        private System.Windows.Forms.Label lblLastPage;

        /// <summary>
        /// The four buttons share one resource manager for their images. The button sizes given
        /// here are reset by each ImageButton's Resize handler to its inner button's size.
        /// MaxLength 4 caps typed pages at 9999.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0050_Page));
            btnFirst = new FBSPROP0050_ImageButton();
            btnPrev = new FBSPROP0050_ImageButton();
            txtCurrPage = new System.Windows.Forms.TextBox();
            lblSep = new System.Windows.Forms.Label();
            lblLastPage = new System.Windows.Forms.Label();
            btnNext = new FBSPROP0050_ImageButton();
            btnLast = new FBSPROP0050_ImageButton();

            SuspendLayout();
            // 
            // btnFirst
            // 
            btnFirst.BackColor = Color.Transparent;
            btnFirst.Image = (Image)resources.GetObject("btnFirst.Image");
            btnFirst.ImageHover = (Image)resources.GetObject("btnFirst.ImageHover");
            btnFirst.ImageNormal = (Image)resources.GetObject("btnFirst.ImageNormal");
            btnFirst.Location = new Point(0, 0);
            btnFirst.Margin = new Padding(0);
            btnFirst.Name = "btnFirst";
            btnFirst.Size = new Size(79, 31);
            btnFirst.TabIndex = 1;
            // 
            // btnPrev
            // 
            btnPrev.BackColor = Color.Transparent;
            btnPrev.Image = (Image)resources.GetObject("btnPrev.Image");
            btnPrev.ImageHover = (Image)resources.GetObject("btnPrev.ImageHover");
            btnPrev.ImageNormal = (Image)resources.GetObject("btnPrev.ImageNormal");
            btnPrev.Location = new Point(79, 0);
            btnPrev.Margin = new Padding(0);
            btnPrev.Name = "btnPrev";
            btnPrev.Size = new Size(59, 31);
            btnPrev.TabIndex = 2;
            // 
            // txtCurrPage
            // 
            txtCurrPage.BorderStyle = BorderStyle.FixedSingle;
            txtCurrPage.Location = new Point(144, 7);
            txtCurrPage.MaxLength = 4;
            txtCurrPage.Name = "txtCurrPage";
            txtCurrPage.Size = new Size(32, 19);
            txtCurrPage.TabIndex = 3;
            txtCurrPage.TextAlign = HorizontalAlignment.Center;
            // 
            // lblSep
            // 
            lblSep.AutoSize = true;
            lblSep.Location = new Point(190, 10);
            lblSep.Name = "lblSep";
            lblSep.Size = new Size(17, 12);
            lblSep.TabIndex = 4;
            lblSep.Text = "／";
            // 
            // lblLastPage
            // 
            lblLastPage.AutoSize = true;
            lblLastPage.Location = new Point(213, 10);
            lblLastPage.Name = "lblLastPage";
            lblLastPage.Size = new Size(23, 12);
            lblLastPage.TabIndex = 5;
            lblLastPage.Text = "100";
            // 
            // btnNext
            // 
            btnNext.BackColor = Color.Transparent;
            btnNext.Image = (Image)resources.GetObject("btnNext.Image");
            btnNext.ImageHover = (Image)resources.GetObject("btnNext.ImageHover");
            btnNext.ImageNormal = (Image)resources.GetObject("btnNext.ImageNormal");
            btnNext.Location = new Point(245, 0);
            btnNext.Margin = new Padding(0);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(59, 31);
            btnNext.TabIndex = 6;
            // 
            // btnLast
            // 
            btnLast.BackColor = Color.Transparent;
            btnLast.Image = (Image)resources.GetObject("btnLast.Image");
            btnLast.ImageHover = (Image)resources.GetObject("btnLast.ImageHover");
            btnLast.ImageNormal = (Image)resources.GetObject("btnLast.ImageNormal");
            btnLast.Location = new Point(304, 0);
            btnLast.Margin = new Padding(0);
            btnLast.Name = "btnLast";
            btnLast.Size = new Size(79, 31);
            btnLast.TabIndex = 7;
            // 
            // FBSPROP0050_Page
            // 
            AutoScaleDimensions = new SizeF(6, 12);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnLast);
            Controls.Add(btnNext);
            Controls.Add(lblLastPage);
            Controls.Add(lblSep);
            Controls.Add(txtCurrPage);
            Controls.Add(btnPrev);
            Controls.Add(btnFirst);
            Name = "FBSPROP0050_Page";
            Size = new Size(383, 31);

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
