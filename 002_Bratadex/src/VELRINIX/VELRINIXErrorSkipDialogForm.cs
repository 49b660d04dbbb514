using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// The dialog that tells of files skipped by a backup or restore run (type 1: the run ended with
	/// skipped files; type 2: a file error during the run). It does not block: the caller disposes it
	/// from its FormClosed handler.
	/// </summary>
	public class VELRINIXErrorSkipDialogForm : VELRINIXExForm
	{
		private char			m_chType;
		private char			m_chButtonType;
		private string			m_sMessage;
		private string			m_sParam1;
		private bool			m_bMessageAutoSize;
		private TextBox			txtMessage;
		private Button			btnOK;

		public VELRINIXErrorSkipDialogForm()
		{
			this.m_chType = '1';
			this.m_chButtonType = '1';
			this.txtMessage = new TextBox();
			this.btnOK = new Button();
			this.SuspendLayout();
			this.txtMessage.Multiline = true;
			this.txtMessage.ReadOnly = true;
			this.txtMessage.BorderStyle = BorderStyle.None;
			this.txtMessage.Location = new Point(20, 20);
			this.txtMessage.Size = new Size(360, 60);
			this.txtMessage.TabStop = false;
			this.btnOK.Location = new Point(160, 95);
			this.btnOK.Size = new Size(80, 28);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.ClientSize = new Size(400, 135);
			this.Controls.Add(this.txtMessage);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VELRINIXErrorSkipDialogForm";
			this.AcceptButton = this.btnOK;
			this.ResumeLayout(false);
		}

		public void setType(int iType)
		{
			this.m_chType = (char)('0' + iType);
		}

		public void setType(char chType)
		{
			// Callers pass the type either as a number (1) or as a raw char value ((char)2).
			this.m_chType = chType < '0' ? (char)('0' + chType) : chType;
		}

		public void setButtonType(int iButtonType)
		{
			this.m_chButtonType = (char)('0' + iButtonType);
		}

		public void setButtonType(char chButtonType)
		{
			this.m_chButtonType = chButtonType < '0' ? (char)('0' + chButtonType) : chButtonType;
		}

		public void setMessage(string p_sMessage)
		{
			this.m_sMessage = p_sMessage;
			this.dispMessage();
		}

		/// <summary>The run's ID, shown after the message.</summary>
		public void setParam1(string p_sParam1)
		{
			this.m_sParam1 = p_sParam1;
			this.dispMessage();
		}

		public void setMessageAutoSize(bool bMessageAutoSize)
		{
			this.m_bMessageAutoSize = bMessageAutoSize;
			this.dispMessage();
		}

		public void setMessageAreaHeight(int iHeight)
		{
			int iDiff = iHeight - this.txtMessage.Height;
			this.txtMessage.Height = iHeight;
			this.btnOK.Top += iDiff;
			this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + iDiff);
		}

		public char getType()
		{
			return this.m_chType;
		}

		private void dispMessage()
		{
			string sText = this.m_sMessage ?? "";
			if (!string.IsNullOrEmpty(this.m_sParam1))
			{
				sText += "\r\n" + this.m_sParam1;
			}
			this.txtMessage.Text = sText;
			if (this.m_bMessageAutoSize)
			{
				int iLines = Math.Max(1, this.txtMessage.GetLineFromCharIndex(sText.Length) + 1);
				int iHeight = Math.Max(60, iLines * this.txtMessage.Font.Height + 8);
				if (iHeight != this.txtMessage.Height)
				{
					this.setMessageAreaHeight(iHeight);
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.closeSelf();
		}
	}
}
