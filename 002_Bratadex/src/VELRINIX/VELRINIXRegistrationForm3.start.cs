/*
 * Handles the registration reply: code 0 opens the completion screen and hides this one. Any other
 * code is shown, except 9006 after a forced logout. Codes 9006, 1132 and 1133 also close this form
 * via closeSelf(true, 5).
 */
using System;
using Bratadex.VELRINIXEventArgs;

namespace VELRINIX
{
  public partial class VELRINIXRegistrationForm3
  {
    /// <summary>The registration's answer: done, the completion screen; refused, its code.</summary>
    unsafe protected void OnRegistrationCompleted(object sender, CRegistrationCompletedEventArgs e)
    {
      if (this.IsDisposed)
      {
        return;
      }
      int rc = e.RC;
      if (0 == rc)
      {
        openRegistrationForm4();
        this.hideSelf();
        return;
      }
      if (9006 != rc || 0 == *m_p_bForceLogout)
      {
        VELRINIXCommon.displayError(rc);
      }
      if (9006 == rc || 1132 == rc || 1133 == rc)
      {
        m_bAppExit = false;
        closeSelf(true, 5);
      }
    }
  }
}
