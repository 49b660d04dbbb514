/*
 * Two event argument types carry a grid row to listeners: one for a row that has been laid out,
 * and one for a row together with the GridRowCommand applied to it. Both follow the dispose
 * pattern, but their release step is empty, so disposing them leaves the referenced row untouched.
 * Both properties have setters, so a handler can replace the values it was given.
 */
using System;

namespace Bratadex
{
    public class CGridRowLayoutedEventArgs : System.EventArgs, IDisposable
    {
        private CGridRow m_rowLayouted;   // レイアウトされた行

        /// <summary>
        /// CGridRowLayoutedEventArgsクラスのコンストラクタです。
        /// </summary>
        /// <param name="rowLayouted">レイアウトされた行</param>
        public CGridRowLayoutedEventArgs(CGridRow rowLayouted)
        {
            m_rowLayouted = rowLayouted;
        }

        /// <summary>
        /// CGridRowLayoutedEventArgsクラスのデストラクタです。
        /// </summary>
        private void releaseMembers()
        {
        }

        /// <summary>
        /// プロパティ：レイアウトされた行
        /// </summary>
        public CGridRow RowLayouted
        {
            get { return m_rowLayouted; }
            set { m_rowLayouted = value; }
        }

        /// <summary>
        /// Dispose() calls this with true, and the release step runs only then; a derived class can
        /// override it to add its own cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing) { this.releaseMembers(); }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }

    public class CGridRowCommandedEventArgs : System.EventArgs, IDisposable
    {
        private CGridRow m_rowCommanded;        // コマンドがかけられた行
        /// <summary>
        /// The command applied to m_rowCommanded, set from the constructor or through the Command
        /// setter.
        /// </summary>
        private GridRowCommand m_enumCommand;

        /// <summary>
        /// CGridRowCommandedEventArgsクラスのコンストラクタです。
        /// </summary>
        /// <param name="rowCommanded">コマンドの対象行</param>
        public CGridRowCommandedEventArgs(CGridRow rowCommanded, GridRowCommand enumCommand)
        {
            m_rowCommanded = rowCommanded;
            m_enumCommand = enumCommand;
        }

        /// <summary>
        /// CGridRowCommandedEventArgsクラスのデストラクタです。
        /// </summary>
        private void releaseMembers()
        {
        }

        /// <summary>
        /// プロパティ：コマンドの対象行
        /// </summary>
        public CGridRow RowCommanded
        {
            get { return m_rowCommanded; }
            set { m_rowCommanded = value; }
        }
        /// <summary>
        /// プロパティ
        /// </summary>
        public GridRowCommand Command
        {
            get { return m_enumCommand; }
            set { m_enumCommand = value; }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) { this.releaseMembers(); }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
