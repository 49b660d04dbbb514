using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// A colour set whose border and pressed-button members all return Color.Transparent.
	/// </summary>
	public class VELRINIXColorTable : ProfessionalColorTable, IDisposable
	{
		public VELRINIXColorTable()
		{
		}

		/// <summary>
		/// Holds nothing to free; it exists so Dispose keeps the usual two-step pattern.
		/// </summary>
		private void releaseResources()
		{
		}

		public Color ButtonCheckedHighlightBorder()
		{
			return Color.Transparent;
		}

		public Color ButtonPressedBorder()
		{
			return Color.Transparent;
		}

		public Color ButtonPressedGradientBegin()
		{
			return Color.Transparent;
		}

		public Color ButtonPressedGradientEnd()
		{
			return Color.Transparent;
		}

		public Color ButtonPressedGradientMiddle()
		{
			return Color.Transparent;
		}

		public Color ButtonPressedHighlight()
		{
			return Color.Transparent;
		}

		public Color ButtonPressedHighlightBorder()
		{
			return Color.Transparent;
		}

		public Color ButtonSelectedBorder()
		{
			return Color.Transparent;
		}

		public Color ButtonSelectedHighlightBorder()
		{
			return Color.Transparent;
		}

		public Color MenuBorder()
		{
			return Color.Transparent;
		}

		public Color MenuItemBorder()
		{
			return Color.Transparent;
		}

		public Color ToolStripBorder()
		{
			return Color.Transparent;
		}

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
			// Suppressing finalization is harmless because the class declares no finalizer.
			GC.SuppressFinalize(this);
		}
	}
}
