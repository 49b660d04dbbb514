/*
 * Carries the input for a new-account request: login ID, password, mail address and two question
 * and answer pairs, where each question is a CQuestion reference kept as given. Static checks,
 * independent of any instance, test a string's characters, format and length. They read strValue
 * directly, so a null argument throws. Clear and Dispose both reset every field to null.
 */
using System;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace Bratadex.VELRINIXData {
    public class CRegistration : IDisposable {

        private String m_strNewLoginId;
        private String m_strNewPassword;
        private String m_strMailAddress;
        private CQuestion m_Question1;
        private String m_strAnswer1;
        private CQuestion m_Question2;
        private String m_strAnswer2;

        public CRegistration() {
            this.Clear();
        }

        #region class プロパティ

        public String NewLoginId {
            set { m_strNewLoginId = value; }
            get { return m_strNewLoginId; }
        }

        public String NewPassword {
            set { m_strNewPassword = value; }
            get { return m_strNewPassword; }
        }

        public String MailAddress {
            set { m_strMailAddress = value; }
            get { return m_strMailAddress; }
        }

        public CQuestion Question1 {
            set { m_Question1 = value; }
            get { return m_Question1; }
        }

        public String Answer1 {
            set { m_strAnswer1 = value; }
            get { return m_strAnswer1; }
        }

        public CQuestion Question2 {
            set { m_Question2 = value; }
            get { return m_Question2; }
        }

        public String Answer2 {
            set { m_strAnswer2 = value; }
            get { return m_strAnswer2; }
        }

        #endregion

        #region class メソッド

        public void Clear() {
            m_strNewLoginId = null;
            m_strNewPassword = null;
            m_strMailAddress = null;
            m_Question1 = null;
            m_strAnswer1 = null;
            m_Question2 = null;
            m_strAnswer2 = null;
        }

        #region check

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidCharsNewLoginId(String strValue) {
            // True when no character falls outside ASCII letters, digits and @ _ . -; an empty
            // string has nothing to reject, so it returns true.
            Regex reg_numsymalpha = new Regex("[^A-Za-z0-9@_.-]+");   //数字、記号、英字
            return reg_numsymalpha.IsMatch(strValue) ? false : true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidFormatNewLoginId(String strValue) {
            // IDs of 6 to 10 characters also get the prefix check; shorter or longer ones only
            // need allowed characters. Example: "azk123" (length 6) fails the lookahead and
            // returns false, while "azk" (length 3) takes this first branch and returns true. An
            // empty string fails both patterns because + needs at least one character.
            if ((strValue.Length < 6) || (strValue.Length > 10)) {
                Regex reg_numsymalpha = new Regex("^[A-Za-z0-9@_.-]+$");  //数字、記号、英字
                return reg_numsymalpha.IsMatch(strValue);
            } else {
                //azk(Azk,AZK,aZK)で始まる場合 Azu系ID禁止
                Regex reg_numsymalpha = new Regex("^(?!azk|Azk|AZk|AZK|aZK|azK)[A-Za-z0-9@_.-]+$"); //数字、記号、英字
                return reg_numsymalpha.IsMatch(strValue);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidFormatNewPassword(String strValue) {
            // Only ASCII letters and digits, at least one; any symbol or space makes it false.
            Regex reg_numalpha = new Regex("^[A-Za-z0-9]+$");  //数字、英字
            return reg_numalpha.IsMatch(strValue);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidFormatMailAddress(String strValue)
        {
            Regex reg_mail = new Regex("\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*");
            return reg_mail.IsMatch(strValue);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidLengthNewLoginId(String strValue) {
            // Lengths 4 through 60 pass, both ends included.
            if (strValue.Length < 4) {
                return false;
            }
            if (strValue.Length > 60) {
                return false;
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidLengthNewPassword(String strValue) {
            // Lengths 8 through 32 pass; a 7-character password fails here even if all its
            // characters are allowed.
            if (strValue.Length < 8) {
                return false;
            }
            if (strValue.Length > 32) {
                return false;
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidLengthMailAddress(String strValue) {
            // Lengths 1 through 256 pass, so only an empty or overlong string fails.
            if (strValue.Length < 1) {
                return false;
            }
            if (strValue.Length > 256) {
                return false;
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ValidLengthAnswer(String strValue) {
            // Answers of 1 to 16 characters pass; an empty answer fails.
            if (strValue.Length < 1) {
                return false;
            }
            if (strValue.Length > 16) {
                return false;
            }
            return true;
        }

        #endregion

        #endregion


        #region IDisposable メンバ

        private void DisposeManaged() {
            this.Clear();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {

            if (disposing) {
                this.DisposeManaged();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
