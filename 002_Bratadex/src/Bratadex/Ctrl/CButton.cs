/*
 * Button whose constructor turns off the Selectable control style so the button does not take
 * focus; if SetStyle throws, the half-built control is disposed before the exception leaves.
 */
using System.Windows.Forms;

namespace Bratadex.Ctrl
{
    public class CButton : System.Windows.Forms.Button
    {
        public CButton()
        {
            bool flag = false;
            try
            {
                this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }
    }
}
