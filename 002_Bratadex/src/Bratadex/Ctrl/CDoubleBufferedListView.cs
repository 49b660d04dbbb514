/*
 * A ListView with double buffering turned on in its constructor.
 */
using System.Windows.Forms;

namespace Bratadex.Ctrl
{
    public class CDoubleBufferedListView : ListView
    {
        public CDoubleBufferedListView()
        {
            bool bCalled = false;
            try
            {
                // ちらつき防止のためダブルバッファを有効にする
                this.DoubleBuffered = true;
                bCalled = true;
            }
            finally
            {
                // bCalled is still false only if the setting threw, and then the half-built
                // control is disposed before the exception propagates.
                if (!bCalled)
                {
                    base.Dispose(true);
                }
            }
        }
    }
}
