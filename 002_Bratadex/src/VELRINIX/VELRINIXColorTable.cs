/*
 * Supplies a ToolStrip colour table whose overridden borders, pressed-button colours and
 * selected-button borders are transparent, while every colour not overridden here comes from
 * ProfessionalColorTable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	public class VELRINIXColorTable : ProfessionalColorTable, IDisposable
	{
		public VELRINIXColorTable()
		{
		}

		private void releaseResources()
		{
		}

		/// <summary>
		/// Transparent here hides the outline drawn around a checked button that is highlighted.
		/// </summary>
		public override Color ButtonCheckedHighlightBorder
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonPressedBorder
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonPressedGradientBegin
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonPressedGradientEnd
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonPressedGradientMiddle
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonPressedHighlight
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonPressedHighlightBorder
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonSelectedBorder
		{
			get { return Color.Transparent; }
		}

		public override Color ButtonSelectedHighlightBorder
		{
			get { return Color.Transparent; }
		}

		public override Color MenuBorder
		{
			get { return Color.Transparent; }
		}

		public override Color MenuItemBorder
		{
			get { return Color.Transparent; }
		}

		public override Color ToolStripBorder
		{
			get { return Color.Transparent; }
		}

		/// <summary>
		/// Standard dispose pattern: releaseResources runs only when called through Dispose(), with
		/// disposing set to true.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.releaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Tells the garbage collector that finalization is no longer needed once Dispose has
			// run.
			GC.SuppressFinalize(this);
		}
	}
}
