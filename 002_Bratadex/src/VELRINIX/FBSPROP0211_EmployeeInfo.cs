/*
 * Stacks a personal-details panel and a family panel into one scrolling employee view, with the
 * family panel directly below the personal one. SetEdit fills the personal panel and shows family
 * rows only for ControlType 0.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace VELRINIX
{
	public class FBSPROP0211_EmployeeInfo : UserControl
	{
		private Bratadex.Data.CEmployee m_Employee = null;
		private FBSPROP0211_SelfInfo si;
		private FBSPROP0211_FamilyInfo fi;
		private Container components = null;

		#region Method

		public bool SetEdit(Bratadex.Data.CEmployee Employee)
		{
			if (Employee == null) return (false);

			m_Employee = Employee;

			this.si.SetEdit(Employee);

			// Any value other than 0 hides the family panel.
			if (Employee.ControlType == 0)
			{
				this.fi.Visible = true;

				// A null Families list keeps the panel visible but leaves its earlier rows
				// unchanged.
				if (Employee.Families != null)
				{
					this.fi.SetEdit(Employee.Families);
				}
			}
			else
			{
				this.fi.Visible = false;
			}

			return (true);
		}

		#endregion

		#region Constructor

		public FBSPROP0211_EmployeeInfo()
		{
			try
			{
				InitializeComponent();
			}
			catch
			{
				// Disposing before rethrowing releases whatever InitializeComponent created before
				// it failed.
				this.Dispose();
				throw;
			}
		}

		#endregion

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The family panel starts at y=286, exactly the personal panel's height.
		/// </summary>
		private void InitializeComponent()
		{
			this.si = new FBSPROP0211_SelfInfo();
			this.fi = new FBSPROP0211_FamilyInfo();
			this.SuspendLayout();

			this.si.BackColor = Color.White;
			this.si.Location = new Point(0, 0);
			this.si.Name = "si";
			this.si.Size = new Size(770, 286);
			this.si.TabIndex = 0;

			this.fi.BackColor = Color.White;
			this.fi.Location = new Point(0, 286);
			this.fi.Name = "fi";
			this.fi.Size = new Size(770, 100);
			this.fi.TabIndex = 1;

			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = Color.White;
			this.Controls.Add(this.fi);
			this.Controls.Add(this.si);
			this.Name = "FBSPROP0211_EmployeeInfo";
			this.Size = new Size(770, 401);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
