/*
 * Label used as a fixed-size grid cell: auto-sizing is off so the size the caller assigns holds,
 * with a single-line border, text centred vertically at the left and a 12-pixel font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Bratadex
{
    /// <summary>
    /// ラベルのGridView
    /// </summary>
    public class CGridCellLabel : Label
    {
        /// <summary>
        /// CGridCellLabelのコンストラクタ
        /// </summary>
        public CGridCellLabel()
        {
            AutoSize = false;
            BorderStyle = BorderStyle.FixedSingle;
            Font = new Font("MS UI Gothic",
                            12F,
                            FontStyle.Regular,
                            GraphicsUnit.Pixel,
                            ((byte)(128)));
            TextAlign = ContentAlignment.MiddleLeft;
        }
    }
}
