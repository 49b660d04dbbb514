/*
 * Supplies three WinForms controls: a button that swaps its image while the pointer is over it, a
 * year/month/day picker built from three drop-down lists, and a text box that paints grey
 * placeholder text while empty. They share no state; each keeps its own images, lists or text and
 * redraws through the standard control events and messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX.GUI
{
    /// <summary>
    /// <para>マウスオーバーで画像が替わるボタン</para>
    /// </summary>
    public class MouseOverButton : Button
    {
        private Image m_imgNormal;
        private Image m_imgHover;

        public MouseOverButton(IContainer container)
        {
            // Registers with the designer's container so the button is disposed along with it; a
            // null container throws.
            container.Add(this);
        }

        public Image ImageNormal
        {
            get { return m_imgNormal; }
            set { m_imgNormal = value; this.Image = value; }
        }

        public Image ImageHover
        {
            get { return m_imgHover; }
            set { m_imgHover = value; }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // With no hover image set, the normal image stays.
            this.Image = m_imgHover ?? m_imgNormal;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Image = m_imgNormal;
        }
    }
}

namespace VELRINIX
{
    /// <summary>
    /// <para>生年月日の年・月・日コンボ (先頭の "-" は未選択)</para>
    /// </summary>
    public class FBSPROP0070_DateComboBox : UserControl
    {
        private readonly ComboBox cmbYear = new ComboBox();
        private readonly ComboBox cmbMonth = new ComboBox();
        private readonly ComboBox cmbDay = new ComboBox();

        public event EventHandler SelectionChanged;

        public FBSPROP0070_DateComboBox()
        {
            cmbYear.Items.Add("-");
            // Index 1 is the current year, and the list runs down to 1900.
            for (int nYear = DateTime.Now.Year; nYear >= 1900; nYear--) cmbYear.Items.Add(string.Format("{0:D4}", nYear));
            cmbMonth.Items.Add("-");
            for (int nMonth = 1; nMonth <= 12; nMonth++) cmbMonth.Items.Add(string.Format("{0:D2}", nMonth));
            cmbDay.Items.Add("-");
            // Every month offers days 1 to 31; month length is not checked.
            for (int nDay = 1; nDay <= 31; nDay++) cmbDay.Items.Add(string.Format("{0:D2}", nDay));
            int nLeft = 0;
            foreach (ComboBox cmb in new[] { cmbYear, cmbMonth, cmbDay })
            {
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                // Indexes are set before the handlers are attached, so building the control raises
                // no SelectionChanged.
                cmb.SelectedIndex = 0;
                // The year box is 90 wide and the others 70, with 4 pixels between them: year at
                // 0, month at 94, day at 168.
                cmb.SetBounds(nLeft, 0, cmb == cmbYear ? 90 : 70, 21);
                nLeft += cmb.Width + 4;
                cmb.SelectedIndexChanged += (sender, e) => SelectionChanged?.Invoke(this, e);
                this.Controls.Add(cmb);
            }
        }

        /// <summary>
        /// <para>選択された日付 (yyyy/MM/dd)。未選択は空文字</para>
        /// </summary>
        public string GetDateString()
        {
            // Any part left at "-" gives an empty string; otherwise the padded items join as a
            // four-digit year and a two-digit month and day.
            if (0 == cmbYear.SelectedIndex || 0 == cmbMonth.SelectedIndex || 0 == cmbDay.SelectedIndex)
            {
                return "";
            }
            return string.Format("{0}/{1}/{2}", cmbYear.SelectedItem, cmbMonth.SelectedItem, cmbDay.SelectedItem);
        }

        /// <summary>
        /// <para>日付 (yyyy/MM/dd) を選択する。空・不正は未選択</para>
        /// </summary>
        public void SetDateString(string strDate)
        {
            string[] astrPart = (strDate ?? "").Split('/');
            ComboBox[] acmb = { cmbYear, cmbMonth, cmbDay };
            for (int i = 0; i < acmb.Length; i++)
            {
                // There must be exactly three parts, and each must match a padded item exactly.
                // "4" finds no "04" and falls back to "-" while the other parts still apply. Null
                // input splits to one part and resets all three boxes.
                int nIndex = 3 == astrPart.Length ? acmb[i].Items.IndexOf(astrPart[i]) : -1;
                acmb[i].SelectedIndex = Math.Max(0, nIndex);
            }
        }

        /// <summary>
        /// <para>年・月・日の一部だけが選択されている</para>
        /// </summary>
        public bool SelectionIncomplete()
        {
            int nSelected = (0 < cmbYear.SelectedIndex ? 1 : 0) + (0 < cmbMonth.SelectedIndex ? 1 : 0) + (0 < cmbDay.SelectedIndex ? 1 : 0);
            // True only when one or two of the three parts are chosen.
            return 0 < nSelected && nSelected < 3;
        }
    }
}

/// <summary>
/// <para>空の間はプレースホルダ (WatermarkText) を表示するテキストボックス</para>
/// </summary>
public class BratadexPlaceholderTextBox : TextBox
{
    private const int WM_PAINT = 0x000F;
    private string m_strWatermarkText = "";

    public string WatermarkText
    {
        get { return m_strWatermarkText; }
        set { m_strWatermarkText = value ?? ""; Invalidate(); }
    }

    /// <summary>
    /// Each change that can show or hide the watermark forces a repaint.
    /// </summary>
    protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
    protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

    protected override void WndProc(ref Message m)
    {
        base.WndProc(ref m);
        // The watermark is drawn after the base paint, and only while the box is empty and
        // unfocused and the watermark is non-empty.
        if (WM_PAINT == m.Msg && 0 == TextLength && !Focused && 0 < m_strWatermarkText.Length)
        {
            using (Graphics g = CreateGraphics())
            {
                TextRenderer.DrawText(g, m_strWatermarkText, Font, ClientRectangle, SystemColors.GrayText, BackColor,
                                      TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
