/*
 * Background work and link of the login screen that asks for an image code: fetching the image
 * code, logging in with it, checking the IPv6 line and opening the reminder page. The image code
 * ID fetched in bwImageAuth_DoWork is what bwLogin_DoWork later sends along with the typed code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
    public partial class VELRINIXImageAuthLoginForm
    {
        /// <summary>A new image code from the server: its ID and the image (PNG) to show.</summary>
        private unsafe void bwImageAuth_DoWork(object sender, DoWorkEventArgs e)
        {
            if (((BackgroundWorker)sender).CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            // Applied first so the request goes out with the current connect and client settings.
            VELRINIXApp.setInterfaceParam(m_p_cConnectSettings, m_p_cClientData);
            CInterfaceAccount cImage = new CInterfaceAccount("image_auth", RequestMethod.POST);
            XElement x;
            int rc = cImage.Call(out x);
            if (0 != rc)
            {
                throw new Exception(rc.ToString());
            }
            // Both buffers are allocated on the first fetch and reused by later fetches, which
            // overwrite their contents.
            if (null == m_p_cImageAuthData)
            {
                m_p_cImageAuthData = (ImageAuthData*)global::Module1.@new((uint)sizeof(ImageAuthData));
            }
            if (null == m_p_cBinaryData)
            {
                m_p_cBinaryData = (BinaryData*)global::Module1.@new((uint)sizeof(BinaryData));
            }
            global::Module1.set(ref m_p_cImageAuthData->m_sImageAuthId, CInterfaceAccount.Value(x, "image_auth_id"));
            // The image arrives as base64 text and is stored decoded.
            BinaryData.set(m_p_cBinaryData, Convert.FromBase64String(CInterfaceAccount.Value(x, "image")));
        }

        private unsafe void bwLogin_DoWork(object sender, DoWorkEventArgs e)
        {
            // Before any image was fetched the ID is null, and login then sends no image fields.
            int rc = VELRINIXLoginForm.login(m_p_cConnectSettings, m_p_cClientData, m_p_cLoginData, m_p_cLoginSettings,
                txtLoginId.Text, txtLoginPass.Text,
                null == m_p_cImageAuthData ? null : global::Module1.str(m_p_cImageAuthData->m_sImageAuthId),
                txtCaptchaText.Text, out m_iAccountRemainingTime);
            e.Result = new CALTEVEXWestLineAuthParam(rc, m_p_cLoginData);
        }

        private void bwCheckIpv6Settings_DoWork(object sender, DoWorkEventArgs e)
        {
            VELRINIXLoginForm.checkIpv6Settings();
        }

        private unsafe void lnkForgot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // reminderPage picks the page by this character: '2' gives the IPv6 page, and values
            // outside '2' to '5' give the IPv4 page.
            launchIe(VELRINIXLoginForm.reminderPage(global::Module1.getInternetProtocol(m_p_cConnectSettings)), null, null, null, null);
        }
    }
}
