/*
 * Holds one question as an identifier, a title and a display number, all set through the
 * constructor or the properties. Clear resets them to null, null and 0, and both the parameterless
 * constructor and Dispose go through it. ToString returns the title, so a cleared question yields
 * null.
 */
using System;
using System.Runtime.InteropServices;

namespace Bratadex.VELRINIXData {
    public class CQuestion : IDisposable {

        private String m_strId;
        private String m_strTitle;
        private int m_nDisplayNo;

        public CQuestion(String strId, String strTitle, int nDisplayNo) {
            m_strId = strId;
            m_strTitle = strTitle;
            m_nDisplayNo = nDisplayNo;
        }

        public CQuestion() {
            this.Clear();
        }

        #region class プロパティ

        public String Id {
            set { m_strId = value; }
            get { return m_strId; }
        }

        public String Title {
            set { m_strTitle = value; }
            get { return m_strTitle; }
        }

        public int DisplayNo {
            set { m_nDisplayNo = value; }
            get { return m_nDisplayNo; }
        }

        #endregion

        #region class メソッド

        public void Clear() {
            m_strId = null;
            m_strTitle = null;
            m_nDisplayNo = 0;
        }

        public override string ToString() {
            return m_strTitle;
        }

        #endregion

        #region IDisposable メンバ

        private void DisposeManaged() {
            this.Clear();
        }

        /// <summary>
        /// There is no finalizer and no unmanaged state; disposing only clears the fields, and a
        /// false argument does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.DisposeManaged();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
