/*
 * Carries a single CommandTarget value, set by the constructor and replaceable through the
 * property of the same name. Disposal releases nothing and leaves the value in place.
 */
namespace Bratadex.EventArgs
{
    using System;
    using System.Runtime.InteropServices;

    public class CMenuButtonCommandEventArgs : System.EventArgs, IDisposable
    {
        private CommandTarget m_enumCommandTarget;

        public CMenuButtonCommandEventArgs(CommandTarget enumCommandTarget)
        {
            this.m_enumCommandTarget = enumCommandTarget;
        }

        private void ReleaseManagedResources()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManagedResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The property has the same name as its type, CommandTarget.
        /// </summary>
        public CommandTarget CommandTarget
        {
            get => 
                this.m_enumCommandTarget;
            set => 
                this.m_enumCommandTarget = value;
        }
    }
}
