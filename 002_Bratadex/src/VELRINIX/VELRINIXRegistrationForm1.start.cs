using System;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    public unsafe partial class VELRINIXRegistrationForm1
    {
        protected void VELRINIXRegistrationForm1_Shown(object sender, EventArgs e)
        {
            // The statement is a page of the service.
            this.wbStatement.Navigate(CInterface.DomainIpv4 + "/service/velrinix/agreement");
        }
    }
}
