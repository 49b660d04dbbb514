/*
 * A mail address registration dialog. The user types an address twice, and each TextChanged event
 * enables the register button only when both boxes hold text. A click validates the input and
 * shows the resulting error code. If the input is valid, the click starts bwMailaddress and hides
 * the form. The worker stores the address in m_strEmail and calls PutEmail, and the completion
 * handler shows any error and decides whether to close the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bratadex.VELRINIXData;

namespace VELRINIX
{
	public partial class VELRINIXLoginMailAddressForm : VELRINIXExForm
	{
		private PictureBox picBack;
		private VELRINIXImageButton btnRegist;
		private Label lblTitle;
		private Label lblAttention;
		private Label lblMailAddress;
		private PictureBox picRequired;
		private TextBox txtMailAddress;
		private Label lblMailAddressComment;
		private Bratadex.Ctrl.CBlockPasteTextBox txtMailAddressConfirmation;
		private Label lblMailAddressConfirmationComment;
		private string m_strSessionId;
		private string m_strTerminalAuthId;
		private string m_strEmail;
		private BackgroundWorker bwMailaddress;
		private System.ComponentModel.IContainer components = (System.ComponentModel.IContainer)null;

		public VELRINIXLoginMailAddressForm()
		{
			// flag becomes true only after every step succeeds, so the finally block disposes the
			// half-built form if InitializeComponent or a resource load throws.
			bool flag = false;
			try
			{
				this.InitializeComponent();
				this.btnRegist.Image = (Image)new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));
				this.btnRegist.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegistOver.png"));
				this.btnRegist.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));
				flag = true;
			}
			finally
			{
				if (!flag)
					base.Dispose(true);
			}
		}

		private void disposeComponents()
		{
			IContainer container = this.components;
			if (container == null)
				return;
			container.Dispose();
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(VELRINIXLoginMailAddressForm));
			this.picBack = new PictureBox();
			this.btnRegist = new VELRINIXImageButton();
			this.lblTitle = new Label();
			this.lblAttention = new Label();
			this.lblMailAddress = new Label();
			this.picRequired = new PictureBox();
			this.txtMailAddress = new TextBox();
			this.lblMailAddressComment = new Label();
			this.txtMailAddressConfirmation = new Bratadex.Ctrl.CBlockPasteTextBox();
			this.lblMailAddressConfirmationComment = new Label();
			this.bwMailaddress = new BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)this.picBack).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picRequired).BeginInit();
			this.SuspendLayout();
			this.picBack.Image = (Image)componentResourceManager.GetObject("picBack.Image");
			this.picBack.Location = new Point(24, 128);
			this.picBack.Name = "picBack";
			this.picBack.Size = new Size(650, 160);
			this.picBack.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picBack.TabIndex = 1;
			this.picBack.TabStop = false;
			this.btnRegist.AutoSize = true;
			this.btnRegist.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btnRegist.BackColor = Color.Transparent;
			this.btnRegist.Cursor = Cursors.Hand;
			this.btnRegist.DialogResult = DialogResult.OK;
			this.btnRegist.Enabled = false;
			this.btnRegist.FlatAppearance.BorderSize = 0;
			this.btnRegist.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnRegist.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnRegist.FlatStyle = FlatStyle.Flat;
			this.btnRegist.Image = (Image)componentResourceManager.GetObject("btnRegist.Image");
			this.btnRegist.ImageHover = (Bitmap)componentResourceManager.GetObject("btnRegist.ImageHover");
			this.btnRegist.ImageInvalid = (Bitmap)componentResourceManager.GetObject("btnRegist.ImageInvalid");
			this.btnRegist.ImageNormal = (Bitmap)componentResourceManager.GetObject("btnRegist.ImageNormal");
			this.btnRegist.Location = new Point(538, 293);
			this.btnRegist.Margin = new Padding(0);
			this.btnRegist.Name = "btnRegist";
			this.btnRegist.Size = new Size(138, 43);
			this.btnRegist.TabIndex = 5;
			this.btnRegist.UseVisualStyleBackColor = false;
			this.btnRegist.Click += new EventHandler(this.btnRegist_Click);
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = Color.White;
			this.lblTitle.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)128);
			this.lblTitle.Location = new Point(32, 140);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(112, 13);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "メールアドレス登録";
			this.lblAttention.AutoSize = true;
			this.lblAttention.BackColor = Color.White;
			this.lblAttention.Location = new Point(51, 168);
			this.lblAttention.Name = "lblAttention";
			this.lblAttention.Size = new Size(327, 12);
			this.lblAttention.TabIndex = 2;
			this.lblAttention.Text = "本サービスを利用するために、メールアドレスの登録が必要となります。";
			this.lblMailAddress.AutoSize = true;
			this.lblMailAddress.BackColor = Color.White;
			this.lblMailAddress.Location = new Point(51, 211);
			this.lblMailAddress.Name = "lblMailAddress";
			this.lblMailAddress.Size = new Size(69, 12);
			this.lblMailAddress.TabIndex = 3;
			this.lblMailAddress.Text = "メールアドレス";
			this.picRequired.Image = (Image)componentResourceManager.GetObject("picRequired.Image");
			this.picRequired.Location = new Point(130, 209);
			this.picRequired.Name = "picRequired";
			this.picRequired.Size = new Size(31, 16);
			this.picRequired.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picRequired.TabIndex = 6;
			this.picRequired.TabStop = false;
			this.txtMailAddress.Location = new Point(171, 207);
			this.txtMailAddress.Name = "txtMailAddress";
			this.txtMailAddress.Size = new Size(300, 19);
			this.txtMailAddress.TabIndex = 5;
			this.txtMailAddress.TextChanged += new EventHandler(this.txtMailAddress_TextChanged);
			this.lblMailAddressComment.AutoSize = true;
			this.lblMailAddressComment.BackColor = Color.White;
			this.lblMailAddressComment.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
			this.lblMailAddressComment.ForeColor = Color.FromArgb(221, 40, 127);
			this.lblMailAddressComment.Location = new Point(477, 212);
			this.lblMailAddressComment.Name = "lblMailAddressComment";
			this.lblMailAddressComment.Size = new Size(147, 11);
			this.lblMailAddressComment.TabIndex = 6;
			this.lblMailAddressComment.Text = "メールアドレス形式256文字以内";
			this.txtMailAddressConfirmation.Location = new Point(171, 240);
			this.txtMailAddressConfirmation.Name = "txtMailAddressConfirmation";
			this.txtMailAddressConfirmation.ShortcutsEnabled = false;
			this.txtMailAddressConfirmation.Size = new Size(300, 19);
			this.txtMailAddressConfirmation.TabIndex = 7;
			this.txtMailAddressConfirmation.OnPasteKeyPressed += new EventHandler(this.txtMailAddressConfirmation_OnPasteKeyPressed);
			this.txtMailAddressConfirmation.TextChanged += new EventHandler(this.txtMailAddressConfirmation_TextChanged);
			this.lblMailAddressConfirmationComment.AutoSize = true;
			this.lblMailAddressConfirmationComment.BackColor = Color.White;
			this.lblMailAddressConfirmationComment.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
			this.lblMailAddressConfirmationComment.ForeColor = Color.FromArgb(221, 40, 127);
			this.lblMailAddressConfirmationComment.Location = new Point(477, 245);
			this.lblMailAddressConfirmationComment.Name = "lblMailAddressConfirmationComment";
			this.lblMailAddressConfirmationComment.Size = new Size(154, 11);
			this.lblMailAddressConfirmationComment.TabIndex = 8;
			this.lblMailAddressConfirmationComment.Text = "確認のため再度入力してください。";
			this.bwMailaddress.WorkerReportsProgress = true;
			this.bwMailaddress.WorkerSupportsCancellation = true;
			this.bwMailaddress.DoWork += new DoWorkEventHandler(this.bwMailAddress_DoWork);
			this.bwMailaddress.ProgressChanged += new ProgressChangedEventHandler(this.bwMailAddress_ProgressChanged);
			this.bwMailaddress.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwMailAddress_RunWorkerCompleted);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(238, 238, 238);
			this.ClientSize = new Size(694, 458);
			this.Controls.Add((Control)this.lblMailAddressConfirmationComment);
			this.Controls.Add((Control)this.txtMailAddressConfirmation);
			this.Controls.Add((Control)this.lblMailAddressComment);
			this.Controls.Add((Control)this.txtMailAddress);
			this.Controls.Add((Control)this.picRequired);
			this.Controls.Add((Control)this.lblMailAddress);
			this.Controls.Add((Control)this.lblAttention);
			this.Controls.Add((Control)this.lblTitle);
			this.Controls.Add((Control)this.btnRegist);
			this.Controls.Add((Control)this.picBack);
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			this.Name = nameof(VELRINIXLoginMailAddressForm);
			this.ShowIcon = true;
			this.FormClosing += new FormClosingEventHandler(this.VELRINIXLoginMailAddressForm_FormClosing);
			this.Load += new EventHandler(this.VELRINIXLoginMailAddressForm_Load);
			this.Shown += new EventHandler(this.VELRINIXLoginMailAddressForm_Shown);
			((System.ComponentModel.ISupportInitialize)this.picBack).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picRequired).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void VELRINIXLoginMailAddressForm_Load(object sender, EventArgs e)
		{
			// The button starts disabled, with the invalid image as its normal look, until both
			// boxes hold text.
			this.btnRegist.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegistInvalid.png"));
			this.btnRegist.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegistOver.png"));
			this.btnRegist.Enabled = false;
		}

		private void VELRINIXLoginMailAddressForm_Shown(object sender, EventArgs e)
		{
		}

		private void VELRINIXLoginMailAddressForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// FormClosing can arrive after disposal, in which case hideSelf is skipped.
			if (this.IsDisposed)
				return;
			this.hideSelf();
		}

		private void btnRegist_Click(object sender, EventArgs e)
		{
			int errno = this.checkInputValue();
			if (errno != 0)
			{
				VELRINIXCommon.displayError(errno);
			}
			else
			{
				// The worker starts before hideSelf, so registration goes on while the form is
				// hidden.
				this.asyncMailaddress();
				this.hideSelf();
			}
		}

		private int checkInputValue()
		{
			int num = 0;
			if (!CRegistration.ValidLengthMailAddress(this.txtMailAddress.Text))
				num = 3308;
			else if (!CRegistration.ValidFormatMailAddress(this.txtMailAddress.Text))
				num = 3309;
			else if (string.Compare(this.txtMailAddress.Text, this.txtMailAddressConfirmation.Text) != 0)
				num = 3311;
			return num;
		}

		private bool IsFilled()
		{
			// As a side effect, sets the button's normal image to the invalid look when either box
			// is empty, and back otherwise.
			if (this.txtMailAddress.TextLength == 0)
			{
				this.btnRegist.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegistInvalid.png"));
				return false;
			}
			if (this.txtMailAddressConfirmation.TextLength == 0)
			{
				this.btnRegist.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegistInvalid.png"));
				return false;
			}
			this.btnRegist.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgBtnRegist.png"));
			return true;
		}

		private void asyncMailaddress()
		{
			// A click during a running registration starts nothing.
			if (this.bwMailaddress.IsBusy)
				return;
			this.bwMailaddress.RunWorkerAsync();
		}

		private void bwMailAddress_DoWork(object sender, DoWorkEventArgs e)
		{
			// Cancellation is checked only once, before PutEmail starts.
			if (((BackgroundWorker)sender).CancellationPending)
			{
				e.Cancel = true;
			}
			else
			{
				this.m_strEmail = this.txtMailAddress.Text;
				this.PutEmail();
			}
		}

		private void bwMailAddress_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		private unsafe void bwMailAddress_RunWorkerCompleted(
		  object sender,
		  RunWorkerCompletedEventArgs e)
		{
			if (this.IsDisposed)
				return;
			if (e.Error != null)
			{
				// The worker passes its error code as the exception message; a message that is not
				// an integer (a reply that is not XML) gives the exception's HResult.
				int result = VELRINIXCommon.getErrorCode(e.Error);
				// Error 9006 is not shown when the byte at m_p_bForceLogout is 1. Codes 9006, 1132
				// and 1133 close the form with closeSelf(true, 5), while other codes leave it
				// open.
				if (9006 != result || *(byte*)this.m_p_bForceLogout != 1)
					VELRINIXCommon.displayError(result);
				if (9006 == result || 1132 == result || 1133 == result)
					this.closeSelf(true, 5);
			}
			else
			{
				// Only a run with neither an error nor a cancellation calls closeSelf(true).
				if (e.Cancelled)
					return;
				this.closeSelf(true);
			}
		}

		private void txtMailAddress_TextChanged(object sender, EventArgs e)
		{
			this.btnRegist.Enabled = this.IsFilled();
		}

		private void txtMailAddressConfirmation_TextChanged(object sender, EventArgs e)
		{
			this.btnRegist.Enabled = this.IsFilled();
		}

		private void txtMailAddressConfirmation_OnPasteKeyPressed(object sender, EventArgs e)
		{
			// Pasting is blocked in the confirmation box, and the paste key shows error 3310
			// instead.
			VELRINIXCommon.displayError(3310);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The finally block makes base.Dispose run even if disposing the components
				// throws.
				try
				{
					this.disposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
