/*
 * Event data that reports a message code, the source file path and line where it was raised, and a
 * list of string parameters for the message. The constructor fills all four values, and each has a
 * setter so handlers can change them afterwards. The class implements IDisposable with the usual
 * Dispose(bool) pattern, whose managed cleanup step has an empty body.
 */
using System;
using System.Collections.Generic;

namespace Bratadex.Message
{
    public class CFBSMessageEventArgs : System.EventArgs, IDisposable
    {
        /// <summary>
        /// メッセージコードが発行されたソースのファイルパス
        /// </summary>
        private string m_strSourceFile;

        /// <summary>
        /// メッセージコードが発行された行番号
        /// </summary>
        private int m_nSourceLine;

        /// <summary>
        /// メッセージコード
        /// </summary>
        private VELRINIXMessageCode m_enumVELRINIXMessageCode;

        /// <summary>
        /// メッセージパラメータ
        /// </summary>
        private List<string> m_lstMessageParam;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public CFBSMessageEventArgs(
            string strSourceFile,                   //メッセージコードが発行されたソースのファイルパス
            int nSourceLine,                        //メッセージコードが発行された行番号
            VELRINIXMessageCode enumVELRINIXMessageCode,      //メッセージコード
            List<string> lstMessageParam)           //メッセージパラメータ
        {
            m_strSourceFile = strSourceFile;
            m_nSourceLine = nSourceLine;
            m_enumVELRINIXMessageCode = enumVELRINIXMessageCode;
            // Stores the caller's list instance itself, so later changes to that list show through
            // MessageParam. A null list is stored as is.
            m_lstMessageParam = lstMessageParam;
        }

        /// <summary>
        /// Called only from Dispose(bool) when disposing is true. Its body is empty, so disposal
        /// releases nothing in this class.
        /// </summary>
        private void DisposeManaged()
        {
        }

        /// <summary>
        /// メッセージコードが発行されたソースのファイルパス
        /// </summary>
        public string SourceFile
        {
            get
            {
                return m_strSourceFile;
            }
            set
            {
                m_strSourceFile = value;
            }
        }

        /// <summary>
        /// メッセージコードが発行された行番号
        /// </summary>
        public int SourceLine
        {
            get
            {
                return m_nSourceLine;
            }
            set
            {
                m_nSourceLine = value;
            }
        }

        /// <summary>
        /// メッセージコード
        /// </summary>
        public VELRINIXMessageCode VELRINIXMessageCode
        {
            get
            {
                return m_enumVELRINIXMessageCode;
            }
            set
            {
                m_enumVELRINIXMessageCode = value;
            }
        }

        /// <summary>
        /// メッセージパラメータ
        /// </summary>
        public List<string> MessageParam
        {
            get
            {
                return m_lstMessageParam;
            }
            set
            {
                m_lstMessageParam = value;
            }
        }


        #region IDisposable メンバ

        /// <summary>
        /// Virtual so that a subclass can add its own cleanup. Passing false skips the managed
        /// cleanup step entirely.
        /// </summary>
        protected virtual void Dispose(bool bIsDisposing){
            if (bIsDisposing){
                DisposeManaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object once it has been disposed
            // explicitly.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
