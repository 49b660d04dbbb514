/*
 * Sets up a borderless, read-only text box that takes no tab stop, has a transparent background
 * and a fixed pixel-sized font, and disposes itself if any setup step throws.
 */
#region Using Directives

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Bratadex.Ctrl
{
	#region CDragableTextBox クラス
	/// <summary>
	/// <para>
	/// 枠なし・読み取り専用の透過テキストボックス。
	/// </para>
	/// <para>
	/// クライアント環境で使用できます。
	/// </para>
	/// </summary>
	public class CDragableTextBox : TextBox
	{
		#region パブリック コンストラクタ

		/// <summary>
		/// 引数を持たないコンストラクタ。
		/// </summary>
		public CDragableTextBox()
		{
			bool bInitialized = false;
			try
			{
				// 透過色を扱うことができるかどうか
				this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

				// Transparent is accepted only because SupportsTransparentBackColor was enabled
				// just above, so swapping these two steps would throw.
				this.BackColor = System.Drawing.Color.Transparent;
				this.BorderStyle = BorderStyle.None;
				this.ReadOnly = true;
				this.TabStop = false;
				this.AutoSize = false;
				this.Font = new System.Drawing.Font("MS UI Gothic", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte)(128));

				this.TextAlign = HorizontalAlignment.Left;
				bInitialized = true;
			}
			finally
			{
				// False here means a step above threw, so the control is disposed and the
				// exception still propagates.
				if (!bInitialized)
				{
					base.Dispose(true);
				}
			}
		}
		#endregion

	}
	#endregion
}
