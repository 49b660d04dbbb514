using System.Windows.Forms;
using System.Drawing;

namespace VELRINIX {
    /// <summary>
    /// ラベル
    /// </summary>

    public class VELRINIXLabel : TextBox
    {
        public VELRINIXLabel()
	    {
            try
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);

                Color col = Color.Transparent;

                this.BackColor = col;
                this.BorderStyle = BorderStyle.None;
                this.ReadOnly = true;
                this.TabStop = false;
            }
            catch
            {
                Dispose( true );
                throw;
            }
        }
    }
}
