/*
 * Four interchangeable ways to send a request: a method on a shared singleton, a method reached
 * through a singleton property, and two static methods. Each passes the CRequestParam straight to
 * Module1.DoThread and returns its result. None of them keeps any state, so the reply comes back
 * on the calling thread once DoThread finishes.
 */
namespace Bratadex.Http
{
    /// <summary>
    /// <para>HTTP送信クラス (Module1.DoThread で送信する)</para>
    /// </summary>
    public class CHttp
    {
        /// <summary>
        /// Created once during type initialization, so every Get call returns this same object.
        /// </summary>
        private static CHttp m_Instance = new CHttp();

        public static CHttp Get()
        {
            return m_Instance;
        }

        public CRequestResult Request(CRequestParam rp)
        {
            return Module1.DoThread(rp);
        }
    }

    /// <summary>
    /// <para>同期リクエスト (Module1.DoThread で送信する)</para>
    /// </summary>
    public class CRequest
    {
        private static CRequest m_Instance = new CRequest();

        public static CRequest Instance
        {
            get { return m_Instance; }
        }

        public CRequestResult SyncRequest(CRequestParam rp)
        {
            return Module1.DoThread(rp);
        }
    }

    /// <summary>
    /// <para>同期リクエスト (Module1.DoThread で送信する)</para>
    /// </summary>
    public static class SyncRequestBase
    {
        public static CRequestResult SyncRequest(CRequestParam rp)
        {
            return Module1.DoThread(rp);
        }
    }

    /// <summary>
    /// <para>リクエスト送信 (Module1.DoThread で送信する)</para>
    /// </summary>
    public static class Func
    {
        public static CRequestResult Request(CRequestParam rp)
        {
            return Module1.DoThread(rp);
        }
    }
}
