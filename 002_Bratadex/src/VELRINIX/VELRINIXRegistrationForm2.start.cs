/*
 * Checks the registration input in a fixed order and stops at the first failure, showing its error
 * code. When all checks pass, it copies the fields into m_Registration, opens the third step and
 * hides this form.
 */
using System;
using Bratadex.VELRINIXData;

namespace VELRINIX
{
    public partial class VELRINIXRegistrationForm2
    {
        /// <summary>The input, checked in order; the first fault is shown by its code, else on to the confirmation.</summary>
        protected void btnNext_Click(object sender, EventArgs e)
        {
            // Incomplete input stops here, before any of the code checks run.
            if (!IsFilled())
            {
                return;
            }
            int iErrorCode = checkInputValue();
            if (0 != iErrorCode)
            {
                VELRINIXCommon.displayError(iErrorCode);
                return;
            }
            // The object is created once. A later Next overwrites the same object's fields.
            if (null == m_Registration)
            {
                m_Registration = new CRegistration();
            }
            m_Registration.NewLoginId = txtNewLoginId.Text;
            m_Registration.NewPassword = txtNewPassword.Text;
            m_Registration.MailAddress = txtMailAddress.Text;
            // A combo box with no selection yields null here.
            m_Registration.Question1 = (CQuestion)cmbHint1.SelectedItem;
            m_Registration.Answer1 = txtAnswer1.Text;
            m_Registration.Question2 = (CQuestion)cmbHint2.SelectedItem;
            m_Registration.Answer2 = txtAnswer2.Text;
            openRegistrationForm3();
            hideSelf();
        }

        /// <summary>0, or the code of the first fault: login ID (3301 length, 3302 characters, 3303 format),
        /// password (3304 length, 3305 format, 3307 confirmation), mail (3308 length, 3309 format,
        /// 3311 confirmation), the same question twice (3312), an answer's length (3313).</summary>
        public int checkInputValue()
        {
            if (!CRegistration.ValidLengthNewLoginId(txtNewLoginId.Text)) return 3301;
            if (!CRegistration.ValidCharsNewLoginId(txtNewLoginId.Text)) return 3302;
            if (!CRegistration.ValidFormatNewLoginId(txtNewLoginId.Text)) return 3303;
            if (!CRegistration.ValidLengthNewPassword(txtNewPassword.Text)) return 3304;
            if (!CRegistration.ValidFormatNewPassword(txtNewPassword.Text)) return 3305;
            // string.Compare is case-sensitive, so "Pass" and "pass" differ and give 3307.
            if (string.Compare(txtNewPassword.Text, txtNewPasswordConfirmation.Text) != 0) return 3307;
            if (!CRegistration.ValidLengthMailAddress(txtMailAddress.Text)) return 3308;
            if (!CRegistration.ValidFormatMailAddress(txtMailAddress.Text)) return 3309;
            if (string.Compare(txtMailAddress.Text, txtMailAddressConfirmation.Text) != 0) return 3311;
            // Selected indices are compared, not the questions themselves. Two boxes with nothing
            // selected (both -1) also give 3312.
            if (cmbHint1.SelectedIndex == cmbHint2.SelectedIndex) return 3312;
            // A bad length in either answer gives the same code, 3313.
            if (!CRegistration.ValidLengthAnswer(txtAnswer1.Text) || !CRegistration.ValidLengthAnswer(txtAnswer2.Text)) return 3313;
            return 0;
        }
    }
}
