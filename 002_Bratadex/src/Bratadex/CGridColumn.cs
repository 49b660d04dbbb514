/*
 * Header label for one grid column: it sets the caption, width and flat grey look, names itself
 * after the column index and keeps the Type that cells in that column should use, readable through
 * CellType.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bratadex
{
    public class CGridColumn : Label
    {
        public Type m_typCell;

        /// <summary>
        /// CGridColumnクラスのコンストラクタです。
        /// </summary>
        /// <param name="nCol">列番号</param>
        /// <param name="strText">列名</param>
        /// <param name="nWidth">列幅</param>
        /// <param name="typCell">セルのタイプ</param>
        public CGridColumn(int nCol, string strText, int nWidth, Type typCell)
        {
            this.Text = strText;
            this.Width = nWidth;
            this.BackColor = Color.FromArgb(242, 242, 242);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.FlatStyle = FlatStyle.Flat;
            this.Font = new Font("MS UI Gothic",
                                 12F,
                                 FontStyle.Regular,
                                 GraphicsUnit.Pixel,
                                 ((byte)(128)));

            // For nCol 3 the control is named "Grid_Col_3", so headers get distinct names as long
            // as their indexes differ.
            this.Name = string.Format("Grid_Col_{0}", nCol);
            this.TextAlign = ContentAlignment.MiddleLeft;

            m_typCell = typCell;
        }

        /// <summary>
        /// プロパティ：セルのタイプを返す処理
        /// </summary>
        public Type CellType
        {
            get { return m_typCell; }
        }
    }
}
