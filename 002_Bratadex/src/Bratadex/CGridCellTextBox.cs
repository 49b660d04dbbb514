/*
 * Read-only grid cell text box with no border, a transparent background and no tab stop, so its
 * text can be shown and selected but not edited or tabbed into.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Bratadex
{
    /// <summary>
    /// テキストボックスのGridView
    /// </summary>
    public class CGridCellTextBox : TextBox
    {
        /// <summary>
        /// CGridCellTextBoxのコンストラクタ
        /// </summary>
        public CGridCellTextBox()
        {
            // Must come before the Transparent BackColor below, because a control rejects a
            // transparent background unless this style is on.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            BackColor = Color.Transparent;
            BorderStyle = BorderStyle.None;
            ReadOnly = true;
            TabStop = false;
            AutoSize = false;
            Font = new Font("MS UI Gothic",
                            12F,
                            FontStyle.Regular,
                            GraphicsUnit.Pixel,
                            ((byte)(128)));
            TextAlign = HorizontalAlignment.Left;
        }
    }
}
