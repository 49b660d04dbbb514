using System.Collections.Generic;
using System.Windows.Forms;

namespace Bratadex.Form
{
    /// <summary>
    /// Closes every MyNumber (FBSPROP) screen at once: those kept one per type (Module1.getFormInstance) and
    /// every other one still open.
    /// </summary>
    public class CMyNumberFormManager
    {
        public void CloseAll()
        {
            Module1.closeAllForms();

            List<System.Windows.Forms.Form> lstForm = new List<System.Windows.Forms.Form>();
            foreach (System.Windows.Forms.Form frm in Application.OpenForms)
            {
                if (frm.GetType().Name.StartsWith("FBSPROP"))
                {
                    lstForm.Add(frm);
                }
            }
            foreach (System.Windows.Forms.Form frm in lstForm)
            {
                if (!frm.IsDisposed)
                {
                    frm.Close();
                    frm.Dispose();
                }
            }
        }
    }
}
